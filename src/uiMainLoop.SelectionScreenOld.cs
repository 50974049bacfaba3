/*
 * Loads the user's team, its roster and its saved squads from the database on the first pass after
 * initialiseState is set, then draws the squad selection page from those tables on every pass and
 * applies clicks to them. The team, squads, position map and sort options live in named dataTable
 * slots. The working roster and its load-order copy live in playerTable. Position picks,
 * captaincy, names, copy and paste change only the selected squad's intdata, and the sort list
 * rebuilds the working roster from the copy. Leaving the screen writes the squads and the team's
 * selected squad in one transaction, and refreshes hf hashes in live games.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Draws the squad selection screen with IMGUI, so it must run during OnGUI. It runs every GUI
    /// pass. The block under initialiseState loads data from the database once, and the closing
    /// block saves when the screen is left. Tables are looked up by name, but loading fills fixed
    /// slots: dataTable 0 to 6 and playerTable 0 to 1 must exist.
    /// </summary>
    private void SelectionScreenOld()
    {
        
        // INITIALISATION ON LOAD
        if(ui.initialiseState)
        {
            // Clear intialise state flag
            ui.initialiseState = false;

            // The unread count is fetched once per entry to the screen, not on every pass. Mail
            // that arrives while the page is open does not change it until the screen is entered
            // again and this block runs.
            ui.emailsTotUnread = getUnreadEmailCount();
            if(ui.isLiveGame)
            {
                ui.currLeagueID = ui.GRMuserLeagueID;
            }
            // recentMessageID goes back to 0 on every entry. Nothing further down in this method
            // reads it.
            ui.recentMessageID = 0;
            ui.currLeagueID = ui.userLeagueID;
            // Round and season are both looked up for whatever league ID currLeagueID holds at
            // this point. The season number is read from ui.currSeasonNum on every pass, where it
            // becomes the page header's "Season N" subtitle.
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
            
            // Reset bottom nav button menu selection for main menu
            ui.menu1SelectedItemIndex = 2;
            
            // Reset bottom nav button menu selection for submenu
            ui.menu2SelectedItemIndex = 0;
            
            // Reset scroll bar position
            ui.scrollViewVector = Vector2.zero;
            // The content height is reset to the view height. It is recalculated at the end of
            // each frame from where drawing stopped.
            ui.uiTotContentRect.height = ui.uiRect.height;
            
            // Clear all value selectors
            for(int i = 0; i < ui.dataTable.Length; i++)
            {
                // Every dataTable slot gets its scroll offset reset, not just the seven slots this
                // screen fills. The position and sort lists inside the player card therefore open
                // scrolled to their top after each entry, whatever offset they had when the screen
                // was last left.
                ui.dataTable[i].scrollViewVector = Vector2.zero;
            }
            
            // On each entry the card starts unflipped and flippable. Both flags are passed to
            // DrawPlayerCard whenever the selected player's card is drawn under its roster row, so
            // changing them here changes how the first card appears.
            ui.flipPlayerCard = false;
            ui.canflipPlayerCard = true;
            ui.showStatsPer80min = false;
            
            // -1 means no squad is held for pasting.
            ui.squadCopiedRowIndex = -1;

            // Get all the possible leagues
            int i2 = 0;
            // ReturnStringArray2 holds the rows of whichever query ran last, with each row an
            // ArrayList of column values in SELECT order. ReturnStringArray2b is the row being
            // read. i2 names the dataTable slot each block fills and is set again before every
            // block.
            ArrayList ReturnStringArray2;
            ArrayList ReturnStringArray2b;
            // i2b picks the playerTable slot for the working roster. i2c is reused for several
            // later slots: playerTable 1 for the backup copy, then dataTable 4, 5 and 6 for
            // squads, position choices and sort options.
            int i2b = 0;
            int i2c = 0;
            // Each leaguedetials row becomes an allcomps row with the league ID in intdata[0] and
            // the name in stringdata[0]. The team block further down reads this table to turn the
            // team's league ID into a competition name.
            string sqlStr = "SELECT leagueID, name FROM leaguedetials;";
            ReturnStringArray2 = new ArrayList();
            // Rows are read by column position, never by name, so the order of the SELECT list
            // fixes every index used in the loop. The same holds for every query in this block.
            ReturnStringArray2 = ui.db.BasicQueryReturnArrayList(sqlStr);
            // With no rows returned, this slot keeps whatever name and rows it held before.
            if (ReturnStringArray2.Count > 0)
            {
                i2 = 0;
                ui.dataTable[i2].name = "allcomps";
                ui.dataTable[i2].numrows = ReturnStringArray2.Count;
                ui.dataTable[i2].selectedRow = 0;
                // A new dataRow array is made on each entry, sized to the row count, so rows from
                // an earlier entry are dropped. The lookups below loop to numrows, which equals
                // dataRow.Length once this assignment has run.
                ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
                for (int j = 0; j < ReturnStringArray2.Count; j++)
                {
                    ReturnStringArray2b = new ArrayList();
                    ReturnStringArray2b = (ArrayList)ReturnStringArray2[j];
                    ui.dataTable[i2].dataRow[j].intdata = new int[2];
                    ui.dataTable[i2].dataRow[j].stringdata = new string[1];
                    // initialiseState was cleared at the start of this block. If any conversion
                    // here throws, the next pass does not restart the load and goes straight to
                    // drawing with whatever the tables hold, possibly half-filled.
                    ui.dataTable[i2].dataRow[j].intdata[0] = Convert.ToInt32(ReturnStringArray2b[0].ToString());
                    // intdata[1] is always set to 1 for every competition row.
                    ui.dataTable[i2].dataRow[j].intdata[1] = 1;
                    // Column 1, the league name, is the text later copied into a team row's
                    // stringdata[3] when the league IDs match.
                    ui.dataTable[i2].dataRow[j].stringdata[0] = ReturnStringArray2b[1].ToString();
                }
                // The competition list starts on the row whose leagueID is 1, or on row 0 if there
                // is none.
                for (int j = 0; j < ui.dataTable[i2].numrows; j++)
                {
                    if (ui.dataTable[i2].dataRow[j].intdata[0] == 1)
                    {
                        // The search stops at the first match. If league ID 1 appeared on two
                        // rows, the earlier one would be selected.
                        ui.dataTable[i2].selectedRow = j;
                        break;
                    }
                }
            }

            // Get all the possible conferences
            sqlStr = "SELECT leagueID, conferenceID, name FROM conferencenames;";
            ReturnStringArray2 = new ArrayList();
            ReturnStringArray2 = ui.db.BasicQueryReturnArrayList(sqlStr);
            if (ReturnStringArray2.Count > 0)
            {
                // Conferences fill slot 1. Each row keeps the league ID in intdata[0], the
                // conference ID in intdata[1] and the name in stringdata[0], in the order the team
                // block's two-ID match reads them.
                i2 = 1;
                ui.dataTable[i2].name = "allconferences";
                ui.dataTable[i2].numrows = ReturnStringArray2.Count;
                ui.dataTable[i2].selectedRow = 0;
                ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
                for (int j = 0; j < ReturnStringArray2.Count; j++)
                {
                    ReturnStringArray2b = new ArrayList();
                    ReturnStringArray2b = (ArrayList)ReturnStringArray2[j];
                    ui.dataTable[i2].dataRow[j].intdata = new int[2];
                    ui.dataTable[i2].dataRow[j].stringdata = new string[1];
                    // Both IDs are parsed from their text. A conference ID on its own is not
                    // unique, which is why the league ID is stored beside it.
                    ui.dataTable[i2].dataRow[j].intdata[0] = Convert.ToInt32(ReturnStringArray2b[0].ToString());
                    ui.dataTable[i2].dataRow[j].intdata[1] = Convert.ToInt32(ReturnStringArray2b[1].ToString());
                    ui.dataTable[i2].dataRow[j].stringdata[0] = ReturnStringArray2b[2].ToString();
                }
            }

            // Get all the possible divisions
            sqlStr = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
            ReturnStringArray2 = new ArrayList();
            ReturnStringArray2 = ui.db.BasicQueryReturnArrayList(sqlStr);
            if (ReturnStringArray2.Count > 0)
            {
                // Divisions fill slot 2, with league, conference and division IDs in intdata[0] to
                // [2] and the name in stringdata[0]. An empty result leaves slot 2 with the name
                // and rows it already held.
                i2 = 2;
                ui.dataTable[i2].name = "alldivisions";
                ui.dataTable[i2].numrows = ReturnStringArray2.Count;
                ui.dataTable[i2].selectedRow = 0;
                ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
                for (int j = 0; j < ReturnStringArray2.Count; j++)
                {
                    ReturnStringArray2b = new ArrayList();
                    ReturnStringArray2b = (ArrayList)ReturnStringArray2[j];
                    ui.dataTable[i2].dataRow[j].intdata = new int[3];
                    ui.dataTable[i2].dataRow[j].stringdata = new string[1];
                    // A division row is identified only by all three IDs together, the key the
                    // team block's three-part match reads.
                    ui.dataTable[i2].dataRow[j].intdata[0] = Convert.ToInt32(ReturnStringArray2b[0].ToString());
                    ui.dataTable[i2].dataRow[j].intdata[1] = Convert.ToInt32(ReturnStringArray2b[1].ToString());
                    ui.dataTable[i2].dataRow[j].intdata[2] = Convert.ToInt32(ReturnStringArray2b[2].ToString());
                    ui.dataTable[i2].dataRow[j].stringdata[0] = ReturnStringArray2b[3].ToString();
                }
            }

            // Get all the possible teams
            string qrystring2a = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, "
            + "stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, "  
            + "marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, "  
            + "flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, " 
            + "flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, "  
            + "gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, "  
            + "marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, "
            + "gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, "
            + "marketing_alter_direction, selected_squad_num, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";"; 
            // The live query adds hi and hf as columns 52 and 53. Every other column keeps its
            // position, so the index mapping below serves both queries.
            if(ui.isLiveGame)
            {
                qrystring2a = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, "
                + "stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, "  
                + "marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, "  
                + "flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, "  
                + "flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, "  
                + "gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, "  
                + "marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, "  
                + "gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, "  
                + "marketing_alter_direction, selected_squad_num, team_logo_file, hi, hf FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";"; 
            }
            // Whichever query text was chosen ends in the same WHERE teamid clause built from
            // ui.userTeamID, so the result holds only the user's team. Drawing and saving read
            // this table's row 0 for the selected squad number in intdata[32].
            ReturnStringArray2 = new ArrayList();
            ReturnStringArray2 = ui.db.BasicQueryReturnArrayList(qrystring2a);
            if (ReturnStringArray2.Count > 0)
            {
                // The team rows fill slot 3, named displayteams. The roster, squad, drawing and
                // save code all find this table again by that name, not by slot number.
                i2 = 3;
                ui.dataTable[i2].name = "displayteams";
                ui.dataTable[i2].numrows = ReturnStringArray2.Count;
                ui.dataTable[i2].selectedRow = 0;
                ui.dataTable[i2].dataRow = new tableRow[ui.dataTable[i2].numrows];
                for (int j = 0; j < ReturnStringArray2.Count; j++)
                {
                    ReturnStringArray2b = new ArrayList();
                    ReturnStringArray2b = (ArrayList)ReturnStringArray2[j];
                    // displayteams layout. intdata: [0] to [3] team, league, conference and
                    // division IDs; [4] to [11] facility levels; [12] flag status; [13] coach;
                    // [14] flag style; [15] flag from file; [16] to [31] alter timers and
                    // directions; [32] selected squad number; [33] hash-mismatch flag. floatdata
                    // [6] to [14] are the three flag RGB colours. textures: [0] flag, [1] logo.
                    ui.dataTable[i2].dataRow[j].intdata = new int[34];
                    ui.dataTable[i2].dataRow[j].floatdata = new float[15];
                    // floatdata [0] to [4] hold the overall, forwards, backs, scrum and lineout
                    // ratings and [5] the funds. stringdata holds [0] city, [1] name, [2]
                    // formatted funds, [3] to [5] the competition, conference and division names,
                    // [6] country, [9] flag file, [10] logo file, and [11] and [12] hi and hf. [7]
                    // and [8] are left empty.
                    ui.dataTable[i2].dataRow[j].stringdata = new string[13];
                    // textures[1] stays null when no logo is found under Resources/teamlogos. The
                    // page header then falls back to the flag.
                    ui.dataTable[i2].dataRow[j].textures = new Texture2D[2];
                    // Both texture slots start null on every load. A logo that is not found
                    // therefore leaves textures[1] null, which is what the page header's imgnull
                    // choice tests each pass.
                    for(int k = 0; k < ui.dataTable[i2].dataRow[j].textures.Length; k++)
                    {
                        ui.dataTable[i2].dataRow[j].textures[k] = null;
                        Resources.UnloadUnusedAssets();
                    }
                    // Integer columns are copied by explicit index, so intdata positions do not
                    // follow query positions. For example intdata[4] comes from column 7 and
                    // intdata[13] from column 21. Column 6 (funds) and columns 15 to 19 (ratings)
                    // go to floatdata instead.
                    ui.dataTable[i2].dataRow[j].intdata[0] = Convert.ToInt32(ReturnStringArray2b[0].ToString()); // teamID
                    ui.dataTable[i2].dataRow[j].intdata[1] = Convert.ToInt32(ReturnStringArray2b[1].ToString()); // comp ID
                    ui.dataTable[i2].dataRow[j].intdata[2] = Convert.ToInt32(ReturnStringArray2b[2].ToString()); // conf ID
                    ui.dataTable[i2].dataRow[j].intdata[3] = Convert.ToInt32(ReturnStringArray2b[3].ToString()); // div ID
                    ui.dataTable[i2].dataRow[j].intdata[4] = Convert.ToInt32(ReturnStringArray2b[7].ToString()); // stadium level
                    ui.dataTable[i2].dataRow[j].intdata[5] = Convert.ToInt32(ReturnStringArray2b[8].ToString()); // member level
                    ui.dataTable[i2].dataRow[j].intdata[6] = Convert.ToInt32(ReturnStringArray2b[9].ToString()); // training level
                    ui.dataTable[i2].dataRow[j].intdata[7] = Convert.ToInt32(ReturnStringArray2b[10].ToString()); // gym level
                    ui.dataTable[i2].dataRow[j].intdata[8] = Convert.ToInt32(ReturnStringArray2b[11].ToString()); // scouting level
                    ui.dataTable[i2].dataRow[j].intdata[9] = Convert.ToInt32(ReturnStringArray2b[12].ToString()); // academy level
                    ui.dataTable[i2].dataRow[j].intdata[10] = Convert.ToInt32(ReturnStringArray2b[13].ToString()); // medical level
                    ui.dataTable[i2].dataRow[j].intdata[11] = Convert.ToInt32(ReturnStringArray2b[14].ToString()); // marketing level
                    // intdata[12] is left out of this run of copies. It is filled with the flag
                    // status further down.
                    ui.dataTable[i2].dataRow[j].intdata[13] = Convert.ToInt32(ReturnStringArray2b[21].ToString()); // coachid
                    ui.dataTable[i2].dataRow[j].intdata[14] = Convert.ToInt32(ReturnStringArray2b[22].ToString()); // flagstyle
                    ui.dataTable[i2].dataRow[j].intdata[15] = Convert.ToInt32(ReturnStringArray2b[23].ToString()); // flag from file
                    ui.dataTable[i2].dataRow[j].intdata[16] = Convert.ToInt32(ReturnStringArray2b[34].ToString()); // stad_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[17] = Convert.ToInt32(ReturnStringArray2b[35].ToString()); // members_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[18] = Convert.ToInt32(ReturnStringArray2b[36].ToString()); // training_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[19] = Convert.ToInt32(ReturnStringArray2b[37].ToString()); // gym_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[20] = Convert.ToInt32(ReturnStringArray2b[38].ToString()); // scouting_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[21] = Convert.ToInt32(ReturnStringArray2b[39].ToString()); // academy_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[22] = Convert.ToInt32(ReturnStringArray2b[40].ToString()); // medical_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[23] = Convert.ToInt32(ReturnStringArray2b[41].ToString()); // marketing_alter_time_rem
                    ui.dataTable[i2].dataRow[j].intdata[24] = Convert.ToInt32(ReturnStringArray2b[42].ToString()); // stad_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[25] = Convert.ToInt32(ReturnStringArray2b[43].ToString()); // members_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[26] = Convert.ToInt32(ReturnStringArray2b[44].ToString()); // training_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[27] = Convert.ToInt32(ReturnStringArray2b[45].ToString()); // gym_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[28] = Convert.ToInt32(ReturnStringArray2b[46].ToString()); // scouting_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[29] = Convert.ToInt32(ReturnStringArray2b[47].ToString()); // academy_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[30] = Convert.ToInt32(ReturnStringArray2b[48].ToString()); // medical_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[31] = Convert.ToInt32(ReturnStringArray2b[49].ToString()); // marketing_alter_direction
                    ui.dataTable[i2].dataRow[j].intdata[32] = Convert.ToInt32(ReturnStringArray2b[50].ToString()); // seleceted squad num
                    // Resources.Load takes a path relative to a Resources folder, given without
                    // the file extension. team_logo_file must be stored in that form for the logo
                    // to be found under teamlogos.
                    ui.dataTable[i2].dataRow[j].stringdata[10] = ReturnStringArray2b[51].ToString(); // team_logo_file filepath
                    // Resources.Load returns null for a missing asset, so the first load tests
                    // whether the logo exists and the second keeps it.
                    if ((UnityEngine.Texture2D)Resources.Load("teamlogos/" + ui.dataTable[i2].dataRow[j].stringdata[10])) //Check to see if texture2D exists
                    {
                        ui.dataTable[i2].dataRow[j].textures[1] = (Texture2D)Resources.Load("teamlogos/" + ui.dataTable[i2].dataRow[j].stringdata[10]);
                    }
                    ui.dataTable[i2].dataRow[j].intdata[12] = 1;
                    
                    // floats
                    ui.dataTable[i2].dataRow[j].floatdata[0] = Convert.ToSingle(ReturnStringArray2b[15].ToString()); // overall
                    ui.dataTable[i2].dataRow[j].floatdata[1] = Convert.ToSingle(ReturnStringArray2b[16].ToString()); // forwards
                    ui.dataTable[i2].dataRow[j].floatdata[2] = Convert.ToSingle(ReturnStringArray2b[17].ToString()); // backs
                    ui.dataTable[i2].dataRow[j].floatdata[3] = Convert.ToSingle(ReturnStringArray2b[18].ToString()); // scrum
                    ui.dataTable[i2].dataRow[j].floatdata[4] = Convert.ToSingle(ReturnStringArray2b[19].ToString()); // lineout
                    // Funds are kept as a float. A float holds whole numbers exactly only up to
                    // 16,777,216, so larger balances can lose their last units, both in this value
                    // and in the text made from it.
                    ui.dataTable[i2].dataRow[j].floatdata[5] = Convert.ToSingle(ReturnStringArray2b[6].ToString()); // funds
                    ui.dataTable[i2].dataRow[j].floatdata[6] = Convert.ToSingle(ReturnStringArray2b[25].ToString()); // flagPrimR
                    ui.dataTable[i2].dataRow[j].floatdata[7] = Convert.ToSingle(ReturnStringArray2b[26].ToString()); // flagPrimG
                    ui.dataTable[i2].dataRow[j].floatdata[8] = Convert.ToSingle(ReturnStringArray2b[27].ToString()); // flagPrimB
                    ui.dataTable[i2].dataRow[j].floatdata[9] = Convert.ToSingle(ReturnStringArray2b[28].ToString()); // flagSecR
                    ui.dataTable[i2].dataRow[j].floatdata[10] = Convert.ToSingle(ReturnStringArray2b[29].ToString()); // flagSecG
                    ui.dataTable[i2].dataRow[j].floatdata[11] = Convert.ToSingle(ReturnStringArray2b[30].ToString()); // flagSecB
                    ui.dataTable[i2].dataRow[j].floatdata[12] = Convert.ToSingle(ReturnStringArray2b[31].ToString()); // flagTertR
                    ui.dataTable[i2].dataRow[j].floatdata[13] = Convert.ToSingle(ReturnStringArray2b[32].ToString()); // flagTertG
                    ui.dataTable[i2].dataRow[j].floatdata[14] = Convert.ToSingle(ReturnStringArray2b[33].ToString()); // flagTertB
                    // strings
                    ui.dataTable[i2].dataRow[j].stringdata[0] = ReturnStringArray2b[4].ToString(); // team city
                    ui.dataTable[i2].dataRow[j].stringdata[1] = ReturnStringArray2b[5].ToString(); // team name
                    float tempfloat = Convert.ToSingle(ReturnStringArray2b[6].ToString()); // funds
                    // The formatted text is stored once at load in stringdata[2], beside the raw
                    // number in floatdata[5]. Column 6 is parsed a second time for it rather than
                    // reusing floatdata[5].
                    ui.dataTable[i2].dataRow[j].stringdata[2] = floatToCurrencyString(tempfloat, 2); // funds
                    //others
                    ui.dataTable[i2].dataRow[j].stringdata[3] = string.Empty;
                    ui.dataTable[i2].dataRow[j].stringdata[4] = string.Empty;
                    ui.dataTable[i2].dataRow[j].stringdata[5] = string.Empty;
                    ui.dataTable[i2].dataRow[j].stringdata[6] = ReturnStringArray2b[20].ToString(); // country
                    ui.dataTable[i2].dataRow[j].stringdata[7] = string.Empty;
                    ui.dataTable[i2].dataRow[j].stringdata[8] = string.Empty;
                    ui.dataTable[i2].dataRow[j].stringdata[9] = ReturnStringArray2b[24].ToString(); // flagfile
                    // hi, hf and the flag get defaults first. Outside live games they stay empty
                    // and 0, and the query there has no hi or hf columns to read.
                    ui.dataTable[i2].dataRow[j].stringdata[11] = string.Empty; // hi validation
                    ui.dataTable[i2].dataRow[j].stringdata[12] = string.Empty; // hf validation
                    ui.dataTable[i2].dataRow[j].intdata[33] = 0; // TMP hash authentified check
                    if(ui.isLiveGame)
                    {
                        // Columns 52 and 53 exist only in the live query, so these reads must stay
                        // inside the isLiveGame check. Outside live games the row has 52 values,
                        // and index 52 would be out of range.
                        ui.dataTable[i2].dataRow[j].stringdata[11] = ReturnStringArray2b[52].ToString(); // hi validation
                        ui.dataTable[i2].dataRow[j].stringdata[12] = ReturnStringArray2b[53].ToString(); // hf validation
                        // The result of calcTeamHash is compared as plain text with both stored
                        // columns. An exact string match with either one is needed for the row to
                        // pass, and case or spacing differences count as a mismatch.
                        string hashstring1 = calcTeamHash(ui.dataTable[i2].dataRow[j].intdata[0]);
                        // A row is flagged when the computed hash matches neither stored value, hi
                        // or hf. A match with either one passes.
                        if(hashstring1 != ui.dataTable[i2].dataRow[j].stringdata[11] && hashstring1 != ui.dataTable[i2].dataRow[j].stringdata[12])
                        {
                            // intdata[33] = 1 marks the team row. Saving then skips writing a new
                            // team hf for it.
                            ui.dataTable[i2].dataRow[j].intdata[33] = 1;
                            // These Debug.Log calls only write to the Unity console. They change
                            // no state, and the team row stays fully usable with its mismatch flag
                            // set.
                            Debug.Log("tamper teams");
                            Debug.Log(ui.dataTable[i2].dataRow[j].stringdata[11]);
                            Debug.Log(ui.dataTable[i2].dataRow[j].stringdata[12]);
                        }
                    }

                    // Resolve the competition, conference and division names
                    int tempint = 0;
                    // This search defaults to slot 0 when no table has the name.
                    for (int k = 0; k < ui.dataTable.Length; k++)
                    {
                        // The tables are found by name again for each team row. allcomps was named
                        // earlier in this same block, but only if its query returned rows.
                        if (ui.dataTable[k].name == "allcomps")
                        {
                            tempint = k;
                            break;
                        }
                    }
                    // The competition rows are read up to numrows. Each holds the league ID in
                    // intdata[0], which is compared with the team's league ID in intdata[1].
                    for (int k = 0; k < ui.dataTable[tempint].numrows; k++)
                    {
                        // Competition names are matched on league ID alone. If no row matches,
                        // stringdata[3] stays empty.
                        if (ui.dataTable[tempint].dataRow[k].intdata[0] == ui.dataTable[i2].dataRow[j].intdata[1])
                        {
                            ui.dataTable[i2].dataRow[j].stringdata[3] = ui.dataTable[tempint].dataRow[k].stringdata[0];
                            break;
                        }
                    }
                    tempint = 0;
                    // Each of the three name lookups resets tempint to 0 and searches again. A
                    // table that is not found falls back to slot 0, the competitions table, whose
                    // rows may have fewer intdata entries than the match reads.
                    for (int k = 0; k < ui.dataTable.Length; k++)
                    {
                        if (ui.dataTable[k].name == "allconferences")
                        {
                            tempint = k;
                            break;
                        }
                    }
                    for (int k = 0; k < ui.dataTable[tempint].numrows; k++)
                    {
                        // Conferences are matched on league ID and conference ID together, so a
                        // conference ID is only ever compared within its own league.
                        if (ui.dataTable[tempint].dataRow[k].intdata[0] == ui.dataTable[i2].dataRow[j].intdata[1] &&
                        ui.dataTable[tempint].dataRow[k].intdata[1] == ui.dataTable[i2].dataRow[j].intdata[2])
                        {
                            ui.dataTable[i2].dataRow[j].stringdata[4] = ui.dataTable[tempint].dataRow[k].stringdata[0];
                            break;
                        }
                    }
                    tempint = 0;
                    for (int k = 0; k < ui.dataTable.Length; k++)
                    {
                        if (ui.dataTable[k].name == "alldivisions")
                        {
                            tempint = k;
                            break;
                        }
                    }
                    for (int k = 0; k < ui.dataTable[tempint].numrows; k++)
                    {
                        // Divisions need league, conference and division IDs to all match.
                        if (ui.dataTable[tempint].dataRow[k].intdata[0] == ui.dataTable[i2].dataRow[j].intdata[1] &&
                        ui.dataTable[tempint].dataRow[k].intdata[1] == ui.dataTable[i2].dataRow[j].intdata[2] &&
                        ui.dataTable[tempint].dataRow[k].intdata[2] == ui.dataTable[i2].dataRow[j].intdata[3])
                        {
                            ui.dataTable[i2].dataRow[j].stringdata[5] = ui.dataTable[tempint].dataRow[k].stringdata[0];
                            break;
                        }
                    }

                    bool populateFlagColStatus = false;
                    populateFlagColStatus = true;
                    if (populateFlagColStatus)
                    {
                        ui.dataTable[i2].dataRow[j].intdata[12] = 1;
                    }
                    else
                    {
                        ui.dataTable[i2].dataRow[j].intdata[12] = 0;
                    }

                    bool GenFlag = false;
                    GenFlag = true;
                    if (GenFlag)
                    {
                        bool customflagloadstatus = false;
                        // The flag path is built by plain concatenation of currGamePath, the
                        // literal folder "images/" and the stored flagfile column. currGamePath
                        // must therefore end with a path separator for the file check and the load
                        // to find the file.
                        string fileStringForFlag = ui.currGamePath + "images/" + ui.dataTable[i2].dataRow[j].stringdata[9];
                        // A custom flag is used only when flag-from-file is 1 and the file exists
                        // under currGamePath/images. Otherwise, or if loading times out, a flag is
                        // generated.
                        if (ui.dataTable[i2].dataRow[j].intdata[15] == 1 && File.Exists(fileStringForFlag))
                        {
                            customflagloadstatus = true;
                            Debug.Log(fileStringForFlag);

                            string tempstr1 = @"file:///";
                            WWW wwwbackground = new WWW(tempstr1 + fileStringForFlag);
                            // t2 counts requested sleep milliseconds, not elapsed time. The wait
                            // is at least about 100 ms before giving up, and Sleep(1) can sleep
                            // longer than 1 ms. The loop holds the calling frame while it waits.
                            int timeout2 = 100;
                            int t2 = 0;

                            while (!wwwbackground.isDone && t2 < timeout2)
                            {
                                int sleepTime2 = 1;
                                System.Threading.Thread.Sleep(sleepTime2);
                                t2 += sleepTime2;
                            }

                            // If the request has not finished within the limit,
                            // customflagloadstatus is reset and the generated flag is used.
                            if (wwwbackground.isDone)
                            {
                                // On success textures[0] takes the loaded texture, and no
                                // generated flag is made for this row.
                                ui.dataTable[i2].dataRow[j].textures[0] = wwwbackground.texture;
                            }
                            else
                            {
                                customflagloadstatus = false;
                            }
                        }
                        if(!customflagloadstatus)
                        {
                            // The generated flag uses the stored style from intdata[14] and the
                            // three colours from floatdata[6] to [14]. The final argument to
                            // GenerateTeamFlag is passed as true.
                            int genflagstyle = ui.dataTable[i2].dataRow[j].intdata[14];
                            // Flag colours come from the stored RGB floats with alpha fixed at 1.
                            Color genflagprimcol = new Color(ui.dataTable[i2].dataRow[j].floatdata[6], ui.dataTable[i2].dataRow[j].floatdata[7], ui.dataTable[i2].dataRow[j].floatdata[8], 1.0f);
                            Color genflagsecondarycol = new Color(ui.dataTable[i2].dataRow[j].floatdata[9], ui.dataTable[i2].dataRow[j].floatdata[10], ui.dataTable[i2].dataRow[j].floatdata[11], 1.0f);
                            Color genflagtertiarycol = new Color(ui.dataTable[i2].dataRow[j].floatdata[12], ui.dataTable[i2].dataRow[j].floatdata[13], ui.dataTable[i2].dataRow[j].floatdata[14], 1.0f);
                            ui.dataTable[i2].dataRow[j].textures[0] = GenerateTeamFlag(genflagstyle, genflagprimcol, genflagsecondarycol, genflagtertiarycol, true);
                        }
                    }
                }
                // selectedRow is reset after all rows are filled. The roster and squad queries
                // below read the team on this row, so they always load for row 0.
                ui.dataTable[i2].selectedRow = 0;
            }

            // Get the possible rosters
            i2b = 0;
            // The working roster slot is renamed and emptied on every entry before its query. A
            // team with no players therefore shows zero available players rather than the count
            // from the previous list.
            ui.playerTable[i2b].name = "playertable";
            ui.playerTable[i2b].numPlayers = 0;
            ui.playerTable[i2b].selectedRow = -1;
            int tempint2 = 0;
            // tempint2 defaults to 0 if no table is named displayteams. The numrows test below
            // then reads slot 0 instead.
            for(int k = 0; k < ui.dataTable.Length; k++)
            {
                if(ui.dataTable[k].name == "displayteams")
                {
                    tempint2 = k;
                    break;
                }
            }
            // The roster and squads are loaded only when the team query returned a row. Both use
            // the team on selectedRow, which is 0 at this point.
            if(ui.dataTable[tempint2].numrows > 0)
            {
                string teamidcondition = string.Empty;
                // The condition ends with a space so that it joins the ORDER BY text that follows.
                // The team ID comes from the displayteams row's intdata[0].
                teamidcondition = "teamid = " + ui.dataTable[tempint2].dataRow[ui.dataTable[tempint2].selectedRow].intdata[0].ToString() + " ";
                // Column order in this SELECT fixes the indices read below: 0 to 33 current
                // attributes, 34 to 62 initial attributes, 63 to 83 ratings and settings, 84 to
                // 101 appearance, 102 to 269 four stat blocks of 42 columns each, and 270 to 278
                // training, image and injury. Inserting a column shifts every later index.
                string qrystring2 = "SELECT playerid, teamid, firstname, surname, trycelebration," +
                "age, height, weight, speed, acceleration, awareness, discipline, fitness," +
                "tackling, agility, elusiveness, fend, breaktackle, strength, handling," +
                "highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
                "passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
                "ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
                "tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," +
                "highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
                "passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, " +
                "ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, " +
                "focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, " +
                "defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, " +
                "baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, " +
                "hairColor, hair, wrinkles, stubble, beard, " +
                "curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, " +
                "curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, " +
                "curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, " +
                "curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, " +
                "curr_seas_SPD, curr_seas_PR, " +
                "all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, " +
                "all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, " +
                "all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, " +
                "all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, " +
                "all_seas_SPD, all_seas_PR, " +
                "international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, " +
                "international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, " +
                "international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, " +
                "international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, " +
                "international_SPD, international_PR, " +
                "singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, " +
                "singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, " +
                "singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, " +
                "singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, " +
                "singlegamehigh_SPD, singlegamehigh_PR, " +
                "uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, " +
                "skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining " +
                "FROM players WHERE " + teamidcondition + "ORDER BY surname;"; 

                ReturnStringArray2 = new ArrayList();
                // The result has one ArrayList per player in surname order, each with 279 values
                // at indexes 0 to 278, matching the SELECT list above one for one.
                ReturnStringArray2 = ui.db.BasicQueryReturnArrayList(qrystring2);
                // With no players, numPlayers stays 0, selectedRow stays -1 and the players array
                // is left as it was.
                if (ReturnStringArray2.Count > 0)
                {
                    // numPlayers and the players array length are set from the same count. The
                    // drawing loop, the sort and the backup copy all rely on the two agreeing.
                    ui.playerTable[i2b].numPlayers = ReturnStringArray2.Count;
                    ui.playerTable[i2b].players = new playerData[ui.playerTable[i2b].numPlayers];
                    // Row 0 is selected so the avatar below can be built for the first player.
                    ui.playerTable[i2b].selectedRow = 0;
                    for (int j = 0; j < ui.playerTable[i2b].numPlayers; j++)
                    {
                        ReturnStringArray2b = new ArrayList();
                        ReturnStringArray2b = (ArrayList)ReturnStringArray2[j];

                        // The player ID from column 0 is the key for squad slots, for the captain
                        // and for mapping players back after a sort. Every later player lookup in
                        // this method compares against it.
                        ui.playerTable[i2b].players[j].ID = Convert.ToInt32(ReturnStringArray2b[0].ToString());
                        // leagueTeamID comes from the teamid column. Players with a value above
                        // zero get their team's city and name looked up further down.
                        ui.playerTable[i2b].players[j].leagueTeamID = Convert.ToInt32(ReturnStringArray2b[1].ToString());
                        ui.playerTable[i2b].players[j].firstname = ReturnStringArray2b[2].ToString();
                        ui.playerTable[i2b].players[j].lastname = ReturnStringArray2b[3].ToString();
                        ui.playerTable[i2b].players[j].trycelebration = Convert.ToInt32(ReturnStringArray2b[4].ToString());
                        // Parsing uses the current culture's number format, and text that is not a
                        // number throws, stopping the load.
                        ui.playerTable[i2b].players[j].attributes.age = Convert.ToInt32(ReturnStringArray2b[5].ToString());
                        ui.playerTable[i2b].players[j].attributes.height = Convert.ToSingle(ReturnStringArray2b[6].ToString());
                        ui.playerTable[i2b].players[j].attributes.weight = Convert.ToSingle(ReturnStringArray2b[7].ToString());
                        ui.playerTable[i2b].players[j].attributes.speed = Convert.ToSingle(ReturnStringArray2b[8].ToString());
                        ui.playerTable[i2b].players[j].attributes.acceleration = Convert.ToSingle(ReturnStringArray2b[9].ToString());
                        ui.playerTable[i2b].players[j].attributes.awareness = Convert.ToSingle(ReturnStringArray2b[10].ToString());
                        ui.playerTable[i2b].players[j].attributes.discipline = Convert.ToSingle(ReturnStringArray2b[11].ToString());
                        ui.playerTable[i2b].players[j].attributes.fitness = Convert.ToSingle(ReturnStringArray2b[12].ToString());
                        ui.playerTable[i2b].players[j].attributes.tackling = Convert.ToSingle(ReturnStringArray2b[13].ToString());
                        ui.playerTable[i2b].players[j].attributes.agility = Convert.ToSingle(ReturnStringArray2b[14].ToString());
                        ui.playerTable[i2b].players[j].attributes.elusiveness = Convert.ToSingle(ReturnStringArray2b[15].ToString());
                        ui.playerTable[i2b].players[j].attributes.fend = Convert.ToSingle(ReturnStringArray2b[16].ToString());
                        ui.playerTable[i2b].players[j].attributes.breaktackle = Convert.ToSingle(ReturnStringArray2b[17].ToString());
                        ui.playerTable[i2b].players[j].attributes.strength = Convert.ToSingle(ReturnStringArray2b[18].ToString());
                        ui.playerTable[i2b].players[j].attributes.handling = Convert.ToSingle(ReturnStringArray2b[19].ToString());
                        ui.playerTable[i2b].players[j].attributes.highball = Convert.ToSingle(ReturnStringArray2b[20].ToString());
                        ui.playerTable[i2b].players[j].attributes.lineoutjumping = Convert.ToSingle(ReturnStringArray2b[21].ToString());
                        ui.playerTable[i2b].players[j].attributes.lineoutthrow = Convert.ToSingle(ReturnStringArray2b[22].ToString());
                        ui.playerTable[i2b].players[j].attributes.rucking = Convert.ToSingle(ReturnStringArray2b[23].ToString());
                        ui.playerTable[i2b].players[j].attributes.scrummaging = Convert.ToSingle(ReturnStringArray2b[24].ToString());
                        ui.playerTable[i2b].players[j].attributes.form = Convert.ToSingle(ReturnStringArray2b[25].ToString());
                        ui.playerTable[i2b].players[j].attributes.passing = Convert.ToSingle(ReturnStringArray2b[26].ToString());
                        ui.playerTable[i2b].players[j].attributes.kicking = Convert.ToSingle(ReturnStringArray2b[27].ToString());
                        ui.playerTable[i2b].players[j].attributes.goalkicking = Convert.ToSingle(ReturnStringArray2b[28].ToString());
                        ui.playerTable[i2b].players[j].attributes.finesse = Convert.ToSingle(ReturnStringArray2b[29].ToString());
                        ui.playerTable[i2b].players[j].attributes.injury = Convert.ToSingle(ReturnStringArray2b[30].ToString());
                        ui.playerTable[i2b].players[j].attributes.offloads = Convert.ToSingle(ReturnStringArray2b[31].ToString());
                        ui.playerTable[i2b].players[j].attributes.bodyfat = Convert.ToSingle(ReturnStringArray2b[32].ToString());
                        ui.playerTable[i2b].players[j].attributes.leadership = Convert.ToSingle(ReturnStringArray2b[33].ToString());
                        // attributesInit mirrors attributes field for field but reads the INIT
                        // columns 34 to 62, in the same attribute order as columns 5 to 33.
                        ui.playerTable[i2b].players[j].attributesInit.age = Convert.ToInt32(ReturnStringArray2b[34].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.height = Convert.ToSingle(ReturnStringArray2b[35].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.weight = Convert.ToSingle(ReturnStringArray2b[36].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.speed = Convert.ToSingle(ReturnStringArray2b[37].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.acceleration = Convert.ToSingle(ReturnStringArray2b[38].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.awareness = Convert.ToSingle(ReturnStringArray2b[39].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.discipline = Convert.ToSingle(ReturnStringArray2b[40].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.fitness = Convert.ToSingle(ReturnStringArray2b[41].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.tackling = Convert.ToSingle(ReturnStringArray2b[42].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.agility = Convert.ToSingle(ReturnStringArray2b[43].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.elusiveness = Convert.ToSingle(ReturnStringArray2b[44].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.fend = Convert.ToSingle(ReturnStringArray2b[45].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.breaktackle = Convert.ToSingle(ReturnStringArray2b[46].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.strength = Convert.ToSingle(ReturnStringArray2b[47].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.handling = Convert.ToSingle(ReturnStringArray2b[48].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.highball = Convert.ToSingle(ReturnStringArray2b[49].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.lineoutjumping = Convert.ToSingle(ReturnStringArray2b[50].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.lineoutthrow = Convert.ToSingle(ReturnStringArray2b[51].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.rucking = Convert.ToSingle(ReturnStringArray2b[52].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.scrummaging = Convert.ToSingle(ReturnStringArray2b[53].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.form = Convert.ToSingle(ReturnStringArray2b[54].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.passing = Convert.ToSingle(ReturnStringArray2b[55].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.kicking = Convert.ToSingle(ReturnStringArray2b[56].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.goalkicking = Convert.ToSingle(ReturnStringArray2b[57].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.finesse = Convert.ToSingle(ReturnStringArray2b[58].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.injury = Convert.ToSingle(ReturnStringArray2b[59].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.offloads = Convert.ToSingle(ReturnStringArray2b[60].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.bodyfat = Convert.ToSingle(ReturnStringArray2b[61].ToString());
                        ui.playerTable[i2b].players[j].attributesInit.leadership = Convert.ToSingle(ReturnStringArray2b[62].ToString());
                        // Columns 63 to 83 carry ratings, contract, pay and training settings. The
                        // eight position OVRs at 76 to 83 feed the star options in the sort list
                        // and its value column.
                        ui.playerTable[i2b].players[j].ovr = Convert.ToSingle(ReturnStringArray2b[63].ToString());
                        ui.playerTable[i2b].players[j].emv = Convert.ToSingle(ReturnStringArray2b[64].ToString());
                        // The country text is kept exactly as read, with no trimming or case
                        // change. That string is the key used to look up the row's flag when the
                        // roster is drawn.
                        ui.playerTable[i2b].players[j].country = ReturnStringArray2b[65].ToString();
                        ui.playerTable[i2b].players[j].reitrementAge = Convert.ToInt32(ReturnStringArray2b[66].ToString());
                        ui.playerTable[i2b].players[j].prefposID = Convert.ToInt32(ReturnStringArray2b[67].ToString());
                        ui.playerTable[i2b].players[j].contractrenewsetting = Convert.ToInt32(ReturnStringArray2b[68].ToString());
                        ui.playerTable[i2b].players[j].contractweeksremaining = Convert.ToInt32(ReturnStringArray2b[69].ToString());
                        ui.playerTable[i2b].players[j].physicaltrainingsetting = Convert.ToInt32(ReturnStringArray2b[70].ToString());
                        ui.playerTable[i2b].players[j].skilltrainingsetting = Convert.ToInt32(ReturnStringArray2b[71].ToString());
                        ui.playerTable[i2b].players[j].focustrainingsetting = Convert.ToInt32(ReturnStringArray2b[72].ToString());
                        ui.playerTable[i2b].players[j].weighttrainingsetting = Convert.ToInt32(ReturnStringArray2b[73].ToString());
                        ui.playerTable[i2b].players[j].weeklypay = Convert.ToSingle(ReturnStringArray2b[74].ToString());
                        ui.playerTable[i2b].players[j].listedfortransfer = Convert.ToInt32(ReturnStringArray2b[75].ToString());
                        ui.playerTable[i2b].players[j].spaceAttackOVR = Convert.ToSingle(ReturnStringArray2b[76].ToString());
                        ui.playerTable[i2b].players[j].powerAttackOVR = Convert.ToSingle(ReturnStringArray2b[77].ToString());
                        ui.playerTable[i2b].players[j].defenseOVR = Convert.ToSingle(ReturnStringArray2b[78].ToString());
                        ui.playerTable[i2b].players[j].playmakerOVR = Convert.ToSingle(ReturnStringArray2b[79].ToString());
                        ui.playerTable[i2b].players[j].superbootOVR = Convert.ToSingle(ReturnStringArray2b[80].ToString());
                        ui.playerTable[i2b].players[j].ruckOVR = Convert.ToSingle(ReturnStringArray2b[81].ToString());
                        ui.playerTable[i2b].players[j].scrumOVR = Convert.ToSingle(ReturnStringArray2b[82].ToString());
                        ui.playerTable[i2b].players[j].lineoutOVR = Convert.ToSingle(ReturnStringArray2b[83].ToString());
                        // appearance
                        ui.playerTable[i2b].players[j].appearance.skinColor = Convert.ToInt32(ReturnStringArray2b[84].ToString());
                        ui.playerTable[i2b].players[j].appearance.baseNum = Convert.ToInt32(ReturnStringArray2b[85].ToString());
                        ui.playerTable[i2b].players[j].appearance.face = Convert.ToInt32(ReturnStringArray2b[86].ToString());
                        ui.playerTable[i2b].players[j].appearance.lips = Convert.ToInt32(ReturnStringArray2b[87].ToString());
                        ui.playerTable[i2b].players[j].appearance.lipsPosVert = Convert.ToSingle(ReturnStringArray2b[88].ToString());
                        ui.playerTable[i2b].players[j].appearance.ears = Convert.ToInt32(ReturnStringArray2b[89].ToString());
                        ui.playerTable[i2b].players[j].appearance.eyeColor = Convert.ToInt32(ReturnStringArray2b[90].ToString());
                        ui.playerTable[i2b].players[j].appearance.eyes = Convert.ToInt32(ReturnStringArray2b[91].ToString());
                        ui.playerTable[i2b].players[j].appearance.eyesPosVert = Convert.ToSingle(ReturnStringArray2b[92].ToString());
                        ui.playerTable[i2b].players[j].appearance.eyebrows = Convert.ToInt32(ReturnStringArray2b[93].ToString());
                        ui.playerTable[i2b].players[j].appearance.nose = Convert.ToInt32(ReturnStringArray2b[94].ToString());
                        ui.playerTable[i2b].players[j].appearance.nosePosVert = Convert.ToSingle(ReturnStringArray2b[95].ToString());
                        ui.playerTable[i2b].players[j].appearance.hasHair = Convert.ToInt32(ReturnStringArray2b[96].ToString());
                        ui.playerTable[i2b].players[j].appearance.hairColor = Convert.ToInt32(ReturnStringArray2b[97].ToString());
                        ui.playerTable[i2b].players[j].appearance.hair = Convert.ToInt32(ReturnStringArray2b[98].ToString());
                        ui.playerTable[i2b].players[j].appearance.wrinkles = Convert.ToInt32(ReturnStringArray2b[99].ToString());
                        ui.playerTable[i2b].players[j].appearance.stubble = Convert.ToInt32(ReturnStringArray2b[100].ToString());
                        ui.playerTable[i2b].players[j].appearance.beard = Convert.ToInt32(ReturnStringArray2b[101].ToString());
                        // stats current season
                        ui.playerTable[i2b].players[j].statsCurrSeason.P = Convert.ToUInt16(ReturnStringArray2b[102].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.MIN = Convert.ToUInt16(ReturnStringArray2b[103].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.CR = Convert.ToUInt16(ReturnStringArray2b[104].ToString());
                        // RM uses Int32, so it accepts negative values and values past 65535.
                        ui.playerTable[i2b].players[j].statsCurrSeason.RM = Convert.ToInt32(ReturnStringArray2b[105].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.DB = Convert.ToUInt16(ReturnStringArray2b[106].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.T = Convert.ToUInt16(ReturnStringArray2b[107].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.TM = Convert.ToUInt16(ReturnStringArray2b[108].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.TA = Convert.ToUInt16(ReturnStringArray2b[109].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PO = Convert.ToUInt16(ReturnStringArray2b[110].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PT = Convert.ToUInt16(ReturnStringArray2b[111].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.IT = Convert.ToUInt16(ReturnStringArray2b[112].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.FP = Convert.ToUInt16(ReturnStringArray2b[113].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.O = Convert.ToUInt16(ReturnStringArray2b[114].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.RJ = Convert.ToUInt16(ReturnStringArray2b[115].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.RJQ = Convert.ToUInt16(ReturnStringArray2b[116].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.TF = Convert.ToUInt16(ReturnStringArray2b[117].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.TC = Convert.ToUInt16(ReturnStringArray2b[118].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PF = Convert.ToUInt16(ReturnStringArray2b[119].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PC = Convert.ToUInt16(ReturnStringArray2b[120].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.HE = Convert.ToUInt16(ReturnStringArray2b[121].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.CS = Convert.ToUInt16(ReturnStringArray2b[122].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.CA = Convert.ToUInt16(ReturnStringArray2b[123].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PS = Convert.ToUInt16(ReturnStringArray2b[124].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PA = Convert.ToUInt16(ReturnStringArray2b[125].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.DG = Convert.ToUInt16(ReturnStringArray2b[126].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.TR = Convert.ToUInt16(ReturnStringArray2b[127].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.A = Convert.ToUInt16(ReturnStringArray2b[128].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.PTS = Convert.ToUInt16(ReturnStringArray2b[129].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LJA = Convert.ToUInt16(ReturnStringArray2b[130].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LJD = Convert.ToUInt16(ReturnStringArray2b[131].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LTA = Convert.ToUInt16(ReturnStringArray2b[132].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LTD = Convert.ToUInt16(ReturnStringArray2b[133].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LCA = Convert.ToUInt16(ReturnStringArray2b[134].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LCD = Convert.ToUInt16(ReturnStringArray2b[135].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LHA = Convert.ToUInt16(ReturnStringArray2b[136].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LHD = Convert.ToUInt16(ReturnStringArray2b[137].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LTO = Convert.ToUInt16(ReturnStringArray2b[138].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.LT = Convert.ToUInt16(ReturnStringArray2b[139].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.NS = Convert.ToUInt16(ReturnStringArray2b[140].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.SPA = Convert.ToUInt16(ReturnStringArray2b[141].ToString());
                        ui.playerTable[i2b].players[j].statsCurrSeason.SPD = Convert.ToUInt16(ReturnStringArray2b[142].ToString());
                        // In each 42-column stats block, PR is the only float and RM the only
                        // Int32. The other 40 columns are UInt16.
                        ui.playerTable[i2b].players[j].statsCurrSeason.PR = Convert.ToSingle(ReturnStringArray2b[143].ToString());
                        // stats all time
                        ui.playerTable[i2b].players[j].statsAllSeasons.P = Convert.ToUInt16(ReturnStringArray2b[144].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.MIN = Convert.ToUInt16(ReturnStringArray2b[145].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.CR = Convert.ToUInt16(ReturnStringArray2b[146].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.RM = Convert.ToInt32(ReturnStringArray2b[147].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.DB = Convert.ToUInt16(ReturnStringArray2b[148].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.T = Convert.ToUInt16(ReturnStringArray2b[149].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.TM = Convert.ToUInt16(ReturnStringArray2b[150].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.TA = Convert.ToUInt16(ReturnStringArray2b[151].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PO = Convert.ToUInt16(ReturnStringArray2b[152].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PT = Convert.ToUInt16(ReturnStringArray2b[153].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.IT = Convert.ToUInt16(ReturnStringArray2b[154].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.FP = Convert.ToUInt16(ReturnStringArray2b[155].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.O = Convert.ToUInt16(ReturnStringArray2b[156].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.RJ = Convert.ToUInt16(ReturnStringArray2b[157].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.RJQ = Convert.ToUInt16(ReturnStringArray2b[158].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.TF = Convert.ToUInt16(ReturnStringArray2b[159].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.TC = Convert.ToUInt16(ReturnStringArray2b[160].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PF = Convert.ToUInt16(ReturnStringArray2b[161].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PC = Convert.ToUInt16(ReturnStringArray2b[162].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.HE = Convert.ToUInt16(ReturnStringArray2b[163].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.CS = Convert.ToUInt16(ReturnStringArray2b[164].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.CA = Convert.ToUInt16(ReturnStringArray2b[165].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PS = Convert.ToUInt16(ReturnStringArray2b[166].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PA = Convert.ToUInt16(ReturnStringArray2b[167].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.DG = Convert.ToUInt16(ReturnStringArray2b[168].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.TR = Convert.ToUInt16(ReturnStringArray2b[169].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.A = Convert.ToUInt16(ReturnStringArray2b[170].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PTS = Convert.ToUInt16(ReturnStringArray2b[171].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LJA = Convert.ToUInt16(ReturnStringArray2b[172].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LJD = Convert.ToUInt16(ReturnStringArray2b[173].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LTA = Convert.ToUInt16(ReturnStringArray2b[174].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LTD = Convert.ToUInt16(ReturnStringArray2b[175].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LCA = Convert.ToUInt16(ReturnStringArray2b[176].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LCD = Convert.ToUInt16(ReturnStringArray2b[177].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LHA = Convert.ToUInt16(ReturnStringArray2b[178].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LHD = Convert.ToUInt16(ReturnStringArray2b[179].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LTO = Convert.ToUInt16(ReturnStringArray2b[180].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.LT = Convert.ToUInt16(ReturnStringArray2b[181].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.NS = Convert.ToUInt16(ReturnStringArray2b[182].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.SPA = Convert.ToUInt16(ReturnStringArray2b[183].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.SPD = Convert.ToUInt16(ReturnStringArray2b[184].ToString());
                        ui.playerTable[i2b].players[j].statsAllSeasons.PR = Convert.ToSingle(ReturnStringArray2b[185].ToString());
                        // stats international
                        ui.playerTable[i2b].players[j].statsInternational.P = Convert.ToUInt16(ReturnStringArray2b[186].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.MIN = Convert.ToUInt16(ReturnStringArray2b[187].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.CR = Convert.ToUInt16(ReturnStringArray2b[188].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.RM = Convert.ToInt32(ReturnStringArray2b[189].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.DB = Convert.ToUInt16(ReturnStringArray2b[190].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.T = Convert.ToUInt16(ReturnStringArray2b[191].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.TM = Convert.ToUInt16(ReturnStringArray2b[192].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.TA = Convert.ToUInt16(ReturnStringArray2b[193].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PO = Convert.ToUInt16(ReturnStringArray2b[194].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PT = Convert.ToUInt16(ReturnStringArray2b[195].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.IT = Convert.ToUInt16(ReturnStringArray2b[196].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.FP = Convert.ToUInt16(ReturnStringArray2b[197].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.O = Convert.ToUInt16(ReturnStringArray2b[198].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.RJ = Convert.ToUInt16(ReturnStringArray2b[199].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.RJQ = Convert.ToUInt16(ReturnStringArray2b[200].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.TF = Convert.ToUInt16(ReturnStringArray2b[201].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.TC = Convert.ToUInt16(ReturnStringArray2b[202].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PF = Convert.ToUInt16(ReturnStringArray2b[203].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PC = Convert.ToUInt16(ReturnStringArray2b[204].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.HE = Convert.ToUInt16(ReturnStringArray2b[205].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.CS = Convert.ToUInt16(ReturnStringArray2b[206].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.CA = Convert.ToUInt16(ReturnStringArray2b[207].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PS = Convert.ToUInt16(ReturnStringArray2b[208].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PA = Convert.ToUInt16(ReturnStringArray2b[209].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.DG = Convert.ToUInt16(ReturnStringArray2b[210].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.TR = Convert.ToUInt16(ReturnStringArray2b[211].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.A = Convert.ToUInt16(ReturnStringArray2b[212].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PTS = Convert.ToUInt16(ReturnStringArray2b[213].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LJA = Convert.ToUInt16(ReturnStringArray2b[214].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LJD = Convert.ToUInt16(ReturnStringArray2b[215].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LTA = Convert.ToUInt16(ReturnStringArray2b[216].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LTD = Convert.ToUInt16(ReturnStringArray2b[217].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LCA = Convert.ToUInt16(ReturnStringArray2b[218].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LCD = Convert.ToUInt16(ReturnStringArray2b[219].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LHA = Convert.ToUInt16(ReturnStringArray2b[220].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LHD = Convert.ToUInt16(ReturnStringArray2b[221].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LTO = Convert.ToUInt16(ReturnStringArray2b[222].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.LT = Convert.ToUInt16(ReturnStringArray2b[223].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.NS = Convert.ToUInt16(ReturnStringArray2b[224].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.SPA = Convert.ToUInt16(ReturnStringArray2b[225].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.SPD = Convert.ToUInt16(ReturnStringArray2b[226].ToString());
                        ui.playerTable[i2b].players[j].statsInternational.PR = Convert.ToSingle(ReturnStringArray2b[227].ToString());
                        // stats single game high
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.P = Convert.ToUInt16(ReturnStringArray2b[228].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.MIN = Convert.ToUInt16(ReturnStringArray2b[229].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.CR = Convert.ToUInt16(ReturnStringArray2b[230].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.RM = Convert.ToInt32(ReturnStringArray2b[231].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.DB = Convert.ToUInt16(ReturnStringArray2b[232].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.T = Convert.ToUInt16(ReturnStringArray2b[233].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.TM = Convert.ToUInt16(ReturnStringArray2b[234].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.TA = Convert.ToUInt16(ReturnStringArray2b[235].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PO = Convert.ToUInt16(ReturnStringArray2b[236].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PT = Convert.ToUInt16(ReturnStringArray2b[237].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.IT = Convert.ToUInt16(ReturnStringArray2b[238].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.FP = Convert.ToUInt16(ReturnStringArray2b[239].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.O = Convert.ToUInt16(ReturnStringArray2b[240].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.RJ = Convert.ToUInt16(ReturnStringArray2b[241].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.RJQ = Convert.ToUInt16(ReturnStringArray2b[242].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.TF = Convert.ToUInt16(ReturnStringArray2b[243].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.TC = Convert.ToUInt16(ReturnStringArray2b[244].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PF = Convert.ToUInt16(ReturnStringArray2b[245].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PC = Convert.ToUInt16(ReturnStringArray2b[246].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.HE = Convert.ToUInt16(ReturnStringArray2b[247].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.CS = Convert.ToUInt16(ReturnStringArray2b[248].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.CA = Convert.ToUInt16(ReturnStringArray2b[249].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PS = Convert.ToUInt16(ReturnStringArray2b[250].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PA = Convert.ToUInt16(ReturnStringArray2b[251].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.DG = Convert.ToUInt16(ReturnStringArray2b[252].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.TR = Convert.ToUInt16(ReturnStringArray2b[253].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.A = Convert.ToUInt16(ReturnStringArray2b[254].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PTS = Convert.ToUInt16(ReturnStringArray2b[255].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LJA = Convert.ToUInt16(ReturnStringArray2b[256].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LJD = Convert.ToUInt16(ReturnStringArray2b[257].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LTA = Convert.ToUInt16(ReturnStringArray2b[258].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LTD = Convert.ToUInt16(ReturnStringArray2b[259].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LCA = Convert.ToUInt16(ReturnStringArray2b[260].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LCD = Convert.ToUInt16(ReturnStringArray2b[261].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LHA = Convert.ToUInt16(ReturnStringArray2b[262].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LHD = Convert.ToUInt16(ReturnStringArray2b[263].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LTO = Convert.ToUInt16(ReturnStringArray2b[264].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.LT = Convert.ToUInt16(ReturnStringArray2b[265].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.NS = Convert.ToUInt16(ReturnStringArray2b[266].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.SPA = Convert.ToUInt16(ReturnStringArray2b[267].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.SPD = Convert.ToUInt16(ReturnStringArray2b[268].ToString());
                        ui.playerTable[i2b].players[j].statsSingleGameHigh.PR = Convert.ToSingle(ReturnStringArray2b[269].ToString());
                        // unique
                        ui.playerTable[i2b].players[j].uniqueTrainingFracPhysAtt = Convert.ToSingle(ReturnStringArray2b[270].ToString());
                        ui.playerTable[i2b].players[j].uniqueTrainingFracSkills = Convert.ToSingle(ReturnStringArray2b[271].ToString());
                        ui.playerTable[i2b].players[j].physicalpreviousgain = Convert.ToSingle(ReturnStringArray2b[272].ToString());
                        ui.playerTable[i2b].players[j].physicalpreviousgainSetting = Convert.ToInt32(ReturnStringArray2b[273].ToString());
                        ui.playerTable[i2b].players[j].skillpreviousgain = Convert.ToSingle(ReturnStringArray2b[274].ToString());
                        ui.playerTable[i2b].players[j].skillpreviousgainSetting = Convert.ToInt32(ReturnStringArray2b[275].ToString());
                        // player_image_file names a texture under Resources/playerimages/150x150,
                        // given without extension. The avatar code builds the full load path from
                        // it each time a player is selected.
                        ui.playerTable[i2b].players[j].player_image_file = ReturnStringArray2b[276].ToString();
                        ui.playerTable[i2b].players[j].injurytype = Convert.ToInt32(ReturnStringArray2b[277].ToString());
                        // injurytype drives the medic icon in the roster row, which is shown for
                        // any value above zero.
                        ui.playerTable[i2b].players[j].injuryweeksremaining = Convert.ToSingle(ReturnStringArray2b[278].ToString());

                        ui.playerTable[i2b].players[j].tempintarray1 = new int[5];
                        for (int k = 0; k < ui.playerTable[i2b].players[j].tempintarray1.Length; k++)
                        {
                            ui.playerTable[i2b].players[j].tempintarray1[k] = 0;
                        }
                        ui.playerTable[i2b].players[j].tempintarray2 = new int[5];
                        for (int k = 0; k < ui.playerTable[i2b].players[j].tempintarray2.Length; k++)
                        {
                            ui.playerTable[i2b].players[j].tempintarray2[k] = 0;
                        }
                        ui.playerTable[i2b].players[j].leagueteamcity = string.Empty;
                        ui.playerTable[i2b].players[j].leagueteamname = string.Empty;
                        // Team city and name are looked up once per player with a positive team
                        // ID. Other players keep empty strings.
                        if(ui.playerTable[i2b].players[j].leagueTeamID > 0)
                        {
                            // One extra query runs per player with a positive team ID, so a roster
                            // of 40 makes 40 small queries. When a query finds no row, the city
                            // and name stay empty.
                            string sqlstr1 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[i2b].players[j].leagueTeamID.ToString() + ";";
                            ArrayList tempStringArray1 = new ArrayList();
                            tempStringArray1 = ui.db.BasicQueryReturnArrayList(sqlstr1);
                            if (tempStringArray1.Count > 0)
                            {
                                ArrayList tempStringArray2 = new ArrayList();
                                tempStringArray2 = (ArrayList)tempStringArray1[0];
                                ui.playerTable[i2b].players[j].leagueteamcity = tempStringArray2[0].ToString();
                                ui.playerTable[i2b].players[j].leagueteamname = tempStringArray2[1].ToString();
                            }
                        }
                    }

                    // Avatar 
                    curravatar = null;
                    // curravatar is cleared first, so this field no longer references the old
                    // avatar when unused assets are unloaded.
                    Resources.UnloadUnusedAssets();
                    // The avatar comes from Resources/playerimages/150x150 when the file exists.
                    // Otherwise it is generated from the player's appearance fields.
                    if ((UnityEngine.Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[i2b].players[ui.playerTable[i2b].selectedRow].player_image_file))
                    {
                        // A stored image is loaded twice, once to test and once to keep, the same
                        // pattern used for team logos above.
                        curravatar = (Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[i2b].players[ui.playerTable[i2b].selectedRow].player_image_file);
                    }
                    else
                    {
                        // GenerateAvatarTexNew receives the selected player's data, which is row 0
                        // at this point because selectedRow was just set to 0.
                        curravatar = GenerateAvatarTexNew(ui.playerTable[i2b].players[ui.playerTable[i2b].selectedRow]);
                    }
                }

                // Backup of orig data
                i2c = 1;
                // playertableOrig holds the roster in load order. Every sort rebuilds the working
                // list from it.
                ui.playerTable[i2c].name = "playertableOrig";
                // This runs whenever the team row exists, so with no players the backup also holds
                // zero players.
                ui.playerTable[i2c].numPlayers = ui.playerTable[i2b].numPlayers;
                // The backup gets its own array of the same length. Rebuilding the working list
                // later therefore never resizes or replaces the backup's array.
                ui.playerTable[i2c].players = new playerData[ui.playerTable[i2b].numPlayers];
                for (int j = 0; j < ui.playerTable[i2b].numPlayers; j++)
                {
                    // Elements are assigned across in load order. The sort later copies elements
                    // back from here by matching ID.
                    ui.playerTable[i2c].players[j] = ui.playerTable[i2b].players[j];
                } // end of players
            }
            
            // Get squad selection lists
            if(ui.dataTable[tempint2].numrows > 0)
            {
                // Squads for the team on displayteams' selected row are read in squadnum order.
                // List row j is not the squad number, which is why the stored selected_squad_num
                // is matched against intdata[2] further down.
                string qrystring2 = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.dataTable[tempint2].dataRow[ui.dataTable[tempint2].selectedRow].intdata[0].ToString() + " ORDER BY squadnum";
                // The live query adds hi and hf as columns 27 and 28 after the same 27 columns.
                if(ui.isLiveGame)
                {
                    qrystring2 = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID, hi, hf FROM squadselection WHERE teamid = " + ui.dataTable[tempint2].dataRow[ui.dataTable[tempint2].selectedRow].intdata[0].ToString() + " ORDER BY squadnum";
                }
                ReturnStringArray2 = new ArrayList();
                ReturnStringArray2 = ui.db.BasicQueryReturnArrayList(qrystring2);
                // The squads table goes to slot 4 and is named before the result is checked, so
                // the name is set even when the team has no squads.
                i2c = 4;
                ui.dataTable[i2c].name = "squads";
                // With no squad rows, numrows is 0 and dataRow keeps its previous contents.
                ui.dataTable[i2c].numrows = 0;
                ui.dataTable[i2c].selectedRow = 0;
                if (ReturnStringArray2.Count > 0)
                {
                    ui.dataTable[i2c].numrows = ReturnStringArray2.Count;
                    ui.dataTable[i2c].dataRow = new tableRow[ui.dataTable[i2c].numrows];
                    // Each squad row keeps 27 integers and 3 strings. Integers [0] to [3] come
                    // from columns 0 to 3, column 4 is the name, and integers [4] to [25] come
                    // from columns 5 to 26.
                    for (int j = 0; j < ReturnStringArray2.Count; j++)
                    {
                        ReturnStringArray2b = new ArrayList();
                        ReturnStringArray2b = (ArrayList)ReturnStringArray2[j];
                        // Squad intdata layout: [0] squadid, [1] teamid, [2] squadnum, [3]
                        // captainID, [4] to [18] starting positions 1 to 15, [19] to [25] res1 to
                        // res7, and [26] the hash-mismatch flag. stringdata holds [0] the name and
                        // [1], [2] hi and hf.
                        ui.dataTable[i2c].dataRow[j].intdata = new int[27];
                        ui.dataTable[i2c].dataRow[j].stringdata = new string[3];
                        ui.dataTable[i2c].dataRow[j].intdata[0] = Convert.ToInt32(ReturnStringArray2b[0].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[1] = Convert.ToInt32(ReturnStringArray2b[1].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[2] = Convert.ToInt32(ReturnStringArray2b[2].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[3] = Convert.ToInt32(ReturnStringArray2b[3].ToString());
                        ui.dataTable[i2c].dataRow[j].stringdata[0] = ReturnStringArray2b[4].ToString();
                        ui.dataTable[i2c].dataRow[j].intdata[4] = Convert.ToInt32(ReturnStringArray2b[5].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[5] = Convert.ToInt32(ReturnStringArray2b[6].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[6] = Convert.ToInt32(ReturnStringArray2b[7].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[7] = Convert.ToInt32(ReturnStringArray2b[8].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[8] = Convert.ToInt32(ReturnStringArray2b[9].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[9] = Convert.ToInt32(ReturnStringArray2b[10].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[10] = Convert.ToInt32(ReturnStringArray2b[11].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[11] = Convert.ToInt32(ReturnStringArray2b[12].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[12] = Convert.ToInt32(ReturnStringArray2b[13].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[13] = Convert.ToInt32(ReturnStringArray2b[14].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[14] = Convert.ToInt32(ReturnStringArray2b[15].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[15] = Convert.ToInt32(ReturnStringArray2b[16].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[16] = Convert.ToInt32(ReturnStringArray2b[17].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[17] = Convert.ToInt32(ReturnStringArray2b[18].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[18] = Convert.ToInt32(ReturnStringArray2b[19].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[19] = Convert.ToInt32(ReturnStringArray2b[20].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[20] = Convert.ToInt32(ReturnStringArray2b[21].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[21] = Convert.ToInt32(ReturnStringArray2b[22].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[22] = Convert.ToInt32(ReturnStringArray2b[23].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[23] = Convert.ToInt32(ReturnStringArray2b[24].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[24] = Convert.ToInt32(ReturnStringArray2b[25].ToString());
                        ui.dataTable[i2c].dataRow[j].intdata[25] = Convert.ToInt32(ReturnStringArray2b[26].ToString());
                        // hi, hf and the mismatch flag get neutral values first. Only the live
                        // branch overwrites them, because only the live query has columns 27 and
                        // 28.
                        ui.dataTable[i2c].dataRow[j].stringdata[1] = string.Empty;
                        ui.dataTable[i2c].dataRow[j].stringdata[2] = string.Empty;
                        ui.dataTable[i2c].dataRow[j].intdata[26] = 0;
                        if(ui.isLiveGame)
                        {
                            ui.dataTable[i2c].dataRow[j].stringdata[1] = ReturnStringArray2b[27].ToString();
                            ui.dataTable[i2c].dataRow[j].stringdata[2] = ReturnStringArray2b[28].ToString();
                            // calcSquadSelectionHash takes the squad ID. Its text result must
                            // equal hi or hf exactly for the row to pass.
                            string hashstring1 = calcSquadSelectionHash(ui.dataTable[i2c].dataRow[j].intdata[0]);
                            // Same rule as for teams: a squad whose computed hash matches neither
                            // hi nor hf gets intdata[26] = 1.
                            if(hashstring1 != ui.dataTable[i2c].dataRow[j].stringdata[1] && hashstring1 != ui.dataTable[i2c].dataRow[j].stringdata[2])
                            {
                                ui.dataTable[i2c].dataRow[j].intdata[26] = 1;
                                Debug.Log("tamper squad");
                            }
                        }
                    }
                    // selectedRow goes back to 0 before the search. With no matching squad number,
                    // the first squad in squadnum order is shown.
                    ui.dataTable[i2c].selectedRow = 0;
                    // tempint9 falls back to slot 0 if no table is named displayteams.
                    int tempint9 = 0;
                    for(int j = 0; j < ui.dataTable.Length; j++)
                    {
                        if(ui.dataTable[j].name == "displayteams")
                        {
                            tempint9 = j;
                            break;
                        }
                    }
                    // The squad list opens on the squad whose squadnum equals the team's stored
                    // selected_squad_num. If none matches, it stays on row 0.
                    for (int j = 0; j < ui.dataTable[i2c].numrows; j++)
                    {
                        // Only displayteams row 0 is consulted, as the team query returns at most
                        // one row.
                        if(ui.dataTable[i2c].dataRow[j].intdata[2] == ui.dataTable[tempint9].dataRow[0].intdata[32])
                        {
                            ui.dataTable[i2c].selectedRow = j;
                            break;
                        }
                    }
                }

            }
            
            // position select dropdown indices
            i2c = 5;
            // Slot 5 is rebuilt with fixed contents on every entry, and nothing from the database
            // goes into it. Localised labels are therefore refreshed each time the screen is
            // entered.
            ui.dataTable[i2c].name = "selplayerpos";
            // selplayerpos rows map dropdown entries to squad intdata indices. Row j points at
            // index j + 3, so row 1 (prop 1) gives 4 = prop1ID and row 22 gives 25 = res7ID, while
            // row 0 holds -1 for "not selected". Rows 1 to 15 are the starting fifteen and rows 16
            // to 22 the reserves. The save query and the drawing code rely on this mapping.
            ui.dataTable[i2c].numrows = 23;
            ui.dataTable[i2c].selectedRow = 0;
            ui.dataTable[i2c].dataRow = new tableRow[ui.dataTable[i2c].numrows];
            // Each row gets a one-element intdata for the squad index and a one-element stringdata
            // for the localised label shown in the card's position list and the roster.
            for (int j = 0; j < ui.dataTable[i2c].numrows; j++)
            {
                ui.dataTable[i2c].dataRow[j].intdata = new int[1];
                ui.dataTable[i2c].dataRow[j].stringdata = new string[1];

                if(j == 0)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = -1;
                    // Row 0 is labelled with the localised "none" text. The roster rows use a
                    // separate "Not selected" string, compared as text further down.
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("none");
                }
                if(j == 1)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 4;
                    // Starting labels are the jersey number, a dot and the localised position, so
                    // row j is labelled "j. …". Row 1 is "1. Prop" and row 15 "15. Fullback".
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "1. " + getLocalisedString("Prop");
                }
                if(j == 2)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 5;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "2. " + getLocalisedString("Hooker");
                }
                if(j == 3)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 6;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "3. " + getLocalisedString("Prop");
                }
                if(j == 4)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 7;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "4. " + getLocalisedString("Lock");
                }
                if(j == 5)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 8;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "5. " + getLocalisedString("Lock");
                }
                if(j == 6)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 9;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "6. " + getLocalisedString("Flanker");
                }
                if(j == 7)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 10;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "7. " + getLocalisedString("Flanker");
                }
                if(j == 8)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 11;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "8. " + getLocalisedString("Number 8");
                }
                if(j == 9)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 12;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "9. " + getLocalisedString("Halfback");
                }
                if(j == 10)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 13;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "10. " + getLocalisedString("Flyhalf");
                }
                if(j == 11)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 14;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "11. " + getLocalisedString("Wing");
                }
                if(j == 12)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 15;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "12. " + getLocalisedString("Inside Centre");
                }
                if(j == 13)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 16;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "13. " + getLocalisedString("Outside Centre");
                }
                if(j == 14)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 17;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "14. " + getLocalisedString("Wing");
                }
                if(j == 15)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 18;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "15. " + getLocalisedString("Fullback");
                }
                if(j == 16)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 19;
                    // Reserve labels combine the number with Reserve and the role in brackets, as
                    // in "16. Reserve (Prop)". The pitch view builds its own shorter reserve
                    // labels separately.
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "16. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Prop") + ")";
                }
                if(j == 17)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 20;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "17. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Hooker") + ")";
                }
                if(j == 18)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 21;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "18. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Lock") + ")";
                }
                if(j == 19)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 22;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "19. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Loose Fwd") + ")";
                }
                if(j == 20)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 23;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "20. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Half") + ")";
                }
                if(j == 21)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 24;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "21. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Centre") + ")";
                }
                if(j == 22)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 25;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = "22. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Outside back") + ")";
                }
            }
            
            // view player dropdown options
            i2c = 6;
            ui.dataTable[i2c].name = "sortbyoptions";
            // sortbyoptions rows carry codes equal to row + 1, from 1 ("Alphabetical") to 41
            // ("Skill train rate"). The sort and the value column switch on these codes, not on
            // row positions.
            ui.dataTable[i2c].numrows = 41;
            // The sort list's selectedRow is set to 0 here and then moved to 1 a few steps further
            // down, before the first pass draws it.
            ui.dataTable[i2c].selectedRow = 0;
            ui.dataTable[i2c].dataRow = new tableRow[ui.dataTable[i2c].numrows];
            for (int j = 0; j < ui.dataTable[i2c].numrows; j++)
            {
                ui.dataTable[i2c].dataRow[j].intdata = new int[1];
                // As in the position table, each sort option has one code in intdata[0] and one
                // localised label in stringdata[0].
                ui.dataTable[i2c].dataRow[j].stringdata = new string[1];
                // Code 1 keeps the surname order from the roster query.
                if(j == 0) // alphabetical
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 1;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Alphabetical");
                }
                if(j == 1) // selection/not selected
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 2;
                    // Code 2 orders players by their squad slot, and its value column shows
                    // nothing.
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Selected Position");
                }
                if(j == 2) // position
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 3;
                    // Code 3 orders by prefposID, highest ID first, and also shows no value
                    // column.
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Preferred position");
                }
                if(j == 3)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 4;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Age");
                }
                if(j == 4)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 5;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Height");
                }
                if(j == 5)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 6;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Weight");
                }
                if(j == 6)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 7;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("OVR");
                }
                if(j == 7)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 8;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Speed");
                }
                if(j == 8)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 9;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Acceleration");
                }
                if(j == 9)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 10;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Fitness");
                }
                if(j == 10)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 11;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Agility");
                }
                if(j == 11)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 12;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Strength");
                }
                if(j == 12)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 13;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Injury");
                }
                if(j == 13)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 14;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Awareness");
                }
                if(j == 14)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 15;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Discipline");
                }
                if(j == 15)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 16;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Tackling");
                }
                if(j == 16)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 17;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Elusiveness");
                }
                if(j == 17)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 18;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Fending");
                }
                if(j == 18)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 19;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Break tackle");
                }
                if(j == 19)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 20;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Handling");
                }
                if(j == 20)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 21;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Highball");
                }
                if(j == 21)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 22;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Lineout jump");
                }
                if(j == 22)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 23;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Lineout throw");
                }
                if(j == 23)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 24;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Ruck");
                }
                if(j == 24)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 25;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Scrum");
                }
                if(j == 25)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 26;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Passing");
                }
                if(j == 26)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 27;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Kicking");
                }
                if(j == 27)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 28;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Goal kick");
                }
                if(j == 28)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 29;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Finesse");
                }
                if(j == 29)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 30;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Offloads");
                }
                if(j == 30)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 31;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Leadership");
                }
                if(j == 31)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 32;
                    // Codes 32 to 39 are the star options. Their sort key is the raw position OVR,
                    // while the value column shows the star count.
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Space Attack Stars");
                }
                if(j == 32)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 33;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Power Attack Stars");
                }
                if(j == 33)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 34;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Defence Stars");
                }
                if(j == 34)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 35;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Playmaker Stars");
                }
                if(j == 35)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 36;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Superboot Stars");
                }
                if(j == 36)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 37;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Ruck Stars");
                }
                if(j == 37)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 38;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Scrum Stars");
                }
                if(j == 38)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 39;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Lineout Stars");
                }
                if(j == 39)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 40;
                    // Codes 40 and 41 read the training fractions multiplied by 100, both for
                    // sorting and for display.
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Physical train rate");
                }
                if(j == 40)
                {
                    ui.dataTable[i2c].dataRow[j].intdata[0] = 41;
                    ui.dataTable[i2c].dataRow[j].stringdata[0] = getLocalisedString("Skill train rate");
                }
            }
            
            // The forced update makes the sort list apply "Selected Position" (row 1) the first
            // time it is drawn. It is drawn only inside the selected player's card.
            ui.forceSquadSelSortUpdate = true;
            // The search finds slot 6, named just above, unless an earlier slot still carries the
            // same name. A result of -1 would make the next assignment throw.
            int tempint3 = -1;
            for(int k = 0; k < ui.dataTable.Length; k++)
            {
                if(ui.dataTable[k].name == "sortbyoptions")
                {
                    tempint3 = k;
                    break;
                }
            }
            // Row 1 is "Selected Position", the default sort. Placeholder rows for empty positions
            // depend on it.
            ui.dataTable[tempint3].selectedRow = 1;
            // After the first forced sort, the selection jumps to the top row; see the sort block.
            ui.forcePlayerTableSelRowToZero = true;

            // Collecting after the load frees the temporary ArrayLists and unloaded textures in
            // one go.
            GC.Collect();
        }

        // Indices
        int tempSelectionTeamInd = -1;
        // These indices are -1 when no table has the name. The drawing below assumes displayteams,
        // playertable, playertableOrig, squads, selplayerpos and sortbyoptions were all found.
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            // These lookups run on every pass, not only at load. Each takes the first slot with
            // the given name.
            if (ui.dataTable[i].name == "displayteams")
            {
                tempSelectionTeamInd = i;
                break;
            }
        }
        
        int tempPlayerTableInd = -1;
        // The playerTable lookups work the same way. playertable is the working list the rows draw
        // from, and playertableOrig is the load-order copy the sort reads.
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertable")
            {
                tempPlayerTableInd = i;
                break;
            }
        }
        
        int tempPlayOrigPlayerTableInd = -1;
        for (int i = 0; i < ui.playerTable.Length; i++)
        {
            if (ui.playerTable[i].name == "playertableOrig")
            {
                tempPlayOrigPlayerTableInd = i;
                break;
            }
        }

        // tempSquadDropDownTableInd is the one index the drawing checks for -1 before the squad
        // panel. Most other uses index straight into the tables.
        int tempSquadDropDownTableInd = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "squads")
            {
                tempSquadDropDownTableInd = i;
                break;
            }
        }
        
        int tempPosSelDropdownTableInd = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "selplayerpos")
            {
                tempPosSelDropdownTableInd = i;
                break;
            }
        }
        
        int tempSortByTableInd = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "sortbyoptions")
            {
                tempSortByTableInd = i;
                break;
            }
        }

        // The full-screen background and the centre texture are drawn before BeginScrollView, so
        // they stay fixed while the page content scrolls.
        GUI.DrawTexture(ui.bgImageRect, bgImageInGame);

        // Draw centre column texture bg
        Rect workingAreaCentralTexRect =  new Rect();
        // The centre texture keeps bgTex1's native pixel size and starts at the top of the screen,
        // not at the UI area's top.
        workingAreaCentralTexRect.width = bgTex1.width;
        workingAreaCentralTexRect.height = bgTex1.height;
        // Centres the background texture horizontally on the UI area at its native size.
        workingAreaCentralTexRect.x =  ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * workingAreaCentralTexRect.width;
        workingAreaCentralTexRect.y = 0;
        
        GUI.DrawTexture(workingAreaCentralTexRect,bgTex1);

        //UI scroll view content
        Rect contRect = ui.uiRect;
        // The view spans from the UI area's left edge to ui_design_width, so its scroll bar sits
        // at the right edge of the design width, not at the UI area's right edge.
        contRect.width = ui_design_width - ui.uiRect.x;
        
        // Everything drawn until the EndScrollView near the end of the method is in scroll-content
        // coordinates.
        ui.scrollViewVector = GUI.BeginScrollView (contRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

        // ui.tempsingle is the running y position in scroll content. Each Draw call takes the
        // current y and returns the y below what it drew, and the next element starts there.
        ui.tempsingle = DrawGameMenus(0);
        
        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        // imageflag picks the texture slot passed to the header: 1 for the logo when it loaded, 0
        // for the flag otherwise.
        int imageflag = 0;
        // The page header shows the team logo when one loaded, otherwise the flag in textures[0].
        // imgnull tells DrawPageTitleHeader which one it got.
        if(ui.dataTable[tempSelectionTeamInd].dataRow[ui.dataTable[tempSelectionTeamInd].selectedRow].textures[1] != null)
        {
            imageflag = 1;
        }
        bool imgnull = false;
        if(imageflag == 0)
        {
            imgnull = true;
        }
        string pgtitle = getLocalisedString("Squad Selection");
        // The header shows the page title, the team picture chosen above, the team's city and
        // name, and "Season N" from currSeasonNum. The picture is passed by ref straight from the
        // team row's textures array.
        ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[1], true, pgtitle, ref ui.dataTable[tempSelectionTeamInd].dataRow[ui.dataTable[tempSelectionTeamInd].selectedRow].textures[imageflag], true, ui.dataTable[tempSelectionTeamInd].dataRow[ui.dataTable[tempSelectionTeamInd].selectedRow].stringdata[0] + " " + ui.dataTable[tempSelectionTeamInd].dataRow[ui.dataTable[tempSelectionTeamInd].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 7, false, imgnull);

        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        DrawMenuShine();
        
        // LINEUP SELECTION SETUP

        ui.temprect = ui.uiRect;
        // A 1024-pixel work area background is drawn under the lineup section, starting at the
        // header's bottom edge.
        ui.temprect.y = ui.tempsingle;
        ui.temprect.height = 1024f;
        
        GUI.DrawTexture(ui.temprect,workingAreaImage);

        // The pitch image sits in the right 80% of the UI area, flush with its right edge. The
        // remaining 20% on the left holds the squad panel.
        ui.temprect.width = 0.8f * ui.uiRect.width;
        ui.temprect.x = ui.uiRect.x + ui.uiRect.width - ui.temprect.width;
        ui.temprect.y = ui.tempsingle;
        // Keeps genTex03's aspect ratio at 80% of the UI width. Example: UI width 1000 and a 1024
        // by 512 image give an 800 by 400 rect.
        ui.temprect.height = ui.temprect.width * Convert.ToSingle(genTex03.height) / Convert.ToSingle(genTex03.width);
        ui.temprect2 = ui.uiRect;
        ui.temprect2.y = ui.temprect.y;
        ui.temprect2.height = ui.temprect.height;
        // temprect2 ends up as the left strip beside the pitch image, the same height, with the
        // width the image leaves over.
        ui.temprect2.width = ui.temprect2.width - ui.temprect.width;
        
        GUI.DrawTexture(ui.temprect,genTex03);
        
        // The pitch image rect is kept to place the position names over it further down.
        Rect saveIconRect = ui.temprect;
        
        // Squad Select DropDown
        Rect lineupUISquadSelectRect = new Rect();
        if(tempSquadDropDownTableInd >= 0)
        {
            // The squad panel takes the strip left of the pitch image at the image's height, so
            // the panel's size follows genTex03's aspect ratio.
            lineupUISquadSelectRect.width = ui.uiRect.width - ui.temprect.width;
            lineupUISquadSelectRect.height = ui.temprect.height;
            lineupUISquadSelectRect.x = ui.uiRect.x;
            lineupUISquadSelectRect.y = ui.tempsingle;
            // Panels are outlined with four 1-pixel white rects, top, bottom, left and right,
            // drawn over a black fill. The same pattern is repeated for every box on this page.
            GUI.DrawTexture(lineupUISquadSelectRect, blackTex);
            
            Rect borderRect = lineupUISquadSelectRect;
            borderRect.height = 1f;
            GUI.DrawTexture(borderRect,whiteTex);
            borderRect.y = lineupUISquadSelectRect.y + lineupUISquadSelectRect.height - borderRect.height;
            GUI.DrawTexture(borderRect,whiteTex);
            borderRect = lineupUISquadSelectRect;
            borderRect.width = 1f;
            GUI.DrawTexture(borderRect,whiteTex);
            borderRect.x = lineupUISquadSelectRect.x + lineupUISquadSelectRect.width - borderRect.width;
            GUI.DrawTexture(borderRect,whiteTex);

            Rect squadSelectRect = lineupUISquadSelectRect;
            // The panel's 22-pixel header bar shows the selected squad's name and gets its own
            // white outline.
            squadSelectRect.height = 22;
            
            GUI.DrawTexture(squadSelectRect,genTex02);

            borderRect = squadSelectRect;
            borderRect.height = 1f;
            GUI.DrawTexture(borderRect,whiteTex);
            borderRect.y = squadSelectRect.y + squadSelectRect.height - borderRect.height;
            GUI.DrawTexture(borderRect,whiteTex);
            borderRect = squadSelectRect;
            borderRect.width = 1f;
            GUI.DrawTexture(borderRect,whiteTex);
            borderRect.x = squadSelectRect.x + squadSelectRect.width - borderRect.width;
            GUI.DrawTexture(borderRect,whiteTex);

            // The header text is shifted right by _ABS_WEIGHT_TRAIN_EFFECT_RANGE.
            squadSelectRect.x = squadSelectRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
            GUI.Label (squadSelectRect, getLocalisedString("Selected squad") + " - " + ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0], "customStyle6");
            
            squadSelectRect.y = lineupUISquadSelectRect.y + squadSelectRect.height;
            // tempheightframearea is the panel height left under the header. The list area is
            // scaled by _MIN_MARKET_VIEW_FACTOR and centred in that space.
            float tempheightframearea = lineupUISquadSelectRect.y + lineupUISquadSelectRect.height - squadSelectRect.y;
            squadSelectRect.height = _MIN_MARKET_VIEW_FACTOR * tempheightframearea;
            squadSelectRect.y = squadSelectRect.y + 0.5f * (tempheightframearea - squadSelectRect.height);
            // The squad list takes 85% of the panel width, centred.
            squadSelectRect.width = 0.85f * squadSelectRect.width;
            squadSelectRect.x = lineupUISquadSelectRect.x + 0.5f * lineupUISquadSelectRect.width - 0.5f * squadSelectRect.width;
            Rect posSelectRectContent = squadSelectRect;
            posSelectRectContent.height = 21;
            // Each squad entry is a 21-pixel button, 5 pixels in from the list's left edge and
            // narrower than the list by ui.scrollBarwidth.
            posSelectRectContent.width = squadSelectRect.width - ui.scrollBarwidth;
            posSelectRectContent.x = squadSelectRect.x + 5f;

            for(int j = 0; j < ui.dataTable[tempSquadDropDownTableInd].dataRow.Length; j++)
            {
                // The selected squad uses customStyle28 and the others customStyle7, the same pair
                // used by the position and sort lists in the card.
                if(j == ui.dataTable[tempSquadDropDownTableInd].selectedRow)
                {
                    ui.tempStyleString = "customStyle28";
                }
                else
                {
                    ui.tempStyleString = "customStyle7";
                }

                string s20 = string.Empty;
                if(ui.isLiveGame)
                {
                    // The asterisk marks the game-day squad, whose squadnum equals the team's
                    // intdata[32]. It is shown only in live games.
                    if(ui.dataTable[tempSelectionTeamInd].dataRow[ui.dataTable[tempSelectionTeamInd].selectedRow].intdata[32] == ui.dataTable[tempSquadDropDownTableInd].dataRow[j].intdata[2])
                    {
                        s20 = "*";
                    }
                }
                // List labels are 1-based, so the first squad shows as "1. name".
                if(GUI.Button(posSelectRectContent, (j+1).ToString() + ". " + ui.dataTable[tempSquadDropDownTableInd].dataRow[j].stringdata[0] + s20,ui.tempStyleString))
                {
                    // Selecting a squad does not set livegameunsavedchanges. Outside live games,
                    // though, the highlighted row is what the save writes as the team's selected
                    // squad.
                    ui.dataTable[tempSquadDropDownTableInd].selectedRow = j;
                    // Choosing another squad forces a re-sort, since "Selected Position" order
                    // depends on the squad's slots.
                    ui.forceSquadSelSortUpdate = true;
                }

                Rect copySquadRect = new Rect();
                copySquadRect = posSelectRectContent;
                // The copy or paste button sits 2 pixels right of the row button and is 30 pixels
                // wide.
                copySquadRect.x = copySquadRect.x + copySquadRect.width + 2f;
                copySquadRect.width = 30f;

                // While a squad is copied, every row, the source included, shows Paste in place of
                // Copy.
                if(ui.squadCopiedRowIndex == -1)
                {
                    if(GUI.Button(copySquadRect,getLocalisedString("Copy"),"customStyle7"))
                    {
                        // Copy records only the source row index. The data is read from that row
                        // when Paste is clicked, so edits made to the source in between are
                        // carried over.
                        ui.squadCopiedRowIndex = j;
                    }
                }
                // The two checks are separate. In the pass where Copy is clicked, the same row
                // also draws Paste in the same rect.
                if(ui.squadCopiedRowIndex > -1)
                {
                    if(GUI.Button(copySquadRect,getLocalisedString("Paste"),"customStyle7"))
                    {
                        // Paste copies intdata from index 3 onward: captain, all 22 position slots
                        // and the hash-mismatch flag at [26]. squadid, teamid, squadnum and the
                        // name stay with the target row.
                        int n = ui.dataTable[tempSquadDropDownTableInd].dataRow[j].intdata.Length;
                        // Example: copying squad row 0 onto row 2 makes row 2's captain and 22
                        // slots equal to row 0's, while row 2 keeps its own squadid, teamid,
                        // squadnum and name.
                        for(int k = 0; k < n; k++)
                        {
                            if(k >= 3)
                            {                            
                                ui.dataTable[tempSquadDropDownTableInd].dataRow[j].intdata[k] = ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.squadCopiedRowIndex].intdata[k];
                            }
                        }
                        // Resetting to -1 ends paste mode, and every row shows Copy again.
                        ui.squadCopiedRowIndex = -1;
                    }
                }

                // Rows stack 21 pixels apart. After the loop the y position sits below the last
                // squad, where the name editor starts.
                posSelectRectContent.y = posSelectRectContent.y + posSelectRectContent.height;
            }

            // The label row is moved up 5 pixels, closer to the list.
            posSelectRectContent.y = posSelectRectContent.y + posSelectRectContent.height + -5; 
            posSelectRectContent.width = 55;
            posSelectRectContent.height = 21;

            GUI.Label (posSelectRectContent, getLocalisedString("Edit name") + " ", "customStyle6");

            posSelectRectContent.x = posSelectRectContent.x + posSelectRectContent.width + 5f;
            posSelectRectContent.width = 115;
            posSelectRectContent.y = posSelectRectContent.y - 3;
            // The text from before the edit is kept to detect a change after filtering.
            string tempStr = ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0];
            // GUI.TextField returns the edited text each pass, and it is written straight back
            // into the selected squad's name before the filter and the length cap run.
            ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0] = GUI.TextField (posSelectRectContent, ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0],"customStyle18");
            // Anything but ASCII letters, digits and spaces is stripped on every pass. Example:
            // "Team #1!" becomes "Team 1".
            ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0] = System.Text.RegularExpressions.Regex.Replace(ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0],"[^a-zA-Z0-9 ]",string.Empty); // get rid of non alpha num chars
            // The name is cut to its first 15 characters after filtering.
            if(ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0].Length > 15)
            {
                ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0] = ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0].Substring(0,15); // limit to 15 chars
            }
            // Only a real change to the name marks unsaved changes. Typing a stripped character
            // does not.
            if(ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].stringdata[0] != tempStr)
            {
                ui.livegameunsavedchanges = 1;
            }

            if(ui.isLiveGame)
            {
                posSelectRectContent.x = lineupUISquadSelectRect.x + _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
                posSelectRectContent.y = posSelectRectContent.y + posSelectRectContent.height + 7.5f;
                posSelectRectContent.width = 150;
                posSelectRectContent.height = 21;

                // The button appears only in live games. Outside them, the highlighted squad is
                // saved as the selected one instead.
                if(GUI.Button(posSelectRectContent,getLocalisedString("Set as main squad"),"customStyle7"))
                {
                    // This copies the highlighted squad's squadnum into the team row. It is
                    // written to the teams table when the screen is left.
                    ui.dataTable[tempSelectionTeamInd].dataRow[ui.dataTable[tempSelectionTeamInd].selectedRow].intdata[32] = ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[2];
                    ui.livegameunsavedchanges = 1;
                }
                posSelectRectContent.y = posSelectRectContent.y + posSelectRectContent.height + 7.5f;
                GUI.Label (posSelectRectContent, "* " + getLocalisedString("Game day squad"), "customStyle6");
            }
        }

        // The roster header starts just under the squad panel, which has the same height as the
        // pitch image.
        ui.temprect.y = lineupUISquadSelectRect.y + lineupUISquadSelectRect.height;
        
        // The team table holds only the user's team, so this header and the roster below are drawn
        // once.
        for (int i3 = 0; i3 < ui.dataTable[tempSelectionTeamInd].numrows; i3++)
        {
            ui.temprect.height = 35f;
            ui.temprect.width = ui.uiRect.width;
            ui.temprect.x = ui.uiRect.x;
            
            GUI.DrawTexture(ui.temprect,genTex15);
            
            ui.temprect2 = ui.temprect;
            ui.temprect2.x = ui.temprect2.x + 5f;
            ui.temprect2.width = 150;
            // The count shows numPlayers, the players loaded, not the 32 stripes drawn when the
            // roster is smaller.
            GUI.Label (ui.temprect2, ui.playerTable[tempPlayerTableInd].numPlayers.ToString() + " " + getLocalisedString("Available Players"), "customStyle3");
            
            ui.temprect2 = ui.temprect;
            ui.temprect2.height = 1f;
            ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
            GUI.DrawTexture(ui.temprect2, redTex);
            
            ui.temprect2 = ui.temprect;
            ui.temprect2.width = 150;
            ui.temprect2.x = ui.temprect2.x + ui.uiRect.width - ui.temprect2.width - 30f;
            ui.temprect2.height = 15.5f;
            ui.temprect2.y = ui.temprect.y + 0.5f * ui.temprect.height - 0.5f * ui.temprect2.height;
            // SavePlayerDataCSV is passed as the callback for the save dialog.
            if(GUI.Button(ui.temprect2, getLocalisedString("Export Player Data"),"customStyle7"))
            {
                UniFileBrowser.use.SaveFileWindow(SavePlayerDataCSV);
            }

            ui.temprect.y = ui.temprect.y + ui.temprect.height;

            // displayteams is reset to row 0 at load and nothing on this page changes it, so the
            // roster is drawn for row 0.
            if(i3 == ui.dataTable[tempSelectionTeamInd].selectedRow)
            {
                Rect tempoutputRect = ui.temprect;
                tempoutputRect.width = ui.uiRect.width;
                tempoutputRect.height = 30;
                tempoutputRect.x = ui.uiRect.x;
                Rect outputRect;
                Rect fillrect;
                // iTotal is the number of list stripes: the roster size, raised to 32 when
                // smaller. A 25-player roster draws 25 player rows and 7 empty stripes.
                int iTotal = ui.playerTable[tempPlayerTableInd].numPlayers;
                // At least 32 stripes are drawn. Rows past the roster size appear as empty stripes
                // with no player data.
                if(iTotal < 32)
                {
                    iTotal = 32;
                }
                // incount counts the placeholder rows drawn so far in this pass. It offsets both
                // the gap test for later players and the trailing padding.
                int incount = 0;
                for(int i15 = 0; i15 < iTotal; i15++)
                {
                    bool playerselected = false;
                    // This fallback height is replaced by the card's real height when the selected
                    // player's card is drawn.
                    float playerCardHeight = 225f;
                    
                    // Placeholder rows for empty positions are drawn only under the "Selected
                    // Position" sort. They line up only because that sort puts players in
                    // ascending slot order with unselected players last.
                    if(ui.dataTable[tempSortByTableInd].selectedRow == 1)
                    {
                        // The gap test runs only for real players. Blank stripes past the roster
                        // go straight to the trailing padding check.
                        if(i15 < ui.playerTable[tempPlayerTableInd].numPlayers)
                        {
                            int i16 = -1;
                            // Slots 4 to 25 are the 22 position slots. If an ID appears in more
                            // than one, the highest slot is used.
                            for(int k = 4; k <= 25; k++)
                            {
                                if(ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[k] == ui.playerTable[tempPlayerTableInd].players[i15].ID)
                                {
                                    i16 = k;
                                }
                            }
                            // A player who is not in the squad adds no placeholder rows here. The
                            // trailing empty positions are filled in by the block below.
                            if(i16 != -1)
                            {
                                // postonum is the 0-based position number. Slot 4 (prop 1) gives 0
                                // and slot 25 (res7) gives 21.
                                int postonum = i16 - 4;
                                // l is the number of list rows already drawn above this player:
                                // players before it plus placeholder rows inserted so far.
                                // Example: positions 1 and 2 are filled, 3 is empty and 4 is
                                // filled. The third player (i15 = 2, slot 7, postonum 3) gets l =
                                // 2 and numblest = 1, so one placeholder row labelled 3 is drawn
                                // before it.
                                int l = incount + i15;
                                // numblest is how many empty positions lie between the last drawn
                                // row and this player's position. It is zero or negative when the
                                // player directly follows the previous one.
                                int numblest = postonum - l;
                                if(numblest > 0)
                                {
                                    // incount is increased before the rows are drawn, so later
                                    // players in this frame see the shifted row count.
                                    incount = incount + numblest;
                                    for(int k = 0; k < numblest; k++)
                                    {                                
                                        // Each placeholder is a 30-pixel row with the genTex25
                                        // background, the position label 501 pixels in and a red
                                        // bottom line. It pushes every later row down by its
                                        // height.
                                        GUI.DrawTexture(tempoutputRect,genTex25);
                                        // intnum is the 1-based field position of the empty slot,
                                        // which intToFieldPosString turns into a label.
                                        int intnum = l + k + 1;
                                        outputRect = tempoutputRect;
                                        outputRect.x = outputRect.x + 501;
                                        outputRect.width = 150;
                                        GUI.Label (outputRect, intToFieldPosString(intnum),"customStyle50");
                                        outputRect = tempoutputRect;
                                        outputRect.height = 1f;
                                        outputRect.y = tempoutputRect.y + tempoutputRect.height - outputRect.height;
                                        
                                        GUI.DrawTexture(outputRect,redTex);
                                        tempoutputRect.y = tempoutputRect.y + tempoutputRect.height;
                                    }
                                }                          
                            }
                        }

                        // i17 counts squad slots 4 to 25 holding a player ID above zero, which is
                        // the number of selected players.
                        int i17 = 0;
                        // The count is recomputed for every stripe. It depends only on the
                        // selected squad, so within one pass it gives the same number each time.
                        for(int k = 4; k <= 25; k++)
                        {
                            if(ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[k] > 0)
                            {
                                i17++;
                            }
                        }
                        int ii15b = i15;
                        bool yf = false;
                        // The first row with i15 equal to i17 is the first unselected player in
                        // sorted order. From there the list is padded with placeholders up to 22
                        // positions.
                        if(ii15b >= i17)
                        {
                            // yf is true from the row whose index reaches the selected count
                            // onward. Under this sort, that is where unselected players and blank
                            // stripes start.
                            yf = true;
                        }
                        if(yf)
                        {
                            // Example: 18 players fill positions 1 to 18 with no gaps, so incount
                            // is 0. At i15 = 18 this gives 22 - 18 = 4 placeholders, labelled 19
                            // to 22. On later rows incount already makes the result zero or less,
                            // so nothing more is drawn. This block also runs for the blank stripe
                            // rows past numPlayers.
                            int numblest = 22 - (ii15b + incount);
                            if(numblest > 0)
                            {
                                // The value of incount before padding is kept so the labels
                                // continue from the right number after incount has grown.
                                int tempintholder = incount;
                                incount = incount + numblest;
                                for(int k = 0; k < numblest; k++)
                                {                                
                                    GUI.DrawTexture(tempoutputRect,genTex25);
                                    int intnum = ii15b + tempintholder + k + 1;
                                    outputRect = tempoutputRect;
                                    outputRect.x = outputRect.x + 501;
                                    outputRect.width = 150;
                                    GUI.Label (outputRect, intToFieldPosString(intnum),"customStyle50");
                                    outputRect = tempoutputRect;
                                    outputRect.height = 1f;
                                    outputRect.y = tempoutputRect.y + tempoutputRect.height - outputRect.height;
                                    
                                    GUI.DrawTexture(outputRect,redTex);
                                    tempoutputRect.y = tempoutputRect.y + tempoutputRect.height;
                                }
                            }
                        }
                    }

                    // Row backgrounds alternate textures on odd and even indices.
                    if(IsOdd(i15) == true)
                    {
                        GUI.DrawTexture(tempoutputRect,genTex06);
                    }
                    else
                    {
                        GUI.DrawTexture(tempoutputRect,genTex05);
                    }
                    
                    if(i15 == ui.playerTable[tempPlayerTableInd].selectedRow)
                    {
                        // The selected row gets genTex22 drawn over its stripe background, and the
                        // marker square further in.
                        GUI.DrawTexture(tempoutputRect,genTex22);
                    }


                    // Only real players get labels and a click area. Padding stripes stop after
                    // the background.
                    if(i15 < ui.playerTable[tempPlayerTableInd].numPlayers)
                    {   
                        // The selection marker is a square 95% of the row height, centred
                        // vertically.
                        if(i15 == ui.playerTable[tempPlayerTableInd].selectedRow)
                        {
                            // The genTex16 marker sits 4 pixels in from the row's left edge.
                            outputRect = tempoutputRect;
                            outputRect.height = 0.95f * outputRect.height;
                            outputRect.width = outputRect.height;
                            outputRect.x = outputRect.x + 4f;
                            outputRect.y = outputRect.y + (0.5f * tempoutputRect.height) - (0.5f * outputRect.height);
                            GUI.DrawTexture(outputRect,genTex16);
        
                        }
    
                        outputRect = tempoutputRect;
                        outputRect.x = outputRect.x + 37;
                        outputRect.width = 125;
                        // Row columns run left to right at fixed widths with 10-pixel gaps: name
                        // 125, age 52, height 45, weight 37, OVR 50, then the injury and country
                        // icons.
                        GUI.Label (outputRect, ui.playerTable[tempPlayerTableInd].players[i15].firstname + " " + ui.playerTable[tempPlayerTableInd].players[i15].lastname,"customStyle6");
                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = 52;
                        GUI.Label (outputRect, ui.playerTable[tempPlayerTableInd].players[i15].attributes.age.ToString() + " " + getLocalisedString("years"),"customStyle6");
                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = 45;
                        // "F0" formats height and weight with no decimals, so 187.6 shows as 188
                        // cm.
                        GUI.Label (outputRect, ui.playerTable[tempPlayerTableInd].players[i15].attributes.height.ToString("F0") + " cm","customStyle6");
                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = 37;
                        GUI.Label (outputRect, ui.playerTable[tempPlayerTableInd].players[i15].attributes.weight.ToString("F0") + " kg","customStyle6");
                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = 50;
                        GUI.Label (outputRect, getLocalisedString("OVR") + ": " + ui.playerTable[tempPlayerTableInd].players[i15].ovr.ToString("F0"),"customStyle6");
                        outputRect.x = outputRect.x + outputRect.width + 7.5f;
                        outputRect.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
                        Rect medRect = new Rect();
                        medRect = outputRect;
                        medRect.height = medRect.width;
                        // The icons are square, as wide as _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT
                        // and centred vertically in the row.
                        medRect.y = medRect.y + 0.5f * outputRect.height - 0.5f * medRect.height;
                        if(ui.playerTable[tempPlayerTableInd].players[i15].injurytype > 0)
                            GUI.DrawTexture(medRect,medicIcon); 

                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
                        medRect = new Rect();
                        medRect = outputRect;
                        medRect.height = medRect.width;
                        medRect.y = medRect.y + 0.5f * outputRect.height - 0.5f * medRect.height;
                        // Every player's country must be a key in countryFlagDictionary, because
                        // the indexer throws on a missing key.
                        GUI.DrawTexture(medRect, ui.countryFlagDictionary[ui.playerTable[tempPlayerTableInd].players[i15].country]);
                        string posRendering = string.Empty;
                        // The search walks the position rows in order and stops at the first slot
                        // holding the player's ID. A player in two slots shows the lower-numbered
                        // one here, while the gap logic above uses the higher.
                        for(int k = 0; k < ui.dataTable[tempPosSelDropdownTableInd].numrows; k++)
                        {
                            // Row 0 sets the "Not selected" default. Later rows override it when
                            // the player sits in their slot.
                            if(k == 0)
                            {
                                posRendering = getLocalisedString("Not selected");
                                if(i15 == ui.playerTable[tempPlayerTableInd].selectedRow)
                                {
                                    // Keeps the position list on the selected player's current
                                    // slot, so the card shows the right row highlighted.
                                    ui.dataTable[tempPosSelDropdownTableInd].selectedRow = 0;
                                }
                            }
                            else
                            {
                                // The dropdown row's intdata[0] is the index into the squad's
                                // intdata, 4 to 25.
                                if(ui.playerTable[tempPlayerTableInd].players[i15].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[ui.dataTable[tempPosSelDropdownTableInd].dataRow[k].intdata[0]])
                                {
                                    // posRendering takes the dropdown label, such as "9.
                                    // Halfback", which the row then shows in its position column.
                                    posRendering = ui.dataTable[tempPosSelDropdownTableInd].dataRow[k].stringdata[0];
                                    if(i15 == ui.playerTable[tempPlayerTableInd].selectedRow)
                                    {
                                        ui.dataTable[tempPosSelDropdownTableInd].selectedRow = k;
                                    }
                                    break;
                                }
                            }
                        }

                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = 150;
                        // Compared with the localised text, so only selected positions get a
                        // label.
                        if(posRendering != getLocalisedString("Not selected"))
                        {
                            GUI.Label (outputRect, posRendering,"customStyle27");
                        }

                        outputRect.x = outputRect.x + outputRect.width + 10;
                        outputRect.width = 200f;
                        // The text from getHardCodedPrefPosString is passed through
                        // getLocalisedString before it is shown after the "Preferred position"
                        // label.
                        GUI.Label (outputRect, getLocalisedString("Preferred position") + ": " + getLocalisedString(getHardCodedPrefPosString(ui.playerTable[tempPlayerTableInd].players[i15].prefposID)),"customStyle27");
                        
                        // The extra value column is skipped for "Alphabetical". Codes 2 and 3
                        // leave fv false, so they show nothing either.
                        if(ui.dataTable[tempSortByTableInd].selectedRow > 0)
                        {
                            float inum = 0f;
                            string s15 = string.Empty;
                            string s16 = string.Empty;
                            bool fv = false;
                            // Each option is tested by its code in intdata[0], not by row number.
                            // inum gets the value to show, s15 its label and s16 any unit suffix.
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 2)
                            {
                                inum = 0f;
                                s15 = getLocalisedString("Selected Position");
                                fv = false;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 3)
                            {
                                inum = Convert.ToSingle(ui.playerTable[tempPlayerTableInd].players[i15].prefposID);
                                s15 = getLocalisedString("Preferred position");
                                fv = false;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 4)
                            {
                                // Age is an int and is converted so that every option can share
                                // the float inum.
                                inum = Convert.ToSingle(ui.playerTable[tempPlayerTableInd].players[i15].attributes.age);
                                s15 = getLocalisedString("Age");
                                s16 = " " + getLocalisedString("years");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 5)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.height;
                                s15 = getLocalisedString("Height");
                                s16 = " cm";
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 6)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.weight;
                                s15 = getLocalisedString("Weight");
                                s16 = " kg";
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 7)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].ovr;
                                s15 = getLocalisedString("OVR");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 8)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.speed;
                                s15 = getLocalisedString("Speed");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 9)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.acceleration;
                                s15 = getLocalisedString("Acceleration");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 10)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.fitness;
                                s15 = getLocalisedString("Fitness");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 11)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.agility;
                                s15 = getLocalisedString("Agility");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 12)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.strength;
                                s15 = getLocalisedString("Strength");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 13)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.injury;
                                s15 = getLocalisedString("Injury");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 14)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.awareness;
                                s15 = getLocalisedString("Awareness");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 15)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.discipline;
                                s15 = getLocalisedString("Discipline");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 16)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.tackling;
                                s15 = getLocalisedString("Tackling");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 17)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.elusiveness;
                                s15 = getLocalisedString("Elusiveness");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 18)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.fend;
                                s15 = getLocalisedString("Fending");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 19)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.breaktackle;
                                s15 = getLocalisedString("Breaktackle");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 20)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.handling;
                                s15 = getLocalisedString("Handling");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 21)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.highball;
                                s15 = getLocalisedString("Highball");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 22)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.lineoutjumping;
                                s15 = getLocalisedString("Lineout jumping");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 23)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.lineoutthrow;
                                s15 = getLocalisedString("Lineout throw");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 24)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.rucking;
                                s15 = getLocalisedString("Rucking");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 25)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.scrummaging;
                                s15 = getLocalisedString("Scrummaging");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 26)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.passing;
                                s15 = getLocalisedString("Passing");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 27)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.kicking;
                                s15 = getLocalisedString("Kicking");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 28)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.goalkicking;
                                s15 = getLocalisedString("Goal kicking");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 29)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.finesse;
                                s15 = getLocalisedString("Finesse");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 30)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.offloads;
                                s15 = getLocalisedString("Offloads");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 31)
                            {
                                inum = ui.playerTable[tempPlayerTableInd].players[i15].attributes.leadership;
                                s15 = getLocalisedString("Leadership");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 32)
                            {
                                // Star options display the star rating from ovrToStarRating, but
                                // sorting uses the raw OVR. Players with equal stars can still be
                                // ordered by their underlying value.
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].spaceAttackOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Space attack stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 33)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].powerAttackOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Power attack stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 34)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].defenseOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Defence stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 35)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].playmakerOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Playmaker stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 36)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].superbootOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Superboot stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 37)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].ruckOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Ruck stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 38)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].scrumOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Scrum stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 39)
                            {
                                inum = System.Convert.ToInt32(ovrToStarRating(ui.playerTable[tempPlayerTableInd].players[i15].lineoutOVR,ui.playerStars1StarOvrValue,ui.playerStars5StarOvrValue,0.0f));
                                s15 = getLocalisedString("Lineout stars");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 40)
                            {
                                // Training fractions are shown as percentages, so 0.125 displays
                                // as 12.5 before rounding.
                                inum = 100 * ui.playerTable[tempPlayerTableInd].players[i15].uniqueTrainingFracPhysAtt;
                                s15 = getLocalisedString("Physical train rate");
                                fv = true;
                            }
                            if(ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].intdata[0] == 41)
                            {
                                inum = 100 * ui.playerTable[tempPlayerTableInd].players[i15].uniqueTrainingFracSkills;
                                s15 = getLocalisedString("Skill train rate");
                                fv = true;
                            }
                            
                            // The value column sits 10 pixels right of the preferred-position
                            // label and is 150 pixels wide.
                            outputRect.x = outputRect.x + outputRect.width + 10;
                            outputRect.width = 150;
                            if(fv)
                            {
                                // Convert.ToInt32 on a float rounds halves to even: 72.5 shows as
                                // 72 and 73.5 as 74.
                                GUI.Label (outputRect, s15 + ": " + Convert.ToInt32(inum).ToString() + s16,"customStyle27");
                            }
                        }
                        
                        // An empty button covering the whole row makes a click anywhere on it
                        // select the player and reload their avatar.
                        if(GUI.Button(tempoutputRect,GUIContent.none,"customStyle4"))
                        {
                            // The card for the new selection appears on this same pass, because
                            // the check just below now matches. A card for the old selection may
                            // already have been drawn higher up in this pass.
                            ui.playerTable[tempPlayerTableInd].selectedRow = i15;
                            curravatar = null;
                            Resources.UnloadUnusedAssets();
                            if((UnityEngine.Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow].player_image_file))
                            {
                                curravatar = (Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow].player_image_file);
                            }
                            else
                            {
                                curravatar = GenerateAvatarTexNew(ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow]);
                            }
                        }

                        // Player card view

                        if(i15 == ui.playerTable[tempPlayerTableInd].selectedRow)
                        {
                            playerselected = true;

                            // The card is drawn directly under the selected row. The row loop adds
                            // its height before the next row.
                            ui.playerCardDrawnAtRect = DrawPlayerCard(tempoutputRect.y+tempoutputRect.height,ui.uiRect.x,ref ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow],ui.flipPlayerCard,ui.canflipPlayerCard,true,false);

                            // The card's real height replaces the 225-pixel fallback. The row step
                            // at the end of the loop uses it to push every later row below the
                            // card.
                            playerCardHeight = ui.playerCardDrawnAtRect.height;
                            
                            outputRect = new Rect();
                            // The position box is a fixed 265 by 175 pixels inside the card's
                            // top-right corner.
                            outputRect.width = 265;
                            outputRect.height = 175;
                            // The position box sits 10 pixels inside the card's top-right corner.
                            outputRect.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - outputRect.width - 10;
                            outputRect.y = ui.playerCardDrawnAtRect.y + 10;

                            GUI.DrawTexture(outputRect,blackTex);
                            
                            fillrect = outputRect;
                            fillrect.height = 1f;
                            GUI.DrawTexture(fillrect, whiteTex);
                            fillrect.y = outputRect.y + outputRect.height - fillrect.height;
                            GUI.DrawTexture(fillrect,whiteTex);

                            fillrect = outputRect;
                            fillrect.width = 1f;
                            GUI.DrawTexture(fillrect, whiteTex);
                            fillrect.x = outputRect.x + outputRect.width - fillrect.width;
                            GUI.DrawTexture(fillrect,whiteTex);
                            
                            fillrect = outputRect;
                            fillrect.height = 22f;
                            
                            GUI.DrawTexture(fillrect,genTex02);

                            Rect borderRect = fillrect;
                            borderRect.height = 1f;
                            GUI.DrawTexture(borderRect,whiteTex);
                            borderRect.y = fillrect.y + fillrect.height - borderRect.height;
                            GUI.DrawTexture(borderRect,whiteTex);
                            borderRect = fillrect;
                            borderRect.width = 1f;
                            GUI.DrawTexture(borderRect,whiteTex);
                            borderRect.x = fillrect.x + fillrect.width - borderRect.width;
                            GUI.DrawTexture(borderRect,whiteTex);

                            Rect buttonRect;

                            if(tempPosSelDropdownTableInd >= 0)
                            {
                                fillrect.x = fillrect.x + 10;
                                // The box header reads "Position - " followed by the highlighted
                                // label, which the roster row just set for this player.
                                GUI.Label (fillrect, getLocalisedString("Position") + " - " + ui.dataTable[tempPosSelDropdownTableInd].dataRow[ui.dataTable[tempPosSelDropdownTableInd].selectedRow].stringdata[0], "customStyle6");
                                
                                // Populate position select view
                                fillrect.y = outputRect.y + fillrect.height;
                                float tempheightframearea = outputRect.y + outputRect.height - fillrect.y;
                                // The position list fills 75% of the space under the box's header,
                                // offset 5 pixels down.
                                fillrect.height = 0.75f * tempheightframearea;
                                fillrect.y = fillrect.y + 5;
                                // The position list spans 95% of the box width, centred, with
                                // 21-pixel buttons narrowed by ui.scrollBarwidth.
                                fillrect.width = 0.95f * fillrect.width;
                                fillrect.x = outputRect.x + 0.5f * outputRect.width - 0.5f * fillrect.width;
                                buttonRect = fillrect;
                                buttonRect.height = 21;
                                buttonRect.width = fillrect.width - ui.scrollBarwidth;
                                buttonRect.x = fillrect.x + 5f;
                                // totConentRect is measured while drawing and takes effect in the
                                // next frame's BeginScrollView. The first frame uses whatever rect
                                // it held before.
                                ui.dataTable[tempPosSelDropdownTableInd].scrollViewVector = GUI.BeginScrollView (fillrect, ui.dataTable[tempPosSelDropdownTableInd].scrollViewVector, ui.dataTable[tempPosSelDropdownTableInd].totConentRect);
                                for(int j = 0; j < ui.dataTable[tempPosSelDropdownTableInd].dataRow.Length; j++)
                                {
                                    if(j == ui.dataTable[tempPosSelDropdownTableInd].selectedRow)
                                    {
                                        ui.tempStyleString = "customStyle28";
                                    }
                                    else
                                    {
                                        ui.tempStyleString = "customStyle7";
                                    }

                                    if(GUI.Button(buttonRect, ui.dataTable[tempPosSelDropdownTableInd].dataRow[j].stringdata[0],ui.tempStyleString))
                                    {
                                        // Any click in the position list marks unsaved changes,
                                        // even when it picks the current position.
                                        ui.livegameunsavedchanges = 1;
                                        // The highlight moves to the chosen row at once, so the
                                        // slot writes below use the new choice.
                                        ui.dataTable[tempPosSelDropdownTableInd].selectedRow = j;
                                        // The re-sort keeps "Selected Position" order and the
                                        // placeholder rows in step with the new squad.
                                        ui.forceSquadSelSortUpdate = true;

                                        // replace the player in the squad with null to allow them to get added if they're in another position in the team
                                        for(int i21 = 0; i21 < ui.dataTable[tempPosSelDropdownTableInd].numrows; i21++)
                                        {
                                            // Row 0 ("none") holds -1 and is skipped. Using it as
                                            // an index into the squad's intdata would fall outside
                                            // the array.
                                            if(ui.dataTable[tempPosSelDropdownTableInd].dataRow[i21].intdata[0] >= 0)
                                            {
                                                // The player is first cleared from every slot they
                                                // occupy, so a player can never hold two positions
                                                // after a change through this list.
                                                if(ui.playerTable[tempPlayerTableInd].players[i15].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[ui.dataTable[tempPosSelDropdownTableInd].dataRow[i21].intdata[0]])
                                                {
                                                    // A cleared slot holds 0. That is the value the
                                                    // selected-player count treats as empty and the
                                                    // pitch labels show as "Not Selected".
                                                    ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[ui.dataTable[tempPosSelDropdownTableInd].dataRow[i21].intdata[0]] = 0;
                                                }
                                            }
                                        }

                                        // Picking "none" clears the player from the squad without
                                        // writing a new slot.
                                        if(ui.dataTable[tempPosSelDropdownTableInd].dataRow[ui.dataTable[tempPosSelDropdownTableInd].selectedRow].intdata[0] >= 0)
                                        {
                                            // The player is written into the chosen slot whoever
                                            // held it before. The player who held it is no longer
                                            // in that slot and shows as not selected.
                                            ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[ui.dataTable[tempPosSelDropdownTableInd].dataRow[ui.dataTable[tempPosSelDropdownTableInd].selectedRow].intdata[0]] = ui.playerTable[tempPlayerTableInd].players[i15].ID;
                                        }

                                        // for when bench/unselected set, if a captain then you need to remove them 
                                        if(ui.playerTable[tempPlayerTableInd].players[i15].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[3])
                                        {
                                            // A captain moved to "none" (row 0) or to a reserve
                                            // slot (rows 16 to 22) loses the captaincy. Only
                                            // starting positions 1 to 15 may hold it.
                                            if(ui.dataTable[tempPosSelDropdownTableInd].selectedRow == 0 || ui.dataTable[tempPosSelDropdownTableInd].selectedRow > 15)
                                            {
                                                // Example: a captain moved to row 16, the reserve
                                                // prop, gets captainID set to 0. A captain moved to
                                                // row 9, halfback, keeps it.
                                                ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[3] = 0;
                                            }
                                        }
                                    }
                                    buttonRect.y = buttonRect.y + buttonRect.height;
                                }
                                ui.dataTable[tempPosSelDropdownTableInd].totConentRect = fillrect;
                                // The content height is the bottom of the last button minus the
                                // view top, plus a 5-pixel margin.
                                ui.dataTable[tempPosSelDropdownTableInd].totConentRect.height = buttonRect.y - fillrect.y + 5;
                                ui.dataTable[tempPosSelDropdownTableInd].totConentRect.width = ui.dataTable[tempPosSelDropdownTableInd].totConentRect.width - ui.scrollBarwidth - 5;
                                GUI.EndScrollView();
                            }
                            // The captain checkbox is shown only when the selected player is in a
                            // starting position, rows 1 to 15.
                            if(ui.dataTable[tempPosSelDropdownTableInd].selectedRow > 0 && ui.dataTable[tempPosSelDropdownTableInd].selectedRow <= 15)
                            {
                                // captain checkbox
                                buttonRect = outputRect;
                                // The 14.5-pixel checkbox sits 135 pixels into the box and 5.5
                                // pixels above its bottom edge.
                                buttonRect.height = 14.5f;
                                buttonRect.width = 14.5f;
                                buttonRect.x = outputRect.x + 135;
                                buttonRect.y = outputRect.y + outputRect.height - buttonRect.height - 5.5f;
                                bool tempbool = false;
                                // The toggle starts checked when the selected player's ID equals
                                // the squad's captainID in intdata[3].
                                if(ui.playerTable[tempPlayerTableInd].players[i15].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[3])
                                {
                                    tempbool = true;
                                }
                                bool tempbool2 = tempbool;
                                // The toggle's new state is compared with the old one, so
                                // captainID changes only on a real click.
                                tempbool = GUI.Toggle(buttonRect,tempbool,getLocalisedString("Set as Captain"),"customStyle37");
                                if(tempbool != tempbool2)
                                {
                                    ui.livegameunsavedchanges = 1;
                                    if(tempbool)
                                    {
                                        // There is a single captainID per squad, so ticking a new
                                        // captain replaces the previous one.
                                        ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[3] = ui.playerTable[tempPlayerTableInd].players[i15].ID;
                                    }
                                    else
                                    {
                                        // Unticking leaves the squad with no captain (ID 0).
                                        ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[3] = 0;
                                    }
                                }
                            }

                            // The sort box starts 5 pixels below the position box, at the same x
                            // and width.
                            outputRect.y = outputRect.y + outputRect.height + 5;
                            // The sort box takes the rest of the card below the position box: card
                            // height minus 175 minus 25 pixels of gaps. A 400-pixel card leaves it
                            // 200 pixels.
                            outputRect.height = ui.playerCardDrawnAtRect.height - outputRect.height - 10 - 10 - 5;

                            GUI.DrawTexture(outputRect,blackTex);
                            
                            fillrect = outputRect;
                            fillrect.height = 1f;
                            GUI.DrawTexture(fillrect, whiteTex);
                            fillrect.y = outputRect.y + outputRect.height - fillrect.height;
                            GUI.DrawTexture(fillrect,whiteTex);

                            fillrect = outputRect;
                            fillrect.width = 1f;
                            GUI.DrawTexture(fillrect, whiteTex);
                            fillrect.x = outputRect.x + outputRect.width - fillrect.width;
                            GUI.DrawTexture(fillrect,whiteTex);
                            
                            fillrect = outputRect;
                            fillrect.height = 22f;
                            
                            GUI.DrawTexture(fillrect,genTex02);

                            borderRect = fillrect;
                            borderRect.height = 1f;
                            GUI.DrawTexture(borderRect,whiteTex);
                            borderRect.y = fillrect.y + fillrect.height - borderRect.height;
                            GUI.DrawTexture(borderRect,whiteTex);
                            borderRect = fillrect;
                            borderRect.width = 1f;
                            GUI.DrawTexture(borderRect,whiteTex);
                            borderRect.x = fillrect.x + fillrect.width - borderRect.width;
                            GUI.DrawTexture(borderRect,whiteTex);

                            if(tempSortByTableInd >= 0)
                            {
                                fillrect.x = fillrect.x + 10;
                                GUI.Label (fillrect, getLocalisedString("Sort by") + " - " + ui.dataTable[tempSortByTableInd].dataRow[ui.dataTable[tempSortByTableInd].selectedRow].stringdata[0], "customStyle6");
                                
                                // Populate sort by select view
                                fillrect.y = outputRect.y + fillrect.height;
                                float tempheightframearea = outputRect.y + outputRect.height - fillrect.y;
                                // The sort list uses 85% of the space under its header, centred
                                // vertically.
                                fillrect.height = 0.85f * tempheightframearea;
                                // Example: 180 pixels under the header give a 153-pixel list with
                                // 13.5 pixels above and below it.
                                fillrect.y = fillrect.y + 0.5f * (tempheightframearea - fillrect.height);
                                fillrect.width = 0.95f * fillrect.width;
                                fillrect.x = outputRect.x + 0.5f * outputRect.width - 0.5f * fillrect.width;
                                buttonRect = fillrect;
                                buttonRect.height = 21;
                                buttonRect.width = fillrect.width - ui.scrollBarwidth;
                                buttonRect.x = fillrect.x + 5f;
                                // Same scroll pattern as the position list: the content rect
                                // measured here is applied next frame.
                                ui.dataTable[tempSortByTableInd].scrollViewVector = GUI.BeginScrollView (fillrect, ui.dataTable[tempSortByTableInd].scrollViewVector, ui.dataTable[tempSortByTableInd].totConentRect);
                                for(int j = 0; j < ui.dataTable[tempSortByTableInd].dataRow.Length; j++)
                                {
                                    if(j == ui.dataTable[tempSortByTableInd].selectedRow)
                                    {
                                        ui.tempStyleString = "customStyle28";
                                    }
                                    else
                                    {
                                        ui.tempStyleString = "customStyle7";
                                    }

                                    // && binds tighter than ||. The sort runs when any option is
                                    // clicked, or when a forced update is pending and j is the
                                    // option already selected.
                                    if(GUI.Button(buttonRect, ui.dataTable[tempSortByTableInd].dataRow[j].stringdata[0],ui.tempStyleString) || ui.forceSquadSelSortUpdate == true && ui.dataTable[tempSortByTableInd].selectedRow == j)
                                    {
                                        // The forced flag is cleared first, so a requested re-sort
                                        // runs only once per request.
                                        ui.forceSquadSelSortUpdate = false;
                                        // selectedRow is set to the clicked or forced option
                                        // before sorting, so the codes below are read from row j.
                                        ui.dataTable[tempSortByTableInd].selectedRow = j;

                                        // Sorting code
                                        int[] tempsortarray = new int[ui.playerTable[tempPlayerTableInd].numPlayers];
                                        for(int k = 0; k < ui.playerTable[tempPlayerTableInd].numPlayers; k++)
                                        {
                                            tempsortarray[k] = -1;
                                        }

                                        // The selected player's ID is kept so the highlight can
                                        // follow the same player to their new row. This reads
                                        // players[selectedRow], so selectedRow must be a valid
                                        // index here.
                                        int storageIDcheckforsort = ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow].ID;
                                        
                                        // The working list is rebuilt from playertableOrig on
                                        // every sort. Sorts therefore never compound, and the
                                        // "Alphabetical" option restores the surname order the
                                        // roster was loaded in.
                                        ui.playerTable[tempPlayerTableInd].numPlayers = ui.playerTable[tempPlayOrigPlayerTableInd].numPlayers;
                                        // The working array is replaced with a fresh one of the
                                        // backup's length before it is filled.
                                        ui.playerTable[tempPlayerTableInd].players = new playerData[ui.playerTable[tempPlayOrigPlayerTableInd].numPlayers];
                                        for(int k = 0; k < ui.playerTable[tempPlayOrigPlayerTableInd].numPlayers; k++)
                                        {
                                            ui.playerTable[tempPlayerTableInd].players[k] = ui.playerTable[tempPlayOrigPlayerTableInd].players[k];
                                        }

                                        bool unsorted = false;
                                        // Code 1 ("Alphabetical") skips scoring and copies the
                                        // load order. That order is by surname because the roster
                                        // query sorts on surname.
                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 1)
                                        {
                                            unsorted = true;
                                        }

                                        if(unsorted)
                                        {
                                            // For "Alphabetical" the output IDs are the backup's
                                            // IDs in their stored order.
                                            for(int k = 0; k < ui.playerTable[tempPlayOrigPlayerTableInd].numPlayers; k++)
                                            {
                                                tempsortarray[k] = ui.playerTable[tempPlayOrigPlayerTableInd].players[k].ID;
                                            }
                                        }
                                        else
                                        {
                                            // This is a selection sort in descending order. Each
                                            // output position takes the highest-scoring player not
                                            // yet placed, so age, OVR and every attribute list
                                            // from highest to lowest.
                                            for(int k = 0; k < ui.playerTable[tempPlayerTableInd].numPlayers; k++)
                                            {
                                                float tempfloat29;
                                                // The starting maximum is -10000. Any value at or
                                                // above it can be picked, which covers every key
                                                // computed here.
                                                float maxval = -10000f;
                                                // maxind and maxval restart for every output
                                                // position. Each pass of the outer loop places
                                                // exactly one player.
                                                int maxind = -1;

                                                for(int k2 = 0; k2 < ui.playerTable[tempPlayerTableInd].numPlayers; k2++)
                                                {
                                                    bool processstatus = true;
                                                    // This check of whether the player is already placed
                                                    // scans the whole output array. The sort therefore
                                                    // costs about n cubed comparisons: 40 players need
                                                    // 64,000 ID checks per sort.
                                                    for(int k3 = 0; k3 < ui.playerTable[tempPlayerTableInd].numPlayers; k3++)
                                                    {
                                                        if(tempsortarray[k3] == ui.playerTable[tempPlayerTableInd].players[k2].ID)
                                                        {
                                                            processstatus = false;
                                                        }
                                                    }
                                                    if(processstatus)
                                                    {
                                                        // Each code branch overwrites tempfloat29. A code
                                                        // with no branch leaves 0 for every player, and the
                                                        // tie rule then decides the order.
                                                        tempfloat29 = 0f;
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 2)
                                                        {
                                                            // In the "Selected Position" sort, selected players
                                                            // score 1000 minus their slot index, so slot 4 (prop
                                                            // 1) gives 996, slot 18 (fullback) gives 982 and
                                                            // slot 25 (res7) gives 975. Unselected players score
                                                            // 50 and sort after every selected one. If an ID
                                                            // sits in several slots, the last slot checked sets
                                                            // the score.
                                                            tempfloat29 = 50f;
                                                            for(int k3 = 4; k3 <= 25; k3++)
                                                            {
                                                                if(ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[k3] == ui.playerTable[tempPlayerTableInd].players[k2].ID)
                                                                {
                                                                    tempfloat29 = 1000f - k3;
                                                                }
                                                            }
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 3)
                                                        {
                                                            // Preferred position orders by the prefposID number,
                                                            // highest ID first.
                                                            tempfloat29 = Convert.ToSingle(ui.playerTable[tempPlayerTableInd].players[k2].prefposID);
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 4)
                                                        {
                                                            tempfloat29 = Convert.ToSingle(ui.playerTable[tempPlayerTableInd].players[k2].attributes.age);
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 5)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.height;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 6)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.weight;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 7)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].ovr;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 8)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.speed;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 9)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.acceleration;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 10)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.fitness;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 11)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.agility;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 12)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.strength;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 13)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.injury;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 14)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.awareness;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 15)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.discipline;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 16)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.tackling;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 17)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.elusiveness;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 18)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.fend;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 19)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.breaktackle;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 20)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.handling;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 21)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.highball;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 22)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.lineoutjumping;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 23)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.lineoutthrow;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 24)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.rucking;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 25)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.scrummaging;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 26)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.passing;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 27)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.kicking;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 28)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.goalkicking;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 29)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.finesse;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 30)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.offloads;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 31)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].attributes.leadership;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 32)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].spaceAttackOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 33)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].powerAttackOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 34)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].defenseOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 35)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].playmakerOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 36)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].superbootOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 37)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].ruckOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 38)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].scrumOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 39)
                                                        {
                                                            tempfloat29 = ui.playerTable[tempPlayerTableInd].players[k2].lineoutOVR;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 40)
                                                        {
                                                            // Fractions are scaled by 100 here too, so the sort
                                                            // key is in the same units as the value column.
                                                            tempfloat29 = 100 * ui.playerTable[tempPlayerTableInd].players[k2].uniqueTrainingFracPhysAtt;
                                                        }
                                                        if(ui.dataTable[tempSortByTableInd].dataRow[j].intdata[0] == 41)
                                                        {
                                                            tempfloat29 = 100 * ui.playerTable[tempPlayerTableInd].players[k2].uniqueTrainingFracSkills;
                                                        }
                                                        // Using >= lets a later player win a tie. Equal
                                                        // values therefore end up in reverse of the surname
                                                        // order they were loaded in.
                                                        if(tempfloat29 >= maxval)
                                                        {
                                                            maxind = k2;
                                                            maxval = tempfloat29;
                                                        }
                                                    }
                                                }
                                                // maxind stays -1 only when no unplaced player is
                                                // left, and then that tempsortarray entry stays -1.
                                                if(maxind >= 0)
                                                {
                                                    // Example with OVR keys 70, 82 and 82 in load order:
                                                    // the first pass picks the third player through the
                                                    // >= tie rule, the next pass the second, then the
                                                    // first.
                                                    tempsortarray[k] = ui.playerTable[tempPlayerTableInd].players[maxind].ID;
                                                }
                                            }
                                        }

                                        // Players are mapped back from the sorted ID list by ID.
                                        // Each player ID must therefore be unique in the roster.
                                        for(int k = 0; k < ui.playerTable[tempPlayerTableInd].numPlayers; k++)
                                        {
                                            for(int k2 = 0; k2 < ui.playerTable[tempPlayOrigPlayerTableInd].numPlayers; k2++)
                                            {
                                                if(tempsortarray[k] == ui.playerTable[tempPlayOrigPlayerTableInd].players[k2].ID)
                                                {
                                                    // Each output slot is filled from the backup by
                                                    // matching ID, so the working list holds the same
                                                    // players as the backup in the sorted order.
                                                    ui.playerTable[tempPlayerTableInd].players[k] = ui.playerTable[tempPlayOrigPlayerTableInd].players[k2];
                                                    break;
                                                }
                                            }
                                        }

                                        for(int k = 0; k < ui.playerTable[tempPlayerTableInd].numPlayers; k++)
                                        {
                                            if(ui.playerTable[tempPlayerTableInd].players[k].ID == storageIDcheckforsort)
                                            {
                                                // The highlight follows the previously selected
                                                // player to the row the sort gave them.
                                                ui.playerTable[tempPlayerTableInd].selectedRow = k;
                                                break;
                                            }
                                        }

                                        // After the first sort following a load, the selection is
                                        // moved to the top row and the avatar is rebuilt for that
                                        // player.
                                        if(ui.forcePlayerTableSelRowToZero == true)
                                        {
                                            ui.forcePlayerTableSelRowToZero = false;
                                            // This runs once per entry, because the flag was set
                                            // at load. Later sorts keep the highlight on the same
                                            // player.
                                            ui.playerTable[tempPlayerTableInd].selectedRow = 0;
                                            curravatar = null;
                                            Resources.UnloadUnusedAssets();
                                            if((UnityEngine.Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow].player_image_file))
                                            {
                                                curravatar = (Texture2D)Resources.Load("playerimages/150x150/" + ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow].player_image_file);
                                            }
                                            else
                                            {
                                                curravatar = GenerateAvatarTexNew(ui.playerTable[tempPlayerTableInd].players[ui.playerTable[tempPlayerTableInd].selectedRow]);
                                            }
                                        }
                                        // Sorting code end
                                    }
                                    buttonRect.y = buttonRect.y + buttonRect.height;
                                }
                                ui.dataTable[tempSortByTableInd].totConentRect = fillrect;
                                // Example: 41 options at 21 pixels each give 861 pixels of buttons
                                // plus the 5-pixel margin, so the sort list's content is 866
                                // pixels tall and scrolls in any shorter box.
                                ui.dataTable[tempSortByTableInd].totConentRect.height = buttonRect.y - fillrect.y + 5;
                                ui.dataTable[tempSortByTableInd].totConentRect.width = ui.dataTable[tempSortByTableInd].totConentRect.width - ui.scrollBarwidth - 5;
                                GUI.EndScrollView();
                            }

                            // A red line is drawn along the card's bottom edge across the full UI
                            // width.
                            outputRect = ui.playerCardDrawnAtRect;
                            outputRect.height = 1f;
                            outputRect.y = outputRect.y + ui.playerCardDrawnAtRect.height - outputRect.height;
                            outputRect.width = ui.uiRect.width;
                            GUI.DrawTexture(outputRect,redTex);
                        }
                    }
                    outputRect = tempoutputRect;
                    outputRect.height = 1f;
                    outputRect.y = tempoutputRect.y + tempoutputRect.height - outputRect.height;
                    // Every stripe, real or blank, ends with a 1-pixel red line at its bottom.
                    GUI.DrawTexture(outputRect,redTex);
                    // Rows below the selected player are pushed down by the card height.
                    if(playerselected == false)
                    {
                        tempoutputRect.y = tempoutputRect.y + tempoutputRect.height;
                    }
                    else
                    {
                        // Only the selected player's row adds playerCardHeight. With no selection,
                        // every stripe steps 30 pixels.
                        tempoutputRect.y = tempoutputRect.y + tempoutputRect.height + playerCardHeight;
                    }
                }
                // temprect.y marks where the roster ended. The scroll content height is taken from
                // it.
                ui.temprect.y = tempoutputRect.y;
            }
        } // end of display teams table

        // Position details
        ui.temprect3.width = 125f;
        // Each position label is 125 pixels wide and takes its height from _TICKET_PRICE. The same
        // rect is reused and moved for every row.
        ui.temprect3.height = _TICKET_PRICE;
        // Position labels are placed at fixed fractions of the pitch image rect, so they follow
        // its size.
        ui.temprect3.x = saveIconRect.x;
        ui.temprect3.y = saveIconRect.y;
        for(int j = 0; j < ui.dataTable[tempPosSelDropdownTableInd].numrows; j++)
        {
            // Row 0 ("none") has no place on the pitch.
            if(j != 0)
            {
                ui.tempstring = string.Empty;
                if(j == 1)
                {
                    // Example: with an 800 by 400 pitch image, the first prop label sits 240
                    // pixels right of and 248 pixels below the image's top-left corner.
                    ui.temprect3.x = saveIconRect.x + 0.3f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.62f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Prop");
                }
                if(j == 2)
                {
                    ui.temprect3.x = saveIconRect.x + 0.425f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.74f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Hooker");
                }
                if(j == 3)
                {
                    ui.temprect3.x = saveIconRect.x + 0.545f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.62f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Prop");
                }
                if(j == 4)
                {
                    ui.temprect3.x = saveIconRect.x + 0.17f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.54f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Lock");
                }
                if(j == 5)
                {
                    ui.temprect3.x = saveIconRect.x + 0.675f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.54f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Lock");
                }
                if(j == 6)
                {
                    // The flankers sit at 6% and 78.5% of the width, outside the locks at 17% and
                    // 67.5%, all at 54% of the height.
                    ui.temprect3.x = saveIconRect.x + 0.06f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.54f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Flanker");
                }
                if(j == 7)
                {
                    ui.temprect3.x = saveIconRect.x + 0.785f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.54f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Flanker");
                }
                if(j == 8)
                {
                    ui.temprect3.x = saveIconRect.x + 0.425f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.49f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Number 8");
                }
                if(j == 9)
                {
                    // The backs sit higher on the image than the forwards: halves at 35%, centres
                    // at 28.5%, wings at 11% and the fullback at 5% of the height.
                    ui.temprect3.x = saveIconRect.x + 0.35f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.35f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Halfback");
                }
                if(j == 10)
                {
                    ui.temprect3.x = saveIconRect.x + 0.505f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.35f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Flyhalf");
                }
                if(j == 11)
                {
                    ui.temprect3.x = saveIconRect.x + 0.545f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.11f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Wing");
                }
                if(j == 12)
                {
                    ui.temprect3.x = saveIconRect.x + 0.635f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.285f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Inside Centre");
                }
                if(j == 13)
                {
                    ui.temprect3.x = saveIconRect.x + 0.22f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.285f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Outside Centre");
                }
                if(j == 14)
                {
                    ui.temprect3.x = saveIconRect.x + 0.305f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.11f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Wing");
                }
                if(j == 15)
                {
                    ui.temprect3.x = saveIconRect.x + 0.43f * saveIconRect.width;
                    ui.temprect3.y = saveIconRect.y + 0.05f * saveIconRect.height;
                    ui.tempstring = getLocalisedString("Fullback");
                }
                // Reserves are stacked in a column at 79% of the width, 5% of the height apart.
                // Row 16 sits at 12% and row 22 at 42%.
                if(j >= 16)
                {
                    ui.temprect3.x = saveIconRect.x + 0.79f * saveIconRect.width;
                    // Example: row 18, the reserve lock, sits at 0.12 + 2 × 0.05, which is 22% of
                    // the image height.
                    ui.temprect3.y = saveIconRect.y + 0.12f * saveIconRect.height + ((j-16) * 0.05f * saveIconRect.height);
                }

                if(j == 16)
                {
                    ui.tempstring = "(" + getLocalisedString("Prop") + ")";
                }
                if(j == 17)
                {
                    ui.tempstring = "(" + getLocalisedString("Hooker") + ")";
                }
                if(j == 18)
                {
                    ui.tempstring = "(" + getLocalisedString("Lock") + ")";
                }
                if(j == 19)
                {
                    ui.tempstring = "(" + getLocalisedString("Loose fwd") + ")";
                }
                if(j == 20)
                {
                    ui.tempstring = "(" + getLocalisedString("Half") + ")";
                }
                if(j == 21)
                {
                    ui.tempstring = "(" + getLocalisedString("Centre") + ")";
                }
                if(j == 22)
                {
                    ui.tempstring = "(" + getLocalisedString("Outside back") + ")";
                }

                if(j <= 15)
                {
                    // Starting positions draw two labels, the position name here and then the
                    // player's name or "Not Selected" below it.
                    GUI.Label (ui.temprect3,ui.tempstring, "customStyle8");
                    // The player's name goes 20% of the image height below the position label.
                    ui.temprect3.y = ui.temprect3.y + 0.2f * saveIconRect.height;
                    bool playerFound = false;
                    // Rows 1 to 22 all hold an index of 4 or more, so this check passes for every
                    // row this loop draws.
                    if(ui.dataTable[tempPosSelDropdownTableInd].dataRow[j].intdata[0] >= 0)
                    {
                        // The roster is searched for the ID in this position's slot. A slot
                        // holding 0 or an unknown ID shows "Not Selected".
                        for(int i2b = 0; i2b < ui.playerTable[tempPlayerTableInd].numPlayers; i2b++)
                        {
                            // The slot's ID is looked up in the working roster, so the label shows
                            // the name that list holds for it.
                            if(ui.playerTable[tempPlayerTableInd].players[i2b].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[ui.dataTable[tempPosSelDropdownTableInd].dataRow[j].intdata[0]])
                            {
                                string tempstring30 = string.Empty;
                                // The captain's name gets " (c)" appended.
                                if(ui.playerTable[tempPlayerTableInd].players[i2b].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[3]) // if this is the captain
                                {
                                    tempstring30 = " (c)";
                                }
                                playerFound = true;
                                // firstname[0] needs a non-empty first name and throws on an empty
                                // one.
                                GUI.Label (ui.temprect3, ui.playerTable[tempPlayerTableInd].players[i2b].firstname[0] + " " + ui.playerTable[tempPlayerTableInd].players[i2b].lastname + tempstring30,"customStyle9");
                            }
                        }
                    }
                    if(playerFound == false)
                    {
                        GUI.Label (ui.temprect3, getLocalisedString("Not Selected"), "customStyle11");
                    }
                }
                else
                // reserves
                {
                    // Each reserve draws a single label combining its number, the player and the
                    // bracketed role set in ui.tempstring above.
                    bool playerFound = false;
                    if(ui.dataTable[tempPosSelDropdownTableInd].dataRow[j].intdata[0] >= 0)
                    {
                        for(int i2b = 0; i2b < ui.playerTable[tempPlayerTableInd].numPlayers; i2b++)
                        {
                            if(ui.playerTable[tempPlayerTableInd].players[i2b].ID == ui.dataTable[tempSquadDropDownTableInd].dataRow[ui.dataTable[tempSquadDropDownTableInd].selectedRow].intdata[ui.dataTable[tempPosSelDropdownTableInd].dataRow[j].intdata[0]])
                            {
                                playerFound = true;
                                // Reserve labels read like "16. J Smith (Prop)": row number,
                                // initial, surname and reserve role.
                                GUI.Label (ui.temprect3, j.ToString() + ". " + ui.playerTable[tempPlayerTableInd].players[i2b].firstname[0] + " " + ui.playerTable[tempPlayerTableInd].players[i2b].lastname + " " + ui.tempstring,"customStyle10");
                            }
                        }
                    }
                    if(playerFound == false)
                    {
                        // An empty reserve slot reads like "18. Not Selected (Lock)" and uses
                        // customStyle12.
                        GUI.Label (ui.temprect3, j.ToString() + ". " + getLocalisedString("Not Selected") + " " + ui.tempstring, "customStyle12");
                    }
                }
            }
        }
        // The "Reserves:" header sits just above the first reserve, at 6.5% of the image height.
        ui.temprect3.x = saveIconRect.x + 0.79f * saveIconRect.width;
        ui.temprect3.y = saveIconRect.y + 0.065f * saveIconRect.height;
        GUI.Label (ui.temprect3, getLocalisedString("Reserves") + ": ", "customStyle10");

        // The scroll content height is set from where the roster ended, then extended by the
        // footer.
        ui.uiTotContentRect.height = ui.temprect.y;

        // DrawFooter starts at the roster's end and returns the footer's bottom. That becomes the
        // content height used by the next pass's BeginScrollView.
        ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
        DrawFooterShine(ui.uiTotContentRect.height-72.75f);

        // EndScrollView closes the page view opened before the menus. The nested position and sort
        // views were already closed inside the card.
        GUI.EndScrollView();
                
        // Saving runs when the requested state differs or a popup is requested, and then only if
        // no popup is already open.
        if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
        {
            // Nothing is saved and the state does not change while a popup is open. The check
            // repeats every frame until the popup closes.
            if (ui.popupDialogueEnabled == false)
            {
                // reset available change on UI state
                ui.currState = ui.requestedState;

                // request init of UI state on change
                ui.initialiseState = true;

                // save the squads
                string sqlcommandstr1 = string.Empty;
                ArrayList ReturnStringArray6 = new ArrayList();

                // tempintholder is -1 when no slot is named squads, and then no squad rows are
                // written.
                int tempintholder = -1;
                for(int k = 0; k < ui.dataTable.Length; k++)
                {
                    if(ui.dataTable[k].name == "squads")
                    {
                        tempintholder = k;
                        break;
                    }
                }

                // All squad and team updates go into one transaction and are committed together
                // after the loop.
                ui.db.BeginTransaction();

                string hashstring1 = string.Empty;

                // Each squad row is written back in full: captain, name and all 22 slots, keyed by
                // squadid.
                if(tempintholder > -1)
                {
                    // Every squad row is written whether it changed or not, so unchanged squads
                    // are rewritten with the values they were loaded with.
                    for (int i21 = 0; i21 < ui.dataTable[tempintholder].numrows; i21++)
                    {
                        // Single quotes are doubled so the name stays inside its SQL string
                        // literal. A null name is saved as an empty string.
                        string squadNameSql = ui.dataTable[tempintholder].dataRow[i21].stringdata[0] == null ? string.Empty : ui.dataTable[tempintholder].dataRow[i21].stringdata[0].Replace("'", "''");
                        // Example: squadid 7 with captain 12, name Main and prop1 12 becomes
                        // "UPDATE squadselection SET captainID = 12, squadname = 'Main', prop1ID =
                        // 12, …, WHERE squadid = 7;".
                        sqlcommandstr1 = @"UPDATE squadselection SET captainID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[3].ToString() +
                        ", squadname = '" + squadNameSql +
                        "', prop1ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[4].ToString() +
                        ", hookerID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[5].ToString() +
                        ", prop3ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[6].ToString() +
                        ", lock4ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[7].ToString() +
                        ", lock5ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[8].ToString() +
                        ", loose6ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[9].ToString() +
                        ", loose7ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[10].ToString() +
                        ", loose8ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[11].ToString() +
                        ", halfbackID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[12].ToString() +
                        ", flayhalfID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[13].ToString() +
                        ", wing11ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[14].ToString() +
                        ", insidecenterID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[15].ToString() +
                        ", outsidecenterID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[16].ToString() +
                        ", wing14ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[17].ToString() +
                        ", fullbackID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[18].ToString() +
                        ", res1ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[19].ToString() +
                        ", res2ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[20].ToString() +
                        ", res3ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[21].ToString() +
                        ", res4ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[22].ToString() +
                        ", res5ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[23].ToString() +
                        ", res6ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[24].ToString() +
                        ", res7ID = " + ui.dataTable[tempintholder].dataRow[i21].intdata[25].ToString() +
                        " WHERE squadid = " + ui.dataTable[tempintholder].dataRow[i21].intdata[0].ToString() + ";";

                        ReturnStringArray6 = new ArrayList();
                        ReturnStringArray6 = ui.db.BasicQueryReturnArrayList(sqlcommandstr1);

                        // Update hash code
                        if(ui.isLiveGame)
                        {
                            // A fresh hf hash is written only for squads whose stored hash matched
                            // at load. Flagged rows keep the hf they had. Because paste also
                            // copies [26], a pasted row follows the flag of its source row.
                            if(ui.dataTable[tempintholder].dataRow[i21].intdata[26] == 0) // only works for legit data
                            {
                                // The hash is taken after this squad's UPDATE has run inside the
                                // same transaction.
                                hashstring1 = calcSquadSelectionHash(ui.dataTable[tempintholder].dataRow[i21].intdata[0]);
                                // The hash text goes inside single quotes, and the row is picked
                                // by squadid.
                                sqlcommandstr1 = "UPDATE squadselection SET hf = '" + hashstring1 + "' WHERE squadid = " + ui.dataTable[tempintholder].dataRow[i21].intdata[0].ToString() + ";";
                                ReturnStringArray6 = ui.db.BasicQueryReturnArrayList(sqlcommandstr1);
                            }
                        }
                    }
                }
                
                // The teams update finds the squads table by name again and handles only the first
                // match.
                for(int i21 = 0; i21 < ui.dataTable.Length; i21++)
                {
                    if (ui.dataTable[i21].name == "squads")
                    {
                        if(!ui.isLiveGame)
                        {
                            // Outside live games the team's selected squad becomes whichever squad
                            // is highlighted in the list when the screen is left.
                            sqlcommandstr1 = "UPDATE teams SET selected_squad_num = " + ui.dataTable[i21].dataRow[ui.dataTable[i21].selectedRow].intdata[2].ToString() + " WHERE teamid = " + ui.dataTable[i21].dataRow[ui.dataTable[i21].selectedRow].intdata[1].ToString();
                            ReturnStringArray6 = new ArrayList();
                            ReturnStringArray6 = ui.db.BasicQueryReturnArrayList(sqlcommandstr1);
                        }
                        else
                        {
                            // In live games the team's selected squad comes from intdata[32],
                            // which only "Set as main squad" changes. Highlighting a squad alone
                            // does not change it.
                            int displayTableIndex = -1;
                            for(int x = 0; x < ui.dataTable.Length; x++)
                            {
                                if(ui.dataTable[x].name == "displayteams")
                                {
                                    displayTableIndex = x;
                                    break;
                                }
                            }
                            if(displayTableIndex > -1)
                            {
                                for(int n = 0; n < ui.dataTable[displayTableIndex].numrows; n++)
                                {
                                    // The team row is found by the highlighted squad's teamid, and
                                    // its selected squad number is written.
                                    if(ui.dataTable[i21].dataRow[ui.dataTable[i21].selectedRow].intdata[1] == ui.dataTable[displayTableIndex].dataRow[n].intdata[0])
                                    {
                                        // Only the team row whose ID matches the highlighted
                                        // squad's teamid is written, using that row's intdata[32].
                                        sqlcommandstr1 = "UPDATE teams SET selected_squad_num = " + ui.dataTable[displayTableIndex].dataRow[n].intdata[32].ToString() + " WHERE teamid = " + ui.dataTable[displayTableIndex].dataRow[n].intdata[0].ToString();
                                        ReturnStringArray6 = new ArrayList();
                                        ReturnStringArray6 = ui.db.BasicQueryReturnArrayList(sqlcommandstr1);
                                    }
                                }
                            }
                        }
                        if(ui.isLiveGame)
                        {
                            // The team's hf is rewritten only when its row passed the hash check
                            // at load (intdata[33] is 0).
                            bool tamper = false;
                            int displayTableIndex = -1;
                            for(int x = 0; x < ui.dataTable.Length; x++)
                            {
                                if(ui.dataTable[x].name == "displayteams")
                                {
                                    displayTableIndex = x;
                                    break;
                                }
                            }
                            if(displayTableIndex > -1)
                            {
                                for(int n = 0; n < ui.dataTable[displayTableIndex].numrows; n++)
                                {
                                    // A team counts as flagged if its row had intdata[33] set
                                    // during load.
                                    if(ui.dataTable[displayTableIndex].dataRow[n].intdata[0] == ui.dataTable[i21].dataRow[ui.dataTable[i21].selectedRow].intdata[1] && ui.dataTable[displayTableIndex].dataRow[n].intdata[33] == 1)
                                    {
                                        tamper = true;
                                    }
                                }
                            }
                            if(!tamper)
                            {
                                // The team hash is calculated after the team's selected squad
                                // number is written in this transaction.
                                hashstring1 = calcTeamHash(ui.dataTable[i21].dataRow[ui.dataTable[i21].selectedRow].intdata[1]);
                                sqlcommandstr1 = "UPDATE teams SET hf = '" + hashstring1 + "' WHERE teamid = " + ui.dataTable[i21].dataRow[ui.dataTable[i21].selectedRow].intdata[1].ToString() + ";";
                                ReturnStringArray6 = ui.db.BasicQueryReturnArrayList(sqlcommandstr1);
                            }
                        }

                        // Only the first table named "squads" is processed.
                        break;
                    }
                }
                // CommitTransaction runs only after every squad and team update has been issued.
                ui.db.CommitTransaction();
                
                // When a popup was requested, it is opened and initialiseState is cleared again.
                // The screen then does not reload while the popup is shown.
                if(ui.inGameCustPopUpRequested == true)
                {
                    // Clearing the request flag keeps this save block from running again on the
                    // next pass for the same request.
                    ui.inGameCustPopUpRequested = false;
                    // popupDialogueEnabled is now true, so the check above also blocks saving on
                    // later passes until the popup closes.
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 37;
                    ui.uiCountUpTimer = 0.0f;
                    ui.initialiseState = false;
                }
            }
        }
    }
}

/*
 * Loads and draws the user team's finances screen. On the first call after a screen change,
 * FinancesScreen runs several database queries. It fills shared ui.dataTable slots with
 * competitions, conferences, divisions, the user's team (with flag and logo textures), the current
 * balance, recent transactions and three per-category summaries. Later calls find those tables by
 * name and only draw them: a header, an available-funds banner, three summary boxes side by side,
 * and a scrolling transaction list inside a manual scroll view. At the end it applies any
 * requested screen change or custom popup; setting initialiseState makes the next screen load its
 * own data.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;
using System;
using System.Threading;

public partial class uiMainLoop : MonoBehaviour
//DescriptionStart//
//Main loop of script runs a main loop, separating specific instance of each page instruction for each page into separate functions and handling switching between screens etc.
//DescriptionEnd//
{
    /// <summary>
    /// The loading block runs only while ui.initialiseState is true, and it clears that flag
    /// straight away. Later calls skip to the drawing section and reuse whatever the loading block
    /// left in ui.dataTable. The GUI calls below are Unity immediate-mode calls, which only take
    /// effect while Unity is processing OnGUI events.
    /// </summary>
    private void FinancesScreen()
    {
        if (ui.initialiseState)
        {
            // The flag must be cleared before loading so the queries are not repeated. The state
            // switch at the end of this method sets it back to true when another screen is
            // requested.
            ui.initialiseState = false;
            if (ui.isLiveGame)
            { ui.currLeagueID = ui.GRMuserLeagueID; }

            // Clearing recentMessageID on entry means this value starts from zero each time the
            // finances screen opens.
            ui.recentMessageID = 0;

            // The round and season lookups below read currLeagueID, so it must be set before them.
            // currSeasonNum is then used for the header text and for the three-season filter on
            // transactions.
            ui.currLeagueID = ui.userLeagueID; //ensure currLeagueID set to user's league's id 
            ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);  //ensure the curr round num corresponds with correct league 
            ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);  //ensure the curr seaosn num corresponds with correct league 
            // The second menu's selected index depends on the game mode: 1 in a normal game and 0
            // in a live game. The two ifs are mutually exclusive, so exactly one assignment runs.
            ui.menu1SelectedItemIndex = 1;
            if (!ui.isLiveGame)
            { ui.menu2SelectedItemIndex = 1; }
            if (ui.isLiveGame)
            { ui.menu2SelectedItemIndex = 0; }
            // The scroll position starts at the top. The content height starts at the visible
            // height until the drawing pass replaces it with the real bottom of the content.
            ui.scrollViewVector = Vector2.zero;
            ui.uiTotContentRect.height = ui.uiRect.height;

            //downoad tables for competitions, divisions and conferences
            int currDataTableIndex = 0; //general storage var used to store index of dataTable currently being used
            int tempInt = 0;
            // The table name is spelled as it stands in the schema, so it must match exactly.
            string sqlQueryString = "SELECT leagueID, name FROM leaguedetials;";
            System.Collections.ArrayList tempArrayList = new System.Collections.ArrayList();
            // The result is a list of rows, and each row is an ArrayList of column values in
            // SELECT order. Every value below goes through ToString before conversion.
            tempArrayList = ui.db.BasicQueryReturnArrayList(sqlQueryString); //returns: parent > child > grandchild > rows in query
            System.Collections.ArrayList tempRowArrayList;
            // When the query returns no rows, slot 0 is not touched and keeps whatever name and
            // rows it held before. The name lookups further down then find either the old table or
            // none.
            if (tempArrayList.Count > 0)
            {
                currDataTableIndex = 0;
                ui.dataTable[currDataTableIndex].name = "allcomps";
                ui.dataTable[currDataTableIndex].numrows = tempArrayList.Count; //returns: parent (always only 1 of these; among other things) > child > grandchild
                ui.dataTable[currDataTableIndex].selectedRow = 0; // initialise value 0 
                // tableRow is a struct, so this array already holds default rows. Each row's inner
                // arrays are null until they are allocated in the loop.
                ui.dataTable[currDataTableIndex].dataRow = new tableRow[ui.dataTable[currDataTableIndex].numrows]; //need to initialise structs in structure before can assign
                //Structure of ui.dataTable[currDataTableIndex].dataRow -     int[] intdata;     float[] floatdata;     string[] stringdata;

                for (int i = 0; i < tempArrayList.Count; i++) //for each row
                {
                    tempRowArrayList = new System.Collections.ArrayList();
                    tempRowArrayList = (System.Collections.ArrayList)tempArrayList[i];
                    // Each competition row stores its league id in intdata[0] and a flag in
                    // intdata[1]. This loader sets that flag to 1 for every row.
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata = new int[2]; //need to initialise structs in structure before can assign  - intdata[0] - UFLID   intdata[1] - whether or not user's comp
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata = new string[1]; //need to initialise structs in structure before can assign   - [0] - name
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(tempRowArrayList[0].ToString());//UFLID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = 1; //user's FL list of course is a user comp
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = tempRowArrayList[1].ToString(); //comp name
                }
                // The competition with league id 1 becomes the selected row. If no row has id 1,
                // the selection stays at 0, the first row returned.
                for (int i = 0; i < ui.dataTable[currDataTableIndex].numrows; i++)
                {
                    if (ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] == 1)
                    { ui.dataTable[currDataTableIndex].selectedRow = i; break; }
                }
            }

            //get conferences data
            sqlQueryString = "SELECT leagueID, conferenceID, name FROM conferencenames;";
            // Conference rows are keyed by the pair (league id, conference id). The team loader
            // later matches both parts to pick the conference name.
            tempArrayList = new System.Collections.ArrayList();
            tempArrayList = ui.db.BasicQueryReturnArrayList(sqlQueryString); //returns: parent > child > grandchild > rows in query
            if (tempArrayList.Count > 0)
            {
                currDataTableIndex = 1;
                ui.dataTable[currDataTableIndex].name = "allconferences";
                ui.dataTable[currDataTableIndex].numrows = tempArrayList.Count; //returns: parent (always only 1 of these; among other things) > child > grandchild
                ui.dataTable[currDataTableIndex].selectedRow = 0; // initialise value 0 
                ui.dataTable[currDataTableIndex].dataRow = new tableRow[ui.dataTable[currDataTableIndex].numrows]; //need to initialise structs in structure before can assign
                for (int i = 0; i < tempArrayList.Count; i++) //for each row
                {
                    tempRowArrayList = new System.Collections.ArrayList();
                    tempRowArrayList = (System.Collections.ArrayList)tempArrayList[i];
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata = new int[2]; //need to initialise structs in structure before can assign  - intdata[0] - UFLID   intdata[1] - conferenceID
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata = new string[1]; //need to initialise structs in structure before can assign   - [0] - name
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(tempRowArrayList[0].ToString()); //UFLID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(tempRowArrayList[1].ToString()); //conferenceID
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = tempRowArrayList[2].ToString(); //conf name
                }
            }

            //get divisions data
            sqlQueryString = @"SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
            // Division rows use a three-part key (league, conference, division), because a
            // division id alone is matched together with its parents in the team lookup below.
            tempArrayList = new System.Collections.ArrayList();
            tempArrayList = ui.db.BasicQueryReturnArrayList(sqlQueryString); //returns: parent > child > grandchild > rows in query
            if (tempArrayList.Count > 0)
            {
                currDataTableIndex = 2;
                ui.dataTable[currDataTableIndex].name = "alldivisions";
                ui.dataTable[currDataTableIndex].numrows = tempArrayList.Count; //returns: parent (always only 1 of these; among other things) > child > grandchild
                ui.dataTable[currDataTableIndex].selectedRow = 0; // initialise value 0 
                ui.dataTable[currDataTableIndex].dataRow = new tableRow[ui.dataTable[currDataTableIndex].numrows]; //need to initialise structs in structure before can assign
                for (int i = 0; i < tempArrayList.Count; i++) //for each row
                {
                    tempRowArrayList = new System.Collections.ArrayList();
                    tempRowArrayList = (System.Collections.ArrayList)tempArrayList[i];
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata = new int[3]; //need to initialise structs in structure before can assign  - intdata[0] - UFLID   intdata[1] - conferenceID   intdata[2] - divisionID
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata = new string[1]; //need to initialise structs in structure before can assign   - [0] - name
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(tempRowArrayList[0].ToString());  //UFLID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(tempRowArrayList[1].ToString());  //conferenceID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[2] = Convert.ToInt32(tempRowArrayList[2].ToString());  //divisionID
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = tempRowArrayList[3].ToString(); //division name
                }
            }

            //get team data - creates dataTable[3] which contains all required info
            sqlQueryString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
            tempArrayList = new System.Collections.ArrayList();
            tempArrayList = ui.db.BasicQueryReturnArrayList(sqlQueryString); //returns: parent > child > grandchild > rows in query
            // Slot 3 is named displayteams. The drawing section reads its selected row for the
            // header and falls back to its flag texture when there is no logo.
            if (tempArrayList.Count > 0)
            {
                currDataTableIndex = 3;
                ui.dataTable[currDataTableIndex].name = "displayteams";
                ui.dataTable[currDataTableIndex].numrows = tempArrayList.Count; //returns: parent (always only 1 of these; among other things) > child > grandchild
                ui.dataTable[currDataTableIndex].selectedRow = 0; // initialise value 0 
                ui.dataTable[currDataTableIndex].dataRow = new tableRow[ui.dataTable[currDataTableIndex].numrows]; //need to initialise structs in structure before can assign
                for (int i = 0; i < tempArrayList.Count; i++) //for each row
                {
                    tempRowArrayList = new System.Collections.ArrayList();
                    tempRowArrayList = (System.Collections.ArrayList)tempArrayList[i];
                    // The team row holds 32 ints, 15 floats and 11 strings. The indices are
                    // assigned out of column order: intdata[12] is set from a fixed value, and
                    // floatdata[5] repeats init_funds.
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata = new int[32]; //need to initialise structs in structure before can assign
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata = new float[15]; //need to initialise structs in structure before can assign
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata = new string[11]; //need to initialise structs in structure before can assign
                    // textures[0] holds the flag and textures[1] holds the logo. The header later
                    // chooses between them based on whether the logo is null.
                    ui.dataTable[currDataTableIndex].dataRow[i].textures = new Texture2D[2]; //need to initialise structs in structure before can assign  - [0] - flag    [1] - teamlogo
                    // Both texture slots are set to null, and Resources.UnloadUnusedAssets is
                    // called after each one so Unity can release assets that are no longer
                    // referenced.
                    for (int j = 0; j < ui.dataTable[currDataTableIndex].dataRow[i].textures.Length; j++) //clear up memory usage 
                    {
                        ui.dataTable[currDataTableIndex].dataRow[i].textures[j] = null;
                        Resources.UnloadUnusedAssets();
                    }
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(tempRowArrayList[0].ToString()); //teamID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(tempRowArrayList[1].ToString()); //leagueID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[2] = Convert.ToInt32(tempRowArrayList[2].ToString()); //conferenceID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[3] = Convert.ToInt32(tempRowArrayList[3].ToString()); //divisionID
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[4] = Convert.ToInt32(tempRowArrayList[7].ToString()); //stad_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[5] = Convert.ToInt32(tempRowArrayList[8].ToString()); //members_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[6] = Convert.ToInt32(tempRowArrayList[9].ToString()); //training_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[7] = Convert.ToInt32(tempRowArrayList[10].ToString()); //gym_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[8] = Convert.ToInt32(tempRowArrayList[11].ToString()); //scouting_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[9] = Convert.ToInt32(tempRowArrayList[12].ToString()); //academy_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[10] = Convert.ToInt32(tempRowArrayList[13].ToString()); //medical_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[11] = Convert.ToInt32(tempRowArrayList[14].ToString()); //marketing_level
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[13] = Convert.ToInt32(tempRowArrayList[21].ToString()); //coach_id
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[14] = Convert.ToInt32(tempRowArrayList[22].ToString()); //flagstyle
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[15] = Convert.ToInt32(tempRowArrayList[23].ToString()); //flagfromfile
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[16] = Convert.ToInt32(tempRowArrayList[34].ToString()); //stad_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[17] = Convert.ToInt32(tempRowArrayList[35].ToString()); //members_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[18] = Convert.ToInt32(tempRowArrayList[36].ToString()); //training_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[19] = Convert.ToInt32(tempRowArrayList[37].ToString()); //gym_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[20] = Convert.ToInt32(tempRowArrayList[38].ToString()); //scouting_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[21] = Convert.ToInt32(tempRowArrayList[39].ToString()); //academy_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[22] = Convert.ToInt32(tempRowArrayList[40].ToString()); //medical_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[23] = Convert.ToInt32(tempRowArrayList[41].ToString()); //marketing_alter_time_rem
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[24] = Convert.ToInt32(tempRowArrayList[42].ToString()); //stad_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[25] = Convert.ToInt32(tempRowArrayList[43].ToString()); //members_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[26] = Convert.ToInt32(tempRowArrayList[44].ToString()); //training_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[27] = Convert.ToInt32(tempRowArrayList[45].ToString()); //gym_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[28] = Convert.ToInt32(tempRowArrayList[46].ToString()); //scouting_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[29] = Convert.ToInt32(tempRowArrayList[47].ToString()); //academy_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[30] = Convert.ToInt32(tempRowArrayList[48].ToString()); //medical_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[31] = Convert.ToInt32(tempRowArrayList[49].ToString()); //marketing_alter_direction
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[10] = tempRowArrayList[50].ToString(); //team_logo_file
                    // The logo is looked up as a Unity Resources asset under teamlogos/ by the
                    // stored file name. When nothing is found, textures[1] stays null and the
                    // header falls back to the flag.
                    if (Resources.Load("teamlogos/" + ui.dataTable[currDataTableIndex].dataRow[i].stringdata[10]) != null) //does file exist?
                    { ui.dataTable[currDataTableIndex].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[currDataTableIndex].dataRow[i].stringdata[10]) as Texture2D; } //if file exists; load it in as new texture
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[12] = 1; //season team appeared in
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[0] = Convert.ToSingle(tempRowArrayList[15].ToString()); //team_ovr
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[1] = Convert.ToSingle(tempRowArrayList[16].ToString()); //forwards_ovr
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[2] = Convert.ToSingle(tempRowArrayList[17].ToString()); //backs_ovr
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[3] = Convert.ToSingle(tempRowArrayList[18].ToString()); //scrum_ovr
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[4] = Convert.ToSingle(tempRowArrayList[19].ToString()); //lineout_ovr
                    // init_funds is kept as a float here because the balance calculation later
                    // adds floatdata[5] of the selected team row to the sum of transactions.
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[5] = Convert.ToSingle(tempRowArrayList[6].ToString()); //init_funds
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[6] = Convert.ToSingle(tempRowArrayList[25].ToString()); //flagPrimR
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[7] = Convert.ToSingle(tempRowArrayList[26].ToString()); //flagPrimG
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[8] = Convert.ToSingle(tempRowArrayList[27].ToString()); //flagPrimB
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[9] = Convert.ToSingle(tempRowArrayList[28].ToString()); //flagSecR
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[10] = Convert.ToSingle(tempRowArrayList[29].ToString()); //flagSecG
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[11] = Convert.ToSingle(tempRowArrayList[30].ToString()); //flagSecB
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[12] = Convert.ToSingle(tempRowArrayList[31].ToString()); //flagTertR
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[13] = Convert.ToSingle(tempRowArrayList[32].ToString()); //flagTertG
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[14] = Convert.ToSingle(tempRowArrayList[33].ToString()); //flagTertB
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = tempRowArrayList[4].ToString(); //team city
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[1] = tempRowArrayList[5].ToString(); //team name
                    // The starting funds column is parsed again so it can be formatted with two
                    // decimals for display, through floatToCurrencyString, which adds the currency
                    // formatting.
                    float tempFloat = Convert.ToSingle(tempRowArrayList[6].ToString()); //current funds req. manipulation
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[2] = floatToCurrencyString(tempFloat, 2); //funds converted to string to 2dp float - contains currency formatting e.g. $ or £ etc.
                    // The competition, conference and division names start empty and are filled by
                    // the lookups below. The coach name and competition type stay empty in this
                    // method.
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[3] = string.Empty; //competition
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[4] = string.Empty; //conference name
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[5] = string.Empty; //division name
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[6] = tempRowArrayList[20].ToString(); //country name
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[7] = string.Empty; //coach name
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[8] = string.Empty; //competition type
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[9] = tempRowArrayList[24].ToString(); //flagfile

                    // The competitions table is found by name, not by fixed index. If no table is
                    // named allcomps, tempInt stays 0, and the match loop then runs over whatever
                    // slot 0 holds.
                    tempInt = 0;
                    for (int j = 0; j < ui.dataTable.Length; j++) //for comp name string
                    {
                        if (ui.dataTable[j].name == "allcomps")
                        {
                            tempInt = j;
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable[tempInt].numrows; j++)
                    {
                        // The competition name is taken from the first allcomps row whose league
                        // id equals the team's league id (intdata[1]). If nothing matches,
                        // stringdata[3] stays empty.
                        if (ui.dataTable[tempInt].dataRow[j].intdata[0] == ui.dataTable[currDataTableIndex].dataRow[i].intdata[1])
                        { ui.dataTable[currDataTableIndex].dataRow[i].stringdata[3] = ui.dataTable[tempInt].dataRow[j].stringdata[0]; break; }
                    }
                    tempInt = 0;
                    for (int j = 0; j < ui.dataTable.Length; j++) //for conference name string
                    {
                        if (ui.dataTable[j].name == "allconferences")
                        {
                            tempInt = j;
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable[tempInt].numrows; j++)
                    {
                        // A conference matches only when both its league id and its conference id
                        // equal the team's. For example, team league 2 and conference 1 matches
                        // only row (2, 1), not row (1, 1).
                        if (ui.dataTable[tempInt].dataRow[j].intdata[0] == ui.dataTable[currDataTableIndex].dataRow[i].intdata[1]
                              && ui.dataTable[tempInt].dataRow[j].intdata[1] == ui.dataTable[currDataTableIndex].dataRow[i].intdata[2])
                        { ui.dataTable[currDataTableIndex].dataRow[i].stringdata[4] = ui.dataTable[tempInt].dataRow[j].stringdata[0]; break; }
                    }
                    tempInt = 0;
                    for (int j = 0; j < ui.dataTable.Length; j++) //for division name string
                    {
                        if (ui.dataTable[j].name == "alldivisions")
                        {
                            tempInt = j;
                            break;
                        }
                    }
                    for (int j = 0; j < ui.dataTable[tempInt].numrows; j++)
                    {
                        // A division matches on all three ids: league, conference and division.
                        // The first match's name is copied, and a team with no match keeps an
                        // empty division name.
                        if (ui.dataTable[tempInt].dataRow[j].intdata[0] == ui.dataTable[currDataTableIndex].dataRow[i].intdata[1]
                              && ui.dataTable[tempInt].dataRow[j].intdata[1] == ui.dataTable[currDataTableIndex].dataRow[i].intdata[2]
                              && ui.dataTable[tempInt].dataRow[j].intdata[2] == ui.dataTable[currDataTableIndex].dataRow[i].intdata[3])
                        { ui.dataTable[currDataTableIndex].dataRow[i].stringdata[5] = ui.dataTable[tempInt].dataRow[j].stringdata[0]; break; }
                    }
                    bool tempBool = false;
                    tempBool = true;
                    if (tempBool)
                    { ui.dataTable[currDataTableIndex].dataRow[i].intdata[12] = 1; }
                    else
                    { ui.dataTable[currDataTableIndex].dataRow[i].intdata[12] = 0; }

                    // The flag is loaded from an image file when the team asks for that and the
                    // file is present. In every other case it is drawn from the flag style and
                    // colours.
                    tempBool = false; //now to load in flag texture
                    tempBool = true;
                    if (tempBool)
                    {
                        bool tempBool2 = false;
                        // Flag image files are read from the images folder under ui.currGamePath,
                        // using the flagfile name stored in stringdata[9].
                        string tempString = ui.currGamePath + "images/" + ui.dataTable[currDataTableIndex].dataRow[i].stringdata[9];
                        // intdata[15] holds the flagfromfile column. Only the value 1 tries a
                        // file; any other value goes straight to the generated flag.
                        if (ui.dataTable[currDataTableIndex].dataRow[i].intdata[15] == 1) //ie. from file
                        {
                            if (System.IO.File.Exists(tempString))
                            {
                                tempBool2 = true;
                                Debug.Log(tempString);
                                string fileUrlStr = "file:///";
                                // The local path is turned into a file URL so Unity's WWW loader
                                // can read it like any other URL.
                                WWW imageFile = new WWW(fileUrlStr + tempString);
                                // The loader is polled with 1 ms sleeps for at most 100
                                // iterations, so this thread blocks for about 100 ms or more at
                                // worst. Sleep can run longer than asked, so the real wait can
                                // exceed that.
                                int maxTicks = 100;
                                int ticks = 0;
                                while (!imageFile.isDone && ticks < maxTicks)
                                {
                                    int sleepTime = 1;
                                    System.Threading.Thread.Sleep(sleepTime); //milliseconds
                                    ticks = ticks + sleepTime;
                                }
                                // The texture is used only when the load finished in time.
                                // Otherwise tempBool2 is reset, so the generated flag below
                                // replaces the file image.
                                if (imageFile.isDone)
                                { ui.dataTable[currDataTableIndex].dataRow[i].textures[0] = imageFile.texture; }
                                else
                                { tempBool2 = false; }
                            }
                        }
                        // This branch runs when flagfromfile is not 1, the file does not exist, or
                        // the load did not finish within the polling limit.
                        if (!tempBool2)
                        {
                            //generate flag from style and colours
                            int flagStyle = ui.dataTable[currDataTableIndex].dataRow[i].intdata[14];
                            // Each colour is built from three stored floats with alpha fixed at 1.
                            // Primary uses floatdata[6..8], secondary [9..11] and tertiary
                            // [12..14], matching the flag colour columns parsed above.
                            Color primColor = new Color(ui.dataTable[currDataTableIndex].dataRow[i].floatdata[6], ui.dataTable[currDataTableIndex].dataRow[i].floatdata[7], ui.dataTable[currDataTableIndex].dataRow[i].floatdata[8], 1.0f);
                            Color secColor = new Color(ui.dataTable[currDataTableIndex].dataRow[i].floatdata[9], ui.dataTable[currDataTableIndex].dataRow[i].floatdata[10], ui.dataTable[currDataTableIndex].dataRow[i].floatdata[11], 1.0f);
                            Color tertColor = new Color(ui.dataTable[currDataTableIndex].dataRow[i].floatdata[12], ui.dataTable[currDataTableIndex].dataRow[i].floatdata[13], ui.dataTable[currDataTableIndex].dataRow[i].floatdata[14], 1.0f);
                            ui.dataTable[currDataTableIndex].dataRow[i].textures[0] = GenerateTeamFlag(flagStyle, primColor, secColor, tertColor, true);
                        }
                    }
                }
                // The selected row is set to the row whose team id equals userTeamID. The query
                // filters on that id, so this is normally row 0.
                for (int i = 0; i < ui.dataTable[currDataTableIndex].numrows; i++)
                {
                    if (ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] == ui.userTeamID)
                    { ui.dataTable[currDataTableIndex].selectedRow = i; break; }
                }
            }

            //downoad financial balance for team
            sqlQueryString = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + ui.userTeamID.ToString() + ";";
            tempArrayList = new System.Collections.ArrayList();
            // SUM over the user's transactions gives one row with one value. With no transactions
            // that value can come back as an empty string, which the check below turns into a
            // balance of 0.
            tempArrayList = ui.db.BasicQueryReturnArrayList(sqlQueryString); //returns: parent > child > grandchild > rows in query
            // Slot 4 is always written, even with no query result, so the balance table is present
            // for the drawing code.
            currDataTableIndex = 4;
            ui.dataTable[currDataTableIndex].name = "financialbalance";
            ui.dataTable[currDataTableIndex].numrows = 0;
            ui.dataTable[currDataTableIndex].miscfloat = 0;
            if (tempArrayList.Count > 0)
            {
                tempRowArrayList = new System.Collections.ArrayList();
                tempRowArrayList = (System.Collections.ArrayList)tempArrayList[0];
                if (tempRowArrayList[0].ToString() != string.Empty)
                {
                    ui.dataTable[currDataTableIndex].miscfloat = Convert.ToSingle(tempRowArrayList[0].ToString());
                }
            }
            tempInt = -1;
            for (int i = 0; i < ui.dataTable.Length; i++)
            {
                if (ui.dataTable[i].name == "displayteams")
                { tempInt = i; break; }
            }
            // The available balance is the starting funds plus the sum of every transaction. For
            // example, init_funds 500000 plus a transaction sum of -120000 shows 380000. If no
            // displayteams table exists, only the transaction sum is kept.
            if (tempInt >= 0)
            {
                ui.dataTable[currDataTableIndex].miscfloat = ui.dataTable[currDataTableIndex].miscfloat + ui.dataTable[tempInt].dataRow[ui.dataTable[tempInt].selectedRow].floatdata[5];
            }
            // The filter season > currSeasonNum - 3 keeps the current season and the two before
            // it. For example, in season 5 it keeps seasons 3, 4 and 5. Rows come newest first by
            // season, then by round.
            int tempInt2 = ui.currSeasonNum - 3; //faster if filter on season for speed
            sqlQueryString = "SELECT fintransid, season, round, detials1, detials2, amount FROM financialtransactions WHERE teamid = " + ui.userTeamID.ToString() + " AND season > " + tempInt2.ToString() + " ORDER BY season DESC, round DESC;";
            tempArrayList = new System.Collections.ArrayList();
            tempArrayList = ui.db.BasicQueryReturnArrayList(sqlQueryString); //returns: parent > child > grandchild > rows in query
            currDataTableIndex = 5;
            ui.dataTable[currDataTableIndex].name = "displayfinancialtransactions";
            ui.dataTable[currDataTableIndex].numrows = 0;

            // The transaction table gets at least 30 rows so the list area always has a full set
            // of stripes. For example, 12 transactions give 30 rows, and rows 12 to 29 are blank.
            ui.dataTable[currDataTableIndex].numrows = tempArrayList.Count; //filtered for upto 3 seasons in db select query
            if (ui.dataTable[currDataTableIndex].numrows < 30)
            { ui.dataTable[currDataTableIndex].numrows = 30; } 
            ui.dataTable[currDataTableIndex].selectedRow = 0; // initialise value 0 
            ui.dataTable[currDataTableIndex].dataRow = new tableRow[ui.dataTable[currDataTableIndex].numrows]; //need to initialise structs in structure before can assign
            //Structure of ui.dataTable[currDataTableIndex].dataRow -     int[] intdata;     float[] floatdata;     string[] stringdata;
            for (int i = 0; i < ui.dataTable[currDataTableIndex].numrows; i++) //for each row
            {
                ui.dataTable[currDataTableIndex].dataRow[i].intdata = new int[3]; //need to initialise structs in structure before can assign  - intdata[0] - fintransid   intdata[1] - season   intdata[2] - round 
                ui.dataTable[currDataTableIndex].dataRow[i].stringdata = new string[2]; //need to initialise structs in structure before can assign   - [0] - details1  [1] - details2 
                ui.dataTable[currDataTableIndex].dataRow[i].floatdata = new float[1]; //need to initialise structs in structure before can assign   - [0] - amount 
                // Rows with an index below the query's row count are real transactions. The
                // remaining rows are padding.
                if ((i + 1) <= tempArrayList.Count)  //ie. rows with data
                {
                    tempRowArrayList = new System.Collections.ArrayList();
                    tempRowArrayList = (System.Collections.ArrayList)tempArrayList[i];
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = Convert.ToInt32(tempRowArrayList[0].ToString()); //fintransid
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = Convert.ToInt32(tempRowArrayList[1].ToString()); //season
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[2] = Convert.ToInt32(tempRowArrayList[2].ToString()); //round 
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = tempRowArrayList[3].ToString(); ; //details 1
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[1] = tempRowArrayList[4].ToString(); ; //details 2
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[0] = Convert.ToSingle(tempRowArrayList[5].ToString()); //amount
                }
                else //if blank rows
                {
                    // Padding rows use -1 ids, season and round, and an amount of 0. The summaries
                    // and the list both test intdata[0] against -1 to skip them.
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = -1; //fintransid
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = -1; //season
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[2] = -1; //round 
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = string.Empty; //details 1
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[1] = string.Empty; //details 2
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[0] = 0; //amount
                }
            }
            // Rows are sorted newest first, so each change in the (season, round) pair starts an
            // older week. The count starts at 1 for the first row's week. When it reaches 11,
            // numrows is cut to that row's index, so the list shows at most the latest 10 weeks
            // that have transactions.
            int tempInt3 = 1; //create temp var to track how many weeks in the array
            int tempInt4;
            // When the query returned no rows, row 0 is padding with season and round -1. The loop
            // below then does not run, and numrows stays at the padded 30.
            tempInt = ui.dataTable[currDataTableIndex].dataRow[0].intdata[1];
            tempInt4 = ui.dataTable[currDataTableIndex].dataRow[0].intdata[2];
            for (int i = 0; i < tempArrayList.Count; i++) //for each row
            {
                if (ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] != tempInt || ui.dataTable[currDataTableIndex].dataRow[i].intdata[2] != tempInt4)
                {
                    tempInt = ui.dataTable[currDataTableIndex].dataRow[i].intdata[1];
                    tempInt4 = ui.dataTable[currDataTableIndex].dataRow[i].intdata[2];
                    tempInt3++;
                }
                if (tempInt3 > 10) //track down to last 10 weeks
                {
                    ui.dataTable[currDataTableIndex].numrows = i; //ie. block out rows beyond the last 10 weeks
                    break;
                }
            }

            // Three passes fill slots 6, 7 and 8: the current-week, previous-week and
            // last-10-weeks summaries. All three share the category layout and differ only in
            // which weeks they accept.
            for (int j = 0; j < 3; j++) //repeated loop for 3 different outcome durations
            {
                currDataTableIndex = 6;
                currDataTableIndex = currDataTableIndex + j;
                if (j == 0)
                {
                    ui.dataTable[currDataTableIndex].name = "currentweekssummary";
                }
                if (j == 1)
                {
                    ui.dataTable[currDataTableIndex].name = "previousweekssummary";
                }
                if (j == 2)
                {
                    ui.dataTable[currDataTableIndex].name = "last10weekssummary";
                }

                // Each summary has 30 rows. Only rows 0 to 9 get category names, and the rest keep
                // empty names, so the drawing code skips them.
                ui.dataTable[currDataTableIndex].numrows = 30;
                ui.dataTable[currDataTableIndex].selectedRow = 0; // initialise value 0 
                ui.dataTable[currDataTableIndex].dataRow = new tableRow[ui.dataTable[currDataTableIndex].numrows];
                for (int i = 0; i < ui.dataTable[currDataTableIndex].numrows; i++)
                {
                    // intdata[0] selects the column (0 = revenue, 1 = expenses). intdata[1] is the
                    // 1-based position inside that column, which the drawing code turns into a
                    // vertical offset.
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata = new int[2]; //need to initialise structs in structure before can assign  - intdata[0] - isexpense   intdata[1] - display order within income or expense list
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata = new string[1]; //need to initialise structs in structure before can assign   - [0] -name - name of the header of the category e.g. ticket sales
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata = new float[1]; //need to initialise structs in structure before can assign    
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[0] = 0;    //default
                    ui.dataTable[currDataTableIndex].dataRow[i].intdata[1] = 1;    //default
                    ui.dataTable[currDataTableIndex].dataRow[i].stringdata[0] = string.Empty; //default
                    ui.dataTable[currDataTableIndex].dataRow[i].floatdata[0] = 0;    //default; ie. amount
                }
                tempInt = -1;
                for (int i = 0; i < ui.dataTable.Length; i++)
                {
                    if (ui.dataTable[i].name == "displayfinancialtransactions")
                    { tempInt = i; break; }
                }
                if (tempInt != -1)
                {
                    // Revenue rows are ticket sales (1), members and merchandise (2), player
                    // transfers (3) and other income (4). Expense rows are facility alterations
                    // (1), player wages (2), focus training (3), facility upkeep (4), player
                    // acquisition (5) and other expenses (6).
                    tempInt3 = 0;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Facility alterations");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 0;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Ticket sales");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 2;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 0;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 4;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Other");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 3;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 6;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Other");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 4;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 2;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Player wages");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 5;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 3;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Focus training");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 6;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 4;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Facility upkeep");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 7;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 0;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 2;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Members & Merch.");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 8;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 0;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 3;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Players transfers");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;
                    tempInt3 = 9;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[0] = 1;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].intdata[1] = 5;
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].stringdata[0] = getLocalisedString("Player acquisition");
                    ui.dataTable[currDataTableIndex].dataRow[tempInt3].floatdata[0] = 0;

                    // Weeks here are counted from the current season and round, not from the
                    // newest row. Transactions dated in the current round are week 1. If the
                    // newest row is older, the count moves to 2 at once. For example, in season 4
                    // round 7, rows from round 6 land in previous week and current week stays
                    // zero.
                    tempInt3 = 1; //create temp var to track how many weeks in the array
                    tempInt2 = ui.currSeasonNum;
                    tempInt4 = ui.currRoundNum;
                    for (int i = 0; i < ui.dataTable[tempInt].numrows; i++) //for each row
                    {
                        if (ui.dataTable[tempInt].dataRow[i].intdata[1] != tempInt2 || ui.dataTable[tempInt].dataRow[i].intdata[2] != tempInt4)
                        {
                            tempInt2 = ui.dataTable[tempInt].dataRow[i].intdata[1];
                            tempInt4 = ui.dataTable[tempInt].dataRow[i].intdata[2];
                            tempInt3++;
                        }
                        // Week 1 goes to the current summary, week 2 to the previous summary, and
                        // weeks 1 to 10 to the last-10-weeks summary. Rows outside the range are
                        // still walked so the week count keeps advancing.
                        bool tempBool = true;
                        if (j == 0)
                        {
                            if (tempInt3 != 1)
                            { tempBool = false; }
                        }
                        if (j == 1)
                        {
                            if (tempInt3 != 2)
                            { tempBool = false; }
                        }
                        if (j == 2)
                        {
                            if (tempInt3 > 10)
                            { tempBool = false; }
                        }
                        if (tempBool)
                        { 
                            // Padding rows have id -1 and are skipped. Their season and round of
                            // -1 may still advance the week count, which has no effect because
                            // they follow all real rows.
                            if (ui.dataTable[tempInt].dataRow[i].intdata[0] != -1) //if valid row
                            {
                                // Categories are matched by exact, case-sensitive comparison of
                                // the details2 text. Each matching amount is added to its fixed
                                // summary row, for example Members goes to row 7 and Player
                                // Transfer to row 8. tempBool2 records whether any category
                                // matched.
                                bool tempBool2 = false;
                                int tempInt5;

                                //note: hardcoding below; the listed outcomes/income exist in earlier code
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Facility Alterations")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 0;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Player Wages")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 4;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Focus Training")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 5;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Ticket Sales")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 1;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Facility Upkeep")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 6;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Members")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 7;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Player Transfer")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 8;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                                if (ui.dataTable[tempInt].dataRow[i].stringdata[1] == "Player Acquisition")
                                {
                                    tempBool2 = true;
                                    tempInt5 = 9;
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }

                                // Any details2 text not listed above is filed by sign. A zero or
                                // positive amount goes to other income (row 2), and a negative
                                // amount goes to other expenses (row 3).
                                if (!tempBool2) //if not one of the 8 cases that were dealt with above
                                { 
                                    if (ui.dataTable[tempInt].dataRow[i].floatdata[0] >= 0)
                                    { tempInt5 = 2; }
                                    else
                                    { tempInt5 = 3; }
                                    ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] = ui.dataTable[currDataTableIndex].dataRow[tempInt5].floatdata[0] + ui.dataTable[tempInt].dataRow[i].floatdata[0];
                                }
                            }
                        }
                    }
                }
            }

            // A full garbage collection is forced once the loading work is done.
            System.GC.Collect();
        }

        //define the table to operate with
        int team_dataTableIndex = -1;
        // Each table is found by name on every call. The drawing code indexes ui.dataTable with
        // these results directly, so each named table must have been created by the loading block.
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "displayteams")
            { team_dataTableIndex = i; break; }
        }
        int finbal_dataTableIndex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "financialbalance")
            { finbal_dataTableIndex = i; break; }
        }
        int fintrans_dataTableIndex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "displayfinancialtransactions")
            { fintrans_dataTableIndex = i; break; }
        }
        int currwkssum_dataTableIndex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "currentweekssummary")
            { currwkssum_dataTableIndex = i; break; }
        }
        int prevwkssum_dataTableIndex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "previousweekssummary")
            { prevwkssum_dataTableIndex = i; break; }
        }
        int last10wkssum_dataTableIndex = -1;
        for (int i = 0; i < ui.dataTable.Length; i++)
        {
            if (ui.dataTable[i].name == "last10weekssummary")
            { last10wkssum_dataTableIndex = i; break; }
        }

        //Should be big bg of pitch below
        GUI.DrawTexture(ui.bgImageRect, bgImageInGame);

        //left portion image
        Rect tempRect2 = new Rect();
        tempRect2.width = bgTex1.width;
        tempRect2.height = bgTex1.height;
        // The image is centred horizontally in uiRect by offsetting half the image's width from
        // the rect's midpoint. It is anchored at y = 0.
        tempRect2.x = ui.uiRect.x + (0.5f * ui.uiRect.width) - (0.5f * tempRect2.width);
        tempRect2.y = 0; 
        GUI.DrawTexture(tempRect2, bgTex1);

        //draw all other rects here
        Rect tempRect3 = ui.uiRect;
        // The scroll view's visible width runs from the UI's left edge to ui_design_width, so it
        // is wider than uiRect.
        tempRect3.width = ui_design_width - ui.uiRect.x;



        //creating manual scrollview area
        ui.scrollViewVector = GUI.BeginScrollView(tempRect3, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

        // From here until GUI.EndScrollView, rects are in scroll-content coordinates.
        // ui.tempsingle carries the running y position returned by each draw helper down the page.
        ui.tempsingle = DrawGameMenus(0);

        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        int mode_teamtextures_index = 0;
        // The header uses the team logo when it was loaded and otherwise uses the flag. When the
        // flag is used, forceTextAboveSmallImage is set for the header call.
        if (ui.dataTable[team_dataTableIndex].dataRow[ui.dataTable[team_dataTableIndex].selectedRow].textures[1] != null) //remember that index 0 is flag and index 1 is Team logo
        { mode_teamtextures_index = 1; }

        bool forceTextAboveSmallImage = false;
        if (mode_teamtextures_index == 0) //if usingtext above image condition
        { forceTextAboveSmallImage = true; }

        // The header is drawn with the finances icon, the screen title, the chosen team image, the
        // team's city and name joined by a space, and the current season number.
        ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[14], true, getLocalisedString("Finances"), ref ui.dataTable[team_dataTableIndex].dataRow[ui.dataTable[team_dataTableIndex].selectedRow].textures[mode_teamtextures_index], true, //note, dataRow[x].textures[1] is smallpic, [0] is flag
              ui.dataTable[team_dataTableIndex].dataRow[ui.dataTable[team_dataTableIndex].selectedRow].stringdata[0] + " " + ui.dataTable[team_dataTableIndex].dataRow[ui.dataTable[team_dataTableIndex].selectedRow].stringdata[1],
              getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 3, false, forceTextAboveSmallImage); 

        ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

        DrawMenuShine();

        //draw available funds
        ui.temprect.y = ui.tempsingle;
        // The funds banner is 35 high, with a 1-pixel red line along its bottom edge. The balance
        // from the financialbalance table is shown with no decimal places.
        ui.temprect.height = 35;
        ui.temprect.width = ui.uiRect.width;
        ui.temprect.x = ui.uiRect.x;
        GUI.DrawTexture(ui.temprect, genTex15);
        ui.temprect2 = ui.temprect;
        ui.temprect2.height = 1;
        ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
        GUI.DrawTexture(ui.temprect2, redTex);
        ui.temprect2 = ui.temprect;
        ui.temprect2.x = ui.temprect2.x + 5;
        ui.temprect2.width = 200;
        GUI.Label(ui.temprect2, getLocalisedString("Available funds") + " " + floatToCurrencyString(ui.dataTable[finbal_dataTableIndex].miscfloat, 0), "customStyle3");
        // The y position advances past the banner so the summary area starts right below it.
        ui.temprect.y = ui.temprect.y + ui.temprect.height;

        //draw financial transactions summaries
        float temprectheight2 = 450; // initialise all temprect2 - so far this is longest thing
        // A black backing 450 high covers the summary area. The working-area image is then drawn
        // 1024 high, its full size, so it runs past the backing.
        Rect tempRect4 = ui.temprect;
        tempRect4.width = ui.uiRect.width;
        tempRect4.height = temprectheight2;
        GUI.DrawTexture(tempRect4, blackTex);
        Rect tempRect5 = tempRect4;
        tempRect5.height = 1024; //size of img file
        GUI.DrawTexture(tempRect5, workingAreaImage);

        tempRect5 = tempRect4;
        tempRect5.x = tempRect5.x + 7;
        tempRect5.y = tempRect5.y + 10;
        tempRect5.width = 327;
        // Each summary box is 327 wide and 40 shorter than the backing, so 410 high, inset 7 from
        // the left and 10 from the top.
        tempRect5.height = tempRect5.height - 40;
        GUI.Box(tempRect5, GUIContent.none, "customStyle23");

        Rect tempRect6 = tempRect5;
        tempRect6.height = 23;
        // The header strip is 23 high. The label inside is moved 10 right for text indentation.
        GUI.Box(tempRect6, GUIContent.none, "customStyle24"); //account for indentation of text
        tempRect6.x = tempRect6.x + 10;
        GUI.Label(tempRect6, getLocalisedString("Current week"), "customStyle5");

        Rect tempRect7 = tempRect6;
        // Category rows begin 5 below the header strip. Moving 2 back left from the label's
        // 10-pixel indent leaves them 8 in from the box edge.
        tempRect7.y = tempRect7.y + tempRect7.height + 5;
        tempRect7.x = tempRect7.x - 2;
        tempRect7.width = 278;
        tempRect7.height = 22;

        // tempdatatableint chooses which summary table the shared drawing steps below read. It is
        // reassigned for the second and third boxes.
        int tempdatatableint = currwkssum_dataTableIndex;

        //calculate profit/loss - negatives are expenses, positives are income
        float tempfloat = 0;
        float tempfloat2 = 0;
        float tempfloat3 = 0;
        // Revenue sums the positive amounts and expenses sum the rest, so zero amounts from unused
        // rows go to expenses without changing them. For example, amounts 900, -300 and 0 give
        // revenue 900 and expenses -300.
        for (int i = 0; i < ui.dataTable[tempdatatableint].numrows; i++)
        {
            if (ui.dataTable[tempdatatableint].dataRow[i].floatdata[0] > 0)
            { tempfloat2 = tempfloat2 + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0]; }
            else
            { tempfloat3 = tempfloat3 + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0]; }
        }

        GUI.Label(tempRect7, getLocalisedString("Revenue") + "\t\t" + floatToCurrencyString(tempfloat2, 0), "customStyle19");

        Rect tempRect8 = tempRect7;
        // The expenses column header sits 165 below the revenue header, which leaves room for the
        // four revenue rows of 22 each plus spacing.
        tempRect8.y = tempRect8.y + 165;
        GUI.Label(tempRect8, getLocalisedString("Expenses") + "\t\t" + floatToCurrencyString(tempfloat3, 0), "customStyle19"); 

        // Both column starts move down by one row height plus 5, so position 1 of each column sits
        // just under its header.
        tempRect7.y = tempRect7.y + tempRect7.height + 5;
        tempRect8.y = tempRect8.y + tempRect8.height + 5;
        for (int i = 0; i < ui.dataTable[tempdatatableint].numrows; i++)
        {
            if (ui.dataTable[tempdatatableint].dataRow[i].stringdata[0] != string.Empty) //i.e. if valid string name
            {
                int tempint2 = ui.dataTable[tempdatatableint].dataRow[i].intdata[1];
                Rect tempRect9 = new Rect();
                if (ui.dataTable[tempdatatableint].dataRow[i].intdata[0] == 0)
                { tempRect9 = tempRect7; } //copies struct
                else
                { tempRect9 = tempRect8; }
                // The row's position is turned into an offset of (position - 1) times the 22 row
                // height. For example, player wages at position 2 sits 22 below the first expense
                // row. Its name is drawn 218 wide, and the amount 56 wide 1 to the right.
                tempRect9.y = tempRect9.y + ((tempint2 - 1) * tempRect9.height);
                tempRect9.width = 218;
                GUI.Label(tempRect9, ui.dataTable[tempdatatableint].dataRow[i].stringdata[0], "customStyle26");
                tempRect9.x = tempRect9.x + tempRect9.width + 1;
                tempRect9.width = 56;
                GUI.Label(tempRect9, floatToCurrencyString(ui.dataTable[tempdatatableint].dataRow[i].floatdata[0], 0), "customStyle25");
                // The profit or loss adds up the amounts of every named row. Every transaction
                // lands in one of the ten named rows, so this equals revenue plus expenses.
                tempfloat = tempfloat + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0];
            }
        }

        //add profit/loss in the bottom right corner of finance box
        Rect tempRect10 = tempRect7;
        tempRect10.width = 93;
        tempRect10.x = tempRect8.x;
        // The profit/loss line is placed 10 above the bottom edge of the current box, at the
        // columns' left x. The label is 93 wide and the value 56 wide right after it.
        tempRect10.y = tempRect5.y + tempRect5.height - tempRect10.height - 10;
        GUI.Label(tempRect10, getLocalisedString("Profit/Loss"), "customStyle26");
        tempRect10.x = tempRect10.x + tempRect10.width + 1;
        tempRect10.width = 56;
        GUI.Label(tempRect10, floatToCurrencyString(tempfloat, 0), "customStyle25");

        // The next box starts 7 to the right of the previous one, so box left edges are 334 apart.
        // It reuses the same height and styles.
        tempRect5.x = tempRect5.x + tempRect5.width + 7;
        GUI.Box(tempRect5, GUIContent.none, "customStyle23");

        tempRect6 = tempRect5;
        tempRect6.height = 23;
        GUI.Box(tempRect6, GUIContent.none, "customStyle24"); //account for indentation of text
        tempRect6.x = tempRect6.x + 10;
        GUI.Label(tempRect6, getLocalisedString("Previous week"), "customStyle5");

        tempRect7 = tempRect6;
        tempRect7.y = tempRect7.y + tempRect7.height + 5;
        tempRect7.x = tempRect7.x - 2;
        tempRect7.width = 278; 
        tempRect7.height = 22;

        // The previous-week box repeats the same layout and sums, reading the previousweekssummary
        // table.
        tempdatatableint = prevwkssum_dataTableIndex;

        //calculate profit/loss
        tempfloat = 0;
        tempfloat2 = 0;
        tempfloat3 = 0;
        for (int i = 0; i < ui.dataTable[tempdatatableint].numrows; i++)
        {
            if (ui.dataTable[tempdatatableint].dataRow[i].floatdata[0] > 0)
            { tempfloat2 = tempfloat2 + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0]; }
            else
            { tempfloat3 = tempfloat3 + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0]; }
        }

        GUI.Label(tempRect7, getLocalisedString("Revenue") + "\t\t" + floatToCurrencyString(tempfloat2, 0), "customStyle19");
        tempRect8 = tempRect7;
        tempRect8.y = tempRect8.y + 165;
        GUI.Label(tempRect8, getLocalisedString("Expenses") + "\t\t" + floatToCurrencyString(tempfloat3, 0), "customStyle19");

        tempRect7.y = tempRect7.y + tempRect7.height + 5;
        tempRect8.y = tempRect8.y + tempRect8.height + 5;
        for (int i = 0; i < ui.dataTable[tempdatatableint].numrows; i++)
        {
            if (ui.dataTable[tempdatatableint].dataRow[i].stringdata[0] != string.Empty) //i.e. if valid string name
            {
                int tempint2 = ui.dataTable[tempdatatableint].dataRow[i].intdata[1];
                Rect tempRect9 = new Rect();
                if (ui.dataTable[tempdatatableint].dataRow[i].intdata[0] == 0)
                { tempRect9 = tempRect7; } //copies struct
                else
                { tempRect9 = tempRect8; }
                tempRect9.y = tempRect9.y + ((tempint2 - 1) * tempRect9.height);
                tempRect9.width = 218;
                GUI.Label(tempRect9, ui.dataTable[tempdatatableint].dataRow[i].stringdata[0], "customStyle26");
                tempRect9.x = tempRect9.x + tempRect9.width + 1;
                tempRect9.width = 56;
                GUI.Label(tempRect9, floatToCurrencyString(ui.dataTable[tempdatatableint].dataRow[i].floatdata[0], 0), "customStyle25");
                tempfloat = tempfloat + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0];
            }
        }

        //add profit/loss in the bottom right corner of finance box
        tempRect10 = tempRect7;
        tempRect10.width = 93;
        tempRect10.x = tempRect8.x;
        tempRect10.y = tempRect5.y + tempRect5.height - tempRect10.height - 10;
        GUI.Label(tempRect10, getLocalisedString("Profit/Loss"), "customStyle26");
        tempRect10.x = tempRect10.x + tempRect10.width + 1;
        tempRect10.width = 56;
        GUI.Label(tempRect10, floatToCurrencyString(tempfloat, 0), "customStyle25");

        tempRect5.x = tempRect5.x + tempRect5.width + 7;
        GUI.Box(tempRect5, GUIContent.none, "customStyle23");

        tempRect6 = tempRect5;
        tempRect6.height = 23;
        GUI.Box(tempRect6, GUIContent.none, "customStyle24"); //account for indentation of text
        tempRect6.x = tempRect6.x + 10;
        GUI.Label(tempRect6, getLocalisedString("Last 10 weeks"), "customStyle5");

        tempRect7 = tempRect6;
        tempRect7.y = tempRect7.y + tempRect7.height + 5;
        tempRect7.x = tempRect7.x - 2;
        tempRect7.width = 278;
        tempRect7.height = 22;

        // The last box reads the last10weekssummary table, which holds every week counted 1 to 10
        // from the current round.
        tempdatatableint = last10wkssum_dataTableIndex;

        //calculate profit/loss
        tempfloat = 0;
        tempfloat2 = 0;
        tempfloat3 = 0;
        for (int i = 0; i < ui.dataTable[tempdatatableint].numrows; i++)
        {
            if (ui.dataTable[tempdatatableint].dataRow[i].floatdata[0] > 0)
            { tempfloat2 = tempfloat2 + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0]; }
            else
            { tempfloat3 = tempfloat3 + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0]; }
        }

        GUI.Label(tempRect7, getLocalisedString("Revenue") + "\t\t" + floatToCurrencyString(tempfloat2, 0), "customStyle19");
        tempRect8 = tempRect7;
        tempRect8.y = tempRect8.y + 165;
        GUI.Label(tempRect8, getLocalisedString("Expenses") + "\t\t" + floatToCurrencyString(tempfloat3, 0), "customStyle19");

        tempRect7.y = tempRect7.y + tempRect7.height + 5;
        tempRect8.y = tempRect8.y + tempRect8.height + 5;
        for (int i = 0; i < ui.dataTable[tempdatatableint].numrows; i++)
        {
            if (ui.dataTable[tempdatatableint].dataRow[i].stringdata[0] != string.Empty) //i.e. if valid string name
            {
                int tempint2 = ui.dataTable[tempdatatableint].dataRow[i].intdata[1];
                Rect tempRect9 = new Rect();
                if (ui.dataTable[tempdatatableint].dataRow[i].intdata[0] == 0)
                { tempRect9 = tempRect7; } //copies struct
                else
                { tempRect9 = tempRect8; }
                tempRect9.y = tempRect9.y + ((tempint2 - 1) * tempRect9.height);
                tempRect9.width = 218;
                GUI.Label(tempRect9, ui.dataTable[tempdatatableint].dataRow[i].stringdata[0], "customStyle26");
                tempRect9.x = tempRect9.x + tempRect9.width + 1;
                tempRect9.width = 56;
                GUI.Label(tempRect9, floatToCurrencyString(ui.dataTable[tempdatatableint].dataRow[i].floatdata[0], 0), "customStyle25");
                tempfloat = tempfloat + ui.dataTable[tempdatatableint].dataRow[i].floatdata[0];
            }
        }

        //add profit/loss in the bottom right corner of finance box
        tempRect10 = tempRect7;
        tempRect10.width = 93;
        tempRect10.x = tempRect8.x;
        tempRect10.y = tempRect5.y + tempRect5.height - tempRect10.height - 10;
        GUI.Label(tempRect10, getLocalisedString("Profit/Loss"), "customStyle26");
        tempRect10.x = tempRect10.x + tempRect10.width + 1;
        tempRect10.width = 56;
        GUI.Label(tempRect10, floatToCurrencyString(tempfloat, 0), "customStyle25");



        //another title free space above finance transactions
        ui.temprect.y = tempRect5.y + tempRect5.height + 10;
        // The transactions title bar sits 10 below the summary boxes and matches the funds banner:
        // 35 high with a red bottom line. Its label area is moved 5 right and narrowed to 300.
        ui.temprect.height = 35;
        ui.temprect.width = ui.uiRect.width;
        ui.temprect.x = ui.uiRect.x;
        GUI.DrawTexture(ui.temprect, genTex15);
        ui.temprect2 = ui.temprect;
        ui.temprect2.height = 1;
        ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
        GUI.DrawTexture(ui.temprect2, redTex);
        ui.temprect.x = ui.temprect.x + 5;
        ui.temprect.width = 300;
        GUI.Label(ui.temprect, getLocalisedString("Transactions (last 10 weeks only)"), "customStyle3");
        ui.temprect.y = ui.temprect.y + ui.temprect.height;


        // The width and x are restored after the title label narrowed them, so each transaction
        // row spans the full UI width at 30 high.
        ui.temprect.width = ui.uiRect.width; //reset rect to certain width
        ui.temprect.height = 30;
        ui.temprect.x = ui.uiRect.x;

        // numrows here is either the padded count of 30 or more, or the cut-off after the tenth
        // week, so padded rows are drawn as empty stripes. Odd and even rows use different
        // background textures.
        for (int i = 0; i < ui.dataTable[fintrans_dataTableIndex].numrows; i++)
        {
            if (IsOdd(i))
            { GUI.DrawTexture(ui.temprect, genTex06); }
            else
            { GUI.DrawTexture(ui.temprect, genTex05); }
            ui.temprect2 = ui.temprect;
            ui.temprect2.height = 1;
            ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
            GUI.DrawTexture(ui.temprect2, redTex);

            // Only rows with a real transaction id show text: season, round, the details1 text
            // passed through localisation, and the amount with no decimals.
            if (ui.dataTable[fintrans_dataTableIndex].dataRow[i].intdata[0] > -1) //if valid row entry
            {
                ui.temprect2 = ui.temprect;
                ui.temprect2.x = ui.temprect2.x + 100;
                ui.temprect2.width = 100;
                GUI.Label(ui.temprect2, getLocalisedString("Season") + " " + ui.dataTable[fintrans_dataTableIndex].dataRow[i].intdata[1].ToString(), "customStyle6");
                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 5;
                ui.temprect2.width = 100;
                GUI.Label(ui.temprect2, getLocalisedString("Round") + " " + ui.dataTable[fintrans_dataTableIndex].dataRow[i].intdata[2].ToString(), "customStyle6");
                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 5;
                ui.temprect2.width = 325;
                GUI.Label(ui.temprect2, getLocalisedString(ui.dataTable[fintrans_dataTableIndex].dataRow[i].stringdata[0]), "customStyle6");
                ui.temprect2.x = ui.temprect2.x + ui.temprect2.width + 5;
                ui.temprect2.width = 100;
                GUI.Label(ui.temprect2, floatToCurrencyString(ui.dataTable[fintrans_dataTableIndex].dataRow[i].floatdata[0], 0), "customStyle6");
            }
            // Each row, filled or blank, moves the y position down by 30, so the final y marks the
            // bottom of the list.
            ui.temprect.y = ui.temprect.y + ui.temprect.height;
        }

        // The content height must match the bottom of the drawn content so the scroll view's range
        // and mouse-wheel scrolling cover the whole page. DrawFooter then adds the footer height.
        ui.uiTotContentRect.height = ui.temprect.y; //required or scroll with scroll wheel broken
        ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
        // The footer shine is drawn 72.75 above the new content bottom.
        DrawFooterShine(ui.uiTotContentRect.height - 72.75f);

        //end manual scrollview here
        GUI.EndScrollView();
        // Screen changes and custom popups requested elsewhere are applied only after this screen
        // has finished drawing. They are held back while a popup dialogue is already open.
        if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested)
        {
            if (!ui.popupDialogueEnabled)
            {
                // Moving to the requested state and setting initialiseState makes the new screen
                // run its own loading block on its first call.
                ui.currState = ui.requestedState; //the screen to display is actually requested and then handled here when user switches screens via menu
                ui.initialiseState = true; //by setting above condition, the new screen initialises
                // A pending custom popup is opened instead: the popup flags are set, popupID
                // becomes 37 and the popup timer restarts. initialiseState is cleared again in
                // this case.
                if (ui.inGameCustPopUpRequested)
                {
                    ui.inGameCustPopUpRequested = false;
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 37;
                    ui.uiCountUpTimer = 0f;
                    ui.initialiseState = false; //prob redundant
                }
            }

        }

    }
}

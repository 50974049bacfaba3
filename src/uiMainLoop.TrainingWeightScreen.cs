/*
 * Runs the weight gain/loss training page as an immediate-mode GUI method that is called on every
 * GUI pass. On the first pass after a state change, the block guarded by ui.initialiseState
 * queries the game database and fills shared state. It loads competitions, conferences, divisions
 * and the user's team into fixed ui.dataTable slots, and builds the flag and logo textures. It
 * reads the user's players into ui.playerTable, builds four training-option lookup tables and
 * loads the selected squad. Every pass then finds those tables again by name and draws a
 * scrollable player list, with a player card and weight-setting picker under the selected row.
 * When another state is requested and no popup is open, each player's weighttrainingsetting is
 * written back in one transaction before control moves on.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {

    /// <summary>
    /// The loading block below runs only on the first call after entering this state. The drawing
    /// and exit code run on every call and index straight into the tables that block filled, so
    /// they must not be reached before it has run once.
    /// </summary>
    private void TrainingWeightScreen(){

		// Clearing the flag first means the database work happens once per visit rather than once
		// per frame. The exit code at the bottom sets it back to true when leaving, so whichever
		// state comes next reloads its own data.
		if (ui.initialiseState) {
			ui.initialiseState = false;
			// The unread email count is refreshed once on entry, not every frame.
			ui.emailsTotUnread = getUnreadEmailCount();

			// ************** NEW CODE ADDED ON 09/03/2016 FOR PSEUDO PLAYER ***********

			if (ui.isLiveGame){
				ui.currLeagueID = ui.GRMuserLeagueID;
			}

			// ************** NEW CODE ADDED ON 09/03/2016 FOR PSEUDO PLAYER ***********

			ui.recentMessageID = 0;
			// The round and season are looked up from ui.currLeagueID as it stands after this
			// assignment. The season number is shown in the page title header drawn every frame.
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
		
			// These are fixed menu selection indices for this page. They are set on entry so the
			// menus show this page as chosen whatever page was open before.
			ui.menu1SelectedItemIndex = 4;
			ui.menu2SelectedItemIndex = 2;
		
			// The page scroll resets to the top on each visit. The content height starts at the
			// viewport height and is replaced at the end of each draw pass by the measured bottom
			// of the footer, so the first frame's scroll range is only provisional.
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;//initial (will be an overestimate of the actual height of table)
		
			// The data table slots are shared with other pages, so their inner scroll offsets may
			// hold another page's value and are zeroed here.
			for (int i=0; i<ui.dataTable.Length; i++){
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}

			// The card starts face up with flipping allowed; both flags are passed to
			// DrawPlayerCard on every frame the card is drawn.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = true;

			// The per-80-minute stats view is switched off on each entry.
			ui.showStatsPer80min = false;

			// DB QUERIES (V IMPORTANT THAT ORDER OF QUERY LISTINGS WITHIN ONE UPDATEPAGE IS SAME AS THOSE OF ALL OTHER CORRESPONDING TABLES ON OTHER PAGES! ) ..
			//..SO DATATABLE['sometablename'] is actually loaded in the same position in all pages (hence we choose start of this code block
			// as the primary position of the 1st table, and then set to new!! I.e. if a table doesnt appear to exist for some reason),
			//then its always deleted by a newgame (which calls on initialiseui) so at all times you know that new table structure is same on all pages
			// and therefore all possible menu and table dropdown selections will exist etc.
			// Can therefore have datatable[1] actually correspond to different tables when refering to diffewrent pages, but just make sure you dont use old
			//data elsewere anymore (ideally each page would have its own datatayble[] to avoid these conflicts (leave as is for now)..
			//..but simply ensure consistency if data (i.e. if put a name on a table, then never remove coloumns from that table on ANY page,
			/// and only ever remove whole tables from end!)
			
			int tempint = 0; 
			string tempstring;

			// all competitions ...
			ArrayList queryResults = new ArrayList();
			// tableArrayTabNum names the ui.dataTable slot each block fills. Slots 0 to 3 are
			// filled only when their query returns rows, slots 4 to 7 always, and the squad table
			// goes into the slot after 7.
			int tableArrayTabNum = 0;

			// BasicQueryReturnArrayList hands back one ArrayList per row, whose entries are read
			// through ToString and converted. The column order in each SELECT therefore fixes the
			// item indexes used below.
			tempstring = "SELECT leagueID, name FROM leaguedetials;";
			queryResults = new ArrayList();
			queryResults = ui.db.BasicQueryReturnArrayList(tempstring);
			
			// When a query returns no rows, the slot keeps whatever it held before, including its
			// name. The name lookups further down then find that older content.
			if (queryResults.Count > 0){

				tableArrayTabNum = 0;
				ui.dataTable[tableArrayTabNum].name = "allcomps";
				ui.dataTable[tableArrayTabNum].numrows = queryResults.Count;
				ui.dataTable[tableArrayTabNum].selectedRow = 0;
				// A new tableRow array replaces any rows left from another page, and numrows is
				// set to the same count, so numrows always equals dataRow.Length here.
				ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];

				for (int j=0; j<queryResults.Count; j++){
					ArrayList item = new ArrayList();
					item = (ArrayList)queryResults[j];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata = new int[2];
					ui.dataTable[tableArrayTabNum].dataRow[j].stringdata = new string[1];
					// Each competition row keeps its leagueID in intdata[0] and its name in
					// stringdata[0]. Team rows are matched against these leagueIDs below.
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[0] = Convert.ToInt32(item[0].ToString()); 
					// intdata[1] is a constant 1 for every competition row.
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[1] = 1;
					ui.dataTable[tableArrayTabNum].dataRow[j].stringdata[0] = item[1].ToString();
				}

				//finding which comp row is the selected one...
				for (int j=0; j<ui.dataTable[tableArrayTabNum].numrows; j++){
					if (ui.dataTable[tableArrayTabNum].dataRow[j].intdata[0] == 1){
						ui.dataTable[tableArrayTabNum].selectedRow = j;
						break;
					}
				}
			}			
			
			// all conferences ...			
			tempstring = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			queryResults = new ArrayList();
			queryResults = ui.db.BasicQueryReturnArrayList(tempstring);
			
			// Conference rows are keyed by the pair (leagueID, conferenceID) in intdata[0] and
			// intdata[1], with the name in stringdata[0].
			if (queryResults.Count > 0){

				tableArrayTabNum = 1;
				ui.dataTable[tableArrayTabNum].name = "allconferences";
				ui.dataTable[tableArrayTabNum].numrows = queryResults.Count;
				ui.dataTable[tableArrayTabNum].selectedRow = 0;
				ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];

				for (int j=0; j<queryResults.Count; j++){
					ArrayList item = new ArrayList();
					item = (ArrayList)queryResults[j];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata = new int[2];
					ui.dataTable[tableArrayTabNum].dataRow[j].stringdata = new string[1];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[0] = Convert.ToInt32(item[0].ToString()); 
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[1] = Convert.ToInt32(item[1].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].stringdata[0] = item[2].ToString();
				}
			}
			
			// all divisions ...
			tempstring = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			queryResults = new ArrayList();
			queryResults = ui.db.BasicQueryReturnArrayList(tempstring);
			
			// Division rows are keyed by the triple (leagueID, conferenceID, divisionID) in
			// intdata[0] to intdata[2], with the name in stringdata[0].
			if (queryResults.Count > 0){

				tableArrayTabNum = 2;
				ui.dataTable[tableArrayTabNum].name = "alldivisions";
				ui.dataTable[tableArrayTabNum].numrows = queryResults.Count;
				ui.dataTable[tableArrayTabNum].selectedRow = 0;
				ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];

				for (int j=0; j<queryResults.Count; j++){
					ArrayList item = new ArrayList();
					item = (ArrayList)queryResults[j];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata = new int[3];
					ui.dataTable[tableArrayTabNum].dataRow[j].stringdata = new string[1];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[0] = Convert.ToInt32(item[0].ToString()); 
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[1] = Convert.ToInt32(item[1].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[2] = Convert.ToInt32(item[2].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].stringdata[0] = item[3].ToString();
				}
			}

			
			// army ...
			tempstring = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			// The team query reads 52 columns for teamid = ui.userTeamID. Item indexes below
			// follow that SELECT order: for example, item[7] is stad_level, item[24] is flagfile
			// and item[51] is team_logo_file.
			queryResults = new ArrayList();
			queryResults = ui.db.BasicQueryReturnArrayList(tempstring);

			if (queryResults.Count>0){

				tableArrayTabNum = 3;
				ui.dataTable[tableArrayTabNum].name = "displayteams";
				ui.dataTable[tableArrayTabNum].numrows = queryResults.Count;
				ui.dataTable[tableArrayTabNum].selectedRow = 0;
				ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];
			
				for (int i=0; i<queryResults.Count; i++){
					ArrayList item = new ArrayList();
					item = (ArrayList)queryResults[i];
					// Each team row holds 33 ints, 15 floats, 11 strings and two textures.
					// textures[0] is the flag and textures[1] the logo. The intdata and floatdata
					// positions differ from the item positions, so a change to the SELECT must be
					// mirrored in both places.
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata = new int[33];
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata = new float[15];
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata = new string[11];
					ui.dataTable[tableArrayTabNum].dataRow[i].textures = new Texture2D[2];

					// Both texture slots start null. The title header tests textures[1] for null
					// to choose between logo and flag, so that test reflects only the load done on
					// this visit.
					for (int m=0; m<ui.dataTable[tableArrayTabNum].dataRow[i].textures.Length; m++){
						ui.dataTable[tableArrayTabNum].dataRow[i].textures[m] = null;
						Resources.UnloadUnusedAssets();
					}

					// intdata[0] to intdata[3] hold the team's IDs in query order. The league,
					// conference and division IDs are the keys used for the name lookups below.
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = Convert.ToInt32(item[0].ToString()); // teamID
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[1] = Convert.ToInt32(item[1].ToString()); // leagueID
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[2] = Convert.ToInt32(item[2].ToString()); // conferenceID
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[3] = Convert.ToInt32(item[3].ToString()); // divisionID
					// The eight facility levels item[7] to item[14] map to intdata[4] to
					// intdata[11], three places lower than their column index.
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[4] = Convert.ToInt32(item[7].ToString()); // stadium level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[5] = Convert.ToInt32(item[8].ToString()); // members level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[6] = Convert.ToInt32(item[9].ToString()); // training level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[7] = Convert.ToInt32(item[10].ToString()); // gym level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[8] = Convert.ToInt32(item[11].ToString()); // scouting level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[9] = Convert.ToInt32(item[12].ToString()); // academy level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[10] = Convert.ToInt32(item[13].ToString()); // medical level 
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[11] = Convert.ToInt32(item[14].ToString()); // marketing level
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[13] = Convert.ToInt32(item[21].ToString()); // coachid
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[14] = Convert.ToInt32(item[22].ToString()); // flag style
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[15] = Convert.ToInt32(item[23].ToString()); // flagfromfile
					// The time-remaining and direction columns item[34] to item[49] map to
					// intdata[16] to intdata[31], an offset of 18. selected_squad_num ends in
					// intdata[32], which the squad query further down reads from row 0 of this
					// table.
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[16] = Convert.ToInt32(item[34].ToString()); // stad_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[17] = Convert.ToInt32(item[35].ToString()); // members_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[18] = Convert.ToInt32(item[36].ToString()); // training_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[19] = Convert.ToInt32(item[37].ToString()); // gym_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[20] = Convert.ToInt32(item[38].ToString()); // scouting_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[21] = Convert.ToInt32(item[39].ToString()); // academy_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[22] = Convert.ToInt32(item[40].ToString()); // medical_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[23] = Convert.ToInt32(item[41].ToString()); // maarketing_alter_time_rem
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[24] = Convert.ToInt32(item[42].ToString()); // stad_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[25] = Convert.ToInt32(item[43].ToString()); // members_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[26] = Convert.ToInt32(item[44].ToString()); // training_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[27] = Convert.ToInt32(item[45].ToString()); // gym_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[28] = Convert.ToInt32(item[46].ToString()); // scouting_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[29] = Convert.ToInt32(item[47].ToString()); // academy_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[30] = Convert.ToInt32(item[48].ToString()); // medical_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[31] = Convert.ToInt32(item[49].ToString()); // maarketing_alter_direction
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[32] = Convert.ToInt32(item[50].ToString()); // selected_squad_num
					
					// stringdata[10] keeps the logo filename so the Resources path can be built
					// from it.
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[10] = item[51].ToString();  // team logo filename
					
					// The logo is looked up under Resources "teamlogos/" by the stored filename.
					// If no asset has that name, textures[1] stays null and the header draws the
					// flag instead.
					if (Resources.Load("teamlogos/" + ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[10])!=null){
						ui.dataTable[tableArrayTabNum].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[10]) as Texture2D;
					}	
					
					
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[12] = 1; // whatever - was used for temp purposes, but dont know
					
					// floatdata[0] to floatdata[4] hold the five ratings and floatdata[5] the
					// initial funds. floatdata[6] to floatdata[14] hold three RGB triples that
					// become the generated flag colours.
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[0] = Convert.ToSingle(item[15].ToString()); // team overall
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[1] = Convert.ToSingle(item[16].ToString()); // forwards overall
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[2] = Convert.ToSingle(item[17].ToString()); // backs overall
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[3] = Convert.ToSingle(item[18].ToString()); // scrum overall
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[4] = Convert.ToSingle(item[19].ToString()); // lineout overall
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[5] = Convert.ToSingle(item[6].ToString()); // init funds
					// Each triple is passed channel by channel into UnityEngine.Color with alpha
					// fixed at 1. The stored values are therefore used directly as Color
					// components.
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[6] = Convert.ToSingle(item[25].ToString()); // primary colours
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[7] = Convert.ToSingle(item[26].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[8] = Convert.ToSingle(item[27].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[9] = Convert.ToSingle(item[28].ToString()); // secondary colours
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[10] = Convert.ToSingle(item[29].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[11] = Convert.ToSingle(item[30].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[12] = Convert.ToSingle(item[31].ToString()); // tertiary colours
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[13] = Convert.ToSingle(item[32].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[14] = Convert.ToSingle(item[33].ToString());
					
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = item[4].ToString(); // city
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[1] = item[5].ToString(); // name
					// The initial funds are kept twice: as a float in floatdata[5] and as a
					// display string built by floatToCurrencyString with argument 2.
					float tempfloat = Convert.ToSingle(item[6].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[2] = floatToCurrencyString(tempfloat,2); // init funds

					// stringdata[3] to stringdata[5] start empty and are filled by the name
					// lookups below. A team whose IDs match no row keeps an empty string there.
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[3] = string.Empty; // all competition string
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[4] = string.Empty;  // conference string
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[5] = string.Empty;  // division string
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[6] = item[20].ToString(); // country
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[7] = string.Empty; //coachid
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[8] = string.Empty; //stadium name (will get it in further queries)
					// stringdata[9] keeps the flag filename. It is appended to ui.currGamePath
					// plus "images/" when looking for a flag file.
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[9] = item[24].ToString();
				
					// The competition slot is found by its name rather than assumed to be slot 0.
					// tempint defaults to 0 when no slot carries the name.
					tempint = 0;
					for (int j=0; j<ui.dataTable.Length; j++){
						if (ui.dataTable[j].name == "allcomps"){
							tempint = j;
							break;
						}
					}

					// Example: a team with leagueID 3 takes stringdata[3] from the first
					// "allcomps" row whose intdata[0] is 3. The scan stops at that first match.
					for (int j=0; j<ui.dataTable[tempint].numrows; j++){
						if (ui.dataTable[tempint].dataRow[j].intdata[0] == ui.dataTable[tableArrayTabNum].dataRow[i].intdata[1]){
							ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[3] = ui.dataTable[tempint].dataRow[j].stringdata[0]; //comp (well leagye in SQL language) name
							break;
						}
					}
				
					tempint = 0;
					for (int j=0; j<ui.dataTable.Length; j++){
						if (ui.dataTable[j].name == "allconferences"){
							tempint = j;
							break;
						}
					}

					// A conference name is taken only when both leagueID and conferenceID match.
					// This means the same conferenceID can appear under different leagues without
					// clashing.
					for (int j=0; j<ui.dataTable[tempint].numrows; j++){
						if (ui.dataTable[tempint].dataRow[j].intdata[0] == ui.dataTable[tableArrayTabNum].dataRow[i].intdata[1] && ui.dataTable[tempint].dataRow[j].intdata[1] == ui.dataTable[tableArrayTabNum].dataRow[i].intdata[2]){
							ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[4] = ui.dataTable[tempint].dataRow[j].stringdata[0]; //comp (well leagye in SQL language) name
							break;
						}
					}

					tempint = 0;
					for (int j=0; j<ui.dataTable.Length; j++){
						if (ui.dataTable[j].name == "alldivisions"){
							tempint = j;
							break;
						}
					}

					// A division name needs all three IDs to match: league, conference and
					// division.
					for (int j=0; j<ui.dataTable[tempint].numrows; j++){
						if (ui.dataTable[tempint].dataRow[j].intdata[0] == ui.dataTable[tableArrayTabNum].dataRow[i].intdata[1] && ui.dataTable[tempint].dataRow[j].intdata[1] == ui.dataTable[tableArrayTabNum].dataRow[i].intdata[2] && ui.dataTable[tempint].dataRow[j].intdata[2] == ui.dataTable[tableArrayTabNum].dataRow[i].intdata[3]){
							ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[5] = ui.dataTable[tempint].dataRow[j].stringdata[0]; //comp (well leagye in SQL language) name
							break;
						}
					}

					bool logoexists = false;
					logoexists = true;
					if (logoexists){
						ui.dataTable[tableArrayTabNum].dataRow[i].intdata[12] = 1;
					}
					else{
						ui.dataTable[tableArrayTabNum].dataRow[i].intdata[12] = 0;
					}
					
					//loading flag ..
					bool perFormanceCheck3 = false; //temp thing to play around with performance
					perFormanceCheck3 = true;

					if (perFormanceCheck3){

					//else, generate pics at runtime

					bool flagexists = false;
					// The flag file path is ui.currGamePath + "images/" + the stored flag
					// filename. It is tried only when flagfromfile (intdata[15]) is 1 and
					// File.Exists finds the file.
					string tempstring21 = ui.currGamePath + "images/" + ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[9];

					if (ui.dataTable[tableArrayTabNum].dataRow[i].intdata[15]==1 && File.Exists(tempstring21) ){
						flagexists = true;
						Debug.Log(tempstring21);

						string tempstring9 = "file:///";
						WWW tempwww = new WWW(tempstring9 + tempstring21);

						// The wait polls isDone with 1 ms sleeps on the calling thread and stops
						// once the summed sleep reaches 100. Because time spent outside Sleep is
						// not counted, the real wait can exceed 100 ms.
						int timeoutlimit = 100; //approx (in MS, depends on sleep below)
						int timer1 = 0;
						while (!tempwww.isDone && timer1 < timeoutlimit){
							int localsleepval = 1; // MS
							System.Threading.Thread.Sleep(localsleepval);
							timer1 = timer1 + localsleepval;
						}

						// A finished load supplies the flag texture. An unfinished one clears
						// flagexists, so the generated flag below is used instead.
						if (tempwww.isDone){
							ui.dataTable[tableArrayTabNum].dataRow[i].textures[0] = tempwww.texture;
						}
						else{
							flagexists = false;
						}
					}

					// The flag is generated when flagfromfile is not 1, when the file is missing,
					// or when the load did not finish in time. GenerateTeamFlag receives the style
					// from intdata[14] and the three colours built from floatdata[6] to
					// floatdata[14].
					if (!flagexists){
						int style = ui.dataTable[tableArrayTabNum].dataRow[i].intdata[14];
						
						Color primarycolor = new Color(ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[6],ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[7],ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[8],1f);
						Color secondarycolor = new Color(ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[9],ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[10],ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[11],1f);
						Color tertiarycolor = new Color(ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[12],ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[13],ui.dataTable[tableArrayTabNum].dataRow[i].floatdata[14],1f);
					
						ui.dataTable[tableArrayTabNum].dataRow[i].textures[0] = GenerateTeamFlag(style,primarycolor,secondarycolor,tertiarycolor,true);
					}
					}
				}
				
				// now finding the selected number of team rows..
				for (int i=0; i<ui.dataTable[tableArrayTabNum].numrows; i++){
					if (ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] == ui.userTeamID){
						ui.dataTable[tableArrayTabNum].selectedRow = i;
						break;
					}
				}
		
			}

			// all players of the user's team ...
			string playerColumns = "playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining";
			// Live games append hi and hf, which land at item[279] and item[280] after the 279
			// base columns (indexes 0 to 278). Both are read only when ui.isLiveGame is set.
			if (ui.isLiveGame){
				playerColumns = playerColumns + ", hi, hf";
			}
			// ORDER BY surname makes row 0 the first surname alphabetically. That row is the
			// default selection when no remembered player is found.
			tempstring = "SELECT " + playerColumns + " FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
			queryResults = new ArrayList();
			queryResults = ui.db.BasicQueryReturnArrayList(tempstring);

			// The player table always uses slot 0 under the name "playertable". numPlayers 0 with
			// selectedRow -1 marks an empty team, and the exit code tests selectedRow >= 0 before
			// reading a player.
			int playerTableNum = 0;
			ui.playerTable[playerTableNum].name = "playertable";
			ui.playerTable[playerTableNum].numPlayers = 0;
			ui.playerTable[playerTableNum].selectedRow = -1;

			if (queryResults.Count > 0){
				// With rows returned, the players array is rebuilt at the query's size and
				// selection starts on row 0.
				ui.playerTable[playerTableNum].numPlayers = queryResults.Count;
				ui.playerTable[playerTableNum].players = new playerData[ui.playerTable[playerTableNum].numPlayers];
				ui.playerTable[playerTableNum].selectedRow = 0;

				// players refers to the same array stored in ui.playerTable. Writes through
				// players[i] therefore fill the shared table in place, even for fields of nested
				// members.
				playerData[] players = ui.playerTable[playerTableNum].players;

				for (int i=0; i<ui.playerTable[playerTableNum].numPlayers; i++){
					ArrayList item = new ArrayList();
					item = (ArrayList)queryResults[i];

					// item[1] (teamid) is selected but not stored on the player; the fields are
					// read from item[0] and then item[2] onward.
					players[i].ID = Convert.ToInt32(item[0].ToString());
					players[i].firstname = item[2].ToString();
					players[i].lastname = item[3].ToString();
					players[i].trycelebration = Convert.ToInt32(item[4].ToString());

					// current attributes
					players[i].attributes.age = Convert.ToInt32(item[5].ToString());
					players[i].attributes.height = Convert.ToSingle(item[6].ToString());
					players[i].attributes.weight = Convert.ToSingle(item[7].ToString());
					players[i].attributes.speed = Convert.ToSingle(item[8].ToString());
					players[i].attributes.acceleration = Convert.ToSingle(item[9].ToString());
					players[i].attributes.awareness = Convert.ToSingle(item[10].ToString());
					players[i].attributes.discipline = Convert.ToSingle(item[11].ToString());
					players[i].attributes.fitness = Convert.ToSingle(item[12].ToString());
					players[i].attributes.tackling = Convert.ToSingle(item[13].ToString());
					players[i].attributes.agility = Convert.ToSingle(item[14].ToString());
					players[i].attributes.elusiveness = Convert.ToSingle(item[15].ToString());
					players[i].attributes.fend = Convert.ToSingle(item[16].ToString());
					players[i].attributes.breaktackle = Convert.ToSingle(item[17].ToString());
					players[i].attributes.strength = Convert.ToSingle(item[18].ToString());
					players[i].attributes.handling = Convert.ToSingle(item[19].ToString());
					players[i].attributes.highball = Convert.ToSingle(item[20].ToString());
					players[i].attributes.lineoutjumping = Convert.ToSingle(item[21].ToString());
					players[i].attributes.lineoutthrow = Convert.ToSingle(item[22].ToString());
					players[i].attributes.rucking = Convert.ToSingle(item[23].ToString());
					players[i].attributes.scrummaging = Convert.ToSingle(item[24].ToString());
					players[i].attributes.form = Convert.ToSingle(item[25].ToString());
					players[i].attributes.passing = Convert.ToSingle(item[26].ToString());
					players[i].attributes.kicking = Convert.ToSingle(item[27].ToString());
					players[i].attributes.goalkicking = Convert.ToSingle(item[28].ToString());
					players[i].attributes.finesse = Convert.ToSingle(item[29].ToString());
					players[i].attributes.injury = Convert.ToSingle(item[30].ToString());
					players[i].attributes.offloads = Convert.ToSingle(item[31].ToString());
					players[i].attributes.bodyfat = Convert.ToSingle(item[32].ToString());
					players[i].attributes.leadership = Convert.ToSingle(item[33].ToString());

					// initial attributes
					players[i].attributesInit.age = Convert.ToInt32(item[34].ToString());
					players[i].attributesInit.height = Convert.ToSingle(item[35].ToString());
					players[i].attributesInit.weight = Convert.ToSingle(item[36].ToString());
					players[i].attributesInit.speed = Convert.ToSingle(item[37].ToString());
					players[i].attributesInit.acceleration = Convert.ToSingle(item[38].ToString());
					players[i].attributesInit.awareness = Convert.ToSingle(item[39].ToString());
					players[i].attributesInit.discipline = Convert.ToSingle(item[40].ToString());
					players[i].attributesInit.fitness = Convert.ToSingle(item[41].ToString());
					players[i].attributesInit.tackling = Convert.ToSingle(item[42].ToString());
					players[i].attributesInit.agility = Convert.ToSingle(item[43].ToString());
					players[i].attributesInit.elusiveness = Convert.ToSingle(item[44].ToString());
					players[i].attributesInit.fend = Convert.ToSingle(item[45].ToString());
					players[i].attributesInit.breaktackle = Convert.ToSingle(item[46].ToString());
					players[i].attributesInit.strength = Convert.ToSingle(item[47].ToString());
					players[i].attributesInit.handling = Convert.ToSingle(item[48].ToString());
					players[i].attributesInit.highball = Convert.ToSingle(item[49].ToString());
					players[i].attributesInit.lineoutjumping = Convert.ToSingle(item[50].ToString());
					players[i].attributesInit.lineoutthrow = Convert.ToSingle(item[51].ToString());
					players[i].attributesInit.rucking = Convert.ToSingle(item[52].ToString());
					players[i].attributesInit.scrummaging = Convert.ToSingle(item[53].ToString());
					players[i].attributesInit.form = Convert.ToSingle(item[54].ToString());
					players[i].attributesInit.passing = Convert.ToSingle(item[55].ToString());
					players[i].attributesInit.kicking = Convert.ToSingle(item[56].ToString());
					players[i].attributesInit.goalkicking = Convert.ToSingle(item[57].ToString());
					players[i].attributesInit.finesse = Convert.ToSingle(item[58].ToString());
					players[i].attributesInit.injury = Convert.ToSingle(item[59].ToString());
					players[i].attributesInit.offloads = Convert.ToSingle(item[60].ToString());
					players[i].attributesInit.bodyfat = Convert.ToSingle(item[61].ToString());
					players[i].attributesInit.leadership = Convert.ToSingle(item[62].ToString());

					// item[63] to item[83] hold ratings, contract and training settings and role
					// ratings. The four training settings read here are matched against the option
					// tables built below when each row is drawn.
					players[i].ovr = Convert.ToSingle(item[63].ToString());
					players[i].emv = Convert.ToSingle(item[64].ToString());
					players[i].country = item[65].ToString();
					players[i].reitrementAge = Convert.ToInt32(item[66].ToString());
					players[i].prefposID = Convert.ToInt32(item[67].ToString());
					players[i].contractrenewsetting = Convert.ToInt32(item[68].ToString());
					players[i].contractweeksremaining = Convert.ToInt32(item[69].ToString());
					// physicaltrainingsetting, skilltrainingsetting, focustrainingsetting and
					// weighttrainingsetting are values that correspond to intdata[0] of the option
					// tables.
					players[i].physicaltrainingsetting = Convert.ToInt32(item[70].ToString());
					players[i].skilltrainingsetting = Convert.ToInt32(item[71].ToString());
					players[i].focustrainingsetting = Convert.ToInt32(item[72].ToString());
					players[i].weighttrainingsetting = Convert.ToInt32(item[73].ToString());
					players[i].weeklypay = Convert.ToSingle(item[74].ToString());
					players[i].listedfortransfer = Convert.ToInt32(item[75].ToString());
					players[i].spaceAttackOVR = Convert.ToSingle(item[76].ToString());
					players[i].powerAttackOVR = Convert.ToSingle(item[77].ToString());
					players[i].defenseOVR = Convert.ToSingle(item[78].ToString());
					players[i].playmakerOVR = Convert.ToSingle(item[79].ToString());
					players[i].superbootOVR = Convert.ToSingle(item[80].ToString());
					players[i].ruckOVR = Convert.ToSingle(item[81].ToString());
					players[i].scrumOVR = Convert.ToSingle(item[82].ToString());
					players[i].lineoutOVR = Convert.ToSingle(item[83].ToString());

					// appearance
					players[i].appearance.skinColor = Convert.ToInt32(item[84].ToString());
					players[i].appearance.baseNum = Convert.ToInt32(item[85].ToString());
					players[i].appearance.face = Convert.ToInt32(item[86].ToString());
					players[i].appearance.lips = Convert.ToInt32(item[87].ToString());
					players[i].appearance.lipsPosVert = Convert.ToSingle(item[88].ToString());
					players[i].appearance.ears = Convert.ToInt32(item[89].ToString());
					players[i].appearance.eyeColor = Convert.ToInt32(item[90].ToString());
					players[i].appearance.eyes = Convert.ToInt32(item[91].ToString());
					players[i].appearance.eyesPosVert = Convert.ToSingle(item[92].ToString());
					players[i].appearance.eyebrows = Convert.ToInt32(item[93].ToString());
					players[i].appearance.nose = Convert.ToInt32(item[94].ToString());
					players[i].appearance.nosePosVert = Convert.ToSingle(item[95].ToString());
					players[i].appearance.hasHair = Convert.ToInt32(item[96].ToString());
					players[i].appearance.hairColor = Convert.ToInt32(item[97].ToString());
					players[i].appearance.hair = Convert.ToInt32(item[98].ToString());
					players[i].appearance.wrinkles = Convert.ToInt32(item[99].ToString());
					players[i].appearance.stubble = Convert.ToInt32(item[100].ToString());
					players[i].appearance.beard = Convert.ToInt32(item[101].ToString());

					// current season stats
					players[i].statsCurrSeason.P = Convert.ToUInt16(item[102].ToString());
					// All other stat fields go through Convert.ToUInt16. It throws an
					// OverflowException for negative values or values above 65535, so a stored
					// value outside that range stops the load.
					players[i].statsCurrSeason.MIN = Convert.ToUInt16(item[103].ToString());
					players[i].statsCurrSeason.CR = Convert.ToUInt16(item[104].ToString());
					players[i].statsCurrSeason.RM = Convert.ToInt32(item[105].ToString());
					players[i].statsCurrSeason.DB = Convert.ToUInt16(item[106].ToString());
					players[i].statsCurrSeason.T = Convert.ToUInt16(item[107].ToString());
					players[i].statsCurrSeason.TM = Convert.ToUInt16(item[108].ToString());
					players[i].statsCurrSeason.TA = Convert.ToUInt16(item[109].ToString());
					players[i].statsCurrSeason.PO = Convert.ToUInt16(item[110].ToString());
					players[i].statsCurrSeason.PT = Convert.ToUInt16(item[111].ToString());
					players[i].statsCurrSeason.IT = Convert.ToUInt16(item[112].ToString());
					players[i].statsCurrSeason.FP = Convert.ToUInt16(item[113].ToString());
					players[i].statsCurrSeason.O = Convert.ToUInt16(item[114].ToString());
					players[i].statsCurrSeason.RJ = Convert.ToUInt16(item[115].ToString());
					players[i].statsCurrSeason.RJQ = Convert.ToUInt16(item[116].ToString());
					players[i].statsCurrSeason.TF = Convert.ToUInt16(item[117].ToString());
					players[i].statsCurrSeason.TC = Convert.ToUInt16(item[118].ToString());
					players[i].statsCurrSeason.PF = Convert.ToUInt16(item[119].ToString());
					players[i].statsCurrSeason.PC = Convert.ToUInt16(item[120].ToString());
					players[i].statsCurrSeason.HE = Convert.ToUInt16(item[121].ToString());
					players[i].statsCurrSeason.CS = Convert.ToUInt16(item[122].ToString());
					players[i].statsCurrSeason.CA = Convert.ToUInt16(item[123].ToString());
					players[i].statsCurrSeason.PS = Convert.ToUInt16(item[124].ToString());
					players[i].statsCurrSeason.PA = Convert.ToUInt16(item[125].ToString());
					players[i].statsCurrSeason.DG = Convert.ToUInt16(item[126].ToString());
					players[i].statsCurrSeason.TR = Convert.ToUInt16(item[127].ToString());
					players[i].statsCurrSeason.A = Convert.ToUInt16(item[128].ToString());
					players[i].statsCurrSeason.PTS = Convert.ToUInt16(item[129].ToString());
					players[i].statsCurrSeason.LJA = Convert.ToUInt16(item[130].ToString());
					players[i].statsCurrSeason.LJD = Convert.ToUInt16(item[131].ToString());
					players[i].statsCurrSeason.LTA = Convert.ToUInt16(item[132].ToString());
					players[i].statsCurrSeason.LTD = Convert.ToUInt16(item[133].ToString());
					players[i].statsCurrSeason.LCA = Convert.ToUInt16(item[134].ToString());
					players[i].statsCurrSeason.LCD = Convert.ToUInt16(item[135].ToString());
					players[i].statsCurrSeason.LHA = Convert.ToUInt16(item[136].ToString());
					players[i].statsCurrSeason.LHD = Convert.ToUInt16(item[137].ToString());
					players[i].statsCurrSeason.LTO = Convert.ToUInt16(item[138].ToString());
					players[i].statsCurrSeason.LT = Convert.ToUInt16(item[139].ToString());
					players[i].statsCurrSeason.NS = Convert.ToUInt16(item[140].ToString());
					players[i].statsCurrSeason.SPA = Convert.ToUInt16(item[141].ToString());
					players[i].statsCurrSeason.SPD = Convert.ToUInt16(item[142].ToString());
					players[i].statsCurrSeason.PR = Convert.ToSingle(item[143].ToString());

					// all seasons stats
					players[i].statsAllSeasons.P = Convert.ToUInt16(item[144].ToString());
					players[i].statsAllSeasons.MIN = Convert.ToUInt16(item[145].ToString());
					players[i].statsAllSeasons.CR = Convert.ToUInt16(item[146].ToString());
					players[i].statsAllSeasons.RM = Convert.ToInt32(item[147].ToString());
					players[i].statsAllSeasons.DB = Convert.ToUInt16(item[148].ToString());
					players[i].statsAllSeasons.T = Convert.ToUInt16(item[149].ToString());
					players[i].statsAllSeasons.TM = Convert.ToUInt16(item[150].ToString());
					players[i].statsAllSeasons.TA = Convert.ToUInt16(item[151].ToString());
					players[i].statsAllSeasons.PO = Convert.ToUInt16(item[152].ToString());
					players[i].statsAllSeasons.PT = Convert.ToUInt16(item[153].ToString());
					players[i].statsAllSeasons.IT = Convert.ToUInt16(item[154].ToString());
					players[i].statsAllSeasons.FP = Convert.ToUInt16(item[155].ToString());
					players[i].statsAllSeasons.O = Convert.ToUInt16(item[156].ToString());
					players[i].statsAllSeasons.RJ = Convert.ToUInt16(item[157].ToString());
					players[i].statsAllSeasons.RJQ = Convert.ToUInt16(item[158].ToString());
					players[i].statsAllSeasons.TF = Convert.ToUInt16(item[159].ToString());
					players[i].statsAllSeasons.TC = Convert.ToUInt16(item[160].ToString());
					players[i].statsAllSeasons.PF = Convert.ToUInt16(item[161].ToString());
					players[i].statsAllSeasons.PC = Convert.ToUInt16(item[162].ToString());
					players[i].statsAllSeasons.HE = Convert.ToUInt16(item[163].ToString());
					players[i].statsAllSeasons.CS = Convert.ToUInt16(item[164].ToString());
					players[i].statsAllSeasons.CA = Convert.ToUInt16(item[165].ToString());
					players[i].statsAllSeasons.PS = Convert.ToUInt16(item[166].ToString());
					players[i].statsAllSeasons.PA = Convert.ToUInt16(item[167].ToString());
					players[i].statsAllSeasons.DG = Convert.ToUInt16(item[168].ToString());
					players[i].statsAllSeasons.TR = Convert.ToUInt16(item[169].ToString());
					players[i].statsAllSeasons.A = Convert.ToUInt16(item[170].ToString());
					players[i].statsAllSeasons.PTS = Convert.ToUInt16(item[171].ToString());
					players[i].statsAllSeasons.LJA = Convert.ToUInt16(item[172].ToString());
					players[i].statsAllSeasons.LJD = Convert.ToUInt16(item[173].ToString());
					players[i].statsAllSeasons.LTA = Convert.ToUInt16(item[174].ToString());
					players[i].statsAllSeasons.LTD = Convert.ToUInt16(item[175].ToString());
					players[i].statsAllSeasons.LCA = Convert.ToUInt16(item[176].ToString());
					players[i].statsAllSeasons.LCD = Convert.ToUInt16(item[177].ToString());
					players[i].statsAllSeasons.LHA = Convert.ToUInt16(item[178].ToString());
					players[i].statsAllSeasons.LHD = Convert.ToUInt16(item[179].ToString());
					players[i].statsAllSeasons.LTO = Convert.ToUInt16(item[180].ToString());
					players[i].statsAllSeasons.LT = Convert.ToUInt16(item[181].ToString());
					players[i].statsAllSeasons.NS = Convert.ToUInt16(item[182].ToString());
					players[i].statsAllSeasons.SPA = Convert.ToUInt16(item[183].ToString());
					players[i].statsAllSeasons.SPD = Convert.ToUInt16(item[184].ToString());
					players[i].statsAllSeasons.PR = Convert.ToSingle(item[185].ToString());

					// international stats
					players[i].statsInternational.P = Convert.ToUInt16(item[186].ToString());
					players[i].statsInternational.MIN = Convert.ToUInt16(item[187].ToString());
					players[i].statsInternational.CR = Convert.ToUInt16(item[188].ToString());
					players[i].statsInternational.RM = Convert.ToInt32(item[189].ToString());
					players[i].statsInternational.DB = Convert.ToUInt16(item[190].ToString());
					players[i].statsInternational.T = Convert.ToUInt16(item[191].ToString());
					players[i].statsInternational.TM = Convert.ToUInt16(item[192].ToString());
					players[i].statsInternational.TA = Convert.ToUInt16(item[193].ToString());
					players[i].statsInternational.PO = Convert.ToUInt16(item[194].ToString());
					players[i].statsInternational.PT = Convert.ToUInt16(item[195].ToString());
					players[i].statsInternational.IT = Convert.ToUInt16(item[196].ToString());
					players[i].statsInternational.FP = Convert.ToUInt16(item[197].ToString());
					players[i].statsInternational.O = Convert.ToUInt16(item[198].ToString());
					players[i].statsInternational.RJ = Convert.ToUInt16(item[199].ToString());
					players[i].statsInternational.RJQ = Convert.ToUInt16(item[200].ToString());
					players[i].statsInternational.TF = Convert.ToUInt16(item[201].ToString());
					players[i].statsInternational.TC = Convert.ToUInt16(item[202].ToString());
					players[i].statsInternational.PF = Convert.ToUInt16(item[203].ToString());
					players[i].statsInternational.PC = Convert.ToUInt16(item[204].ToString());
					players[i].statsInternational.HE = Convert.ToUInt16(item[205].ToString());
					players[i].statsInternational.CS = Convert.ToUInt16(item[206].ToString());
					players[i].statsInternational.CA = Convert.ToUInt16(item[207].ToString());
					players[i].statsInternational.PS = Convert.ToUInt16(item[208].ToString());
					players[i].statsInternational.PA = Convert.ToUInt16(item[209].ToString());
					players[i].statsInternational.DG = Convert.ToUInt16(item[210].ToString());
					players[i].statsInternational.TR = Convert.ToUInt16(item[211].ToString());
					players[i].statsInternational.A = Convert.ToUInt16(item[212].ToString());
					players[i].statsInternational.PTS = Convert.ToUInt16(item[213].ToString());
					players[i].statsInternational.LJA = Convert.ToUInt16(item[214].ToString());
					players[i].statsInternational.LJD = Convert.ToUInt16(item[215].ToString());
					players[i].statsInternational.LTA = Convert.ToUInt16(item[216].ToString());
					players[i].statsInternational.LTD = Convert.ToUInt16(item[217].ToString());
					players[i].statsInternational.LCA = Convert.ToUInt16(item[218].ToString());
					players[i].statsInternational.LCD = Convert.ToUInt16(item[219].ToString());
					players[i].statsInternational.LHA = Convert.ToUInt16(item[220].ToString());
					players[i].statsInternational.LHD = Convert.ToUInt16(item[221].ToString());
					players[i].statsInternational.LTO = Convert.ToUInt16(item[222].ToString());
					players[i].statsInternational.LT = Convert.ToUInt16(item[223].ToString());
					players[i].statsInternational.NS = Convert.ToUInt16(item[224].ToString());
					players[i].statsInternational.SPA = Convert.ToUInt16(item[225].ToString());
					players[i].statsInternational.SPD = Convert.ToUInt16(item[226].ToString());
					players[i].statsInternational.PR = Convert.ToSingle(item[227].ToString());

					// single game highs
					players[i].statsSingleGameHigh.P = Convert.ToUInt16(item[228].ToString());
					players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(item[229].ToString());
					players[i].statsSingleGameHigh.CR = Convert.ToUInt16(item[230].ToString());
					players[i].statsSingleGameHigh.RM = Convert.ToInt32(item[231].ToString());
					players[i].statsSingleGameHigh.DB = Convert.ToUInt16(item[232].ToString());
					players[i].statsSingleGameHigh.T = Convert.ToUInt16(item[233].ToString());
					players[i].statsSingleGameHigh.TM = Convert.ToUInt16(item[234].ToString());
					players[i].statsSingleGameHigh.TA = Convert.ToUInt16(item[235].ToString());
					players[i].statsSingleGameHigh.PO = Convert.ToUInt16(item[236].ToString());
					players[i].statsSingleGameHigh.PT = Convert.ToUInt16(item[237].ToString());
					players[i].statsSingleGameHigh.IT = Convert.ToUInt16(item[238].ToString());
					players[i].statsSingleGameHigh.FP = Convert.ToUInt16(item[239].ToString());
					players[i].statsSingleGameHigh.O = Convert.ToUInt16(item[240].ToString());
					players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(item[241].ToString());
					players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(item[242].ToString());
					players[i].statsSingleGameHigh.TF = Convert.ToUInt16(item[243].ToString());
					players[i].statsSingleGameHigh.TC = Convert.ToUInt16(item[244].ToString());
					players[i].statsSingleGameHigh.PF = Convert.ToUInt16(item[245].ToString());
					players[i].statsSingleGameHigh.PC = Convert.ToUInt16(item[246].ToString());
					players[i].statsSingleGameHigh.HE = Convert.ToUInt16(item[247].ToString());
					players[i].statsSingleGameHigh.CS = Convert.ToUInt16(item[248].ToString());
					players[i].statsSingleGameHigh.CA = Convert.ToUInt16(item[249].ToString());
					players[i].statsSingleGameHigh.PS = Convert.ToUInt16(item[250].ToString());
					players[i].statsSingleGameHigh.PA = Convert.ToUInt16(item[251].ToString());
					players[i].statsSingleGameHigh.DG = Convert.ToUInt16(item[252].ToString());
					players[i].statsSingleGameHigh.TR = Convert.ToUInt16(item[253].ToString());
					players[i].statsSingleGameHigh.A = Convert.ToUInt16(item[254].ToString());
					players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(item[255].ToString());
					players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(item[256].ToString());
					players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(item[257].ToString());
					players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(item[258].ToString());
					players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(item[259].ToString());
					players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(item[260].ToString());
					players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(item[261].ToString());
					players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(item[262].ToString());
					players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(item[263].ToString());
					players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(item[264].ToString());
					players[i].statsSingleGameHigh.LT = Convert.ToUInt16(item[265].ToString());
					players[i].statsSingleGameHigh.NS = Convert.ToUInt16(item[266].ToString());
					players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(item[267].ToString());
					players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(item[268].ToString());
					players[i].statsSingleGameHigh.PR = Convert.ToSingle(item[269].ToString());

					// The training fractions, previous gains and their settings, image file and
					// injury fields fill the remaining columns item[270] to item[278].
					// injuryweeksremaining is read as a float.
					players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(item[270].ToString());
					players[i].uniqueTrainingFracSkills = Convert.ToSingle(item[271].ToString());
					players[i].physicalpreviousgain = Convert.ToSingle(item[272].ToString());
					players[i].physicalpreviousgainSetting = Convert.ToInt32(item[273].ToString());
					players[i].skillpreviousgain = Convert.ToSingle(item[274].ToString());
					players[i].skillpreviousgainSetting = Convert.ToInt32(item[275].ToString());
					// player_image_file names the Resources asset under "playerimages/150x150/"
					// that is tried before an avatar is generated.
					players[i].player_image_file = item[276].ToString();
					players[i].injurytype = Convert.ToInt32(item[277].ToString());
					players[i].injuryweeksremaining = Convert.ToSingle(item[278].ToString());

					// integrity hashes (live game only)
					players[i].hi = string.Empty;
					players[i].hf = string.Empty;
					players[i].tampered = false;

					if (ui.isLiveGame){
						players[i].hi = item[279].ToString();
						players[i].hf = item[280].ToString();

						// The hash recomputed for the player's ID must equal either stored value,
						// hi or hf. A player matching neither is flagged as tampered, and that
						// player's hf is not rewritten when the page saves.
						string playerHash = calcPlayerHash(players[i].ID);
						if (playerHash != players[i].hi && playerHash != players[i].hf){
							players[i].tampered = true;
							Debug.Log("tamper players");
						}
					}

					// Two five-slot int arrays are created zero-filled for every player.
					players[i].tempintarray1 = new int[5];
					for (int m=0; m<players[i].tempintarray1.Length; m++){
						players[i].tempintarray1[m] = 0;
					}

					players[i].tempintarray2 = new int[5];
					for (int m=0; m<players[i].tempintarray2.Length; m++){
						players[i].tempintarray2[m] = 0;
					}
				}

				// When initLastTrainingPlayerIDselected is set, it is cleared and the remembered
				// ID is seeded with row 0's player. The reselect loop below then lands on row 0.
				if (ui.initLastTrainingPlayerIDselected){
					ui.initLastTrainingPlayerIDselected = false;
					ui.lastTrainingPlayerIDselected = players[ui.playerTable[playerTableNum].selectedRow].ID;
				}

				// reselecting the player last chosen on the training pages..
				for (int i=0; i<ui.playerTable[playerTableNum].numPlayers; i++){
					if (players[i].ID == ui.lastTrainingPlayerIDselected){
						ui.playerTable[playerTableNum].selectedRow = i;
						break;
					}
				}

				// The previous avatar is dropped and unused assets unloaded before loading the new
				// one. This keeps only the avatar of the current selection in memory.
				curravatar = null;
				Resources.UnloadUnusedAssets();

				// The selected player's 150x150 image is loaded from Resources if it exists.
				// Otherwise GenerateAvatarTexNew builds one from that player's data.
				if (Resources.Load("playerimages/150x150/" + players[ui.playerTable[playerTableNum].selectedRow].player_image_file) != null){
					curravatar = Resources.Load("playerimages/150x150/" + players[ui.playerTable[playerTableNum].selectedRow].player_image_file) as Texture2D; 
				}
				else{
					curravatar = GenerateAvatarTexNew(players[ui.playerTable[playerTableNum].selectedRow]);
				}
			}

			// The four option tables map a stored setting value in intdata[0] to a localised label
			// in stringdata[0], and row order is display order. Physical values are 0, 1, 2, 5, 7,
			// 11 and 23, so lookups must search by value rather than index by it.
			tableArrayTabNum = 4;
			ui.dataTable[tableArrayTabNum].name = "physicaltrainingoptions";//intdata[0] is the enum value, stringdata[0] is the corresponding text
			ui.dataTable[tableArrayTabNum].numrows = 7;
			ui.dataTable[tableArrayTabNum].selectedRow = 0;
			ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];
		
			for (int i=0; i<ui.dataTable[tableArrayTabNum].numrows; i++){
				ui.dataTable[tableArrayTabNum].dataRow[i].intdata = new int[1];
				ui.dataTable[tableArrayTabNum].dataRow[i].stringdata = new string[1];

				// Each row index sets one value and label. Adding an option means raising numrows
				// and adding a branch for the new index.
				if (i==0){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 0; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if (i==1){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 1; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Speed");
				}
				if (i==2){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 2; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Acceleration");
				}
				if (i==3){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 5; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Fitness");
				}
				if (i==4){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 7; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Agility");
				}
				if (i==5){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 11; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Strength");
				}
				if (i==6){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 23; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Injury");
				}
			}


			
			// The skill table has 19 rows. Apart from 0 (None), its values never overlap the
			// physical table's values: they run from 3 (Awareness) to 26 (Leadership), skipping
			// the physical ones.
			tableArrayTabNum = 5;
			ui.dataTable[tableArrayTabNum].name = "skilltrainingoptions"; //intdata[0] is the enum value, stringdata[0] is the corresponding text
			ui.dataTable[tableArrayTabNum].numrows = 19;
			ui.dataTable[tableArrayTabNum].selectedRow = 0;
			ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];
		
			for (int i=0; i<ui.dataTable[tableArrayTabNum].numrows; i++){
				ui.dataTable[tableArrayTabNum].dataRow[i].intdata = new int[1];
				ui.dataTable[tableArrayTabNum].dataRow[i].stringdata = new string[1];

				if (i==0){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 0; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if (i==1){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 3; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				if (i==2){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 4; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				if (i==3){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 6; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				if (i==4){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 8; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if (i==5){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 9; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				if (i==6){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 10; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Break Tackle");
				}
				if (i==7){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 12; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				if (i==8){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 13; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("High ball");
				}
				if (i==9){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 14; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if (i==10){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 15; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if (i==11){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 16; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				if (i==12){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 17; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				if (i==13){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 19; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				if (i==14){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 20; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				if (i==15){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 21; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				if (i==16){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 22; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				if (i==17){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 24; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				if (i==18){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 26; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}

			}

			
			// The focus table repeats the skill table exactly, in the same values, labels and
			// order.
			tableArrayTabNum = 6;
			ui.dataTable[tableArrayTabNum].name = "focustrainingoptions"; //intdata[0] is the enum value, stringdata[0] is the corresponding text
			ui.dataTable[tableArrayTabNum].numrows = 19;
			ui.dataTable[tableArrayTabNum].selectedRow = 0;
			ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];
		
			for (int i=0; i<ui.dataTable[tableArrayTabNum].numrows; i++){
				ui.dataTable[tableArrayTabNum].dataRow[i].intdata = new int[1];
				ui.dataTable[tableArrayTabNum].dataRow[i].stringdata = new string[1];

				if (i==0){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 0; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if (i==1){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 3; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				if (i==2){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 4; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				if (i==3){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 6; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				if (i==4){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 8; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if (i==5){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 9; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				if (i==6){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 10; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Break Tackle");
				}
				if (i==7){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 12; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				if (i==8){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 13; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("High ball");
				}
				if (i==9){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 14; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if (i==10){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 15; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if (i==11){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 16; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				if (i==12){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 17; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				if (i==13){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 19; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				if (i==14){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 20; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				if (i==15){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 21; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				if (i==16){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 22; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				if (i==17){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 24; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				if (i==18){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 26; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}
			}

			
			// The weight table has three rows: 0 Maintain, 1 Loss and 2 Gain. It is the only
			// option table whose setting this page lets the user change, and the only setting
			// saved on exit.
			tableArrayTabNum = 7;
			ui.dataTable[tableArrayTabNum].name = "weighttrainingoptions"; //intdata[0] is the enum value, stringdata[0] is the corresponding text
			ui.dataTable[tableArrayTabNum].numrows = 3;
			ui.dataTable[tableArrayTabNum].selectedRow = 0;
			ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];
		
			for (int i=0; i<ui.dataTable[tableArrayTabNum].numrows; i++){
				ui.dataTable[tableArrayTabNum].dataRow[i].intdata = new int[1];
				ui.dataTable[tableArrayTabNum].dataRow[i].stringdata = new string[1];

				if (i==0){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 0; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Maintain");
				}
				if (i==1){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 1; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Loss");
				}
				if (i==2){
					ui.dataTable[tableArrayTabNum].dataRow[i].intdata[0] = 2; 
					ui.dataTable[tableArrayTabNum].dataRow[i].stringdata[0] = getLocalisedString("Gain");
				}
			}

			// players for this team

			int teamTableNum = -1;
			// The squad number defaults to 1. It is replaced by intdata[32] of row 0 of the team
			// table whenever a "displayteams" slot exists.
			int chosenSquadNum = 1;

			for (int i=0; i<ui.dataTable.Length; i++){
				if (ui.dataTable[i].name == "displayteams"){
					teamTableNum = i;
					break;
				}
			}

			if (teamTableNum > -1){
				chosenSquadNum = ui.dataTable[teamTableNum].dataRow[0].intdata[32];
			}

			// The squadselection row holds 23 player IDs in column order: captainID, the fifteen
			// position columns, then res1ID to res7ID. It is filtered by the user's team and the
			// chosen squad number.
			tempstring = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.userTeamID.ToString() + " AND squadnum = " + chosenSquadNum.ToString() + "; ";
			queryResults = new ArrayList();
			queryResults = ui.db.BasicQueryReturnArrayList(tempstring);
			
			if (queryResults.Count > 0){
				// The squad table takes the slot after the weight options. It is filled only when
				// the squad query returns rows.
				tableArrayTabNum++;	
				ui.dataTable[tableArrayTabNum].name = "teamsselectedsquad";
				ui.dataTable[tableArrayTabNum].numrows = queryResults.Count;
				ui.dataTable[tableArrayTabNum].selectedRow = 0;
				ui.dataTable[tableArrayTabNum].dataRow = new tableRow[ui.dataTable[tableArrayTabNum].numrows];

				for (int j=0; j<queryResults.Count; j++){
					ArrayList item = new ArrayList();
					item = (ArrayList)queryResults[j];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata = new int[23];
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[0] = Convert.ToInt32(item[0].ToString()); 
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[1] = Convert.ToInt32(item[1].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[2] = Convert.ToInt32(item[2].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[3] = Convert.ToInt32(item[3].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[4] = Convert.ToInt32(item[4].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[5] = Convert.ToInt32(item[5].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[6] = Convert.ToInt32(item[6].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[7] = Convert.ToInt32(item[7].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[8] = Convert.ToInt32(item[8].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[9] = Convert.ToInt32(item[9].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[10] = Convert.ToInt32(item[10].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[11] = Convert.ToInt32(item[11].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[12] = Convert.ToInt32(item[12].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[13] = Convert.ToInt32(item[13].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[14] = Convert.ToInt32(item[14].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[15] = Convert.ToInt32(item[15].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[16] = Convert.ToInt32(item[16].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[17] = Convert.ToInt32(item[17].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[18] = Convert.ToInt32(item[18].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[19] = Convert.ToInt32(item[19].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[20] = Convert.ToInt32(item[20].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[21] = Convert.ToInt32(item[21].ToString());
					ui.dataTable[tableArrayTabNum].dataRow[j].intdata[22] = Convert.ToInt32(item[22].ToString());
				}
					
				// Despite its name, chosenTeamID holds the index of the "playertable" slot in
				// ui.playerTable, or -1 if none exists.
				int chosenTeamID = -1;

				for (int i=0; i<ui.playerTable.Length; i++){
					if (ui.playerTable[i].name == "playertable"){
						chosenTeamID = i;
						break;
					}
				}

				if (chosenTeamID>-1){
					for (int j=0; j<ui.playerTable[chosenTeamID].numPlayers; j++){
						// Every player's tempSquadPosInt is reset to -1. It is then set to the
						// column index (1 to 22) where the player's ID appears in row 0 of the
						// squad table.
						ui.playerTable[chosenTeamID].players[j].tempSquadPosInt = -1;
					
						if (ui.playerTable[chosenTeamID].players[j].ID > 0){
							// Column 0 (captainID) is not scanned. If an ID appears in two
							// columns, the later column wins. Example: an ID found in lock4ID
							// gives tempSquadPosInt 4, which intToFieldPosString turns into the
							// row's position label.
							for (int i=1; i<=22; i++){
								if (ui.playerTable[chosenTeamID].players[j].ID == ui.dataTable[tableArrayTabNum].dataRow[0].intdata[i]){
									ui.playerTable[chosenTeamID].players[j].tempSquadPosInt = i; // (as 1=CAP and so on..)
								}
							}
						}
					}
				}
			}

			// A full garbage collection is forced once loading ends. This releases the query
			// ArrayLists and any replaced rows and textures.
			GC.Collect();
		}

		//-----------------------------------------------------------DRAWING SCREEN------------------------------------------------------
		int teamtableID = -1;
		// On every pass, each table is found by its name rather than by a fixed slot. An index
		// stays -1 when no slot has the name.
		for (int i=0; i<ui.dataTable.Length; i++){
			if (ui.dataTable[i].name == "displayteams"){
				teamtableID = i;
				break;
			}
		}

		int physicalTableID = -1;
		for (int i=0; i<ui.dataTable.Length; i++){
			if (ui.dataTable[i].name == "physicaltrainingoptions"){
				physicalTableID = i;
				break;
			}
		}

		int skillTableID = -1;
		for (int i=0; i<ui.dataTable.Length; i++){
			if (ui.dataTable[i].name == "skilltrainingoptions"){
				skillTableID = i;
				break;
			}
		}

		int focusTableID = -1;
		for (int i=0; i<ui.dataTable.Length; i++){
			if (ui.dataTable[i].name == "focustrainingoptions"){
				focusTableID = i;
				break;
			}
		}


		int weightTableID = -1;
		for (int i=0; i<ui.dataTable.Length; i++){
			if (ui.dataTable[i].name == "weighttrainingoptions"){
				weightTableID = i;
				break;
			}
		}

		int playerTableID = -1;
		for (int i=0; i<ui.playerTable.Length; i++){
			if (ui.playerTable[i].name == "playertable"){
				playerTableID = i;
				break;
			}
		}

		// The in-game background is drawn first. bgTex1 is then drawn at its native size, centred
		// horizontally at the top of the screen.
		GUI.DrawTexture(ui.bgImageRect,bgImageInGame);

		Rect temprect1 = new Rect();

		temprect1.width = bgTex1.width;
		temprect1.height = bgTex1.height;
		// Example: uiRect.x 0 and width 1000 with an 800 px texture gives x = 500 - 400 = 100.
		temprect1.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*temprect1.width;
		temprect1.y = 0f;	


		GUI.DrawTexture(temprect1,bgTex1);

		// The scroll view is widened to reach ui_design_width, so its vertical scrollbar sits
		// inside the design area.
		Rect tempect2 = ui.uiRect; //ensures scrollbarvisible is within bounds
		tempect2.width = ui_design_width - ui.uiRect.x;
		
		//start scrollview
		ui.scrollViewVector = GUI.BeginScrollView(tempect2, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

		// Everything up to EndScrollView is laid out in scroll-view coordinates. ui.tempsingle
		// carries the running y position from each draw helper to the next.
		ui.tempsingle = DrawGameMenus(0); // this one just gets start of horizontal line!
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		// draw title header;

		int tempimageint = 0;
		// The header shows the team logo when it loaded. Otherwise it shows the flag in
		// textures[0], with simpleDraw set to true.
		if (ui.dataTable[teamtableID].dataRow[ui.dataTable[teamtableID].selectedRow].textures[1] != null){
			tempimageint = 1;
		}

		bool simpleDraw = false;
		if (tempimageint == 0){
			simpleDraw = true;
		}

		// The header text is the team city and name from stringdata[0] and stringdata[1], plus the
		// localised "Season" and the season number read on entry.
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle,ref iconsTex[19],true,getLocalisedString("Weight Gain/Loss"),ref ui.dataTable[teamtableID].dataRow[ui.dataTable[teamtableID].selectedRow].textures[tempimageint],true,ui.dataTable[teamtableID].dataRow[ui.dataTable[teamtableID].selectedRow].stringdata[0] + " " + ui.dataTable[teamtableID].dataRow[ui.dataTable[teamtableID].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString(), 15, false,simpleDraw);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);
		
		DrawMenuShine();

		// squad tags

		ui.temprect.y = ui.tempsingle;
		// The squad tag strip is 35 px high, spans the UI width and has a 1 px red line along its
		// bottom edge.
		ui.temprect.height = 35f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect,genTex15);

		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2,redTex);

		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5f;
		ui.temprect2.width = 200f;

		// The strip's label shows the number of players loaded, followed by the localised
		// "Contracted players".
		GUI.Label(ui.temprect2, ui.playerTable[playerTableID].numPlayers.ToString() + " " + getLocalisedString("Contracted players"), "customStyle3");

		//---------------------------------TEAM PLAYERS------------------------------

		ui.temprect.y = ui.temprect.y + ui.temprect.height;

		// playerRect is the 30 px high row band. It moves down by one row, plus the card height
		// under the selected row, on each loop step.
		Rect playerRect = ui.temprect;
		playerRect.width = ui.uiRect.width;
		playerRect.height = 30f;
		playerRect.x = ui.uiRect.x;

		// At least 50 rows are drawn so the striped background fills the page for small squads.
		// Rows at or beyond numPlayers get only the stripe and divider.
		int numplayerloop = ui.playerTable[playerTableID].numPlayers;
		if (numplayerloop < 50){
			numplayerloop = 50;
		}

		for (int i=0; i<numplayerloop; i++){

			bool isPlayerCardDrawn = false;
			// The 225 px figure is only a placeholder. It is replaced by the measured card height
			// whenever the card is drawn under a row.
			float playerCardDrawnHeight = 225f; //initial estimate, to avoid presence of null values in browser

			// Odd and even rows alternate stripe textures. The selected row gets an extra overlay
			// on top.
			if (IsOdd(i)){
				GUI.DrawTexture(playerRect,genTex06);				
			}
			else{
				GUI.DrawTexture(playerRect,genTex05);
			}

			if (i == ui.playerTable[playerTableID].selectedRow){
				GUI.DrawTexture(playerRect,genTex22);
			}

			if (i<ui.playerTable[playerTableID].numPlayers){

				if (i == ui.playerTable[playerTableID].selectedRow){
					// The selection marker is a square 95% of the row height, 28.5 px for a 30 px
					// row, placed 4 px in and centred vertically.
					Rect temprect3 = playerRect;
					temprect3.height = 0.95f*temprect3.height;
					temprect3.width = temprect3.height;
					temprect3.x = temprect3.x + 4f;
					temprect3.y = temprect3.y + 0.5f*playerRect.height - 0.5f*temprect3.height;
					GUI.DrawTexture(temprect3,genTex16);
				}
				
				Rect temprect4 = playerRect;
				// Columns run left to right, each starting after the previous one's width plus a
				// gap, mostly 10 px. The name starts 37 px in, leaving room for the selection
				// marker.
				temprect4.x = temprect4.x + 37f;
				temprect4.width = 123f;
				GUI.Label(temprect4, ui.playerTable[playerTableID].players[i].firstname + " " + ui.playerTable[playerTableID].players[i].lastname, "customStyle6");

				temprect4.x = temprect4.x + temprect4.width + 10f;
				temprect4.width = 50f;
				GUI.Label(temprect4, ui.playerTable[playerTableID].players[i].attributes.age.ToString() + " " + getLocalisedString("years"), "customStyle6");

				temprect4.x = temprect4.x + temprect4.width + 10f;
				temprect4.width = 43f;
				GUI.Label(temprect4, ui.playerTable[playerTableID].players[i].attributes.height.ToString("F0") + " cm", "customStyle6");

				temprect4.x = temprect4.x + temprect4.width + 10f;
				temprect4.width = 62.5f;

				// Convert.ToInt32 on a float rounds to the nearest integer, with ties going to
				// even. Example: 101.6 - 98.0 = 3.6 gives 4, shown as "(+4)"; zero shows "(+0)"
				// and -2.3 shows "(-2)".
				int weightdiffint = System.Convert.ToInt32(ui.playerTable[playerTableID].players[i].attributes.weight - ui.playerTable[playerTableID].players[i].attributesInit.weight);
				string weightdiffstring = string.Empty;

				if (weightdiffint >= 0){
					weightdiffstring = "+" + weightdiffint.ToString();
				}
				else{
					weightdiffstring = weightdiffint.ToString();
				}


				GUI.Label(temprect4, ui.playerTable[playerTableID].players[i].attributes.weight.ToString("F0") + " kg (" + weightdiffstring + ")", "customStyle6");

				temprect4.x = temprect4.x + temprect4.width + 10f;
				temprect4.width = 50f;
				GUI.Label(temprect4, getLocalisedString("OVR") + ": " + ui.playerTable[playerTableID].players[i].ovr.ToString("F0"), "customStyle6");

				temprect4.x = temprect4.x + temprect4.width + 7.5f;

				// The injury icon slot is 16 px square and centred vertically. Its space is
				// reserved even when no icon is drawn, so the columns after it stay aligned.
				temprect4.width = 16f;
				Rect temprect5 = temprect4;
				temprect5.height = temprect5.width;
				temprect5.y = temprect5.y + 0.5f*temprect4.height - 0.5f*temprect5.height;

				if (ui.playerTable[playerTableID].players[i].injurytype > 0){
					GUI.DrawTexture(temprect5,medicIcon);
				}
				temprect4.x = temprect4.x + temprect4.width + 10f;

				temprect4.width = 16f;
				temprect5 = temprect4;
				temprect5.height = temprect5.width;
				temprect5.y = temprect5.y + 0.5f*temprect4.height - 0.5f*temprect5.height;

				// The player's country string is used as a key into ui.countryFlagDictionary, so
				// every stored country must have an entry there.
				GUI.DrawTexture(temprect5,ui.countryFlagDictionary[ui.playerTable[playerTableID].players[i].country]);

				// The combined label starts with a space, then the physical label, a slash and the
				// skill label, for example " Speed/Tackling".
				string playerPhysTraining = " ";
				bool isMatch = false;
				for (int j=0; j<ui.dataTable[physicalTableID].numrows; j++){
					if (ui.dataTable[physicalTableID].dataRow[j].intdata[0] == ui.playerTable[playerTableID].players[i].physicaltrainingsetting){
						isMatch = true;
						playerPhysTraining = playerPhysTraining + ui.dataTable[physicalTableID].dataRow[j].stringdata[0];
						break;
					}
				}

				playerPhysTraining = playerPhysTraining + "/";

				// When the physical value is not in the table, nothing appears before the slash on
				// this frame. The in-memory setting is then replaced by the last row's value (23,
				// Injury). Only weight settings are written back on exit, so this replacement is
				// not saved by this page.
				if (!isMatch){
					ui.playerTable[playerTableID].players[i].physicaltrainingsetting = ui.dataTable[physicalTableID].dataRow[(ui.dataTable[physicalTableID].numrows -1)].intdata[0];
				}

				isMatch = false;
				for (int j=0; j<ui.dataTable[skillTableID].numrows; j++){
					if (ui.dataTable[skillTableID].dataRow[j].intdata[0] == ui.playerTable[playerTableID].players[i].skilltrainingsetting){
						isMatch = true;
						playerPhysTraining = playerPhysTraining + ui.dataTable[skillTableID].dataRow[j].stringdata[0];
						break;
					}
				}

				temprect4.x = temprect4.x + temprect4.width + 10f;
				temprect4.width = 128f;
				GUI.Label(temprect4, playerPhysTraining, "customStyle27");

				// An unmatched skill value falls back the same way to the last skill row, value 26
				// (Leadership).
				if (!isMatch){
					ui.playerTable[playerTableID].players[i].skilltrainingsetting = ui.dataTable[skillTableID].dataRow[(ui.dataTable[skillTableID].numrows -1)].intdata[0];
				}

				isMatch = false;
				// The focus label is drawn, and the column position advanced, only when the
				// setting matches a row. An unmatched focus value is reset to row 0 (value 0,
				// None), so it matches from the next frame.
				for (int j=0; j<ui.dataTable[focusTableID].numrows; j++){
					if (ui.dataTable[focusTableID].dataRow[j].intdata[0] == ui.playerTable[playerTableID].players[i].focustrainingsetting){
						isMatch = true;
						temprect4.x = temprect4.x + temprect4.width + 10f;
						temprect4.width = 90f;
						GUI.Label(temprect4, getLocalisedString("Focus") + ": " + ui.dataTable[focusTableID].dataRow[j].stringdata[0], "customStyle27");
						break;
					}
				}

				if (!isMatch){
					ui.playerTable[playerTableID].players[i].focustrainingsetting = ui.dataTable[focusTableID].dataRow[0].intdata[0];
				}

				isMatch = false;
				// The weight label follows the focus pattern. An unmatched value is reset to row
				// 0, which is 0 (Maintain).
				for (int j=0; j<ui.dataTable[weightTableID].numrows; j++){
					if (ui.dataTable[weightTableID].dataRow[j].intdata[0] == ui.playerTable[playerTableID].players[i].weighttrainingsetting){
						isMatch = true;
						temprect4.x = temprect4.x + temprect4.width + 10f;
						temprect4.width = 100f;
						GUI.Label(temprect4, getLocalisedString("Weight") + ": " + ui.dataTable[weightTableID].dataRow[j].stringdata[0], "customStyle27");
						break;
					}
				}

				if (!isMatch){
					ui.playerTable[playerTableID].players[i].weighttrainingsetting = ui.dataTable[weightTableID].dataRow[0].intdata[0];
				}

				// The squad position label appears only for players found in the squad row during
				// loading.
				if (ui.playerTable[playerTableID].players[i].tempSquadPosInt != -1){
					temprect4.x = temprect4.x + temprect4.width + 8f;
					temprect4.width = 150f;
					GUI.Label(temprect4, intToFieldPosString(ui.playerTable[playerTableID].players[i].tempSquadPosInt), "customStyle27");
				}

				// A transparent button covers the whole row and is drawn after the row's contents.
				// A click selects that row and reloads the avatar, the same way as on entry.
				if (GUI.Button(playerRect,GUIContent.none,"customStyle4")){
					ui.playerTable[playerTableID].selectedRow = i;

					curravatar = null;
					Resources.UnloadUnusedAssets();
					
					if (Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableID].players[ui.playerTable[playerTableID].selectedRow].player_image_file) != null){
						curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableID].players[ui.playerTable[playerTableID].selectedRow].player_image_file) as Texture2D; 
					}
					else{
						curravatar = GenerateAvatarTexNew(ui.playerTable[playerTableID].players[ui.playerTable[playerTableID].selectedRow]);
					}
				}

				// Only the selected row draws the player card, directly beneath the row.
				// DrawPlayerCard returns the rect it used, and that rect's height pushes all later
				// rows down.
				if (i == ui.playerTable[playerTableID].selectedRow){
					isPlayerCardDrawn = true;

					ui.playerCardDrawnAtRect = DrawPlayerCard(playerRect.y + playerRect.height,ui.uiRect.x,ref ui.playerTable[playerTableID].players[ui.playerTable[playerTableID].selectedRow],ui.flipPlayerCard,ui.canflipPlayerCard,true,false);
					playerCardDrawnHeight = ui.playerCardDrawnAtRect.height;

					// drawing pretty border and label around player weight training facility ...

					Rect playerCardFlipButton;
					playerCardFlipButton = new Rect();
					// The picker box is 265 px wide, inset 10 px from the card's right edge and 10
					// px below its top, and 16 px shorter than the card. For a 225 px card it is
					// 209 px tall.
					playerCardFlipButton.width = 265f;
					playerCardFlipButton.height = ui.playerCardDrawnAtRect.height -16f;
					playerCardFlipButton.x = ui.playerCardDrawnAtRect.x +ui.playerCardDrawnAtRect.width - playerCardFlipButton.width - 10f;
					playerCardFlipButton.y = ui.playerCardDrawnAtRect.y +10f;

					// The box gets a black fill and a 1 px white line on each of its four sides.
					GUI.DrawTexture(playerCardFlipButton,blackTex);

					Rect playerCardButtonBorder = playerCardFlipButton;
					playerCardButtonBorder.height = 1f;
					GUI.DrawTexture(playerCardButtonBorder,whiteTex);

					playerCardButtonBorder.y = playerCardFlipButton.y + playerCardFlipButton.height - playerCardButtonBorder.height;
					GUI.DrawTexture(playerCardButtonBorder,whiteTex);

					playerCardButtonBorder = playerCardFlipButton;
					playerCardButtonBorder.width = 1f;
					GUI.DrawTexture(playerCardButtonBorder,whiteTex);

					playerCardButtonBorder.x = playerCardFlipButton.x + playerCardFlipButton.width - playerCardButtonBorder.width;
					GUI.DrawTexture(playerCardButtonBorder,whiteTex);


					playerCardButtonBorder = playerCardFlipButton;
					// A 22 px header band across the top of the box gets its own 1 px white border
					// and, below, the title label.
					playerCardButtonBorder.height = 22f;
					GUI.DrawTexture(playerCardButtonBorder,genTex02);

					Rect playerCardButtonLabel = playerCardButtonBorder;
					playerCardButtonLabel.height = 1f;
					GUI.DrawTexture(playerCardButtonLabel,whiteTex);

					playerCardButtonLabel.y = playerCardButtonBorder.y + playerCardButtonBorder.height - playerCardButtonLabel.height;
					GUI.DrawTexture(playerCardButtonLabel,whiteTex);

					playerCardButtonLabel = playerCardButtonBorder;
					playerCardButtonLabel.width = 1f;
					GUI.DrawTexture(playerCardButtonLabel,whiteTex);

					playerCardButtonLabel.x = playerCardButtonBorder.x + playerCardButtonBorder.width - playerCardButtonLabel.width;
					GUI.DrawTexture(playerCardButtonLabel,whiteTex);

					//drawinmg button datafilteringoptions
					if (weightTableID >= 0){
						// The weight table's selectedRow is synced to the player's setting each
						// frame so the highlighted button shows the stored value. If no row
						// matches, it keeps its previous row.
						for (int j=0; j<ui.dataTable[weightTableID].numrows; j++){
							if (ui.dataTable[weightTableID].dataRow[j].intdata[0] == ui.playerTable[playerTableID].players[i].weighttrainingsetting){
								ui.dataTable[weightTableID].selectedRow = j;
								break;
							}
						}

						playerCardButtonLabel = playerCardButtonBorder;
						playerCardButtonLabel.x = playerCardButtonLabel.x + 10f;
						// The header reads "Weight Gain/Loss - " followed by the label of the
						// selected weight option.
						GUI.Label(playerCardButtonLabel,getLocalisedString("Weight Gain/Loss") + " - " + ui.dataTable[weightTableID].dataRow[ui.dataTable[weightTableID].selectedRow].stringdata[0],"customStyle6");

						// The list area starts below the header and may use the box height minus
						// 22. It takes 85% of that height and 85% of the width, centred. For a 209
						// px box: 187 px available, 158.95 px used, offset 14.025 px; width 225.25
						// px, offset 19.875 px.
						playerCardButtonBorder.y = playerCardFlipButton.y + playerCardButtonBorder.height;
						float playerCardButtonBorderHeightMax = playerCardFlipButton.y + playerCardFlipButton.height - playerCardButtonBorder.y;

						playerCardButtonBorder.height = 0.85f*playerCardButtonBorderHeightMax;
						playerCardButtonBorder.y = playerCardButtonBorder.y + 0.5f*(playerCardButtonBorderHeightMax - playerCardButtonBorder.height);

						playerCardButtonBorder.width = 0.85f*playerCardButtonBorder.width;
						playerCardButtonBorder.x = playerCardFlipButton.x + 0.5f*playerCardFlipButton.width - 0.5f*playerCardButtonBorder.width;

						playerCardButtonLabel = playerCardButtonBorder;
						playerCardButtonLabel.height = 21f;
						// Option buttons are 21 px high and start 5 px in. Their width leaves room
						// for the inner scrollbar.
						playerCardButtonLabel.width = playerCardButtonBorder.width - ui.scrollBarwidth;
						playerCardButtonLabel.x = playerCardButtonBorder.x + 5f;

						// The inner scroll view uses the content rect measured at the end of the
						// previous frame's pass, so its first frame uses whatever that rect held
						// before.
						ui.dataTable[weightTableID].scrollViewVector = GUI.BeginScrollView (playerCardButtonBorder, ui.dataTable[weightTableID].scrollViewVector, ui.dataTable[weightTableID].totConentRect);
				
						for (int r = 0; r< ui.dataTable[weightTableID].dataRow.Length; r++){
							
							// The selected option uses customStyle28 and the others use
							// customStyle7.
							if (r == ui.dataTable[weightTableID].selectedRow){
								ui.tempStyleString = "customStyle28";
							}
							else{
								ui.tempStyleString = "customStyle7"; 
							}
							
							// A click stores the option's value on the player, moves the highlight
							// and sets ui.livegameunsavedchanges to 1. The value reaches the
							// database only when the page is left.
							if(GUI.Button(playerCardButtonLabel,ui.dataTable[weightTableID].dataRow[r].stringdata[0],ui.tempStyleString)){
								ui.livegameunsavedchanges = 1;
								ui.dataTable[weightTableID].selectedRow = r;
								ui.playerTable[playerTableID].players[i].weighttrainingsetting = ui.dataTable[weightTableID].dataRow[r].intdata[0];
							}
							
							playerCardButtonLabel.y = playerCardButtonLabel.y + playerCardButtonLabel.height;
						}
				
						// The content rect's height is the total height of the buttons plus 5 px.
						// Three options give 3 × 21 + 5 = 68 px; its width drops by the scrollbar
						// width and 5 px.
						ui.dataTable[weightTableID].totConentRect = playerCardButtonBorder;
				
						ui.dataTable[weightTableID].totConentRect.height = playerCardButtonLabel.y - playerCardButtonBorder.y + 5f;
						ui.dataTable[weightTableID].totConentRect.width = ui.dataTable[weightTableID].totConentRect.width - ui.scrollBarwidth - 5f;
				
						GUI.EndScrollView();		
					}



					// A 1 px red line spanning the UI width closes the bottom of the card.
					temprect4 = ui.playerCardDrawnAtRect;
					temprect4.height = 1f;
					temprect4.y = temprect4.y + ui.playerCardDrawnAtRect.height - temprect4.height;
					temprect4.width = ui.uiRect.width;
					GUI.DrawTexture(temprect4,redTex);	
				}	
			}
			
			// Every row, padding rows included, ends with a 1 px red divider.
			Rect tempRect4 = playerRect;
			tempRect4.height = 1f;
			tempRect4.y = playerRect.y + playerRect.height - tempRect4.height;
			GUI.DrawTexture(tempRect4,redTex);

			// The next row starts one row height lower, plus the card height when the card was
			// drawn under this row.
			if (!isPlayerCardDrawn){
				playerRect.y = playerRect.y + playerRect.height;
			}
			else{
				playerRect.y = playerRect.y + playerRect.height + playerCardDrawnHeight;
			}
		}

		// The bottom of the last row becomes the content height, and DrawFooter returns the new
		// bottom after the footer. BeginScrollView uses that figure on the next frame.
		ui.temprect.y = playerRect.y;

		ui.uiTotContentRect.height = ui.temprect.y;
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);

		DrawFooterShine(ui.uiTotContentRect.height - 72.75f); // hardcoded bit coming from line "temprect.y = temprect.y + 0.25f*uipanelbuttonrect.height"
			
		GUI.EndScrollView();
		
		//AFTER GUI DRAW STUFF //LAST CYCLE DRAW/INPUT PROCESS
		if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested){

			// Leaving waits while a popup dialogue is open. The request stays pending and this
			// block is checked again on later frames.
			if (!ui.popupDialogueEnabled){

				// The requested state becomes current, and initialiseState is set so that state
				// loads its data on its next call.
				ui.currState = ui.requestedState;
				ui.initialiseState = true;

				string tempstring= string.Empty;
				ArrayList queryResults = new ArrayList();

				int tableArrayTabNum = -1;
				for (int i=0; i<ui.playerTable.Length; i++){
					if (ui.playerTable[i].name == "playertable"){
						tableArrayTabNum = i;
						break;
					}
				}

				// The selected player's ID is remembered for the next training page visit, or 0
				// when no player is selected, such as with an empty team.
				ui.lastTrainingPlayerIDselected = 0;
				if (tableArrayTabNum>-1 && ui.playerTable[tableArrayTabNum].selectedRow >= 0){
						ui.lastTrainingPlayerIDselected = ui.playerTable[tableArrayTabNum].players[ui.playerTable[tableArrayTabNum].selectedRow].ID;
				}

				if (tableArrayTabNum>-1){

					//save players

					ui.db.BeginTransaction();

					// All updates run inside one transaction committed after the loop. Every
					// player's weighttrainingsetting is written whether or not it changed.
					for (int i=0; i<ui.playerTable[tableArrayTabNum].numPlayers; i++){

						tempstring = "UPDATE players SET weighttrainingsetting = " + ui.playerTable[tableArrayTabNum].players[i].weighttrainingsetting.ToString() + " WHERE playerid = " + ui.playerTable[tableArrayTabNum].players[i].ID.ToString();
						queryResults = new ArrayList();
						queryResults = ui.db.BasicQueryReturnArrayList(tempstring);

						// In live games the hash is recomputed after the setting update, inside
						// the same transaction, and stored in hf. This happens only for players
						// not flagged as tampered on load; those keep their old hf.
						if (ui.isLiveGame && !ui.playerTable[tableArrayTabNum].players[i].tampered){
							string tempstring48 = calcPlayerHash(ui.playerTable[tableArrayTabNum].players[i].ID);
							tempstring = "UPDATE players SET hf = '" + tempstring48 + "' WHERE playerid = " + ui.playerTable[tableArrayTabNum].players[i].ID.ToString() + ";";
							queryResults = new ArrayList();
							queryResults = ui.db.BasicQueryReturnArrayList(tempstring);
						}
					}

					// Committing once after the loop applies all the player updates together
					// rather than one by one.
					ui.db.CommitTransaction();
				}
				//overiding request to triger popup
				if (ui.inGameCustPopUpRequested){
					// A pending popup request is turned into an open popup with ID 37 and its
					// timer reset. initialiseState is cleared again, undoing the value set a few
					// steps above.
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0f;
					ui.initialiseState = false;
				}	
			}
		}
	}
}

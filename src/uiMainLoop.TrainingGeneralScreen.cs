/*
 * Draws the training screen, which lists every contracted player of the user's team and lets the
 * selected player's physical and skill training be changed. On the first frame after
 * ui.initialiseState is raised, the method loads database rows into shared ui.dataTable and
 * ui.playerTable slots. It also builds the fixed training option lists and links each player to a
 * squad position. On every frame it finds those slots by name, draws the rows and the expanded
 * player card, and writes clicks back into the in-memory player records. When another screen or a
 * popup is requested and no dialogue is open, the physical and skill settings are saved in one
 * transaction.
 */
using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// Runs inside an IMGUI pass, since it issues GUI calls. The body has three stages in a fixed
	/// order: a one-time loading block guarded by ui.initialiseState, the per-frame drawing that
	/// reads what that block stored, and the exit handler at the end that saves settings and hands
	/// over to the next state.
	/// </summary>
	private void TrainingGenScreen ()
	{	
		// --------------------------------------
		// Initialise
		// --------------------------------------
		if (ui.initialiseState) {
			// The flag is cleared first so the loading block runs only once per visit. The exit
			// handler raises it again when leaving, and the popup branch clears it so the data
			// loaded here is kept while the dialogue shows.
			ui.initialiseState = false;
			
			// The unread email count is refreshed on each visit rather than on each frame.
			ui.emailsTotUnread = getUnreadEmailCount();
			 
			if (ui.isLiveGame) {
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			
			ui.recentMessageID = 0;
			
			// currLeagueID ends as ui.userLeagueID. The round and season are then read for that
			// league, and the season number appears in the page header as "Season" plus the
			// number.
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			ui.menu1SelectedItemIndex = 4;
			ui.menu2SelectedItemIndex = 0;
			// The page scroll offset and the offset of every data table are reset, so the player
			// list and both option boxes open scrolled to the top on each visit.
			ui.scrollViewVector = Vector2.zero;
			
			// The content height starts at the visible height and is replaced at the end of every
			// frame by the height actually drawn, so the first frame's scroll extent covers only
			// the viewport.
			ui.uiTotContentRect.height = ui.uiRect.height;
			
			for(int i=0;i<ui.dataTable.Length;i++){
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}
			
			// Both flags are passed unchanged to DrawPlayerCard on every frame, so the card starts
			// unflipped with flipping allowed.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = true;
			
			ui.showStatsPer80min = false;
			
			
			// indName picks the ui.dataTable slot that each block fills: 0 competitions, 1
			// conferences, 2 divisions, 3 the user's team, 4 to 7 the training option lists and 8
			// the squad selection. The drawing code later finds these slots by their name field,
			// not by these numbers.
			int indName = 0;
			int j = 0;
			string sqlString = string.Empty;
			ArrayList temparrayList = new ArrayList();
			ArrayList temparrayList2 = new ArrayList();
			
			
			// ALL COMPS
			sqlString = "SELECT leagueID, name FROM leaguedetials;";
			// Every query result is an ArrayList of rows, and each row is an ArrayList of column
			// values in SELECT order. Values go through ToString before conversion, so an integer
			// column has to hold text that parses as an integer.
			temparrayList = new ArrayList();
			temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
			// When a query returns no rows, the slot is not touched and keeps whatever name and
			// rows it held before.
			if (temparrayList.Count > 0){
				indName = 0;
				ui.dataTable[indName].name = "allcomps";
				ui.dataTable[indName].numrows = temparrayList.Count;
				ui.dataTable[indName].selectedRow = 0; 
				ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
				for(int i=0;i<temparrayList.Count;i++){
					temparrayList2 = new ArrayList();
					temparrayList2 = (ArrayList)temparrayList[i];
					// In a competition row, intdata[0] holds leagueID and stringdata[0] holds the
					// name. intdata[1] is set to 1 for every row.
					ui.dataTable[indName].dataRow[i].intdata = new int[2];
					ui.dataTable[indName].dataRow[i].stringdata = new string[1];
					ui.dataTable[indName].dataRow[i].intdata[0] = System.Convert.ToInt32(temparrayList2[0].ToString());
					ui.dataTable[indName].dataRow[i].intdata[1] = 1;
					ui.dataTable[indName].dataRow[i].stringdata[0] = temparrayList2[1].ToString();
				}
				// Preselects the first competition whose leagueID is 1. If no row has that ID,
				// selectedRow stays at 0.
				for(int i=0;i<ui.dataTable[indName].numrows;i++){
					if(ui.dataTable[indName].dataRow[i].intdata[0] == 1){
						ui.dataTable[indName].selectedRow = i;
						break;
					}
				}
			}
			
			// ALL CONFERENCES
			sqlString = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			temparrayList = new ArrayList();
			temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
			if (temparrayList.Count > 0){
				indName = 1;
				ui.dataTable[indName].name = "allconferences";
				ui.dataTable[indName].numrows = temparrayList.Count;
				ui.dataTable[indName].selectedRow = 0; 
				ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
				for(int i=0;i<temparrayList.Count;i++){
					temparrayList2 = new ArrayList();
					temparrayList2 = (ArrayList)temparrayList[i];
					// A conference row holds leagueID and conferenceID, so it is identified by the
					// pair. The team lookup below matches both values.
					ui.dataTable[indName].dataRow[i].intdata = new int[2];
					ui.dataTable[indName].dataRow[i].stringdata = new string[1];
					ui.dataTable[indName].dataRow[i].intdata[0] = System.Convert.ToInt32(temparrayList2[0].ToString());
					ui.dataTable[indName].dataRow[i].intdata[1] = System.Convert.ToInt32(temparrayList2[1].ToString());
					ui.dataTable[indName].dataRow[i].stringdata[0] = temparrayList2[2].ToString();
				}
			}
			
			// ALL DIVISIONS
			sqlString = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			temparrayList = new ArrayList();
			temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
			if (temparrayList.Count > 0){
				indName = 2;
				ui.dataTable[indName].name = "alldivisions";
				ui.dataTable[indName].numrows = temparrayList.Count;
				ui.dataTable[indName].selectedRow = 0; 
				ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
				for(int i=0;i<temparrayList.Count;i++){
					temparrayList2 = new ArrayList();
					temparrayList2 = (ArrayList)temparrayList[i];
					// A division row holds leagueID, conferenceID and divisionID. The team lookup
					// below matches all three.
					ui.dataTable[indName].dataRow[i].intdata = new int[3];
					ui.dataTable[indName].dataRow[i].stringdata = new string[1];
					ui.dataTable[indName].dataRow[i].intdata[0] = System.Convert.ToInt32(temparrayList2[0].ToString());
					ui.dataTable[indName].dataRow[i].intdata[1] = System.Convert.ToInt32(temparrayList2[1].ToString());
					ui.dataTable[indName].dataRow[i].intdata[2] = System.Convert.ToInt32(temparrayList2[2].ToString());
					ui.dataTable[indName].dataRow[i].stringdata[0] = temparrayList2[3].ToString();
				}
			}

			// DISPLAY TEAM
			sqlString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, team_logo_file FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
			temparrayList = new ArrayList();
			temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
			// Only the user's team is selected, so this slot normally holds one row, but the loop
			// handles any count.
			if (temparrayList.Count > 0){
				indName = 3;
				ui.dataTable[indName].name = "displayteams";
				ui.dataTable[indName].numrows = temparrayList.Count;
				ui.dataTable[indName].selectedRow = 0; 
				ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
				for(int i=0;i<temparrayList.Count;i++){
					temparrayList2 = new ArrayList();
					temparrayList2 = (ArrayList)temparrayList[i];
					// A team row holds 33 ints, 15 floats, 11 strings and two textures:
					// textures[0] is the flag and textures[1] the logo. The index maps below
					// follow the SELECT positions of the query above, not the order of the arrays.
					ui.dataTable[indName].dataRow[i].intdata = new int[33];
					ui.dataTable[indName].dataRow[i].floatdata = new float[15];
					ui.dataTable[indName].dataRow[i].stringdata = new string[11];
					ui.dataTable[indName].dataRow[i].textures = new Texture2D[2];
					// Both texture slots are cleared before loading. Resources.UnloadUnusedAssets
					// is called after each one, so textures that are no longer referenced can be
					// released.
					for(j=0;j<ui.dataTable[indName].dataRow[i].textures.Length;j++){
						ui.dataTable[indName].dataRow[i].textures[j] = null;
						Resources.UnloadUnusedAssets();
					}
					
					// intdata[0..3] take teamid, leagueID, conferenceID and divisionID (SELECT
					// positions 0 to 3). The three name lookups below key on intdata[1..3].
					ui.dataTable[indName].dataRow[i].intdata[0] = System.Convert.ToInt32(temparrayList2[0].ToString());
					ui.dataTable[indName].dataRow[i].intdata[1] = System.Convert.ToInt32(temparrayList2[1].ToString());
					ui.dataTable[indName].dataRow[i].intdata[2] = System.Convert.ToInt32(temparrayList2[2].ToString());
					ui.dataTable[indName].dataRow[i].intdata[3] = System.Convert.ToInt32(temparrayList2[3].ToString());
					// intdata[4..11] take the eight level columns, SELECT positions 7 to 14, from
					// stad_level through marketing_level.
					ui.dataTable[indName].dataRow[i].intdata[4] = System.Convert.ToInt32(temparrayList2[7].ToString());
					ui.dataTable[indName].dataRow[i].intdata[5] = System.Convert.ToInt32(temparrayList2[8].ToString());
					ui.dataTable[indName].dataRow[i].intdata[6] = System.Convert.ToInt32(temparrayList2[9].ToString());
					ui.dataTable[indName].dataRow[i].intdata[7] = System.Convert.ToInt32(temparrayList2[10].ToString());
					ui.dataTable[indName].dataRow[i].intdata[8] = System.Convert.ToInt32(temparrayList2[11].ToString());
					ui.dataTable[indName].dataRow[i].intdata[9] = System.Convert.ToInt32(temparrayList2[12].ToString());
					ui.dataTable[indName].dataRow[i].intdata[10] = System.Convert.ToInt32(temparrayList2[13].ToString());
					ui.dataTable[indName].dataRow[i].intdata[11] = System.Convert.ToInt32(temparrayList2[14].ToString());
					// intdata[13..15] take coachid, flagstyle and flagfromfile (positions 21 to
					// 23). Indices 14 and 15 drive the flag code below, and intdata[12] is set
					// separately.
					ui.dataTable[indName].dataRow[i].intdata[13] = System.Convert.ToInt32(temparrayList2[21].ToString());
					ui.dataTable[indName].dataRow[i].intdata[14] = System.Convert.ToInt32(temparrayList2[22].ToString());
					ui.dataTable[indName].dataRow[i].intdata[15] = System.Convert.ToInt32(temparrayList2[23].ToString());
					// intdata[16..23] take the eight alter_time_rem columns and intdata[24..31]
					// the eight alter_direction columns (positions 34 to 49). intdata[32] takes
					// selected_squad_num (position 50), which picks the squad queried later in
					// this block.
					ui.dataTable[indName].dataRow[i].intdata[16] = System.Convert.ToInt32(temparrayList2[34].ToString());
					ui.dataTable[indName].dataRow[i].intdata[17] = System.Convert.ToInt32(temparrayList2[35].ToString());
					ui.dataTable[indName].dataRow[i].intdata[18] = System.Convert.ToInt32(temparrayList2[36].ToString());
					ui.dataTable[indName].dataRow[i].intdata[19] = System.Convert.ToInt32(temparrayList2[37].ToString());
					ui.dataTable[indName].dataRow[i].intdata[20] = System.Convert.ToInt32(temparrayList2[38].ToString());
					ui.dataTable[indName].dataRow[i].intdata[21] = System.Convert.ToInt32(temparrayList2[39].ToString());
					ui.dataTable[indName].dataRow[i].intdata[22] = System.Convert.ToInt32(temparrayList2[40].ToString());
					ui.dataTable[indName].dataRow[i].intdata[23] = System.Convert.ToInt32(temparrayList2[41].ToString());
					ui.dataTable[indName].dataRow[i].intdata[24] = System.Convert.ToInt32(temparrayList2[42].ToString());
					ui.dataTable[indName].dataRow[i].intdata[25] = System.Convert.ToInt32(temparrayList2[43].ToString());
					ui.dataTable[indName].dataRow[i].intdata[26] = System.Convert.ToInt32(temparrayList2[44].ToString());
					ui.dataTable[indName].dataRow[i].intdata[27] = System.Convert.ToInt32(temparrayList2[45].ToString());
					ui.dataTable[indName].dataRow[i].intdata[28] = System.Convert.ToInt32(temparrayList2[46].ToString());
					ui.dataTable[indName].dataRow[i].intdata[29] = System.Convert.ToInt32(temparrayList2[47].ToString());
					ui.dataTable[indName].dataRow[i].intdata[30] = System.Convert.ToInt32(temparrayList2[48].ToString());
					ui.dataTable[indName].dataRow[i].intdata[31] = System.Convert.ToInt32(temparrayList2[49].ToString());
					ui.dataTable[indName].dataRow[i].intdata[32] = System.Convert.ToInt32(temparrayList2[50].ToString());
					
					// stringdata[10] is team_logo_file. If a Resources texture exists under
					// teamlogos/ with that name, it becomes textures[1]. Otherwise that slot stays
					// null and the header uses the flag.
					ui.dataTable[indName].dataRow[i].stringdata[10] = temparrayList2[51].ToString();
					
					if(Resources.Load("teamlogos/" + ui.dataTable[indName].dataRow[i].stringdata[10]) != null){	
						ui.dataTable[indName].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.dataTable[indName].dataRow[i].stringdata[10]) as Texture2D;
					}
					ui.dataTable[indName].dataRow[i].intdata[12] = 1;
					// floatdata[0..4] take team_ovr, forwards_ovr, backs_ovr, scrum_ovr and
					// lineout_ovr (positions 15 to 19). floatdata[5] takes init_funds from
					// position 6.
					ui.dataTable[indName].dataRow[i].floatdata[0] = System.Convert.ToSingle(temparrayList2[15].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[1] = System.Convert.ToSingle(temparrayList2[16].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[2] = System.Convert.ToSingle(temparrayList2[17].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[3] = System.Convert.ToSingle(temparrayList2[18].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[4] = System.Convert.ToSingle(temparrayList2[19].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[5] = System.Convert.ToSingle(temparrayList2[6].ToString());
					// floatdata[6..14] take the three RGB triples for the primary, secondary and
					// tertiary flag colours (positions 25 to 33). They are used only when the flag
					// is generated rather than loaded from a file.
					ui.dataTable[indName].dataRow[i].floatdata[6] = System.Convert.ToSingle(temparrayList2[25].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[7] = System.Convert.ToSingle(temparrayList2[26].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[8] = System.Convert.ToSingle(temparrayList2[27].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[9] = System.Convert.ToSingle(temparrayList2[28].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[10] = System.Convert.ToSingle(temparrayList2[29].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[11] = System.Convert.ToSingle(temparrayList2[30].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[12] = System.Convert.ToSingle(temparrayList2[31].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[13] = System.Convert.ToSingle(temparrayList2[32].ToString());
					ui.dataTable[indName].dataRow[i].floatdata[14] = System.Convert.ToSingle(temparrayList2[33].ToString());
					// stringdata[0] and [1] hold teamcity and teamname, which the header joins
					// with a single space.
					ui.dataTable[indName].dataRow[i].stringdata[0] = temparrayList2[4].ToString();
					ui.dataTable[indName].dataRow[i].stringdata[1] = temparrayList2[5].ToString();
					// init_funds is converted again to build the display string through
					// floatToCurrencyString, with 2 as the second argument. It is stored in
					// stringdata[2].
					float cash = System.Convert.ToSingle(temparrayList2[6].ToString());
					ui.dataTable[indName].dataRow[i].stringdata[2] = floatToCurrencyString(cash,2);
					// stringdata[3..5] start empty and are filled by the competition, conference
					// and division lookups below. If no match is found, they stay empty strings.
					// stringdata[6] is country and stringdata[9] is flagfile.
					ui.dataTable[indName].dataRow[i].stringdata[3] = string.Empty;
					ui.dataTable[indName].dataRow[i].stringdata[4] = string.Empty;
					ui.dataTable[indName].dataRow[i].stringdata[5] = string.Empty;
					ui.dataTable[indName].dataRow[i].stringdata[6] = temparrayList2[20].ToString();
					ui.dataTable[indName].dataRow[i].stringdata[7] = string.Empty;
					ui.dataTable[indName].dataRow[i].stringdata[8] = string.Empty;
					ui.dataTable[indName].dataRow[i].stringdata[9] = temparrayList2[24].ToString();
					
					// Finds the competitions slot by name, then copies the name of the competition
					// whose leagueID equals the team's intdata[1].
					int indID = 0;
					for(j=0;j<ui.dataTable.Length;j++){
						if(ui.dataTable[j].name == "allcomps"){
							indID = j;
							break;
						}
					}
					for(j=0;j<ui.dataTable[indID].numrows;j++){
						if(ui.dataTable[indID].dataRow[j].intdata[0] == ui.dataTable[indName].dataRow[i].intdata[1]){
							ui.dataTable[indName].dataRow[i].stringdata[3] = ui.dataTable[indID].dataRow[j].stringdata[0];
							break;
						}
					}
					
					// The conference lookup needs leagueID and conferenceID to match together. A
					// conference ID alone does not pick the row; for example, rows (2,1) and (3,1)
					// are told apart only by the league.
					indID = 0;
					for(j=0;j<ui.dataTable.Length;j++){
						if(ui.dataTable[j].name == "allconferences"){
							indID = j;
							break;
						}
					}
					for(j=0;j<ui.dataTable[indID].numrows;j++){
						if(ui.dataTable[indID].dataRow[j].intdata[0] == ui.dataTable[indName].dataRow[i].intdata[1] && 
						   ui.dataTable[indID].dataRow[j].intdata[1] == ui.dataTable[indName].dataRow[i].intdata[2]
							){
							ui.dataTable[indName].dataRow[i].stringdata[4] = ui.dataTable[indID].dataRow[j].stringdata[0];
							break;
						}
					}
					
					// The division lookup matches the full league, conference and division triple,
					// in the same way.
					indID = 0;
					for(j=0;j<ui.dataTable.Length;j++){
						if(ui.dataTable[j].name == "alldivisions"){
							indID = j;
							break;
						}
					}
					for(j=0;j<ui.dataTable[indID].numrows;j++){
						if(ui.dataTable[indID].dataRow[j].intdata[0] == ui.dataTable[indName].dataRow[i].intdata[1] && 
						   ui.dataTable[indID].dataRow[j].intdata[1] == ui.dataTable[indName].dataRow[i].intdata[2] &&
						   ui.dataTable[indID].dataRow[j].intdata[2] == ui.dataTable[indName].dataRow[i].intdata[3]
							){
							ui.dataTable[indName].dataRow[i].stringdata[5] = ui.dataTable[indID].dataRow[j].stringdata[0];
							break;
						}
					}
					
					bool teamEnabled = false;
					teamEnabled = true;
					if(teamEnabled){
						ui.dataTable[indName].dataRow[i].intdata[12] = 1;
					}
					else{
						ui.dataTable[indName].dataRow[i].intdata[12] = 0;
					}
					
					bool bIsTrue = false;
					bIsTrue = true;
					if(bIsTrue){
						bool textureLoaded = false;
						// The flag file path is ui.currGamePath plus images/ plus flagfile. It is
						// tried only when flagfromfile (intdata[15]) equals 1 and the file exists
						// on disk.
						string fPathString = ui.currGamePath + "images/" + ui.dataTable[indName].dataRow[i].stringdata[9];
						if(ui.dataTable[indName].dataRow[i].intdata[15]==1 && System.IO.File.Exists(fPathString)){	
							textureLoaded = true;
							Debug.Log(fPathString);
							string fString = "file:///";
							WWW tempwww = new WWW(fString + fPathString);
							// The wait uses 1 ms sleeps for at most 100 passes, so it lasts at
							// least about 100 ms when the load is slow, because each sleep lasts
							// at least its requested time. For example, a request that finishes
							// after 30 sleeps ends the loop with numLoopsDone at 30.
							int numLoops = 100;
							int numLoopsDone = 0;
							while(!tempwww.isDone && numLoopsDone < numLoops){
								int dms = 1;
								System.Threading.Thread.Sleep(dms);
								numLoopsDone = numLoopsDone + dms;
							}
							// If the request is still running after the wait, textureLoaded goes
							// back to false and control drops through to the generated flag.
							if(tempwww.isDone){
								ui.dataTable[indName].dataRow[i].textures[0] = tempwww.texture;
							}
							else{
								textureLoaded = false;
							}
						}
						if(!textureLoaded){
							// The generated flag uses flagstyle (intdata[14]) and three fully
							// opaque colours built from the stored RGB floats. For example, floats
							// 1, 0, 0 give pure red as the primary colour.
							int flagStyle = ui.dataTable[indName].dataRow[i].intdata[14];
							Color primary = new Color(ui.dataTable[indName].dataRow[i].floatdata[6],ui.dataTable[indName].dataRow[i].floatdata[7],ui.dataTable[indName].dataRow[i].floatdata[8],1);
							Color secondary = new Color(ui.dataTable[indName].dataRow[i].floatdata[9],ui.dataTable[indName].dataRow[i].floatdata[10],ui.dataTable[indName].dataRow[i].floatdata[11],1);
							Color tertiary = new Color(ui.dataTable[indName].dataRow[i].floatdata[12],ui.dataTable[indName].dataRow[i].floatdata[13],ui.dataTable[indName].dataRow[i].floatdata[14],1);
							ui.dataTable[indName].dataRow[i].textures[0] = GenerateTeamFlag(flagStyle,primary,secondary,tertiary,true);
						}
					}
				}
				// Selects the row whose teamid is ui.userTeamID. The header later reads its
				// textures and names from the selected row.
				for(j=0;j<ui.dataTable[indName].numrows;j++){
					if(ui.dataTable[indName].dataRow[j].intdata[0] == ui.userTeamID){
						ui.dataTable[indName].selectedRow = j;
						break;
					}
				}
				
			}
			
			// PLAYERS
			sqlString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
			// A live game selects two extra columns, hi and hf, at positions 279 and 280. The
			// player fill reads them only under the same ui.isLiveGame test, so the column count
			// and the reads stay in step.
			if(ui.isLiveGame){
				sqlString = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining, hi, hf FROM players WHERE teamid = " + ui.userTeamID.ToString() + " ORDER BY surname;";
			}
			temparrayList = new ArrayList();
			temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
			// Unlike the data tables, the player slot is named and reset even when the query is
			// empty: numPlayers becomes 0 and selectedRow -1. The drawing code can still find the
			// slot and then draws only padding rows.
			indName = 0; // (PLAYERS NAMED PLAYERTABLE IN PLAYERTABLE STRUCT)
			ui.playerTable[indName].name = "playertable";
			ui.playerTable[indName].numPlayers = 0;
			ui.playerTable[indName].selectedRow = -1;
			if (temparrayList.Count > 0) {
				ui.playerTable[indName].numPlayers = temparrayList.Count;
				// Players arrive ordered by surname, so row indices follow that order. A new
				// players array is created on each visit.
				ui.playerTable[indName].players = new playerData[ui.playerTable[indName].numPlayers];
				ui.playerTable[indName].selectedRow = 0;
				for(int i=0;i<ui.playerTable[indName].numPlayers;i++){
					// FILL PLAYER DATA
					temparrayList2 = new ArrayList();
					temparrayList2 = (ArrayList)temparrayList[i];
					/***************** CURRENT ATTRIBUTES ******************/
					ui.playerTable[indName].players[i].ID = System.Convert.ToInt32(temparrayList2[0].ToString());
					// Positions 0 to 33 are the current attributes in SELECT order. Position 1
					// (teamid) is not stored. age is parsed as an int and the others as floats.
					ui.playerTable[indName].players[i].firstname = temparrayList2[2].ToString();
					ui.playerTable[indName].players[i].lastname = temparrayList2[3].ToString();
					ui.playerTable[indName].players[i].trycelebration = System.Convert.ToInt32(temparrayList2[4].ToString());
					
					ui.playerTable[indName].players[i].attributes.age = System.Convert.ToInt32(temparrayList2[5].ToString());
					ui.playerTable[indName].players[i].attributes.height = System.Convert.ToSingle(temparrayList2[6].ToString());
					ui.playerTable[indName].players[i].attributes.weight = System.Convert.ToSingle(temparrayList2[7].ToString());
					ui.playerTable[indName].players[i].attributes.speed = System.Convert.ToSingle(temparrayList2[8].ToString());
					ui.playerTable[indName].players[i].attributes.acceleration = System.Convert.ToSingle(temparrayList2[9].ToString());
					ui.playerTable[indName].players[i].attributes.awareness = System.Convert.ToSingle(temparrayList2[10].ToString());
					ui.playerTable[indName].players[i].attributes.discipline = System.Convert.ToSingle(temparrayList2[11].ToString());
					ui.playerTable[indName].players[i].attributes.fitness = System.Convert.ToSingle(temparrayList2[12].ToString());

					ui.playerTable[indName].players[i].attributes.tackling = System.Convert.ToSingle(temparrayList2[13].ToString());
					ui.playerTable[indName].players[i].attributes.agility = System.Convert.ToSingle(temparrayList2[14].ToString());
					ui.playerTable[indName].players[i].attributes.elusiveness = System.Convert.ToSingle(temparrayList2[15].ToString());
					ui.playerTable[indName].players[i].attributes.fend = System.Convert.ToSingle(temparrayList2[16].ToString());
					ui.playerTable[indName].players[i].attributes.breaktackle = System.Convert.ToSingle(temparrayList2[17].ToString());
					ui.playerTable[indName].players[i].attributes.strength = System.Convert.ToSingle(temparrayList2[18].ToString());
					ui.playerTable[indName].players[i].attributes.handling = System.Convert.ToSingle(temparrayList2[19].ToString());
					ui.playerTable[indName].players[i].attributes.highball = System.Convert.ToSingle(temparrayList2[20].ToString());
					
					ui.playerTable[indName].players[i].attributes.lineoutjumping = System.Convert.ToSingle(temparrayList2[21].ToString());
					ui.playerTable[indName].players[i].attributes.lineoutthrow = System.Convert.ToSingle(temparrayList2[22].ToString());
					ui.playerTable[indName].players[i].attributes.rucking = System.Convert.ToSingle(temparrayList2[23].ToString());
					ui.playerTable[indName].players[i].attributes.scrummaging = System.Convert.ToSingle(temparrayList2[24].ToString());
					ui.playerTable[indName].players[i].attributes.form = System.Convert.ToSingle(temparrayList2[25].ToString());
					ui.playerTable[indName].players[i].attributes.passing = System.Convert.ToSingle(temparrayList2[26].ToString());
					ui.playerTable[indName].players[i].attributes.kicking = System.Convert.ToSingle(temparrayList2[27].ToString());
					ui.playerTable[indName].players[i].attributes.goalkicking = System.Convert.ToSingle(temparrayList2[28].ToString());
					ui.playerTable[indName].players[i].attributes.finesse = System.Convert.ToSingle(temparrayList2[29].ToString());
					ui.playerTable[indName].players[i].attributes.injury = System.Convert.ToSingle(temparrayList2[30].ToString());
					ui.playerTable[indName].players[i].attributes.offloads = System.Convert.ToSingle(temparrayList2[31].ToString());
					ui.playerTable[indName].players[i].attributes.bodyfat = System.Convert.ToSingle(temparrayList2[32].ToString());
					ui.playerTable[indName].players[i].attributes.leadership = System.Convert.ToSingle(temparrayList2[33].ToString());
					/***************** INITIAL ATTRIBUTES ******************/
					ui.playerTable[indName].players[i].attributesInit.age = System.Convert.ToInt32(temparrayList2[34].ToString());
					// Positions 34 to 62 repeat the same attributes as their INIT values. The row
					// drawing subtracts weightINIT from weight to show the gain or loss.
					ui.playerTable[indName].players[i].attributesInit.height = System.Convert.ToSingle(temparrayList2[35].ToString());
					ui.playerTable[indName].players[i].attributesInit.weight = System.Convert.ToSingle(temparrayList2[36].ToString());
					ui.playerTable[indName].players[i].attributesInit.speed = System.Convert.ToSingle(temparrayList2[37].ToString());
					ui.playerTable[indName].players[i].attributesInit.acceleration = System.Convert.ToSingle(temparrayList2[38].ToString());
					ui.playerTable[indName].players[i].attributesInit.awareness = System.Convert.ToSingle(temparrayList2[39].ToString());
					ui.playerTable[indName].players[i].attributesInit.discipline = System.Convert.ToSingle(temparrayList2[40].ToString());
					ui.playerTable[indName].players[i].attributesInit.fitness = System.Convert.ToSingle(temparrayList2[41].ToString());
					
					ui.playerTable[indName].players[i].attributesInit.tackling = System.Convert.ToSingle(temparrayList2[42].ToString());
					ui.playerTable[indName].players[i].attributesInit.agility = System.Convert.ToSingle(temparrayList2[43].ToString());
					ui.playerTable[indName].players[i].attributesInit.elusiveness = System.Convert.ToSingle(temparrayList2[44].ToString());
					ui.playerTable[indName].players[i].attributesInit.fend = System.Convert.ToSingle(temparrayList2[45].ToString());
					ui.playerTable[indName].players[i].attributesInit.breaktackle = System.Convert.ToSingle(temparrayList2[46].ToString());
					ui.playerTable[indName].players[i].attributesInit.strength = System.Convert.ToSingle(temparrayList2[47].ToString());
					ui.playerTable[indName].players[i].attributesInit.handling = System.Convert.ToSingle(temparrayList2[48].ToString());
					ui.playerTable[indName].players[i].attributesInit.highball = System.Convert.ToSingle(temparrayList2[49].ToString());
					
					ui.playerTable[indName].players[i].attributesInit.lineoutjumping = System.Convert.ToSingle(temparrayList2[50].ToString());
					ui.playerTable[indName].players[i].attributesInit.lineoutthrow = System.Convert.ToSingle(temparrayList2[51].ToString());
					ui.playerTable[indName].players[i].attributesInit.rucking = System.Convert.ToSingle(temparrayList2[52].ToString());
					ui.playerTable[indName].players[i].attributesInit.scrummaging = System.Convert.ToSingle(temparrayList2[53].ToString());
					ui.playerTable[indName].players[i].attributesInit.form = System.Convert.ToSingle(temparrayList2[54].ToString());
					ui.playerTable[indName].players[i].attributesInit.passing = System.Convert.ToSingle(temparrayList2[55].ToString());
					ui.playerTable[indName].players[i].attributesInit.kicking = System.Convert.ToSingle(temparrayList2[56].ToString());
					ui.playerTable[indName].players[i].attributesInit.goalkicking = System.Convert.ToSingle(temparrayList2[57].ToString());
					ui.playerTable[indName].players[i].attributesInit.finesse = System.Convert.ToSingle(temparrayList2[58].ToString());
					ui.playerTable[indName].players[i].attributesInit.injury = System.Convert.ToSingle(temparrayList2[59].ToString());
					ui.playerTable[indName].players[i].attributesInit.offloads = System.Convert.ToSingle(temparrayList2[60].ToString());
					ui.playerTable[indName].players[i].attributesInit.bodyfat = System.Convert.ToSingle(temparrayList2[61].ToString());
					ui.playerTable[indName].players[i].attributesInit.leadership = System.Convert.ToSingle(temparrayList2[62].ToString());
					/***************** OTHER ******************/
					ui.playerTable[indName].players[i].ovr = System.Convert.ToSingle(temparrayList2[63].ToString());
					// Positions 63 to 75 hold ovr, emv, country, retirement age, preferred
					// position and contract data. They are followed by the four training settings
					// (70 to 73) that this screen shows and edits, then weekly pay and the
					// transfer flag.
					ui.playerTable[indName].players[i].emv = System.Convert.ToSingle(temparrayList2[64].ToString());
					ui.playerTable[indName].players[i].country = temparrayList2[65].ToString();
					ui.playerTable[indName].players[i].reitrementAge = System.Convert.ToInt32(temparrayList2[66].ToString());
					ui.playerTable[indName].players[i].prefposID = System.Convert.ToInt32(temparrayList2[67].ToString());
					ui.playerTable[indName].players[i].contractrenewsetting = System.Convert.ToInt32(temparrayList2[68].ToString());
					ui.playerTable[indName].players[i].contractweeksremaining = System.Convert.ToInt32(temparrayList2[69].ToString());
					ui.playerTable[indName].players[i].physicaltrainingsetting = System.Convert.ToInt32(temparrayList2[70].ToString());
					ui.playerTable[indName].players[i].skilltrainingsetting = System.Convert.ToInt32(temparrayList2[71].ToString());
					ui.playerTable[indName].players[i].focustrainingsetting = System.Convert.ToInt32(temparrayList2[72].ToString());
					ui.playerTable[indName].players[i].weighttrainingsetting = System.Convert.ToInt32(temparrayList2[73].ToString());
					ui.playerTable[indName].players[i].weeklypay = System.Convert.ToSingle(temparrayList2[74].ToString());
					ui.playerTable[indName].players[i].listedfortransfer = System.Convert.ToInt32(temparrayList2[75].ToString());
					/***************** PLAYER POSITION OVR ******************/
					ui.playerTable[indName].players[i].spaceAttackOVR = System.Convert.ToSingle(temparrayList2[76].ToString());
					// Positions 76 to 83 are the role OVR values. Positions 84 to 101 are the
					// appearance fields that GenerateAvatarTexNew receives with the player when no
					// stored image exists.
					ui.playerTable[indName].players[i].powerAttackOVR = System.Convert.ToSingle(temparrayList2[77].ToString());
					ui.playerTable[indName].players[i].defenseOVR = System.Convert.ToSingle(temparrayList2[78].ToString());
					ui.playerTable[indName].players[i].playmakerOVR = System.Convert.ToSingle(temparrayList2[79].ToString());
					ui.playerTable[indName].players[i].superbootOVR = System.Convert.ToSingle(temparrayList2[80].ToString());
					ui.playerTable[indName].players[i].ruckOVR = System.Convert.ToSingle(temparrayList2[81].ToString());
					ui.playerTable[indName].players[i].scrumOVR = System.Convert.ToSingle(temparrayList2[82].ToString());
					ui.playerTable[indName].players[i].lineoutOVR = System.Convert.ToSingle(temparrayList2[83].ToString());
					/***************** PLAYER APPEARANCE ******************/
					ui.playerTable[indName].players[i].appearance.skinColor = System.Convert.ToInt32(temparrayList2[84].ToString());
					ui.playerTable[indName].players[i].appearance.baseNum = System.Convert.ToInt32(temparrayList2[85].ToString());
					ui.playerTable[indName].players[i].appearance.face = System.Convert.ToInt32(temparrayList2[86].ToString());
					ui.playerTable[indName].players[i].appearance.lips = System.Convert.ToInt32(temparrayList2[87].ToString());
					ui.playerTable[indName].players[i].appearance.lipsPosVert = System.Convert.ToSingle(temparrayList2[88].ToString());
					ui.playerTable[indName].players[i].appearance.ears = System.Convert.ToInt32(temparrayList2[89].ToString());
					ui.playerTable[indName].players[i].appearance.eyeColor = System.Convert.ToInt32(temparrayList2[90].ToString());
					ui.playerTable[indName].players[i].appearance.eyes = System.Convert.ToInt32(temparrayList2[91].ToString());
					ui.playerTable[indName].players[i].appearance.eyesPosVert = System.Convert.ToSingle(temparrayList2[92].ToString());
					ui.playerTable[indName].players[i].appearance.eyebrows = System.Convert.ToInt32(temparrayList2[93].ToString());
					ui.playerTable[indName].players[i].appearance.nose = System.Convert.ToInt32(temparrayList2[94].ToString());
					ui.playerTable[indName].players[i].appearance.nosePosVert = System.Convert.ToSingle(temparrayList2[95].ToString());
					ui.playerTable[indName].players[i].appearance.hasHair = System.Convert.ToInt32(temparrayList2[96].ToString());
					ui.playerTable[indName].players[i].appearance.hairColor = System.Convert.ToInt32(temparrayList2[97].ToString());
					ui.playerTable[indName].players[i].appearance.hair = System.Convert.ToInt32(temparrayList2[98].ToString());
					ui.playerTable[indName].players[i].appearance.wrinkles = System.Convert.ToInt32(temparrayList2[99].ToString());
					ui.playerTable[indName].players[i].appearance.stubble = System.Convert.ToInt32(temparrayList2[100].ToString());
					ui.playerTable[indName].players[i].appearance.beard = System.Convert.ToInt32(temparrayList2[101].ToString());
					/***************** PLAYER STATS THIS SEASON ******************/
					ui.playerTable[indName].players[i].statsCurrSeason.P = System.Convert.ToUInt16(temparrayList2[102].ToString());
					// Four blocks of 42 stat columns follow: current season 102 to 143, all
					// seasons 144 to 185, international 186 to 227 and single-game high 228 to
					// 269. Counts are parsed with ToUInt16, so a stored value above 65535 or below
					// 0 throws OverflowException. RM is parsed as Int32 and PR as a float.
					ui.playerTable[indName].players[i].statsCurrSeason.MIN = System.Convert.ToUInt16(temparrayList2[103].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.CR = System.Convert.ToUInt16(temparrayList2[104].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.RM = System.Convert.ToInt32(temparrayList2[105].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.DB = System.Convert.ToUInt16(temparrayList2[106].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.T = System.Convert.ToUInt16(temparrayList2[107].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.TM = System.Convert.ToUInt16(temparrayList2[108].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.TA = System.Convert.ToUInt16(temparrayList2[109].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PO = System.Convert.ToUInt16(temparrayList2[110].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PT = System.Convert.ToUInt16(temparrayList2[111].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.IT = System.Convert.ToUInt16(temparrayList2[112].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.FP = System.Convert.ToUInt16(temparrayList2[113].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.O = System.Convert.ToUInt16(temparrayList2[114].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.RJ = System.Convert.ToUInt16(temparrayList2[115].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.RJQ = System.Convert.ToUInt16(temparrayList2[116].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.TF = System.Convert.ToUInt16(temparrayList2[117].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.TC = System.Convert.ToUInt16(temparrayList2[118].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PF = System.Convert.ToUInt16(temparrayList2[119].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PC = System.Convert.ToUInt16(temparrayList2[120].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.HE = System.Convert.ToUInt16(temparrayList2[121].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.CS = System.Convert.ToUInt16(temparrayList2[122].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.CA = System.Convert.ToUInt16(temparrayList2[123].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PS = System.Convert.ToUInt16(temparrayList2[124].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PA = System.Convert.ToUInt16(temparrayList2[125].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.DG = System.Convert.ToUInt16(temparrayList2[126].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.TR = System.Convert.ToUInt16(temparrayList2[127].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.A = System.Convert.ToUInt16(temparrayList2[128].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PTS = System.Convert.ToUInt16(temparrayList2[129].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LJA = System.Convert.ToUInt16(temparrayList2[130].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LJD = System.Convert.ToUInt16(temparrayList2[131].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LTA = System.Convert.ToUInt16(temparrayList2[132].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LTD = System.Convert.ToUInt16(temparrayList2[133].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LCA = System.Convert.ToUInt16(temparrayList2[134].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LCD = System.Convert.ToUInt16(temparrayList2[135].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LHA = System.Convert.ToUInt16(temparrayList2[136].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LHD = System.Convert.ToUInt16(temparrayList2[137].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LTO = System.Convert.ToUInt16(temparrayList2[138].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.LT = System.Convert.ToUInt16(temparrayList2[139].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.NS = System.Convert.ToUInt16(temparrayList2[140].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.SPA = System.Convert.ToUInt16(temparrayList2[141].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.SPD = System.Convert.ToUInt16(temparrayList2[142].ToString());
					ui.playerTable[indName].players[i].statsCurrSeason.PR = System.Convert.ToSingle(temparrayList2[143].ToString());
					/***************** PLAYER STATS ALL SEASONS ******************/
					ui.playerTable[indName].players[i].statsAllSeasons.P = System.Convert.ToUInt16(temparrayList2[144].ToString());
					// Same 42-field layout as the current season block, shifted by 42 positions.
					ui.playerTable[indName].players[i].statsAllSeasons.MIN = System.Convert.ToUInt16(temparrayList2[145].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.CR = System.Convert.ToUInt16(temparrayList2[146].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.RM = System.Convert.ToInt32(temparrayList2[147].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.DB = System.Convert.ToUInt16(temparrayList2[148].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.T = System.Convert.ToUInt16(temparrayList2[149].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.TM = System.Convert.ToUInt16(temparrayList2[150].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.TA = System.Convert.ToUInt16(temparrayList2[151].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PO = System.Convert.ToUInt16(temparrayList2[152].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PT = System.Convert.ToUInt16(temparrayList2[153].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.IT = System.Convert.ToUInt16(temparrayList2[154].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.FP = System.Convert.ToUInt16(temparrayList2[155].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.O = System.Convert.ToUInt16(temparrayList2[156].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.RJ = System.Convert.ToUInt16(temparrayList2[157].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.RJQ = System.Convert.ToUInt16(temparrayList2[158].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.TF = System.Convert.ToUInt16(temparrayList2[159].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.TC = System.Convert.ToUInt16(temparrayList2[160].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PF = System.Convert.ToUInt16(temparrayList2[161].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PC = System.Convert.ToUInt16(temparrayList2[162].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.HE = System.Convert.ToUInt16(temparrayList2[163].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.CS = System.Convert.ToUInt16(temparrayList2[164].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.CA = System.Convert.ToUInt16(temparrayList2[165].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PS = System.Convert.ToUInt16(temparrayList2[166].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PA = System.Convert.ToUInt16(temparrayList2[167].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.DG = System.Convert.ToUInt16(temparrayList2[168].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.TR = System.Convert.ToUInt16(temparrayList2[169].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.A = System.Convert.ToUInt16(temparrayList2[170].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PTS = System.Convert.ToUInt16(temparrayList2[171].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LJA = System.Convert.ToUInt16(temparrayList2[172].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LJD = System.Convert.ToUInt16(temparrayList2[173].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LTA = System.Convert.ToUInt16(temparrayList2[174].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LTD = System.Convert.ToUInt16(temparrayList2[175].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LCA = System.Convert.ToUInt16(temparrayList2[176].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LCD = System.Convert.ToUInt16(temparrayList2[177].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LHA = System.Convert.ToUInt16(temparrayList2[178].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LHD = System.Convert.ToUInt16(temparrayList2[179].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LTO = System.Convert.ToUInt16(temparrayList2[180].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.LT = System.Convert.ToUInt16(temparrayList2[181].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.NS = System.Convert.ToUInt16(temparrayList2[182].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.SPA = System.Convert.ToUInt16(temparrayList2[183].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.SPD = System.Convert.ToUInt16(temparrayList2[184].ToString());
					ui.playerTable[indName].players[i].statsAllSeasons.PR = System.Convert.ToSingle(temparrayList2[185].ToString());
					/***************** PLAYER STATS INTL ******************/
					ui.playerTable[indName].players[i].statsInternational.P = System.Convert.ToUInt16(temparrayList2[186].ToString());
					// Same layout again, shifted by 84 positions.
					ui.playerTable[indName].players[i].statsInternational.MIN = System.Convert.ToUInt16(temparrayList2[187].ToString());
					ui.playerTable[indName].players[i].statsInternational.CR = System.Convert.ToUInt16(temparrayList2[188].ToString());
					ui.playerTable[indName].players[i].statsInternational.RM = System.Convert.ToInt32(temparrayList2[189].ToString());
					ui.playerTable[indName].players[i].statsInternational.DB = System.Convert.ToUInt16(temparrayList2[190].ToString());
					ui.playerTable[indName].players[i].statsInternational.T = System.Convert.ToUInt16(temparrayList2[191].ToString());
					ui.playerTable[indName].players[i].statsInternational.TM = System.Convert.ToUInt16(temparrayList2[192].ToString());
					ui.playerTable[indName].players[i].statsInternational.TA = System.Convert.ToUInt16(temparrayList2[193].ToString());
					ui.playerTable[indName].players[i].statsInternational.PO = System.Convert.ToUInt16(temparrayList2[194].ToString());
					ui.playerTable[indName].players[i].statsInternational.PT = System.Convert.ToUInt16(temparrayList2[195].ToString());
					ui.playerTable[indName].players[i].statsInternational.IT = System.Convert.ToUInt16(temparrayList2[196].ToString());
					ui.playerTable[indName].players[i].statsInternational.FP = System.Convert.ToUInt16(temparrayList2[197].ToString());
					ui.playerTable[indName].players[i].statsInternational.O = System.Convert.ToUInt16(temparrayList2[198].ToString());
					ui.playerTable[indName].players[i].statsInternational.RJ = System.Convert.ToUInt16(temparrayList2[199].ToString());
					ui.playerTable[indName].players[i].statsInternational.RJQ = System.Convert.ToUInt16(temparrayList2[200].ToString());
					ui.playerTable[indName].players[i].statsInternational.TF = System.Convert.ToUInt16(temparrayList2[201].ToString());
					ui.playerTable[indName].players[i].statsInternational.TC = System.Convert.ToUInt16(temparrayList2[202].ToString());
					ui.playerTable[indName].players[i].statsInternational.PF = System.Convert.ToUInt16(temparrayList2[203].ToString());
					ui.playerTable[indName].players[i].statsInternational.PC = System.Convert.ToUInt16(temparrayList2[204].ToString());
					ui.playerTable[indName].players[i].statsInternational.HE = System.Convert.ToUInt16(temparrayList2[205].ToString());
					ui.playerTable[indName].players[i].statsInternational.CS = System.Convert.ToUInt16(temparrayList2[206].ToString());
					ui.playerTable[indName].players[i].statsInternational.CA = System.Convert.ToUInt16(temparrayList2[207].ToString());
					ui.playerTable[indName].players[i].statsInternational.PS = System.Convert.ToUInt16(temparrayList2[208].ToString());
					ui.playerTable[indName].players[i].statsInternational.PA = System.Convert.ToUInt16(temparrayList2[209].ToString());
					ui.playerTable[indName].players[i].statsInternational.DG = System.Convert.ToUInt16(temparrayList2[210].ToString());
					ui.playerTable[indName].players[i].statsInternational.TR = System.Convert.ToUInt16(temparrayList2[211].ToString());
					ui.playerTable[indName].players[i].statsInternational.A = System.Convert.ToUInt16(temparrayList2[212].ToString());
					ui.playerTable[indName].players[i].statsInternational.PTS = System.Convert.ToUInt16(temparrayList2[213].ToString());
					ui.playerTable[indName].players[i].statsInternational.LJA = System.Convert.ToUInt16(temparrayList2[214].ToString());
					ui.playerTable[indName].players[i].statsInternational.LJD = System.Convert.ToUInt16(temparrayList2[215].ToString());
					ui.playerTable[indName].players[i].statsInternational.LTA = System.Convert.ToUInt16(temparrayList2[216].ToString());
					ui.playerTable[indName].players[i].statsInternational.LTD = System.Convert.ToUInt16(temparrayList2[217].ToString());
					ui.playerTable[indName].players[i].statsInternational.LCA = System.Convert.ToUInt16(temparrayList2[218].ToString());
					ui.playerTable[indName].players[i].statsInternational.LCD = System.Convert.ToUInt16(temparrayList2[219].ToString());
					ui.playerTable[indName].players[i].statsInternational.LHA = System.Convert.ToUInt16(temparrayList2[220].ToString());
					ui.playerTable[indName].players[i].statsInternational.LHD = System.Convert.ToUInt16(temparrayList2[221].ToString());
					ui.playerTable[indName].players[i].statsInternational.LTO = System.Convert.ToUInt16(temparrayList2[222].ToString());
					ui.playerTable[indName].players[i].statsInternational.LT = System.Convert.ToUInt16(temparrayList2[223].ToString());
					ui.playerTable[indName].players[i].statsInternational.NS = System.Convert.ToUInt16(temparrayList2[224].ToString());
					ui.playerTable[indName].players[i].statsInternational.SPA = System.Convert.ToUInt16(temparrayList2[225].ToString());
					ui.playerTable[indName].players[i].statsInternational.SPD = System.Convert.ToUInt16(temparrayList2[226].ToString());
					ui.playerTable[indName].players[i].statsInternational.PR = System.Convert.ToSingle(temparrayList2[227].ToString());
					/***************** PLAYER STATS SINGLE GAME HIGH ******************/
					ui.playerTable[indName].players[i].statsSingleGameHigh.P = System.Convert.ToUInt16(temparrayList2[228].ToString());
					// Same layout again, shifted by 126 positions.
					ui.playerTable[indName].players[i].statsSingleGameHigh.MIN = System.Convert.ToUInt16(temparrayList2[229].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.CR = System.Convert.ToUInt16(temparrayList2[230].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.RM = System.Convert.ToInt32(temparrayList2[231].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.DB = System.Convert.ToUInt16(temparrayList2[232].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.T = System.Convert.ToUInt16(temparrayList2[233].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.TM = System.Convert.ToUInt16(temparrayList2[234].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.TA = System.Convert.ToUInt16(temparrayList2[235].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PO = System.Convert.ToUInt16(temparrayList2[236].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PT = System.Convert.ToUInt16(temparrayList2[237].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.IT = System.Convert.ToUInt16(temparrayList2[238].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.FP = System.Convert.ToUInt16(temparrayList2[239].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.O = System.Convert.ToUInt16(temparrayList2[240].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.RJ = System.Convert.ToUInt16(temparrayList2[241].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.RJQ = System.Convert.ToUInt16(temparrayList2[242].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.TF = System.Convert.ToUInt16(temparrayList2[243].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.TC = System.Convert.ToUInt16(temparrayList2[244].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PF = System.Convert.ToUInt16(temparrayList2[245].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PC = System.Convert.ToUInt16(temparrayList2[246].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.HE = System.Convert.ToUInt16(temparrayList2[247].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.CS = System.Convert.ToUInt16(temparrayList2[248].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.CA = System.Convert.ToUInt16(temparrayList2[249].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PS = System.Convert.ToUInt16(temparrayList2[250].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PA = System.Convert.ToUInt16(temparrayList2[251].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.DG = System.Convert.ToUInt16(temparrayList2[252].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.TR = System.Convert.ToUInt16(temparrayList2[253].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.A = System.Convert.ToUInt16(temparrayList2[254].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PTS = System.Convert.ToUInt16(temparrayList2[255].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LJA = System.Convert.ToUInt16(temparrayList2[256].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LJD = System.Convert.ToUInt16(temparrayList2[257].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LTA = System.Convert.ToUInt16(temparrayList2[258].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LTD = System.Convert.ToUInt16(temparrayList2[259].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LCA = System.Convert.ToUInt16(temparrayList2[260].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LCD = System.Convert.ToUInt16(temparrayList2[261].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LHA = System.Convert.ToUInt16(temparrayList2[262].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LHD = System.Convert.ToUInt16(temparrayList2[263].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LTO = System.Convert.ToUInt16(temparrayList2[264].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.LT = System.Convert.ToUInt16(temparrayList2[265].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.NS = System.Convert.ToUInt16(temparrayList2[266].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.SPA = System.Convert.ToUInt16(temparrayList2[267].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.SPD = System.Convert.ToUInt16(temparrayList2[268].ToString());
					ui.playerTable[indName].players[i].statsSingleGameHigh.PR = System.Convert.ToSingle(temparrayList2[269].ToString());
					/***************** UNIQUE TRAINING FRAC ******************/
					ui.playerTable[indName].players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(temparrayList2[270].ToString());
					// Positions 270 to 278 hold the unique training fractions, the previous gains
					// with their settings, the image file name, injury type and weeks remaining.
					// An injurytype above 0 shows the medic icon in the list.
					ui.playerTable[indName].players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(temparrayList2[271].ToString());				
					/***************** PREV GAIN ******************/
					ui.playerTable[indName].players[i].physicalpreviousgain = System.Convert.ToSingle(temparrayList2[272].ToString());
					ui.playerTable[indName].players[i].physicalpreviousgainSetting = System.Convert.ToInt32(temparrayList2[273].ToString());
					ui.playerTable[indName].players[i].skillpreviousgain = System.Convert.ToSingle(temparrayList2[274].ToString());
					ui.playerTable[indName].players[i].skillpreviousgainSetting = System.Convert.ToInt32(temparrayList2[275].ToString());
					/***************** PLAYER PHOTO ******************/
					ui.playerTable[indName].players[i].player_image_file = temparrayList2[276].ToString();
					/***************** INJURY TRACKER ******************/
					ui.playerTable[indName].players[i].injurytype = System.Convert.ToInt32(temparrayList2[277].ToString());
					ui.playerTable[indName].players[i].injuryweeksremaining = System.Convert.ToSingle(temparrayList2[278].ToString());
					/***************** LIVE GAME HASH ******************/
					ui.playerTable[indName].players[i].hi = string.Empty;
					// hi and hf default to empty and tampered to false, so outside a live game no
					// hash check runs and every player counts as untampered when saving.
					ui.playerTable[indName].players[i].hf = string.Empty;
					ui.playerTable[indName].players[i].tampered = false;
					if(ui.isLiveGame){
						ui.playerTable[indName].players[i].hi = temparrayList2[279].ToString();
						ui.playerTable[indName].players[i].hf = temparrayList2[280].ToString();
						// A player is marked tampered when the hash computed now for its ID equals
						// neither stored value; matching either hi or hf is enough. Tampered
						// players are skipped when hf is rewritten on exit.
						string hs = calcPlayerHash(ui.playerTable[indName].players[i].ID);
						if(hs != ui.playerTable[indName].players[i].hi && hs != ui.playerTable[indName].players[i].hf){
							ui.playerTable[indName].players[i].tampered = true;
							Debug.Log("tamper players");
						}
					}
					/***************** TEMP ARRAYS ******************/
					ui.playerTable[indName].players[i].tempintarray1 = new int[5];
					for(j=0;j<ui.playerTable[indName].players[i].tempintarray1.Length;j++){
						ui.playerTable[indName].players[i].tempintarray1[j] = 0;
					}
					ui.playerTable[indName].players[i].tempintarray2 = new int[5];
					for(j=0;j<ui.playerTable[indName].players[i].tempintarray2.Length;j++){
						ui.playerTable[indName].players[i].tempintarray2[j] = 0;
					}
				}
				
				// On the first visit, the remembered player becomes the first player by surname.
				// Later visits use the ID that the exit handler saved.
				if(ui.initLastTrainingPlayerIDselected){
					ui.initLastTrainingPlayerIDselected = false;
					ui.lastTrainingPlayerIDselected = ui.playerTable[indName].players[ui.playerTable[indName].selectedRow].ID;
				}
				// Restores the selection to the remembered player ID. If that player is no longer
				// on the team, selectedRow stays 0.
				for(int i=0;i<ui.playerTable[indName].numPlayers;i++){
					if(ui.playerTable[indName].players[i].ID == ui.lastTrainingPlayerIDselected){
						ui.playerTable[indName].selectedRow = i;
						break;
					}
				}

				// The old avatar reference is dropped and unused assets are unloaded before the
				// new avatar loads, so the previous texture can be freed. A Resources image under
				// playerimages/150x150/ is preferred; otherwise an avatar is generated from the
				// player's appearance fields.
				curravatar = null;
				Resources.UnloadUnusedAssets();
				if(Resources.Load("playerimages/150x150/" + ui.playerTable[indName].players[ui.playerTable[indName].selectedRow].player_image_file) != null){
					curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[indName].players[ui.playerTable[indName].selectedRow].player_image_file) as Texture2D;
				}
				else{
					curravatar = GenerateAvatarTexNew (ui.playerTable[indName].players[ui.playerTable[indName].selectedRow]);
				}
			}
			
			// PHYSICAL TRAINING OPTIONS
			indName = 4;
			// Physical options: intdata[0] is the setting code compared with
			// physicaltrainingsetting, and stringdata[0] is the localised label. Row order is
			// display order; for example, row 3 shows Fitness and stores code 5.
			ui.dataTable[indName].name = "physicaltrainingoptions";
			ui.dataTable[indName].numrows = 7;
			ui.dataTable[indName].selectedRow = 0;
			ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
			for(int i=0;i<ui.dataTable[indName].numrows;i++){
				ui.dataTable[indName].dataRow[i].intdata = new int[1];
				ui.dataTable[indName].dataRow[i].stringdata = new string[1];
				if(i==0){
					ui.dataTable[indName].dataRow[i].intdata[0] = 0;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i==1){
					ui.dataTable[indName].dataRow[i].intdata[0] = 1;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Speed");
				}
				if(i==2){
					ui.dataTable[indName].dataRow[i].intdata[0] = 2;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Acceleration");
				}
				if(i==3){
					ui.dataTable[indName].dataRow[i].intdata[0] = 5;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Fitness");
				}
				if(i==4){
					ui.dataTable[indName].dataRow[i].intdata[0] = 7;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Agility");
				}
				if(i==5){
					ui.dataTable[indName].dataRow[i].intdata[0] = 11;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Strength");
				}
				if(i==6){
					ui.dataTable[indName].dataRow[i].intdata[0] = 23;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Injury");
				}
			}
			
			// SKILL TRAINING OPTIONS
			indName = 5;
			// Skill options run from code 3 (Awareness) to 26 (Leadership). Apart from 0 for None,
			// none of these codes appear in the physical list. An unknown skill setting falls back
			// to the last row, code 26.
			ui.dataTable[indName].name = "skilltrainingoptions";
			ui.dataTable[indName].numrows = 19;
			ui.dataTable[indName].selectedRow = 0;
			ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
			for(int i=0;i<ui.dataTable[indName].numrows;i++){
				ui.dataTable[indName].dataRow[i].intdata = new int[1];
				ui.dataTable[indName].dataRow[i].stringdata = new string[1];
				if(i==0){
					ui.dataTable[indName].dataRow[i].intdata[0] = 0;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i==1){
					ui.dataTable[indName].dataRow[i].intdata[0] = 3;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				if(i==2){
					ui.dataTable[indName].dataRow[i].intdata[0] = 4;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				if(i==3){
					ui.dataTable[indName].dataRow[i].intdata[0] = 6;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				if(i==4){
					ui.dataTable[indName].dataRow[i].intdata[0] = 8;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if(i==5){
					ui.dataTable[indName].dataRow[i].intdata[0] = 9;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				if(i==6){
					ui.dataTable[indName].dataRow[i].intdata[0] = 10;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Break Tackle");
				}
				if(i==7){
					ui.dataTable[indName].dataRow[i].intdata[0] = 12;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				if(i==8){
					ui.dataTable[indName].dataRow[i].intdata[0] = 13;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("High ball");
				}
				if(i==9){
					ui.dataTable[indName].dataRow[i].intdata[0] = 14;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if(i==10){
					ui.dataTable[indName].dataRow[i].intdata[0] = 15;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if(i==11){
					ui.dataTable[indName].dataRow[i].intdata[0] = 16;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				if(i==12){
					ui.dataTable[indName].dataRow[i].intdata[0] = 17;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				if(i==13){
					ui.dataTable[indName].dataRow[i].intdata[0] = 19;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				if(i==14){
					ui.dataTable[indName].dataRow[i].intdata[0] = 20;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				if(i==15){
					ui.dataTable[indName].dataRow[i].intdata[0] = 21;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				if(i==16){
					ui.dataTable[indName].dataRow[i].intdata[0] = 22;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				if(i==17){
					ui.dataTable[indName].dataRow[i].intdata[0] = 24;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				if(i==18){
					ui.dataTable[indName].dataRow[i].intdata[0] = 26;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}
			}
			
			// FOCUS TRAINING OPTIONS
			indName = 6;
			// Focus options repeat the skill list's rows and codes exactly. An unknown focus
			// setting falls back to row 0, None.
			ui.dataTable[indName].name = "focustrainingoptions";
			ui.dataTable[indName].numrows = 19;
			ui.dataTable[indName].selectedRow = 0;
			ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
			for(int i=0;i<ui.dataTable[indName].numrows;i++){
				ui.dataTable[indName].dataRow[i].intdata = new int[1];
				ui.dataTable[indName].dataRow[i].stringdata = new string[1];
				if(i==0){
					ui.dataTable[indName].dataRow[i].intdata[0] = 0;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("None");
				}
				if(i==1){
					ui.dataTable[indName].dataRow[i].intdata[0] = 3;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Awareness");
				}
				if(i==2){
					ui.dataTable[indName].dataRow[i].intdata[0] = 4;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Discipline");
				}
				if(i==3){
					ui.dataTable[indName].dataRow[i].intdata[0] = 6;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Tackling");
				}
				if(i==4){
					ui.dataTable[indName].dataRow[i].intdata[0] = 8;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Elusiveness");
				}
				if(i==5){
					ui.dataTable[indName].dataRow[i].intdata[0] = 9;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Fending");
				}
				if(i==6){
					ui.dataTable[indName].dataRow[i].intdata[0] = 10;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Break Tackle");
				}
				if(i==7){
					ui.dataTable[indName].dataRow[i].intdata[0] = 12;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Handling");
				}
				if(i==8){
					ui.dataTable[indName].dataRow[i].intdata[0] = 13;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("High ball");
				}
				if(i==9){
					ui.dataTable[indName].dataRow[i].intdata[0] = 14;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Lineout jump");
				}
				if(i==10){
					ui.dataTable[indName].dataRow[i].intdata[0] = 15;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Lineout throw");
				}
				if(i==11){
					ui.dataTable[indName].dataRow[i].intdata[0] = 16;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Ruck");
				}
				if(i==12){
					ui.dataTable[indName].dataRow[i].intdata[0] = 17;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Scrum");
				}
				if(i==13){
					ui.dataTable[indName].dataRow[i].intdata[0] = 19;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Passing");
				}
				if(i==14){
					ui.dataTable[indName].dataRow[i].intdata[0] = 20;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Kicking");
				}
				if(i==15){
					ui.dataTable[indName].dataRow[i].intdata[0] = 21;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Goal kick");
				}
				if(i==16){
					ui.dataTable[indName].dataRow[i].intdata[0] = 22;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Finesse");
				}
				if(i==17){
					ui.dataTable[indName].dataRow[i].intdata[0] = 24;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Offloads");
				}
				if(i==18){
					ui.dataTable[indName].dataRow[i].intdata[0] = 26;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Leadership");
				}
			}
			
			// WEIGHT TRAINING OPTIONS
			indName = 7;
			// Weight options store 0 for Maintain, 1 for Loss and 2 for Gain. An unknown weight
			// setting falls back to 0.
			ui.dataTable[indName].name = "weighttrainingoptions";
			ui.dataTable[indName].numrows = 3; 
			ui.dataTable[indName].selectedRow = 0;
			ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
			for(int i=0;i<ui.dataTable[indName].numrows;i++){
				ui.dataTable[indName].dataRow[i].intdata = new int[1];
				ui.dataTable[indName].dataRow[i].stringdata = new string[1];
				if(i==0){
					ui.dataTable[indName].dataRow[i].intdata[0] = 0;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Maintain");
				}
				if(i==1){
					ui.dataTable[indName].dataRow[i].intdata[0] = 1;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Loss");
				}
				if(i==2){
					ui.dataTable[indName].dataRow[i].intdata[0] = 2;
					ui.dataTable[indName].dataRow[i].stringdata[0] = getLocalisedString("Gain");
				}
			}
						
			// Looks up the team slot by name to get the squad number. If no slot is named
			// displayteams, squad 1 is used.
			int thisDisFranIndex = -1;
			for(int i=0;i<ui.dataTable.Length;i++){
				if(ui.dataTable[i].name == "displayteams"){
					thisDisFranIndex = i;
					break;
				}
			}
			int tempSquadNum = 1;
			if(thisDisFranIndex > -1){
				// intdata[32] is selected_squad_num, read from the first team row.
				tempSquadNum = ui.dataTable[thisDisFranIndex].dataRow[0].intdata[32];
			}
			// The squad query is filtered by the user's team and that squad number, so normally
			// one row comes back.
			sqlString = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + ui.userTeamID.ToString() + " AND squadnum = " + tempSquadNum.ToString() + "; ";
			temparrayList = new ArrayList();
			temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
			if(temparrayList.Count > 0){
				// indName is 7 after the weight options, so the squad row goes into slot 8.
				indName = indName + 1;
				ui.dataTable[indName].name = "teamsselectedsquad";
				ui.dataTable[indName].numrows = temparrayList.Count;
				ui.dataTable[indName].selectedRow = 0; 
				ui.dataTable[indName].dataRow = new tableRow[ui.dataTable[indName].numrows];
				for(int i=0;i<temparrayList.Count;i++){
					temparrayList2 = new ArrayList();
					temparrayList2 = (ArrayList)temparrayList[i];
					ui.dataTable[indName].dataRow[i].intdata = new int[23];
					// intdata[0] is captainID and intdata[1..22] are the fifteen starting places
					// followed by seven reserves, in SELECT order.
					ui.dataTable[indName].dataRow[i].intdata[0] = System.Convert.ToInt32(temparrayList2[0].ToString());
					ui.dataTable[indName].dataRow[i].intdata[1] = System.Convert.ToInt32(temparrayList2[1].ToString());
					ui.dataTable[indName].dataRow[i].intdata[2] = System.Convert.ToInt32(temparrayList2[2].ToString());
					ui.dataTable[indName].dataRow[i].intdata[3] = System.Convert.ToInt32(temparrayList2[3].ToString());
					ui.dataTable[indName].dataRow[i].intdata[4] = System.Convert.ToInt32(temparrayList2[4].ToString());
					ui.dataTable[indName].dataRow[i].intdata[5] = System.Convert.ToInt32(temparrayList2[5].ToString());
					ui.dataTable[indName].dataRow[i].intdata[6] = System.Convert.ToInt32(temparrayList2[6].ToString());
					ui.dataTable[indName].dataRow[i].intdata[7] = System.Convert.ToInt32(temparrayList2[7].ToString());
					ui.dataTable[indName].dataRow[i].intdata[8] = System.Convert.ToInt32(temparrayList2[8].ToString());
					ui.dataTable[indName].dataRow[i].intdata[9] = System.Convert.ToInt32(temparrayList2[9].ToString());
					ui.dataTable[indName].dataRow[i].intdata[10] = System.Convert.ToInt32(temparrayList2[10].ToString());
					ui.dataTable[indName].dataRow[i].intdata[11] = System.Convert.ToInt32(temparrayList2[11].ToString());
					ui.dataTable[indName].dataRow[i].intdata[12] = System.Convert.ToInt32(temparrayList2[12].ToString());
					ui.dataTable[indName].dataRow[i].intdata[13] = System.Convert.ToInt32(temparrayList2[13].ToString());
					ui.dataTable[indName].dataRow[i].intdata[14] = System.Convert.ToInt32(temparrayList2[14].ToString());
					ui.dataTable[indName].dataRow[i].intdata[15] = System.Convert.ToInt32(temparrayList2[15].ToString());
					ui.dataTable[indName].dataRow[i].intdata[16] = System.Convert.ToInt32(temparrayList2[16].ToString());
					ui.dataTable[indName].dataRow[i].intdata[17] = System.Convert.ToInt32(temparrayList2[17].ToString());
					ui.dataTable[indName].dataRow[i].intdata[18] = System.Convert.ToInt32(temparrayList2[18].ToString());
					ui.dataTable[indName].dataRow[i].intdata[19] = System.Convert.ToInt32(temparrayList2[19].ToString());
					ui.dataTable[indName].dataRow[i].intdata[20] = System.Convert.ToInt32(temparrayList2[20].ToString());
					ui.dataTable[indName].dataRow[i].intdata[21] = System.Convert.ToInt32(temparrayList2[21].ToString());
					ui.dataTable[indName].dataRow[i].intdata[22] = System.Convert.ToInt32(temparrayList2[22].ToString());
				}
				
				int thisPlayerTableIndex = -1;
				for(int i=0;i<ui.playerTable.Length;i++){
					if(ui.playerTable[i].name == "playertable"){
						thisPlayerTableIndex = i;
						break;
					}
				}
				
				if(thisPlayerTableIndex > -1){
					for(int i=0;i<ui.playerTable[thisPlayerTableIndex].numPlayers;i++){
						// Each player starts as fieldPos.noSquadAssigned and is given j when its
						// ID equals squad slot j, for j from 1 to 22. The captain column at index
						// 0 is not checked. Only the first squad row is used, and IDs of 0 or less
						// are skipped. There is no break, so an ID found in two slots keeps the
						// later one.
						ui.playerTable[thisPlayerTableIndex].players[i].tempSquadPosInt = (int)fieldPos.noSquadAssigned;
						if(ui.playerTable[thisPlayerTableIndex].players[i].ID > 0){
							for(j=1;j<=22;j++){
								if(ui.playerTable[thisPlayerTableIndex].players[i].ID == ui.dataTable[indName].dataRow[0].intdata[j]){
									ui.playerTable[thisPlayerTableIndex].players[i].tempSquadPosInt = j;
								}
							}
						}
					}
				}
			}
			
			// Forces a garbage collection after the bulk allocations of the loading block, before
			// drawing starts.
			System.GC.Collect();
		}
		
		
		
		
		// INITILISED - NOW CONTINUE
		// ---------------------------
		int disFranDataIndex = -1;
		int phyTrainOptionIndex = -1;
		int skillTrainOptionIndex = -1;
		int focusTrainOptionIndex = -1;
		int weightTrainOptionIndex = -1;
		int playerTableIndex = -1;
		
		
		// Slots are found by name on every frame, so drawing does not depend on the slot numbers
		// used while loading. The code below indexes with these results directly, so it expects
		// the loading block to have created every named table.
		for(int i=0;i<ui.dataTable.Length;i++){
			if(ui.dataTable[i].name == "displayteams"){
				disFranDataIndex = i;
				break;
			}
		}
		for(int i=0;i<ui.dataTable.Length;i++){
			if(ui.dataTable[i].name == "physicaltrainingoptions"){
				phyTrainOptionIndex = i;
				break;
			}
		}
		for(int i=0;i<ui.dataTable.Length;i++){
			if(ui.dataTable[i].name == "skilltrainingoptions"){
				skillTrainOptionIndex = i;
				break;
			}
		}
		for(int i=0;i<ui.dataTable.Length;i++){
			if(ui.dataTable[i].name == "focustrainingoptions"){
				focusTrainOptionIndex = i;
				break;
			}
		}
		for(int i=0;i<ui.dataTable.Length;i++){
			if(ui.dataTable[i].name == "weighttrainingoptions"){
				weightTrainOptionIndex = i;
				break;
			}
		}
		for(int i=0;i<ui.playerTable.Length;i++){
			if(ui.playerTable[i].name == "playertable"){
				playerTableIndex = i;
				break;
			}
		}
		
		// --------------------------------------
		// Draw Background
		// --------------------------------------
		GUI.DrawTexture(ui.bgImageRect,bgImageInGame);
		
		// Backing image
		Rect tempRect = new Rect();
		// The backing texture is drawn at its own pixel size, centred horizontally on ui.uiRect at
		// the top. For example, uiRect x 100 and width 1000 with an 800-wide texture give x = 100
		// + 500 - 400 = 200.
		tempRect.width = bgTex1.width; 
		tempRect.height = bgTex1.height;
		tempRect.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*tempRect.width; 
		tempRect.y = 0;	
		GUI.DrawTexture(tempRect,bgTex1);
		
		// ---------------- Drawing the scrollview ---------------------
		Rect tempScrollRect = ui.uiRect;
		// The scroll view spans from the UI's left offset to ui_design_width, and its content size
		// comes from ui.uiTotContentRect, which the previous frame set.
		tempScrollRect.width = ui_design_width - ui.uiRect.x;
		
		ui.scrollViewVector = GUI.BeginScrollView (tempScrollRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");
       
		// For screen positioning ity is recomended that you draw images left to right, top to bottom. (buttons can be draw at any time)		
		ui.tempsingle = DrawGameMenus(0);
		// ui.tempsingle carries the running y position from one drawing helper to the next; each
		// helper returns where the following element starts.
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

		// HEADER
		int teamImageType = 0;
		// teamImageType picks textures[1], the logo, when it loaded, and otherwise textures[0],
		// the flag. displayLogo is true only in the flag case.
		if(ui.dataTable[disFranDataIndex].dataRow[ui.dataTable[disFranDataIndex].selectedRow].textures[1] != null){
			teamImageType = 1;
		}
		bool displayLogo = false;
		if(teamImageType == 0){
			displayLogo = true;
		}
		// The header text is teamcity, a space and teamname. The second line is the localised
		// "Season" followed by ui.currSeasonNum, for example "Season 3".
		ui.tempsingle = DrawPageTitleHeader (ui.tempsingle,ref iconsTex[18],true, getLocalisedString("Training"), ref ui.dataTable[disFranDataIndex].dataRow[ui.dataTable[disFranDataIndex].selectedRow].textures[teamImageType],true,ui.dataTable[disFranDataIndex].dataRow[ui.dataTable[disFranDataIndex].selectedRow].stringdata[0]+" "+ui.dataTable[disFranDataIndex].dataRow[ui.dataTable[disFranDataIndex].selectedRow].stringdata[1],getLocalisedString("Season")+" "+ui.currSeasonNum.ToString(),13,false,displayLogo);
		ui.tempsingle  = DrawHorizDividingLine(ui.tempsingle);
		DrawMenuShine();
		
		
		// UPDATE LINE
		ui.temprect.y = ui.tempsingle;
		// A strip 35 high is drawn with a 1-pixel red line on its bottom edge. It holds the count
		// of contracted players in a 200-wide label inset by 5.
		ui.temprect.height = 35;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		GUI.DrawTexture(ui.temprect,genTex15);
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture(ui.temprect2,redTex);

		ui.temprect2 = ui.temprect;
		ui.temprect2.x = ui.temprect2.x + 5;
		ui.temprect2.width = 200;
		// The count shown is numPlayers, so padding rows added below are not counted.
		GUI.Label(ui.temprect2,ui.playerTable[playerTableIndex].numPlayers.ToString()+" "+getLocalisedString("Contracted players"),"customStyle3");

		ui.temprect.y = ui.temprect.y + ui.temprect.height;
		Rect playerTabRect = ui.temprect;
		playerTabRect.width = ui.uiRect.width;
		playerTabRect.height = 30;
		playerTabRect.x = ui.uiRect.x;
		
		// -------- PLAYER TABLES----------
		int drawNumPlayers = ui.playerTable[playerTableIndex].numPlayers;
		// The list is padded to at least _MIN_TOT_FREE_AGENTS rows, and rows past numPlayers draw
		// only background and border. For example, if the minimum were 25 with 18 players, 7 empty
		// rows would follow.
		if(drawNumPlayers<_MIN_TOT_FREE_AGENTS){
			drawNumPlayers = _MIN_TOT_FREE_AGENTS;
		}
		for(int i=0;i<drawNumPlayers;i++){
			bool playerCardDrawn = false;
			// 225 is only a default height. When the card is drawn, its returned height replaces
			// this value.
			float playerCardHeight = 225;
			//------------
			// Background
			//------------
			if(IsOdd(i) == true){
				// Rows alternate between two background textures by parity, and the selected row
				// gets an extra highlight texture on top.
				GUI.DrawTexture(playerTabRect, genTex06);
			}
			else{
				GUI.DrawTexture(playerTabRect, genTex05);
			}
			//------------
			// Highlight row
			//------------
			if(i == ui.playerTable[playerTableIndex].selectedRow){
				GUI.DrawTexture(playerTabRect,genTex22);
			}
			//------------
			// Data, based on PlayerData Struct
			//------------
			if(i < ui.playerTable[playerTableIndex].numPlayers){
				//------------
				// Images
				//------------
				if(i == ui.playerTable[playerTableIndex].selectedRow){ // DRAW DOWN ARROW		
					// The down-arrow icon is square at 95% of the row height and centred
					// vertically. With a 30-high row it is 28.5 by 28.5, offset 0.75 down and 4 in
					// from the left.
					Rect tempRect2 = playerTabRect;
					tempRect2.height = 0.95f*tempRect2.height;
					tempRect2.width = tempRect2.height;
					tempRect2.x = tempRect2.x + 4;
					tempRect2.y = tempRect2.y + 0.5f*playerTabRect.height - 0.5f*tempRect2.height;
					GUI.DrawTexture(tempRect2,genTex16);
				}
				//------------
				// Player Data
				//------------
				Rect tempRect3 = playerTabRect;
				// Player Name
				tempRect3.x = tempRect3.x + 37;
				// Columns run left to right from x + 37. Each following column starts at the
				// previous x plus its width plus _ABS_WEIGHT_TRAIN_EFFECT_RANGE, except the injury
				// icon, which uses a 7.5 gap.
				tempRect3.width = 123;
				GUI.Label(tempRect3,ui.playerTable[playerTableIndex].players[i].firstname + " " + ui.playerTable[playerTableIndex].players[i].lastname, "customStyle6"); //  "Player Name"
				// Player Age
				tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				tempRect3.width = 50;
				GUI.Label(tempRect3, ui.playerTable[playerTableIndex].players[i].attributes.age.ToString() + " " + getLocalisedString("years"),"customStyle6"); // "25"
				// Player Height
				tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				tempRect3.width = 43;
				GUI.Label(tempRect3, ui.playerTable[playerTableIndex].players[i].attributes.height.ToString("F0") + " cm","customStyle6"); // "182 cm"
				// Player Weight, Gain/Loss
				tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				tempRect3.width = 62.5f;
				// The weight change is current weight minus initial weight, rounded by
				// Convert.ToInt32, which rounds halves to even. For example, 82.4 minus 80 shows
				// "+2", 80 minus 80 shows "+0", 78.4 minus 80 shows "-2", and an exact 2.5 becomes
				// 2.
				int tempWeightDif = System.Convert.ToInt32(ui.playerTable[playerTableIndex].players[i].attributes.weight - ui.playerTable[playerTableIndex].players[i].attributesInit.weight);
				string displayStr = string.Empty;
				if(tempWeightDif >= 0){
					displayStr = "+"+tempWeightDif.ToString();
				}
				else{
					displayStr = tempWeightDif.ToString();
				}
				GUI.Label(tempRect3, ui.playerTable[playerTableIndex].players[i].attributes.weight.ToString("F0") + " kg ("+displayStr+")","customStyle6"); // "80 KG"
				// Player OVR
				tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				tempRect3.width = 50;
				GUI.Label(tempRect3, getLocalisedString("OVR")+": "+ui.playerTable[playerTableIndex].players[i].ovr.ToString("F0"),"customStyle6"); // "OVR 81"
				// Player Injury
				tempRect3.x = tempRect3.x + tempRect3.width + 7.5f;
				tempRect3.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT; 
				Rect temprect2 = tempRect3;
				temprect2.height = temprect2.width;
				temprect2.y = temprect2.y + 0.5f*tempRect3.height - 0.5f*temprect2.height;
				// The injury icon is drawn only when injurytype is above 0. Its square is sized by
				// _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT and centred in the row.
				if(ui.playerTable[playerTableIndex].players[i].injurytype > 0){
					GUI.DrawTexture(temprect2,medicIcon);
				}
				
				// Player Flag
				tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				tempRect3.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				temprect2 = tempRect3;
				temprect2.height = temprect2.width;
				temprect2.y = temprect2.y + 0.5f*tempRect3.height - 0.5f*temprect2.height;
				// The country flag comes from ui.countryFlagDictionary, keyed by the player's
				// country string from the database.
				GUI.DrawTexture(temprect2,ui.countryFlagDictionary[ui.playerTable[playerTableIndex].players[i].country]);
				
				// trainStr becomes a leading space, the physical label, a slash and the skill
				// label, for example " Speed/Tackling". The slash is added even when no label was
				// found.
				string trainStr = " ";
				// Player Physical training setting
				bool foundSetting = false;
				for(int j = 0; j < ui.dataTable[phyTrainOptionIndex].numrows; j++){
					if(ui.dataTable[phyTrainOptionIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].physicaltrainingsetting){
						foundSetting = true;
						trainStr += ui.dataTable[phyTrainOptionIndex].dataRow[j].stringdata[0];
						break;
					}
				}
				trainStr+= "/";
				// An unknown physical code is replaced with the last row's code, 23 (Injury). The
				// label for this frame was already built without a name, so the corrected value
				// shows from the next frame.
				if(!foundSetting){
					ui.playerTable[playerTableIndex].players[i].physicaltrainingsetting = ui.dataTable[phyTrainOptionIndex].dataRow[ui.dataTable[phyTrainOptionIndex].numrows -1].intdata[0];
				}
				// Player Skill training setting				
				foundSetting = false;
				for(int j=0;j<ui.dataTable[skillTrainOptionIndex].numrows;j++){
					if(ui.dataTable[skillTrainOptionIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].skilltrainingsetting){
						foundSetting = true;
						trainStr += ui.dataTable[skillTrainOptionIndex].dataRow[j].stringdata[0];
						break;
					}
				}
				tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				tempRect3.width = 128;
				GUI.Label(tempRect3, trainStr, "customStyle27"); // "PT/ST"
				// The skill setting works the same way: an unknown code becomes the last row's
				// code, 26 (Leadership), after the label is drawn.
				if(!foundSetting){
					ui.playerTable[playerTableIndex].players[i].skilltrainingsetting = ui.dataTable[skillTrainOptionIndex].dataRow[ui.dataTable[skillTrainOptionIndex].numrows -1].intdata[0];
				}

				// Player Focus training setting				
				foundSetting = false;
				// The focus and weight labels are drawn, and their columns advanced, only when the
				// code is found. An unknown code draws nothing this frame and is reset to row 0's
				// code, 0.
				for(int j=0;j<ui.dataTable[focusTrainOptionIndex].numrows;j++){
					if(ui.dataTable[focusTrainOptionIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].focustrainingsetting){
						foundSetting = true;
						tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						tempRect3.width = 90;
						GUI.Label(tempRect3, getLocalisedString("Focus") + ": "+ ui.dataTable[focusTrainOptionIndex].dataRow[j].stringdata[0], "customStyle27");
						break;
					}
				}
				if(!foundSetting){
					ui.playerTable[playerTableIndex].players[i].focustrainingsetting = ui.dataTable[focusTrainOptionIndex].dataRow[0].intdata[0];
				}
				// Player Weight training setting
				foundSetting = false;
				for(int j=0;j<ui.dataTable[weightTrainOptionIndex].numrows;j++){
					if(ui.dataTable[weightTrainOptionIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].weighttrainingsetting){
						foundSetting = true;
						tempRect3.x = tempRect3.x + tempRect3.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						tempRect3.width = 100;
						GUI.Label(tempRect3, getLocalisedString("Weight")+": "+ ui.dataTable[weightTrainOptionIndex].dataRow[j].stringdata[0], "customStyle27");
						break;
					}
				}
				if(!foundSetting){
					ui.playerTable[playerTableIndex].players[i].weighttrainingsetting = ui.dataTable[weightTrainOptionIndex].dataRow[0].intdata[0];
				}

				// The squad position label appears only for players found in the squad selection.
				// Its x follows whichever earlier columns were drawn.
				if(ui.playerTable[playerTableIndex].players[i].tempSquadPosInt != (int)fieldPos.noSquadAssigned){
					tempRect3.x = tempRect3.x + tempRect3.width + 8;
					tempRect3.width = 150;
					GUI.Label(tempRect3, intToFieldPosString(ui.playerTable[playerTableIndex].players[i].tempSquadPosInt), "customStyle27");
				}
				//Events
				if(GUI.Button(playerTabRect,GUIContent.none,"customStyle4")){
					// The invisible full-row button is drawn after the labels. Clicking selects
					// the row and reloads the avatar in the same way as the loading block.
					ui.playerTable[playerTableIndex].selectedRow = i;						
					//-------------------------------------------
					// AVATAR
					//-------------------------------------------
					curravatar = null;
					Resources.UnloadUnusedAssets();
					if(Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow].player_image_file) != null){
						curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow].player_image_file) as Texture2D;
					}
					else{
						curravatar = GenerateAvatarTexNew (ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow]);
					}
				}
				
				// DRAW PLAYER CARD
				if(i == ui.playerTable[playerTableIndex].selectedRow){
					playerCardDrawn = true;
					// The card is drawn just below the selected row. Its returned rect sizes the
					// two training panels and the space left before the next row.
					ui.playerCardDrawnAtRect = DrawPlayerCard(playerTabRect.y+playerTabRect.height, ui.uiRect.x, ref ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow],ui.flipPlayerCard,ui.canflipPlayerCard,true,false);
					playerCardHeight = ui.playerCardDrawnAtRect.height;
					
					Rect temprectPlayerCard = new Rect();
					// Two panels, each 265 wide, sit at the card's right edge, inset by
					// _ABS_WEIGHT_TRAIN_EFFECT_RANGE. Each is half the card height minus 12.5; for
					// example, a 225-high card gives 100-high panels, with the second 5 below the
					// first.
					temprectPlayerCard.width = 265f;
					temprectPlayerCard.height = 0.5f*ui.playerCardDrawnAtRect.height - 12.5f;
					temprectPlayerCard.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - temprectPlayerCard.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					temprectPlayerCard.y =  ui.playerCardDrawnAtRect.y + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					// Black fill first, then 1-pixel white lines on the top, bottom, left and
					// right edges. A 22-high title bar in genTex02 gets the same border.
					GUI.DrawTexture(temprectPlayerCard,blackTex);
					Rect tempBorder = temprectPlayerCard;
					tempBorder.height = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.y = temprectPlayerCard.y + temprectPlayerCard.height - tempBorder.height;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder = temprectPlayerCard;
					tempBorder.width = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.x = temprectPlayerCard.x + temprectPlayerCard.width - tempBorder.width;
					GUI.DrawTexture(tempBorder,whiteTex);
					Rect temprectPlayerCard2 = temprectPlayerCard;
					temprectPlayerCard2.height = 22;
				    GUI.DrawTexture(temprectPlayerCard2,genTex02);
					tempBorder = temprectPlayerCard2;
					tempBorder.height = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.y = temprectPlayerCard2.y + temprectPlayerCard2.height - tempBorder.height;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder = temprectPlayerCard2;
					tempBorder.width = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.x = temprectPlayerCard2.x + temprectPlayerCard2.width - tempBorder.width;
					GUI.DrawTexture(tempBorder,whiteTex);
					
					// The option table's selectedRow is synced from the current player's setting
					// before drawing, so the highlight follows the selected player. If the code is
					// not found, selectedRow keeps its previous value.
					if(phyTrainOptionIndex >= 0){
						for(int j = 0; j < ui.dataTable[phyTrainOptionIndex].numrows; j++){
							if(ui.dataTable[phyTrainOptionIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].physicaltrainingsetting){
								ui.dataTable[phyTrainOptionIndex].selectedRow = j;
								break;
							}
						}
						Rect temprectPlayerCard3 = temprectPlayerCard2;
						temprectPlayerCard3.x = temprectPlayerCard3.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						GUI.Label(temprectPlayerCard3,getLocalisedString("Physical training")+" - "+ ui.dataTable[phyTrainOptionIndex].dataRow[ui.dataTable[phyTrainOptionIndex].selectedRow].stringdata[0],"customStyle6");
						
						// The list box uses the space under the 22-high title bar, shrunk to 85%
						// in both directions and centred. With a 100-high panel the free height is
						// 78, the box is 66.3 high starting 5.85 below the bar, and it is 225.25
						// wide.
						temprectPlayerCard2.y = temprectPlayerCard.y + temprectPlayerCard2.height;

						float availHeight = temprectPlayerCard.y + temprectPlayerCard.height;
						availHeight = availHeight - temprectPlayerCard2.y;
						temprectPlayerCard2.height = 0.85f*availHeight;
						temprectPlayerCard2.y = temprectPlayerCard2.y + 0.5f*(availHeight - temprectPlayerCard2.height);
						temprectPlayerCard2.width = 0.85f*temprectPlayerCard2.width;
						temprectPlayerCard2.x = temprectPlayerCard.x + 0.5f*temprectPlayerCard.width - 0.5f* temprectPlayerCard2.width;
						
						temprectPlayerCard3 = temprectPlayerCard2;
						temprectPlayerCard3.height = 21;
						// Buttons are 21 high, narrowed by the scrollbar width and shifted 5 to
						// the right. Each one moves the next down by 21.
						temprectPlayerCard3.width = temprectPlayerCard2.width - ui.scrollBarwidth;
						temprectPlayerCard3.x = temprectPlayerCard2.x + 5;
						
						// Draw the scroll_view
						ui.dataTable[phyTrainOptionIndex].scrollViewVector = GUI.BeginScrollView (temprectPlayerCard2, ui.dataTable[phyTrainOptionIndex].scrollViewVector, ui.dataTable[phyTrainOptionIndex].totConentRect);
						
						for (int j = 0; j < ui.dataTable[phyTrainOptionIndex].dataRow.Length; j++){
							if(j == ui.dataTable[phyTrainOptionIndex].selectedRow){
								ui.tempStyleString = "customStyle28";
							}
							else{
								ui.tempStyleString = "customStyle7";
							}
							// Clicking an option marks unsaved live-game changes, moves the
							// highlight and writes the option's code into the player's setting.
							// The exit handler later saves that setting.
							if(GUI.Button(temprectPlayerCard3,ui.dataTable[phyTrainOptionIndex].dataRow[j].stringdata[0],ui.tempStyleString)){
								ui.livegameunsavedchanges = 1;
								ui.dataTable[phyTrainOptionIndex].selectedRow = j;
								ui.playerTable[playerTableIndex].players[i].physicaltrainingsetting = ui.dataTable[phyTrainOptionIndex].dataRow[j].intdata[0];
							}
							temprectPlayerCard3.y = temprectPlayerCard3.y + temprectPlayerCard3.height;
						}
						// The content rect used by BeginScrollView above is the one stored here on
						// the previous frame, so the scroll extent trails one frame. Its height is
						// the buttons' total plus 5; for 7 physical options that is 7 × 21 + 5 =
						// 152 against a 66.3-high view.
						ui.dataTable[phyTrainOptionIndex].totConentRect = temprectPlayerCard2;
						ui.dataTable[phyTrainOptionIndex].totConentRect.height = temprectPlayerCard3.y - temprectPlayerCard2.y + 5;
						ui.dataTable[phyTrainOptionIndex].totConentRect.width = ui.dataTable[phyTrainOptionIndex].totConentRect.width - ui.scrollBarwidth - 5;
				
						GUI.EndScrollView();
						
					}
					
					temprectPlayerCard.width = 265f;
					temprectPlayerCard.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - temprectPlayerCard.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					// The skill panel starts 5 below the physical panel and has the same size. The
					// code below mirrors the physical panel, using the skill table and
					// skilltrainingsetting.
					temprectPlayerCard.y = temprectPlayerCard.y + temprectPlayerCard.height + 5;
					temprectPlayerCard.height = 0.5f*ui.playerCardDrawnAtRect.height - 12.5f;
					
					GUI.DrawTexture(temprectPlayerCard,blackTex);
					tempBorder = temprectPlayerCard;
					tempBorder.height = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.y = temprectPlayerCard.y + temprectPlayerCard.height - tempBorder.height;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder = temprectPlayerCard;
					tempBorder.width = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.x = temprectPlayerCard.x + temprectPlayerCard.width - tempBorder.width;
					GUI.DrawTexture(tempBorder,whiteTex);
					temprectPlayerCard2 = temprectPlayerCard;
					temprectPlayerCard2.height = 22;
				    GUI.DrawTexture(temprectPlayerCard2,genTex02);
					tempBorder = temprectPlayerCard2;
					tempBorder.height = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.y = temprectPlayerCard2.y + temprectPlayerCard2.height - tempBorder.height;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder = temprectPlayerCard2;
					tempBorder.width = 1;
					GUI.DrawTexture(tempBorder,whiteTex);
					tempBorder.x = temprectPlayerCard2.x + temprectPlayerCard2.width - tempBorder.width;
					GUI.DrawTexture(tempBorder,whiteTex);

					if(skillTrainOptionIndex >= 0){
						for(int j = 0; j < ui.dataTable[skillTrainOptionIndex].numrows; j++){
							if(ui.dataTable[skillTrainOptionIndex].dataRow[j].intdata[0] == ui.playerTable[playerTableIndex].players[i].skilltrainingsetting){
								ui.dataTable[skillTrainOptionIndex].selectedRow = j;
								break;
							}
						}
						Rect temprectPlayerCard3 = temprectPlayerCard2;
						temprectPlayerCard3.x = temprectPlayerCard3.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						GUI.Label(temprectPlayerCard3,getLocalisedString("Skill training")+" - "+ ui.dataTable[skillTrainOptionIndex].dataRow[ui.dataTable[skillTrainOptionIndex].selectedRow].stringdata[0],"customStyle6");
						
						temprectPlayerCard2.y = temprectPlayerCard.y + temprectPlayerCard2.height;

						float availHeight = temprectPlayerCard.y + temprectPlayerCard.height;
						availHeight = availHeight - temprectPlayerCard2.y;
						temprectPlayerCard2.height = 0.85f*availHeight;
						temprectPlayerCard2.y = temprectPlayerCard2.y + 0.5f*(availHeight - temprectPlayerCard2.height);
						temprectPlayerCard2.width = 0.85f*temprectPlayerCard2.width;
						temprectPlayerCard2.x = temprectPlayerCard.x + 0.5f*temprectPlayerCard.width - 0.5f* temprectPlayerCard2.width;
						
						temprectPlayerCard3 = temprectPlayerCard2;
						temprectPlayerCard3.height = 21;
						temprectPlayerCard3.width = temprectPlayerCard2.width - ui.scrollBarwidth;
						temprectPlayerCard3.x = temprectPlayerCard2.x + 5;
						
						// Draw the scroll_view
						ui.dataTable[skillTrainOptionIndex].scrollViewVector = GUI.BeginScrollView (temprectPlayerCard2, ui.dataTable[skillTrainOptionIndex].scrollViewVector, ui.dataTable[skillTrainOptionIndex].totConentRect);
						
						for (int j = 0; j < ui.dataTable[skillTrainOptionIndex].dataRow.Length; j++){
							if(j == ui.dataTable[skillTrainOptionIndex].selectedRow){
								ui.tempStyleString = "customStyle28";
							}
							else{
								ui.tempStyleString = "customStyle7";
							}
							if(GUI.Button(temprectPlayerCard3,ui.dataTable[skillTrainOptionIndex].dataRow[j].stringdata[0],ui.tempStyleString)){
								ui.livegameunsavedchanges = 1;
								ui.dataTable[skillTrainOptionIndex].selectedRow = j;
								ui.playerTable[playerTableIndex].players[i].skilltrainingsetting = ui.dataTable[skillTrainOptionIndex].dataRow[j].intdata[0];
							}
							temprectPlayerCard3.y = temprectPlayerCard3.y + temprectPlayerCard3.height;
						}
						// With 19 skill options, the content height is 19 × 21 + 5 = 404. It is
						// also stored for the next frame's scroll view.
						ui.dataTable[skillTrainOptionIndex].totConentRect = temprectPlayerCard2;
						ui.dataTable[skillTrainOptionIndex].totConentRect.height = temprectPlayerCard3.y - temprectPlayerCard2.y + 5;
						ui.dataTable[skillTrainOptionIndex].totConentRect.width = ui.dataTable[skillTrainOptionIndex].totConentRect.width - ui.scrollBarwidth - 5;
				
						GUI.EndScrollView();
						
					}
					
					// END PLAYER CARD
					temprectPlayerCard = ui.playerCardDrawnAtRect;
					// A 1-pixel red line across the full UI width marks the bottom of the card.
					temprectPlayerCard.height = 1;
					temprectPlayerCard.y = temprectPlayerCard.y + ui.playerCardDrawnAtRect.height - temprectPlayerCard.height;
					temprectPlayerCard.width = ui.uiRect.width;
					GUI.DrawTexture(temprectPlayerCard,redTex);
					
				}
				
			}
			
			//------------
			// Border
			//------------
			Rect temprectz = playerTabRect;
			// Every row, padding rows included, ends with a 1-pixel red line on its bottom edge.
			temprectz.height = 1;
			temprectz.y = playerTabRect.y + playerTabRect.height - temprectz.height;
			GUI.DrawTexture(temprectz,redTex);
			
			if(playerCardDrawn == false){
				playerTabRect.y = playerTabRect.y + playerTabRect.height;
			}
			else{
				// Below the selected row, the next row starts after the card. For example, a row
				// at y 300 with a 225-high card puts the next row at 300 + 30 + 225 = 555.
				playerTabRect.y = playerTabRect.y + playerTabRect.height + playerCardHeight;
			}
		}
		
		// Update temp rect (this will update total height)
		ui.temprect.y = playerTabRect.y;
		// The bottom of the last row becomes the content height. DrawFooter returns the new total
		// after the footer, which sizes the next frame's scroll view.
		ui.uiTotContentRect.height = ui.temprect.y;

		
		// FOOTER
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		// The footer shine is placed 72.75 above the final content height, and then the page
		// scroll view is closed.
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f); 
		GUI.EndScrollView();
		
		// ---------------- End scrollview drawing ---------------------
		
		
		// ------------------------------------------------
		// JUMP TO ANOTHER PAGE - SCREEN TRANSITIONS
		// ------------------------------------------------
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested){
			// Leaving waits while a popup dialogue is open, and the request is handled on a later
			// frame once the dialogue closes.
			if(ui.popupDialogueEnabled == false){
				ui.currState = ui.requestedState;
				// initialiseState is raised so the next screen runs its loading block. When only a
				// popup was requested, the state does not change, and the popup branch below
				// clears the flag again so this screen keeps its loaded data.
				ui.initialiseState = true;

				string sqlString = string.Empty;
				ArrayList temparrayList = new ArrayList();
				
				// -------------------------
				// SAVE TRAINING SETTINGS
				// -------------------------
				ui.lastTrainingPlayerIDselected = 0;
				// The selected player's ID is remembered so the next visit reselects that player.
				// With no players, selectedRow is -1 and 0 is stored.
				if(playerTableIndex > -1 && ui.playerTable[playerTableIndex].selectedRow >= 0){
					ui.lastTrainingPlayerIDselected = ui.playerTable[playerTableIndex].players[ui.playerTable[playerTableIndex].selectedRow].ID;
				}

				if(playerTableIndex > -1){
					// All updates run in one transaction, committed after the loop. Only
					// physicaltrainingsetting and skilltrainingsetting are written, as numbers
					// taken from the in-memory records.
					ui.db.BeginTransaction();
					for(int i = 0; i < ui.playerTable[playerTableIndex].numPlayers; i++){
						sqlString = "UPDATE players SET physicaltrainingsetting = " + ui.playerTable[playerTableIndex].players[i].physicaltrainingsetting.ToString()+", skilltrainingsetting = " + ui.playerTable[playerTableIndex].players[i].skilltrainingsetting.ToString() + " WHERE playerid = " + ui.playerTable[playerTableIndex].players[i].ID.ToString();
						temparrayList  = new ArrayList();
						temparrayList  = ui.db.BasicQueryReturnArrayList(sqlString);
						// In a live game, each player not marked tampered gets hf rewritten with
						// calcPlayerHash. The hash is computed after that player's settings update
						// has been issued, and hi is left as it was.
						if(ui.isLiveGame && !ui.playerTable[playerTableIndex].players[i].tampered){
							string tsString = calcPlayerHash(ui.playerTable[playerTableIndex].players[i].ID);
							sqlString = "UPDATE players SET hf = '" + tsString + "' WHERE playerid = "+ui.playerTable[playerTableIndex].players[i].ID.ToString()+";";
							temparrayList = ui.db.BasicQueryReturnArrayList(sqlString);
						}
					}
					ui.db.CommitTransaction();
				}
				
				if(ui.inGameCustPopUpRequested){
					// Opens popup 37 and resets the count-up timer. Clearing initialiseState keeps
					// the training data that is already loaded.
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
		    		ui.popupID = 37;
		    		ui.uiCountUpTimer = 0.0f;
		    		ui.initialiseState = false;
				}
				
			}
		}
		// INITILISED - END
	}
}

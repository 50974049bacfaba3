/*
 * Builds and draws a rugby club's player statistics page during a GUI pass, reading leagues,
 * league structure, teams, squads and players from the database into the shared ui.dataTable and
 * ui.playerTable slots. An entry block gated by ui.initialiseState loads the lookup tables, squads
 * and an unsorted copy of the selected team's players, and each later pass finds those slots again
 * by name. Clicking a team sets ui.statsPageForceDBUpdate so the next pass reloads that team's
 * players. Choosing a season or sort option rebuilds the visible list from the unsorted copy with
 * a descending selection sort, and the pass ends by switching to any requested screen or popup.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using Ionic.Zip;


public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Runs on every GUI pass while this screen is current, in three stages: the entry block, a
	/// reload block after a team click, and drawing. Drawing indexes the selected team row, its
	/// squad row and the selected player directly, so the entry block, and after a team click the
	/// reload block, must already have filled dataTable slots 0 to 6 and playerTable slots 0 and 1.
	/// </summary>
	void StatsPlayerScreenOld(){
		//menu 1:
		//0  = home
		//1  = squad
		//2  = staff
		//3  = gym
		//4  = academy
		//5  = stats
		//6  = medical room
		//7  = marketing
		//8  = fixtures
		//9  = ladders
		//10 = finances
		//11 = news
		//12 = change team
		//13 = players
		//14 = options
		//15 = save/load
		//16 = transfers
		//17 = media
		//18 = international
		//19 = squad ballots
		//menu 2
		//0  = player stats
		//1  = team stats
		//2  = comp stats

		if(ui.initialiseState){
			// Cleared before any loading so the entry block runs on one pass only; the
			// state-switch code at the end of the method sets it true again when a screen is
			// entered, which is how this block runs again on the next visit.
			ui.initialiseState = false; //for initial trigger
			
			//extra init
			//refresh emails
			ui.emailsTotUnread = getUnreadEmailCount();

			//code to make sure in player game only the user team data is loaded
			if(ui.isLiveGame){
				// In a live game the league is forced to the user's league, which also narrows the
				// team query below to that league's clubs plus current title holders.
				ui.currLeagueID = ui.GRMuserLeagueID;
			}

			// Resets the recent message marker on each entry to this screen.
			ui.recentMessageID = 0;

			// Round and season are read for whatever league currLeagueID names after the live-game
			// override; only the season number is used on this screen, in the page header as
			// Season N.
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID); //get the season of the league not ladder system

			//return box buttons etc
			ui.menu1SelectedItemIndex = 5;
			// Indexes 5 and 0 name the stats entry of the first menu and the player stats tab of
			// the second, matching the numbered list above, so both menus record this page as the
			// one selected.
			ui.menu2SelectedItemIndex = 0;

			//reset scrollView positions
			ui.scrollViewVector = Vector2.zero;
			// Content height restarts at the viewport height; the end of each pass replaces it
			// with the real page height including the footer, so the scroll range is correct from
			// the second pass on.
			ui.uiTotContentRect.height = ui.uiRect.height;
			// Every data table's scroll offset returns to zero, including the sort options list,
			// so each list reopens at its top.
			for(int i = 0; i < ui.dataTable.Length; i++){
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}

			// Both flip flags start true on every entry and are passed unchanged to DrawPlayerCard
			// for the selected player.
			ui.flipPlayerCard = true;
			ui.canflipPlayerCard = true;

			//displayteams
			int tableIndex = 0;
			//first retrieve all of the info we need to draw comp selection for
			string datastr = "SELECT leagueID, name FROM leaguedetials;";
			// Competition lookup. Each result row is an ArrayList of values in SELECT order, so
			// rowdata[0] is leagueID and rowdata[1] the name; every value is parsed from its
			// ToString text.
			ArrayList outputData = new ArrayList();
			// BasicQueryReturnArrayList returns the rows as an ArrayList; the empty list created
			// just before is replaced by it.
			outputData = ui.db.BasicQueryReturnArrayList(datastr);
			// With no league rows this block is skipped and slot 0 keeps whatever name and rows it
			// held before.
			if(outputData.Count > 0){
				ArrayList rowdata;
				tableIndex = 0;
				// Slot 0 is named allcomps; the team loop below finds it by that name to copy
				// league names onto teams.
				ui.dataTable[tableIndex].name = "allcomps";
				ui.dataTable[tableIndex].numrows = outputData.Count;
				ui.dataTable[tableIndex].selectedRow = 0;
				// The row array is sized to the result and replaces any rows from an earlier
				// visit.
				ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
				for(int i = 0; i < outputData.Count; i++){
					rowdata = new ArrayList();
					rowdata = (ArrayList)outputData[i];
					ui.dataTable[tableIndex].dataRow[i].intdata = new int[2];
					ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
					//and store the data we need
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = Convert.ToInt32(rowdata[0].ToString()); //league id
					// Selection flag, set to 1 for every competition row.
					ui.dataTable[tableIndex].dataRow[i].intdata[1] = 1; //enable selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = rowdata[1].ToString(); //league name
				}
				// Default selection is the row whose league id is 1, not simply the first row: for
				// ids 3, 1, 2 in query order selectedRow becomes 1. If no league has id 1 it stays
				// at 0.
				for(int i = 0; i < ui.dataTable[tableIndex].numrows; i++){
					if(ui.dataTable[tableIndex].dataRow[i].intdata[0] == 1){
						ui.dataTable[tableIndex].selectedRow = i;
						break;
					}
				}
			}
			//same with conferences
			datastr = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			outputData = new ArrayList();
			outputData = ui.db.BasicQueryReturnArrayList(datastr);
			// Conferences carry leagueID and conferenceID; the team loop matches both, so the same
			// conference id under two different leagues still resolves to the right name.
			if(outputData.Count > 0){
				ArrayList rowdata;
				// Slot 1, allconferences, keeps selectedRow 0; nothing here searches for a default
				// row.
				tableIndex = 1;
				ui.dataTable[tableIndex].name = "allconferences";
				ui.dataTable[tableIndex].numrows = outputData.Count;
				ui.dataTable[tableIndex].selectedRow = 0;
				ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
				for(int i = 0; i < outputData.Count; i++){
					rowdata = new ArrayList();
					rowdata = (ArrayList)outputData[i];
					ui.dataTable[tableIndex].dataRow[i].intdata = new int[2];
					ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = Convert.ToInt32(rowdata[0].ToString()); //league id
					// Conference id sits in intdata[1] beside the league id in intdata[0]; the
					// name is the only string.
					ui.dataTable[tableIndex].dataRow[i].intdata[1] = Convert.ToInt32(rowdata[1].ToString()); //conference id
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = rowdata[2].ToString(); //conference name
				}
			}
			//and divisions
			datastr = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			outputData = new ArrayList();
			outputData = ui.db.BasicQueryReturnArrayList(datastr);
			// Division rows carry three keys, league, conference and division, in intdata[0..2];
			// the team loop requires all three to match.
			if(outputData.Count > 0){
				ArrayList rowdata;
				tableIndex = 2;
				ui.dataTable[tableIndex].name = "alldivisions";
				ui.dataTable[tableIndex].numrows = outputData.Count;
				ui.dataTable[tableIndex].selectedRow = 0;
				ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
				for(int i = 0; i < outputData.Count; i++){
					rowdata = new ArrayList();
					rowdata = (ArrayList)outputData[i];
					// Three ints per division row, one per key column, plus the name string.
					ui.dataTable[tableIndex].dataRow[i].intdata = new int[3];
					ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = Convert.ToInt32(rowdata[0].ToString()); //league id
					ui.dataTable[tableIndex].dataRow[i].intdata[1] = Convert.ToInt32(rowdata[1].ToString()); //conference id
					ui.dataTable[tableIndex].dataRow[i].intdata[2] = Convert.ToInt32(rowdata[2].ToString()); //division id
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = rowdata[3].ToString(); //division name
				}
			}

			//displayteams
			//ontop we're going to retrieve a list of all teams
			//divided by conference and division
			//using the league table selection combined with division selection
			//list of teamids, we'll pick the criteria apart in the UI loop! 
			datastr = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, selected_squad_num, currseas_titles, team_logo_file FROM teams WHERE leagueID = "+ui.currLeagueID.ToString() +" OR currseas_titles > 0 ORDER BY leagueID, teamcity;";
			outputData = new ArrayList();
			// Team query: clubs of the current league plus any club from another league whose
			// currseas_titles is above zero, sorted by leagueID then city. The rowdata indexes
			// below refer to positions in this column list, so adding or moving a column shifts
			// every index that follows it.
			outputData = ui.db.BasicQueryReturnArrayList(datastr);
			// With no team rows, slot 3 keeps earlier content, and the player load below reads
			// whatever displayteams then holds.
			if(outputData.Count > 0){
				ArrayList rowdata;
				tableIndex = 3;
				// Slot 3, displayteams, is the main team list: it is drawn as the clickable list,
				// its selected row picks the player query's team, and the squad table copies its
				// row order.
				ui.dataTable[tableIndex].name = "displayteams";
				ui.dataTable[tableIndex].numrows = outputData.Count;
				ui.dataTable[tableIndex].selectedRow = 0;
				ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
				for(int i = 0; i < outputData.Count; i++){
					rowdata = new ArrayList();
					rowdata = (ArrayList)outputData[i];
					//do we need ints ids (*), floats ratings (**), and strings names (***)
					ui.dataTable[tableIndex].dataRow[i].intdata = new int[34];
					ui.dataTable[tableIndex].dataRow[i].floatdata = new float[15];
					ui.dataTable[tableIndex].dataRow[i].stringdata = new string[11];
					// Texture slot 0 receives the flag, loaded from a file or generated; slot 1
					// receives the team logo when a Resources asset exists. Drawing checks slot 1
					// first and uses the flag only when it is null.
					ui.dataTable[tableIndex].dataRow[i].textures = new Texture2D[2];
					for(int p = 0; p < ui.dataTable[tableIndex].dataRow[i].textures.Length; p++){
						ui.dataTable[tableIndex].dataRow[i].textures[p] = null;
						Resources.UnloadUnusedAssets();
					}
					//and store the data we need
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = Convert.ToInt32(rowdata[0].ToString()); //team id
					ui.dataTable[tableIndex].dataRow[i].intdata[1] = Convert.ToInt32(rowdata[1].ToString()); //league id
					ui.dataTable[tableIndex].dataRow[i].intdata[2] = Convert.ToInt32(rowdata[2].ToString()); //conference id
					ui.dataTable[tableIndex].dataRow[i].intdata[3] = Convert.ToInt32(rowdata[3].ToString()); //division id
					// intdata[4..11] take the eight facility levels from columns 7 to 14, in
					// stadium, members, training, gym, scouting, academy, medical, marketing
					// order.
					ui.dataTable[tableIndex].dataRow[i].intdata[4] = Convert.ToInt32(rowdata[7].ToString()); //stad level
					ui.dataTable[tableIndex].dataRow[i].intdata[5] = Convert.ToInt32(rowdata[8].ToString()); //members level
					ui.dataTable[tableIndex].dataRow[i].intdata[6] = Convert.ToInt32(rowdata[9].ToString()); //training level
					ui.dataTable[tableIndex].dataRow[i].intdata[7] = Convert.ToInt32(rowdata[10].ToString()); //gym level
					ui.dataTable[tableIndex].dataRow[i].intdata[8] = Convert.ToInt32(rowdata[11].ToString()); //scoutingf level
					ui.dataTable[tableIndex].dataRow[i].intdata[9] = Convert.ToInt32(rowdata[12].ToString()); //academy level
					ui.dataTable[tableIndex].dataRow[i].intdata[10] = Convert.ToInt32(rowdata[13].ToString()); //medical level
					ui.dataTable[tableIndex].dataRow[i].intdata[11] = Convert.ToInt32(rowdata[14].ToString()); //marketing level
					// Selection flag; the drawable check further down writes this slot again.
					ui.dataTable[tableIndex].dataRow[i].intdata[12] = 1; //enable selection
					ui.dataTable[tableIndex].dataRow[i].intdata[13] = Convert.ToInt32(rowdata[21].ToString()); //coachid
					ui.dataTable[tableIndex].dataRow[i].intdata[14] = Convert.ToInt32(rowdata[22].ToString()); //flag style
					// flagfromfile: only a value of exactly 1 lets the flag code below try the
					// custom file.
					ui.dataTable[tableIndex].dataRow[i].intdata[15] = Convert.ToInt32(rowdata[23].ToString()); //is custom flag?
					// intdata[16..23] take the alter_time_rem columns 34 to 41 and intdata[24..31]
					// the alter_direction columns 42 to 49, both in the same facility order as the
					// levels.
					ui.dataTable[tableIndex].dataRow[i].intdata[16] = Convert.ToInt32(rowdata[34].ToString()); //num stad alter
					ui.dataTable[tableIndex].dataRow[i].intdata[17] = Convert.ToInt32(rowdata[35].ToString()); //num members alter
					ui.dataTable[tableIndex].dataRow[i].intdata[18] = Convert.ToInt32(rowdata[36].ToString()); //num training alter
					ui.dataTable[tableIndex].dataRow[i].intdata[19] = Convert.ToInt32(rowdata[37].ToString()); //num gym alter
					ui.dataTable[tableIndex].dataRow[i].intdata[20] = Convert.ToInt32(rowdata[38].ToString()); //num scouting alter
					ui.dataTable[tableIndex].dataRow[i].intdata[21] = Convert.ToInt32(rowdata[39].ToString()); //num academy alter
					ui.dataTable[tableIndex].dataRow[i].intdata[22] = Convert.ToInt32(rowdata[40].ToString()); //num med room alter
					ui.dataTable[tableIndex].dataRow[i].intdata[23] = Convert.ToInt32(rowdata[41].ToString()); //num marketing alter
					ui.dataTable[tableIndex].dataRow[i].intdata[24] = Convert.ToInt32(rowdata[42].ToString()); //num stad direc
					ui.dataTable[tableIndex].dataRow[i].intdata[25] = Convert.ToInt32(rowdata[43].ToString()); //num members direc 
					ui.dataTable[tableIndex].dataRow[i].intdata[26] = Convert.ToInt32(rowdata[44].ToString()); //num training direc
					ui.dataTable[tableIndex].dataRow[i].intdata[27] = Convert.ToInt32(rowdata[45].ToString()); //num gym direc
					ui.dataTable[tableIndex].dataRow[i].intdata[28] = Convert.ToInt32(rowdata[46].ToString()); //num scouting direc
					ui.dataTable[tableIndex].dataRow[i].intdata[29] = Convert.ToInt32(rowdata[47].ToString()); //num academy direc
					ui.dataTable[tableIndex].dataRow[i].intdata[30] = Convert.ToInt32(rowdata[48].ToString()); //num med room direc
					ui.dataTable[tableIndex].dataRow[i].intdata[31] = Convert.ToInt32(rowdata[49].ToString()); //num marketing direc
					// Selected squad number; the squadselection query pairs it with the team id to
					// pick this team's active lineup.
					ui.dataTable[tableIndex].dataRow[i].intdata[32] = Convert.ToInt32(rowdata[50].ToString()); //seleced squad#
					// currseas_titles: above zero adds the League Champions suffix in the team
					// list, and it is what admits a club from another league through the OR clause
					// of the query.
					ui.dataTable[tableIndex].dataRow[i].intdata[33] = Convert.ToInt32(rowdata[51].ToString()); //currseas_titles
					// Logo file name goes in the last string slot, index 10.
					ui.dataTable[tableIndex].dataRow[i].stringdata[10] = rowdata[52].ToString(); //team logo file
					// Resources.Load returns null when no asset matches the teamlogos path,
					// leaving textures[1] null so drawing falls back to the flag. On success the
					// asset is loaded twice, once for the test and once for the Texture2D cast.
					if(Resources.Load("teamlogos/"+ui.dataTable[tableIndex].dataRow[i].stringdata[10]) != null){
						ui.dataTable[tableIndex].dataRow[i].textures[1] = Resources.Load("teamlogos/"+ui.dataTable[tableIndex].dataRow[i].stringdata[10]) as Texture2D;
					}
					// floatdata[0..4] hold the team, forward, back, scrum and lineout ratings from
					// columns 15 to 19.
					ui.dataTable[tableIndex].dataRow[i].floatdata[0] = Convert.ToSingle(rowdata[15].ToString()); //team rating
					ui.dataTable[tableIndex].dataRow[i].floatdata[1] = Convert.ToSingle(rowdata[16].ToString()); //forward rating
					ui.dataTable[tableIndex].dataRow[i].floatdata[2] = Convert.ToSingle(rowdata[17].ToString()); //back rating
					ui.dataTable[tableIndex].dataRow[i].floatdata[3] = Convert.ToSingle(rowdata[18].ToString()); //scrum rating
					ui.dataTable[tableIndex].dataRow[i].floatdata[4] = Convert.ToSingle(rowdata[19].ToString()); //lineout rating
					// floatdata[5] keeps the raw init_funds value; the formatted text is built
					// separately below from the same column.
					ui.dataTable[tableIndex].dataRow[i].floatdata[5] = Convert.ToSingle(rowdata[6].ToString()); //balance
					// floatdata[6..14] hold three RGB triples, primary, secondary then tertiary,
					// which become Color values with alpha 1 when a flag is generated.
					ui.dataTable[tableIndex].dataRow[i].floatdata[6] = Convert.ToSingle(rowdata[25].ToString()); //flag col prim r
					ui.dataTable[tableIndex].dataRow[i].floatdata[7] = Convert.ToSingle(rowdata[26].ToString()); //flag col prim g
					ui.dataTable[tableIndex].dataRow[i].floatdata[8] = Convert.ToSingle(rowdata[27].ToString()); //flag col prim b
					ui.dataTable[tableIndex].dataRow[i].floatdata[9] = Convert.ToSingle( rowdata[28].ToString()); //flag col sec r
					ui.dataTable[tableIndex].dataRow[i].floatdata[10] = Convert.ToSingle(rowdata[29].ToString()); //flag col sec g
					ui.dataTable[tableIndex].dataRow[i].floatdata[11] = Convert.ToSingle(rowdata[30].ToString()); //flag col sec b 
					ui.dataTable[tableIndex].dataRow[i].floatdata[12] = Convert.ToSingle(rowdata[31].ToString()); //flag col tert r
					ui.dataTable[tableIndex].dataRow[i].floatdata[13] = Convert.ToSingle(rowdata[32].ToString()); //flag col tert g
					ui.dataTable[tableIndex].dataRow[i].floatdata[14] = Convert.ToSingle(rowdata[33].ToString()); //flag col tert b 
					// Column 4 is teamcity and column 5 is teamname, so stringdata[0] holds the
					// city and stringdata[1] the name; every label on this page joins them city
					// first.
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = rowdata[4].ToString(); //team name
					ui.dataTable[tableIndex].dataRow[i].stringdata[1] = rowdata[5].ToString(); //team city
					// Same init_funds column as floatdata[5], passed to floatToCurrencyString with
					// 2 as its second argument; the result goes to stringdata[2].
					float extracash = Convert.ToSingle(rowdata[6].ToString()); //change to 1dp currency str format
					ui.dataTable[tableIndex].dataRow[i].stringdata[2] = floatToCurrencyString(extracash,2);
					// Slots 3 to 5 start empty and are filled from the three lookup tables just
					// below; a slot whose lookup finds no match stays empty.
					ui.dataTable[tableIndex].dataRow[i].stringdata[3] = string.Empty; //league name
					ui.dataTable[tableIndex].dataRow[i].stringdata[4] = string.Empty; //conference name
					ui.dataTable[tableIndex].dataRow[i].stringdata[5] = string.Empty; //division name
					// Country initials from column 20.
					ui.dataTable[tableIndex].dataRow[i].stringdata[6] = rowdata[20].ToString(); //country initials
					ui.dataTable[tableIndex].dataRow[i].stringdata[7] = string.Empty; //formatted balance str
					ui.dataTable[tableIndex].dataRow[i].stringdata[8] = string.Empty; //formatted total rating str
					// Custom flag file name from column 24, later joined to the game path under
					// images/.
					ui.dataTable[tableIndex].dataRow[i].stringdata[9] = rowdata[24].ToString(); //custom file path
					// Lookup tables are found by name instead of assuming slots 0 to 2; if the
					// name is absent the index stays 0.
					int compIndex = 0;
					for(int a = 0; a < ui.dataTable.Length; a++){
						if(ui.dataTable[a].name == "allcomps"){
							compIndex = a;
							break;
						}
					}
					// League name: the first competition row whose id equals the team's league id
					// in intdata[1].
					for(int a = 0; a < ui.dataTable[compIndex].numrows; a++){
						if(ui.dataTable[compIndex].dataRow[a].intdata[0] == ui.dataTable[tableIndex].dataRow[i].intdata[1]){
							ui.dataTable[tableIndex].dataRow[i].stringdata[3] = ui.dataTable[compIndex].dataRow[a].stringdata[0];
							break;
						}
					}
					int confIndex = 0;
					for(int a = 0; a < ui.dataTable.Length; a++){
						if(ui.dataTable[a].name == "allconferences"){
							confIndex = a;
							break;
						}
					}
					// Conference name needs both the league id and the conference id of the team
					// to match the row.
					for(int a = 0; a < ui.dataTable[confIndex].numrows; a++){
						if(ui.dataTable[confIndex].dataRow[a].intdata[0] == ui.dataTable[tableIndex].dataRow[i].intdata[1] &&
						   ui.dataTable[confIndex].dataRow[a].intdata[1] == ui.dataTable[tableIndex].dataRow[i].intdata[2]){
							ui.dataTable[tableIndex].dataRow[i].stringdata[4] = ui.dataTable[confIndex].dataRow[a].stringdata[0];
							break;
						}
					}
					int divIndex = 0;
					for(int a = 0; a < ui.dataTable.Length; a++){
						if(ui.dataTable[a].name == "alldivisions"){
							divIndex = a;
							break;
						}
					}
					// Division name needs all three ids to agree: a team in league 2, conference
					// 1, division 3 takes the name only from a division row holding 2, 1, 3.
					for(int a = 0; a < ui.dataTable[divIndex].numrows; a++){
						if(ui.dataTable[divIndex].dataRow[a].intdata[0] == ui.dataTable[tableIndex].dataRow[i].intdata[1] &&
						   ui.dataTable[divIndex].dataRow[a].intdata[1] == ui.dataTable[tableIndex].dataRow[i].intdata[2] &&
						   ui.dataTable[divIndex].dataRow[a].intdata[2] == ui.dataTable[tableIndex].dataRow[i].intdata[3]){
							ui.dataTable[tableIndex].dataRow[i].stringdata[5] = ui.dataTable[divIndex].dataRow[a].stringdata[0];
							break;
						}
					}

					// work out if this one is drawable 
					bool drawFlag = false;
					drawFlag = true;
					if(drawFlag){
						ui.dataTable[tableIndex].dataRow[i].intdata[12] = 1; //enable selection
					}
					else{
						ui.dataTable[tableIndex].dataRow[i].intdata[12] = 0; //disable selection
					}

					// load or generate a flag just once 
					bool textureDrawFlag = false;
					textureDrawFlag = true;
					if(textureDrawFlag){
						// check if custom flag 
						bool haveTex = false;
						// Path is ui.currGamePath followed by images/ and the file name from
						// column 24.
						string imagepath = ui.currGamePath + "images/" + ui.dataTable[tableIndex].dataRow[i].stringdata[9];
						// Only a team whose flagfromfile is 1 and whose file exists tries the
						// custom image; every other team goes straight to the generated flag.
						if(ui.dataTable[tableIndex].dataRow[i].intdata[15] == 1 && File.Exists(imagepath)){
							haveTex = true;
							// Logs the resolved path to the Unity console.
							Debug.Log(imagepath);
							string prefix = "file:///";
							WWW localImgFile = new WWW(prefix + imagepath);
							// Limit of 100 polls: the counter adds 1 per Thread.Sleep(1), so
							// elapsed time can run past 100 ms whenever a sleep lasts longer than
							// a millisecond.
							int totalWaitMs = 100;
							int curWaitMs = 0;
							while(!localImgFile.isDone && curWaitMs < totalWaitMs){ 
								int waitForms = 1;
								System.Threading.Thread.Sleep(waitForms);
								curWaitMs += waitForms;
							}
							// If the load finished, its texture becomes the flag; otherwise
							// haveTex is cleared so the generated flag fills the slot rather than
							// leaving it empty.
							if(localImgFile.isDone){
								ui.dataTable[tableIndex].dataRow[i].textures[0] = localImgFile.texture;
							}
							else{
								haveTex = false;
							} 
						} 
						// if no custom flag load/generate default flag 
						if(!haveTex){
							// Generated flag: style from column 22 plus the three colour triples;
							// the final argument is true for every team on this screen.
							int flagStyle = ui.dataTable[tableIndex].dataRow[i].intdata[14];
							Color col1 = new Color(ui.dataTable[tableIndex].dataRow[i].floatdata[6],ui.dataTable[tableIndex].dataRow[i].floatdata[7],ui.dataTable[tableIndex].dataRow[i].floatdata[8],1);
							Color col2 = new Color(ui.dataTable[tableIndex].dataRow[i].floatdata[9],ui.dataTable[tableIndex].dataRow[i].floatdata[10],ui.dataTable[tableIndex].dataRow[i].floatdata[11],1);
							Color col3 = new Color(ui.dataTable[tableIndex].dataRow[i].floatdata[12],ui.dataTable[tableIndex].dataRow[i].floatdata[13],ui.dataTable[tableIndex].dataRow[i].floatdata[14],1);
							// Either branch stores into slot 0, so each team row leaves the entry
							// block with a flag from a file or from GenerateTeamFlag.
							ui.dataTable[tableIndex].dataRow[i].textures[0] = GenerateTeamFlag(flagStyle,col1,col2,col3,true);
						}
					}
				}
				//and update whatever rows are currently selected
				for(int i = 0; i < ui.dataTable[tableIndex].numrows; i++){
					// Once all team rows exist, selection moves to the user's team; if that team
					// is not in the list the selection stays on row 0 from above.
					if(ui.dataTable[tableIndex].dataRow[i].intdata[0] == ui.userTeamID){
						ui.dataTable[tableIndex].selectedRow = i;
						break;
					}
				}
			}

			//playertablestats
			tableIndex = 0;
			// playerTable slot 0 is the visible list that sorting rewrites; slot 1, filled below,
			// keeps the query order so every sort can rebuild from it.
			ui.playerTable[tableIndex].name = "playertablestats";
			ui.playerTable[tableIndex].numPlayers = 0;
			// numPlayers 0 with selectedRow -1 marks an empty list until the query fills it.
			ui.playerTable[tableIndex].selectedRow = -1;

			// Falls back to slot 0 when no table is named displayteams.
			int displayTeamsIndex = 0;
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "displayteams"){
					displayTeamsIndex = i;
					break;
				}
			}
			if(ui.dataTable[displayTeamsIndex].numrows > 0){
				string playerWhereCriteria = string.Empty;
				// Players come from the team on the selected displayteams row, which at this point
				// is the user's team or row 0.
				playerWhereCriteria = "teamid = "+ui.dataTable[displayTeamsIndex].dataRow[ui.dataTable[displayTeamsIndex].selectedRow].intdata[0].ToString()+" ";
				// 279 columns, indexes 0 to 278, sorted by surname; that order becomes the
				// alphabetical option later. Layout: 0-4 identity, 5-33 attributes, 34-62 INIT
				// attributes, 63-83 ratings, contract and training, 84-101 appearance, then four
				// 42-column stats blocks (current season 102-143, all seasons 144-185,
				// international 186-227, single-game high 228-269), and 270-278 training gains,
				// image file and injury.
				datastr = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE "+playerWhereCriteria+"ORDER BY surname;";
				outputData = new ArrayList();
				outputData = ui.db.BasicQueryReturnArrayList(datastr);
				if(outputData.Count > 0){
					// A new player array sized to the result replaces the old one; selectedRow
					// starts at the first player.
					ui.playerTable[tableIndex].numPlayers = outputData.Count;
					ui.playerTable[tableIndex].players = new playerData[ui.playerTable[tableIndex].numPlayers];
					ui.playerTable[tableIndex].selectedRow = 0;
					for(int i = 0; i < ui.playerTable[tableIndex].numPlayers; i++){
						ArrayList rowdata = new ArrayList();
						rowdata = (ArrayList)outputData[i];

						// Each value is parsed from its text with Convert; text that does not
						// parse as the target type throws and stops the rest of this pass.
						ui.playerTable[tableIndex].players[i].ID = Convert.ToInt32(rowdata[0].ToString()); //playerid
						ui.playerTable[tableIndex].players[i].leagueTeamID = Convert.ToInt32(rowdata[1].ToString()); //teamid
						ui.playerTable[tableIndex].players[i].firstname = rowdata[2].ToString(); 
						ui.playerTable[tableIndex].players[i].lastname = rowdata[3].ToString(); 
						ui.playerTable[tableIndex].players[i].trycelebration = Convert.ToInt32(rowdata[4].ToString()); //trycelebration
						// age is parsed as an integer; every other attribute in this block is a
						// float.
						ui.playerTable[tableIndex].players[i].attributes.age = Convert.ToInt32(rowdata[5].ToString());
						ui.playerTable[tableIndex].players[i].attributes.height = Convert.ToSingle(rowdata[6].ToString());
						ui.playerTable[tableIndex].players[i].attributes.weight = Convert.ToSingle(rowdata[7].ToString());
						ui.playerTable[tableIndex].players[i].attributes.speed = Convert.ToSingle(rowdata[8].ToString());
						ui.playerTable[tableIndex].players[i].attributes.acceleration = Convert.ToSingle(rowdata[9].ToString());
						ui.playerTable[tableIndex].players[i].attributes.awareness = Convert.ToSingle(rowdata[10].ToString());
						ui.playerTable[tableIndex].players[i].attributes.discipline = Convert.ToSingle(rowdata[11].ToString());
						ui.playerTable[tableIndex].players[i].attributes.fitness = Convert.ToSingle(rowdata[12].ToString());
						ui.playerTable[tableIndex].players[i].attributes.tackling = Convert.ToSingle(rowdata[13].ToString());
						ui.playerTable[tableIndex].players[i].attributes.agility = Convert.ToSingle(rowdata[14].ToString());
						ui.playerTable[tableIndex].players[i].attributes.elusiveness = Convert.ToSingle(rowdata[15].ToString());
						ui.playerTable[tableIndex].players[i].attributes.fend = Convert.ToSingle(rowdata[16].ToString());
						ui.playerTable[tableIndex].players[i].attributes.breaktackle = Convert.ToSingle(rowdata[17].ToString());
						ui.playerTable[tableIndex].players[i].attributes.strength = Convert.ToSingle(rowdata[18].ToString());
						ui.playerTable[tableIndex].players[i].attributes.handling = Convert.ToSingle(rowdata[19].ToString());
						ui.playerTable[tableIndex].players[i].attributes.highball = Convert.ToSingle(rowdata[20].ToString());
						ui.playerTable[tableIndex].players[i].attributes.lineoutjumping = Convert.ToSingle(rowdata[21].ToString());
						ui.playerTable[tableIndex].players[i].attributes.lineoutthrow = Convert.ToSingle(rowdata[22].ToString());
						ui.playerTable[tableIndex].players[i].attributes.rucking = Convert.ToSingle(rowdata[23].ToString());
						ui.playerTable[tableIndex].players[i].attributes.scrummaging = Convert.ToSingle(rowdata[24].ToString());
						ui.playerTable[tableIndex].players[i].attributes.form = Convert.ToSingle(rowdata[25].ToString());
						ui.playerTable[tableIndex].players[i].attributes.passing = Convert.ToSingle(rowdata[26].ToString());
						ui.playerTable[tableIndex].players[i].attributes.kicking = Convert.ToSingle(rowdata[27].ToString());
						ui.playerTable[tableIndex].players[i].attributes.goalkicking = Convert.ToSingle(rowdata[28].ToString());
						ui.playerTable[tableIndex].players[i].attributes.finesse = Convert.ToSingle(rowdata[29].ToString());
						ui.playerTable[tableIndex].players[i].attributes.injury = Convert.ToSingle(rowdata[30].ToString());
						ui.playerTable[tableIndex].players[i].attributes.offloads = Convert.ToSingle(rowdata[31].ToString());
						ui.playerTable[tableIndex].players[i].attributes.bodyfat = Convert.ToSingle(rowdata[32].ToString());
						ui.playerTable[tableIndex].players[i].attributes.leadership = Convert.ToSingle(rowdata[33].ToString());
						// attributesInit mirrors attributes from the INIT columns 29 places later:
						// speed is column 8 and speedINIT column 37.
						ui.playerTable[tableIndex].players[i].attributesInit.age = Convert.ToInt32(rowdata[34].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.height = Convert.ToSingle(rowdata[35].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.weight = Convert.ToSingle(rowdata[36].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.speed = Convert.ToSingle(rowdata[37].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.acceleration = Convert.ToSingle(rowdata[38].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.awareness = Convert.ToSingle(rowdata[39].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.discipline = Convert.ToSingle(rowdata[40].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.fitness = Convert.ToSingle(rowdata[41].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.tackling = Convert.ToSingle(rowdata[42].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.agility = Convert.ToSingle(rowdata[43].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.elusiveness = Convert.ToSingle(rowdata[44].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.fend = Convert.ToSingle(rowdata[45].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.breaktackle = Convert.ToSingle(rowdata[46].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.strength = Convert.ToSingle(rowdata[47].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.handling = Convert.ToSingle(rowdata[48].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.highball = Convert.ToSingle(rowdata[49].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.lineoutjumping = Convert.ToSingle(rowdata[50].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.lineoutthrow = Convert.ToSingle(rowdata[51].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.rucking = Convert.ToSingle(rowdata[52].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.scrummaging = Convert.ToSingle(rowdata[53].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.form = Convert.ToSingle(rowdata[54].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.passing = Convert.ToSingle(rowdata[55].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.kicking = Convert.ToSingle(rowdata[56].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.goalkicking = Convert.ToSingle(rowdata[57].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.finesse = Convert.ToSingle(rowdata[58].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.injury = Convert.ToSingle(rowdata[59].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.offloads = Convert.ToSingle(rowdata[60].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.bodyfat = Convert.ToSingle(rowdata[61].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.leadership = Convert.ToSingle(rowdata[62].ToString());
						// ovr appears in the player row as OVR with no decimals.
						ui.playerTable[tableIndex].players[i].ovr = Convert.ToSingle(rowdata[63].ToString());
						ui.playerTable[tableIndex].players[i].emv = Convert.ToSingle(rowdata[64].ToString());
						ui.playerTable[tableIndex].players[i].country = rowdata[65].ToString(); 
						ui.playerTable[tableIndex].players[i].reitrementAge = Convert.ToInt32(rowdata[66].ToString());
						ui.playerTable[tableIndex].players[i].prefposID = Convert.ToInt32(rowdata[67].ToString());
						ui.playerTable[tableIndex].players[i].contractrenewsetting = Convert.ToInt32(rowdata[68].ToString());
						ui.playerTable[tableIndex].players[i].contractweeksremaining = Convert.ToInt32(rowdata[69].ToString());
						ui.playerTable[tableIndex].players[i].physicaltrainingsetting = Convert.ToInt32(rowdata[70].ToString());
						ui.playerTable[tableIndex].players[i].skilltrainingsetting = Convert.ToInt32(rowdata[71].ToString());
						ui.playerTable[tableIndex].players[i].focustrainingsetting = Convert.ToInt32(rowdata[72].ToString());
						ui.playerTable[tableIndex].players[i].weighttrainingsetting = Convert.ToInt32(rowdata[73].ToString());
						ui.playerTable[tableIndex].players[i].weeklypay = Convert.ToSingle(rowdata[74].ToString());
						ui.playerTable[tableIndex].players[i].listedfortransfer = Convert.ToInt32(rowdata[75].ToString());
						// Eight role ratings from columns 76 to 83.
						ui.playerTable[tableIndex].players[i].spaceAttackOVR = Convert.ToSingle(rowdata[76].ToString());
						ui.playerTable[tableIndex].players[i].powerAttackOVR = Convert.ToSingle(rowdata[77].ToString()); 
						ui.playerTable[tableIndex].players[i].defenseOVR = Convert.ToSingle(rowdata[78].ToString()); 
						ui.playerTable[tableIndex].players[i].playmakerOVR = Convert.ToSingle(rowdata[79].ToString()); 
						ui.playerTable[tableIndex].players[i].superbootOVR = Convert.ToSingle(rowdata[80].ToString()); 
						ui.playerTable[tableIndex].players[i].ruckOVR = Convert.ToSingle(rowdata[81].ToString()); 
						ui.playerTable[tableIndex].players[i].scrumOVR = Convert.ToSingle(rowdata[82].ToString()); 
						ui.playerTable[tableIndex].players[i].lineoutOVR = Convert.ToSingle(rowdata[83].ToString()); 
						//skin and clothes seeds
						ui.playerTable[tableIndex].players[i].appearance.skinColor = Convert.ToInt32(rowdata[84].ToString());
						ui.playerTable[tableIndex].players[i].appearance.baseNum = Convert.ToInt32(rowdata[85].ToString());
						//appearance settings
						ui.playerTable[tableIndex].players[i].appearance.face = Convert.ToInt32(rowdata[86].ToString());
						ui.playerTable[tableIndex].players[i].appearance.lips = Convert.ToInt32(rowdata[87].ToString());
						ui.playerTable[tableIndex].players[i].appearance.lipsPosVert = Convert.ToSingle(rowdata[88].ToString());
						ui.playerTable[tableIndex].players[i].appearance.ears = Convert.ToInt32(rowdata[89].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyeColor = Convert.ToInt32(rowdata[90].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyes = Convert.ToInt32(rowdata[91].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyesPosVert = Convert.ToSingle(rowdata[92].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyebrows = Convert.ToInt32(rowdata[93].ToString());
						ui.playerTable[tableIndex].players[i].appearance.nose = Convert.ToInt32(rowdata[94].ToString());
						ui.playerTable[tableIndex].players[i].appearance.nosePosVert = Convert.ToSingle(rowdata[95].ToString());
						ui.playerTable[tableIndex].players[i].appearance.hasHair = Convert.ToInt32(rowdata[96].ToString());
						ui.playerTable[tableIndex].players[i].appearance.hairColor = Convert.ToInt32(rowdata[97].ToString());
						ui.playerTable[tableIndex].players[i].appearance.hair = Convert.ToInt32(rowdata[98].ToString());
						ui.playerTable[tableIndex].players[i].appearance.wrinkles = Convert.ToInt32(rowdata[99].ToString());
						ui.playerTable[tableIndex].players[i].appearance.stubble = Convert.ToInt32(rowdata[100].ToString());
						ui.playerTable[tableIndex].players[i].appearance.beard = Convert.ToInt32(rowdata[101].ToString());
						//player stats
						ui.playerTable[tableIndex].players[i].statsCurrSeason.P = Convert.ToUInt16(rowdata[102].ToString());
						// Stat counts use Convert.ToUInt16, so a stored value below 0 or above
						// 65535 throws OverflowException; RM uses ToInt32 in every block and PR is
						// a float.
						ui.playerTable[tableIndex].players[i].statsCurrSeason.MIN = Convert.ToUInt16(rowdata[103].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.CR = Convert.ToUInt16(rowdata[104].ToString());
						// RM is the one signed count in each block, parsed as Int32.
						ui.playerTable[tableIndex].players[i].statsCurrSeason.RM = Convert.ToInt32(rowdata[105].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.DB = Convert.ToUInt16(rowdata[106].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.T = Convert.ToUInt16(rowdata[107].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TM = Convert.ToUInt16(rowdata[108].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TA = Convert.ToUInt16(rowdata[109].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PO = Convert.ToUInt16(rowdata[110].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PT = Convert.ToUInt16(rowdata[111].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.IT = Convert.ToUInt16(rowdata[112].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.FP = Convert.ToUInt16(rowdata[113].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.O = Convert.ToUInt16(rowdata[114].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.RJ = Convert.ToUInt16(rowdata[115].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(rowdata[116].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TF = Convert.ToUInt16(rowdata[117].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TC = Convert.ToUInt16(rowdata[118].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PF = Convert.ToUInt16(rowdata[119].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PC = Convert.ToUInt16(rowdata[120].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.HE = Convert.ToUInt16(rowdata[121].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.CS = Convert.ToUInt16(rowdata[122].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.CA = Convert.ToUInt16(rowdata[123].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PS = Convert.ToUInt16(rowdata[124].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PA = Convert.ToUInt16(rowdata[125].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.DG = Convert.ToUInt16(rowdata[126].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TR = Convert.ToUInt16(rowdata[127].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.A = Convert.ToUInt16(rowdata[128].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PTS = Convert.ToUInt16(rowdata[129].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LJA = Convert.ToUInt16(rowdata[130].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LJD = Convert.ToUInt16(rowdata[131].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LTA = Convert.ToUInt16(rowdata[132].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LTD = Convert.ToUInt16(rowdata[133].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LCA = Convert.ToUInt16(rowdata[134].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LCD = Convert.ToUInt16(rowdata[135].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LHA = Convert.ToUInt16(rowdata[136].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LHD = Convert.ToUInt16(rowdata[137].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LTO = Convert.ToUInt16(rowdata[138].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LT = Convert.ToUInt16(rowdata[139].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.NS = Convert.ToUInt16(rowdata[140].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.SPA = Convert.ToUInt16(rowdata[141].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.SPD = Convert.ToUInt16(rowdata[142].ToString());
						// PR closes the current season block at column 143; the next block
						// restarts at P in column 144, each block sitting 42 columns after the one
						// before.
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PR = Convert.ToSingle(rowdata[143].ToString());
						// All-seasons block: same field order as the current season, every column
						// index plus 42.
						ui.playerTable[tableIndex].players[i].statsAllSeasons.P = Convert.ToUInt16(rowdata[144].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.MIN = Convert.ToUInt16(rowdata[145].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.CR = Convert.ToUInt16(rowdata[146].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.RM = Convert.ToInt32(rowdata[147].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.DB = Convert.ToUInt16(rowdata[148].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.T = Convert.ToUInt16(rowdata[149].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TM = Convert.ToUInt16(rowdata[150].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TA = Convert.ToUInt16(rowdata[151].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PO = Convert.ToUInt16(rowdata[152].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PT = Convert.ToUInt16(rowdata[153].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.IT = Convert.ToUInt16(rowdata[154].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.FP = Convert.ToUInt16(rowdata[155].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.O = Convert.ToUInt16(rowdata[156].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.RJ = Convert.ToUInt16(rowdata[157].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(rowdata[158].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TF = Convert.ToUInt16(rowdata[159].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TC = Convert.ToUInt16(rowdata[160].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PF = Convert.ToUInt16(rowdata[161].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PC = Convert.ToUInt16(rowdata[162].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.HE = Convert.ToUInt16(rowdata[163].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.CS = Convert.ToUInt16(rowdata[164].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.CA = Convert.ToUInt16(rowdata[165].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PS = Convert.ToUInt16(rowdata[166].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PA = Convert.ToUInt16(rowdata[167].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.DG = Convert.ToUInt16(rowdata[168].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TR = Convert.ToUInt16(rowdata[169].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.A = Convert.ToUInt16(rowdata[170].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PTS = Convert.ToUInt16(rowdata[171].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LJA = Convert.ToUInt16(rowdata[172].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LJD = Convert.ToUInt16(rowdata[173].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LTA = Convert.ToUInt16(rowdata[174].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LTD = Convert.ToUInt16(rowdata[175].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LCA = Convert.ToUInt16(rowdata[176].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LCD = Convert.ToUInt16(rowdata[177].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LHA = Convert.ToUInt16(rowdata[178].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LHD = Convert.ToUInt16(rowdata[179].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LTO = Convert.ToUInt16(rowdata[180].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LT = Convert.ToUInt16(rowdata[181].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.NS = Convert.ToUInt16(rowdata[182].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.SPA = Convert.ToUInt16(rowdata[183].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.SPD = Convert.ToUInt16(rowdata[184].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PR = Convert.ToSingle(rowdata[185].ToString());
						// International block, columns 186 to 227, same field order.
						ui.playerTable[tableIndex].players[i].statsInternational.P = Convert.ToUInt16(rowdata[186].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.MIN = Convert.ToUInt16(rowdata[187].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.CR = Convert.ToUInt16(rowdata[188].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.RM = Convert.ToInt32(rowdata[189].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.DB = Convert.ToUInt16(rowdata[190].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.T = Convert.ToUInt16(rowdata[191].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TM = Convert.ToUInt16(rowdata[192].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TA = Convert.ToUInt16(rowdata[193].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PO = Convert.ToUInt16(rowdata[194].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PT = Convert.ToUInt16(rowdata[195].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.IT = Convert.ToUInt16(rowdata[196].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.FP = Convert.ToUInt16(rowdata[197].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.O = Convert.ToUInt16(rowdata[198].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.RJ = Convert.ToUInt16(rowdata[199].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.RJQ = Convert.ToUInt16(rowdata[200].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TF = Convert.ToUInt16(rowdata[201].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TC = Convert.ToUInt16(rowdata[202].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PF = Convert.ToUInt16(rowdata[203].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PC = Convert.ToUInt16(rowdata[204].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.HE = Convert.ToUInt16(rowdata[205].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.CS = Convert.ToUInt16(rowdata[206].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.CA = Convert.ToUInt16(rowdata[207].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PS = Convert.ToUInt16(rowdata[208].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PA = Convert.ToUInt16(rowdata[209].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.DG = Convert.ToUInt16(rowdata[210].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TR = Convert.ToUInt16(rowdata[211].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.A = Convert.ToUInt16(rowdata[212].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PTS = Convert.ToUInt16(rowdata[213].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LJA = Convert.ToUInt16(rowdata[214].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LJD = Convert.ToUInt16(rowdata[215].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LTA = Convert.ToUInt16(rowdata[216].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LTD = Convert.ToUInt16(rowdata[217].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LCA = Convert.ToUInt16(rowdata[218].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LCD = Convert.ToUInt16(rowdata[219].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LHA = Convert.ToUInt16(rowdata[220].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LHD = Convert.ToUInt16(rowdata[221].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LTO = Convert.ToUInt16(rowdata[222].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LT = Convert.ToUInt16(rowdata[223].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.NS = Convert.ToUInt16(rowdata[224].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.SPA = Convert.ToUInt16(rowdata[225].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.SPD = Convert.ToUInt16(rowdata[226].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PR = Convert.ToSingle(rowdata[227].ToString());
						// Single-game highs, columns 228 to 269; the sort code on this screen does
						// not read this block.
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.P = Convert.ToUInt16(rowdata[228].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(rowdata[229].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(rowdata[230].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.RM = Convert.ToInt32(rowdata[231].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(rowdata[232].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.T = Convert.ToUInt16(rowdata[233].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(rowdata[234].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(rowdata[235].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(rowdata[236].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(rowdata[237].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(rowdata[238].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(rowdata[239].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.O = Convert.ToUInt16(rowdata[240].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(rowdata[241].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(rowdata[242].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(rowdata[243].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(rowdata[244].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(rowdata[245].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(rowdata[246].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(rowdata[247].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(rowdata[248].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(rowdata[249].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(rowdata[250].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(rowdata[251].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(rowdata[252].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(rowdata[253].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.A = Convert.ToUInt16(rowdata[254].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(rowdata[255].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(rowdata[256].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(rowdata[257].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(rowdata[258].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(rowdata[259].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(rowdata[260].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(rowdata[261].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(rowdata[262].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(rowdata[263].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(rowdata[264].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(rowdata[265].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(rowdata[266].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(rowdata[267].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(rowdata[268].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PR = Convert.ToSingle(rowdata[269].ToString());
						// Training fractions and previous gains fill columns 270 to 275.
						ui.playerTable[tableIndex].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(rowdata[270].ToString());
						ui.playerTable[tableIndex].players[i].uniqueTrainingFracSkills = Convert.ToSingle(rowdata[271].ToString());
						ui.playerTable[tableIndex].players[i].physicalpreviousgain = Convert.ToSingle(rowdata[272].ToString());
						ui.playerTable[tableIndex].players[i].physicalpreviousgainSetting = Convert.ToInt32(rowdata[273].ToString());
						ui.playerTable[tableIndex].players[i].skillpreviousgain = Convert.ToSingle(rowdata[274].ToString());
						ui.playerTable[tableIndex].players[i].skillpreviousgainSetting = Convert.ToInt32(rowdata[275].ToString());
						// player_image_file names an asset under playerimages/150x150 in
						// Resources; when none exists the avatar is generated from the player
						// instead.
						ui.playerTable[tableIndex].players[i].player_image_file = rowdata[276].ToString();
						// injurytype above zero draws the medic icon in the player row.
						ui.playerTable[tableIndex].players[i].injurytype = Convert.ToInt32(rowdata[277].ToString());
						ui.playerTable[tableIndex].players[i].injuryweeksremaining = Convert.ToSingle(rowdata[278].ToString());
						// Two five-slot scratch arrays per player, all zero after these loops.
						ui.playerTable[tableIndex].players[i].tempintarray1 = new int[5];
						for(int p = 0; p < ui.playerTable[tableIndex].players[i].tempintarray1.Length; p++){
							ui.playerTable[tableIndex].players[i].tempintarray1[p] = 0;
						}
						ui.playerTable[tableIndex].players[i].tempintarray2 = new int[5];
						for(int p = 0; p < ui.playerTable[tableIndex].players[i].tempintarray2.Length; p++){
							ui.playerTable[tableIndex].players[i].tempintarray2[p] = 0;
						}
						//extra string info?
						ui.playerTable[tableIndex].players[i].leagueteamcity = string.Empty;
						// Team city and name stay empty when leagueTeamID is 0 or below or the
						// lookup returns no row.
						ui.playerTable[tableIndex].players[i].leagueteamname = string.Empty;
						if(ui.playerTable[tableIndex].players[i].leagueTeamID > 0){
							// One extra query per player; every player here matched the same
							// teamid, so each of these returns the same team row.
							string stadiumDatastr = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[tableIndex].players[i].leagueTeamID.ToString() + ";";
							ArrayList stadiumOutputData = new ArrayList();
							stadiumOutputData = ui.db.BasicQueryReturnArrayList(stadiumDatastr);
							if(stadiumOutputData.Count > 0){
								ArrayList stadiumRowData = new ArrayList();
								// Only the first returned row is read.
								stadiumRowData = (ArrayList)stadiumOutputData[0]; //only 1 row
								ui.playerTable[tableIndex].players[i].leagueteamcity = stadiumRowData[0].ToString(); 
								ui.playerTable[tableIndex].players[i].leagueteamname = stadiumRowData[1].ToString(); 
							} 
						}
					}
					//load the player avatar 
					curravatar = null;
					// Avatar for the selected player, row 0 after loading. curravatar is cleared
					// and unused assets released first so the previous avatar texture can be
					// freed.
					Resources.UnloadUnusedAssets();
					// An image asset under playerimages/150x150 wins; otherwise
					// GenerateAvatarTexNew builds a texture from the player's data.
					if(Resources.Load("playerimages/150x150/"+ui.playerTable[tableIndex].players[ui.playerTable[tableIndex].selectedRow].player_image_file) != null){
						curravatar = Resources.Load("playerimages/150x150/"+ui.playerTable[tableIndex].players[ui.playerTable[tableIndex].selectedRow].player_image_file) as Texture2D; 	
					}
					else{
						curravatar = GenerateAvatarTexNew(ui.playerTable[tableIndex].players[ui.playerTable[tableIndex].selectedRow]); 
					} 
				}
				//then create the data for the orig 
				int playertableStatsOrigIndex = 1;
				// Slot 1 is fixed at index 1 rather than found by name; it receives an
				// element-by-element copy of slot 0 in surname order, which every later sort
				// starts from.
				ui.playerTable[playertableStatsOrigIndex].name = "playertablestatsOrig";
				// Copied even when the query returned no players, which leaves this copy empty
				// too.
				ui.playerTable[playertableStatsOrigIndex].numPlayers = ui.playerTable[tableIndex].numPlayers;
				ui.playerTable[playertableStatsOrigIndex].players = new playerData[ui.playerTable[tableIndex].numPlayers];
				for(int i = 0; i < ui.playerTable[tableIndex].numPlayers; i++){
					ui.playerTable[playertableStatsOrigIndex].players[i] = ui.playerTable[tableIndex].players[i]; 
				}
			}

			//other misc - need to store in db table if remembering is desired...
			tableIndex = 4;
			// Slot 4 holds the season choices; each row's intdata[0] is the code the sort uses to
			// pick a stats block, 1 for the current season and 2 for all seasons.
			ui.dataTable[tableIndex].name = "seasonStatsSel";
			ui.dataTable[tableIndex].numrows = 2;
			ui.dataTable[tableIndex].selectedRow = 0;
			ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
			for(int i = 0; i < ui.dataTable[tableIndex].numrows; i++){
				ui.dataTable[tableIndex].dataRow[i].intdata = new int[1];
				ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];
				if(i == 0){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 1; //selection
					// Labels pass through getLocalisedString; only the code in intdata[0] drives
					// the sort, so translated text can change freely.
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = getLocalisedString("Current season"); //label 
				}
				if(i == 1){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 2; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = getLocalisedString("All seasons"); //label 
				}
				if(i == 2){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 3; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = getLocalisedString("International"); //label 
				} 
			}

			// Slot 5 holds the sort choices; row i carries code i+1 in intdata[0]. Code 1 is
			// Alphabetical, 2 Selected Position, and each code from 3 up names one stat handled by
			// its own branch in the sort.
			tableIndex = 5;
			ui.dataTable[tableIndex].name = "sortbyoptions";
			// The row count fixes how many choices are listed; the sort matches codes by value, so
			// a new row needs a matching branch there or every player scores 0.
			ui.dataTable[tableIndex].numrows = 44;
			ui.dataTable[tableIndex].selectedRow = 0;
			ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
			for(int i = 0; i < ui.dataTable[tableIndex].numrows; i++){
				ui.dataTable[tableIndex].dataRow[i].intdata = new int[1];
				ui.dataTable[tableIndex].dataRow[i].stringdata = new string[1];

				if(i == 0){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 1; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = getLocalisedString("Alphabetical"); //label 
				}
				if(i == 1){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 2; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = getLocalisedString("Selected Position"); //label 
				}
				if(i == 2){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 3; //selection
					// Stat labels put the short code and a newline before the localised name; the
					// 66 px header and 42 px cells of the sort panel are sized for two lines.
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "P \n" + getLocalisedString("Games played"); //label 
				}
				if(i == 3){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 4; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "MIN \n" + getLocalisedString("Minutes played"); //label 
				}
				if(i == 4){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 5; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "CR \n" + getLocalisedString("Carries"); //label 
				}
				if(i == 5){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 6; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "RM \n" + getLocalisedString("Running meters"); //label 
				}
				if(i == 6){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 7; //selection
					// Code 7 is the one derived stat: running meters divided by carries, worked
					// out inside the sort.
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "RMA \n" + getLocalisedString("Running meters per carry"); //label 
				}
				if(i == 7){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 8; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "DB \n" + getLocalisedString("Defenders beaten"); //label 
				}
				if(i == 8){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 9; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "T \n" + getLocalisedString("Tackles made"); //label 
				}
				if(i == 9){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 10; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "TM \n" + getLocalisedString("Tackles missed"); //label 
				}
				if(i == 10){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 11; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "TA \n" + getLocalisedString("Tackle assists"); //label 
				}
				if(i == 11){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 12; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PO \n" + getLocalisedString("Passes on target"); //label 
				}
				if(i == 12){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 13; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PT \n" + getLocalisedString("Passes thrown"); //label 
				}
				if(i == 13){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 14; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "IT \n" + getLocalisedString("Intercepts thrown"); //label 
				}
				if(i == 14){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 15; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "FP \n" + getLocalisedString("Forward passes"); //label 
				}
				if(i == 15){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 16; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "O \n" + getLocalisedString("Offloads"); //label 
				}
				if(i == 16){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 17; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "RJ \n" + getLocalisedString("Rucks joined"); //label 
				}
				if(i == 17){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 18; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "RJQ \n" + getLocalisedString("Rucks joined quickly"); //label 
				}
				if(i == 18){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 19; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "TF \n" + getLocalisedString("Turnovers forced"); //label 
				}
				if(i == 19){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 20; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "TC \n" + getLocalisedString("Turnovers conceded"); //label 
				}
				if(i == 20){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 21; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PF \n" + getLocalisedString("Penalties forced"); //label 
				}
				if(i == 21){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 22; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PC \n" + getLocalisedString("Penalties conceded"); //label 
				}
				if(i == 22){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 23; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "HE \n" + getLocalisedString("Handling errors"); //label 
				}
				if(i == 23){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 24; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "CS \n" + getLocalisedString("Successful conversions"); //label 
				}
				if(i == 24){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 25; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "CA \n" + getLocalisedString("Attempted conversions"); //label 
				}
				if(i == 25){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 26; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PS \n" + getLocalisedString("Successful penalty goals"); //label 
				}
				if(i == 26){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 27; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PA \n" + getLocalisedString("Attempted penalty goals"); //label 
				}
				if(i == 27){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 28; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "DG \n" + getLocalisedString("Successful drop goals"); //label 
				}
				if(i == 28){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 29; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "TR \n" + getLocalisedString("Tries"); //label 
				}
				if(i == 29){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 30; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "A \n" + getLocalisedString("Try assists"); //label 
				}
				if(i == 30){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 31; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PTS \n" + getLocalisedString("Points"); //label 
				}
				if(i == 31){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 32; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LJA \n" + getLocalisedString("Lineout jumps attack"); //label 
				}
				if(i == 32){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 33; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LJD \n" + getLocalisedString("Lineout jumps defence"); //label 
				}
				if(i == 33){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 34; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LTA \n" + getLocalisedString("Lineout takes attack"); //label 
				}
				if(i == 34){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 35; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LTD \n" + getLocalisedString("Lineout takes defence"); //label 
				}
				if(i == 35){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 36; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LCA \n" + getLocalisedString("Lineout clean takes attack"); //label 
				}
				if(i == 36){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 37; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LCD \n" + getLocalisedString("Lineout clean takes defence"); //label 
				}
				if(i == 37){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 38; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LHA \n" + getLocalisedString("Lineout handling errors attack"); //label 
				}
				if(i == 38){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 39; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LHD \n" + getLocalisedString("Lineout handling errors defence"); //label 
				}
				if(i == 39){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 40; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LTO \n" + getLocalisedString("Lineout throws on target"); //label 
				}
				if(i == 40){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 41; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "LT \n" + getLocalisedString("Lineouts thrown"); //label 
				}
				if(i == 41){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 42; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "NS \n" + getLocalisedString("Not straight lineout throws"); //label 
				}
				if(i == 42){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 43; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "SPA \n" + getLocalisedString("Scrum penalties conceded attack"); //label 
				}
				if(i == 43){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 44; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "SPD \n" + getLocalisedString("Scrum penalties conceded defence"); //label 
				}
				if(i == 44){
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = 45; //selection
					ui.dataTable[tableIndex].dataRow[i].stringdata[0] = "PR \n" + getLocalisedString("Performance rating"); //label 
				}		
			}

			//teams selected squad
			int displayTeamsDataIndex = -1;
			// Starts at -1 and is set by name; the squad table below copies its row count and
			// selection from this table.
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "displayteams"){
					displayTeamsDataIndex = i;
					break;
				}
			}
			// tableIndex was 5 after the sort options, so the squad table lands in slot 6.
			tableIndex = tableIndex + 1;
			ui.dataTable[tableIndex].name = "teamsselectedsquad";
			// One squad row per team row in the same order, so a team's row index also finds its
			// squad.
			ui.dataTable[tableIndex].numrows = ui.dataTable[displayTeamsDataIndex].numrows;
			ui.dataTable[tableIndex].selectedRow = ui.dataTable[displayTeamsDataIndex].selectedRow;
			ui.dataTable[tableIndex].dataRow = new tableRow[ui.dataTable[tableIndex].numrows];
			for(int i = 0; i < ui.dataTable[displayTeamsDataIndex].numrows; i++){
				// Squad lookup uses the team id and that team's selected squad number from
				// intdata[32]; only the first matching row is read.
				datastr = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = "+ui.dataTable[displayTeamsDataIndex].dataRow[i].intdata[0].ToString()+" AND squadnum = "+ui.dataTable[displayTeamsDataIndex].dataRow[i].intdata[32].ToString().ToString()+"; ";
				outputData = new ArrayList();
				outputData = ui.db.BasicQueryReturnArrayList(datastr);
				// A team with no squadselection row leaves its squad row without an intdata array.
				if(outputData.Count > 0){
					ArrayList rowdata = new ArrayList();
					rowdata = (ArrayList)outputData[0]; //should be 1 only?
					// 23 ids: slot 0 the captain, slots 1 to 15 the starting positions from prop
					// to fullback, slots 16 to 22 the seven reserves. The squad marking below
					// scans slots 1 to 22 only.
					ui.dataTable[tableIndex].dataRow[i].intdata = new int[23];
					ui.dataTable[tableIndex].dataRow[i].intdata[0] = Convert.ToInt32(rowdata[0].ToString()); //captain
					ui.dataTable[tableIndex].dataRow[i].intdata[1] = Convert.ToInt32(rowdata[1].ToString()); //prop1
					ui.dataTable[tableIndex].dataRow[i].intdata[2] = Convert.ToInt32(rowdata[2].ToString()); //hooker
					ui.dataTable[tableIndex].dataRow[i].intdata[3] = Convert.ToInt32(rowdata[3].ToString()); //prop3
					ui.dataTable[tableIndex].dataRow[i].intdata[4] = Convert.ToInt32(rowdata[4].ToString()); //lock4
					ui.dataTable[tableIndex].dataRow[i].intdata[5] = Convert.ToInt32(rowdata[5].ToString()); //lock5
					ui.dataTable[tableIndex].dataRow[i].intdata[6] = Convert.ToInt32(rowdata[6].ToString()); //loose6
					ui.dataTable[tableIndex].dataRow[i].intdata[7] = Convert.ToInt32(rowdata[7].ToString()); //loose7
					ui.dataTable[tableIndex].dataRow[i].intdata[8] = Convert.ToInt32(rowdata[8].ToString()); //loose8
					ui.dataTable[tableIndex].dataRow[i].intdata[9] = Convert.ToInt32(rowdata[9].ToString()); //halfback
					ui.dataTable[tableIndex].dataRow[i].intdata[10] = Convert.ToInt32(rowdata[10].ToString()); //flyhalf
					ui.dataTable[tableIndex].dataRow[i].intdata[11] = Convert.ToInt32(rowdata[11].ToString()); //wing11
					ui.dataTable[tableIndex].dataRow[i].intdata[12] = Convert.ToInt32(rowdata[12].ToString()); //insidecenter
					ui.dataTable[tableIndex].dataRow[i].intdata[13] = Convert.ToInt32(rowdata[13].ToString()); //outsidecenter
					ui.dataTable[tableIndex].dataRow[i].intdata[14] = Convert.ToInt32(rowdata[14].ToString()); //wing14
					ui.dataTable[tableIndex].dataRow[i].intdata[15] = Convert.ToInt32(rowdata[15].ToString()); //fullback
					ui.dataTable[tableIndex].dataRow[i].intdata[16] = Convert.ToInt32(rowdata[16].ToString()); //reserve1
					ui.dataTable[tableIndex].dataRow[i].intdata[17] = Convert.ToInt32(rowdata[17].ToString()); //reserve2
					ui.dataTable[tableIndex].dataRow[i].intdata[18] = Convert.ToInt32(rowdata[18].ToString()); //reserve3
					ui.dataTable[tableIndex].dataRow[i].intdata[19] = Convert.ToInt32(rowdata[19].ToString()); //reserve4
					ui.dataTable[tableIndex].dataRow[i].intdata[20] = Convert.ToInt32(rowdata[20].ToString()); //reserve5
					ui.dataTable[tableIndex].dataRow[i].intdata[21] = Convert.ToInt32(rowdata[21].ToString()); //reserve6
					ui.dataTable[tableIndex].dataRow[i].intdata[22] = Convert.ToInt32(rowdata[22].ToString()); //reserve7
				} 
			}

			//so - find the displayteams index and table index for reference in next loop
			int teamDataTableIndex = -1; 
			// All four indexes are found by name even though the slots were just assigned,
			// matching how the reload block finds them.
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "teamsselectedsquad"){
					teamDataTableIndex = i;
					break;
				}
			}

			//so - main daya index we need; displayteams
			int teamsIndex = -1;
			// Team list index, used to keep the squad table's selection on the same row.
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "displayteams"){
					teamsIndex = i;
					break;
				}
			}
			//and playerstats table index
			int playerTableStatsIndex = -1;
			for(int i = 0; i < ui.playerTable.Length; i++){
				if(ui.playerTable[i].name == "playertablestats"){
					playerTableStatsIndex = i;
					break;
				}
			}
			//and original value playerstats, we're going to overwrite
			int playerTableStatsOrigIndex = -1;
			for(int i = 0; i < ui.playerTable.Length; i++){
				if(ui.playerTable[i].name == "playertablestatsOrig"){
					playerTableStatsOrigIndex = i;
					break;
				}
			}

			//and then loop, take the selected squad and copy into the tempsquadpos of the main table
			for(int i = 0; i < ui.playerTable[playerTableStatsIndex].numPlayers; i++){
				// Each player starts unmarked at -1 before the squad scan.
				ui.playerTable[playerTableStatsIndex].players[i].tempSquadPosInt = -1;
				//update data table to match the selected team
				ui.dataTable[teamDataTableIndex].selectedRow = ui.dataTable[teamsIndex].selectedRow;
				//check the captain and reserves
				int selectedRow = ui.dataTable[teamDataTableIndex].selectedRow;
				// Marks the player with the squad slot holding their id. Slot 0, the captain, is
				// skipped, so a captain shows the slot they play in; if an id sits in two slots
				// the higher one wins because later matches overwrite. The mark is then copied to
				// the unsorted copy, which is valid because both lists share the same order at
				// this point.
				for(int p = 1; p <= 22; p++){
					if(ui.dataTable[teamDataTableIndex].dataRow[selectedRow].intdata[p] == ui.playerTable[playerTableStatsIndex].players[i].ID){
						ui.playerTable[playerTableStatsIndex].players[i].tempSquadPosInt = p;
					}
				}

				//push what we've determined about squad str info to the orig too
				ui.playerTable[playerTableStatsOrigIndex].players[i].tempSquadPosInt = ui.playerTable[playerTableStatsIndex].players[i].tempSquadPosInt; 

			}

			//set the update flag to update the orig data
			ui.forceSquadSelSortUpdate = true;

			// Sort table is found by name so its selection can be preset.
			int sortOptionsIndex = -1;
			//find the index we want
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "sortbyoptions"){
					sortOptionsIndex = i;
					break;
				}
			}

			//init to selpos and force a player sel of pos 0
			ui.dataTable[sortOptionsIndex].selectedRow = 1;
			ui.forcePlayerTableSelRowToZero = true;

			//now attempt to remove some memory overhead
			GC.Collect();
		}

		// Each pass finds the six slots by name for the drawing code; an index stays -1 if its
		// name is missing.
		int displayTeamsIndex2 = -1;
		for(int i = 0; i < ui.dataTable.Length; i++){
			if(ui.dataTable[i].name == "displayteams"){
				displayTeamsIndex2 = i;
				break;
			}
		}
		// Visible and unsorted player lists are found separately; the sort copies records from the
		// second into the first.
		int playerTableStatsIndex2 = -1;
		for(int i = 0; i < ui.playerTable.Length; i++){
			if(ui.playerTable[i].name == "playertablestats"){
				playerTableStatsIndex2 = i;
				break;
			}
		}
		int playerTableStatsOrigIndex2 = -1;
		for(int i = 0; i < ui.playerTable.Length; i++){
			if(ui.playerTable[i].name == "playertablestatsOrig"){
				playerTableStatsOrigIndex2 = i;
				break;
			}
		}
		// Season and sort tables, read by the side panels and by the sort.
		int seasonStatsSelectedIndex = -1;
		for(int i = 0; i < ui.dataTable.Length; i++){
			if(ui.dataTable[i].name == "seasonStatsSel"){
				seasonStatsSelectedIndex = i;
				break;
			}
		}
		int sortOptionsIndex2 = -1;
		for(int i = 0; i < ui.dataTable.Length; i++){
			if(ui.dataTable[i].name == "sortbyoptions"){
				sortOptionsIndex2 = i;
				break;
			}
		}
		// Squad table, read by the Selected Position sort.
		int teamDataTableIndex2 = -1;
		for(int i = 0; i < ui.dataTable.Length; i++){
			if(ui.dataTable[i].name == "teamsselectedsquad"){
				teamDataTableIndex2 = i;
				break;
			}
		}

		// Set by a click in the team list; the reload runs at the top of the next pass so the
		// player list matches the newly selected team before anything is drawn.
		if(ui.statsPageForceDBUpdate){
			//turn off
			ui.statsPageForceDBUpdate = false;

			//playertablestats
			//reload data from db
			string datastr;
			ArrayList outputData;
			int tableIndex = 0;
			for(int p = 0; p < ui.playerTable.Length; p++){
				if(ui.playerTable[p].name == "playertablestats"){
					tableIndex = p;
					break;
				}
			}
			// The visible list is emptied first; if the new team has no players it stays empty and
			// the copy below ends up empty too.
			ui.playerTable[tableIndex].numPlayers = 0;
			ui.playerTable[tableIndex].selectedRow = -1;
			int displayTeamsIndex = 0;
			for(int p = 0; p < ui.dataTable.Length; p++){
				if(ui.dataTable[p].name == "displayteams"){
					displayTeamsIndex = p;
					break;
				}
			}
			// Same query and column mapping as the entry block; both copies must change together
			// when the column list changes.
			if(ui.dataTable[displayTeamsIndex].numrows > 0){
				string playerWhereCriteria = string.Empty;
				playerWhereCriteria = "teamid = "+ui.dataTable[displayTeamsIndex].dataRow[ui.dataTable[displayTeamsIndex].selectedRow].intdata[0].ToString()+" ";
				datastr = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE "+playerWhereCriteria+"ORDER BY surname;";
				outputData = new ArrayList();
				outputData = ui.db.BasicQueryReturnArrayList(datastr);
				if(outputData.Count > 0){
					// Players are replaced with the new team's, with the selection on the first of
					// them.
					ui.playerTable[tableIndex].numPlayers = outputData.Count;
					ui.playerTable[tableIndex].players = new playerData[ui.playerTable[tableIndex].numPlayers];
					ui.playerTable[tableIndex].selectedRow = 0;
					for(int i = 0; i < ui.playerTable[tableIndex].numPlayers; i++){
						ArrayList rowdata = new ArrayList();
						rowdata = (ArrayList)outputData[i];
						ui.playerTable[tableIndex].players[i].ID = Convert.ToInt32(rowdata[0].ToString()); //playerid
						ui.playerTable[tableIndex].players[i].leagueTeamID = Convert.ToInt32(rowdata[1].ToString()); //teamid
						ui.playerTable[tableIndex].players[i].firstname = rowdata[2].ToString(); 
						ui.playerTable[tableIndex].players[i].lastname = rowdata[3].ToString(); 
						ui.playerTable[tableIndex].players[i].trycelebration = Convert.ToInt32(rowdata[4].ToString()); //trycelebration
						ui.playerTable[tableIndex].players[i].attributes.age = Convert.ToInt32(rowdata[5].ToString());
						ui.playerTable[tableIndex].players[i].attributes.height = Convert.ToSingle(rowdata[6].ToString());
						ui.playerTable[tableIndex].players[i].attributes.weight = Convert.ToSingle(rowdata[7].ToString());
						ui.playerTable[tableIndex].players[i].attributes.speed = Convert.ToSingle(rowdata[8].ToString());
						ui.playerTable[tableIndex].players[i].attributes.acceleration = Convert.ToSingle(rowdata[9].ToString());
						ui.playerTable[tableIndex].players[i].attributes.awareness = Convert.ToSingle(rowdata[10].ToString());
						ui.playerTable[tableIndex].players[i].attributes.discipline = Convert.ToSingle(rowdata[11].ToString());
						ui.playerTable[tableIndex].players[i].attributes.fitness = Convert.ToSingle(rowdata[12].ToString());
						ui.playerTable[tableIndex].players[i].attributes.tackling = Convert.ToSingle(rowdata[13].ToString());
						ui.playerTable[tableIndex].players[i].attributes.agility = Convert.ToSingle(rowdata[14].ToString());
						ui.playerTable[tableIndex].players[i].attributes.elusiveness = Convert.ToSingle(rowdata[15].ToString());
						ui.playerTable[tableIndex].players[i].attributes.fend = Convert.ToSingle(rowdata[16].ToString());
						ui.playerTable[tableIndex].players[i].attributes.breaktackle = Convert.ToSingle(rowdata[17].ToString());
						ui.playerTable[tableIndex].players[i].attributes.strength = Convert.ToSingle(rowdata[18].ToString());
						ui.playerTable[tableIndex].players[i].attributes.handling = Convert.ToSingle(rowdata[19].ToString());
						ui.playerTable[tableIndex].players[i].attributes.highball = Convert.ToSingle(rowdata[20].ToString());
						ui.playerTable[tableIndex].players[i].attributes.lineoutjumping = Convert.ToSingle(rowdata[21].ToString());
						ui.playerTable[tableIndex].players[i].attributes.lineoutthrow = Convert.ToSingle(rowdata[22].ToString());
						ui.playerTable[tableIndex].players[i].attributes.rucking = Convert.ToSingle(rowdata[23].ToString());
						ui.playerTable[tableIndex].players[i].attributes.scrummaging = Convert.ToSingle(rowdata[24].ToString());
						ui.playerTable[tableIndex].players[i].attributes.form = Convert.ToSingle(rowdata[25].ToString());
						ui.playerTable[tableIndex].players[i].attributes.passing = Convert.ToSingle(rowdata[26].ToString());
						ui.playerTable[tableIndex].players[i].attributes.kicking = Convert.ToSingle(rowdata[27].ToString());
						ui.playerTable[tableIndex].players[i].attributes.goalkicking = Convert.ToSingle(rowdata[28].ToString());
						ui.playerTable[tableIndex].players[i].attributes.finesse = Convert.ToSingle(rowdata[29].ToString());
						ui.playerTable[tableIndex].players[i].attributes.injury = Convert.ToSingle(rowdata[30].ToString());
						ui.playerTable[tableIndex].players[i].attributes.offloads = Convert.ToSingle(rowdata[31].ToString());
						ui.playerTable[tableIndex].players[i].attributes.bodyfat = Convert.ToSingle(rowdata[32].ToString());
						ui.playerTable[tableIndex].players[i].attributes.leadership = Convert.ToSingle(rowdata[33].ToString());
						// INIT attributes, 29 columns after their current values as in the entry
						// block.
						ui.playerTable[tableIndex].players[i].attributesInit.age = Convert.ToInt32(rowdata[34].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.height = Convert.ToSingle(rowdata[35].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.weight = Convert.ToSingle(rowdata[36].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.speed = Convert.ToSingle(rowdata[37].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.acceleration = Convert.ToSingle(rowdata[38].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.awareness = Convert.ToSingle(rowdata[39].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.discipline = Convert.ToSingle(rowdata[40].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.fitness = Convert.ToSingle(rowdata[41].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.tackling = Convert.ToSingle(rowdata[42].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.agility = Convert.ToSingle(rowdata[43].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.elusiveness = Convert.ToSingle(rowdata[44].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.fend = Convert.ToSingle(rowdata[45].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.breaktackle = Convert.ToSingle(rowdata[46].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.strength = Convert.ToSingle(rowdata[47].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.handling = Convert.ToSingle(rowdata[48].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.highball = Convert.ToSingle(rowdata[49].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.lineoutjumping = Convert.ToSingle(rowdata[50].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.lineoutthrow = Convert.ToSingle(rowdata[51].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.rucking = Convert.ToSingle(rowdata[52].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.scrummaging = Convert.ToSingle(rowdata[53].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.form = Convert.ToSingle(rowdata[54].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.passing = Convert.ToSingle(rowdata[55].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.kicking = Convert.ToSingle(rowdata[56].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.goalkicking = Convert.ToSingle(rowdata[57].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.finesse = Convert.ToSingle(rowdata[58].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.injury = Convert.ToSingle(rowdata[59].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.offloads = Convert.ToSingle(rowdata[60].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.bodyfat = Convert.ToSingle(rowdata[61].ToString());
						ui.playerTable[tableIndex].players[i].attributesInit.leadership = Convert.ToSingle(rowdata[62].ToString());
						ui.playerTable[tableIndex].players[i].ovr = Convert.ToSingle(rowdata[63].ToString());
						ui.playerTable[tableIndex].players[i].emv = Convert.ToSingle(rowdata[64].ToString());
						ui.playerTable[tableIndex].players[i].country = rowdata[65].ToString(); 
						ui.playerTable[tableIndex].players[i].reitrementAge = Convert.ToInt32(rowdata[66].ToString());
						ui.playerTable[tableIndex].players[i].prefposID = Convert.ToInt32(rowdata[67].ToString());
						ui.playerTable[tableIndex].players[i].contractrenewsetting = Convert.ToInt32(rowdata[68].ToString());
						ui.playerTable[tableIndex].players[i].contractweeksremaining = Convert.ToInt32(rowdata[69].ToString());
						ui.playerTable[tableIndex].players[i].physicaltrainingsetting = Convert.ToInt32(rowdata[70].ToString());
						ui.playerTable[tableIndex].players[i].skilltrainingsetting = Convert.ToInt32(rowdata[71].ToString());
						ui.playerTable[tableIndex].players[i].focustrainingsetting = Convert.ToInt32(rowdata[72].ToString());
						ui.playerTable[tableIndex].players[i].weighttrainingsetting = Convert.ToInt32(rowdata[73].ToString());
						ui.playerTable[tableIndex].players[i].weeklypay = Convert.ToSingle(rowdata[74].ToString());
						ui.playerTable[tableIndex].players[i].listedfortransfer = Convert.ToInt32(rowdata[75].ToString());
						ui.playerTable[tableIndex].players[i].spaceAttackOVR = Convert.ToSingle(rowdata[76].ToString());
						ui.playerTable[tableIndex].players[i].powerAttackOVR = Convert.ToSingle(rowdata[77].ToString()); 
						ui.playerTable[tableIndex].players[i].defenseOVR = Convert.ToSingle(rowdata[78].ToString()); 
						ui.playerTable[tableIndex].players[i].playmakerOVR = Convert.ToSingle(rowdata[79].ToString()); 
						ui.playerTable[tableIndex].players[i].superbootOVR = Convert.ToSingle(rowdata[80].ToString()); 
						ui.playerTable[tableIndex].players[i].ruckOVR = Convert.ToSingle(rowdata[81].ToString()); 
						ui.playerTable[tableIndex].players[i].scrumOVR = Convert.ToSingle(rowdata[82].ToString()); 
						ui.playerTable[tableIndex].players[i].lineoutOVR = Convert.ToSingle(rowdata[83].ToString()); 
						//skin and clothes seeds
						ui.playerTable[tableIndex].players[i].appearance.skinColor = Convert.ToInt32(rowdata[84].ToString());
						// Appearance fields run from column 84 to 101, ints except the three
						// vertical positions.
						ui.playerTable[tableIndex].players[i].appearance.baseNum = Convert.ToInt32(rowdata[85].ToString());
						//appearance settings
						ui.playerTable[tableIndex].players[i].appearance.face = Convert.ToInt32(rowdata[86].ToString());
						ui.playerTable[tableIndex].players[i].appearance.lips = Convert.ToInt32(rowdata[87].ToString());
						ui.playerTable[tableIndex].players[i].appearance.lipsPosVert = Convert.ToSingle(rowdata[88].ToString());
						ui.playerTable[tableIndex].players[i].appearance.ears = Convert.ToInt32(rowdata[89].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyeColor = Convert.ToInt32(rowdata[90].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyes = Convert.ToInt32(rowdata[91].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyesPosVert = Convert.ToSingle(rowdata[92].ToString());
						ui.playerTable[tableIndex].players[i].appearance.eyebrows = Convert.ToInt32(rowdata[93].ToString());
						ui.playerTable[tableIndex].players[i].appearance.nose = Convert.ToInt32(rowdata[94].ToString());
						ui.playerTable[tableIndex].players[i].appearance.nosePosVert = Convert.ToSingle(rowdata[95].ToString());
						ui.playerTable[tableIndex].players[i].appearance.hasHair = Convert.ToInt32(rowdata[96].ToString());
						ui.playerTable[tableIndex].players[i].appearance.hairColor = Convert.ToInt32(rowdata[97].ToString());
						ui.playerTable[tableIndex].players[i].appearance.hair = Convert.ToInt32(rowdata[98].ToString());
						ui.playerTable[tableIndex].players[i].appearance.wrinkles = Convert.ToInt32(rowdata[99].ToString());
						ui.playerTable[tableIndex].players[i].appearance.stubble = Convert.ToInt32(rowdata[100].ToString());
						ui.playerTable[tableIndex].players[i].appearance.beard = Convert.ToInt32(rowdata[101].ToString());
						//player stats
						ui.playerTable[tableIndex].players[i].statsCurrSeason.P = Convert.ToUInt16(rowdata[102].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.MIN = Convert.ToUInt16(rowdata[103].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.CR = Convert.ToUInt16(rowdata[104].ToString());
						// Stat blocks again sit 42 columns apart, with RM signed and the other
						// counts unsigned 16-bit.
						ui.playerTable[tableIndex].players[i].statsCurrSeason.RM = Convert.ToInt32(rowdata[105].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.DB = Convert.ToUInt16(rowdata[106].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.T = Convert.ToUInt16(rowdata[107].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TM = Convert.ToUInt16(rowdata[108].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TA = Convert.ToUInt16(rowdata[109].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PO = Convert.ToUInt16(rowdata[110].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PT = Convert.ToUInt16(rowdata[111].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.IT = Convert.ToUInt16(rowdata[112].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.FP = Convert.ToUInt16(rowdata[113].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.O = Convert.ToUInt16(rowdata[114].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.RJ = Convert.ToUInt16(rowdata[115].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.RJQ = Convert.ToUInt16(rowdata[116].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TF = Convert.ToUInt16(rowdata[117].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TC = Convert.ToUInt16(rowdata[118].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PF = Convert.ToUInt16(rowdata[119].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PC = Convert.ToUInt16(rowdata[120].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.HE = Convert.ToUInt16(rowdata[121].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.CS = Convert.ToUInt16(rowdata[122].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.CA = Convert.ToUInt16(rowdata[123].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PS = Convert.ToUInt16(rowdata[124].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PA = Convert.ToUInt16(rowdata[125].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.DG = Convert.ToUInt16(rowdata[126].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.TR = Convert.ToUInt16(rowdata[127].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.A = Convert.ToUInt16(rowdata[128].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PTS = Convert.ToUInt16(rowdata[129].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LJA = Convert.ToUInt16(rowdata[130].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LJD = Convert.ToUInt16(rowdata[131].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LTA = Convert.ToUInt16(rowdata[132].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LTD = Convert.ToUInt16(rowdata[133].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LCA = Convert.ToUInt16(rowdata[134].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LCD = Convert.ToUInt16(rowdata[135].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LHA = Convert.ToUInt16(rowdata[136].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LHD = Convert.ToUInt16(rowdata[137].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LTO = Convert.ToUInt16(rowdata[138].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.LT = Convert.ToUInt16(rowdata[139].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.NS = Convert.ToUInt16(rowdata[140].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.SPA = Convert.ToUInt16(rowdata[141].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.SPD = Convert.ToUInt16(rowdata[142].ToString());
						ui.playerTable[tableIndex].players[i].statsCurrSeason.PR = Convert.ToSingle(rowdata[143].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.P = Convert.ToUInt16(rowdata[144].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.MIN = Convert.ToUInt16(rowdata[145].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.CR = Convert.ToUInt16(rowdata[146].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.RM = Convert.ToInt32(rowdata[147].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.DB = Convert.ToUInt16(rowdata[148].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.T = Convert.ToUInt16(rowdata[149].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TM = Convert.ToUInt16(rowdata[150].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TA = Convert.ToUInt16(rowdata[151].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PO = Convert.ToUInt16(rowdata[152].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PT = Convert.ToUInt16(rowdata[153].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.IT = Convert.ToUInt16(rowdata[154].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.FP = Convert.ToUInt16(rowdata[155].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.O = Convert.ToUInt16(rowdata[156].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.RJ = Convert.ToUInt16(rowdata[157].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.RJQ = Convert.ToUInt16(rowdata[158].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TF = Convert.ToUInt16(rowdata[159].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TC = Convert.ToUInt16(rowdata[160].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PF = Convert.ToUInt16(rowdata[161].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PC = Convert.ToUInt16(rowdata[162].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.HE = Convert.ToUInt16(rowdata[163].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.CS = Convert.ToUInt16(rowdata[164].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.CA = Convert.ToUInt16(rowdata[165].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PS = Convert.ToUInt16(rowdata[166].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PA = Convert.ToUInt16(rowdata[167].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.DG = Convert.ToUInt16(rowdata[168].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.TR = Convert.ToUInt16(rowdata[169].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.A = Convert.ToUInt16(rowdata[170].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PTS = Convert.ToUInt16(rowdata[171].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LJA = Convert.ToUInt16(rowdata[172].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LJD = Convert.ToUInt16(rowdata[173].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LTA = Convert.ToUInt16(rowdata[174].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LTD = Convert.ToUInt16(rowdata[175].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LCA = Convert.ToUInt16(rowdata[176].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LCD = Convert.ToUInt16(rowdata[177].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LHA = Convert.ToUInt16(rowdata[178].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LHD = Convert.ToUInt16(rowdata[179].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LTO = Convert.ToUInt16(rowdata[180].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.LT = Convert.ToUInt16(rowdata[181].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.NS = Convert.ToUInt16(rowdata[182].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.SPA = Convert.ToUInt16(rowdata[183].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.SPD = Convert.ToUInt16(rowdata[184].ToString());
						ui.playerTable[tableIndex].players[i].statsAllSeasons.PR = Convert.ToSingle(rowdata[185].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.P = Convert.ToUInt16(rowdata[186].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.MIN = Convert.ToUInt16(rowdata[187].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.CR = Convert.ToUInt16(rowdata[188].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.RM = Convert.ToInt32(rowdata[189].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.DB = Convert.ToUInt16(rowdata[190].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.T = Convert.ToUInt16(rowdata[191].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TM = Convert.ToUInt16(rowdata[192].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TA = Convert.ToUInt16(rowdata[193].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PO = Convert.ToUInt16(rowdata[194].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PT = Convert.ToUInt16(rowdata[195].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.IT = Convert.ToUInt16(rowdata[196].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.FP = Convert.ToUInt16(rowdata[197].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.O = Convert.ToUInt16(rowdata[198].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.RJ = Convert.ToUInt16(rowdata[199].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.RJQ = Convert.ToUInt16(rowdata[200].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TF = Convert.ToUInt16(rowdata[201].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TC = Convert.ToUInt16(rowdata[202].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PF = Convert.ToUInt16(rowdata[203].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PC = Convert.ToUInt16(rowdata[204].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.HE = Convert.ToUInt16(rowdata[205].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.CS = Convert.ToUInt16(rowdata[206].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.CA = Convert.ToUInt16(rowdata[207].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PS = Convert.ToUInt16(rowdata[208].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PA = Convert.ToUInt16(rowdata[209].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.DG = Convert.ToUInt16(rowdata[210].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.TR = Convert.ToUInt16(rowdata[211].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.A = Convert.ToUInt16(rowdata[212].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PTS = Convert.ToUInt16(rowdata[213].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LJA = Convert.ToUInt16(rowdata[214].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LJD = Convert.ToUInt16(rowdata[215].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LTA = Convert.ToUInt16(rowdata[216].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LTD = Convert.ToUInt16(rowdata[217].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LCA = Convert.ToUInt16(rowdata[218].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LCD = Convert.ToUInt16(rowdata[219].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LHA = Convert.ToUInt16(rowdata[220].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LHD = Convert.ToUInt16(rowdata[221].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LTO = Convert.ToUInt16(rowdata[222].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.LT = Convert.ToUInt16(rowdata[223].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.NS = Convert.ToUInt16(rowdata[224].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.SPA = Convert.ToUInt16(rowdata[225].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.SPD = Convert.ToUInt16(rowdata[226].ToString());
						ui.playerTable[tableIndex].players[i].statsInternational.PR = Convert.ToSingle(rowdata[227].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.P = Convert.ToUInt16(rowdata[228].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.MIN = Convert.ToUInt16(rowdata[229].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.CR = Convert.ToUInt16(rowdata[230].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.RM = Convert.ToInt32(rowdata[231].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.DB = Convert.ToUInt16(rowdata[232].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.T = Convert.ToUInt16(rowdata[233].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TM = Convert.ToUInt16(rowdata[234].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TA = Convert.ToUInt16(rowdata[235].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PO = Convert.ToUInt16(rowdata[236].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PT = Convert.ToUInt16(rowdata[237].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.IT = Convert.ToUInt16(rowdata[238].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.FP = Convert.ToUInt16(rowdata[239].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.O = Convert.ToUInt16(rowdata[240].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.RJ = Convert.ToUInt16(rowdata[241].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.RJQ = Convert.ToUInt16(rowdata[242].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TF = Convert.ToUInt16(rowdata[243].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TC = Convert.ToUInt16(rowdata[244].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PF = Convert.ToUInt16(rowdata[245].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PC = Convert.ToUInt16(rowdata[246].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.HE = Convert.ToUInt16(rowdata[247].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.CS = Convert.ToUInt16(rowdata[248].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.CA = Convert.ToUInt16(rowdata[249].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PS = Convert.ToUInt16(rowdata[250].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PA = Convert.ToUInt16(rowdata[251].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.DG = Convert.ToUInt16(rowdata[252].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.TR = Convert.ToUInt16(rowdata[253].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.A = Convert.ToUInt16(rowdata[254].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PTS = Convert.ToUInt16(rowdata[255].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LJA = Convert.ToUInt16(rowdata[256].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LJD = Convert.ToUInt16(rowdata[257].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LTA = Convert.ToUInt16(rowdata[258].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LTD = Convert.ToUInt16(rowdata[259].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LCA = Convert.ToUInt16(rowdata[260].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LCD = Convert.ToUInt16(rowdata[261].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LHA = Convert.ToUInt16(rowdata[262].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LHD = Convert.ToUInt16(rowdata[263].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LTO = Convert.ToUInt16(rowdata[264].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.LT = Convert.ToUInt16(rowdata[265].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.NS = Convert.ToUInt16(rowdata[266].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.SPA = Convert.ToUInt16(rowdata[267].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.SPD = Convert.ToUInt16(rowdata[268].ToString());
						ui.playerTable[tableIndex].players[i].statsSingleGameHigh.PR = Convert.ToSingle(rowdata[269].ToString());
						ui.playerTable[tableIndex].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(rowdata[270].ToString());
						ui.playerTable[tableIndex].players[i].uniqueTrainingFracSkills = Convert.ToSingle(rowdata[271].ToString());
						ui.playerTable[tableIndex].players[i].physicalpreviousgain = Convert.ToSingle(rowdata[272].ToString());
						ui.playerTable[tableIndex].players[i].physicalpreviousgainSetting = Convert.ToInt32(rowdata[273].ToString());
						ui.playerTable[tableIndex].players[i].skillpreviousgain = Convert.ToSingle(rowdata[274].ToString());
						ui.playerTable[tableIndex].players[i].skillpreviousgainSetting = Convert.ToInt32(rowdata[275].ToString());
						ui.playerTable[tableIndex].players[i].player_image_file = rowdata[276].ToString();
						ui.playerTable[tableIndex].players[i].injurytype = Convert.ToInt32(rowdata[277].ToString());
						ui.playerTable[tableIndex].players[i].injuryweeksremaining = Convert.ToSingle(rowdata[278].ToString());
						ui.playerTable[tableIndex].players[i].tempintarray1 = new int[5];
						for(int p = 0; p < ui.playerTable[tableIndex].players[i].tempintarray1.Length; p++){
							ui.playerTable[tableIndex].players[i].tempintarray1[p] = 0;
						}
						ui.playerTable[tableIndex].players[i].tempintarray2 = new int[5];
						for(int p = 0; p < ui.playerTable[tableIndex].players[i].tempintarray2.Length; p++){
							ui.playerTable[tableIndex].players[i].tempintarray2[p] = 0;
						}
						//extra string info?
						ui.playerTable[tableIndex].players[i].leagueteamcity = string.Empty;
						ui.playerTable[tableIndex].players[i].leagueteamname = string.Empty;
						if(ui.playerTable[tableIndex].players[i].leagueTeamID > 0){
							string stadiumDatastr = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[tableIndex].players[i].leagueTeamID.ToString() + ";";
							ArrayList stadiumOutputData = new ArrayList();
							// Per-player team lookup, returning the same row for every player of
							// the selected team.
							stadiumOutputData = ui.db.BasicQueryReturnArrayList(stadiumDatastr);
							if(stadiumOutputData.Count > 0){
								ArrayList stadiumRowData = new ArrayList();
								stadiumRowData = (ArrayList)stadiumOutputData[0]; //only 1 row
								ui.playerTable[tableIndex].players[i].leagueteamcity = stadiumRowData[0].ToString(); 
								ui.playerTable[tableIndex].players[i].leagueteamname = stadiumRowData[1].ToString(); 
							} 
						}
					}

					//load the player avatar 
					curravatar = null;
					Resources.UnloadUnusedAssets();
					// Avatar follows the first player of the new team.
					if(Resources.Load("playerimages/150x150/"+ui.playerTable[tableIndex].players[ui.playerTable[tableIndex].selectedRow].player_image_file) != null){
						curravatar = Resources.Load("playerimages/150x150/"+ui.playerTable[tableIndex].players[ui.playerTable[tableIndex].selectedRow].player_image_file) as Texture2D; 	
					}
					else{
						curravatar = GenerateAvatarTexNew(ui.playerTable[tableIndex].players[ui.playerTable[tableIndex].selectedRow]); 
					}
				}
				//then create the data for the orig 
				int playertableStatsOrigIndex = 1;
				// Unsorted copy rebuilt for the new team, in surname order.
				ui.playerTable[playertableStatsOrigIndex].name = "playertablestatsOrig";
				ui.playerTable[playertableStatsOrigIndex].numPlayers = ui.playerTable[tableIndex].numPlayers;
				ui.playerTable[playertableStatsOrigIndex].players = new playerData[ui.playerTable[tableIndex].numPlayers];
				for(int i = 0; i < ui.playerTable[tableIndex].numPlayers; i++){
					ui.playerTable[playertableStatsOrigIndex].players[i] = ui.playerTable[tableIndex].players[i]; 
				}
				//reset sort by dropdowns, user expectation
				ui.dataTable[seasonStatsSelectedIndex].selectedRow = 0;
				// Season choice returns to row 0, the current season. This sort row is overwritten
				// with row 1 near the end of the block, so the list still re-sorts by Selected
				// Position.
				ui.dataTable[sortOptionsIndex2].selectedRow = 0;
			}

			// The squad table is not queried again; rows loaded on entry are reused, with its
			// selection synced to the new team row during marking.
			int teamDataTableIndex = -1;
			//find the index we want
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "teamsselectedsquad"){
					teamDataTableIndex = i;
					break;
				}
			}

			//so - main daya index we need; displayteams
			int teamsIndex = -1;
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "displayteams"){
					teamsIndex = i;
					break;
				}
			}
			//and playerstats table index
			int playerTableStatsIndex = -1;
			for(int i = 0; i < ui.playerTable.Length; i++){
				if(ui.playerTable[i].name == "playertablestats"){
					playerTableStatsIndex = i;
					break;
				}
			}
			//and original value playerstats, we're going to overwrite
			int playerTableStatsOrigIndex = -1;
			for(int i = 0; i < ui.playerTable.Length; i++){
				if(ui.playerTable[i].name == "playertablestatsOrig"){
					playerTableStatsOrigIndex = i;
					break;
				}
			}
			
			//and then loop, take the selected squad and copy into the tempsquadpos of the main table
			for(int i = 0; i < ui.playerTable[playerTableStatsIndex].numPlayers; i++){
				// Same squad marking as on entry, now for the new team's players.
				ui.playerTable[playerTableStatsIndex].players[i].tempSquadPosInt = -1;
				//update data table to match the selected team
				ui.dataTable[teamDataTableIndex].selectedRow = ui.dataTable[teamsIndex].selectedRow;
				//check the captain and reserves
				int selectedRow = ui.dataTable[teamDataTableIndex].selectedRow;
				// Slots 1 to 22, with the higher slot winning on a repeated id.
				for(int p = 1; p <= 22; p++){
					if(ui.dataTable[teamDataTableIndex].dataRow[selectedRow].intdata[p] == ui.playerTable[playerTableStatsIndex].players[i].ID){
						ui.playerTable[playerTableStatsIndex].players[i].tempSquadPosInt = p;
					}
				}
				//push what we've determined about squad str info to the orig too
				ui.playerTable[playerTableStatsOrigIndex].players[i].tempSquadPosInt = ui.playerTable[playerTableStatsIndex].players[i].tempSquadPosInt; 
				
			}
			
			//set the update flag to update the orig data
			ui.forceSquadSelSortUpdate = true;
			
			int sortOptionsIndex = -1;
			//find the index we want
			for(int i = 0; i < ui.dataTable.Length; i++){
				if(ui.dataTable[i].name == "sortbyoptions"){
					sortOptionsIndex = i;
					break;
				}
			}
			
			//init to selpos and force a player sel of pos 0
			ui.dataTable[sortOptionsIndex].selectedRow = 1;
			ui.forcePlayerTableSelRowToZero = true;
		}


		//draw main page background 
		GUI.DrawTexture(ui.bgImageRect,bgImageInGame);
		//draw main page top 
		Rect topBgTexDrawRect = new Rect();
		// Top banner keeps its texture size and is centred horizontally on the UI rect at y 0.
		topBgTexDrawRect.width = bgTex1.width;
		topBgTexDrawRect.height = bgTex1.height;
		topBgTexDrawRect.x = ui.uiRect.x + 0.5f*ui.uiRect.width - 0.5f*topBgTexDrawRect.width;
		topBgTexDrawRect.y = 0;
		GUI.DrawTexture(topBgTexDrawRect,bgTex1);


		//begin scrolling portion 
		Rect adjustedUiRect = ui.uiRect;
		// Scroll view width runs from uiRect.x to ui_design_width. Its content rect height was
		// computed at the end of the previous pass.
		adjustedUiRect.width = ui_design_width - ui.uiRect.x;
		//base logic for scrollable content 
		ui.scrollViewVector = GUI.BeginScrollView(adjustedUiRect, ui.scrollViewVector, ui.uiTotContentRect,"custscrollStyle","custscrollStyle"); 

		// Each draw helper takes and returns a y position; ui.tempsingle carries that y down the
		// page.
		ui.tempsingle = DrawGameMenus(0);
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

		// Header image is the logo slot when loaded, else the flag. b_hideFlagBorder2 is true
		// exactly when the flag is passed.
		int flagStyle2 = 0;
		if(ui.dataTable[displayTeamsIndex2].dataRow[ui.dataTable[displayTeamsIndex2].selectedRow].textures[1] != null){
			flagStyle2 = 1;
		}
		bool b_hideFlagBorder2 = false;
		if(flagStyle2 == 0){
			b_hideFlagBorder2 = true;
		}
		//big box at top to show what game we're playing, who our team is, what season, league etc
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle,ref iconsTex[22],true,getLocalisedString("Player Statistics"),ref ui.dataTable[displayTeamsIndex2].dataRow[ui.dataTable[displayTeamsIndex2].selectedRow].textures[flagStyle2],true,ui.dataTable[displayTeamsIndex2].dataRow[ui.dataTable[displayTeamsIndex2].selectedRow].stringdata[0]+" "+ui.dataTable[displayTeamsIndex2].dataRow[ui.dataTable[displayTeamsIndex2].selectedRow].stringdata[1],getLocalisedString("Season")+" "+ui.currSeasonNum.ToString(),16,false,b_hideFlagBorder2);
		// Divider under the header; the team list starts at the y it returns.
		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

		//------------------
		//drawing shortcut 
		DrawMenuShine();
		
		// Team list: one 35 px row per team across the UI rect, the selected row drawn lighter.
		ui.temprect.y = ui.tempsingle;
		for(int i = 0; i < ui.dataTable[displayTeamsIndex2].numrows; i++){
			ui.temprect.height = 35f;
			ui.temprect.width = ui.uiRect.width;
			ui.temprect.x = ui.uiRect.x;

			//check if selected
			if(i != ui.dataTable[displayTeamsIndex2].selectedRow){
				//if not pressed draw creamy base tex
				GUI.DrawTexture(ui.temprect,genTex15);
			}
			else{
				//if pressed draw lighter creamy base
				GUI.DrawTexture(ui.temprect,genTex23);
			}
			//draw red line at bottom for every box 
			ui.temprect2 = ui.temprect;
			// 1 px red rule along the bottom of every team row.
			ui.temprect2.height = 1;
			ui.temprect2.y = ui.temprect.y+ui.temprect.height-ui.temprect2.height;
			GUI.DrawTexture(ui.temprect2,redTex);

			//draw original flag image
			ui.temprect2 = ui.temprect;
			// Flag box: a square 75% of the row height, 15 px in and centred vertically. For a 35
			// px row it is 26.25 px and starts 4.375 px down.
			ui.temprect2.height = 0.75f*ui.temprect2.height;
			ui.temprect2.width = ui.temprect2.height;
			ui.temprect2.x = ui.temprect2.x+15;
			ui.temprect2.y = ui.temprect2.y+0.5f*ui.temprect.height-0.5f*ui.temprect2.height;
			// Logo is preferred over flag; flagBorderTex is drawn over flags only.
			int decoTexIndexFlag = 0;
			if(ui.dataTable[displayTeamsIndex2].dataRow[i].textures[1] != null){
				decoTexIndexFlag = 1;
			}
			GUI.DrawTexture(ui.temprect2,ui.dataTable[displayTeamsIndex2].dataRow[i].textures[decoTexIndexFlag]);
			if(decoTexIndexFlag == 0){
				GUI.DrawTexture(ui.temprect2,flagBorderTex);
			}
			
			//set rect to text start position 
			ui.temprect2 = ui.temprect;
			// Label box starts 90 px in and is 250 px wide.
			ui.temprect2.x = ui.temprect2.x + 90;
			ui.temprect2.width = 250;

			string champStr = string.Empty;
			// Champion suffix for teams with current-season titles above zero.
			if(ui.dataTable[displayTeamsIndex2].dataRow[i].intdata[33] > 0){
				champStr = " - "+getLocalisedString("League Champions");
			}

			//draw text on top of icon 
			if(i != ui.dataTable[displayTeamsIndex2].selectedRow){
				GUI.Label(ui.temprect2,ui.dataTable[displayTeamsIndex2].dataRow[i].stringdata[0]+" "+ui.dataTable[displayTeamsIndex2].dataRow[i].stringdata[1]+champStr,"customStyle6");
			}
			else{
				GUI.Label(ui.temprect2,ui.dataTable[displayTeamsIndex2].dataRow[i].stringdata[0]+" "+ui.dataTable[displayTeamsIndex2].dataRow[i].stringdata[1]+champStr,"customStyle34");
			}

			//add button to top of all this 
			if(GUI.Button(ui.temprect,GUIContent.none,"customStyle4")){
				// A click only records the team and requests a reload; that team's players are
				// read at the start of the next pass.
				ui.dataTable[displayTeamsIndex2].selectedRow = i;
				ui.statsPageForceDBUpdate = true;
			}
			
			//transition onto next rect sel/placement 
			ui.temprect.y = ui.temprect.y + ui.temprect.height;
			
			// Player rows appear directly under the selected team row and push the rest of the
			// team list down.
			if(i == ui.dataTable[displayTeamsIndex2].selectedRow){
				Rect playerEntryRect = ui.temprect;
				playerEntryRect.width = ui.uiRect.width;
				// Player rows are 30 px tall and span the UI rect.
				playerEntryRect.height = 30f; 
				playerEntryRect.x = ui.uiRect.x;

				Rect textRect;
				Rect imgRect;

				//replacing dynamic size with a set size ensures no overflows
				int playerSlotSize = ui.playerTable[playerTableStatsIndex2].numPlayers;
				// At least 32 rows are laid out: 25 players give 32 rows with 7 blank striped ones
				// below, while 40 players give 40.
				if(playerSlotSize < 32){
					playerSlotSize = 32; 
				}

				//draw heading and players 
				for(int p = 0; p < playerSlotSize; p++){
					// drawPlayerCard decides how far the next row moves; playerCardHeight is
					// replaced by the card's real height when the card is drawn.
					bool drawPlayerCard = false;
					float playerCardHeight = 225f; 

					//---draw boxes in alternate cols 
					if(IsOdd(p)){
						// Alternating stripes, blank padding rows included.
						GUI.DrawTexture(playerEntryRect,genTex06);	
					}
					else{
						GUI.DrawTexture(playerEntryRect,genTex05);	
					}

					//---if highlighered need to draw on top of existing col 
					if(p == ui.playerTable[playerTableStatsIndex2].selectedRow){
						// Selected row gets an extra overlay on top of its stripe.
						GUI.DrawTexture(playerEntryRect,genTex22);
					}

					// Text, icons and the click button only for rows backed by a player.
					if(p < ui.playerTable[playerTableStatsIndex2].numPlayers){

						//----draw a highlight to show which player is selected
						if(p == ui.playerTable[playerTableStatsIndex2].selectedRow){
							//set up a rect div with original rect heigh (divisable for textures)
							textRect = playerEntryRect;
							// Marker square is 95% of the row height, 4 px in and centred: 28.5 px
							// for a 30 px row.
							textRect.height = 0.95f*textRect.height;
							textRect.width = textRect.height; //square
							textRect.x = textRect.x + 4; 
							textRect.y = textRect.y + 0.5f*playerEntryRect.height - 0.5f*textRect.height;
							GUI.DrawTexture(textRect,genTex16);
						}

						//----draw player data in this box 
						//------firstname
						textRect = playerEntryRect;
						// Columns run left to right: each x is the previous x plus its width plus
						// _ABS_WEIGHT_TRAIN_EFFECT_RANGE, so widening any column shifts all later
						// ones.
						textRect.x = textRect.x + 37;
						textRect.width = 125;
						GUI.Label(textRect, ui.playerTable[playerTableStatsIndex2].players[p].firstname+" "+ui.playerTable[playerTableStatsIndex2].players[p].lastname,"customStyle6");
						//------age
						textRect.x = textRect.x + textRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						textRect.width = 52;
						GUI.Label(textRect, ui.playerTable[playerTableStatsIndex2].players[p].attributes.age.ToString()+" "+getLocalisedString("years"),"customStyle6");
						//------height
						textRect.x = textRect.x + textRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						textRect.width = 45;
						// Format F0 shows height and weight as whole numbers.
						GUI.Label(textRect, ui.playerTable[playerTableStatsIndex2].players[p].attributes.height.ToString("F0")+" cm","customStyle6");
						//------weight
						textRect.x = textRect.x + textRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						textRect.width = 37;
						GUI.Label(textRect, ui.playerTable[playerTableStatsIndex2].players[p].attributes.weight.ToString("F0")+" kg","customStyle6");
						//------overall
						textRect.x = textRect.x + textRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						textRect.width = 50;
						GUI.Label(textRect, getLocalisedString("OVR")+": "+ui.playerTable[playerTableStatsIndex2].players[p].ovr.ToString("F0"),"customStyle6");

						// Fixed 7.5 px gap before the two icon columns.
						textRect.x = textRect.x + textRect.width + 7.5f;
						textRect.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
						// Icons are squares as wide as the column, centred vertically in the row.
						imgRect = textRect; 
						imgRect.height = imgRect.width; 
						imgRect.y = imgRect.y + 0.5f*textRect.height - 0.5f*imgRect.height;

						// Medic icon only when injurytype is above zero; the column keeps its
						// space either way.
						if(ui.playerTable[playerTableStatsIndex2].players[p].injurytype > 0){
							GUI.DrawTexture(imgRect,medicIcon);
						}

						textRect.x = textRect.x + textRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						textRect.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
						imgRect = textRect; 
						imgRect.height = imgRect.width; 
						imgRect.y = imgRect.y + 0.5f*textRect.height - 0.5f*imgRect.height;
						// Country flag looked up by the player's country string from column 65.
						GUI.DrawTexture(imgRect,ui.countryFlagDictionary[ui.playerTable[playerTableStatsIndex2].players[p].country]);

						//------squad position
						if(ui.playerTable[playerTableStatsIndex2].players[p].tempSquadPosInt != -1){
							// Squad slot text only for marked players; intToFieldPosString turns
							// slot 1 to 22 into a label.
							textRect.x = textRect.x + textRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
							textRect.width = 150;
							GUI.Label(textRect, intToFieldPosString(ui.playerTable[playerTableStatsIndex2].players[p].tempSquadPosInt),"customStyle27");
						}


						//-----draw player card if selected  and enable block btn
						if(GUI.Button(playerEntryRect,GUIContent.none,"customStyle4")){
							//select the player and update the avatar texture
							ui.playerTable[playerTableStatsIndex2].selectedRow = p;
							// Selecting a player swaps the avatar, releasing the old texture
							// before loading or generating the new one.
							curravatar = null;
							Resources.UnloadUnusedAssets();
							if(Resources.Load("playerimages/150x150/"+ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow].player_image_file) != null){
								curravatar = Resources.Load("playerimages/150x150/"+ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow].player_image_file) as Texture2D; 	
							}
							else{
								curravatar = GenerateAvatarTexNew(ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow]); 
							}
						}


						// The selected player's card is drawn just under its row, and its height
						// moves every later row down.
						if(p == ui.playerTable[playerTableStatsIndex2].selectedRow){
							//------draw player card, and enable the button selection blocker  (this draws for the full width)
							drawPlayerCard = true;
							// showStatsPer80min is read before and after DrawPlayerCard; if it
							// changed, checkForReset becomes true and the season list below
							// requests a re-sort so per-80 values take effect.
							bool checkForReset = ui.showStatsPer80min;
							// Card starts below this row at the UI rect's left edge; the returned
							// rect, kept in ui.playerCardDrawnAtRect, positions the two side
							// panels.
							ui.playerCardDrawnAtRect = DrawPlayerCard(playerEntryRect.y+playerEntryRect.height,ui.uiRect.x,ref ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow],ui.flipPlayerCard,ui.canflipPlayerCard,true,false);
							playerCardHeight = ui.playerCardDrawnAtRect.height; 

							// checkForReset now records whether the per-80 setting changed during
							// the card draw.
							if(checkForReset != ui.showStatsPer80min){
								checkForReset = true;
							}
							else{
								checkForReset = false; 
							}

							//draw sortstats, sortby and perf box  (this draws on the right side)
							//set up rects
							Rect playerCardBgPanel1;
							Rect playerCardBgPanel2;
							Rect playerCardBgInnerPanel;
							Rect playerCardInnerTextRect;
							Rect playerCardCellRect;
							playerCardBgPanel1 = new Rect();
							// Season panel is 265 by 100, aligned to the card's right and top
							// edges, both inset by _ABS_WEIGHT_TRAIN_EFFECT_RANGE.
							playerCardBgPanel1.width = 265;
							playerCardBgPanel1.height = 100;
							playerCardBgPanel1.x = ui.playerCardDrawnAtRect.x+ui.playerCardDrawnAtRect.width-playerCardBgPanel1.width-_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
							playerCardBgPanel1.y = ui.playerCardDrawnAtRect.y+_ABS_WEIGHT_TRAIN_EFFECT_RANGE;
							GUI.DrawTexture(playerCardBgPanel1,blackTex);
							//border
							playerCardInnerTextRect = playerCardBgPanel1;
							//top
							playerCardInnerTextRect.height = 1;
							// Border is drawn as four 1 px white strips: top, bottom, left, right.
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//bottom
							playerCardInnerTextRect.y = playerCardBgPanel1.y+playerCardBgPanel1.height-playerCardInnerTextRect.height;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//left
							playerCardInnerTextRect = playerCardBgPanel1;
							playerCardInnerTextRect.width = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//right
							playerCardInnerTextRect.x = playerCardBgPanel1.x+playerCardBgPanel1.width-playerCardInnerTextRect.width;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);

							playerCardBgPanel2 = playerCardBgPanel1;
							// 22 px header strip across the top of the panel.
							playerCardBgPanel2.height = 22;
							GUI.DrawTexture(playerCardBgPanel2,genTex02);
							//border
							playerCardInnerTextRect = playerCardBgPanel2;
							//top
							playerCardInnerTextRect.height = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//bottom
							playerCardInnerTextRect.y = playerCardBgPanel2.y+playerCardBgPanel2.height-playerCardInnerTextRect.height;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//left
							playerCardInnerTextRect = playerCardBgPanel2;
							playerCardInnerTextRect.width = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//right
							playerCardInnerTextRect.x = playerCardBgPanel2.x+playerCardBgPanel2.width-playerCardInnerTextRect.width;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);

							// Drawn only when the season table was found.
							if(seasonStatsSelectedIndex >= 0){
								playerCardInnerTextRect = playerCardBgPanel2;
								playerCardInnerTextRect.x = playerCardInnerTextRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
								// Header shows Sort by plus the label of the selected season row.
								GUI.Label(playerCardInnerTextRect,getLocalisedString("Sort by")+" - "+ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].stringdata[0],"customStyle6");

								//draw the selection list under this box
								playerCardBgInnerPanel = playerCardBgPanel1;
								playerCardBgInnerPanel.y = playerCardBgPanel1.y+playerCardBgPanel2.height;

								// List area is 85% of the height under the header and 95% of the
								// panel width, both centred. 100 minus 22 leaves 78, so the list
								// is 66.3 px high and starts 5.85 px under the header.
								float totalInnerHeight = playerCardBgPanel1.y+playerCardBgPanel1.height-playerCardBgInnerPanel.y;
								playerCardBgInnerPanel.height = 0.85f*totalInnerHeight;
								playerCardBgInnerPanel.y = playerCardBgInnerPanel.y+0.5f*(totalInnerHeight-playerCardBgInnerPanel.height);
								playerCardBgInnerPanel.width = 0.95f*playerCardBgInnerPanel.width;
								playerCardBgInnerPanel.x = playerCardBgPanel1.x+0.5f*playerCardBgPanel1.width-0.5f*playerCardBgInnerPanel.width;

								playerCardCellRect = playerCardBgInnerPanel;
								// 21 px season cells, narrower than the area by the scrollbar
								// width and 5 px in.
								playerCardCellRect.height = 21;
								playerCardCellRect.width = playerCardBgInnerPanel.width-ui.scrollBarwidth;
								playerCardCellRect.x = playerCardBgInnerPanel.x+5;

								//loop through season selection values 
								for(int p2 = 0; p2 < ui.dataTable[seasonStatsSelectedIndex].dataRow.Length; p2++){
									if(p2 == ui.dataTable[seasonStatsSelectedIndex].selectedRow){
										ui.tempStyleString = "customStyle28";
									}
									else{
										ui.tempStyleString = "customStyle7";
									}
									// Choosing a season sets the row and requests a re-sort; the
									// sort list below draws in this same pass and carries it out.
									if(GUI.Button(playerCardCellRect,ui.dataTable[seasonStatsSelectedIndex].dataRow[p2].stringdata[0],ui.tempStyleString)){
										ui.dataTable[seasonStatsSelectedIndex].selectedRow = p2;
										ui.forceSquadSelSortUpdate = true;
									}
									// Requests a re-sort when the per-80 setting changed during
									// the card draw.
									if(checkForReset){
										ui.forceSquadSelSortUpdate = true;
									}
									playerCardCellRect.y = playerCardCellRect.y + playerCardCellRect.height; 
								}
								// Content rect for the season list covers its cells plus 5 px.
								ui.dataTable[seasonStatsSelectedIndex].totConentRect = playerCardBgInnerPanel;
								ui.dataTable[seasonStatsSelectedIndex].totConentRect.height = playerCardCellRect.y-playerCardBgInnerPanel.y+5; 
								ui.dataTable[seasonStatsSelectedIndex].totConentRect.width = ui.dataTable[seasonStatsSelectedIndex].totConentRect.width-ui.scrollBarwidth-5; 
							}


							//rect for sort options (down by 5 px)
							// The sort panel sits 5 px under the season panel, 300 px high, with a
							// 66 px header that holds the two-line label.
							playerCardBgPanel1.y = playerCardBgPanel1.y+playerCardBgPanel1.height+5;
							playerCardBgPanel1.height = 300;
							GUI.DrawTexture(playerCardBgPanel1,blackTex);
							//border
							playerCardInnerTextRect = playerCardBgPanel1;
							//top
							playerCardInnerTextRect.height = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//bottom
							playerCardInnerTextRect.y = playerCardBgPanel1.y+playerCardBgPanel1.height-playerCardInnerTextRect.height;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//left
							playerCardInnerTextRect = playerCardBgPanel1;
							playerCardInnerTextRect.width = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//right
							playerCardInnerTextRect.x = playerCardBgPanel1.x+playerCardBgPanel1.width-playerCardInnerTextRect.width;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);


							playerCardBgPanel2 = playerCardBgPanel1;
							// The 66 px header leaves room for the two-line option label.
							playerCardBgPanel2.height = 66;
							GUI.DrawTexture(playerCardBgPanel2,genTex02);
							//border
							playerCardInnerTextRect = playerCardBgPanel2;
							//top
							playerCardInnerTextRect.height = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//bottom
							playerCardInnerTextRect.y = playerCardBgPanel2.y+playerCardBgPanel2.height-playerCardInnerTextRect.height;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//left
							playerCardInnerTextRect = playerCardBgPanel2;
							playerCardInnerTextRect.width = 1;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);
							//right
							playerCardInnerTextRect.x = playerCardBgPanel2.x+playerCardBgPanel2.width-playerCardInnerTextRect.width;
							GUI.DrawTexture(playerCardInnerTextRect,whiteTex);

							// Drawn only when the sort table was found; the sort lives inside this
							// panel, so without it no re-sort happens.
							if(sortOptionsIndex2 >= 0){
								playerCardInnerTextRect = playerCardBgPanel2;
								playerCardInnerTextRect.x = playerCardInnerTextRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
								// Header reads Sort by, a newline, then the selected option's
								// label.
								GUI.Label(playerCardInnerTextRect,getLocalisedString("Sort by")+"\n"+ui.dataTable[sortOptionsIndex2].dataRow[ui.dataTable[sortOptionsIndex2].selectedRow].stringdata[0],"customStyle6");

								//draw scrollview under this box
								playerCardBgInnerPanel = playerCardBgPanel1;
								playerCardBgInnerPanel.y = playerCardBgPanel1.y+playerCardBgPanel2.height;

								// 300 minus 66 leaves 234; 85% gives a 198.9 px list starting
								// 17.55 px under the header.
								float totalInnerHeight = playerCardBgPanel1.y+playerCardBgPanel1.height-playerCardBgInnerPanel.y;
								playerCardBgInnerPanel.height = 0.85f*totalInnerHeight;
								playerCardBgInnerPanel.y = playerCardBgInnerPanel.y+0.5f*(totalInnerHeight-playerCardBgInnerPanel.height);
								playerCardBgInnerPanel.width = 0.95f*playerCardBgInnerPanel.width;
								playerCardBgInnerPanel.x = playerCardBgPanel1.x+0.5f*playerCardBgPanel1.width-0.5f*playerCardBgInnerPanel.width;

								playerCardCellRect = playerCardBgInnerPanel;
								// 42 px cells; 44 options make 1848 px of cells, so this list
								// scrolls inside its 198.9 px view.
								playerCardCellRect.height = 42;
								playerCardCellRect.width = playerCardBgInnerPanel.width-ui.scrollBarwidth;
								playerCardCellRect.x = playerCardBgInnerPanel.x+5;

								//begin scrolliew
								ui.dataTable[sortOptionsIndex2].scrollViewVector = GUI.BeginScrollView(playerCardBgInnerPanel,ui.dataTable[sortOptionsIndex2].scrollViewVector,ui.dataTable[sortOptionsIndex2].totConentRect);

								//loop through sort options
								for(int p2 = 0; p2 < ui.dataTable[sortOptionsIndex2].dataRow.Length; p2++){
									if(p2 == ui.dataTable[sortOptionsIndex2].selectedRow){
										ui.tempStyleString = "customStyle28";
									}
									else{
										ui.tempStyleString = "customStyle7";
									}
									// Runs on a click, or, because && binds tighter than ||, when
									// a re-sort is pending and this is the selected option. The
									// pending flag is cleared at once, so one request gives one
									// sort.
									if(GUI.Button(playerCardCellRect,ui.dataTable[sortOptionsIndex2].dataRow[p2].stringdata[0],ui.tempStyleString) || ui.forceSquadSelSortUpdate && ui.dataTable[sortOptionsIndex2].selectedRow == p2){
										//these 2 cases sorttype changed OR  a run off sorting attribute changed (so we force a resort)
										ui.forceSquadSelSortUpdate = false;
										ui.dataTable[sortOptionsIndex2].selectedRow = p2;

										//sort with selection here, this update a temp copy of the table to the real one
										int[] sortArray = new int[ui.playerTable[playerTableStatsIndex2].numPlayers];
										// sortArray holds player ids in output order; -1 marks a
										// position not yet filled.
										for(int p3 = 0; p3 < ui.playerTable[playerTableStatsIndex2].numPlayers; p3++){
											sortArray[p3] = -1;
										}

										// The selected player's id is saved before the rebuild so
										// the selection can follow that player to its new row.
										int selectedID = ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow].ID;
										// The visible list is rebuilt from the unsorted copy every
										// time, so each sort starts from surname order, not from
										// the previous result.
										ui.playerTable[playerTableStatsIndex2].numPlayers = ui.playerTable[playerTableStatsOrigIndex2].numPlayers;
										ui.playerTable[playerTableStatsIndex2].players = new playerData[ui.playerTable[playerTableStatsOrigIndex2].numPlayers];
										for(int p3 = 0; p3 < ui.playerTable[playerTableStatsOrigIndex2].numPlayers; p3++){
											ui.playerTable[playerTableStatsIndex2].players[p3] = ui.playerTable[playerTableStatsOrigIndex2].players[p3]; //update from orig
										}

										bool alphabeticalSortType = false;
										// Code 1, Alphabetical, keeps the copy's order, which is
										// the surname order of the query.
										if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 1){
											alphabeticalSortType = true;
										}

										if(alphabeticalSortType){
											for(int p3 = 0; p3 < ui.playerTable[playerTableStatsOrigIndex2].numPlayers; p3++){
												sortArray[p3] = ui.playerTable[playerTableStatsOrigIndex2].players[p3].ID;
											}
										}
										else{
											//selected position, (1-22)
											//performance rating - loop and find largest vals
											for(int p4 = 0; p4 < ui.playerTable[playerTableStatsIndex2].numPlayers; p4++){
												//store highest flt, start loop find players id, stor highest match as -
												float testVal;
												// Selection sort, highest first: each output
												// position p4 takes the best-scoring player not yet
												// placed. storedBest starts at -1000, so any score
												// from -1000 up can win.
												float storedBest = -1000; 
												// A value of -1 means no candidate was found for
												// this position.
												int iteratedBest = -1; 
												for(int p3 = 0; p3 < ui.playerTable[playerTableStatsIndex2].numPlayers; p3++){
													//check if we have this number 
													bool newSelect = true; 
													// A player already in sortArray is skipped; each
													// position scans every player against every placed
													// id, so 30 players take 30 × 30 × 30 = 27,000 id
													// checks.
													for(int p5 = 0; p5 < ui.playerTable[playerTableStatsIndex2].numPlayers; p5++){
														if(sortArray[p5] == ui.playerTable[playerTableStatsIndex2].players[p3].ID){
															newSelect = false; 
														}
													}
													//if new select check for bests 
													if(newSelect){
														// testVal starts at 0, so an option with no matching
														// branch scores every player 0.
														testVal = 0;
														float multiplier = 1f;

														//turn off per 80 if appropriate
														if(ui.showStatsPer80min){
															//only occurs for season selections, not null mins
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1 && ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.MIN > 0){
																// Per-80 scaling when enabled: multiplier = 80 /
																// minutes in the chosen block, e.g. 30 tackles over
																// 240 minutes gives 30 × 80 / 240 = 10. A player
																// with zero minutes keeps multiplier 1 and is ranked
																// on the raw total.
																multiplier = 80f / ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.MIN; 
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2 && ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.MIN > 0){
																multiplier = 80f / ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.MIN; 
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3 && ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.MIN > 0){
																multiplier = 80f / ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.MIN; 
															}
														}


														// Selected Position: squad slot p5 scores 1000 - p5,
														// so slot 1 scores 999 and slot 22 scores 978;
														// players outside the squad score 50 and follow
														// every squad member.
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 2){
															//setting 1 - just a crappy version of doing this, take a flat base val, check if in squad etc
															//so any number will be nothing unless a squad catch then differences
															testVal = 50;
															// Scans slots 1 to 22, skipping the captain slot as
															// the marking code does.
															for(int p5 = 1; p5 <= 22; p5++){
																if(ui.dataTable[teamDataTableIndex2].dataRow[ui.dataTable[teamDataTableIndex2].selectedRow].intdata[p5] == ui.playerTable[playerTableStatsIndex2].players[p3].ID){
																	testVal = 1000-p5; //p5 being slot - lower is better - more positive
																}
															}
														}
														// Games played, code 3, and minutes, code 4, are
														// never multiplied.
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 3){
															//we need to roll an enum for seasons to find the target data rows to work off (currseason etc)
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																// Season code 1 reads statsCurrSeason and 2 reads
																// statsAllSeasons; every stat branch below repeats
																// this choice.
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.P);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.P);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.P);
															}
														}
														// Minutes are ranked as raw totals even in per-80
														// mode.
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 4){
															//mins
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.MIN);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.MIN);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.MIN);
															}
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 5){
															//carries
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.CR);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.CR);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.CR);
															}
															// From carries on, each count is multiplied, so
															// per-80 mode ranks rates instead of totals.
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 6){
															//run meters
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.RM);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.RM);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.RM);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 7){
															//run meters per carry (this will be a user metric)
															testVal = 0;
															// Running meters per carry, RM / CR from the chosen
															// block: 450 m on 50 carries gives 9. Zero carries
															// leaves 0, and no multiplier is applied.
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1 && ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.CR > 0){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.RM) / Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.CR);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2 && ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.CR > 0){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.RM) / Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.CR);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3 && ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.CR > 0){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.RM) / Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.CR);
															}
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 8){
															//defenders beaten
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.DB);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.DB);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.DB);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 9){
															//tackles
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.T);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.T);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.T);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 10){
															//missed tackles
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																// Missed tackles sort highest first like every stat;
																// no option sorts ascending.
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.TM);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.TM);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.TM);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 11){
															//tackle assists
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.TA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.TA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.TA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 12){
															//pass on target
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PO);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PO);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PO);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 13){
															//passes thrown
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PT);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PT);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PT);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 14){
															//interceptes thrown
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.IT);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.IT);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.IT);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 15){
															//forward passes
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.FP);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.FP);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.FP);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 16){
															//offloads
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.O);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.O);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.O);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 17){
															//rucks joined
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.RJ);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.RJ);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.RJ);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 18){
															//rucks joined quickly
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.RJQ);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.RJQ);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.RJQ);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 19){
															//turnover forced
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.TF);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.TF);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.TF);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 20){
															//turnover conceded
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.TC);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.TC);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.TC);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 21){
															//penalties forced
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PF);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PF);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PF);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 22){
															//penalties conceded
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PC);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PC);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PC);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 23){
															//handling errors
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.HE);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.HE);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.HE);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 24){
															//kicks converted won
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																// Successful and attempted conversions are separate
																// options; no success rate is computed for sorting.
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.CS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.CS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.CS);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 25){
															//kicks converted attempted
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.CA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.CA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.CA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 26){
															//kicks penalty goals won
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PS);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 27){
															//kicks penalty goals attempted
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 28){
															//kicks drop goals won
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.DG);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.DG);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.DG);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 29){
															//total tries
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.TR);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.TR);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.TR);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 30){
															//try assists
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.A);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.A);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.A);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 31){
															//points
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PTS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PTS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PTS);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 32){
															//lineouts jumped attacked
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																// Lineout stats follow the same per-block choice and
																// multiplier.
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LJA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LJA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LJA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 33){
															//lineouts jumped defended
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LJD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LJD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LJD);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 34){
															//lineout takes attack
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LTA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LTA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LTA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 35){
															//lineout takes defend
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LTD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LTD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LTD);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 36){
															//clean lineout takes attack
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LCA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LCA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LCA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 37){
															//clean lineout takes defend
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LCD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LCD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LCD);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 38){
															//lineout handling error attack
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LHA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LHA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LHA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 39){
															//lineout handling errors defence
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LHD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LHD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LHD);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 40){
															//lineous thrown on target
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LTO);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LTO);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LTO);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 41){
															//all lineouts thrown
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.LT);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.LT);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.LT);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 42){
															//straight lineouts thrown not straight
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.NS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.NS);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.NS);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 43){
															//scrum penalties conceded attack
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.SPA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.SPA);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.SPA);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 44){
															//scrum penalties conceded defend
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.SPD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.SPD);
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = Convert.ToSingle(ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.SPD);
															}
															testVal = testVal * multiplier; 
														}
														if(ui.dataTable[sortOptionsIndex2].dataRow[p2].intdata[0] == 45){
															//performance indicator
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 1){
																testVal = ui.playerTable[playerTableStatsIndex2].players[p3].statsCurrSeason.PR;
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 2){
																testVal = ui.playerTable[playerTableStatsIndex2].players[p3].statsAllSeasons.PR;
															}
															if(ui.dataTable[seasonStatsSelectedIndex].dataRow[ui.dataTable[seasonStatsSelectedIndex].selectedRow].intdata[0] == 3){
																testVal = ui.playerTable[playerTableStatsIndex2].players[p3].statsInternational.PR;
															}
														}

														//check against stores
														if(testVal >= storedBest){
															// Using >= lets a later player win ties, so equal
															// scores come out in reverse of the copy's order:
															// three non-squad players in surname order A, B, C
															// are placed C, B, A under Selected Position.
															iteratedBest = p3;
															storedBest = testVal; 
														}

													}
												}

												//check that it found one
												if(iteratedBest >= 0){
													// Only the winner's id is written here; full records
													// are copied afterwards.
													sortArray[p4] = ui.playerTable[playerTableStatsIndex2].players[iteratedBest].ID;
												}
											}
										}
										// Rebuilds the visible list by id: each output position
										// receives the record from the unsorted copy whose id
										// matches.
										for(int p3 = 0; p3 < ui.playerTable[playerTableStatsIndex2].numPlayers; p3++){
											//copy from orig to sorted 
											for(int p4 = 0; p4 < ui.playerTable[playerTableStatsOrigIndex2].numPlayers; p4++){
												if(sortArray[p3] == ui.playerTable[playerTableStatsOrigIndex2].players[p4].ID){
													ui.playerTable[playerTableStatsIndex2].players[p3] = ui.playerTable[playerTableStatsOrigIndex2].players[p4];
													break;
												}
											}
										}

										//find row that represents our selectedID
										for(int p3 = 0; p3 < ui.playerTable[playerTableStatsIndex2].numPlayers; p3++){
											// Selection follows the saved id to its new row.
											if(ui.playerTable[playerTableStatsIndex2].players[p3].ID == selectedID){
												ui.playerTable[playerTableStatsIndex2].selectedRow = p3;
												break;
											}
										}

										//unless forced by change season etc, => selects a new subject
										if(ui.forcePlayerTableSelRowToZero){
											// Forced reset: selection goes to row 0 and its avatar
											// is loaded. The flag is set on entry and after a team
											// reload, so those sorts open at the top player, while
											// later sorts keep the chosen player.
											ui.forcePlayerTableSelRowToZero = false;
											ui.playerTable[playerTableStatsIndex2].selectedRow = 0; //init to 0
											//load the player avatar 
											curravatar = null;
											Resources.UnloadUnusedAssets();
											if(Resources.Load("playerimages/150x150/"+ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow].player_image_file) != null){
												curravatar = Resources.Load("playerimages/150x150/"+ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow].player_image_file) as Texture2D; 	
											}
											else{
												curravatar = GenerateAvatarTexNew(ui.playerTable[playerTableStatsIndex2].players[ui.playerTable[playerTableStatsIndex2].selectedRow]); 
											}
										}
									}
									// Next cell, whether or not a sort ran.
									playerCardCellRect.y = playerCardCellRect.y + playerCardCellRect.height; 
								}
								// The list's content rect is measured after drawing, so
								// BeginScrollView above uses the previous pass's value.
								ui.dataTable[sortOptionsIndex2].totConentRect = playerCardBgInnerPanel;
								ui.dataTable[sortOptionsIndex2].totConentRect.height = playerCardCellRect.y-playerCardBgInnerPanel.y+5; 
								ui.dataTable[sortOptionsIndex2].totConentRect.width = ui.dataTable[sortOptionsIndex2].totConentRect.width-ui.scrollBarwidth-5; 
								
								// Closes the sort list's scroll view before the red rule under the
								// card is drawn in page coordinates.
								GUI.EndScrollView();
							}

							//draw red line under the player card
							textRect = ui.playerCardDrawnAtRect;
							// 1 px red rule along the bottom of the card, full UI width.
							textRect.height = 1;
							textRect.y = textRect.y + ui.playerCardDrawnAtRect.height-textRect.height;
							textRect.width = ui.uiRect.width;
							GUI.DrawTexture(textRect, redTex);

						}

					}
					//------------------------------------------------
					//next row 
					textRect = playerEntryRect;
					// 1 px red rule under every player row, padding rows included.
					textRect.height = 1;
					textRect.y = playerEntryRect.y+playerEntryRect.height-textRect.height;
					GUI.DrawTexture(textRect,redTex);

					if(!drawPlayerCard){
						// Next row goes 30 px down, or 30 px plus the card height below the
						// selected player.
						playerEntryRect.y = playerEntryRect.y + playerEntryRect.height; 
					}
					else{
						//draw player card beneath here ==> this facilitates on clicked results 
						playerEntryRect.y = playerEntryRect.y + playerEntryRect.height + playerCardHeight; 
					}
				}
				// Team list resumes below the last player row.
				ui.temprect.y = playerEntryRect.y;
			}

		}

		//set total content rect: start total height should = ui.uiRect.height
		//should then = last tempsingle (current y value)
		ui.uiTotContentRect.height = ui.temprect.y;
		//footer draws after the content and returns the new total height
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		// Footer shine sits 72.75 px above the new total height.
		DrawFooterShine(ui.uiTotContentRect.height-72.75f);
		// Closes the page scroll view opened before the menus.
		GUI.EndScrollView();

		//base logic for scrollable content
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested){
			// A screen change waits while a popup dialogue is open.
			if(!ui.popupDialogueEnabled){
				ui.currState = ui.requestedState;
				// Switching sets initialiseState so the new screen runs its entry block on its
				// first pass.
				ui.initialiseState = true;

				// A popup request enables popup 37, restarts its count-up timer at 0 and sets
				// initialiseState back to false.
				if(ui.inGameCustPopUpRequested){
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37; 
					ui.uiCountUpTimer = 0;
					ui.initialiseState = false; //set false as redirect drops through settings.....(!! error !!)
				}
			}
		}
	}


}

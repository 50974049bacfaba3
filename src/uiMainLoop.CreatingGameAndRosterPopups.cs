/*
 * Builds a new game or a new custom roster from an initial game database, using timed progress
 * popups and a paged picker of base databases. Each Draw method is called repeatedly:
 * ui.initialisePopUp acts as a one-shot reset flag, and a progress value derived from
 * ui.uiCountUpTimer is compared against thresholds. ui.popupIteration advances once per completed
 * stage, so each stage's work runs exactly once. The picker flows from DrawNewCustPopUp to
 * updateNewCustPage, then newCustGameClicked, then newCustNextClicked, all sharing
 * ui.popupDataTable[0]. Finished steps hand off by setting ui.popupID and re-arming
 * initialisePopUp and the timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.IO;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Runs the staged game creation. Stage 0 copies the roster files into the game path. Stage 1
	/// reopens the database on the copy and assigns a game id. Stage 2 picks squads and team
	/// ratings. Stage 3 hands off to popup 3. Each stage requires the previous popupIteration value
	/// and a higher progress, so a large timer jump can run several stages in one call.
	/// </summary>
	void DrawCreatingGamePopup() {
		// The flag is cleared at once so this reset happens only on the first call after the popup
		// is opened; blanking the text and slider stops values from the previous use from showing.
		if(ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			string pre = "UI/Canvas2/CreatingGamePopup";
			GameObject.Find(pre + "/MainPanel/MessageText").GetComponent<Text>().text = "";
			GameObject.Find(pre + "/ProgressBarSlider").GetComponent<Slider>().value = 0.0f;
			enableThisPopUp(pre);
		}

		string gameShortName = ui.currGameShortName;
		// Names containing "Game" are shown as the localised word plus the remainder; for example,
		// "Game03" becomes the localised "Game" followed by "03". Any other name is localised
		// whole.
		if(gameShortName.Contains("Game")) {
			gameShortName = gameShortName.Replace ("Game",string.Empty);
			gameShortName = getLocalisedString("Game") + gameShortName;
		}else {
			gameShortName = getLocalisedString(ui.currGameShortName);
		}

		string rosterShortName = ui.initRosterShortName;
		// Same split as for the game name, so "Roster02" shows as the localised "Roster" followed
		// by "02".
		if(rosterShortName.Contains("Roster")) {
			rosterShortName = rosterShortName.Replace ("Roster",string.Empty);
			rosterShortName = getLocalisedString("Roster") + rosterShortName;
		}else {
			rosterShortName = getLocalisedString(ui.initRosterShortName);
		}

		string pre2 = "UI/Canvas2/CreatingGamePopup";
		GameObject.Find(pre2 + "/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("Creating") + " " + gameShortName + " " + getLocalisedString("from") + " " + rosterShortName + " " + getLocalisedString("roster");
		// The bar fills when the timer reaches 4.75. For example, a timer of 1.0 gives about 0.21,
		// which is already past the stage 0 threshold of 0.15. The value is clamped so it never
		// exceeds 1.
		float progress = ui.uiCountUpTimer / (4.75f);
		if(progress > 1.0f) {progress = 1.0f;}
		GameObject.Find(pre2 + "/ProgressBarSlider").GetComponent<Slider>().value = progress;
		
		// Stage 0: the roster files must be copied before stage 1 opens GameDB inside
		// ui.currGamePath.
		if(ui.popupIteration == 0 && progress > 0.15f) {
			ui.contFranEnabled = true;
			copyGameFiles(ui.initRosterPath,ui.currGamePath);
			ui.popupIteration++;
		}
		// Stage 1: the previous handle is closed, with any exception logged and ignored, so ui.db
		// can be pointed at the freshly copied GameDB.
		if(ui.popupIteration == 1 && progress > 0.3f) {
			try {
				ui.db.CloseDB();
			}catch {
				Debug.Log("error here");
			}
			ui.db = new dbAccess();
			ui.db.OpenDB(ui.currGamePath + "GameDB");
			
			// Inserts _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE rows with a NULL gameid into gameids
			// through ui.dbglobal, bracketed by a transaction begun and committed on ui.db.
			string query = "gameids";
			var columns = new[] {"gameid"};
			var values = new[] {"NULL"};
			ui.db.BeginTransaction();
			for(int i=0;i<_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;i++) {
				ui.dbglobal.InsertIntoSpecific(query,columns,values);
			}
			ui.db.CommitTransaction();
			
			// The random id is kept only when the gameids query below returns no rows.
			int gameid = UnityEngine.Random.Range(1,1001);
			
			// Rows are sorted ascending, so the last row holds the largest gameid, and that
			// becomes the candidate.
			query = "SELECT gameid FROM gameids ORDER BY gameid;";
			ArrayList results = new ArrayList();
			results = ui.dbglobal.BasicQueryReturnArrayList(query);
			ArrayList row;
			if(results.Count > 0) {
				row = new ArrayList();
				row = (ArrayList) results[results.Count-1];
				gameid = Convert.ToInt32(row[0].ToString());
			}
			
			// Scans every savegame folder's GameDB and keeps the largest gameid found in the first
			// row of franchisedetials. Folders with no rows contribute nothing, so with no saves
			// the value stays 0.
			int highestExisitngGameID = 0;
			string savegamePath = ui.custDataPath + "savegames/";
			String[] directories = Directory.GetDirectories(savegamePath);
			// A single dbAccess is reopened for each folder and closed only once, after the loop.
			dbAccess dbglobal2 = new dbAccess();
			for ( int i = 0; i < directories.Length; i++ ) {
				
				dbglobal2.OpenDB(directories[i] + "/GameDB");
				query = "SELECT gameid FROM franchisedetials;";
				results = new ArrayList();
				results = dbglobal2.BasicQueryReturnArrayList(query);
				if(results.Count > 0) {
					row = new ArrayList();
					row = (ArrayList) results[0];
					int ID = Convert.ToInt32(row[0].ToString());
					if(ID > highestExisitngGameID) {
						highestExisitngGameID = ID;
					}
				}
			}
			
			try {
				dbglobal2.CloseDB();
			}catch {
				Debug.Log("error here");
			}
			
			Debug.Log("highestExisitngGameID " + highestExisitngGameID);
			Debug.Log("gameid " + gameid);
			// A candidate within 5 of, or below, an existing save's id triggers extra inserts. For
			// example, highest 120 and gameid 118 passes, since 120 >= 113, and diff = 120 - 118 +
			// 1 + _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE. diff is never below 1.
			if(highestExisitngGameID >= (gameid-5)) {
				int diff = highestExisitngGameID-gameid+1 + _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
				if(diff < 1) {diff = 1;}
				Debug.Log("here " + gameid);
				ui.db.BeginTransaction();
				for(int i=0;i<diff;i++) {
					query = "gameids";
					columns = new[] {"gameid"};
					values = new[] {"NULL"};
					ui.dbglobal.InsertIntoSpecific(query,columns,values);
				}
				ui.db.CommitTransaction();
				
				// Re-reads the largest gameid after the extra inserts, using the same ascending
				// sort and last-row pick as before.
				query = "SELECT gameid FROM gameids ORDER BY gameid;";
				results = new ArrayList();
				results = ui.dbglobal.BasicQueryReturnArrayList(query);
				if(results.Count > 0) {
					row = new ArrayList();
					row = (ArrayList) results[results.Count-1];
					gameid = Convert.ToInt32(row[0].ToString());
				}
			}
			// The UPDATE has no WHERE clause, so every franchisedetials row in the new game's
			// database gets this id. makeGameCompatable then runs against the same open ui.db.
			query = "UPDATE franchisedetials SET gameid = " + gameid + ";";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(query);
			
			makeGameCompatable();

			ui.popupIteration++;

		}
		// Stage 2: loads every team into popupDataTable[0] ("allteams"). Each row holds intdata[0]
		// as the teamid and intdata[1] as the leagueID. The table is then walked team by team.
		if(ui.popupIteration == 2 && progress > 0.45f) {
			int p = 0;
			string query = "SELECT teamid, leagueID FROM teams;";
			ArrayList results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(query);
			ArrayList row;
			if(results.Count > 0) {
				p = 0;
				ui.popupDataTable[p].name = "allteams";
				ui.popupDataTable[p].numrows = results.Count;
				ui.popupDataTable[p].selectedRow = 0;
				ui.popupDataTable[p].dataRow = new tableRow[ui.popupDataTable[p].numrows];
				for(int i=0; i < results.Count; i++) {
					row = new ArrayList();
					row = (ArrayList) results[i];
					ui.popupDataTable[p].dataRow[i].intdata = new int[2];
					ui.popupDataTable[p].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
					ui.popupDataTable[p].dataRow[i].intdata[1] = Convert.ToInt32(row[1].ToString());
				}
			}
			
			for(int i=0;i<ui.popupDataTable[0].numrows;i++) {
				bool doIt = false;

				doIt = true;

				if(doIt) {
					// Column positions in the result rows follow this SELECT list. Index 1
					// (teamid) is not copied into the player data.
					query = "SELECT playerid, teamid, age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership, prefposid FROM players WHERE teamid = " + ui.popupDataTable[0].dataRow[i].intdata[0].ToString() + ";";
					results = new ArrayList();
					results = ui.db.BasicQueryReturnArrayList(query);
					if(results.Count > 0) {
						p = 0;
						// popupPlayerTable[0] is rebuilt for each team and holds that team's whole
						// player list. popupPlayerTable[1] receives the lineup chosen from it.
						ui.popupPlayerTable[p].numPlayers = results.Count;
						ui.popupPlayerTable[p].players = new playerData[ui.popupPlayerTable[p].numPlayers];
						for(int j=0; j < results.Count; j++) {
							row = new ArrayList();
							row = (ArrayList) results[j];
							ui.popupPlayerTable[p].players[j].ID = Convert.ToInt32(row[0].ToString());
							ui.popupPlayerTable[p].players[j].attributes.age = Convert.ToInt32(row[2].ToString());
							ui.popupPlayerTable[p].players[j].attributes.height = Convert.ToSingle(row[3].ToString());
							ui.popupPlayerTable[p].players[j].attributes.weight = Convert.ToSingle(row[4].ToString());
							ui.popupPlayerTable[p].players[j].attributes.speed = Convert.ToSingle(row[5].ToString());
							ui.popupPlayerTable[p].players[j].attributes.acceleration = Convert.ToSingle(row[6].ToString());
							ui.popupPlayerTable[p].players[j].attributes.awareness = Convert.ToSingle(row[7].ToString());
							ui.popupPlayerTable[p].players[j].attributes.discipline = Convert.ToSingle(row[8].ToString());
							ui.popupPlayerTable[p].players[j].attributes.fitness = Convert.ToSingle(row[9].ToString());
							ui.popupPlayerTable[p].players[j].attributes.tackling = Convert.ToSingle(row[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE].ToString());
							ui.popupPlayerTable[p].players[j].attributes.agility = Convert.ToSingle(row[11].ToString());
							ui.popupPlayerTable[p].players[j].attributes.elusiveness = Convert.ToSingle(row[12].ToString());
							ui.popupPlayerTable[p].players[j].attributes.fend = Convert.ToSingle(row[13].ToString());
							ui.popupPlayerTable[p].players[j].attributes.breaktackle = Convert.ToSingle(row[14].ToString());
							ui.popupPlayerTable[p].players[j].attributes.strength = Convert.ToSingle(row[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());
							ui.popupPlayerTable[p].players[j].attributes.handling = Convert.ToSingle(row[16].ToString());
							ui.popupPlayerTable[p].players[j].attributes.highball = Convert.ToSingle(row[17].ToString());
							ui.popupPlayerTable[p].players[j].attributes.lineoutjumping = Convert.ToSingle(row[18].ToString());
							ui.popupPlayerTable[p].players[j].attributes.lineoutthrow = Convert.ToSingle(row[19].ToString());
							ui.popupPlayerTable[p].players[j].attributes.rucking = Convert.ToSingle(row[20].ToString());
							ui.popupPlayerTable[p].players[j].attributes.scrummaging = Convert.ToSingle(row[21].ToString());
							ui.popupPlayerTable[p].players[j].attributes.form = Convert.ToSingle(row[_AI_RECRUTMENT_AGE_THRESH].ToString());
							ui.popupPlayerTable[p].players[j].attributes.passing = Convert.ToSingle(row[23].ToString());
							ui.popupPlayerTable[p].players[j].attributes.kicking = Convert.ToSingle(row[24].ToString());
							ui.popupPlayerTable[p].players[j].attributes.goalkicking = Convert.ToSingle(row[25].ToString());
							ui.popupPlayerTable[p].players[j].attributes.finesse = Convert.ToSingle(row[26].ToString());
							ui.popupPlayerTable[p].players[j].attributes.injury = Convert.ToSingle(row[27].ToString());
							ui.popupPlayerTable[p].players[j].attributes.offloads = Convert.ToSingle(row[28].ToString());
							ui.popupPlayerTable[p].players[j].attributes.bodyfat = Convert.ToSingle(row[29].ToString());
							ui.popupPlayerTable[p].players[j].attributes.leadership = Convert.ToSingle(row[30].ToString());
							ui.popupPlayerTable[p].players[j].prefposID = Convert.ToInt32(row[31].ToString());
						}
					}else {
						ui.popupPlayerTable[0].numPlayers = 0;
					}
					
					// selectTeam fills slot 1 with the ordered lineup. Its first
					// _NEW_FRAN_DEFAULT_HALF_LENGTH players are copied into tempTeam for captain
					// selection, so selectTeam must return at least that many players.
					if(ui.popupPlayerTable[p].numPlayers > 0) {
						ui.db.BeginTransaction();
						ui.popupPlayerTable[1] = selectTeam(ui.popupPlayerTable[0],false,true);
						playerTable tempTeam;
						tempTeam = new playerTable();
						tempTeam.numPlayers = _NEW_FRAN_DEFAULT_HALF_LENGTH;
						tempTeam.players = new playerData[tempTeam.numPlayers];
						for(int j=0;j<tempTeam.numPlayers;j++) {
							tempTeam.players[j] = ui.popupPlayerTable[1].players[j];
						}
						int captainID = 0;
						captainID = selectCaptainID(tempTeam);
						
						string queryUpdates = String.Empty;
						// A captainID of 0 means none was chosen, and the captain column is left
						// out of the update.
						if(captainID != 0) {
							queryUpdates = "captainID = " + captainID +", ";
						}
						// Lineup order decides the squadselection column: position j+1 maps to a
						// named slot. Players past the last mapped position get an empty currPos
						// and are skipped.
						for(int j=0;j<ui.popupPlayerTable[1].numPlayers;j++) {
							string currPos = string.Empty;
							if(j+1==1) {
								currPos = "prop1ID";
							}
							if(j+1==2) {
								currPos = "hookerID";
							}
							if(j+1==3) {
								currPos = "prop3ID";
							}
							if(j+1==4) {
								currPos = "lock4ID";
							}
							if(j+1==5) {
								currPos = "lock5ID";
							}
							if(j+1==6) {
								currPos = "loose6ID";
							}
							if(j+1==7) {
								currPos = "loose7ID";
							}
							if(j+1==8) {
								currPos = "loose8ID";
							}
							if(j+1==9) {
								currPos = "halfbackID";
							}
							if(j+1==_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
								currPos = "flayhalfID";
							}
							if(j+1==11) {
								currPos = "wing11ID";
							}
							if(j+1==12) {
								currPos = "insidecenterID";
							}
							if(j+1==13) {
								currPos = "outsidecenterID";
							}
							if(j+1==14) {
								currPos = "wing14ID";
							}
							if(j+1==_NEW_FRAN_DEFAULT_HALF_LENGTH) {
								currPos = "fullbackID";
							}
							if(j+1==16) { currPos = "res1ID"; }
							if(j+1==17) { currPos = "res2ID"; }
							if(j+1==18) { currPos = "res3ID"; }
							if(j+1==19) { currPos = "res4ID"; }
							if(j+1==20) { currPos = "res5ID"; }
							if(j+1==21) { currPos = "res6ID"; }
							if(j+1==_AI_RECRUTMENT_AGE_THRESH) { currPos = "res7ID"; }
							
							if(currPos != string.Empty) {
								// A comma goes before every entry except j = 0, because the
								// captain clause already ends with ", ". For example, captain 42
								// with players 7 and 8 gives "captainID = 42, prop1ID = 7,
								// hookerID = 8".
								if(j != 0) {queryUpdates = queryUpdates + ", ";}
								queryUpdates = queryUpdates + currPos + " = " + ui.popupPlayerTable[1].players[j].ID;
							}
						}
						if(queryUpdates != string.Empty) {
							query = "UPDATE squadselection SET " + queryUpdates + " WHERE teamid = " + ui.popupDataTable[0].dataRow[i].intdata[0].ToString() + ";";
							results = new ArrayList();
							results = ui.db.BasicQueryReturnArrayList(query);
						}
						
						// calcTeamOVR categories 1 to 5 are written in order to the team,
						// forwards, backs, scrum and lineout rating columns.
						float[] ovrs = new float[5];
						ovrs[0] = calcTeamOVR(ui.popupPlayerTable[1],1);
						ovrs[1] = calcTeamOVR(ui.popupPlayerTable[1],2);
						ovrs[2] = calcTeamOVR(ui.popupPlayerTable[1],3);
						ovrs[3] = calcTeamOVR(ui.popupPlayerTable[1],4);
						ovrs[4] = calcTeamOVR(ui.popupPlayerTable[1],5);
						// Invariant culture keeps a period as the decimal separator in the SQL
						// text whatever the device locale, so 78.5 never appears as "78,5".
						System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
						queryUpdates = "team_ovr = " + ovrs[0].ToString(inv) + ", forwards_ovr = " + ovrs[1].ToString(inv) + ", backs_ovr = " + ovrs[2].ToString(inv) + ", scrum_ovr = " + ovrs[3].ToString(inv) + ", lineout_ovr = " + ovrs[4].ToString(inv);
						query = "UPDATE teams SET " + queryUpdates + " WHERE teamid = " + ui.popupDataTable[0].dataRow[i].intdata[0].ToString() + ";";
						results = new ArrayList();
						results = ui.db.BasicQueryReturnArrayList(query);
						// Each team's squad and rating updates commit as their own transaction.
						ui.db.CommitTransaction();
					}
				}
			}
			ui.popupIteration++;
		}
		// Waits until the bar is nearly full, then switches to popup 3. Re-arming initialisePopUp
		// and zeroing the timer gives the next popup a fresh start.
		if(ui.popupIteration == 3 && progress > 0.99f) {
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 3;
			ui.uiCountUpTimer = 0;
		}
	}

	//##################### Create Custom Roster ####################

	void DrawNewCustPopUp() {
		// Lists the initgames subfolders, skipping any that contain delete.txt, and orders them
		// from oldest to newest creation time before filling popupDataTable[0].
		if(ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			int p = 0;
			
			ui.popupDataTable[p].name = "custbaselist";
			string path = ui.custDataPath + "initgames/";
			string[] directoryArray = Directory.GetDirectories(path);
			
			List<string> baseDirectories = new List<string>();
			for ( int i = 0; i < directoryArray.Length; i++ ) {
				string deleteFile = directoryArray[i] + "/delete.txt";
				if(!File.Exists(deleteFile)) {
					bool added = false;
					DateTime temp = Directory.GetCreationTime(directoryArray[i]);
					for(int j=0;j<baseDirectories.Count;j++) {
						// Insertion sort: the folder goes before the first listed folder created
						// later than it. When times are equal it goes after, so equal folders keep
						// their scan order.
						int cmp = DateTime.Compare(Directory.GetCreationTime(baseDirectories[j]),
						                           Directory.GetCreationTime(directoryArray[i]));
						if(cmp>0) {
							added = true;
							baseDirectories.Insert(j,directoryArray[i]);
							break;
						}
					}
					if(!added) {
						baseDirectories.Add(directoryArray[i]);
					}
				}
			}
			directoryArray = baseDirectories.ToArray();
			ui.popupDataTable[p].numrows = directoryArray.Length;
			ui.popupDataTable[p].selectedRow = 0;
			ui.popupDataTable[p].dataRow = new tableRow[ui.popupDataTable[p].numrows];
			for ( int i = 0; i < directoryArray.Length; i++ ) {
				ui.popupDataTable[p].dataRow[i].stringdata = new string[2];
				ui.popupDataTable[p].dataRow[i].stringdata[0] = directoryArray[i];
				// stringdata[0] keeps the full path for copying later. stringdata[1] is the folder
				// name with the initgames prefix removed, used for display and matching.
				ui.popupDataTable[p].dataRow[i].stringdata[1] = directoryArray[i].Remove(0,path.Length);
				
			}
			
			string pre = "UI/Canvas2/NewCustPopup";
			GameObject.Find(pre + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Select an initial game database");
			GameObject.Find(pre + "/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
			GameObject.Find(pre + "/BackButton/Text").GetComponent<Text>().text = getLocalisedString("Back");
			
			
			// selectedRow2 counts the consecutive Panel1, Panel2 and so on objects present, up to
			// _MIN_TOT_FREE_AGENTS, giving the number of rows per page. At least Panel1 must
			// exist, or the division below throws DivideByZeroException.
			ui.popupDataTable[p].selectedRow2 = 0;
			for(int i=0;i<_MIN_TOT_FREE_AGENTS;i++) {
				GameObject target = GameObject.Find(pre + "/Panel" + (i+1));
				if(target != null) {
					ui.popupDataTable[p].selectedRow2 = i+1;
				}else {
					break;
				}
			}
			
			ui.popupDataTable[p].selectedRow3 = ui.popupDataTable[p].numrows / ui.popupDataTable[p].selectedRow2;
			int extra = ui.popupDataTable[p].numrows % ui.popupDataTable[p].selectedRow2;
			if(extra>0) {
				ui.popupDataTable[p].selectedRow3 = ui.popupDataTable[p].selectedRow3+1;
			}
			ui.popupDataTable[p].selectedRow = (ui.popupDataTable[p].selectedRow3-1)*ui.popupDataTable[p].selectedRow2 + extra-1;
			if(extra == 0) {
				ui.popupDataTable[p].selectedRow = ui.popupDataTable[p].numrows - 1;
			}
			// Rendering always starts on page 1 with the first row selected; selectedRow3 holds
			// the 1-based page number.
			ui.popupDataTable[p].selectedRow3 = 1;
			ui.popupDataTable[p].selectedRow = 0;
			updateNewCustPage(0);
			
			enableThisPopUp(pre);
		}
	}

	/// <summary>
	/// Redraws the current page of the base-database picker after moving deltaPage pages. The page
	/// count is the row count divided by the panels per page, rounded up: 7 rows over 3 panels
	/// gives 2 remainder 1, so 3 pages.
	/// </summary>
	public void updateNewCustPage(int deltaPage) {
		int p = 0;

		string pre = "UI/Canvas2/NewCustPopup";
		int pages = ui.popupDataTable[p].numrows / ui.popupDataTable[p].selectedRow2;
		int extra = ui.popupDataTable[p].numrows % ui.popupDataTable[p].selectedRow2;
		if(extra > 0) {
			pages = pages+1;
		}
		if(deltaPage != 0) {
			// A move that would leave the range 1 to pages is ignored. An accepted move selects
			// the first row of the new page.
			if(ui.popupDataTable[p].selectedRow3 + deltaPage > 0 && ui.popupDataTable[p].selectedRow3 + deltaPage <= pages) {
				ui.popupDataTable[p].selectedRow3 = ui.popupDataTable[p].selectedRow3 + deltaPage;
				ui.popupDataTable[p].selectedRow = (ui.popupDataTable[p].selectedRow3-1)*ui.popupDataTable[p].selectedRow2;
			}
		}
		GameObject.Find(pre + "/PageNumText").GetComponent<Text>().text = getLocalisedString("Page") + " " + (ui.popupDataTable[p].selectedRow3).ToString() + "/" + pages.ToString();

		for(int i=0;i<ui.popupDataTable[p].selectedRow2; i++) {
			// Maps a panel to an absolute row. For example, page 2 with 3 panels per page makes
			// panel i = 1 show row 4.
			int index = (ui.popupDataTable[p].selectedRow3-1)*ui.popupDataTable[p].selectedRow2 + i;
			if(index == ui.popupDataTable[p].selectedRow) {
				GameObject.Find(pre + "/Panel" + (i+1) + "/SelectedImage").SetActive(true);
			}else {
				GameObject.Find(pre + "/Panel" + (i+1) + "/SelectedImage").SetActive(false);
			}
			
			if(index < ui.popupDataTable[p].numrows) {
				GameObject.Find(pre + "/Panel" + (i+1) + "/GameNameText").SetActive(true);
				GameObject.Find(pre + "/Panel" + (i+1) + "/DescriptionText").SetActive(true);
		
				string longName = ui.popupDataTable[p].dataRow[index].stringdata[1];
				if(longName.Contains("Roster")) {
					longName = longName.Replace ("Roster",string.Empty);
					longName = getLocalisedString("Roster") + longName;
				}else {
					longName = getLocalisedString(longName);
				}
				GameObject.Find(pre + "/Panel" + (i+1) + "/GameNameText").GetComponent<Text>().text = longName;
				string description = string.Empty;
				// Descriptions are chosen by exact folder name; any name not listed gets an empty
				// description. The "Southern 18" entry is compared against the localised name
				// rather than the literal.
				if(ui.popupDataTable[p].dataRow[index].stringdata[1]== "default (Celtic League)") {
					description = getLocalisedString ("Manage a Celtic or RU League Team to Glory in the Celtic League.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1]== "default (English Premiership)") {
					description = getLocalisedString ("The same structure as the Aviva Premiership.") + "\n" + getLocalisedString ("12 teams compete over 22 rounds in a home and away format. The top 4 sides then battle it out in the playoffs to determine the champion.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1]== "default (North v South)") {
					description = getLocalisedString("The ultimate global club Rugby test.") + "\n";
					description += getLocalisedString ("32 teams divided into Northern and Southern conferences compete to make the final 8 team playoffs from which a champion will be crowned.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1] == getLocalisedString("default (Southern 18)")) {
					description = getLocalisedString ("The same structure as the Super 18.") + "\n";
					description += getLocalisedString ("18 teams from New Zealand, Australia, South Africa, Japan and Argentina  " +
					                                   "compete to make the final 8 team playoffs from which a champion will be crowned.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1] == "default (French National League)") {
					description = getLocalisedString("Manage a Top 14 or Pro D2 team to glory in the French National League.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1] == "default (English National League)") {
					description = getLocalisedString("Manage a Premier or RU League Team to Glory in the English National League.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1] == "default (Southern 15)") {
					description = getLocalisedString("15 teams from New Zealand, Australia, South Africa, Japan and Argentina  " +
					                                 "compete to make the final 8 team playoffs from which a champion will be crowned.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1] == "default (International Championship 1995)") {
					description = getLocalisedString("The same structure as the 1995 Rugby International Championship.");
				}
				if(ui.popupDataTable[p].dataRow[index].stringdata[1] == "default (International Championship 2019)") {
					description = getLocalisedString("The same structure as the 2019 Rugby International Championship.");
				}
				GameObject.Find(pre + "/Panel" + (i+1) + "/DescriptionText").GetComponent<Text>().text = description;
				
				// Listeners are cleared before one is added, so page changes do not stack several
				// handlers on one button. x and y are fresh locals, so each lambda captures its
				// own row and panel.
				GameObject.Find(pre + "/Panel" + (i+1) + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
				int x = index;
				int y = i;
				GameObject.Find(pre + "/Panel" + (i+1) + "/Button").GetComponent<Button>().onClick.AddListener(() => {newCustGameClicked(x,y);});
			}else {
				GameObject.Find(pre + "/Panel" + (i+1) + "/GameNameText").SetActive(false);
				GameObject.Find(pre + "/Panel" + (i+1) + "/DescriptionText").SetActive(false);
				GameObject.Find(pre + "/Panel" + (i+1) + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
			}
		}
	}

	/// <summary>
	/// Records the clicked absolute row as the selection and moves the highlight to the clicked
	/// panel by panel position.
	/// </summary>
	public void newCustGameClicked(int tableRow,int panelIndex) {
		int p = 0;
		ui.popupDataTable[p].selectedRow = tableRow;
		string pre = "UI/Canvas2/NewCustPopup";
		for(int i=0;i<ui.popupDataTable[p].selectedRow2; i++) {
			if(i == panelIndex) {
				GameObject.Find(pre + "/Panel" + (i+1) + "/SelectedImage").SetActive(true);
			}else {
				GameObject.Find(pre + "/Panel" + (i+1) + "/SelectedImage").SetActive(false);
			}
		}
	}

	/// <summary>
	/// Takes the selected base as the initial roster. A base whose name starts with "default" gets
	/// a new folder, and popup 7 then creates it. Any other base is reused as the custom roster,
	/// and popup 8 follows.
	/// </summary>
	public void newCustNextClicked() {
		ui.initRosterPath= ui.popupDataTable[0].dataRow[ui.popupDataTable[0].selectedRow].stringdata[0] + "/";
		ui.initRosterShortName = ui.popupDataTable[0].dataRow[ui.popupDataTable[0].selectedRow].stringdata[1];
		ui.custRosterPath = ui.initRosterPath;
		ui.custRosterShortName = ui.initRosterShortName;
		// Substring(0,7) needs the folder name to be at least 7 characters long, or it throws
		// ArgumentOutOfRangeException.
		string temp = ui.custRosterShortName.Substring(0,7);
		if(temp == "default") {
			ui.custRosterPath = string.Empty;
			ui.custRosterShortName = string.Empty;
			int i = 1;
			if(i<=9) {
				ui.custRosterPath = ui.custDataPath + "initgames/Roster0" + i.ToString() + "/";
			}else {
				ui.custRosterPath = ui.custDataPath + "initgames/Roster" + i.ToString() + "/";
			}
			// Picks the first RosterNN folder that does not exist, zero-padded below 10. For
			// example, with Roster01 and Roster02 present, the new roster becomes Roster03.
			while(Directory.Exists(ui.custRosterPath)) {
				i++;
				if(i<=9) {
					ui.custRosterPath = ui.custDataPath + "initgames/Roster0" + i.ToString() + "/";
				}else {
					ui.custRosterPath = ui.custDataPath + "initgames/Roster" + i.ToString() + "/";
				}
			}
			if(i<=9) {
				ui.custRosterShortName = "Roster0" + i.ToString();
			}else {
				ui.custRosterShortName = "Roster" + i.ToString();
			}
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 7;
			ui.uiCountUpTimer = 0;
		}else {
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 8;
			ui.uiCountUpTimer = 0;
		}
	}

	/// <summary>
	/// The same staged pattern as game creation, with a shorter 1.75 timer scale. Files are copied
	/// at 0.25, ui.db is reopened on the new roster at 0.5, and the popup hands off to popup 9 past
	/// 0.99.
	/// </summary>
	void DrawCreatingRosterPopup() {
		if(ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			
			string pre = "UI/Canvas2/CreatingRosterPopup";
			GameObject.Find(pre + "/MainPanel/MessageText").GetComponent<Text>().text = "";
			GameObject.Find(pre + "/ProgressBarSlider").GetComponent<Slider>().value = 0.0f;
			
			enableThisPopUp(pre);
		}
		string gameShortName2 = ui.custRosterShortName;
		if(gameShortName2.Contains("Roster")) {
			gameShortName2 = gameShortName2.Replace ("Roster",string.Empty);
			gameShortName2 = getLocalisedString("Roster") + gameShortName2;
		}else {
			gameShortName2 = getLocalisedString(ui.custRosterShortName);
		}
		
		string rosterShortName = ui.initRosterShortName;
		if(rosterShortName.Contains("Roster")) {
			rosterShortName = rosterShortName.Replace ("Roster",string.Empty);
			rosterShortName = getLocalisedString("Roster") + rosterShortName;
		}else {
			rosterShortName = getLocalisedString(ui.initRosterShortName);
		}
		
		string pre2 = "UI/Canvas2/CreatingRosterPopup";
		GameObject.Find(pre2 + "/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("Creating") + " " + gameShortName2 + " " + getLocalisedString("from") + " " + rosterShortName + " " + getLocalisedString("roster");
		float progress = ui.uiCountUpTimer / (1.75f);
		if(progress > 1.0f) {progress = 1.0f;}
		GameObject.Find(pre2 + "/ProgressBarSlider").GetComponent<Slider>().value = progress;
		
		if(ui.popupIteration == 0 && progress > 0.25f) {
			copyGameFiles(ui.initRosterPath,ui.custRosterPath);
			ui.popupIteration++;
		}
		if(ui.popupIteration == 1 && progress > 0.5f) {
			// Any exception from closing the old handle is ignored, so a handle that is not open
			// does not stop the reopen.
			try {
				ui.db.CloseDB();
			}catch {
			}
			ui.db = new dbAccess();
			ui.db.OpenDB(ui.custRosterPath + "GameDB");
			
			ui.popupIteration++;
		}
		if(ui.popupIteration == 2 && progress > 0.99f) {
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 9;
			ui.uiCountUpTimer = 0;
		}
	}

	/// <summary>
	/// Editing an existing roster skips the copy: ui.db is reopened on custRosterPath and the
	/// editor (popup 9) opens directly.
	/// </summary>
	public void DrawEditOrNewRosterPopup_editClicked() {
		try {
			ui.db.CloseDB();
		}catch {
			Debug.Log("error here");
		}
		ui.db = new dbAccess();
		ui.db.OpenDB(ui.custRosterPath + "GameDB");
		
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 9;
		ui.uiCountUpTimer = 0;
	}
}

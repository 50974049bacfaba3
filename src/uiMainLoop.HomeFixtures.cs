/*
 * Fills the home screen's fixtures list for the round picked in a dropdown, and handles the
 * buttons on each fixture panel. fixturesDropDownChanged finds the rounds, team and fixtures
 * tables in ui.dataTable by name and hides the reused panels. It then fills one panel per fixture
 * of the chosen round and binds each panel's buttons to the handlers below, passing the fixtures
 * table index and the fixture's row index. sim2DClicked and sim3DClicked turn that row index into
 * a queue of parallel ui.toBeSimmed arrays and raise a popup through shared ui fields;
 * watchMatchClicked writes input files and loads another scene, and showResultClicked and
 * matchStatsButtonClicked update one panel or open the stats popup. All methods share the fixture
 * rows' intdata columns: 0 match id, 1 and 2 home and away team ids, 3 round, 6 and 7 the flags
 * that gate simulating and showing results, and 11 to 14 scores, attendance and capacity.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{

	/// <summary>
	/// Runs when the rounds dropdown changes, and uses index directly as a row index into the
	/// rounds table. That row's intdata[0] is the round value fixtures are matched on. For example,
	/// index 2 selects rounds row 2; if its intdata[0] is 3, every fixture row whose intdata[3] is
	/// 3 gets a panel.
	/// </summary>
	public void fixturesDropDownChanged(int index)
	{
		Debug.Log("I was carried out");
		
		// Each table is found by its name, and its index stays -1 when no table has that name.
		int roundstabledindex = -1;
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "rounds"){
				roundstabledindex = i;
				break;
			}
		}

		
		// Team rows are looked up through fixture columns 4 and 5 to get badge textures. When this
		// table is missing, the images are skipped, but the names still come from the fixture row.
		int teamstabledindex = -1;
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "teamdetials"){
				teamstabledindex = i;
				break;
			}
		}
		// Stored before the filter loop, which reads the round back through selectedRow.
		ui.dataTable[roundstabledindex].selectedRow = index;
		
		int fixturestabledindex = -1;
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "fixtures"){
				fixturestabledindex = i;
				break;
			}
		}
		
		
		// Hides the reused panels Panel1, Panel2 and so on, stopping at the first path for which
		// Find returns null. The loop bound therefore only caps how many panels are tried.
		for (int j = 0; j < _MIN_TOT_FREE_AGENTS; j++)
		{
			string panelNumString = "UI/Canvas1/HomePanelRWC95/FixturesPanel/Scroll View/Viewport/Content/Panel"+(j+1).ToString();
				GameObject temp3 = GameObject.Find(panelNumString);
				if(temp3 != null){temp3.SetActive(false);}
				else{break;}
		}
		// The filler panel starts hidden and is only turned back on at the end of the method.
		GameObject.Find("UI/Canvas1/HomePanelRWC95/FixturesPanel/Scroll View/Viewport/Content/BlankFillerPanel").SetActive(false);
		
		
		// Set once the user's first fixture with column 6 of 0 has been passed in table order.
		// After that, later panels get no sim buttons, so Sim and Play appear only on
		// current-round fixtures up to and including that user match.
		bool hasShownNextUserMatch = false;
		
		// Counts the panels filled so far, starting at -1 so that the first matching fixture goes
		// into Panel1.
		int debuglistcount = -1;
		for (int i = 0; i < ui.dataTable[fixturestabledindex].dataRow.Length; i++)
		{
			// Only fixtures whose round column equals the selected round's value get a panel.
			// Other rows are skipped here but still reach the user-match check at the bottom of
			// the loop.
			if(ui.dataTable[roundstabledindex].dataRow[ui.dataTable[roundstabledindex].selectedRow].intdata[0] == ui.dataTable[fixturestabledindex].dataRow[i].intdata[3])
			{
				
				debuglistcount++;
				string panelNumString = "UI/Canvas1/HomePanelRWC95/FixturesPanel/Scroll View/Viewport/Content/Panel"+(debuglistcount+1).ToString();
				GameObject temp3 = GameObject.Find(panelNumString);
				if(temp3 != null)
				{
					// Column 4 is a row index into the team table, or -1 when there is none. In
					// that case the image keeps whatever sprite the reused panel already had.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[4] != -1 && teamstabledindex != -1)
					{
						// Uses textures[1] when it is set and otherwise falls back to textures[0].
						// The sprite covers the whole texture with a centred pivot.
						int spriteindex = 0;

						if(ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[4]].textures[1] != null)
							{
								spriteindex = 1;
							}
							
							GameObject.Find(panelNumString + "/HomeTeamImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[4]].textures[spriteindex], new Rect(0, 0, ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[4]].textures[spriteindex].width, ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[4]].textures[spriteindex].height), new Vector2(0.5f, 0.5f));
					}
					
					
					
					// The home name is stringdata 0 and 1 joined by a space; the away name below
					// uses stringdata 2 and 3.
					GameObject.Find(panelNumString + "/HomeTeamImage/HomeTeamText").GetComponent<Text>().text = ui.dataTable[fixturestabledindex].dataRow[i].stringdata[0] +" "+ ui.dataTable[fixturestabledindex].dataRow[i].stringdata[1];
					
					
					
					
					// Same as the home image, but column 5 gives the away team's row.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[5] != -1 && teamstabledindex != -1)
					{
						int spriteindex = 0;

						if(ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[5]].textures[1] != null)
							{
								spriteindex = 1;
							}
						
						GameObject.Find(panelNumString + "/AwayTeamImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[5]].textures[spriteindex], new Rect(0, 0, ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[5]].textures[spriteindex].width, ui.dataTable[teamstabledindex].dataRow[ui.dataTable[fixturestabledindex].dataRow[i].intdata[5]].textures[spriteindex].height), new Vector2(0.5f, 0.5f));
					}
					
					
					GameObject.Find(panelNumString + "/AwayTeamImage/AwayTeamText").GetComponent<Text>().text = ui.dataTable[fixturestabledindex].dataRow[i].stringdata[2] +" "+ ui.dataTable[fixturestabledindex].dataRow[i].stringdata[3];
					
					// Starts as "Round: n" and is overwritten below when column 17 is 1, 2 or 3;
					// any other value keeps the round number.
					GameObject.Find(panelNumString + "/RoundText").GetComponent<Text>().text = getLocalisedString("Round") + ": "+ui.dataTable[fixturestabledindex].dataRow[i].intdata[3].ToString(); 
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[17] == 1) // is quarter final match?
					{
						GameObject.Find(panelNumString + "/RoundText").GetComponent<Text>().text = getLocalisedString("Quarter Final"); 
					}
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[17] == 2) //  is semi final match
					{
						GameObject.Find(panelNumString + "/RoundText").GetComponent<Text>().text = getLocalisedString("Semi Final"); 
					}
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[17] == 3) //  is grand final match
					{
						GameObject.Find(panelNumString + "/RoundText").GetComponent<Text>().text = getLocalisedString("Grand Final"); 
					}
					
					GameObject.Find(panelNumString + "/StatsButton/Text").GetComponent<Text>().text = getLocalisedString("Stats"); 
					
						
					
					
					// A score is shown only when columns 11 and 12 are both non-negative and
					// column 7 is 1. For example, 24 and 17 give "24 - 17", while a negative score
					// or a 0 in column 7 shows "v" and hides attendance and stats.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[11] >= 0 && ui.dataTable[fixturestabledindex].dataRow[i].intdata[12] >= 0 && ui.dataTable[fixturestabledindex].dataRow[i].intdata[7] == 1)
					{
						GameObject.Find(panelNumString + "/ScoreText").GetComponent<Text>().text = ui.dataTable[fixturestabledindex].dataRow[i].intdata[11].ToString()+" - "+ui.dataTable[fixturestabledindex].dataRow[i].intdata[12].ToString(); 
						// N0 formats with group separators and no decimals in the current culture,
						// e.g. 45000 becomes 45,000 under English settings.
						GameObject.Find(panelNumString + "/AttendanceText").GetComponent<Text>().text = getLocalisedString("Attendance") + ": "+ui.dataTable[fixturestabledindex].dataRow[i].intdata[13].ToString("N0")+"\n ("+getLocalisedString("capacity")+": "+ui.dataTable[fixturestabledindex].dataRow[i].intdata[14].ToString("N0")+")"; 
						
						
						// Panels are reused across calls, so listeners added in code earlier are
						// removed first. Otherwise one click would also fire handlers bound to
						// fixtures shown before.
						GameObject.Find(panelNumString + "/StatsButton").GetComponent<Button>().onClick.RemoveAllListeners();
						// Copied into a local so that the lambda captures this fixture's id.
						int matchid = ui.dataTable[fixturestabledindex].dataRow[i].intdata[0];
						GameObject.Find(panelNumString + "/StatsButton").GetComponent<Button>().onClick.AddListener(() => matchStatsButtonClicked(matchid));
						
												
						GameObject.Find(panelNumString + "/AttendanceText").SetActive(true);
						
						GameObject.Find(panelNumString + "/StatsButton").SetActive(true);
					 }
					 else
					{
						GameObject.Find(panelNumString + "/ScoreText").GetComponent<Text>().text = "v"; 
						GameObject.Find(panelNumString + "/AttendanceText").SetActive(false);
						
						GameObject.Find(panelNumString + "/StatsButton").SetActive(false);
					}
					
					// tempi, tempz and tempfindstring are declared inside the loop body, so each
					// iteration's lambdas capture their own copies. Capturing i directly would
					// give every button the value i has after the loop ends.
					int tempi = fixturestabledindex;int tempz = i;
					string tempfindstring = panelNumString;
					GameObject.Find(panelNumString + "/ShowResultButton/Text").GetComponent<Text>().text = getLocalisedString("Show result"); 
					// Only English and French set a size. For any other language, the text keeps
					// whatever size the reused panel last had.
					if(ui.lastSetLanguage == "english")
					{
						GameObject.Find(panelNumString + "/ShowResultButton/Text").GetComponent<Text>().fontSize = 14;
					}
					if(ui.lastSetLanguage == "french")
					{
						GameObject.Find(panelNumString + "/ShowResultButton/Text").GetComponent<Text>().fontSize = 12;
					}
					GameObject.Find(panelNumString + "/ShowResultButton").GetComponent<Button>().onClick.RemoveAllListeners();
					GameObject.Find(panelNumString + "/ShowResultButton").GetComponent<Button>().onClick.AddListener(() => showResultClicked(tempi,tempz,tempfindstring));
					
					
					// Show result is offered only when column 6 is 1 and the result is still
					// hidden (column 7 is 0). Clicking it sets column 7, which is what shows the
					// score on later refreshes.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[6] == 1 && ui.dataTable[fixturestabledindex].dataRow[i].intdata[7] == 0)
					{
						GameObject.Find(panelNumString + "/ShowResultButton").SetActive(true);
					}
					else
					{
						GameObject.Find(panelNumString + "/ShowResultButton").SetActive(false);
					}
					
					
					// These reassignments store the same values again, so every button on the
					// panel points at the same fixture row.
					tempi = fixturestabledindex;tempz = i;
					GameObject.Find(panelNumString + "/WatchMatchButton/Text").GetComponent<Text>().text = getLocalisedString("Watch");
					
					GameObject.Find(panelNumString + "/WatchMatchButton").GetComponent<Button>().onClick.RemoveAllListeners();
					GameObject.Find(panelNumString + "/WatchMatchButton").GetComponent<Button>().onClick.AddListener(() => watchMatchClicked(tempi,tempz));
				
					// Watch needs both column 6 and column 9 to be 1.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[6] == 1 && ui.dataTable[fixturestabledindex].dataRow[i].intdata[9] == 1)
					{
						GameObject.Find(panelNumString + "/WatchMatchButton").SetActive(true);
					}
					else
					{
						GameObject.Find(panelNumString + "/WatchMatchButton").SetActive(false);
					}
					
					tempi = fixturestabledindex;tempz = i;
					GameObject.Find(panelNumString + "/2DSimButton/Text").GetComponent<Text>().text = getLocalisedString("Sim");
					
					GameObject.Find(panelNumString + "/2DSimButton").GetComponent<Button>().onClick.RemoveAllListeners();
					GameObject.Find(panelNumString + "/2DSimButton").GetComponent<Button>().onClick.AddListener(() => sim2DClicked(tempi,tempz));
					
					// Sim and the 3D button share this condition: column 6 is 0, the displayed
					// league is the user's league, the fixture is in the current round, and the
					// user's next match has not yet been passed.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[6] == 0 && (ui.currLeagueID == ui.userLeagueID) && ui.dataTable[fixturestabledindex].dataRow[i].intdata[3] == ui.currRoundNum && !hasShownNextUserMatch)
					{
						GameObject.Find(panelNumString + "/2DSimButton").SetActive(true);
					}
					else
					{
						GameObject.Find(panelNumString + "/2DSimButton").SetActive(false);
					}
					
					
					tempi = fixturestabledindex;tempz = i;
					GameObject.Find(panelNumString + "/3DSimButton/Text").GetComponent<Text>().text = getLocalisedString("3D Sim"); 
					// The 3D button reads Play when the user's team is home or away in this
					// fixture, and 3D Sim otherwise. Its handler is the same in both cases.
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[1] == ui.userTeamID || ui.dataTable[fixturestabledindex].dataRow[i].intdata[2] == ui.userTeamID)
					{
						GameObject.Find(panelNumString + "/3DSimButton/Text").GetComponent<Text>().text = getLocalisedString("Play");
					}
					GameObject.Find(panelNumString + "/3DSimButton").GetComponent<Button>().onClick.RemoveAllListeners();
					GameObject.Find(panelNumString + "/3DSimButton").GetComponent<Button>().onClick.AddListener(() => sim3DClicked(tempi,tempz));
					
					if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[6] == 0 && (ui.currLeagueID == ui.userLeagueID) && ui.dataTable[fixturestabledindex].dataRow[i].intdata[3] == ui.currRoundNum && !hasShownNextUserMatch)
					{
						GameObject.Find(panelNumString + "/3DSimButton").SetActive(true);
					}
					else
					{
						GameObject.Find(panelNumString + "/3DSimButton").SetActive(false);
					}
					
					
					
					
					
					// The panel is turned on only after all its children have been filled.
					temp3.SetActive(true);
				}//failsafe! - prevents crashing when too many entries are popluating the array
				
				else{break;}
			}
			// Runs for every row whatever its round. A user fixture with column 6 of 0 in any
			// earlier row, even from another round, therefore also hides sim buttons on every
			// later row.
			if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[1] == ui.userTeamID || ui.dataTable[fixturestabledindex].dataRow[i].intdata[2] == ui.userTeamID)
			{
				if(ui.dataTable[fixturestabledindex].dataRow[i].intdata[6] == 0)
				{
					hasShownNextUserMatch = true;
				}
			}
		}
		
		
		if(debuglistcount == 0)
		{
			GameObject.Find("UI/Canvas1/HomePanelRWC95/FixturesPanel/Scroll View/Viewport/Content/BlankFillerPanel").SetActive(true);
		}
	}
	
	
	
	
	/// <summary>
	/// Queues the current round's fixtures with column 6 of 0, from row 0 up to the clicked row a,
	/// and marks only row a for full 3D. Example: rows 2, 3 and 4 qualify and row 4 is clicked, so
	/// counter is 3 and toBeSimmedFull3D ends as false, false, true.
	/// </summary>
	public void sim3DClicked(int fixturesTableIndex, int a)
	{
		int counter = 0;
		// The first pass only sizes the arrays. The second pass uses the same test, so innercount
		// ends equal to counter and every slot gets filled.
		for(int i = 0 ; i<=a ; i++)
		{
			if(ui.dataTable[fixturesTableIndex].dataRow[i].intdata[3] == ui.currRoundNum
				&& ui.dataTable[fixturesTableIndex].dataRow[i].intdata[6] == 0
			)
			{
				counter++;
			}
		}
		
		
		
		
		// These ui arrays are parallel: slot k of each one describes the same match, in table
		// order.
		ui.toBeSimmedMatchIDs = new int[counter];
		ui.toBeSimmedFull3D = new bool[counter];
		ui.toBeSimmedIsUserGame = new bool[counter];
		ui.toBeSimmedSquadNumHT = new int[counter];
		ui.toBeSimmedSquadNumAT = new int[counter];
		ui.toBeSimmedStratNumHT = new int[counter];
		ui.toBeSimmedStratNumAT = new int[counter];
		ui.toBeSimmedStratNumCatchupHT = new int[counter];
		ui.toBeSimmedStratNumCatchupAT = new int[counter];
		ui.toBeSimmedJerseyNumHT = new int[counter];
		ui.toBeSimmedJerseyNumAT = new int[counter];
		int innercount = 0;
		for(int i = 0 ; i<=a ; i++)
		{
			if(ui.dataTable[fixturesTableIndex].dataRow[i].intdata[3] == ui.currRoundNum
				&& ui.dataTable[fixturesTableIndex].dataRow[i].intdata[6] == 0
			)
			{
				ui.toBeSimmedMatchIDs[innercount] = ui.dataTable[fixturesTableIndex].dataRow[i].intdata[0];
				ui.toBeSimmedFull3D[innercount] = false;
				if(i == a)
				{
					ui.toBeSimmedFull3D[innercount] = true;
				}
				ui.toBeSimmedIsUserGame[innercount] = false;
				if(ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1] == ui.userTeamID 
					|| ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2] == ui.userTeamID)
				{
					ui.toBeSimmedIsUserGame[innercount] = true;
				}
				
				// These defaults of 1 stay when a query returns no row for the team.
				ui.toBeSimmedSquadNumHT[innercount] = 1;
				ui.toBeSimmedSquadNumAT[innercount] = 1;
				ui.toBeSimmedStratNumHT[innercount] = 1;
				ui.toBeSimmedStratNumAT[innercount] = 1;
				ui.toBeSimmedStratNumCatchupHT[innercount] = 1;
				ui.toBeSimmedStratNumCatchupAT[innercount] = 1;
				// Each setting is fetched with its own query, for the home team from column 1 and
				// the away team from column 2. The first column of the first result row is
				// converted through ToString, so a non-numeric value throws FormatException.
				string query3 = "SELECT selected_squad_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1];															 
				ArrayList queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedSquadNumHT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				query3 = "SELECT selected_squad_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedSquadNumAT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				
				query3 = "SELECT selected_strat_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumHT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				query3 = "SELECT selected_strat_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumAT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3



				query3 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumCatchupHT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				query3 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumCatchupAT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				
				ui.toBeSimmedJerseyNumHT[innercount] = 1; // home team home used in all sims
				ui.toBeSimmedJerseyNumAT[innercount] = 2; // away team - always away
				
				
				innercount += 1;
			}
		}//for
		
		
		
		ui.toBeSimmedRedirectUserGame = true;
		
		// With one queued match, popup 16 is raised and the friendly team paths are cleared. With
		// more, popup 19 is raised instead and the friendly paths are left as they were.
		if(counter == 1)
		{
			//loading start 3D
			ui.popupInputString = string.Empty;
			// The same group of popup fields is set together each time this file raises a popup.
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.uiCountUpTimer = 0.0f;
			ui.popupID = 16;
			ui.friendly_hometeamDBpathAndName = string.Empty;
			ui.friendly_awayteamDBpathAndName = string.Empty;
		}
		else
		{
			//conifrm sim all remaining
			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.uiCountUpTimer = 0.0f;
			ui.popupID = 19;
		}
	}
	
	/// <summary>
	/// Builds the same queue as sim3DClicked from row 0 to the clicked row a. Here every slot has
	/// toBeSimmedFull3D false, including the clicked fixture.
	/// </summary>
	public void sim2DClicked(int fixturesTableIndex, int a)
	{
		int counter = 0;
		for(int i = 0 ; i<=a ; i++)
		{
			if(ui.dataTable[fixturesTableIndex].dataRow[i].intdata[3] == ui.currRoundNum
				&& ui.dataTable[fixturesTableIndex].dataRow[i].intdata[6] == 0
			)
			{
				counter++;
			}
		}
		
		
		ui.toBeSimmedMatchIDs = new int[counter];
		ui.toBeSimmedFull3D = new bool[counter];
		ui.toBeSimmedIsUserGame = new bool[counter];
		ui.toBeSimmedSquadNumHT = new int[counter];
		ui.toBeSimmedSquadNumAT = new int[counter];
		ui.toBeSimmedStratNumHT = new int[counter];
		ui.toBeSimmedStratNumAT = new int[counter];
		ui.toBeSimmedStratNumCatchupHT = new int[counter];
		ui.toBeSimmedStratNumCatchupAT = new int[counter];
		ui.toBeSimmedJerseyNumHT = new int[counter];
		ui.toBeSimmedJerseyNumAT = new int[counter];
		int innercount = 0;
		for(int i = 0 ; i<=a ; i++)
		{
			if(ui.dataTable[fixturesTableIndex].dataRow[i].intdata[3] == ui.currRoundNum
				&& ui.dataTable[fixturesTableIndex].dataRow[i].intdata[6] == 0
			)
			{
				ui.toBeSimmedMatchIDs[innercount] = ui.dataTable[fixturesTableIndex].dataRow[i].intdata[0];
				ui.toBeSimmedFull3D[innercount] = false;
				ui.toBeSimmedIsUserGame[innercount] = false;
				if(ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1] == ui.userTeamID 
					|| ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2] == ui.userTeamID)
				{
					ui.toBeSimmedIsUserGame[innercount] = true;
				}
				
				ui.toBeSimmedSquadNumHT[innercount] = 1;
				ui.toBeSimmedSquadNumAT[innercount] = 1;
				ui.toBeSimmedStratNumHT[innercount] = 1;
				ui.toBeSimmedStratNumAT[innercount] = 1;
				ui.toBeSimmedStratNumCatchupHT[innercount] = 1;
				ui.toBeSimmedStratNumCatchupAT[innercount] = 1;
				string query3 = "SELECT selected_squad_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1];															 
				ArrayList queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedSquadNumHT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				query3 = "SELECT selected_squad_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedSquadNumAT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				
				query3 = "SELECT selected_strat_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumHT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				query3 = "SELECT selected_strat_num FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumAT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3




				query3 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[1];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumCatchupHT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				query3 = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + ui.dataTable[fixturesTableIndex].dataRow[i].intdata[2];
				queryArray3 = new ArrayList();   
				queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
				if(queryArray3.Count > 0)
				{
					ArrayList a3 = new ArrayList();   
					a3 = (ArrayList)queryArray3[0];
					ui.toBeSimmedStratNumCatchupAT[innercount] = System.Convert.ToInt32(a3[0].ToString());
				} //query3
				
				ui.toBeSimmedJerseyNumHT[innercount] = 1; // home team home used in all sims
				ui.toBeSimmedJerseyNumAT[innercount] = 2; // away team - always away
				
				
				innercount += 1;
			}
		}//for
		
		ui.toBeSimmedRedirectUserGame = true;
		
		// simAllRemainingFixturesTriggered skips popup 19 even when several matches are queued. It
		// is cleared here, so it affects only one call.
		if(counter == 1 || ui.simAllRemainingFixturesTriggered)
		{
			ui.simAllRemainingFixturesTriggered = false;
			//loading screen 2D
			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.uiCountUpTimer = 0.0f;
			ui.popupID = 16;
			ui.friendly_hometeamDBpathAndName = string.Empty;
			ui.friendly_awayteamDBpathAndName = string.Empty;
		}
		else
		{
			//conifrm sim all remaining
			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.uiCountUpTimer = 0.0f;
			ui.popupID = 19;
		}
	}
	
	
	
	/// <summary>
	/// Sets resultsvisible and viewing to 1 for this match in the database and writes the match and
	/// game path into text files. It then copies those files under custDataPath and loads the scene
	/// at build index 1.
	/// </summary>
	public void watchMatchClicked(int fixturesTableIndex, int a)
	{
		string query3 = "UPDATE matchschedule SET resultsvisible = 1,  viewing = 1 WHERE matchID = " + ui.dataTable[fixturesTableIndex].dataRow[a].intdata[0].ToString()+";";															 
		ArrayList queryArray3 = new ArrayList(); 
		queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
		
		// Stays 101 when franchisedetials returns no rows; otherwise the gameid from its first row
		// is used.
		int gameid = 101;
		query3 = "SELECT gameid FROM franchisedetials;";															 
		queryArray3 = new ArrayList(); 
		queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
		if(queryArray3.Count > 0)
		{
			ArrayList a3 = new ArrayList(); 
			a3 = (ArrayList)queryArray3[0];
			gameid = System.Convert.ToInt32(a3[0].ToString());
		} 
		
		// Both text files must exist under currGamePath before the copies below read them.
		// File.Copy with true overwrites copies left by an earlier call.
		createFileIDTextFile(gameid,ui.dataTable[fixturesTableIndex].dataRow[a].intdata[0],false);
		createGamePathTextFile(ui.currGamePath,ui.currGamePath);
		
		
		File.Copy(ui.currGamePath+"engineinput/fileID.txt",ui.custDataPath+"engine/csvinput/internetinit/fileID.txt",true);
		File.Copy(ui.currGamePath+"engineinput/gamepath.txt",ui.custDataPath+"engine/csvinput/internetinit/gamepath.txt",true);
		createUIVolumeLevelTextFile();
		createUIDifficultyLevelTextFile();
		// The scene is loaded last, after every file is written. Only the database row was updated
		// here, not column 7 of the in-memory fixture row.
		SceneManager.LoadScene(1);
	}
	
	/// <summary>
	/// Reveals one hidden result in place without rebuilding the list. findString is the panel path
	/// captured when the button was bound, and a is the fixture row.
	/// </summary>
	public void showResultClicked(int fixturesTableIndex, int a, string findString)
    {
		//reset button and scoreline visiblity
		GameObject.Find(findString + "/ShowResultButton").SetActive(false);
		// The in-memory column is set first and that same value is written to the database, so
		// both agree and later refreshes show the score.
		ui.dataTable[fixturesTableIndex].dataRow[a].intdata[7] = 1; //resultsvisibilitcy = true;
		
		string query3 = "UPDATE matchschedule SET resultsvisible = " + ui.dataTable[fixturesTableIndex].dataRow[a].intdata[7].ToString()+" WHERE matchID = " + ui.dataTable[fixturesTableIndex].dataRow[a].intdata[0].ToString()+";";															 
		ArrayList queryArray3 = new ArrayList(); 
		queryArray3 = ui.db.BasicQueryReturnArrayList(query3);
		
		// Fills the same texts and stats binding as the visible-result branch of
		// fixturesDropDownChanged, so a revealed panel looks like one built by a refresh.
		GameObject.Find(findString + "/ScoreText").GetComponent<Text>().text =  ui.dataTable[fixturesTableIndex].dataRow[a].intdata[11].ToString()+" - "+ui.dataTable[fixturesTableIndex].dataRow[a].intdata[12].ToString(); 
		GameObject.Find(findString + "/AttendanceText").GetComponent<Text>().text =  getLocalisedString("Attendance") + ": "+ui.dataTable[fixturesTableIndex].dataRow[a].intdata[13].ToString("N0")+"\n ("+getLocalisedString("capacity")+": "+ui.dataTable[fixturesTableIndex].dataRow[a].intdata[14].ToString("N0")+")";
		
		
		GameObject.Find(findString + "/StatsButton").GetComponent<Button>().onClick.RemoveAllListeners();
		int matchid = ui.dataTable[fixturesTableIndex].dataRow[a].intdata[0];
		GameObject.Find(findString + "/StatsButton").GetComponent<Button>().onClick.AddListener(() => matchStatsButtonClicked(matchid));
		
		
		
		
		GameObject.Find(findString + "/AttendanceText").SetActive(true);
		
		GameObject.Find(findString + "/StatsButton").SetActive(true);

		
	}
	
	
	/// <summary>
	/// Stores the match id in popupStatsMatchID before setting the popup fields that raise popup
	/// 24.
	/// </summary>
	public void matchStatsButtonClicked(int matchid)
    {
		
		
		//enable popup 2D match stats
		ui.popupStatsMatchID = matchid;
		ui.popupInputString = string.Empty;
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 24;
		ui.uiCountUpTimer = 0.0f;
	}
	
	
	
}

/*
 * Drives the new-franchise and team-selection popups: choosing or deleting a starting roster,
 * picking a free save-game folder, building the team list from the database, and saving the chosen
 * team, league, coach and starting week. Shared state lives in ui.popupDataTable. Table 0 first
 * holds the roster choices for the new-franchise popup and is later overwritten with league rows.
 * DrawTeamSelectPopup fills tables 0 to 3 once each time ui.initialisePopUp is set, and builds the
 * scroll-view panels. teamSelectClicked records the highlighted row, and teamSelectNextClicked
 * reads that row from table 3 to write the choice back to the database.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Threading;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Handles a delete click on one roster panel: it selects the row, opens the confirmation panel
	/// with a localised message, and highlights only the clicked panel. tableRow indexes the data
	/// table, while panelIndex is the zero-based panel number, so panel objects are named Panel1,
	/// Panel2 and so on.
	/// </summary>
	public void newFranGameDeleteClicked(int tableRow, int panelIndex)
	{
		int i = 0;//newFran
		ui.popupDataTable[i].selectedRow = tableRow;
		string startButtonClass = ("UI/Canvas2/NewFranPopup");

		UnityEngine.GameObject.Find(startButtonClass + "/DeleteConfirmPanel").SetActive(true);
		// stringdata[1] is the row's short name, which is shown in the confirmation message.
		string tmpStr = ui.popupDataTable[i].dataRow[ui.popupDataTable[i].selectedRow].stringdata[1];
		// Names containing "Roster" are localised piecewise. For example, "Roster2" loses "Roster"
		// to leave "2", and the result is the localised word for Roster followed by "2". Any other
		// name is localised as a whole.
		if(tmpStr.Contains("Roster"))
		{
			tmpStr = tmpStr.Replace("Roster", string.Empty);
			tmpStr = getLocalisedString("Roster") + tmpStr;
		}
		else
		{
			tmpStr = getLocalisedString(tmpStr);
		}
		UnityEngine.GameObject.Find(startButtonClass + "/DeleteConfirmPanel/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("Are you sure you want to delete") + " " + tmpStr + "?";
		// selectedRow2 serves as the number of visible roster panels here, so it bounds the
		// highlight loop. Every panel from 1 to that count must exist, or Find returns null.
		for(int j = 0; j < ui.popupDataTable[i].selectedRow2; j++)
		{
			if(j == panelIndex)
			{
				UnityEngine.GameObject.Find(startButtonClass + "/Panel" + (j + 1).ToString() + "/SelectedImage").SetActive(true);
			}
			else
			{
				UnityEngine.GameObject.Find(startButtonClass + "/Panel" + (j + 1).ToString() + "/SelectedImage").SetActive(false);

			}
		}

	}

	/// <summary>
	/// Same selection and highlight logic as the delete handler, but it hides the delete
	/// confirmation panel, so clicking a roster panel cancels a pending delete prompt.
	/// </summary>
	public void newFranGameClicked(int tableRow, int panelIndex)
	{
		int i = 0;//newFran
		ui.popupDataTable[i].selectedRow = tableRow;
		string startButtonClass = ("UI/Canvas2/NewFranPopup");
		UnityEngine.GameObject.Find(startButtonClass + "/DeleteConfirmPanel").SetActive(false);
		for(int j = 0; j < ui.popupDataTable[i].selectedRow2; j++)
		{
			if(j == panelIndex)
			{
				UnityEngine.GameObject.Find(startButtonClass + "/Panel" + (j + 1).ToString() + "/SelectedImage").SetActive(true);
			}
			else
			{
				UnityEngine.GameObject.Find(startButtonClass + "/Panel" + (j + 1).ToString() + "/SelectedImage").SetActive(false);
			}
		}

	}

	/// <summary>
	/// Confirms the roster choice and moves on to popup 2. It records the chosen roster's path and
	/// short name, then searches for the first unused save-game folder number. It must run before
	/// DrawTeamSelectPopup refills table 0, because it reads the roster row from that table.
	/// </summary>
	public void newFranNextClicked()
	{
		// Setting initialisePopUp makes the next popup rebuild its contents once, and the count-up
		// timer restarts from zero.
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 2;
		ui.uiCountUpTimer = 0.0f;

		// stringdata[0] of the selected roster row is its folder path, and a trailing slash is
		// added so file names can be appended directly.
		ui.initRosterPath = ui.popupDataTable[0].dataRow[ui.popupDataTable[0].selectedRow].stringdata[0] + "/";
		int gameNum = 1;
		// Numbers below 10 get a leading zero, so folders are named Game01 to Game09, then Game10,
		// Game11 and so on.
		if(gameNum <= 9)
		{
			ui.currGamePath = ui.custDataPath + "savegames/Game0" + gameNum.ToString() + "/";
		}
		else
		{
			ui.currGamePath = ui.custDataPath + "savegames/Game" + gameNum.ToString() + "/";
		}

		// The number is increased until the folder does not exist. For example, if Game01 and
		// Game02 exist, the loop stops at 3 and the path ends in "savegames/Game03/". The folder
		// itself is not created here.
		while(System.IO.Directory.Exists(ui.currGamePath))
		{
			gameNum++;
			if(gameNum <= 9)
			{
				ui.currGamePath = ui.custDataPath + "savegames/Game0" + gameNum.ToString() + "/";
			}
			else
			{
				ui.currGamePath = ui.custDataPath + "savegames/Game" + gameNum.ToString() + "/";
			}
		}
		ui.initRosterShortName = ui.popupDataTable[0].dataRow[ui.popupDataTable[0].selectedRow].stringdata[1];
		// The short name uses the same zero-padding rule as the path, so it always matches the
		// folder name chosen above.
		if(gameNum <= 9)
		{
			ui.currGameShortName = "Game0" + gameNum.ToString();
		}
		else
		{
			ui.currGameShortName = "Game" + gameNum.ToString();
		}
	}
	/// <summary>
	/// Builds the team-selection popup only on the call where ui.initialisePopUp is true, then
	/// clears the flag. Calls made while the flag is false do nothing. It loads leagues,
	/// conferences, divisions and teams into tables 0 to 3, resolves each team's league, conference
	/// and division names, prepares flag and logo textures, loads league logos, fills one scroll
	/// panel per team, and finally enables the popup.
	/// </summary>
	private void DrawTeamSelectPopup()
	{
		if(ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			//get comp info
			int tableindex = 0;
			// Table 0 "allcomps" receives one row per league: intdata[0] is the league ID,
			// intdata[1] is set to 1, and stringdata[0] is the league name. If the query returns
			// no rows, the table keeps its previous contents.
			string SQLString = "SELECT leagueID, name FROM leaguedetials;";
			ArrayList results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(SQLString);


			if(results.Count > 0)
			{
				tableindex = 0;
				ui.popupDataTable[tableindex].name = "allcomps";
				ui.popupDataTable[tableindex].numrows = results.Count;
				ui.popupDataTable[tableindex].selectedRow = 0;
				ui.popupDataTable[tableindex].dataRow = new tableRow[ui.popupDataTable[tableindex].numrows];
				for(int i = 0; i < results.Count; i++)
				{
					ArrayList singlerow = new ArrayList();
					singlerow = (ArrayList)results[i];
					ui.popupDataTable[tableindex].dataRow[i].intdata = new int[2];
					ui.popupDataTable[tableindex].dataRow[i].stringdata = new string[1];

					ui.popupDataTable[tableindex].dataRow[i].intdata[0] = Convert.ToInt32(singlerow[0].ToString());
					ui.popupDataTable[tableindex].dataRow[i].intdata[1] = 1;//enabled

					ui.popupDataTable[tableindex].dataRow[i].stringdata[0] = singlerow[1].ToString();
				}
			}

			//get conf levels names
			SQLString = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(SQLString);


			if(results.Count > 0)
			{
				tableindex = 1;
				ui.popupDataTable[tableindex].name = "allconferences";
				ui.popupDataTable[tableindex].numrows = results.Count;
				ui.popupDataTable[tableindex].selectedRow = 0;
				ui.popupDataTable[tableindex].dataRow = new tableRow[ui.popupDataTable[tableindex].numrows];
				for(int i = 0; i < results.Count; i++)
				{
					ArrayList singlerow = new ArrayList();
					singlerow = (ArrayList)results[i];
					ui.popupDataTable[tableindex].dataRow[i].intdata = new int[2];
					ui.popupDataTable[tableindex].dataRow[i].stringdata = new string[1];

					ui.popupDataTable[tableindex].dataRow[i].intdata[0] = Convert.ToInt32(singlerow[0].ToString());
					ui.popupDataTable[tableindex].dataRow[i].intdata[1] = Convert.ToInt32(singlerow[1].ToString());

					ui.popupDataTable[tableindex].dataRow[i].stringdata[0] = singlerow[2].ToString();
				}
			}
			//get div  names
			SQLString = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(SQLString);


			if(results.Count > 0)
			{
				tableindex = 2;
				ui.popupDataTable[tableindex].name = "alldivisions";
				ui.popupDataTable[tableindex].numrows = results.Count;
				ui.popupDataTable[tableindex].selectedRow = 0;
				ui.popupDataTable[tableindex].dataRow = new tableRow[ui.popupDataTable[tableindex].numrows];
				for(int i = 0; i < results.Count; i++)
				{
					ArrayList singlerow = new ArrayList();
					singlerow = (ArrayList)results[i];
					ui.popupDataTable[tableindex].dataRow[i].intdata = new int[3];
					ui.popupDataTable[tableindex].dataRow[i].stringdata = new string[1];

					ui.popupDataTable[tableindex].dataRow[i].intdata[0] = Convert.ToInt32(singlerow[0].ToString());
					ui.popupDataTable[tableindex].dataRow[i].intdata[1] = Convert.ToInt32(singlerow[1].ToString());
					ui.popupDataTable[tableindex].dataRow[i].intdata[2] = Convert.ToInt32(singlerow[2].ToString());

					ui.popupDataTable[tableindex].dataRow[i].stringdata[0] = getLocalisedString(singlerow[3].ToString());
				}
			}

			//get team data
			SQLString = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, nutrition_level, team_logo_file FROM teams ORDER BY leagueID, divisionID;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(SQLString);

			if(results.Count > 0)
			{
				tableindex = 3;
				ui.popupDataTable[tableindex].name = "displayteams";
				ui.popupDataTable[tableindex].numrows = results.Count;
				ui.popupDataTable[tableindex].selectedRow = 0;
				ui.popupDataTable[tableindex].dataRow = new tableRow[ui.popupDataTable[tableindex].numrows];
				for(int i = 0; i < results.Count; i++)
				{
					ArrayList singlerow = new ArrayList();
					singlerow = (ArrayList)results[i];
					ui.popupDataTable[tableindex].dataRow[i].intdata = new int[16];
					ui.popupDataTable[tableindex].dataRow[i].floatdata = new float[14];
					ui.popupDataTable[tableindex].dataRow[i].stringdata = new string[8];
					// textures[0] holds the team flag and textures[1] the team logo. Both start as
					// null and are filled only when a source is found.
					ui.popupDataTable[tableindex].dataRow[i].textures = new Texture2D[2];
					for(int t = 0; t < ui.popupDataTable[tableindex].dataRow[i].textures.Length; t++)
					{
						ui.popupDataTable[tableindex].dataRow[i].textures[t] = null;
						Resources.UnloadUnusedAssets();
					}


					ui.popupDataTable[tableindex].dataRow[i].intdata[0] = Convert.ToInt32(singlerow[0].ToString());//index
					ui.popupDataTable[tableindex].dataRow[i].intdata[1] = Convert.ToInt32(singlerow[1].ToString());//leagueid
					ui.popupDataTable[tableindex].dataRow[i].intdata[2] = Convert.ToInt32(singlerow[2].ToString());//confid
					ui.popupDataTable[tableindex].dataRow[i].intdata[3] = Convert.ToInt32(singlerow[3].ToString());//divid

					ui.popupDataTable[tableindex].dataRow[i].intdata[4] = Convert.ToInt32(singlerow[7].ToString());//stad level
					ui.popupDataTable[tableindex].dataRow[i].intdata[5] = Convert.ToInt32(singlerow[8].ToString());//mem level
					ui.popupDataTable[tableindex].dataRow[i].intdata[6] = Convert.ToInt32(singlerow[9].ToString());//train level
					ui.popupDataTable[tableindex].dataRow[i].intdata[7] = Convert.ToInt32(singlerow[10].ToString());//gym level
					ui.popupDataTable[tableindex].dataRow[i].intdata[8] = Convert.ToInt32(singlerow[11].ToString());//scout level
					ui.popupDataTable[tableindex].dataRow[i].intdata[9] = Convert.ToInt32(singlerow[12].ToString());//acad level
					ui.popupDataTable[tableindex].dataRow[i].intdata[10] = Convert.ToInt32(singlerow[13].ToString());//med level
					ui.popupDataTable[tableindex].dataRow[i].intdata[11] = Convert.ToInt32(singlerow[14].ToString());//market level
					ui.popupDataTable[tableindex].dataRow[i].intdata[15] = Convert.ToInt32(singlerow[32].ToString());//nutrition level
					ui.popupDataTable[tableindex].dataRow[i].stringdata[7] = singlerow[33].ToString();
					// The logo name from stringdata[7] is looked up under the Resources
					// "teamlogos/" folder. If nothing loads, textures[1] stays null.
					if(Resources.Load("teamlogos/" + ui.popupDataTable[tableindex].dataRow[i].stringdata[7]) != null)
					{
						ui.popupDataTable[tableindex].dataRow[i].textures[1] = Resources.Load("teamlogos/" + ui.popupDataTable[tableindex].dataRow[i].stringdata[7]) as Texture2D;
					}
					ui.popupDataTable[tableindex].dataRow[i].intdata[12] = 1;//enabled

					ui.popupDataTable[tableindex].dataRow[i].floatdata[0] = Convert.ToSingle(singlerow[15].ToString());//overall
					ui.popupDataTable[tableindex].dataRow[i].floatdata[1] = Convert.ToSingle(singlerow[16].ToString());//forwards
					ui.popupDataTable[tableindex].dataRow[i].floatdata[2] = Convert.ToSingle(singlerow[17].ToString());//backs
					ui.popupDataTable[tableindex].dataRow[i].floatdata[3] = Convert.ToSingle(singlerow[18].ToString());//scrum
					ui.popupDataTable[tableindex].dataRow[i].floatdata[4] = Convert.ToSingle(singlerow[19].ToString());//lineout

					ui.popupDataTable[tableindex].dataRow[i].stringdata[0] = singlerow[4].ToString();//teamcity
					ui.popupDataTable[tableindex].dataRow[i].stringdata[1] = singlerow[5].ToString();//teamname
					float f3 = Convert.ToSingle(singlerow[6].ToString());
					// The starting funds are stored as a formatted currency string, not as a
					// number.
					ui.popupDataTable[tableindex].dataRow[i].stringdata[2] = floatToCurrencyString(f3, 0);//initfunds
					ui.popupDataTable[tableindex].dataRow[i].stringdata[3] = string.Empty;
					ui.popupDataTable[tableindex].dataRow[i].stringdata[4] = string.Empty;
					ui.popupDataTable[tableindex].dataRow[i].stringdata[5] = string.Empty;

					ui.popupDataTable[tableindex].dataRow[i].intdata[13] = Convert.ToInt32(singlerow[20].ToString());//flagstyle
					ui.popupDataTable[tableindex].dataRow[i].intdata[14] = Convert.ToInt32(singlerow[21].ToString());//fromfile

					ui.popupDataTable[tableindex].dataRow[i].stringdata[6] = singlerow[22].ToString();//flagfile

					ui.popupDataTable[tableindex].dataRow[i].floatdata[5] = Convert.ToSingle(singlerow[23].ToString());//flagPrimR
					ui.popupDataTable[tableindex].dataRow[i].floatdata[6] = Convert.ToSingle(singlerow[24].ToString());//flagPrimG
					ui.popupDataTable[tableindex].dataRow[i].floatdata[7] = Convert.ToSingle(singlerow[25].ToString());//flagPrimB
					ui.popupDataTable[tableindex].dataRow[i].floatdata[8] = Convert.ToSingle(singlerow[26].ToString());//flagSecR
					ui.popupDataTable[tableindex].dataRow[i].floatdata[9] = Convert.ToSingle(singlerow[27].ToString());//flagSecG
					ui.popupDataTable[tableindex].dataRow[i].floatdata[10] = Convert.ToSingle(singlerow[28].ToString());//flagSecB
					ui.popupDataTable[tableindex].dataRow[i].floatdata[11] = Convert.ToSingle(singlerow[29].ToString());//flagTertR
					ui.popupDataTable[tableindex].dataRow[i].floatdata[12] = Convert.ToSingle(singlerow[30].ToString());//flagTertG
					ui.popupDataTable[tableindex].dataRow[i].floatdata[13] = Convert.ToSingle(singlerow[31].ToString());//flagTertB

					// The next three lookups copy the league, conference and division names into
					// stringdata[3..5]. Each stops at the first match, and a name stays empty when
					// no row matches. Tables 0 to 2 must therefore be filled before this loop
					// runs.
					int confIndex = 0;
					for(int k = 0; k < ui.popupDataTable[confIndex].numrows; k++)
					{
						if(ui.popupDataTable[confIndex].dataRow[k].intdata[0] == ui.popupDataTable[tableindex].dataRow[i].intdata[1])
						{
							ui.popupDataTable[tableindex].dataRow[i].stringdata[3] = ui.popupDataTable[confIndex].dataRow[k].stringdata[0];
							break;
						}
					}

					confIndex = 1;
					for(int k = 0; k < ui.popupDataTable[confIndex].numrows; k++)
					{
						// Conference IDs are matched together with the league ID, because the same
						// conference ID can appear in more than one league.
						if(ui.popupDataTable[confIndex].dataRow[k].intdata[0] == ui.popupDataTable[tableindex].dataRow[i].intdata[1] &&
						   ui.popupDataTable[confIndex].dataRow[k].intdata[1] == ui.popupDataTable[tableindex].dataRow[i].intdata[2])
						{
							ui.popupDataTable[tableindex].dataRow[i].stringdata[4] = ui.popupDataTable[confIndex].dataRow[k].stringdata[0];
							break;
						}
					}

					confIndex = 2;
					for(int k = 0; k < ui.popupDataTable[confIndex].numrows; k++)
					{
						if(ui.popupDataTable[confIndex].dataRow[k].intdata[0] == ui.popupDataTable[tableindex].dataRow[i].intdata[1] &&
						   ui.popupDataTable[confIndex].dataRow[k].intdata[1] == ui.popupDataTable[tableindex].dataRow[i].intdata[2] &&
						   ui.popupDataTable[confIndex].dataRow[k].intdata[2] == ui.popupDataTable[tableindex].dataRow[i].intdata[3])
						{
							ui.popupDataTable[tableindex].dataRow[i].stringdata[5] = ui.popupDataTable[confIndex].dataRow[k].stringdata[0];
							break;
						}
					}

					//check if thsi team is in the user comp
					bool teamInUserComp = false;
					confIndex = 0;
					for(int k = 0; k < ui.popupDataTable[confIndex].numrows; k++)
					{
						if(ui.popupDataTable[confIndex].dataRow[k].intdata[0] == ui.popupDataTable[tableindex].dataRow[i].intdata[1]
						   && ui.popupDataTable[confIndex].dataRow[k].intdata[1] == 1)
						{
							teamInUserComp = true;
							break;
						}
					}
					if(teamInUserComp)
					{
						ui.popupDataTable[tableindex].dataRow[i].intdata[12] = 1;
					}
					else
					{
						ui.popupDataTable[tableindex].dataRow[i].intdata[12] = 0;
					}


					if(teamInUserComp)
					{
						bool doGenerateFlag = false;
						doGenerateFlag = true;//always generate
						if(doGenerateFlag)
						{
							bool foundFlag = false;
							string tmpStr = ui.currGamePath + "images/" + ui.popupDataTable[tableindex].dataRow[i].stringdata[6];

							if(ui.popupDataTable[tableindex].dataRow[i].intdata[14] == 1 && File.Exists(tmpStr))
							{
								foundFlag = true;
								Debug.Log(tmpStr);
								string prefix = "file:///";
								WWW myWWW = new WWW(prefix + tmpStr);


								// The wait sleeps 1 ms per iteration for up to 100 iterations,
								// blocking the calling thread for about 100 ms at most. If loading
								// has not finished by then, the file is treated as not found and a
								// flag is generated instead.
								int maxWWWTimeout = 100; //milliseconds
								int currWWWTimeout = 0;
								while((!myWWW.isDone) && (currWWWTimeout < maxWWWTimeout))
								{
									//while WWW not download execute operation aka delay it
									int sleepTinyAmount = 1;
									Thread.Sleep(sleepTinyAmount);
									currWWWTimeout += sleepTinyAmount;
								}
								if(myWWW.isDone)
								{
									ui.popupDataTable[tableindex].dataRow[i].textures[0] = myWWW.texture;
								}
								else
								{
									foundFlag = false;
								}
							}

							// The fallback builds a flag from the team's flag style (intdata[13])
							// and its primary, secondary and tertiary RGB values
							// (floatdata[5..13]), each with full alpha.
							if(!foundFlag)
							{

								int age = ui.popupDataTable[tableindex].dataRow[i].intdata[13];
								Color col1 = new Color(ui.popupDataTable[tableindex].dataRow[i].floatdata[5], ui.popupDataTable[tableindex].dataRow[i].floatdata[6], ui.popupDataTable[tableindex].dataRow[i].floatdata[7], 1.0f);
								Color col2 = new Color(ui.popupDataTable[tableindex].dataRow[i].floatdata[8], ui.popupDataTable[tableindex].dataRow[i].floatdata[9], ui.popupDataTable[tableindex].dataRow[i].floatdata[10], 1.0f);
								Color col3 = new Color(ui.popupDataTable[tableindex].dataRow[i].floatdata[11], ui.popupDataTable[tableindex].dataRow[i].floatdata[12], ui.popupDataTable[tableindex].dataRow[i].floatdata[13], 1.0f);
								ui.popupDataTable[tableindex].dataRow[i].textures[0] = GenerateTeamFlag(age, col1, col2, col3, true);
							}

						}
					}

				}

			}

			//comp specific logos
			ui.allLeagueIDs = new int[1];
			ui.allLeagueIDs[0] = ui.userLeagueID;
			allLeagueLogos = new Texture2D[1];
			allLeagueLogos[0] = null;
			allLeagueLogosTrans = new Texture2D[1];
			allLeagueLogosTrans[0] = null;


			SQLString = "SELECT leagueID, league_logo_file FROM leaguedetials;";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(SQLString);
			if(results.Count > 0)
			{
				// Each league index i maps to its ID in allLeagueIDs and to two optional Resources
				// textures: the plain logo and a "trans_"-prefixed variant. Either stays null if
				// it is not found.
				ui.allLeagueIDs = new int[results.Count];
				allLeagueLogos = new Texture2D[results.Count];
				allLeagueLogosTrans = new Texture2D[results.Count];
				for(int i = 0; i < results.Count; i++)
				{
					ArrayList singlerow = new ArrayList();
					singlerow = (ArrayList)results[i];

					ui.allLeagueIDs[i] = Convert.ToInt32(singlerow[0].ToString());

					allLeagueLogos[i] = null;
					allLeagueLogosTrans[i] = null;
					if(Resources.Load("leagueLogos/" + singlerow[1].ToString()) != null)
					{
						allLeagueLogos[i] = Resources.Load("leagueLogos/" + singlerow[1].ToString()) as Texture2D;
					}

					if(Resources.Load("leagueLogos/trans_" + singlerow[1].ToString()) != null)
					{
						allLeagueLogosTrans[i] = Resources.Load("leagueLogos/trans_" + singlerow[1].ToString()) as Texture2D;
					}
				}
			}



			// The division and team tables are located by name, falling back to index 0 if a name
			// is missing. The fill code above places them at indices 2 and 3.
			int divTableID = 0;
			for(int i = 0; i < ui.popupDataTable.Length; i++)
			{
				if(ui.popupDataTable[i].name == "alldivisions")
				{
					divTableID = i;
					break;
				}
			}

			int displayTeamsTableID = 0;
			for(int i = 0; i < ui.popupDataTable.Length; i++)
			{
				if(ui.popupDataTable[i].name == "displayteams")
				{
					displayTeamsTableID = i;
					break;
				}
			}

			// for the scrolling window need to disable unused panels first and define used contents
			string startButtonClass = ("UI/Canvas2/TeamSelectPopup");
			UnityEngine.GameObject.Find(startButtonClass + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Select a Team");
			int j;
			GameObject nextbutton;


			// All panels up to _MIN_TOT_FREE_AGENTS are hidden first, stopping at the first panel
			// name that does not exist, so no panel keeps stale content from an earlier use.
			for(j = 0; j < _MIN_TOT_FREE_AGENTS; j++)
			{
				nextbutton = UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString());
				if(nextbutton != null)
				{
					nextbutton.SetActive(false);
				}
				else
				{
					break;
				}
			}

			// Panel j+1 is filled for team row j. The loop stops at the first missing panel, so
			// teams beyond the number of panels in the scene are not shown.
			for(j = 0; j < ui.popupDataTable[displayTeamsTableID].numrows; j++)
			{
				nextbutton = UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString());
				if(nextbutton != null)
				{
					// The team logo is preferred over the flag whenever it loaded, and the sprite
					// covers the full texture with a centred pivot.
					int flagIndex = 0;
					if(ui.popupDataTable[displayTeamsTableID].dataRow[j].textures[1] != null)
					{
						flagIndex = 1;
					}
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/TeamImage").GetComponent<Image>().sprite = Sprite.Create(ui.popupDataTable[displayTeamsTableID].dataRow[j].textures[flagIndex], new Rect(0.0f, 0.0f, ui.popupDataTable[displayTeamsTableID].dataRow[j].textures[flagIndex].width, ui.popupDataTable[displayTeamsTableID].dataRow[j].textures[flagIndex].height), new Vector2(0.5f, 0.5f));

					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/TeamImage/NameText").GetComponent<Text>().text = ui.popupDataTable[displayTeamsTableID].dataRow[j].stringdata[0] + " " + ui.popupDataTable[displayTeamsTableID].dataRow[j].stringdata[1];

					//find comp name and mathch to string
					string tmpConfName = string.Empty;
					// The pool text matches only on division ID (intdata[3] against the division
					// row's intdata[2]). The first division row with that number supplies the
					// name, whatever its league or conference.
					for(int k = 0; k < ui.popupDataTable[divTableID].numrows; k++)
					{
						if(ui.popupDataTable[displayTeamsTableID].dataRow[j].intdata[3] == ui.popupDataTable[divTableID].dataRow[k].intdata[2])
						{
							tmpConfName = ui.popupDataTable[divTableID].dataRow[k].stringdata[0];
							break;
						}

					}
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/TeamImage/PoolText").GetComponent<Text>().text = tmpConfName;

					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/ForwardsText").GetComponent<Text>().text = getLocalisedString("Forwards");
					// The sliders take the raw ratings, and the value labels show them rounded to
					// whole numbers with "F0". For example, 72.6 displays as "73".
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/ForwardsText/Slider").GetComponent<Slider>().value = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[1];
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/ForwardsText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[1].ToString("F0");

					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/BacksText").GetComponent<Text>().text = getLocalisedString("Backs");
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/BacksText/Slider").GetComponent<Slider>().value = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[2];
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/BacksText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[2].ToString("F0");

					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/ScrumsText").GetComponent<Text>().text = getLocalisedString("Scrum");
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/ScrumsText/Slider").GetComponent<Slider>().value = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[3];
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/ScrumsText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[3].ToString("F0");

					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/LineoutsText").GetComponent<Text>().text = getLocalisedString("Lineout");
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/LineoutsText/Slider").GetComponent<Slider>().value = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[4];
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/LineoutsText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[4].ToString("F0");

					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/OvrBgImage/TitleText").GetComponent<Text>().text = getLocalisedString("Overall Rating");
					// The overall rating is treated as a percentage for the fill image. For
					// example, 75 gives fillAmount 0.75.
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/OvrBgImage/FillImage").GetComponent<Image>().fillAmount = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[0] / 100.0f;
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/OvrBgImage/ValueText").GetComponent<Text>().text = ui.popupDataTable[displayTeamsTableID].dataRow[j].floatdata[0].ToString("F0");



					// The highlight follows selectedRow, which was reset to 0 when this table was
					// rebuilt, so the first team starts selected.
					if(j == ui.popupDataTable[displayTeamsTableID].selectedRow)
					{
						UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/SelectedImage").SetActive(true);
					}
					else
					{
						UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/SelectedImage").SetActive(false);
					}

					// Existing listeners are removed first, so rebuilding the popup does not stack
					// a second click handler on the same button.
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
					int jTmp = j;//so it doesn't take j as j at release click
					UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (j + 1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => { teamSelectClicked(jTmp); });

					nextbutton.SetActive(true);
				}
				else
				{
					break;
				}
			}


			// The popup is shown only after every panel has been prepared.
			enableThisPopUp(startButtonClass);
		}
	}


	/// <summary>
	/// Saves the selected team as the user's team and moves on to popup 54. It sets the user's
	/// team, league and coach, marks that coach as the user's, resets every league to season 1, and
	/// aligns the franchise week and each league's round to the first league start week. Table
	/// index 3 is fixed here, matching where DrawTeamSelectPopup stores the team rows.
	/// </summary>
	public void teamSelectNextClicked()
	{
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 54; //set leauge defaults
		ui.uiCountUpTimer = 0.0f;
		int displayTeamsTableID = 3;

		// Team ID and league ID come from intdata[0] and intdata[1] of the selected "displayteams"
		// row.
		ui.userTeamID = ui.popupDataTable[displayTeamsTableID].dataRow[ui.popupDataTable[displayTeamsTableID].selectedRow].intdata[0];
		ui.currLeagueID = ui.popupDataTable[displayTeamsTableID].dataRow[ui.popupDataTable[displayTeamsTableID].selectedRow].intdata[1];

		ui.userLeagueID = ui.currLeagueID;
		string SQLString = "UPDATE franchisedetials SET currleagueID = " + ui.currLeagueID.ToString() + ";";
		ArrayList results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(SQLString);

		// If the team has no coach row, userCoachID stays 0 and no coach is updated.
		ui.userCoachID = 0;
		SQLString = "SELECT coachid FROM teams WHERE teamid = " + ui.userTeamID.ToString() + " LIMIT 1;";
		results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(SQLString);

		if(results.Count > 0)
		{
			ArrayList singlerow = new ArrayList();
			singlerow = (ArrayList)results[0];
			ui.userCoachID = Convert.ToInt32(singlerow[0].ToString());
			SQLString = "UPDATE coaches SET isusercoach = 1 WHERE coachid = " + ui.userCoachID.ToString() + ";";
			results = new ArrayList();
			results = ui.db.BasicQueryReturnArrayList(SQLString);
		}
		//reset rounds and seasons
		SQLString = "UPDATE leaguedetials SET seasonnum = 1;";
		results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(SQLString);
		// The franchise's current week is set to the earliest league start week given by
		// getFirstLeagueStartWeek.
		int startWeek = getFirstLeagueStartWeek();
		SQLString = "UPDATE franchisedetials SET currentweek = " + startWeek.ToString() + ";";
		results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(SQLString);
		// Each league's round becomes the start week minus its own start_week plus one. For
		// example, a start week of 5 and a start_week of 3 give round 3, while a league starting
		// in week 5 gets round 1.
		SQLString = "UPDATE leaguedetials SET roundnum = " + startWeek.ToString() + " - start_week + 1;";
		results = new ArrayList();
		results = ui.db.BasicQueryReturnArrayList(SQLString);
		// The cached round and season are read back after the updates, so they reflect the values
		// just written.
		ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
		ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);

	}
	/// <summary>
	/// Records rowIndex as the selected team and highlights only panel rowIndex+1. Every panel from
	/// 1 to the table's row count must exist for Find to succeed. It is wired to each panel's
	/// button by DrawTeamSelectPopup.
	/// </summary>
	public void teamSelectClicked(int rowIndex)
	{
		int tabindex = 0;
		for(int i = 0; i < ui.popupDataTable.Length; i++)
		{
			if(ui.popupDataTable[i].name == "displayteams")
			{
				tabindex = i;
				break;
			}
		}
		ui.popupDataTable[tabindex].selectedRow = rowIndex;

		string startButtonClass = ("UI/Canvas2/TeamSelectPopup");
		for(int i = 0; i < ui.popupDataTable[tabindex].numrows; i++)
		{
			if(i == rowIndex)
			{
				UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (i + 1).ToString() + "/SelectedImage").SetActive(true);
			}
			else
			{
				UnityEngine.GameObject.Find(startButtonClass + "/Scroll View/Viewport/Content/Panel" + (i + 1).ToString() + "/SelectedImage").SetActive(false);

			}
		}


	}
}

/*
 * Draws the transfer market buying screen, where the user's team reviews the players it is viewing
 * and sets a contract option and a transfer fee offer for each. BuyScreen first checks
 * ui.initialiseState; when it is set, it loads lookup tables into ui.dataTable slots 0 to 6 and
 * the viewed players into ui.playerTable[0] from the database. In the same pass it builds the
 * team's logo or flag texture and works out a guide price for each viewing. Each call then finds
 * those tables again by their name strings and draws, inside one scroll view, the header, a
 * striped list of at least 50 rows, the selected player's card with an offer panel, and the
 * footer. Edits only change the in-memory viewing rows. When the requested state differs and no
 * popup is open, the changed rows are written back inside one transaction before the state
 * switches.
 */
using UnityEngine;

/// <summary>
/// Controls the overall UI look and game flow. Enables seamless switching between distinctly different screens.
/// This class is one of the C# scripts that control UI in this applicaiton.
/// </summary>
public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Runs on every GUI pass while this state is current. The initialisation block runs only on a
	/// call where ui.initialiseState is set. The drawing and the transition check below run on
	/// every call.
	/// </summary>
	void BuyScreen()
	{
		//Initialise state variables for this state at the start of this state
		if (ui.initialiseState)
		{
			//Don't want to reinitialise a state throughout the duration of this state - which is what initialiseState facilitates.
			ui.initialiseState = false;

			// The unread email count is taken once on entry and is not recounted on later calls of
			// this method.
			ui.emailsTotUnread = getUnreadEmailCount();

			if (ui.isLiveGame)
			{
				ui.currLeagueID = ui.GRMuserLeagueID;
			}

			ui.recentMessageID = 0;
			// The round and season numbers below are looked up for this league ID, so it must be
			// set before those two calls.
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			
			//Flags that tell the UI which menu items to expand to begin with.
			ui.menu1SelectedItemIndex = 3;
			ui.menu2SelectedItemIndex = 0;

			//6 May, 2016: Reset the view of UI and scroll views to their default osition
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;
			for (int i = 0; i < ui.dataTable.Length; i++)
			{
				ui.dataTable[i].scrollViewVector = Vector2.zero;
			}

			//Retrieve data tables required for this screen
			int tempint1 = 0;
			// tempint1 holds the dataTable slot being filled, and tempint3 holds a slot found by a
			// name lookup. Both are reused across the sections below.
			int tempint3 = 0;
			string tempString1;
			System.Collections.ArrayList tempAL1;
			System.Collections.ArrayList tempAL2;

			// The player card starts face up, flipping is allowed, and the per-80-minute
			// statistics view starts off.
			ui.flipPlayerCard = false;
			ui.canflipPlayerCard = true;
			ui.showStatsPer80min = false;

			//Retrieve data from the database to populate select drop down lists
			//1. All comps
			tempint1 = 0;
			// Each query result is an ArrayList of rows, and each row is itself an ArrayList of
			// column values in SELECT order. That is why every column is read by position below.
			tempString1 = "SELECT leagueID, name FROM leaguedetials;";
			tempAL1 = new System.Collections.ArrayList();
			tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);
			// When a query returns no rows, the slot is left untouched and keeps whatever name and
			// rows it had before.
			if (tempAL1.Count > 0)
			{
				ui.dataTable[tempint1].name = "allcomps";
				ui.dataTable[tempint1].numrows = tempAL1.Count;
				ui.dataTable[tempint1].selectedRow = 0;
				// Rows are reallocated to the exact row count, so numrows and dataRow.Length agree
				// for this table.
				ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
				for (int i = 0; i < tempAL1.Count; i++)
				{
					tempAL2 = new System.Collections.ArrayList();
					tempAL2 = (System.Collections.ArrayList)tempAL1[i];
					ui.dataTable[tempint1].dataRow[i].intdata = new int[2];
					ui.dataTable[tempint1].dataRow[i].stringdata = new string[1];
					// Values go through their string form, so a column whose text is not an
					// integer makes Convert.ToInt32 throw a FormatException. initialiseState was
					// already cleared, so such a failure is not retried on the next call.
					ui.dataTable[tempint1].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAL2[0].ToString());
					// The second int of every competition row is set to 1 rather than read from
					// the database.
					ui.dataTable[tempint1].dataRow[i].intdata[1] = 1;
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = tempAL2[1].ToString();
				}
				for (int i = 0; i < ui.dataTable[tempint1].numrows; i++)
				{
					// The default selection is the competition whose league ID is 1. If no row has
					// that ID, row 0 stays selected.
					if (ui.dataTable[tempint1].dataRow[i].intdata[0] == 1)
					{
						ui.dataTable[tempint1].selectedRow = i;
						break;
					}
				}
			}

			//2. All conferences
			tempString1 = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			tempAL1 = new System.Collections.ArrayList();
			tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);
			if (tempAL1.Count > 0)
			{
				// The slot index is assigned inside the check. When the query is empty, nothing is
				// written and tempint1 keeps its previous value.
				tempint1 = 1;
				ui.dataTable[tempint1].name = "allconferences";
				ui.dataTable[tempint1].numrows = tempAL1.Count;
				ui.dataTable[tempint1].selectedRow = 0;
				ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
				for (int i = 0; i < tempAL1.Count; i++)
				{
					tempAL2 = new System.Collections.ArrayList();
					tempAL2 = (System.Collections.ArrayList)tempAL1[i];
					ui.dataTable[tempint1].dataRow[i].intdata = new int[2];
					ui.dataTable[tempint1].dataRow[i].stringdata = new string[1];
					ui.dataTable[tempint1].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAL2[0].ToString());
					// Conference rows keep both the league and conference IDs, because the name
					// lookup further down matches the two together.
					ui.dataTable[tempint1].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAL2[1].ToString());
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = tempAL2[2].ToString();
				}
			}

			//3. All divisions
			tempString1 = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			tempAL1 = new System.Collections.ArrayList();
			tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);
			if (tempAL1.Count > 0)
			{
				tempint1 = 2;
				ui.dataTable[tempint1].name = "alldivisions";
				ui.dataTable[tempint1].numrows = tempAL1.Count;
				ui.dataTable[tempint1].selectedRow = 0;
				ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
				for (int i = 0; i < tempAL1.Count; i++)
				{
					tempAL2 = new System.Collections.ArrayList();
					tempAL2 = (System.Collections.ArrayList)tempAL1[i];
					// Division rows carry three IDs, and the team name lookup later needs all
					// three to match.
					ui.dataTable[tempint1].dataRow[i].intdata = new int[3];
					ui.dataTable[tempint1].dataRow[i].stringdata = new string[1];
					ui.dataTable[tempint1].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAL2[0].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAL2[1].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[2] = System.Convert.ToInt32(tempAL2[2].ToString());
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = tempAL2[3].ToString();
				}
			}

			//4. Display teams
			tempString1 = "SELECT ";

			// The column order of this SELECT fixes every tempAL2 index read below. Adding or
			// moving a column means renumbering those reads.
			tempString1 = tempString1 + "teamid, leagueID, conferenceID, divisionID, ";
			tempString1 = tempString1 + "teamcity, teamname, init_funds, ";
			tempString1 = tempString1 + "stad_level, members_level, training_level, ";
			tempString1 = tempString1 + "gym_level, scouting_level, academy_level, ";
			tempString1 = tempString1 + "medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, ";
			tempString1 = tempString1 + "scrum_ovr, lineout_ovr, country, coachid, ";
			tempString1 = tempString1 + "flagstyle, flagfromfile, flagfile, ";
			tempString1 = tempString1 + "flagPrimR, flagPrimG, flagPrimB, ";
			tempString1 = tempString1 + "flagSecR, flagSecG, flagSecB, ";
			tempString1 = tempString1 + "flagTertR, flagTertG, flagTertB, ";
			tempString1 = tempString1 + "stad_alter_time_rem, members_alter_time_rem, ";
			tempString1 = tempString1 + "training_alter_time_rem, gym_alter_time_rem, ";
			tempString1 = tempString1 + "scouting_alter_time_rem, academy_alter_time_rem, ";
			tempString1 = tempString1 + "medical_alter_time_rem, marketing_alter_time_rem, ";
			tempString1 = tempString1 + "stad_alter_direction, members_alter_direction, ";
			tempString1 = tempString1 + "training_alter_direction, gym_alter_direction, ";
			tempString1 = tempString1 + "scouting_alter_direction, academy_alter_direction, ";
			tempString1 = tempString1 + "medical_alter_direction, marketing_alter_direction, ";
			tempString1 = tempString1 + "team_logo_file, transfermarketfactor, freeagentmarketfactor ";

			// Only rows whose teamid equals ui.userTeamID are selected, so this table holds the
			// user's own team.
			tempString1 = tempString1 + "FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";

			tempAL1 = new System.Collections.ArrayList();
			tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);
			if (tempAL1.Count > 0)
			{
				tempint1 = 3;
				ui.dataTable[tempint1].name = "displayteams";
				ui.dataTable[tempint1].numrows = tempAL1.Count;
				ui.dataTable[tempint1].selectedRow = 0;
				ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
				for (int i = 0; i < tempAL1.Count; i++)
				{
					tempAL2 = new System.Collections.ArrayList();
					tempAL2 = (System.Collections.ArrayList)tempAL1[i];

					// intdata holds 32 values. IDs go in 0 to 3 and the eight facility levels
					// (columns 7 to 14) in 4 to 11. The display flag goes in 12, and columns 21 to
					// 23 in 13 to 15, where 14 is read later as flag style and 15 as the
					// load-from-file switch. The eight alter times go in 16 to 23 and the eight
					// alter directions in 24 to 31.
					ui.dataTable[tempint1].dataRow[i].intdata = new int[32];
					// floatdata holds 17 values. The five OVR columns 15 to 19 go in 0 to 4 and
					// init_funds in 5. The nine flag colour channels go in 6 to 14 and the two
					// market factors in 15 and 16.
					ui.dataTable[tempint1].dataRow[i].floatdata = new float[17];
					// stringdata slots are: 0 city, 1 team name, 2 formatted funds, and 3 to 5 the
					// league, conference and division names filled by lookup. Then 6 is country, 7
					// and 8 stay empty, 9 is the flag file name and 10 the logo file name.
					ui.dataTable[tempint1].dataRow[i].stringdata = new string[11];
					// textures[0] receives the flag, either loaded from file or generated.
					// textures[1] receives the logo from Resources when one exists.
					ui.dataTable[tempint1].dataRow[i].textures = new Texture2D[2];
					for (int o = 0; o < ui.dataTable[tempint1].dataRow[i].textures.Length; o++)
					{
						// Each slot is cleared before Resources.UnloadUnusedAssets, so textures
						// that nothing else references any more can be released.
						ui.dataTable[tempint1].dataRow[i].textures[o] = null;
						Resources.UnloadUnusedAssets();
					}

					ui.dataTable[tempint1].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAL2[0].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAL2[1].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[2] = System.Convert.ToInt32(tempAL2[2].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[3] = System.Convert.ToInt32(tempAL2[3].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[4] = System.Convert.ToInt32(tempAL2[7].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[5] = System.Convert.ToInt32(tempAL2[8].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[6] = System.Convert.ToInt32(tempAL2[9].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[7] = System.Convert.ToInt32(tempAL2[10].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[8] = System.Convert.ToInt32(tempAL2[11].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[9] = System.Convert.ToInt32(tempAL2[12].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[10] = System.Convert.ToInt32(tempAL2[13].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[11] = System.Convert.ToInt32(tempAL2[14].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[13] = System.Convert.ToInt32(tempAL2[21].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[14] = System.Convert.ToInt32(tempAL2[22].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[15] = System.Convert.ToInt32(tempAL2[23].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[16] = System.Convert.ToInt32(tempAL2[34].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[17] = System.Convert.ToInt32(tempAL2[35].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[18] = System.Convert.ToInt32(tempAL2[36].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[19] = System.Convert.ToInt32(tempAL2[37].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[20] = System.Convert.ToInt32(tempAL2[38].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[21] = System.Convert.ToInt32(tempAL2[39].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[22] = System.Convert.ToInt32(tempAL2[40].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[23] = System.Convert.ToInt32(tempAL2[41].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[24] = System.Convert.ToInt32(tempAL2[42].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[25] = System.Convert.ToInt32(tempAL2[43].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[26] = System.Convert.ToInt32(tempAL2[44].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[27] = System.Convert.ToInt32(tempAL2[45].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[28] = System.Convert.ToInt32(tempAL2[46].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[29] = System.Convert.ToInt32(tempAL2[47].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[30] = System.Convert.ToInt32(tempAL2[48].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[31] = System.Convert.ToInt32(tempAL2[49].ToString());
					ui.dataTable[tempint1].dataRow[i].stringdata[10] = tempAL2[50].ToString();
					// The logo is looked up under the Resources folder teamlogos by the file name
					// in stringdata[10]. When nothing loads, textures[1] stays null and the page
					// header falls back to the flag.
					if (Resources.Load("teamlogos/" + ui.dataTable[tempint1].dataRow[i].stringdata[10]) != null)
					{
						ui.dataTable[tempint1].dataRow[i].textures[1] = (Resources.Load("teamlogos/" + ui.dataTable[tempint1].dataRow[i].stringdata[10])) as Texture2D;
					}

					//By default set every team as display enabled for the transfer market buying screen as any team in the game can bid on a listed player.
					ui.dataTable[tempint1].dataRow[i].intdata[12] = 1;
					ui.dataTable[tempint1].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempAL2[15].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[1] = System.Convert.ToSingle(tempAL2[16].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[2] = System.Convert.ToSingle(tempAL2[17].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[3] = System.Convert.ToSingle(tempAL2[18].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[4] = System.Convert.ToSingle(tempAL2[19].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[5] = System.Convert.ToSingle(tempAL2[6].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[6] = System.Convert.ToSingle(tempAL2[25].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[7] = System.Convert.ToSingle(tempAL2[26].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[8] = System.Convert.ToSingle(tempAL2[27].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[9] = System.Convert.ToSingle(tempAL2[28].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[10] = System.Convert.ToSingle(tempAL2[29].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[11] = System.Convert.ToSingle(tempAL2[30].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[12] = System.Convert.ToSingle(tempAL2[31].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[13] = System.Convert.ToSingle(tempAL2[32].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[14] = System.Convert.ToSingle(tempAL2[33].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[15] = System.Convert.ToSingle(tempAL2[51].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[16] = System.Convert.ToSingle(tempAL2[52].ToString());
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = tempAL2[4].ToString();
					ui.dataTable[tempint1].dataRow[i].stringdata[1] = tempAL2[5].ToString();
					// init_funds is parsed again here to produce the display string with two
					// decimals; floatdata[5] holds the same number as a float.
					float tempsingle = System.Convert.ToSingle(tempAL2[6].ToString());
					ui.dataTable[tempint1].dataRow[i].stringdata[2] = floatToCurrencyString(tempsingle, 2);
					ui.dataTable[tempint1].dataRow[i].stringdata[3] = string.Empty; //league name
					ui.dataTable[tempint1].dataRow[i].stringdata[4] = string.Empty; //conference name
					ui.dataTable[tempint1].dataRow[i].stringdata[5] = string.Empty; //division name
					ui.dataTable[tempint1].dataRow[i].stringdata[6] = tempAL2[20].ToString();
					ui.dataTable[tempint1].dataRow[i].stringdata[7] = string.Empty;
					ui.dataTable[tempint1].dataRow[i].stringdata[8] = string.Empty;
					ui.dataTable[tempint1].dataRow[i].stringdata[9] = tempAL2[24].ToString();

					//Set comp name
					tempint3 = 0;
					// The competitions table is found by name. If no slot is named allcomps,
					// tempint3 stays 0 and slot 0 is searched instead.
					for (int comp = 0; comp < ui.dataTable.Length; comp++)
					{
						if (ui.dataTable[comp].name == "allcomps")
						{
							tempint3 = comp;
							break;
						}
					}
					for (int comp = 0; comp < ui.dataTable[tempint3].numrows; comp++)
					{
						// A team's league name comes from the first competition row whose league
						// ID equals the team's intdata[1]. No match leaves stringdata[3] empty.
						if (ui.dataTable[tempint3].dataRow[comp].intdata[0] == ui.dataTable[tempint1].dataRow[i].intdata[1])
						{
							ui.dataTable[tempint1].dataRow[i].stringdata[3] = ui.dataTable[tempint3].dataRow[comp].stringdata[0];
							break;
						}
					}

					//Set conference name
					tempint3 = 0;
					for (int conf = 0; conf < ui.dataTable.Length; conf++)
					{
						if (ui.dataTable[conf].name == "allconferences")
						{
							tempint3 = conf;
							break;
						}
					}
					for (int conf = 0; conf < ui.dataTable[tempint3].numrows; conf++)
					{
						// The match requires both league and conference IDs, so equal conference
						// IDs in different leagues do not collide.
						if (ui.dataTable[tempint3].dataRow[conf].intdata[0] == ui.dataTable[tempint1].dataRow[i].intdata[1]
						    && ui.dataTable[tempint3].dataRow[conf].intdata[1] == ui.dataTable[tempint1].dataRow[i].intdata[2])
						{
							ui.dataTable[tempint1].dataRow[i].stringdata[4] = ui.dataTable[tempint3].dataRow[conf].stringdata[0];
							break;
						}
					}

					//Set division name
					tempint3 = 0;
					for (int div = 0; div < ui.dataTable.Length; div++)
					{
						if (ui.dataTable[div].name == "alldivisions")
						{
							tempint3 = div;
							break;
						}
					}
					for (int div = 0; div < ui.dataTable[tempint3].numrows; div++)
					{
						// Divisions match on league, conference and division IDs together. For
						// example, a team with IDs 2, 1, 3 only takes its name from the division
						// row holding 2, 1, 3.
						if (ui.dataTable[tempint3].dataRow[div].intdata[0] == ui.dataTable[tempint1].dataRow[i].intdata[1]
						    && ui.dataTable[tempint3].dataRow[div].intdata[1] == ui.dataTable[tempint1].dataRow[i].intdata[2]
						    && ui.dataTable[tempint3].dataRow[div].intdata[2] == ui.dataTable[tempint1].dataRow[i].intdata[3])
						{
							ui.dataTable[tempint1].dataRow[i].stringdata[5] = ui.dataTable[tempint3].dataRow[div].stringdata[0];
							break;
						}
					}

					ui.dataTable[tempint1].dataRow[i].intdata[12] = 1;

					//Does an extrinsic logo file exist for this team?
					bool logoExists = false;
					logoExists = true;
					if (logoExists)
					{
						bool logoLoadedProperly = false;
						// The flag image path is the current game folder, then images/, then the
						// flagfile column kept in stringdata[9].
						string fileNamePath = ui.currGamePath + "images/" + ui.dataTable[tempint1].dataRow[i].stringdata[9];
						// The file is used only when flagfromfile (intdata[15]) is 1 and the file
						// exists on disk. Otherwise logoLoadedProperly stays false and a flag is
						// generated below.
						if (ui.dataTable[tempint1].dataRow[i].intdata[15] == 1 && System.IO.File.Exists(fileNamePath))
						{
							logoLoadedProperly = true;
							Debug.Log(fileNamePath);
							string extraStuff = "file:///";
							WWW wwwImage = new WWW(extraStuff + fileNamePath);

							// This waits on the calling thread for up to 100 passes of
							// Thread.Sleep(1). If the request is still not done after that,
							// logoLoadedProperly is set back to false and the generated flag is
							// used instead.
							int maxwaitingtime = 100;
							int timewaited = 0;
							while (!wwwImage.isDone && timewaited < maxwaitingtime)
							{
								int timestep = 1;
								System.Threading.Thread.Sleep(timestep);
								timewaited = timewaited + timestep;
							}
							if (wwwImage.isDone)
							{
								ui.dataTable[tempint1].dataRow[i].textures[0] = wwwImage.texture;
							}
							else
							{
								logoLoadedProperly = false;
							}
						}

						if (!(logoLoadedProperly))
						{
							// The generated flag uses the flag style from intdata[14] and three
							// colours built from floatdata 6 to 14, each with alpha 1.
							int c01 = ui.dataTable[tempint1].dataRow[i].intdata[14]; //Flag style
							Color c02 = new Color(ui.dataTable[tempint1].dataRow[i].floatdata[6], ui.dataTable[tempint1].dataRow[i].floatdata[7], ui.dataTable[tempint1].dataRow[i].floatdata[8], 1f); //Primary colour
							Color c03 = new Color(ui.dataTable[tempint1].dataRow[i].floatdata[9], ui.dataTable[tempint1].dataRow[i].floatdata[10], ui.dataTable[tempint1].dataRow[i].floatdata[11], 1f); //Secondary Colour
							Color c04 = new Color(ui.dataTable[tempint1].dataRow[i].floatdata[12], ui.dataTable[tempint1].dataRow[i].floatdata[13], ui.dataTable[tempint1].dataRow[i].floatdata[14], 1f); //Tertiary colour

							ui.dataTable[tempint1].dataRow[i].textures[0] = GenerateTeamFlag(c01, c02, c03, c04, true);
						}
					}
				}

				//By default, select the user's team by default
				for (int i = 0; i < ui.dataTable[tempint1].numrows; i++)
				{
					// The user's team is selected by ID. Since the query returned only that team,
					// this lands on the row just loaded.
					if (ui.dataTable[tempint1].dataRow[i].intdata[0] == ui.userTeamID)
					{
						ui.dataTable[tempint1].selectedRow = i;
						break;
					}
				}
			}

			//Retrieve any existing transfer viewings
			tempString1 = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue FROM transferviewings WHERE viewingteamid = " + ui.userTeamID.ToString() + ";";
			if (ui.isLiveGame)
			{
				// Only viewings made by the user's team are loaded. A live game also reads the hi
				// and hf hash columns as tempAL2 indices 5 and 6, which are read below only under
				// the same isLiveGame check.
				tempString1 = "SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, hi, hf FROM transferviewings WHERE viewingteamid = " + ui.userTeamID.ToString() + ";";
			}
			tempAL1 = new System.Collections.ArrayList();
			tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);

			// Unlike the sections above, this slot is named and its row count reset even when the
			// query is empty. Later lookups by the name transferviewings therefore find it and see
			// zero rows.
			tempint1 = 4;
			ui.dataTable[tempint1].name = "transferviewings";
			ui.dataTable[tempint1].numrows = 0;
			ui.dataTable[tempint1].selectedRow = 0;
			if (tempAL1.Count > 0)
			{
				ui.dataTable[tempint1].numrows = tempAL1.Count;
				ui.dataTable[tempint1].selectedRow = 0;
				ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
				for (int i = 0; i < tempAL1.Count; i++)
				{
					tempAL2 = new System.Collections.ArrayList();
					tempAL2 = (System.Collections.ArrayList)tempAL1[i];
					// intdata holds: 0 player, 1 listing team, 2 viewing team, 3 the contract
					// option being edited, 4 the option as loaded, 5 the hash-mismatch flag.
					// floatdata holds: 0 the offer being edited, 1 the offer as loaded, 2 the
					// guide price.
					ui.dataTable[tempint1].dataRow[i].intdata = new int[6];
					ui.dataTable[tempint1].dataRow[i].floatdata = new float[3];
					ui.dataTable[tempint1].dataRow[i].stringdata = new string[2];
					ui.dataTable[tempint1].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAL2[0].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[1] = System.Convert.ToInt32(tempAL2[1].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[2] = System.Convert.ToInt32(tempAL2[2].ToString());
					ui.dataTable[tempint1].dataRow[i].intdata[3] = System.Convert.ToInt32(tempAL2[3].ToString());
					// The loaded copies in intdata[4] and floatdata[1] let the save step on
					// leaving the screen write back only the rows whose contract or offer changed.
					ui.dataTable[tempint1].dataRow[i].intdata[4] = ui.dataTable[tempint1].dataRow[i].intdata[3];
					ui.dataTable[tempint1].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempAL2[4].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[1] = ui.dataTable[tempint1].dataRow[i].floatdata[0];
					ui.dataTable[tempint1].dataRow[i].floatdata[2] = 1000; //Ie: very, very cheap. Calculated later on in this TransferMarket state

					ui.dataTable[tempint1].dataRow[i].stringdata[0] = string.Empty;
					ui.dataTable[tempint1].dataRow[i].stringdata[1] = string.Empty;
					// Outside a live game the hash strings stay empty and the flag stays 0, so
					// changed rows are saved with no hash work.
					ui.dataTable[tempint1].dataRow[i].intdata[5] = 0;

					if (ui.isLiveGame)
					{
						ui.dataTable[tempint1].dataRow[i].stringdata[0] = tempAL2[5].ToString();
						ui.dataTable[tempint1].dataRow[i].stringdata[1] = tempAL2[6].ToString();
						string recalcInitialHash = calcTransferViewingHash(ui.dataTable[tempint1].dataRow[i].intdata[0]
						                                                   , ui.dataTable[tempint1].dataRow[i].intdata[1]
						                                                   , ui.dataTable[tempint1].dataRow[i].intdata[2]);
						// A row is flagged when the hash recomputed from its player, listing team
						// and viewing team IDs equals neither hi nor hf. Flagged rows still save
						// their offer on exit, but their hf is not rewritten.
						if (recalcInitialHash != ui.dataTable[tempint1].dataRow[i].stringdata[0] && recalcInitialHash != ui.dataTable[tempint1].dataRow[i].stringdata[1])
						{
							ui.dataTable[tempint1].dataRow[i].intdata[5] = 1;
							Debug.Log("tamper transferviewing " + ui.dataTable[tempint1].dataRow[i].intdata[0]);
						}
					}
				}
			}

			//Retrieve the transfer listed players being viewed
			tempint1 = 0;
			// Player table slot 0 is cleared on every entry. selectedRow is -1 so that no row is
			// highlighted or expanded when there are no viewed players.
			ui.playerTable[tempint1].name = "playertabletransfer";
			ui.playerTable[tempint1].numPlayers = 0;
			ui.playerTable[tempint1].selectedRow = -1;

			tempint3 = -1;
			for (int i = 0; i < ui.dataTable.Length; i++)
			{
				if (ui.dataTable[i].name == "transferviewings")
				{
					tempint3 = i;
					break;
				}
			}

			if (ui.dataTable[tempint3].numrows > 0)
			{
				tempString1 = string.Empty;
				// The WHERE text is one equality per viewing, joined by OR. For player IDs 12 and
				// 40 it becomes "playerid = 12 OR playerid = 40 ", and the trailing space keeps
				// the ORDER BY that follows separate.
				for (int i = 0; i < ui.dataTable[tempint3].dataRow.Length; i++)
				{
					tempString1 = tempString1 + "playerid = " + ui.dataTable[tempint3].dataRow[i].intdata[0].ToString();
					if (i == ui.dataTable[tempint3].dataRow.Length - 1)
					{
						tempString1 = tempString1 + " ";
					}
					else
					{
						tempString1 = tempString1 + " OR ";
					}
				}

				// Players come back ordered by OVR descending, not in viewing order, so viewings
				// and players are matched by player ID from here on. This column order fixes each
				// tempAL2 index in the long read below, from 0 (playerid) to 278
				// (injuryweeksremaining).
				tempString1 = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE " + tempString1 + "ORDER BY ovr DESC;";
				tempAL1 = new System.Collections.ArrayList();
				tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);
				if (tempAL1.Count > 0)
				{
					// numPlayers counts only the players actually returned, which is fewer than
					// the viewings if a viewed player ID has no row in players.
					ui.playerTable[tempint1].numPlayers = tempAL1.Count;
					ui.playerTable[tempint1].players = new playerData[ui.playerTable[tempint1].numPlayers];
					// With rows present, the first player, the one with the highest OVR, is
					// selected and gets the expanded card on the first draw.
					ui.playerTable[tempint1].selectedRow = 0;
					for (int i = 0; i < ui.playerTable[tempint1].numPlayers; i++)
					{
						tempAL2 = new System.Collections.ArrayList();
						tempAL2 = (System.Collections.ArrayList)tempAL1[i];

						// Column 1 (teamid) is stored as leagueTeamID. It later decides whether
						// the listing team's city and name are fetched.
						ui.playerTable[tempint1].players[i].ID = System.Convert.ToInt32(tempAL2[0].ToString());
						ui.playerTable[tempint1].players[i].leagueTeamID = System.Convert.ToInt32(tempAL2[1].ToString());
						ui.playerTable[tempint1].players[i].firstname = tempAL2[2].ToString();
						ui.playerTable[tempint1].players[i].lastname = tempAL2[3].ToString();
						ui.playerTable[tempint1].players[i].trycelebration = System.Convert.ToInt32(tempAL2[4].ToString());
						// Columns 5 to 33 fill the current attributes, and columns 34 to 62 fill
						// the INIT copies in the same field order. For example, attributesInit.age
						// reads column 34 just as attributes.age reads column 5.
						ui.playerTable[tempint1].players[i].attributes.age = System.Convert.ToInt32(tempAL2[5].ToString());
						ui.playerTable[tempint1].players[i].attributes.height = System.Convert.ToSingle(tempAL2[6].ToString());
						ui.playerTable[tempint1].players[i].attributes.weight = System.Convert.ToSingle(tempAL2[7].ToString());
						ui.playerTable[tempint1].players[i].attributes.speed = System.Convert.ToSingle(tempAL2[8].ToString());
						ui.playerTable[tempint1].players[i].attributes.acceleration = System.Convert.ToSingle(tempAL2[9].ToString());
						ui.playerTable[tempint1].players[i].attributes.awareness = System.Convert.ToSingle(tempAL2[10].ToString());
						ui.playerTable[tempint1].players[i].attributes.discipline = System.Convert.ToSingle(tempAL2[11].ToString());
						ui.playerTable[tempint1].players[i].attributes.fitness = System.Convert.ToSingle(tempAL2[12].ToString());
						ui.playerTable[tempint1].players[i].attributes.tackling = System.Convert.ToSingle(tempAL2[13].ToString());
						ui.playerTable[tempint1].players[i].attributes.agility = System.Convert.ToSingle(tempAL2[14].ToString());
						ui.playerTable[tempint1].players[i].attributes.elusiveness = System.Convert.ToSingle(tempAL2[15].ToString());
						ui.playerTable[tempint1].players[i].attributes.fend = System.Convert.ToSingle(tempAL2[16].ToString());
						ui.playerTable[tempint1].players[i].attributes.breaktackle = System.Convert.ToSingle(tempAL2[17].ToString());
						ui.playerTable[tempint1].players[i].attributes.strength = System.Convert.ToSingle(tempAL2[18].ToString());
						ui.playerTable[tempint1].players[i].attributes.handling = System.Convert.ToSingle(tempAL2[19].ToString());
						ui.playerTable[tempint1].players[i].attributes.highball = System.Convert.ToSingle(tempAL2[20].ToString());
						ui.playerTable[tempint1].players[i].attributes.lineoutjumping = System.Convert.ToSingle(tempAL2[21].ToString());
						ui.playerTable[tempint1].players[i].attributes.lineoutthrow = System.Convert.ToSingle(tempAL2[22].ToString());
						ui.playerTable[tempint1].players[i].attributes.rucking = System.Convert.ToSingle(tempAL2[23].ToString());
						ui.playerTable[tempint1].players[i].attributes.scrummaging = System.Convert.ToSingle(tempAL2[24].ToString());
						ui.playerTable[tempint1].players[i].attributes.form = System.Convert.ToSingle(tempAL2[25].ToString());
						ui.playerTable[tempint1].players[i].attributes.passing = System.Convert.ToSingle(tempAL2[26].ToString());
						ui.playerTable[tempint1].players[i].attributes.kicking = System.Convert.ToSingle(tempAL2[27].ToString());
						ui.playerTable[tempint1].players[i].attributes.goalkicking = System.Convert.ToSingle(tempAL2[28].ToString());
						ui.playerTable[tempint1].players[i].attributes.finesse = System.Convert.ToSingle(tempAL2[29].ToString());
						ui.playerTable[tempint1].players[i].attributes.injury = System.Convert.ToSingle(tempAL2[30].ToString());
						ui.playerTable[tempint1].players[i].attributes.offloads = System.Convert.ToSingle(tempAL2[31].ToString());
						ui.playerTable[tempint1].players[i].attributes.bodyfat = System.Convert.ToSingle(tempAL2[32].ToString());
						ui.playerTable[tempint1].players[i].attributes.leadership = System.Convert.ToSingle(tempAL2[33].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.age = System.Convert.ToInt32(tempAL2[34].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.height = System.Convert.ToSingle(tempAL2[35].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.weight = System.Convert.ToSingle(tempAL2[36].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.speed = System.Convert.ToSingle(tempAL2[37].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.acceleration = System.Convert.ToSingle(tempAL2[38].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.awareness = System.Convert.ToSingle(tempAL2[39].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.discipline = System.Convert.ToSingle(tempAL2[40].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.fitness = System.Convert.ToSingle(tempAL2[41].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.tackling = System.Convert.ToSingle(tempAL2[42].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.agility = System.Convert.ToSingle(tempAL2[43].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.elusiveness = System.Convert.ToSingle(tempAL2[44].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.fend = System.Convert.ToSingle(tempAL2[45].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.breaktackle = System.Convert.ToSingle(tempAL2[46].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.strength = System.Convert.ToSingle(tempAL2[47].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.handling = System.Convert.ToSingle(tempAL2[48].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.highball = System.Convert.ToSingle(tempAL2[49].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.lineoutjumping = System.Convert.ToSingle(tempAL2[50].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.lineoutthrow = System.Convert.ToSingle(tempAL2[51].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.rucking = System.Convert.ToSingle(tempAL2[52].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.scrummaging = System.Convert.ToSingle(tempAL2[53].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.form = System.Convert.ToSingle(tempAL2[54].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.passing = System.Convert.ToSingle(tempAL2[55].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.kicking = System.Convert.ToSingle(tempAL2[56].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.goalkicking = System.Convert.ToSingle(tempAL2[57].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.finesse = System.Convert.ToSingle(tempAL2[58].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.injury = System.Convert.ToSingle(tempAL2[59].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.offloads = System.Convert.ToSingle(tempAL2[60].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.bodyfat = System.Convert.ToSingle(tempAL2[61].ToString());
						ui.playerTable[tempint1].players[i].attributesInit.leadership = System.Convert.ToSingle(tempAL2[62].ToString());
						// Columns 63 to 83 hold OVR, market value, country, retirement age,
						// position, contract and training settings, weekly pay, the transfer-list
						// flag and the eight role OVR values.
						ui.playerTable[tempint1].players[i].ovr = System.Convert.ToSingle(tempAL2[63].ToString());
						ui.playerTable[tempint1].players[i].emv = System.Convert.ToSingle(tempAL2[64].ToString());
						ui.playerTable[tempint1].players[i].country = tempAL2[65].ToString();
						ui.playerTable[tempint1].players[i].reitrementAge = System.Convert.ToInt32(tempAL2[66].ToString());
						ui.playerTable[tempint1].players[i].prefposID = System.Convert.ToInt32(tempAL2[67].ToString());
						ui.playerTable[tempint1].players[i].contractrenewsetting = System.Convert.ToInt32(tempAL2[68].ToString());
						ui.playerTable[tempint1].players[i].contractweeksremaining = System.Convert.ToInt32(tempAL2[69].ToString());
						ui.playerTable[tempint1].players[i].physicaltrainingsetting = System.Convert.ToInt32(tempAL2[70].ToString());
						ui.playerTable[tempint1].players[i].skilltrainingsetting = System.Convert.ToInt32(tempAL2[71].ToString());
						ui.playerTable[tempint1].players[i].focustrainingsetting = System.Convert.ToInt32(tempAL2[72].ToString());
						ui.playerTable[tempint1].players[i].weighttrainingsetting = System.Convert.ToInt32(tempAL2[73].ToString());
						ui.playerTable[tempint1].players[i].weeklypay = System.Convert.ToSingle(tempAL2[74].ToString());
						ui.playerTable[tempint1].players[i].listedfortransfer = System.Convert.ToInt32(tempAL2[75].ToString());
						ui.playerTable[tempint1].players[i].spaceAttackOVR = System.Convert.ToSingle(tempAL2[76].ToString());
						ui.playerTable[tempint1].players[i].powerAttackOVR = System.Convert.ToSingle(tempAL2[77].ToString());
						ui.playerTable[tempint1].players[i].defenseOVR = System.Convert.ToSingle(tempAL2[78].ToString());
						ui.playerTable[tempint1].players[i].playmakerOVR = System.Convert.ToSingle(tempAL2[79].ToString());
						ui.playerTable[tempint1].players[i].superbootOVR = System.Convert.ToSingle(tempAL2[80].ToString());
						ui.playerTable[tempint1].players[i].ruckOVR = System.Convert.ToSingle(tempAL2[81].ToString());
						ui.playerTable[tempint1].players[i].scrumOVR = System.Convert.ToSingle(tempAL2[82].ToString());
						ui.playerTable[tempint1].players[i].lineoutOVR = System.Convert.ToSingle(tempAL2[83].ToString());
						// Columns 84 to 101 fill the appearance fields.
						ui.playerTable[tempint1].players[i].appearance.skinColor = System.Convert.ToInt32(tempAL2[84].ToString());
						ui.playerTable[tempint1].players[i].appearance.baseNum = System.Convert.ToInt32(tempAL2[85].ToString());
						ui.playerTable[tempint1].players[i].appearance.face = System.Convert.ToInt32(tempAL2[86].ToString());
						ui.playerTable[tempint1].players[i].appearance.lips = System.Convert.ToInt32(tempAL2[87].ToString());
						ui.playerTable[tempint1].players[i].appearance.lipsPosVert = System.Convert.ToSingle(tempAL2[88].ToString());
						ui.playerTable[tempint1].players[i].appearance.ears = System.Convert.ToInt32(tempAL2[89].ToString());
						ui.playerTable[tempint1].players[i].appearance.eyeColor = System.Convert.ToInt32(tempAL2[90].ToString());
						ui.playerTable[tempint1].players[i].appearance.eyes = System.Convert.ToInt32(tempAL2[91].ToString());
						ui.playerTable[tempint1].players[i].appearance.eyesPosVert = System.Convert.ToSingle(tempAL2[92].ToString());
						ui.playerTable[tempint1].players[i].appearance.eyebrows = System.Convert.ToInt32(tempAL2[93].ToString());
						ui.playerTable[tempint1].players[i].appearance.nose = System.Convert.ToInt32(tempAL2[94].ToString());
						ui.playerTable[tempint1].players[i].appearance.nosePosVert = System.Convert.ToSingle(tempAL2[95].ToString());
						ui.playerTable[tempint1].players[i].appearance.hasHair = System.Convert.ToInt32(tempAL2[96].ToString());
						ui.playerTable[tempint1].players[i].appearance.hairColor = System.Convert.ToInt32(tempAL2[97].ToString());
						ui.playerTable[tempint1].players[i].appearance.hair = System.Convert.ToInt32(tempAL2[98].ToString());
						ui.playerTable[tempint1].players[i].appearance.wrinkles = System.Convert.ToInt32(tempAL2[99].ToString());
						ui.playerTable[tempint1].players[i].appearance.stubble = System.Convert.ToInt32(tempAL2[100].ToString());
						ui.playerTable[tempint1].players[i].appearance.beard = System.Convert.ToInt32(tempAL2[101].ToString());
						// Four blocks of 42 statistics columns follow: current season 102 to 143,
						// all seasons 144 to 185, international 186 to 227 and single-game highs
						// 228 to 269, each ending with PR. Most counters go through ToUInt16, so a
						// value outside 0 to 65535 throws an OverflowException. RM is read as
						// Int32 and PR as a float.
						ui.playerTable[tempint1].players[i].statsCurrSeason.P = System.Convert.ToUInt16(tempAL2[102].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.MIN = System.Convert.ToUInt16(tempAL2[103].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.CR = System.Convert.ToUInt16(tempAL2[104].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.RM = System.Convert.ToInt32(tempAL2[105].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.DB = System.Convert.ToUInt16(tempAL2[106].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.T = System.Convert.ToUInt16(tempAL2[107].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.TM = System.Convert.ToUInt16(tempAL2[108].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.TA = System.Convert.ToUInt16(tempAL2[109].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PO = System.Convert.ToUInt16(tempAL2[110].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PT = System.Convert.ToUInt16(tempAL2[111].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.IT = System.Convert.ToUInt16(tempAL2[112].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.FP = System.Convert.ToUInt16(tempAL2[113].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.O = System.Convert.ToUInt16(tempAL2[114].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.RJ = System.Convert.ToUInt16(tempAL2[115].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.RJQ = System.Convert.ToUInt16(tempAL2[116].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.TF = System.Convert.ToUInt16(tempAL2[117].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.TC = System.Convert.ToUInt16(tempAL2[118].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PF = System.Convert.ToUInt16(tempAL2[119].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PC = System.Convert.ToUInt16(tempAL2[120].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.HE = System.Convert.ToUInt16(tempAL2[121].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.CS = System.Convert.ToUInt16(tempAL2[122].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.CA = System.Convert.ToUInt16(tempAL2[123].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PS = System.Convert.ToUInt16(tempAL2[124].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PA = System.Convert.ToUInt16(tempAL2[125].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.DG = System.Convert.ToUInt16(tempAL2[126].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.TR = System.Convert.ToUInt16(tempAL2[127].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.A = System.Convert.ToUInt16(tempAL2[128].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PTS = System.Convert.ToUInt16(tempAL2[129].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LJA = System.Convert.ToUInt16(tempAL2[130].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LJD = System.Convert.ToUInt16(tempAL2[131].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LTA = System.Convert.ToUInt16(tempAL2[132].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LTD = System.Convert.ToUInt16(tempAL2[133].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LCA = System.Convert.ToUInt16(tempAL2[134].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LCD = System.Convert.ToUInt16(tempAL2[135].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LHA = System.Convert.ToUInt16(tempAL2[136].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LHD = System.Convert.ToUInt16(tempAL2[137].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LTO = System.Convert.ToUInt16(tempAL2[138].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.LT = System.Convert.ToUInt16(tempAL2[139].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.NS = System.Convert.ToUInt16(tempAL2[140].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.SPA = System.Convert.ToUInt16(tempAL2[141].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.SPD = System.Convert.ToUInt16(tempAL2[142].ToString());
						ui.playerTable[tempint1].players[i].statsCurrSeason.PR = System.Convert.ToSingle(tempAL2[143].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.P = System.Convert.ToUInt16(tempAL2[144].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.MIN = System.Convert.ToUInt16(tempAL2[145].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.CR = System.Convert.ToUInt16(tempAL2[146].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.RM = System.Convert.ToInt32(tempAL2[147].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.DB = System.Convert.ToUInt16(tempAL2[148].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.T = System.Convert.ToUInt16(tempAL2[149].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.TM = System.Convert.ToUInt16(tempAL2[150].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.TA = System.Convert.ToUInt16(tempAL2[151].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PO = System.Convert.ToUInt16(tempAL2[152].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PT = System.Convert.ToUInt16(tempAL2[153].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.IT = System.Convert.ToUInt16(tempAL2[154].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.FP = System.Convert.ToUInt16(tempAL2[155].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.O = System.Convert.ToUInt16(tempAL2[156].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.RJ = System.Convert.ToUInt16(tempAL2[157].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.RJQ = System.Convert.ToUInt16(tempAL2[158].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.TF = System.Convert.ToUInt16(tempAL2[159].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.TC = System.Convert.ToUInt16(tempAL2[160].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PF = System.Convert.ToUInt16(tempAL2[161].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PC = System.Convert.ToUInt16(tempAL2[162].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.HE = System.Convert.ToUInt16(tempAL2[163].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.CS = System.Convert.ToUInt16(tempAL2[164].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.CA = System.Convert.ToUInt16(tempAL2[165].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PS = System.Convert.ToUInt16(tempAL2[166].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PA = System.Convert.ToUInt16(tempAL2[167].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.DG = System.Convert.ToUInt16(tempAL2[168].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.TR = System.Convert.ToUInt16(tempAL2[169].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.A = System.Convert.ToUInt16(tempAL2[170].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PTS = System.Convert.ToUInt16(tempAL2[171].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LJA = System.Convert.ToUInt16(tempAL2[172].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LJD = System.Convert.ToUInt16(tempAL2[173].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LTA = System.Convert.ToUInt16(tempAL2[174].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LTD = System.Convert.ToUInt16(tempAL2[175].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LCA = System.Convert.ToUInt16(tempAL2[176].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LCD = System.Convert.ToUInt16(tempAL2[177].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LHA = System.Convert.ToUInt16(tempAL2[178].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LHD = System.Convert.ToUInt16(tempAL2[179].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LTO = System.Convert.ToUInt16(tempAL2[180].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.LT = System.Convert.ToUInt16(tempAL2[181].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.NS = System.Convert.ToUInt16(tempAL2[182].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.SPA = System.Convert.ToUInt16(tempAL2[183].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.SPD = System.Convert.ToUInt16(tempAL2[184].ToString());
						ui.playerTable[tempint1].players[i].statsAllSeasons.PR = System.Convert.ToSingle(tempAL2[185].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.P = System.Convert.ToUInt16(tempAL2[186].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.MIN = System.Convert.ToUInt16(tempAL2[187].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.CR = System.Convert.ToUInt16(tempAL2[188].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.RM = System.Convert.ToInt32(tempAL2[189].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.DB = System.Convert.ToUInt16(tempAL2[190].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.T = System.Convert.ToUInt16(tempAL2[191].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.TM = System.Convert.ToUInt16(tempAL2[192].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.TA = System.Convert.ToUInt16(tempAL2[193].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PO = System.Convert.ToUInt16(tempAL2[194].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PT = System.Convert.ToUInt16(tempAL2[195].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.IT = System.Convert.ToUInt16(tempAL2[196].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.FP = System.Convert.ToUInt16(tempAL2[197].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.O = System.Convert.ToUInt16(tempAL2[198].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.RJ = System.Convert.ToUInt16(tempAL2[199].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.RJQ = System.Convert.ToUInt16(tempAL2[200].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.TF = System.Convert.ToUInt16(tempAL2[201].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.TC = System.Convert.ToUInt16(tempAL2[202].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PF = System.Convert.ToUInt16(tempAL2[203].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PC = System.Convert.ToUInt16(tempAL2[204].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.HE = System.Convert.ToUInt16(tempAL2[205].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.CS = System.Convert.ToUInt16(tempAL2[206].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.CA = System.Convert.ToUInt16(tempAL2[207].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PS = System.Convert.ToUInt16(tempAL2[208].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PA = System.Convert.ToUInt16(tempAL2[209].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.DG = System.Convert.ToUInt16(tempAL2[210].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.TR = System.Convert.ToUInt16(tempAL2[211].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.A = System.Convert.ToUInt16(tempAL2[212].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PTS = System.Convert.ToUInt16(tempAL2[213].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LJA = System.Convert.ToUInt16(tempAL2[214].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LJD = System.Convert.ToUInt16(tempAL2[215].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LTA = System.Convert.ToUInt16(tempAL2[216].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LTD = System.Convert.ToUInt16(tempAL2[217].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LCA = System.Convert.ToUInt16(tempAL2[218].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LCD = System.Convert.ToUInt16(tempAL2[219].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LHA = System.Convert.ToUInt16(tempAL2[220].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LHD = System.Convert.ToUInt16(tempAL2[221].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LTO = System.Convert.ToUInt16(tempAL2[222].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.LT = System.Convert.ToUInt16(tempAL2[223].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.NS = System.Convert.ToUInt16(tempAL2[224].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.SPA = System.Convert.ToUInt16(tempAL2[225].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.SPD = System.Convert.ToUInt16(tempAL2[226].ToString());
						ui.playerTable[tempint1].players[i].statsInternational.PR = System.Convert.ToSingle(tempAL2[227].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.P = System.Convert.ToUInt16(tempAL2[228].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.MIN = System.Convert.ToUInt16(tempAL2[229].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.CR = System.Convert.ToUInt16(tempAL2[230].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.RM = System.Convert.ToInt32(tempAL2[231].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.DB = System.Convert.ToUInt16(tempAL2[232].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.T = System.Convert.ToUInt16(tempAL2[233].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.TM = System.Convert.ToUInt16(tempAL2[234].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.TA = System.Convert.ToUInt16(tempAL2[235].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PO = System.Convert.ToUInt16(tempAL2[236].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PT = System.Convert.ToUInt16(tempAL2[237].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.IT = System.Convert.ToUInt16(tempAL2[238].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.FP = System.Convert.ToUInt16(tempAL2[239].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.O = System.Convert.ToUInt16(tempAL2[240].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.RJ = System.Convert.ToUInt16(tempAL2[241].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.RJQ = System.Convert.ToUInt16(tempAL2[242].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.TF = System.Convert.ToUInt16(tempAL2[243].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.TC = System.Convert.ToUInt16(tempAL2[244].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PF = System.Convert.ToUInt16(tempAL2[245].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PC = System.Convert.ToUInt16(tempAL2[246].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.HE = System.Convert.ToUInt16(tempAL2[247].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.CS = System.Convert.ToUInt16(tempAL2[248].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.CA = System.Convert.ToUInt16(tempAL2[249].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PS = System.Convert.ToUInt16(tempAL2[250].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PA = System.Convert.ToUInt16(tempAL2[251].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.DG = System.Convert.ToUInt16(tempAL2[252].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.TR = System.Convert.ToUInt16(tempAL2[253].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.A = System.Convert.ToUInt16(tempAL2[254].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PTS = System.Convert.ToUInt16(tempAL2[255].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LJA = System.Convert.ToUInt16(tempAL2[256].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LJD = System.Convert.ToUInt16(tempAL2[257].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LTA = System.Convert.ToUInt16(tempAL2[258].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LTD = System.Convert.ToUInt16(tempAL2[259].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LCA = System.Convert.ToUInt16(tempAL2[260].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LCD = System.Convert.ToUInt16(tempAL2[261].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LHA = System.Convert.ToUInt16(tempAL2[262].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LHD = System.Convert.ToUInt16(tempAL2[263].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LTO = System.Convert.ToUInt16(tempAL2[264].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.LT = System.Convert.ToUInt16(tempAL2[265].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.NS = System.Convert.ToUInt16(tempAL2[266].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.SPA = System.Convert.ToUInt16(tempAL2[267].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.SPD = System.Convert.ToUInt16(tempAL2[268].ToString());
						ui.playerTable[tempint1].players[i].statsSingleGameHigh.PR = System.Convert.ToSingle(tempAL2[269].ToString());
						// Columns 270 to 278 close the row with the training fractions and
						// previous gains, the image file name and the injury type and weeks.
						ui.playerTable[tempint1].players[i].uniqueTrainingFracPhysAtt = System.Convert.ToSingle(tempAL2[270].ToString());
						ui.playerTable[tempint1].players[i].uniqueTrainingFracSkills = System.Convert.ToSingle(tempAL2[271].ToString());
						ui.playerTable[tempint1].players[i].physicalpreviousgain = System.Convert.ToSingle(tempAL2[272].ToString());
						ui.playerTable[tempint1].players[i].physicalpreviousgainSetting = System.Convert.ToInt32(tempAL2[273].ToString());
						ui.playerTable[tempint1].players[i].skillpreviousgain = System.Convert.ToSingle(tempAL2[274].ToString());
						ui.playerTable[tempint1].players[i].skillpreviousgainSetting = System.Convert.ToInt32(tempAL2[275].ToString());
						// player_image_file names a 150x150 image under Resources, which is used
						// as the avatar when it exists.
						ui.playerTable[tempint1].players[i].player_image_file = tempAL2[276].ToString();

						ui.playerTable[tempint1].players[i].injurytype = System.Convert.ToInt32(tempAL2[277].ToString());
						ui.playerTable[tempint1].players[i].injuryweeksremaining = System.Convert.ToSingle(tempAL2[278].ToString());

						//Following 10 besure to set a default value, otherwise, saving files may overwrite this field with null (which is bad, notably the player's overview tweaks to keep this field initialised)
						ui.playerTable[tempint1].players[i].tempintarray1 = new int[5];
						for (int j = 0; j < ui.playerTable[tempint1].players[i].tempintarray1.Length; j++)
						{
							ui.playerTable[tempint1].players[i].tempintarray1[j] = 0;
						}
						ui.playerTable[tempint1].players[i].tempintarray2 = new int[5];
						for (int j = 0; j < ui.playerTable[tempint1].players[i].tempintarray2.Length; j++)
						{
							ui.playerTable[tempint1].players[i].tempintarray2[j] = 0;
						}

						// City and name start empty. A player whose leagueTeamID is 0 or negative
						// keeps them empty, and the list then leaves out the Listed by label.
						ui.playerTable[tempint1].players[i].leagueteamcity = string.Empty;
						ui.playerTable[tempint1].players[i].leagueteamname = string.Empty;
						if (ui.playerTable[tempint1].players[i].leagueTeamID > 0)
						{
							// One extra query runs per player to fetch the listing team's city and
							// name, and only its first returned row is used.
							tempString1 = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[tempint1].players[i].leagueTeamID.ToString() + ";";
							System.Collections.ArrayList teamData = new System.Collections.ArrayList();
							teamData = ui.db.BasicQueryReturnArrayList(tempString1);

							if (teamData.Count > 0)
							{
								System.Collections.ArrayList tempTeamAL = new System.Collections.ArrayList();
								tempTeamAL = (System.Collections.ArrayList)teamData[0];
								ui.playerTable[tempint1].players[i].leagueteamcity = tempTeamAL[0].ToString();
								ui.playerTable[tempint1].players[i].leagueteamname = tempTeamAL[1].ToString();
							}
						}
					}

					//Set and retrieve selected player's avatar data now. It's important to note that this is a little costly.
					curravatar = null;
					// The avatar for the initially selected player is prepared now so the first
					// draw has it, and the row click handler repeats these steps when the
					// selection changes. The old avatar reference is dropped before unloading
					// unused assets so its texture can be released.
					Resources.UnloadUnusedAssets();
					// A stored image under playerimages/150x150 is used when it loads. Otherwise
					// an avatar texture is generated from the player's data.
					if (Resources.Load("playerimages/150x150/" + ui.playerTable[tempint1].players[ui.playerTable[tempint1].selectedRow].player_image_file) != null)
					{
						curravatar = (Resources.Load("playerimages/150x150/" + ui.playerTable[tempint1].players[ui.playerTable[tempint1].selectedRow].player_image_file)) as Texture2D;
					}
					else
					{
						curravatar = GenerateAvatarTexNew(ui.playerTable[tempint1].players[ui.playerTable[tempint1].selectedRow]);
					}
				}
			}

			//5. viewingteamoffercontract
			tempint1 = 5;
			// The contract options table is built in memory with five rows whose intdata[0] equals
			// the row index. Row 0 is No offer and rows 1 to 4 are the four contract option
			// strings, all passed through getLocalisedString. A viewing's intdata[3] is compared
			// against these values.
			ui.dataTable[tempint1].name = "viewingteamoffercontract";
			ui.dataTable[tempint1].numrows = 5;
			ui.dataTable[tempint1].selectedRow = 0;
			ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
			for (int i = 0; i < ui.dataTable[tempint1].numrows; i++)
			{
				ui.dataTable[tempint1].dataRow[i].intdata = new int[1];
				ui.dataTable[tempint1].dataRow[i].stringdata = new string[1];
				if (i == 0)
				{
					ui.dataTable[tempint1].dataRow[i].intdata[0] = 0;
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = getLocalisedString("No offer");
				}
				if (i == 1)
				{
					ui.dataTable[tempint1].dataRow[i].intdata[0] = 1;
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = getLocalisedString(ui.contractOptionString1);
				}
				if (i == 2)
				{
					ui.dataTable[tempint1].dataRow[i].intdata[0] = 2;
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = getLocalisedString(ui.contractOptionString2);
				}
				if (i == 3)
				{
					ui.dataTable[tempint1].dataRow[i].intdata[0] = 3;
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = getLocalisedString(ui.contractOptionString3);
				}
				if (i == 4)
				{
					ui.dataTable[tempint1].dataRow[i].intdata[0] = 4;
					ui.dataTable[tempint1].dataRow[i].stringdata[0] = getLocalisedString(ui.contractOptionString4);
				}
			}

			//7. Retrieve team market type factors. Note, these factors are used to calculate the price of players in the player transfer market. For example, a team with high
			//market factor will open to offering a higher price for players compared to one with a lower factor.
			tempString1 = "SELECT teamid, transfermarketfactor, freeagentmarketfactor FROM teams;";
			tempAL1 = new System.Collections.ArrayList();
			tempAL1 = ui.db.BasicQueryReturnArrayList(tempString1);

			// Factors for every team are loaded, because the guide price below needs the factor of
			// each viewing's listing team, whichever team that is.
			tempint1 = 6;
			ui.dataTable[tempint1].name = "teammarketfactors";
			ui.dataTable[tempint1].numrows = 0;
			ui.dataTable[tempint1].selectedRow = 0;
			if (tempAL1.Count > 0)
			{
				ui.dataTable[tempint1].numrows = tempAL1.Count;
				ui.dataTable[tempint1].dataRow = new tableRow[ui.dataTable[tempint1].numrows];
				for (int i = 0; i < tempAL1.Count; i++)
				{
					tempAL2 = new System.Collections.ArrayList();
					tempAL2 = (System.Collections.ArrayList)tempAL1[i];

					// Each factors row holds the team ID in intdata[0], the transfer market factor
					// in floatdata[0] and the free agent market factor in floatdata[1].
					ui.dataTable[tempint1].dataRow[i].intdata = new int[1];
					ui.dataTable[tempint1].dataRow[i].floatdata = new float[2];
					ui.dataTable[tempint1].dataRow[i].intdata[0] = System.Convert.ToInt32(tempAL2[0].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[0] = System.Convert.ToSingle(tempAL2[1].ToString());
					ui.dataTable[tempint1].dataRow[i].floatdata[1] = System.Convert.ToSingle(tempAL2[2].ToString());
				}
			}

			//Set the estimated offer value for every transfer listed player based on their market value and this game's current advertising event happenings.
			int indexTransferViewings = -1;
			// The three tables are found by name. The pricing step runs only if all three exist
			// and none of them is empty.
			for (int i = 0; i < ui.dataTable.Length; i++)
			{
				if (ui.dataTable[i].name == "transferviewings")
				{
					indexTransferViewings = i;
					break;
				}
			}
			int indexTeamMarkets = -1;
			for (int i = 0; i < ui.dataTable.Length; i++)
			{
				if (ui.dataTable[i].name == "teammarketfactors")
				{
					indexTeamMarkets = i;
					break;
				}
			}
			int playerPanelIndex = -1;
			for (int i = 0; i < ui.playerTable.Length; i++)
			{
				if (ui.playerTable[i].name == "playertabletransfer")
				{
					playerPanelIndex = i;
					break;
				}
			}
			if (indexTransferViewings >= 0 && indexTeamMarkets >= 0 && playerPanelIndex >= 0)
			{
				if (ui.dataTable[indexTransferViewings].numrows > 0 && ui.dataTable[indexTeamMarkets].numrows > 0 && ui.playerTable[playerPanelIndex].numPlayers > 0)
				{
					float tempfloat1;
					for (int i = 0; i < ui.dataTable[indexTransferViewings].numrows; i++)
					{
						// A listing team that is missing from the factors table leaves the factor
						// at 1.0.
						tempfloat1 = 1.0f;

						for (int j = 0; j < ui.dataTable[indexTeamMarkets].numrows; j++)
						{
							// The listing team (intdata[1]) supplies the transfer market factor.
							// For a listing team with factor 1.2, getOfferValue receives 1.2
							// together with the matching player.
							if (ui.dataTable[indexTeamMarkets].dataRow[j].intdata[0] == ui.dataTable[indexTransferViewings].dataRow[i].intdata[1])
							{
								tempfloat1 = ui.dataTable[indexTeamMarkets].dataRow[j].floatdata[0];
								break;
							}
						}
						for (int j = 0; j < ui.playerTable[playerPanelIndex].numPlayers; j++)
						{
							if (ui.playerTable[playerPanelIndex].players[j].ID == ui.dataTable[indexTransferViewings].dataRow[i].intdata[0])
							{
								// The guide price replaces the 1000 placeholder only for viewings
								// whose player the players query returned. Other viewings keep
								// 1000.
								ui.dataTable[indexTransferViewings].dataRow[i].floatdata[2] = getOfferValue(ui.playerTable[playerPanelIndex].players[j], tempfloat1);
								break;
							}
						}
					}
				}
			}

			// A forced collection after initialisation reclaims the many temporary ArrayLists
			// built above.
			System.GC.Collect();
		}

		// These lookups run on every call, because the initialisation block and its local indices
		// are skipped after the first call. Each index stays -1 when no table carries the name.
		int displayTableIndex = -1;
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "displayteams")
			{
				displayTableIndex = i;
				break;
			}
		}

		//Retrieve this state's required tables
		int indexTransferViewings2 = -1;
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "transferviewings")
			{
				indexTransferViewings2 = i;
				break;
			}
		}
		int indexPlayerPanelTransfer = -1;
		for (int i = 0; i < ui.playerTable.Length; i++)
		{
			if (ui.playerTable[i].name == "playertabletransfer")
			{
				indexPlayerPanelTransfer = i;
				break;
			}
		}
		int contractOptionsIndex = -1;
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "viewingteamoffercontract")
			{
				contractOptionsIndex = i;
				break;
			}
		}

		//Draw the actual Transfer Market state
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);

		Rect headerBar = new Rect();
		headerBar.width = bgTex1.width;
		headerBar.height = bgTex1.height;
		// The header texture is drawn at its native size, centred horizontally on ui.uiRect and
		// pinned to the top. For a 1000-wide uiRect at x 0 and a 600-wide texture, x is 200.
		headerBar.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * headerBar.width;
		headerBar.y = 0.0f;
		GUI.DrawTexture(headerBar, bgTex1);

		Rect guiActiveRect = ui.uiRect;
		// The scroll viewport stretches from uiRect.x to ui_design_width, so it can be wider than
		// uiRect itself.
		guiActiveRect.width = ui_design_width - ui.uiRect.x;
		// The content height passed here is the one measured at the end of the previous call, so
		// the scroll range matches the page as last drawn.
		ui.scrollViewVector = GUI.BeginScrollView(guiActiveRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle");

		// Each Draw helper takes the current y and returns the y just below what it drew.
		// ui.tempsingle carries that running position down the page.
		ui.tempsingle = DrawGameMenus(0.0f);

		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

		int tempint2 = 0;
		// The page header shows the team logo when one loaded, and otherwise the flag in
		// textures[0]. tempbool1 is true exactly when the flag is used, and it is passed on as the
		// last argument.
		if (ui.dataTable[displayTableIndex].dataRow[ui.dataTable[displayTableIndex].selectedRow].textures[1] != null)
		{
			tempint2 = 1;
		}
		bool tempbool1 = false;
		if (tempint2 == 0)
		{
			tempbool1 = true;
		}
		// The header's text combines the team city and name from stringdata 0 and 1 with the
		// localised Season label and ui.currSeasonNum.
		ui.tempsingle = DrawPageTitleHeader(ui.tempsingle, ref iconsTex[0], true
		                                    , getLocalisedString("Acquisition"), ref ui.dataTable[displayTableIndex].dataRow[ui.dataTable[displayTableIndex].selectedRow].textures[tempint2], true
		                                    , ui.dataTable[displayTableIndex].dataRow[ui.dataTable[displayTableIndex].selectedRow].stringdata[0] + " " + ui.dataTable[displayTableIndex].dataRow[ui.dataTable[displayTableIndex].selectedRow].stringdata[1], getLocalisedString("Season") + " " + ui.currSeasonNum.ToString()
		                                    , 9, false, tempbool1);

		ui.tempsingle = DrawHorizDividingLine(ui.tempsingle);

		//The main content for this state

		DrawMenuShine();

		//Header bar at this point in the UI draw.
		ui.temprect.y = ui.tempsingle;
		// A 35-pixel title bar with a 1-pixel red line along its bottom edge heads the player
		// list.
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
		// The caption label spans 200 pixels, starting 5 in from the left of the bar.
		GUI.Label(ui.temprect2, getLocalisedString("Transfer listed players"), "customStyle3");
		// temprect.y moves below the title bar, and the first list row starts from that position.
		ui.temprect.y = ui.temprect.y + ui.temprect.height;

		//Force a minimum number of rows to be drawn in the transfer market view.
		Rect fakeOrNormalRow = ui.temprect;
		fakeOrNormalRow.width = ui.uiRect.width;
		fakeOrNormalRow.height = 30;
		fakeOrNormalRow.x = ui.uiRect.x;
		Rect playerPanel;
		Rect playerPanelB;
		// At least 50 rows are drawn, so the list keeps its striped look when there are few
		// players. For 3 viewed players, rows 0 to 2 show players and rows 3 to 49 are empty
		// stripes.
		int rowsToDraw = ui.playerTable[indexPlayerPanelTransfer].numPlayers;
		if (rowsToDraw < 50)
		{
			rowsToDraw = 50;
		}
		for (int i = 0; i < rowsToDraw; i++)
		{
			// playerPanelDrawn records whether a card was drawn under this row, which decides how
			// far the next row moves down.
			bool playerPanelDrawn = false;
			float drawnPlayerCardHeight = 225;
			// Rows alternate between two background textures by odd and even index, and the
			// selected row gets an extra overlay on top.
			if (IsOdd(i))
			{
				GUI.DrawTexture(fakeOrNormalRow, genTex06);
			}
			else
			{
				GUI.DrawTexture(fakeOrNormalRow, genTex05);
			}
			if (i == ui.playerTable[indexPlayerPanelTransfer].selectedRow)
			{
				GUI.DrawTexture(fakeOrNormalRow, genTex22);
			}
			// Only rows with an index below numPlayers get text, a button and possibly a card. The
			// rest are background only.
			if (i < ui.playerTable[indexPlayerPanelTransfer].numPlayers)
			{
				if (i == ui.playerTable[indexPlayerPanelTransfer].selectedRow)
				{
					// A square marker sits on the selected row. It is 95% of the 30-pixel row
					// height, so 28.5 pixels, placed 4 pixels in from the left and centred
					// vertically.
					playerPanel = fakeOrNormalRow;
					playerPanel.height = 0.95f * playerPanel.height;
					playerPanel.width = playerPanel.height;
					playerPanel.x = playerPanel.x + 4;
					playerPanel.y = playerPanel.y + 0.5f * fakeOrNormalRow.height - 0.5f * playerPanel.height;
					GUI.DrawTexture(playerPanel, genTex16);
				}
				// Columns run left to right from x + 37. Each one advances by the previous width
				// plus _ABS_WEIGHT_TRAIN_EFFECT_RANGE, which serves here as the gap between
				// columns.
				playerPanel = fakeOrNormalRow;
				playerPanel.x = playerPanel.x + 37;
				playerPanel.width = 125;
				GUI.Label(playerPanel, ui.playerTable[indexPlayerPanelTransfer].players[i].firstname + " " + ui.playerTable[indexPlayerPanelTransfer].players[i].lastname, "customStyle6");

				playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerPanel.width = 52;
				GUI.Label(playerPanel, ui.playerTable[indexPlayerPanelTransfer].players[i].attributes.age.ToString() + " " + getLocalisedString("years"), "customStyle6");
				playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerPanel.width = 45;
				// Height and weight are rounded to whole numbers with the F0 format.
				GUI.Label(playerPanel, ui.playerTable[indexPlayerPanelTransfer].players[i].attributes.height.ToString("F0") + " cm", "customStyle6");
				playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerPanel.width = 37;
				GUI.Label(playerPanel, ui.playerTable[indexPlayerPanelTransfer].players[i].attributes.weight.ToString("F0") + " kg", "customStyle6");
				playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerPanel.width = 50;
				GUI.Label(playerPanel, getLocalisedString("OVR") + ": " + ui.playerTable[indexPlayerPanelTransfer].players[i].ovr.ToString("F0"), "customStyle6");
				// The injury icon slot is reserved 7.5 pixels after the OVR column even when no
				// icon is drawn, so the country flag keeps its place whether or not the player is
				// injured.
				playerPanel.x = playerPanel.x + playerPanel.width + 7.5f;
				playerPanel.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerPanelB = playerPanel;
				// Icons are square, _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT on each side, and
				// centred vertically in the row.
				playerPanelB.height = playerPanelB.width;
				playerPanelB.y = playerPanelB.y + 0.5f * playerPanel.height - 0.5f * playerPanelB.height;
				if (ui.playerTable[indexPlayerPanelTransfer].players[i].injurytype > 0)
				{
					GUI.DrawTexture(playerPanelB, medicIcon);
				}
				playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerPanel.width = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerPanelB = playerPanel;
				playerPanelB.height = playerPanelB.width;
				playerPanelB.y = playerPanelB.y + 0.5f * playerPanel.height - 0.5f * playerPanelB.height;
				// The country flag texture is looked up by the player's country string in
				// ui.countryFlagDictionary.
				GUI.DrawTexture(playerPanelB, ui.countryFlagDictionary[ui.playerTable[indexPlayerPanelTransfer].players[i].country]);

				// The Listed by label is drawn only when the listing team's city or name was
				// found. When it is skipped, the column position does not advance.
				if (ui.playerTable[indexPlayerPanelTransfer].players[i].leagueteamcity != string.Empty || ui.playerTable[indexPlayerPanelTransfer].players[i].leagueteamname != string.Empty)
				{
					playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					playerPanel.width = 175;
					GUI.Label(playerPanel, getLocalisedString("Listed by") + " " + ui.playerTable[indexPlayerPanelTransfer].players[i].leagueteamcity + " " + ui.playerTable[indexPlayerPanelTransfer].players[i].leagueteamname, "customStyle27");
				}

				//Is there a viewing on this player?
				int tempint3 = 0;
				// The viewing for this player is found by player ID. When none matches, tempint3
				// stays 0 and row 0 of the viewings table is used.
				for (int j = 0; j < ui.dataTable[indexTransferViewings2].numrows; j++)
				{
					if (ui.dataTable[indexTransferViewings2].dataRow[j].intdata[0] == ui.playerTable[indexPlayerPanelTransfer].players[i].ID)
					{
						tempint3 = j;
						break;
					}
				}
				bool viewingOptionChanged = false;
				// The status column shows Negotiating for any contract value other than 0, and the
				// option's own text, No offer, for 0.
				for (int j = 0; j < ui.dataTable[contractOptionsIndex].numrows; j++)
				{
					if (ui.dataTable[contractOptionsIndex].dataRow[j].intdata[0] == ui.dataTable[indexTransferViewings2].dataRow[tempint3].intdata[3])
					{
						viewingOptionChanged = true;
						playerPanel.x = playerPanel.x + playerPanel.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						playerPanel.width = 150;
						if (ui.dataTable[contractOptionsIndex].dataRow[j].intdata[0] != 0)
						{
							GUI.Label(playerPanel, getLocalisedString("Negotiating") + " ", "customStyle27");
						}
						else
						{
							GUI.Label(playerPanel, ui.dataTable[contractOptionsIndex].dataRow[j].stringdata[0], "customStyle27");
						}
						break;
					}
				}
				// A contract value that matches no option row is reset to the first option's
				// value, 0. That reset does not set livegameunsavedchanges, but it differs from
				// intdata[4] and so is written back on exit.
				if (!(viewingOptionChanged))
				{
					ui.dataTable[indexTransferViewings2].dataRow[tempint3].intdata[3] = ui.dataTable[contractOptionsIndex].dataRow[0].intdata[0];
				}

				//Draw section provides ability to click on every row to enable quick cycling between players and activate the respective player card
				if (GUI.Button(fakeOrNormalRow, GUIContent.none, "customStyle4"))
				{
					// An invisible button covers the whole row, so a click anywhere on it selects
					// that player. Because selectedRow is set before the card check below, the
					// clicked row can expand in the same pass.
					ui.playerTable[indexPlayerPanelTransfer].selectedRow = i; //Setting this property plays a role on how player data is set on the pitch when it is drawn next frame

					//Set and retrieve selected player's avatar data now. It's important to note that this is a little costly.
					curravatar = null;
					Resources.UnloadUnusedAssets();
					// This is the same avatar load as on entry: the stored 150x150 image first, a
					// generated texture otherwise.
					if (Resources.Load("playerimages/150x150/" + ui.playerTable[indexPlayerPanelTransfer].players[ui.playerTable[indexPlayerPanelTransfer].selectedRow].player_image_file) != null)
					{
						curravatar = (Resources.Load("playerimages/150x150/" + ui.playerTable[indexPlayerPanelTransfer].players[ui.playerTable[indexPlayerPanelTransfer].selectedRow].player_image_file)) as Texture2D;
					}
					else
					{
						curravatar = GenerateAvatarTexNew(ui.playerTable[indexPlayerPanelTransfer].players[ui.playerTable[indexPlayerPanelTransfer].selectedRow]);
					}
				}

				//Draw information for this player below when he or she is the selected index from amongst other players.
				if (i == ui.playerTable[indexPlayerPanelTransfer].selectedRow)
				{
					playerPanelDrawn = true;
					// DrawPlayerCard draws just below this row and returns the card's rect. Its
					// height later pushes the following rows down, and the offer panel is placed
					// relative to it.
					ui.playerCardDrawnAtRect = DrawPlayerCard(fakeOrNormalRow.y + fakeOrNormalRow.height, ui.uiRect.x, ref ui.playerTable[indexPlayerPanelTransfer].players[ui.playerTable[indexPlayerPanelTransfer].selectedRow]
					                                          , ui.flipPlayerCard, ui.canflipPlayerCard
					                                          , true, false);
					drawnPlayerCardHeight = ui.playerCardDrawnAtRect.height;

					Rect panelForOffer;
					panelForOffer = new Rect();
					// The offer panel is 265 wide and right-aligned inside the card with a gap of
					// _ABS_WEIGHT_TRAIN_EFFECT_RANGE. It is shorter than the card by
					// _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT.
					panelForOffer.width = 265;
					panelForOffer.height = ui.playerCardDrawnAtRect.height - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
					panelForOffer.x = ui.playerCardDrawnAtRect.x + ui.playerCardDrawnAtRect.width - panelForOffer.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					panelForOffer.y = ui.playerCardDrawnAtRect.y + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
					GUI.DrawTexture(panelForOffer, blackTex);

					//Optional 1 pixel border for panel off to the right
					Rect borderLine = panelForOffer;
					// The top and bottom borders are 1-pixel strips of the panel rect, followed by
					// the left and right edges.
					borderLine.height = 1;
					GUI.DrawTexture(borderLine, whiteTex);
					borderLine.y = panelForOffer.y + panelForOffer.height - borderLine.height;
					GUI.DrawTexture(borderLine, whiteTex);
					borderLine = panelForOffer;
					borderLine.width = 1;
					GUI.DrawTexture(borderLine, whiteTex);
					borderLine.x = panelForOffer.x + panelForOffer.width - borderLine.width;
					GUI.DrawTexture(borderLine, whiteTex);

					//Header bar for the popup
					borderLine = panelForOffer;
					// A 22-pixel header strip with its own 1-pixel white outline holds the Offer
					// caption.
					borderLine.height = 22;
					GUI.DrawTexture(borderLine, genTex02);
					Rect borderLine2 = borderLine;
					borderLine2.height = 1;
					GUI.DrawTexture(borderLine2, whiteTex);
					borderLine2.y = borderLine.y + borderLine.height - borderLine2.height;
					GUI.DrawTexture(borderLine2, whiteTex);
					borderLine2 = borderLine;
					borderLine2.width = 1;
					GUI.DrawTexture(borderLine2, whiteTex);
					borderLine2.x = borderLine.x + borderLine.width - borderLine2.width;
					GUI.DrawTexture(borderLine2, whiteTex);

					//Contract option on offer here.
					if (contractOptionsIndex >= 0)
					{
						// The options list selection is synced to this viewing's stored contract
						// value on each draw, so it shows the value after any reset above.
						for (int j = 0; j < ui.dataTable[contractOptionsIndex].numrows; j++)
						{
							if (ui.dataTable[contractOptionsIndex].dataRow[j].intdata[0] == ui.dataTable[indexTransferViewings2].dataRow[tempint3].intdata[3])
							{
								ui.dataTable[contractOptionsIndex].selectedRow = j;
								break;
							}
						}

						borderLine2 = borderLine;
						borderLine2.x = borderLine2.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						// The caption reads Offer - followed by the selected option's localised
						// text.
						GUI.Label(borderLine2, getLocalisedString("Offer") + " - " + ui.dataTable[contractOptionsIndex].dataRow[ui.dataTable[contractOptionsIndex].selectedRow].stringdata[0], "customStyle6");

						//Table detailing the offering options for the user's options.
						borderLine.y = panelForOffer.y + borderLine.height;
						// The option list gets 85% of the height left under the header and 85% of
						// the panel width, centred both ways. For a 200-high panel that leaves
						// 178, giving a 151.3-high list with 13.35 of space above it.
						float tempfloat22 = panelForOffer.y + panelForOffer.height - borderLine.y;
						borderLine.height = 0.85f * tempfloat22;
						borderLine.y = borderLine.y + 0.5f * (tempfloat22 - borderLine.height);
						borderLine.width = 0.85f * borderLine.width;
						borderLine.x = panelForOffer.x + 0.5f * panelForOffer.width - 0.5f * borderLine.width;
						borderLine2 = borderLine;
						borderLine2.height = 21;
						// Each option button is 21 pixels high, inset 5 from the list's left edge,
						// and narrowed by the scroll bar width.
						borderLine2.width = borderLine.width - ui.scrollBarwidth;
						borderLine2.x = borderLine.x + 5;
						// The scroll view uses the content rect computed at the end of the
						// previous draw, since the content size is only known after the buttons
						// are laid out.
						ui.dataTable[contractOptionsIndex].scrollViewVector = GUI.BeginScrollView(borderLine, ui.dataTable[contractOptionsIndex].scrollViewVector, ui.dataTable[contractOptionsIndex].totConentRect);
						for (int j = 0; j < ui.dataTable[contractOptionsIndex].dataRow.Length; j++)
						{
							// The selected option is drawn with customStyle28 and the others with
							// customStyle7.
							if (j == ui.dataTable[contractOptionsIndex].selectedRow)
							{
								ui.tempStyleString = "customStyle28";
							}
							else
							{
								ui.tempStyleString = "customStyle7";
							}
							// Choosing an option writes its value into the viewing's intdata[3]
							// and sets livegameunsavedchanges. The database is not touched until
							// the state changes.
							if (GUI.Button(borderLine2, ui.dataTable[contractOptionsIndex].dataRow[j].stringdata[0], ui.tempStyleString))
							{
								ui.livegameunsavedchanges = 1;
								ui.dataTable[contractOptionsIndex].selectedRow = j;
								ui.dataTable[indexTransferViewings2].dataRow[tempint3].intdata[3] = ui.dataTable[contractOptionsIndex].dataRow[j].intdata[0];
							}
							borderLine2.y = borderLine2.y + borderLine2.height;
						}
						// The content height is the stacked button height plus 5, so five 21-pixel
						// options give 110.
						ui.dataTable[contractOptionsIndex].totConentRect = borderLine;
						ui.dataTable[contractOptionsIndex].totConentRect.height = borderLine2.y - borderLine.y + 5;
						ui.dataTable[contractOptionsIndex].totConentRect.width = ui.dataTable[contractOptionsIndex].totConentRect.width - ui.scrollBarwidth - 5;
						GUI.EndScrollView();

						//Offering value (and guide price) for the user's team in the current game.
						borderLine2 = panelForOffer;
						borderLine2.x = borderLine.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						// The fee controls sit a fixed 175 pixels below the panel top, whatever
						// the list height.
						borderLine2.y = borderLine2.y + 175;
						borderLine2.width = 175;
						borderLine2.height = 21;
						GUI.Label(borderLine2, getLocalisedString("Transfer fee offer") + ": ", "customStyle6");
						borderLine2.y = borderLine2.y + borderLine2.height + 5;
						borderLine2.width = 100;
						// The offer from before this call's edit is kept to detect a change of at
						// least 1 below.
						float tempfloat1 = ui.dataTable[indexTransferViewings2].dataRow[tempint3].floatdata[0];
						// The text field is fed the offer formatted with no decimals, and its
						// result is reparsed on every call. The stored offer is rebuilt from the
						// field text each time.
						string offerText = floatToCurrencyString(ui.dataTable[indexTransferViewings2].dataRow[tempint3].floatdata[0], 0);
						offerText = GUI.TextField(borderLine2, offerText, "customStyle18"); //Transfer fee offer text box
						// Every character that is not a digit is removed, both from what the user
						// types and from the formatted text, decimal points included. Offers are
						// therefore whole numbers.
						offerText = System.Text.RegularExpressions.Regex.Replace(offerText, "[^0-9]", string.Empty); //Produces only number counterparts after removing any nasty characters input by user.
						// At most 8 digits are kept, which caps the offer at 99,999,999. As a
						// float that value is stored as 100,000,000.
						if (offerText.Length > 8)
						{
							offerText = offerText.Substring(0, 8); //keep string short and sweet to avoid software break down.
						}
						// Trace of the cleanup: an empty field becomes "0". "0075" is trimmed to
						// "75". "000" is trimmed to an empty string and then reset to "0".
						if (offerText.Length <= 0)
						{
							offerText = "0";
						}
						if (offerText.Length > 1)
						{
							offerText = offerText.TrimStart('0');
						}
						if (offerText.TrimStart('0') == string.Empty)
						{
							offerText = "0";
						}
						// Only digits remain at this point, so the parse gets a plain integer
						// string, and the double is narrowed to float when stored.
						ui.dataTable[indexTransferViewings2].dataRow[tempint3].floatdata[0] = (float)double.Parse(offerText, System.Globalization.NumberStyles.AllowDecimalPoint);
						// Only a difference of at least 1 marks unsaved changes, so float rounding
						// in the reparse does not set the flag by itself.
						if (Mathf.Abs(ui.dataTable[indexTransferViewings2].dataRow[tempint3].floatdata[0] - tempfloat1) >= 1.0f)
						{
							ui.livegameunsavedchanges = 1;
						}
						borderLine2.y = borderLine2.y + borderLine2.height + 5;
						borderLine2.width = 175;
						// The guide price is the getOfferValue result from initialisation, or 1000
						// if the player was not matched, shown with no decimals.
						GUI.Label(borderLine2, getLocalisedString("Guide price") + ": " + floatToCurrencyString(ui.dataTable[indexTransferViewings2].dataRow[tempint3].floatdata[2], 0), "customStyle6");
					}

					// A red line across the full UI width marks the bottom of the expanded card.
					borderLine = ui.playerCardDrawnAtRect;
					borderLine.height = 1;
					borderLine.y = borderLine.y + ui.playerCardDrawnAtRect.height - borderLine.height;
					borderLine.width = ui.uiRect.width;
					GUI.DrawTexture(borderLine, redTex);
				}
			}
			// Every row, filler or not, gets a 1-pixel red line along its bottom.
			playerPanel = fakeOrNormalRow;
			playerPanel.height = 1;
			playerPanel.y = fakeOrNormalRow.y + fakeOrNormalRow.height - playerPanel.height;
			GUI.DrawTexture(playerPanel, redTex);

			//Player details drawn or not shift lower
			if (!(playerPanelDrawn))
			{
				// The next row starts below this one, plus the card height when a card was drawn
				// under it.
				fakeOrNormalRow.y = fakeOrNormalRow.y + fakeOrNormalRow.height;
			}
			else
			{
				fakeOrNormalRow.y = fakeOrNormalRow.y + fakeOrNormalRow.height + drawnPlayerCardHeight;
			}
		}
		//End transfer market buy screen

		//Must be called at end of UI switch (for aesthetic considerations
		ui.temprect.y = fakeOrNormalRow.y; //Gets really deep
		// The bottom of the last row becomes the content height before the footer adds its own
		// height.
		ui.uiTotContentRect.height = ui.temprect.y;

		//Standard footer for all UI states - attempt to keep similar look and feel from state to state
		ui.uiTotContentRect.height = DrawFooter(ui.uiTotContentRect.height);
		// The footer shine is drawn 72.75 pixels above the final content bottom.
		DrawFooterShine(ui.uiTotContentRect.height - 72.75f);

		GUI.EndScrollView();

		//Below handles UI state transition logic. Gets called at every iteration of interface
		if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested)
		{
			// This runs after drawing. Either a state change or a custom popup request leads into
			// the save below, but nothing happens while a popup dialogue is already open.
			if (!(ui.popupDialogueEnabled))
			{
				// The state switches and initialiseState is raised, so the next state's own
				// initialisation runs on its first call.
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				string sqlFinanceCommand = string.Empty;
				System.Collections.ArrayList queryResult = new System.Collections.ArrayList();

				int indexTransferViewings3 = -1;
				for (int i = 0; i < ui.dataTable.Length; i++)
				{
					if (ui.dataTable[i].name == "transferviewings")
					{
						indexTransferViewings3 = i;
						break;
					}
				}
				// All updates run inside one transaction, which CommitTransaction closes after the
				// loop.
				if (indexTransferViewings3 > -1)
				{
					ui.db.BeginTransaction();
					for (int i = 0; i < ui.dataTable[indexTransferViewings3].numrows; i++)
					{
						// Only rows whose contract option or offer differs from the value loaded
						// on entry are written. For example, an offer changed from 50000 to 62000
						// is saved, while a row left as loaded is skipped.
						if (ui.dataTable[indexTransferViewings3].dataRow[i].intdata[3] != ui.dataTable[indexTransferViewings3].dataRow[i].intdata[4] || ui.dataTable[indexTransferViewings3].dataRow[i].floatdata[0] != ui.dataTable[indexTransferViewings3].dataRow[i].floatdata[1])
						{
							// The offer is formatted with the invariant culture, so the SQL uses a
							// dot as the decimal separator whatever the system locale. The row is
							// identified by its player, listing team and viewing team IDs
							// together.
							sqlFinanceCommand = "UPDATE transferviewings SET viewingteamoffercontract = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[3].ToString() + ", viewingteamoffervalue = " + ui.dataTable[indexTransferViewings3].dataRow[i].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[2].ToString() + ";";
							queryResult = new System.Collections.ArrayList();
							queryResult = ui.db.BasicQueryReturnArrayList(sqlFinanceCommand);
							// In a live game, a row not flagged at load time has hf rewritten with
							// a hash of the same three IDs after its update. Flagged rows keep
							// their stored hashes.
							if (ui.isLiveGame && ui.dataTable[indexTransferViewings3].dataRow[i].intdata[5] == 0)
							{
								string newInitialHash = calcTransferViewingHash(ui.dataTable[indexTransferViewings3].dataRow[i].intdata[0]
								                                           , ui.dataTable[indexTransferViewings3].dataRow[i].intdata[1]
								                                           , ui.dataTable[indexTransferViewings3].dataRow[i].intdata[2]);
								sqlFinanceCommand = "UPDATE transferviewings SET hf = '" + newInitialHash + "' WHERE playerid = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[0].ToString() + " AND listingteamid = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[1].ToString() + " AND viewingteamid = " + ui.dataTable[indexTransferViewings3].dataRow[i].intdata[2].ToString() + ";";
								queryResult = ui.db.BasicQueryReturnArrayList(sqlFinanceCommand);
							}
						}
					}
					ui.db.CommitTransaction();
				}


				if (ui.inGameCustPopUpRequested)
				{
					// A popup request is consumed here: the dialogue is switched on with popup ID
					// 37, its timer is restarted and popup initialisation is requested.
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0.0f;
					ui.initialiseState = false; //MUST be set to false again, otherwise when user returns, will reinitialise state and can lead to odd inherent cached behaviour in ui.
				}
			}
		}
	}
}

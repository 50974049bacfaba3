/*
 * Builds the data tables behind the roster customisation popup and keeps its 3D jersey preview and
 * team flag in step with the current selection. After ui.initialisePopUp is raised,
 * DrawCustomisationPopup runs SQL queries against ui.db and fills fixed slots of ui.popupDataTable
 * and ui.popupPlayerTable[0]. It then links those tables to each other by id, localises the
 * popup's labels and shows it. Slot order matters: team rows read names from slots 0–2, and the
 * coaches pass writes into team rows. Whenever ui.popupUpdate3DTextures is set and the cooldown
 * timer has reached zero, it regenerates the selected team's jersey texture and flag.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Security.Cryptography;
using UnityEngine.UI;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Each call does nothing unless ui.initialisePopUp or ui.popupUpdate3DTextures is set. The
	/// first branch rebuilds every popup table in one pass, and the second refreshes preview
	/// textures. Both can run in the same call, because choosing the initial jersey raises
	/// ui.popupUpdate3DTextures before the second check is reached. Slots 0–13 of ui.popupDataTable
	/// and slot 0 of ui.popupPlayerTable are indexed directly, so those arrays must be at least
	/// that long before the first rebuild.
	/// </summary>
	void DrawCustomisationPopup()
	{
		// ui.initialisePopUp is cleared inside this block. Later calls skip the rebuild, and any
		// changes held in the tables stay, until the flag is raised again.
		if (ui.initialisePopUp)
		{
			// This call comes before any query in the rebuild, so every SELECT below sees the
			// database as makeGameCompatable leaves it.
			makeGameCompatable();
			// This flag is raised for other code to act on; this method only sets it and never
			// reads it.
			ui.forceCustAvatarUpdate = true;
			ui.initialisePopUp = false;
			// popupIteration restarts at zero on every rebuild; this method only resets it.
			ui.popupIteration = 0;
			int iTable;
			int i;
// --- 0 - allcomps ---
			string str = "SELECT leagueID, name FROM leaguedetials;";
			// Each database-backed slot follows the same pattern. A query runs through ui.db, and
			// only if it returns rows is the slot named, dataRow sized to the row count,
			// selectedRow reset and each result row copied into intdata, floatdata or stringdata
			// by column position. Each result row is itself an ArrayList of column values. When a
			// query returns nothing, the slot keeps whatever it held from an earlier rebuild.
			ArrayList tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			ArrayList tempList;
			if (tableList.Count > 0)
			{
				// Slot 0, allcomps: intdata[0] is the leagueID, intdata[1] is set to 1 for every
				// row, and stringdata[0] is the competition name.
				iTable = 0;
				ui.popupDataTable[iTable].name = "allcomps";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[2];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
					// Each value goes through ToString before conversion, so a column that does
					// not parse as a number throws a FormatException here and stops the rebuild
					// part-way.
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[1] = 1;
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[1].ToString();
				}
				// The default competition is the first row whose leagueID is 1. If no league has
				// that id, selectedRow stays at 0, the first row returned. The teams slot later
				// starts its selection on this competition.
				for (i = 0; i < ui.popupDataTable[iTable].numrows; i++)
				{
					if (ui.popupDataTable[iTable].dataRow[i].intdata[0] == 1)
					{
						ui.popupDataTable[iTable].selectedRow = i;
						break;
					}
				}
			}
// --- 1 - allconferences ---
			str = "SELECT leagueID, conferenceID, name FROM conferencenames;";
			// Slot 1, allconferences: intdata[0] is the leagueID, intdata[1] the conferenceID and
			// stringdata[0] the name. Team lookups below match on both ids, so the same
			// conferenceID can appear under different leagues.
			tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				iTable = 1;
				ui.popupDataTable[iTable].name = "allconferences";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[2];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[1] = Convert.ToInt32(tempList[1].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[2].ToString();
				}
			}
// --- 2 - alldivisions ---
			str = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
			tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				// Slot 2, alldivisions: intdata[0..2] hold the league, conference and division
				// ids, and stringdata[0] the name. A division is identified only by all three ids
				// together.
				iTable = 2;
				ui.popupDataTable[iTable].name = "alldivisions";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[3];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[1] = Convert.ToInt32(tempList[1].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[2] = Convert.ToInt32(tempList[2].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[3].ToString();
				}
			}
//need to jsut query all teams and then dole them out to the table entries as required. 
// --- 3 - displayteams ---
			str = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, nutrition_level, team_logo_file FROM teams ORDER BY leagueID, conferenceID, divisionID;";
			// Slot 3, displayteams. The query orders rows by league, then conference, then
			// division, so teams of one division sit next to each other. The default team
			// selection below lands on the first team in that order.
			tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				iTable = 3;
				ui.popupDataTable[iTable].name = "displayteams";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				// dataRow is replaced with new rows, so team data from an earlier rebuild is
				// discarded once this query returns rows.
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					// Team row ints, by query column: [0..3] teamid and the
					// league/conference/division ids, [4..11] the eight levels from stad_level to
					// marketing_level, [12] the competition flag, [13] coachid, [14] flagstyle,
					// [15] flagfromfile and [16] nutrition_level. The flag code below and the
					// refresh branch read these slots by index.
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[17];
					// Team row floats: [0..4] are the five ovr ratings in query order, [5] is
					// init_funds, and [6..14] are the flag's primary, secondary and tertiary RGB
					// components.
					ui.popupDataTable[iTable].dataRow[i].floatdata = new float[15];
					// Team row strings: [0] city, [1] team name, [2] funds as currency text,
					// [3..5] league, conference and division names, [6] country, [7..8] coach
					// first name and surname, [9] flag file name, [10] logo file name. Slots 3–5
					// and 7–8 start empty and are filled by lookups; 7 and 8 are filled only after
					// the coaches slot is built.
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[11];
					// textures[0] holds the team flag, either loaded from a file or generated
					// below. textures[1] holds the logo from Resources and stays null when no logo
					// asset is found.
					ui.popupDataTable[iTable].dataRow[i].textures = new Texture2D[2];
					for (int j = 0; j < ui.popupDataTable[iTable].dataRow[i].textures.Length; j++)
					{
						ui.popupDataTable[iTable].dataRow[i].textures[j] = null;
						Resources.UnloadUnusedAssets();
					}
					// Columns 4–6 (city, name and funds) are read further down as text and as a
					// float. That is why the int copies jump from column 3 straight to column 7.
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[1] = Convert.ToInt32(tempList[1].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[2] = Convert.ToInt32(tempList[2].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[3] = Convert.ToInt32(tempList[3].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[4] = Convert.ToInt32(tempList[7].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[5] = Convert.ToInt32(tempList[8].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[6] = Convert.ToInt32(tempList[9].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[7] = Convert.ToInt32(tempList[10].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[8] = Convert.ToInt32(tempList[11].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[9] = Convert.ToInt32(tempList[12].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[10] = Convert.ToInt32(tempList[13].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[11] = Convert.ToInt32(tempList[14].ToString());
					// nutrition_level is column 34 and team_logo_file is column 35, the last
					// column of the query. The logo name is stored first because the Resources
					// lookup that follows needs it.
					ui.popupDataTable[iTable].dataRow[i].intdata[16] = Convert.ToInt32(tempList[34].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[10] = tempList[35].ToString();
					// Logos are looked up by file name under the teamlogos/ Resources folder. If
					// no asset is found, or the asset is not a Texture2D, the as cast yields null
					// and textures[1] stays null, so code that shows logos must cope with a
					// missing one.
					if (Resources.Load("teamlogos/" + ui.popupDataTable[iTable].dataRow[i].stringdata[10]) != null)
					{
						ui.popupDataTable[iTable].dataRow[i].textures[1] = (Resources.Load("teamlogos/" + ui.popupDataTable[iTable].dataRow[i].stringdata[10]) as Texture2D);
					}
					// coachid goes to intdata[13], flagstyle to [14] and flagfromfile to [15]. The
					// flag code below uses intdata[15] to decide whether the flag comes from an
					// image file.
					ui.popupDataTable[iTable].dataRow[i].intdata[13] = Convert.ToInt32(tempList[21].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[14] = Convert.ToInt32(tempList[22].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[15] = Convert.ToInt32(tempList[23].ToString());
					// This is a starting value only; the competition lookup further down always
					// overwrites intdata[12].
					ui.popupDataTable[iTable].dataRow[i].intdata[12] = 1;
					ui.popupDataTable[iTable].dataRow[i].floatdata[0] = Convert.ToSingle(tempList[15].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[1] = Convert.ToSingle(tempList[16].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[2] = Convert.ToSingle(tempList[17].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[3] = Convert.ToSingle(tempList[18].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[4] = Convert.ToSingle(tempList[19].ToString());
					// init_funds is kept twice: as a number in floatdata[5] and as currency text
					// in stringdata[2]. The float is the numeric source, and the text is a
					// formatted copy.
					ui.popupDataTable[iTable].dataRow[i].floatdata[5] = Convert.ToSingle(tempList[6].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[6] = Convert.ToSingle(tempList[25].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[7] = Convert.ToSingle(tempList[26].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[8] = Convert.ToSingle(tempList[27].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[9] = Convert.ToSingle(tempList[28].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[10] = Convert.ToSingle(tempList[29].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[11] = Convert.ToSingle(tempList[30].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[12] = Convert.ToSingle(tempList[31].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[13] = Convert.ToSingle(tempList[32].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[14] = Convert.ToSingle(tempList[33].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[4].ToString();
					ui.popupDataTable[iTable].dataRow[i].stringdata[1] = tempList[5].ToString();
					Single tempCash = Convert.ToSingle(tempList[6].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[2] = floatToCurrencyString(tempCash, 2);
					// Fields filled by later lookups start as empty strings. A lookup that finds
					// no match therefore leaves empty text rather than null.
					ui.popupDataTable[iTable].dataRow[i].stringdata[3] = string.Empty;
					ui.popupDataTable[iTable].dataRow[i].stringdata[4] = string.Empty;
					ui.popupDataTable[iTable].dataRow[i].stringdata[5] = string.Empty;
					ui.popupDataTable[iTable].dataRow[i].stringdata[6] = tempList[20].ToString();
					ui.popupDataTable[iTable].dataRow[i].stringdata[7] = string.Empty;
					ui.popupDataTable[iTable].dataRow[i].stringdata[8] = string.Empty;
					ui.popupDataTable[iTable].dataRow[i].stringdata[9] = tempList[24].ToString();
					// Name lookups into slots 0–2 use linear scans that take the first match. For
					// the league name, that is the first allcomps row whose leagueID equals the
					// team's leagueID; if none matches, stringdata[3] stays empty. These scans
					// depend on slots 0–2 having been filled before this point.
					int tempIndex = 0;
					for (int j = 0; j < ui.popupDataTable[tempIndex].numrows; j++)
					{
						if (ui.popupDataTable[tempIndex].dataRow[j].intdata[0] == ui.popupDataTable[iTable].dataRow[i].intdata[1])
						{
							ui.popupDataTable[iTable].dataRow[i].stringdata[3] = ui.popupDataTable[tempIndex].dataRow[j].stringdata[0];
							break;
						}
					}
					// The conference name needs both the league and conference ids to match. For
					// example, a team in league 2, conference 1 takes the name from the row (2,
					// 1), not from (1, 1).
					tempIndex = 1;
					for (int j = 0; j < ui.popupDataTable[tempIndex].numrows; j++)
					{
						if (ui.popupDataTable[tempIndex].dataRow[j].intdata[0] == ui.popupDataTable[iTable].dataRow[i].intdata[1] && ui.popupDataTable[tempIndex].dataRow[j].intdata[1] == ui.popupDataTable[iTable].dataRow[i].intdata[2])
						{
							ui.popupDataTable[iTable].dataRow[i].stringdata[4] = ui.popupDataTable[tempIndex].dataRow[j].stringdata[0];
							break;
						}
					}
					// The division name needs all three ids to match; otherwise stringdata[5]
					// stays empty.
					tempIndex = 2;
					for (int j = 0; j < ui.popupDataTable[tempIndex].numrows; j++)
					{
						if (ui.popupDataTable[tempIndex].dataRow[j].intdata[0] == ui.popupDataTable[iTable].dataRow[i].intdata[1] && ui.popupDataTable[tempIndex].dataRow[j].intdata[1] == ui.popupDataTable[iTable].dataRow[i].intdata[2] && ui.popupDataTable[tempIndex].dataRow[j].intdata[2] == ui.popupDataTable[iTable].dataRow[i].intdata[3])
						{
							ui.popupDataTable[iTable].dataRow[i].stringdata[5] = ui.popupDataTable[tempIndex].dataRow[j].stringdata[0];
							break;
						}
					}
					// intdata[12] becomes 1 when the team's leagueID appears in allcomps with
					// intdata[1] == 1, and 0 otherwise. Slot 0 stores 1 in intdata[1] on every
					// row, so with that fill this check comes down to whether the team's league is
					// listed in leaguedetials.
					bool foundTeamComp = false;
					tempIndex = 0;
					for (int j = 0; j < ui.popupDataTable[tempIndex].numrows; j++)
					{
						if (ui.popupDataTable[tempIndex].dataRow[j].intdata[0] == ui.popupDataTable[iTable].dataRow[i].intdata[1] && ui.popupDataTable[tempIndex].dataRow[j].intdata[1] == 1)
						{
							foundTeamComp = true;
							break;
						}
					}
					if (foundTeamComp)
					{
						ui.popupDataTable[iTable].dataRow[i].intdata[12] = 1;
					}
					else {
						ui.popupDataTable[iTable].dataRow[i].intdata[12] = 0;
					}
//use the texture from file if required.
					bool useImportedTeamFlag = false;
					useImportedTeamFlag = true;
					if (useImportedTeamFlag)
					{
						// There are two sources for the flag. When flagfromfile (intdata[15]) is 1
						// and the file named in stringdata[9] exists in the roster's images
						// folder, that image is loaded. Otherwise, or if the load does not finish
						// in time, GenerateTeamFlag draws the flag from flagstyle and the three
						// colours.
						bool usingPreviouslySaveImage = false;
						// The roster path is joined to "images/" by plain concatenation, so
						// ui.custRosterPath must end with a separator for the file check to
						// succeed.
						string previouslySavedImageURL = ui.custRosterPath+"images/"+ui.popupDataTable[iTable].dataRow[i].stringdata[9];
						if (ui.popupDataTable[iTable].dataRow[i].intdata[15] == 1 && File.Exists(previouslySavedImageURL))
						{
							usingPreviouslySaveImage = true;
							Debug.Log(previouslySavedImageURL);
							string path = "file:///";
							WWW http = new WWW(path+previouslySavedImageURL);
							// The wait is at most five 1 ms sleeps per team. For example, 20 teams
							// with file-based flags allow up to 100 sleeps across the whole
							// rebuild.
							int timeOutMilliSec = 5;
							int timeActual = 0;
							int waitTime = 1;
							while(http.isDone == false && timeActual < timeOutMilliSec)
							{
								Thread.Sleep(waitTime);
								timeActual += waitTime;
							}
							// Only a finished request yields a texture. If the time budget runs
							// out, the flag falls back to the generated version, so a slow read
							// shows a generated flag instead of the saved image.
							if (http.isDone)
							{
								ui.popupDataTable[iTable].dataRow[i].textures[0] = http.texture;
							}
							else
							{
								usingPreviouslySaveImage = false;
							}
						}
						if (!usingPreviouslySaveImage)
						{
							// The generated flag takes its style from intdata[14] and its colours
							// from floatdata[6..8], [9..11] and [12..14], with alpha fixed at 1.
							// The final argument is true both here and in the refresh branch.
							int tempFlagStyle = ui.popupDataTable[iTable].dataRow[i].intdata[14];
							Color tempPrimColour = new Color(ui.popupDataTable[iTable].dataRow[i].floatdata[6], ui.popupDataTable[iTable].dataRow[i].floatdata[7], ui.popupDataTable[iTable].dataRow[i].floatdata[8], 1.0f);
							Color tempSecColour = new Color(ui.popupDataTable[iTable].dataRow[i].floatdata[9], ui.popupDataTable[iTable].dataRow[i].floatdata[10], ui.popupDataTable[iTable].dataRow[i].floatdata[11], 1.0f);
							Color tempTertColour = new Color(ui.popupDataTable[iTable].dataRow[i].floatdata[12], ui.popupDataTable[iTable].dataRow[i].floatdata[13], ui.popupDataTable[iTable].dataRow[i].floatdata[14], 1.0f);
							ui.popupDataTable[iTable].dataRow[i].textures[0] = GenerateTeamFlag(tempFlagStyle, tempPrimColour, tempSecColour, tempTertColour, true);
						}
					}
				}
				// To pick the default team, the code finds allcomps by name, then selects the
				// first team whose leagueID equals the leagueID of the selected competition.
				// "First" follows the query's league, conference, division order. If no team
				// matches, or no slot is named allcomps, selectedRow stays at 0.
				int iCompTable = -1;
				for (int j = 0; j < ui.popupDataTable.Length; j++)
				{
					if (ui.popupDataTable[j].name == "allcomps")
					{
						iCompTable = j;
						break;
					}
				}
				if (iCompTable >= 0)
				{
					for (i = 0; i < ui.popupDataTable[iTable].dataRow.Length; i++)
					{
						if (ui.popupDataTable[iTable].dataRow[i].intdata[1] == ui.popupDataTable[iCompTable].dataRow[ui.popupDataTable[iCompTable].selectedRow].intdata[0])
						{
							ui.popupDataTable[iTable].selectedRow = i;
							break;
						}
					}
				}
			}
//4 - teamcountry
			iTable = 4;
			// Slot 4, teamcountry, is built from ui.countries rather than from the database, with
			// one name per row. Unlike the queried slots, it is rebuilt on every pass even when a
			// query returns nothing.
			ui.popupDataTable[iTable].name = "teamcountry";
			ui.popupDataTable[iTable].numrows = ui.countries.Length;
			ui.popupDataTable[iTable].selectedRow = 0;
			ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
			for (i = 0; i < ui.popupDataTable[iTable].numrows; i++)
			{
				ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
				ui.popupDataTable[iTable].dataRow[i].stringdata[0] = ui.countries[i].name;
			}
			// The country selection follows the selected team's country text (stringdata[6]) by
			// exact, case-sensitive string comparison. If no country name matches, selectedRow
			// stays at 0, the first country.
			int dataTableIndex = -1;
			for (int j = 0; j < ui.popupDataTable.Length; j++)
			{
				if (ui.popupDataTable[j].name == "displayteams")
				{
					dataTableIndex = j;
					break;
				}
			}
			if (dataTableIndex >= 0)
			{
				for (i = 0; i < ui.popupDataTable[iTable].dataRow.Length; i++)
				{
					if (ui.popupDataTable[iTable].dataRow[i].stringdata[0] == ui.popupDataTable[dataTableIndex].dataRow[ui.popupDataTable[dataTableIndex].selectedRow].stringdata[6])
					{
						ui.popupDataTable[iTable].selectedRow = i;
						break;
					}
				}
			}

// --- 5 - allcoaches ---
			str = "SELECT coachid, firstname, surname FROM coaches;";
			// Slot 5, allcoaches: intdata[0] is the coachid, and stringdata[0] and [1] are the
			// first name and surname.
			tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				iTable = 5;
				ui.popupDataTable[iTable].name = "allcoaches";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[1];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[2];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[1].ToString();
					ui.popupDataTable[iTable].dataRow[i].stringdata[1] = tempList[2].ToString();
				}
				// This pass copies coach names into each team's stringdata[7] and [8]. It matches
				// the team's coachid (intdata[13]) against every coach and takes the first match,
				// which costs teams × coaches comparisons. Teams whose coachid matches no coach
				// keep empty names. The pass runs only when the coaches query returns rows.
				int i2;
				int iTableTemp = -1;
				for (i = 0; i < ui.popupDataTable.Length; i++)
				{
					if (ui.popupDataTable[i].name == "displayteams")
					{
						iTableTemp = i;
						break;
					}
				}
				if (iTableTemp >= 0)
				{
					for (i = 0; i < ui.popupDataTable[iTableTemp].dataRow.Length; i++)
					{
						for (i2 = 0; i2 < ui.popupDataTable[iTable].dataRow.Length; i2++)
						{
							if (ui.popupDataTable[iTableTemp].dataRow[i].intdata[13] == ui.popupDataTable[iTable].dataRow[i2].intdata[0])
							{
								ui.popupDataTable[iTableTemp].dataRow[i].stringdata[7] = ui.popupDataTable[iTable].dataRow[i2].stringdata[0];
								ui.popupDataTable[iTableTemp].dataRow[i].stringdata[8] = ui.popupDataTable[iTable].dataRow[i2].stringdata[1];
								break;
							}
						}
					}
				}
			}
// --- 6 - alljerseys ---
			str = "SELECT jerseyid, teamid, jerseynum, jerseyStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB,  shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB,  sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB,  sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB,  sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB,  sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB, otherStyle, otherPrimR, otherPrimG, otherPrimB, otherSecR, otherSecG, otherSecB, otherTertR, otherTertG, otherTertB,  sleveSponsorStyle, sleveSponsorPrimR, sleveSponsorPrimG, sleveSponsorPrimB, sleveSponsorSecR, sleveSponsorSecG, sleveSponsorSecB, sleveSponsorTertR, sleveSponsorTertG, sleveSponsorTertB,  logoStyle,  sponsor_frontSecR, sponsor_frontSecG, sponsor_frontSecB, sponsor_frontTertR, sponsor_frontTertG, sponsor_frontTertB,  sponsor_lower_backSecR, sponsor_lower_backSecG, sponsor_lower_backSecB, sponsor_lower_backTertR, sponsor_lower_backTertG, sponsor_lower_backTertB,  sponsor_upper_backSecR, sponsor_upper_backSecG, sponsor_upper_backSecB, sponsor_upper_backTertR, sponsor_upper_backTertG, sponsor_upper_backTertB,  sponsor_shortsSecR, sponsor_shortsSecG, sponsor_shortsSecB, sponsor_shortsTertR, sponsor_shortsTertG, sponsor_shortsTertB FROM jerseys;";

			// Slot 6, alljerseys, holds one row per jersey with 17 ints and 111 floats. intdata[0]
			// is the jerseyid, [1] the teamid, [2] the jerseynum, and [3..16] the style columns in
			// query order. floatdata holds every colour component in query order, with the style
			// columns left out.
			tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				iTable = 6;
				ui.popupDataTable[iTable].name = "alljerseys";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[17];
					ui.popupDataTable[iTable].dataRow[i].floatdata = new float[111];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[1] = Convert.ToInt32(tempList[1].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[2] = Convert.ToInt32(tempList[2].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[3] = Convert.ToInt32(tempList[3].ToString());
					// floatdata[0..8] hold the jersey's primary, secondary and tertiary RGB, taken
					// from query columns 4–12.
					ui.popupDataTable[iTable].dataRow[i].floatdata[0] = Convert.ToSingle(tempList[4].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[1] = Convert.ToSingle(tempList[5].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[2] = Convert.ToSingle(tempList[6].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[3] = Convert.ToSingle(tempList[7].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[4] = Convert.ToSingle(tempList[8].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[5] = Convert.ToSingle(tempList[9].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[6] = Convert.ToSingle(tempList[10].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[7] = Convert.ToSingle(tempList[11].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[8] = Convert.ToSingle(tempList[12].ToString());
					// From here each item follows one pattern: its style column goes into the next
					// intdata slot and its colour components into the next floatdata slots. For
					// example, shortsStyle goes to intdata[4] and the shorts colours to
					// floatdata[9..17]; socksStyle goes to intdata[5] and the socks colours to
					// floatdata[18..26].
					ui.popupDataTable[iTable].dataRow[i].intdata[4] = Convert.ToInt32(tempList[13].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[9] = Convert.ToSingle(tempList[14].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[10] = Convert.ToSingle(tempList[15].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[11] = Convert.ToSingle(tempList[16].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[12] = Convert.ToSingle(tempList[17].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[13] = Convert.ToSingle(tempList[18].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[14] = Convert.ToSingle(tempList[19].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[15] = Convert.ToSingle(tempList[20].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[16] = Convert.ToSingle(tempList[21].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[17] = Convert.ToSingle(tempList[22].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[5] = Convert.ToInt32(tempList[23].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[18] = Convert.ToSingle(tempList[24].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[19] = Convert.ToSingle(tempList[25].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[20] = Convert.ToSingle(tempList[26].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[21] = Convert.ToSingle(tempList[27].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[22] = Convert.ToSingle(tempList[28].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[23] = Convert.ToSingle(tempList[29].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[24] = Convert.ToSingle(tempList[30].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[25] = Convert.ToSingle(tempList[31].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[26] = Convert.ToSingle(tempList[32].ToString());
					// colarStyle goes to intdata[6], and its nine colour components go to
					// floatdata[27..35].
					ui.popupDataTable[iTable].dataRow[i].intdata[6] = Convert.ToInt32(tempList[33].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[27] = Convert.ToSingle(tempList[34].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[28] = Convert.ToSingle(tempList[35].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[29] = Convert.ToSingle(tempList[36].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[30] = Convert.ToSingle(tempList[37].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[31] = Convert.ToSingle(tempList[38].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[32] = Convert.ToSingle(tempList[39].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[33] = Convert.ToSingle(tempList[40].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[34] = Convert.ToSingle(tempList[41].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[35] = Convert.ToSingle(tempList[42].ToString());
					// sleveStyle goes to intdata[7], and its nine colour components go to
					// floatdata[36..44].
					ui.popupDataTable[iTable].dataRow[i].intdata[7] = Convert.ToInt32(tempList[43].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[36] = Convert.ToSingle(tempList[44].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[37] = Convert.ToSingle(tempList[45].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[38] = Convert.ToSingle(tempList[46].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[39] = Convert.ToSingle(tempList[47].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[40] = Convert.ToSingle(tempList[48].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[41] = Convert.ToSingle(tempList[49].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[42] = Convert.ToSingle(tempList[50].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[43] = Convert.ToSingle(tempList[51].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[44] = Convert.ToSingle(tempList[52].ToString());
					// numberStyle goes to intdata[8], and the number colours go to
					// floatdata[45..53]. The refresh branch passes these values to
					// OverlayJerseyNum.
					ui.popupDataTable[iTable].dataRow[i].intdata[8] = Convert.ToInt32(tempList[53].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[45] = Convert.ToSingle(tempList[54].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[46] = Convert.ToSingle(tempList[55].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[47] = Convert.ToSingle(tempList[56].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[48] = Convert.ToSingle(tempList[57].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[49] = Convert.ToSingle(tempList[58].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[50] = Convert.ToSingle(tempList[59].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[51] = Convert.ToSingle(tempList[60].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[52] = Convert.ToSingle(tempList[61].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[53] = Convert.ToSingle(tempList[62].ToString());
					// From waisttrimStyle onward, the next five items load only a primary RGB
					// here, three floats each. Waist trim takes floatdata[54..56], front sponsor
					// [57..59], lower back sponsor [60..62], upper back sponsor [63..65] and
					// shorts sponsor [66..68].
					ui.popupDataTable[iTable].dataRow[i].intdata[9] = Convert.ToInt32(tempList[63].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[54] = Convert.ToSingle(tempList[64].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[55] = Convert.ToSingle(tempList[65].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[56] = Convert.ToSingle(tempList[66].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[10] = Convert.ToInt32(tempList[67].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[57] = Convert.ToSingle(tempList[68].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[58] = Convert.ToSingle(tempList[69].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[59] = Convert.ToSingle(tempList[70].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[11] = Convert.ToInt32(tempList[71].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[60] = Convert.ToSingle(tempList[72].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[61] = Convert.ToSingle(tempList[73].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[62] = Convert.ToSingle(tempList[74].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[12] = Convert.ToInt32(tempList[75].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[63] = Convert.ToSingle(tempList[76].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[64] = Convert.ToSingle(tempList[77].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[65] = Convert.ToSingle(tempList[78].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[13] = Convert.ToInt32(tempList[79].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[66] = Convert.ToSingle(tempList[80].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[67] = Convert.ToSingle(tempList[81].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[68] = Convert.ToSingle(tempList[82].ToString());
					// otherStyle goes to intdata[14] with nine colour floats at [69..77].
					// sleveSponsorStyle then goes to intdata[15] with nine floats at [78..86].
					ui.popupDataTable[iTable].dataRow[i].intdata[14] = Convert.ToInt32(tempList[83].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[69] = Convert.ToSingle(tempList[84].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[70] = Convert.ToSingle(tempList[85].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[71] = Convert.ToSingle(tempList[86].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[72] = Convert.ToSingle(tempList[87].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[73] = Convert.ToSingle(tempList[88].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[74] = Convert.ToSingle(tempList[89].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[75] = Convert.ToSingle(tempList[90].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[76] = Convert.ToSingle(tempList[91].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[77] = Convert.ToSingle(tempList[92].ToString());
					ui.popupDataTable[iTable].dataRow[i].intdata[15] = Convert.ToInt32(tempList[93].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[78] = Convert.ToSingle(tempList[94].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[79] = Convert.ToSingle(tempList[95].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[80] = Convert.ToSingle(tempList[96].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[81] = Convert.ToSingle(tempList[97].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[82] = Convert.ToSingle(tempList[98].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[83] = Convert.ToSingle(tempList[99].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[84] = Convert.ToSingle(tempList[100].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[85] = Convert.ToSingle(tempList[101].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[86] = Convert.ToSingle(tempList[102].ToString());
					// logoStyle goes to intdata[16]. The remaining 24 columns are the secondary
					// and tertiary RGB of the four sponsors, appended at floatdata[87..110] in the
					// order front, lower back, upper back, shorts.
					ui.popupDataTable[iTable].dataRow[i].intdata[16] = Convert.ToInt32(tempList[103].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[87] = Convert.ToSingle(tempList[104].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[88] = Convert.ToSingle(tempList[105].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[89] = Convert.ToSingle(tempList[106].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[90] = Convert.ToSingle(tempList[107].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[91] = Convert.ToSingle(tempList[108].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[92] = Convert.ToSingle(tempList[109].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[93] = Convert.ToSingle(tempList[110].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[94] = Convert.ToSingle(tempList[111].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[95] = Convert.ToSingle(tempList[112].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[96] = Convert.ToSingle(tempList[113].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[97] = Convert.ToSingle(tempList[114].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[98] = Convert.ToSingle(tempList[115].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[99] = Convert.ToSingle(tempList[116].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[100] = Convert.ToSingle(tempList[117].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[101] = Convert.ToSingle(tempList[118].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[102] = Convert.ToSingle(tempList[119].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[103] = Convert.ToSingle(tempList[120].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[104] = Convert.ToSingle(tempList[121].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[105] = Convert.ToSingle(tempList[122].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[106] = Convert.ToSingle(tempList[123].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[107] = Convert.ToSingle(tempList[124].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[108] = Convert.ToSingle(tempList[125].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[109] = Convert.ToSingle(tempList[126].ToString());
					ui.popupDataTable[iTable].dataRow[i].floatdata[110] = Convert.ToSingle(tempList[127].ToString());
				}
				// The default jersey is the first row whose teamid equals the selected team's id
				// and whose jerseynum is 1. If no team slot is found, or no jersey matches,
				// selectedRow stays at 0 and no texture refresh is requested from here.
				int iTeamTable = -1;
				for (i = 0; i < ui.popupDataTable.Length; i++)
				{
					if (ui.popupDataTable[i].name == "displayteams")
					{
						iTeamTable = i;
						break;
					}
				}
				if (iTeamTable >= 0)
				{
					for (i = 0; i < ui.popupDataTable[iTable].dataRow.Length; i++)
					{
						if (ui.popupDataTable[iTable].dataRow[i].intdata[1] == ui.popupDataTable[iTeamTable].dataRow[ui.popupDataTable[iTeamTable].selectedRow].intdata[0] && ui.popupDataTable[iTable].dataRow[i].intdata[2] == 1)
						{
							ui.popupDataTable[iTable].selectedRow = i;
							// The texture branch at the end of this same call sees this request
							// straight away. If the cooldown timer is still above 0, drawing waits
							// for a later call.
							ui.popupUpdate3DTextures = true;
							break;
						}
					}
				}
			}

// --- 7 - homeawayjerseyselect ---
			iTable = 7;
			// Slot 7, homeawayjerseyselect, has two fixed, localised rows. The refresh branch maps
			// row 0 to jerseynum 1 and row 1 to jerseynum 2.
			ui.popupDataTable[iTable].name = "homeawayjerseyselect";
			ui.popupDataTable[iTable].numrows = 2;
			ui.popupDataTable[iTable].selectedRow = 0;
			ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
			for (i = 0; i < ui.popupDataTable[iTable].numrows; i++)
			{
				ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
			}
			ui.popupDataTable[iTable].dataRow[0].stringdata[0] = getLocalisedString("Home");
			ui.popupDataTable[iTable].dataRow[1].stringdata[0] = getLocalisedString("Alternate");
			// The starting choice mirrors the currently selected jersey: jerseynum 1 selects row
			// 0, and any other number selects row 1. If no slot is named alljerseys, row 0 stays
			// selected.
			for (i = 0; i < ui.popupDataTable.Length; i++)
			{
				if (ui.popupDataTable[i].name == "alljerseys")
				{
					if (ui.popupDataTable[i].dataRow[ui.popupDataTable[i].selectedRow].intdata[2] == 1)
					{
						ui.popupDataTable[iTable].selectedRow = 0;
					}
					else {
						ui.popupDataTable[iTable].selectedRow = 1;
					}
					break;
				}
			}

// --- 8 - jerseyitemselect ---
			iTable = 8;
			// Slot 8, jerseyitemselect, holds 14 fixed part labels in this order. They are not
			// passed through getLocalisedString, unlike the home and alternate labels. The row
			// index is the only identifier for each part, so inserting or reordering entries
			// changes what every index means.
			ui.popupDataTable[iTable].name = "jerseyitemselect";
			ui.popupDataTable[iTable].numrows = 14;
			ui.popupDataTable[iTable].selectedRow = 0;
			ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
			for (i = 0; i < ui.popupDataTable[iTable].numrows; i++)
			{
				ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
			}
			ui.popupDataTable[iTable].dataRow[0].stringdata[0] = "Jersey";
			ui.popupDataTable[iTable].dataRow[1].stringdata[0] = "Shorts";
			ui.popupDataTable[iTable].dataRow[2].stringdata[0] = "Socks";
			ui.popupDataTable[iTable].dataRow[3].stringdata[0] = "Collar";
			ui.popupDataTable[iTable].dataRow[4].stringdata[0] = "Sleeves";
			ui.popupDataTable[iTable].dataRow[5].stringdata[0] = "Number";
			ui.popupDataTable[iTable].dataRow[6].stringdata[0] = "Waist trim";
			ui.popupDataTable[iTable].dataRow[7].stringdata[0] = "Front sponsor";
			ui.popupDataTable[iTable].dataRow[8].stringdata[0] = "Low sponsor";
			ui.popupDataTable[iTable].dataRow[9].stringdata[0] = "High sponsor";
			ui.popupDataTable[iTable].dataRow[10].stringdata[0] = "Shorts sponsor";
			ui.popupDataTable[iTable].dataRow[11].stringdata[0] = "Sleeves sponsor";
			ui.popupDataTable[iTable].dataRow[12].stringdata[0] = "Team logo";
			ui.popupDataTable[iTable].dataRow[13].stringdata[0] = "Other";

//preferred positions list for editing players in team
// --- 9 - preferredpositions ---
			str = "SELECT prefposid, prefposname FROM preferredpositions ORDER BY prefposid;";
			// Slot 9, preferredpositions: ids go in intdata[0] and names in stringdata[0], ordered
			// by id. The players loaded below carry a prefposid column with the same name.
			tableList = new ArrayList();
			tableList = ui.db.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				iTable = 9;
				ui.popupDataTable[iTable].name = "preferredpositions";
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[1];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[1].ToString();
				}
			}

// --- displayplayers ---
			dataTableIndex = -1;
			// displayplayers loads every player of every team in displayteams into
			// ui.popupPlayerTable[0] rather than into a popupDataTable slot.
			for (int j = 0; j < ui.popupDataTable.Length; j++)
			{
				if (ui.popupDataTable[j].name == "displayteams")
				{
					dataTableIndex = j;
					break;
				}
			}
			if (dataTableIndex >= 0)
			{
				// str1 builds the WHERE body, with one equality per team joined by OR, so its
				// length grows with the number of teams.
				string str1 = string.Empty;
				for (i = 0; i < ui.popupDataTable[dataTableIndex].dataRow.Length; i++)
				{
					// For example, team ids 3, 7 and 9 give "teamid = 3 OR teamid = 7 OR teamid =
					// 9 ". The ids are ints, so the text contains only digits, the column name and
					// the keywords.
					str1 += "teamid = " + ui.popupDataTable[dataTableIndex].dataRow[i].intdata[0].ToString();
					// The last term gets a trailing space instead of " OR ". That space also
					// separates the condition from ORDER BY in the query.
					if (i == ui.popupDataTable[dataTableIndex].dataRow.Length - 1)
					{
						str1 += " ";
					}
					else {
						str1 += " OR ";
					}
				}
				// Players come back ordered by team, then by preferred position, so each team's
				// squad is contiguous. The 67 columns map one by one onto playerData fields by
				// position. Adding a column means shifting the index of every field read after it.
				str = "SELECT playerid, teamid, firstname, surname, trycelebration," +
					"age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,country, retirementage, prefposid, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, headgear, headgearPrimR, headgearPrimG, headgearPrimB, headgearSecR, headgearSecG, headgearSecB, wristtape, legtape, player_image_file FROM players WHERE " + str1 + "ORDER BY teamid, prefposid;";
				tableList = new ArrayList();
				tableList = ui.db.BasicQueryReturnArrayList(str);
				if (tableList.Count >= 0)
				{
					// numPlayers is the total across all teams, and selectedRow starts at 0. Every
					// player gets a one-element tempintarray1 holding 0.
					iTable = 0;
					ui.popupPlayerTable[iTable].name = "displayplayers";
					ui.popupPlayerTable[iTable].numPlayers = tableList.Count;
					ui.popupPlayerTable[iTable].players = new playerData[ui.popupPlayerTable[iTable].numPlayers];
					ui.popupPlayerTable[iTable].selectedRow = 0;
					for (i = 0; i < ui.popupPlayerTable[iTable].numPlayers; i++)
					{
						tempList = new ArrayList();
						tempList = (ArrayList)tableList[i];
						ui.popupPlayerTable[iTable].players[i].tempintarray1 = new int[1];
						ui.popupPlayerTable[iTable].players[i].tempintarray1[0] = 0;
						// leagueTeamID holds the players.teamid value, the same id stored in
						// intdata[0] of the displayteams rows.
						ui.popupPlayerTable[iTable].players[i].ID = Convert.ToInt32(tempList[0].ToString());
						ui.popupPlayerTable[iTable].players[i].leagueTeamID = Convert.ToInt32(tempList[1].ToString());
						ui.popupPlayerTable[iTable].players[i].firstname = tempList[2].ToString();
						ui.popupPlayerTable[iTable].players[i].lastname = tempList[3].ToString();
						ui.popupPlayerTable[iTable].players[i].trycelebration = Convert.ToInt32(tempList[4].ToString());
						// Among the attributes, only age is an int; everything from height to
						// leadership is converted to float.
						ui.popupPlayerTable[iTable].players[i].attributes.age = Convert.ToInt32(tempList[5].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.height = Convert.ToSingle(tempList[6].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.weight = Convert.ToSingle(tempList[7].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.speed = Convert.ToSingle(tempList[8].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.acceleration = Convert.ToSingle(tempList[9].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.awareness = Convert.ToSingle(tempList[10].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.discipline = Convert.ToSingle(tempList[11].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.fitness = Convert.ToSingle(tempList[12].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.tackling = Convert.ToSingle(tempList[13].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.agility = Convert.ToSingle(tempList[14].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.elusiveness = Convert.ToSingle(tempList[15].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.fend = Convert.ToSingle(tempList[16].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.breaktackle = Convert.ToSingle(tempList[17].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.strength = Convert.ToSingle(tempList[18].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.handling = Convert.ToSingle(tempList[19].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.highball = Convert.ToSingle(tempList[20].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.lineoutjumping = Convert.ToSingle(tempList[21].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.lineoutthrow = Convert.ToSingle(tempList[22].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.rucking = Convert.ToSingle(tempList[23].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.scrummaging = Convert.ToSingle(tempList[24].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.form = Convert.ToSingle(tempList[25].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.passing = Convert.ToSingle(tempList[26].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.kicking = Convert.ToSingle(tempList[27].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.goalkicking = Convert.ToSingle(tempList[28].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.finesse = Convert.ToSingle(tempList[29].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.injury = Convert.ToSingle(tempList[30].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.offloads = Convert.ToSingle(tempList[31].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.bodyfat = Convert.ToSingle(tempList[32].ToString());
						ui.popupPlayerTable[iTable].players[i].attributes.leadership = Convert.ToSingle(tempList[33].ToString());
						// country is kept as text, the same form the two country pick lists hold.
						// The retirement age and prefposid are converted to ints.
						ui.popupPlayerTable[iTable].players[i].country = tempList[34].ToString();
						ui.popupPlayerTable[iTable].players[i].reitrementAge = Convert.ToInt32(tempList[35].ToString());
						ui.popupPlayerTable[iTable].players[i].prefposID = Convert.ToInt32(tempList[36].ToString());
						ui.popupPlayerTable[iTable].players[i].uniqueTrainingFracPhysAtt = Convert.ToSingle(tempList[37].ToString());
						ui.popupPlayerTable[iTable].players[i].uniqueTrainingFracSkills = Convert.ToSingle(tempList[38].ToString());
						// Most appearance values are integer indices. The three PosVert offsets
						// and the six headgear colour components are floats.
						ui.popupPlayerTable[iTable].players[i].appearance.skinColor = Convert.ToInt32(tempList[39].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.baseNum = Convert.ToInt32(tempList[40].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.face = Convert.ToInt32(tempList[41].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.lips = Convert.ToInt32(tempList[42].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.lipsPosVert = Convert.ToSingle(tempList[43].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.ears = Convert.ToInt32(tempList[44].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.eyeColor = Convert.ToInt32(tempList[45].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.eyes = Convert.ToInt32(tempList[46].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.eyesPosVert = Convert.ToSingle(tempList[47].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.eyebrows = Convert.ToInt32(tempList[48].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.nose = Convert.ToInt32(tempList[49].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.nosePosVert = Convert.ToSingle(tempList[50].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.hasHair = Convert.ToInt32(tempList[51].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.hairColor = Convert.ToInt32(tempList[52].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.hair = Convert.ToInt32(tempList[53].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.wrinkles = Convert.ToInt32(tempList[54].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.stubble = Convert.ToInt32(tempList[55].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.beard = Convert.ToInt32(tempList[56].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgear = Convert.ToInt32(tempList[57].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgearPrimR = Convert.ToSingle(tempList[58].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgearPrimG = Convert.ToSingle(tempList[59].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgearPrimB = Convert.ToSingle(tempList[60].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgearSecR = Convert.ToSingle(tempList[61].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgearSecG = Convert.ToSingle(tempList[62].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.headgearSecB = Convert.ToSingle(tempList[63].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.wristtape = Convert.ToInt32(tempList[64].ToString());
						ui.popupPlayerTable[iTable].players[i].appearance.legtape = Convert.ToInt32(tempList[65].ToString());
						// player_image_file is the final column, index 66, stored as plain text.
						ui.popupPlayerTable[iTable].players[i].player_image_file = tempList[66].ToString();
					}
				}
			}

// --- 10 - playercountry ---
			iTable = 10;
			// Slot 10, playercountry, holds the same country names as slot 4. Its selection is
			// left at 0 here rather than tied to any player.
			ui.popupDataTable[iTable].name = "playercountry";
			ui.popupDataTable[iTable].numrows = ui.countries.Length;
			ui.popupDataTable[iTable].selectedRow = 0;
			ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
			for (i = 0; i < ui.popupDataTable[iTable].numrows; i++)
			{
				ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
				ui.popupDataTable[iTable].dataRow[i].stringdata[0] = ui.countries[i].name;
			}
			// From here the slots are addressed with iTable++, so slots 11–13 follow slot 10 in
			// sequence.
			iTable++;
// --- 11 - otherrostersTeamImport ---
			ui.popupDataTable[iTable].name = "otherrostersTeamImport";
			// Slot 11, otherrostersTeamImport, lists each subfolder of custDataPath/initgames as a
			// roster that teams can be imported from.
			string folderLoc = ui.custDataPath+"initgames/";
			// If the initgames folder does not exist, GetDirectories throws and the rebuild stops
			// here, with ui.initialisePopUp already cleared.
			string[] teamFolders = Directory.GetDirectories(folderLoc);
			//add a loop to resort folders by creation time.
			List<string> tFolders = new List<string>();
			for (i = 0; i < teamFolders.Length; i++)
			{
				// A delete.txt file inside a folder leaves that folder out of this list; the
				// folder itself is not touched.
				string deleteStatusPath = teamFolders[i]+"/delete.txt";
				if (!File.Exists(deleteStatusPath))
				{
					bool inserted = false;
					DateTime currTime = Directory.GetCreationTime(teamFolders[i]);
					for (int i2 = 0; i2 < tFolders.Count; i2++)
					{
						// This is an insertion sort by creation time, oldest first. Each folder
						// goes before the first listed folder that was created strictly later, or
						// at the end if there is none. For example, A (t=5), B (t=2), C (t=5) in
						// that order yields B, A, C, and folders with equal times keep the order
						// they were found in.
						int dateComp = DateTime.Compare(Directory.GetCreationTime(tFolders[i2]), Directory.GetCreationTime(teamFolders[i]));
						if (dateComp > 0)
						{
							inserted = true;
							tFolders.Insert(i2, teamFolders[i]);
							break;
						}
					}
					if (!inserted)
					{
						tFolders.Add(teamFolders[i]);
					}
				}
			}
			// teamFolders now holds only the kept folders, oldest first, and its length sizes the
			// slot.
			teamFolders = tFolders.ToArray();
			ui.popupDataTable[iTable].numrows = teamFolders.Length;
			ui.popupDataTable[iTable].selectedRow = 0;
			ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
			for (i = 0; i < teamFolders.Length; i++)
			{
				// stringdata[0] is the full folder path, used below to open that folder's GameDB.
				// stringdata[1] is the same path with the folderLoc prefix removed; for example,
				// ".../initgames/Roster1" becomes "Roster1".
				ui.popupDataTable[iTable].dataRow[i].stringdata = new string[2];
				ui.popupDataTable[iTable].dataRow[i].stringdata[0] = teamFolders[i];
				ui.popupDataTable[iTable].dataRow[i].stringdata[1] = teamFolders[i].Remove(0, folderLoc.Length);
			}
			
			iTable++;
// --- 12 - otherrostersTeamsTeamImport ---
			ui.popupDataTable[iTable].name = "otherrostersTeamsTeamImport";
			// Slot 12, otherrostersTeamsTeamImport, lists the teams of the selected import roster.
			// numrows starts at 0, and dataRow is replaced only if the query returns rows.
			ui.popupDataTable[iTable].numrows = 0;
			ui.popupDataTable[iTable].selectedRow = 0;
			int iteamfolders = 0;
			for (i = 0; i < ui.popupDataTable.Length; i++)
			{
				if (ui.popupDataTable[i].name == "otherrostersTeamImport")
				{
					iteamfolders = i;
					break;
				}
			}
			// The selected import roster is row 0 of slot 11, which was just reset, so this
			// rebuild reads the oldest roster folder. Its database is the GameDB file inside that
			// folder.
			string gamedb = ui.popupDataTable[iteamfolders].dataRow[ui.popupDataTable[iteamfolders].selectedRow].stringdata[0]+"/GameDB";
			// A separate dbAccess instance opens the import database, so ui.db stays connected to
			// the current roster throughout.
			dbAccess dbtemp = new dbAccess();
			dbtemp.OpenDB(gamedb);
			str = "SELECT teamid, teamcity, teamname FROM teams;";
			tableList = new ArrayList();
			tableList = dbtemp.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[1];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					// The display text joins the city and team name with a single space.
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[1].ToString()+" "+tempList[2].ToString();
				}
			}
			iTable++;
// --- 13 - otherrostersTeamsPlayersImport ---
			ui.popupDataTable[iTable].name = "otherrostersTeamsPlayersImport";
			// Slot 13, otherrostersTeamsPlayersImport, lists the players of the selected import
			// team. That team is row 0 of slot 12, which was just reset.
			ui.popupDataTable[iTable].numrows = 0;
			ui.popupDataTable[iTable].selectedRow = 0;
			int iteamteamfolders = 0;
			for (i = 0; i < ui.popupDataTable.Length; i++)
			{
				if (ui.popupDataTable[i].name == "otherrostersTeamsTeamImport")
				{
					iteamteamfolders = i;
					break;
				}
			}
			// Players are read from the same temporary database, ordered by playerid. intdata[0]
			// holds the player id and stringdata[0] holds "firstname surname".
			str = "SELECT playerid, firstname, surname FROM players WHERE teamid = " +ui.popupDataTable[iteamteamfolders].dataRow[ui.popupDataTable[iteamteamfolders].selectedRow].intdata[0].ToString()+ " ORDER by playerid;";
			tableList = new ArrayList();
			tableList = dbtemp.BasicQueryReturnArrayList(str);
			if (tableList.Count > 0)
			{
				ui.popupDataTable[iTable].numrows = tableList.Count;
				ui.popupDataTable[iTable].selectedRow = 0;
				ui.popupDataTable[iTable].dataRow = new tableRow[ui.popupDataTable[iTable].numrows];
				for (i = 0; i < tableList.Count; i++)
				{
					tempList = new ArrayList();
					tempList = (ArrayList)tableList[i];
					ui.popupDataTable[iTable].dataRow[i].intdata = new int[1];
					ui.popupDataTable[iTable].dataRow[i].stringdata = new string[1];
					ui.popupDataTable[iTable].dataRow[i].intdata[0] = Convert.ToInt32(tempList[0].ToString());
					ui.popupDataTable[iTable].dataRow[i].stringdata[0] = tempList[1].ToString()+" "+tempList[2].ToString();
				}
			}
			// The temporary database is closed once both import queries are done. A failure while
			// closing is only logged, so the popup still opens.
			try{
				dbtemp.CloseDB();
			}catch{
				Debug.Log("error here");
			}

//title for popup
			string pathToPopup = "UI/Canvas2/CustomisationPopup";
			// For the popup title, a roster short name containing "Roster" has every occurrence of
			// that word removed and the localised word put in front. For example, "Roster2"
			// becomes getLocalisedString("Roster") + "2". Any other name is localised as a whole.
			// The result follows "Customisation - ".
			string tableTitle = ui.custRosterShortName;
			if (tableTitle.Contains("Roster"))
			{
				tableTitle = tableTitle.Replace("Roster", string.Empty);
				tableTitle = getLocalisedString("Roster")+tableTitle;
			}
			else {
				tableTitle = getLocalisedString(tableTitle);
			}
			string title = getLocalisedString("Customisation")+" - "+tableTitle;
			// GameObject.Find searches by hierarchy path and returns only active objects, so the
			// three panels are activated before their child texts are looked up. A renamed or
			// inactive object makes Find return null, and the chained GetComponent call then
			// throws.
			GameObject.Find(pathToPopup+"/TitlePanel/TableNameText").GetComponent<Text>().text = title;
			GameObject.Find(pathToPopup+"/TeamsImage").SetActive(true);
			GameObject.Find(pathToPopup+"/PlayersImage").SetActive(true);
			GameObject.Find(pathToPopup+"/SelectedPlayerImage").SetActive(true);
			// Each panel has its own copy of the tab buttons, so the same Teams and Players labels
			// are set once per panel.
			GameObject.Find(pathToPopup+"/TeamsImage/Tab1ButtonImage/Text").GetComponent<Text>().text = getLocalisedString("Teams");
			GameObject.Find(pathToPopup+"/TeamsImage/Tab2ButtonImage/Text").GetComponent<Text>().text = getLocalisedString("Players");
			GameObject.Find(pathToPopup+"/TeamsImage/SaveButton/Text").GetComponent<Text>().text = getLocalisedString("Save");
			GameObject.Find(pathToPopup+"/TeamsImage/DiscardChangesButton/Text").GetComponent<Text>().text = getLocalisedString("Discard Changes");
			GameObject.Find(pathToPopup+"/PlayersImage/Tab1ButtonImage/Text").GetComponent<Text>().text = getLocalisedString("Teams");
			GameObject.Find(pathToPopup+"/PlayersImage/Tab2ButtonImage/Text").GetComponent<Text>().text = getLocalisedString("Players");
			GameObject.Find(pathToPopup+"/PlayersImage/BackButton/Text").GetComponent<Text>().text = getLocalisedString("Back");
			GameObject.Find(pathToPopup+"/SelectedPlayerImage/Tab1ButtonImage/Text").GetComponent<Text>().text = getLocalisedString("Teams");
			GameObject.Find(pathToPopup+"/SelectedPlayerImage/Tab2ButtonImage/Text").GetComponent<Text>().text = getLocalisedString("Players");
			GameObject.Find(pathToPopup+"/SelectedPlayerImage/BackButton/Text").GetComponent<Text>().text = getLocalisedString("Back");

// --- work on team ---
			popoulateCustTeam();
			// These three calls run only after every table is built and every label is set;
			// enabling the popup comes last.
			pausePlayPlayerUIRotation(true);
			enableThisPopUp(pathToPopup);
		}
		// The texture refresh runs on any call where ui.popupUpdate3DTextures is set, including
		// the call that just rebuilt the tables. While ui.popupUpdate3DTexturesTimer is above 0
		// the request stays pending; this method never counts the timer down.
		if (ui.popupUpdate3DTextures)
		{
			if (ui.popupUpdate3DTexturesTimer <= 0.0f)
			{
//necessary to ensure hte texures are fully copiedd to game memory before textures are overwrtitten again..
				ui.popupUpdate3DTextures = false;
				// This clears the request and arms a 0.35 s cooldown. Requests raised before the
				// timer returns to 0 wait, and several of them in that window collapse into one
				// refresh.
				ui.popupUpdate3DTexturesTimer = 0.35f;
				// In this branch the slots are found by name rather than by fixed index.
				int talljerseysIndex = -1;
				for (int j = 0; j < ui.popupDataTable.Length; j++)
				{
					if (ui.popupDataTable[j].name == "alljerseys")
					{
						talljerseysIndex = j;
						break;
					}
				}
				int tdisplayteamsIndex = -1;
				for (int j = 0; j < ui.popupDataTable.Length; j++)
				{
					if (ui.popupDataTable[j].name == "displayteams")
					{
						tdisplayteamsIndex = j;
						break;
					}
				}
				if (talljerseysIndex >= 0)
				{
					int iTableHomeAway = 0;
					for (int i = 0; i < ui.popupDataTable.Length; i++)
					{
						if (ui.popupDataTable[i].name == "homeawayjerseyselect")
						{
							iTableHomeAway = i;
							break;
						}
					}
//select jersey table row of desired jersey
					bool jerseyFound = false;
					// Row 0 of the home/alternate list searches for the selected team's jersey
					// with jerseynum 1; any other row searches for jerseynum 2. The first match
					// becomes alljerseys' selected row. For example, for team 12 with jerseys (12,
					// 1) and (12, 2), row 1 selects the (12, 2) row.
					if (ui.popupDataTable[iTableHomeAway].selectedRow == 0)
					{
//find home jersey
						for (int i = 0; i < ui.popupDataTable[talljerseysIndex].dataRow.Length; i++)
						{
							if (ui.popupDataTable[talljerseysIndex].dataRow[i].intdata[1] == ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].intdata[0] && ui.popupDataTable[talljerseysIndex].dataRow[i].intdata[2] == 1)
							{
								ui.popupDataTable[talljerseysIndex].selectedRow = i;
								jerseyFound = true;
								break;
							}
						}
					}
					else {
//find away jersey
						for (int i = 0; i < ui.popupDataTable[talljerseysIndex].dataRow.Length; i++)
						{
							if (ui.popupDataTable[talljerseysIndex].dataRow[i].intdata[1] == ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].intdata[0] && ui.popupDataTable[talljerseysIndex].dataRow[i].intdata[2] == 2)
							{
								ui.popupDataTable[talljerseysIndex].selectedRow = i;
								jerseyFound = true;
								break;
							}
						}
					}
					// If the selected team has no jersey with that number, nothing is regenerated
					// and the preview keeps its previous texture.
					if (jerseyFound)
					{
//update 'in game by the book' textures
						{
							// This drops the reference to the previous jersey texture and asks
							// Unity to unload unreferenced assets before the new texture is built.
							uiJerseyTex1 = null;
							Resources.UnloadUnusedAssets();
							// The arguments for GenerateJersey come from the selected jersey row.
							// Each style is one intdata slot, and each colour is three consecutive
							// floatdata slots with alpha 1. tempStyle is intdata[3], from
							// jerseyStyle, and its three colours are floatdata[0..8].
							int tempStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[3];
							Color tempPrimC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[0], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[1], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[2], 1.0f);
							Color tempSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[3], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[4], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[5], 1.0f);
							Color tempTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[6], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[7], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[8], 1.0f);
							// intdata[4] and floatdata[9..17] are the slots the load filled from
							// shortsStyle and the shorts colour columns.
							int tempNumStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[4];
							Color tempNumPrimC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[9], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[10], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[11], 1.0f);
							Color tempNumSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[12], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[13], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[14], 1.0f);
							Color tempNumTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[15], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[16], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[17], 1.0f);
							// intdata[5] and floatdata[18..20] come from socksStyle and the socks
							// primary colour.
							int tempWaistTrimStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[5];
							Color tempWaistTrimC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[18], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[19], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[20], 1.0f);
							// floatdata[21..23] hold the socks secondary colour. The next two
							// colours read the colar secondary [30..32] and tertiary [33..35]
							// components, and the one after reads the socks tertiary [24..26].
							Color tempSponsorFrontC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[21], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[22], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[23], 1.0f);
							Color tempSponsorSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[30], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[31], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[32], 1.0f);
							Color tempSponsorTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[33], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[34], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[35], 1.0f);
							Color tempSponsorPrimC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[24], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[25], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[26], 1.0f);
							// intdata[6] and floatdata[27..29] come from colarStyle and the colar
							// primary colour.
							int tempSponsorLowerBackStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[6];
							Color tempSponsorLowerBackC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[27], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[28], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[29], 1.0f);
							// intdata[7] and floatdata[36..44] come from sleveStyle and its three
							// colours.
							int tempSponsorTopBackStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[7];
							Color tempSponsorTopBackC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[36], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[37], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[38], 1.0f);
							Color tempSponsorTopBackSecondC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[39], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[40], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[41], 1.0f);
							Color tempSponsorTopBackThirdC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[42], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[43], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[44], 1.0f);
							// intdata[9] and floatdata[54..56] are waisttrimStyle and its primary
							// colour. intdata[10] with [57..59] are the front sponsor's style and
							// primary colour.
							int tempSponsorShortsStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[9];
							Color tempSponsorShortsC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[54], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[55], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[56], 1.0f);
							int tempShortsStripeStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[10];
							Color tempShortsStripeC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[57], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[58], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[59], 1.0f);
							// intdata[11] with [60..62] are the lower back sponsor's style and
							// primary colour. intdata[12] with [63..65] belong to the upper back
							// sponsor, and intdata[13] with [66..68] to the shorts sponsor.
							int tempCollarStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[11];
							Color tempCollarC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[60], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[61], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[62], 1.0f);
							int tempSocksStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[12];
							Color tempSocksC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[63], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[64], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[65], 1.0f);
							int tempSleveStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[13];
							Color tempSleveC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[66], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[67], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[68], 1.0f);
							// intdata[14] with floatdata[69..77] are otherStyle and its three
							// colours.
							int tempSleveSponsorStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[14];
							Color tempSleveSponsorC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[69], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[70], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[71], 1.0f);
							Color tempSleveSponsorSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[72], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[73], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[74], 1.0f);
							Color tempSleveSponsorTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[75], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[76], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[77], 1.0f);
							// intdata[15] with floatdata[78..86] are sleveSponsorStyle and its
							// three colours.
							int tempOtherStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[15];
							Color tempOtherJerseyPrimC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[78], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[79], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[80], 1.0f);
							Color tempOtherJerseySecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[81], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[82], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[83], 1.0f);
							Color tempOtherJerseyTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[84], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[85], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[86], 1.0f);
							// intdata[16] is logoStyle. floatdata[87..110] hold the sponsors'
							// secondary and tertiary colours in the order front, lower back, upper
							// back, shorts.
							int tempLogoStyle = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[16];
							Color tempSponsorFrontSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[87], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[88], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[89], 1.0f);
							Color tempSponsorFrontTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[90], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[91], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[92], 1.0f);
							Color tempSponsorLowerBackSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[93], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[94], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[95], 1.0f);
							Color tempSponsorLowerBackTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[96], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[97], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[98], 1.0f);
							Color tempSponsorTopBackSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[99], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[100], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[101], 1.0f);
							Color tempSponsorTopBackTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[102], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[103], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[104], 1.0f);
							Color tempSponsorShortSecC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[105], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[106], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[107], 1.0f);
							Color tempSponsorShortTertC = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[108], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[109], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[110], 1.0f);
							// GenerateJersey takes 47 positional arguments, so a new argument must
							// go in at its matching position. The last four are intdata[6], the
							// floatdata[39..44] colours and intdata[7].
							uiJerseyTex1 = GenerateJersey(tempStyle, tempPrimC, tempSecC, tempTertC, tempNumStyle, tempNumPrimC, tempNumSecC, tempNumTertC, tempWaistTrimStyle, tempWaistTrimC, tempSponsorFrontC, tempSponsorPrimC, tempSponsorLowerBackC, tempSponsorTopBackC, tempSponsorShortsStyle, tempSponsorShortsC, tempShortsStripeStyle, tempShortsStripeC, tempCollarStyle, tempCollarC, tempSocksStyle, tempSocksC, tempSleveStyle, tempSleveC, tempSleveSponsorStyle, tempSleveSponsorC, tempSleveSponsorSecC, tempSleveSponsorTertC, tempOtherStyle, tempOtherJerseyPrimC, tempOtherJerseySecC, tempOtherJerseyTertC, tempLogoStyle, tempSponsorFrontSecC, tempSponsorFrontTertC, tempSponsorLowerBackSecC, tempSponsorLowerBackTertC, tempSponsorTopBackSecC, tempSponsorTopBackTertC, tempSponsorShortSecC, tempSponsorShortTertC, tempSponsorSecC, tempSponsorTertC, tempSponsorLowerBackStyle, tempSponsorTopBackSecondC, tempSponsorTopBackThirdC, tempSponsorTopBackStyle);
						}
//set the jersey number as well
						int tempJerswyNumber = ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].intdata[8];
						// The number overlay uses intdata[8], loaded from numberStyle, and the
						// three colours at floatdata[45..53], loaded from the number colour
						// columns.
						Color tempPrimColour = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[45], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[46], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[47], 1.0f);
						Color tempSecColour = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[48], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[49], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[50], 1.0f);
						Color tempTertColour = new Color(ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[51], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[52], ui.popupDataTable[talljerseysIndex].dataRow[ui.popupDataTable[talljerseysIndex].selectedRow].floatdata[53], 1.0f);
						// OverlayJerseyNum receives the newly generated texture by ref along with
						// the fixed value 10, and its return value replaces uiJerseyTex1.
						uiJerseyTex1 = OverlayJerseyNum(ref uiJerseyTex1, 10, tempJerswyNumber, tempPrimColour, tempSecColour, tempTertColour);
						// The finished texture goes onto the second material of the Box01 renderer
						// under uinormalplayer. Renderer.materials gives this renderer its own
						// material instances, so other objects that share the source material are
						// not affected.
						GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().materials[1].mainTexture = uiJerseyTex1;
					}
				}

//update the team logo here.
				if (tdisplayteamsIndex >= 0)
				{
					// The flag refresh for the selected team uses the same file-or-generated rule
					// as the load and writes only that row's textures[0]. It runs whenever the
					// timer check passes, even if alljerseys was not found.
					bool usingPreviouslySaveImage = false;
					string previouslySavedImageURL = ui.custRosterPath+"images/"+ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].stringdata[9];
					if (ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].intdata[15] == 1 && File.Exists(previouslySavedImageURL))
					{
						usingPreviouslySaveImage = true;
						Debug.Log(previouslySavedImageURL);
						string path = "file:///";
						WWW http = new WWW(path+previouslySavedImageURL);
						// Here the wait allows up to ten 1 ms sleeps, twice the budget used during
						// the load, and it logs a message on each pass.
						int timeOutMilliSec = 10;
						int timeActual = 0;
						int waitTime = 1;
						while(http.isDone == false && timeActual < timeOutMilliSec)
						{
							Debug.Log("I was carried out");
							Thread.Sleep(waitTime);
							timeActual += waitTime;
						}
						// Whether or not the load times out, the row ends up with a flag: the
						// loaded image if the request finished, otherwise a newly generated one.
						if (http.isDone)
						{
							ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].textures[0] = http.texture;
						}
						else
						{
							usingPreviouslySaveImage = false;
						}
					}
					if (!usingPreviouslySaveImage)
					{
						// The inputs are the same as on the load path: flagstyle from intdata[14]
						// and RGB from floatdata[6..14]. Edits to those slots therefore appear
						// here on the next refresh.
						int tempFlagStyle = ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].intdata[14];
						Color tempPrimColour = new Color(ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[6], ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[7], ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[8], 1.0f);
						Color tempSecColour = new Color(ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[9], ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[10], ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[11], 1.0f);
						Color tempTertColour = new Color(ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[12], ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[13], ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].floatdata[14], 1.0f);
						ui.popupDataTable[tdisplayteamsIndex].dataRow[ui.popupDataTable[tdisplayteamsIndex].selectedRow].textures[0] = GenerateTeamFlag(tempFlagStyle, tempPrimColour, tempSecColour, tempTertColour, true);
					}
				}
			}


		}
	}

}

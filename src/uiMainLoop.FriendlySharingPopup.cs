/*
 * Draws the friendlies popup. It lets the user set up a friendly between two imported teams,
 * upload the team they manage in a saved game, and search for and import rosters others have
 * shared. The first call after ui.initialisePopUp is set sizes and centres the popup and fills
 * three tables in ui.popupDataTable: saved-game folders, a fixed page of online results, and
 * imported team files. Each call then finds those tables by name, rebuilds them when their rebuild
 * flags are set, and draws three stacked sections inside one scroll view. Upload, search and
 * import run in coroutines and helpers, and their progress comes back through status strings on ui
 * that this method reads to enable panels and pick messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Ionic.Zip;
using System.Text.RegularExpressions;
using Ionic.Crc;


public partial class uiMainLoop : MonoBehaviour 
{
	/// <summary>
	/// Immediate-mode GUI drawing, so it runs once per GUI event. Layout sizes measured near the
	/// end of one call only feed the scroll views on the next call.
	/// </summary>
	private void DrawFriendlySharingPopUp()
	{
        // One-time setup, guarded by the flag and cleared at once, so the directory scans and
        // database reads below happen once per opening and not on every GUI event.
        if (ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;
			// The width is fixed at 800. The height steps up with the design height: above 700 it
			// is 700, above 750 it is 750, and so on up to 900. For example, a design height of
			// 820 passes the 700, 750 and 800 checks and ends at 800. A design height of 700 or
			// less keeps 600.
			ui.popupRect.width = 800;
			ui.popupRect.height = 600;
			// These checks must stay in ascending order. Each later, larger threshold overwrites
			// the height the earlier one set.
			if (ui_design_height > 700.0f) {
				ui.popupRect.height = 700;
			}
			if (ui_design_height > 750.0f) {
				ui.popupRect.height = 750;
			}
			if (ui_design_height > 800.0f) {
				ui.popupRect.height = 800;
			}
			if (ui_design_height > 850.0f) {
				ui.popupRect.height = 850;
			}
			if (ui_design_height > 875.0f) {
				ui.popupRect.height = 875;
			}
			if (ui_design_height > 900.0f) {
				ui.popupRect.height = 900;
			}
			// Centres the popup. With a design width of 1280, x = 640 - 400 = 240.
			ui.popupRect.x = 0.5f * ui_design_width - 0.5f * ui.popupRect.width;
			ui.popupRect.y = 0.5f * ui_design_height - 0.5f * ui.popupRect.height;
			ui.popupHeaderHeight = 40;
			ui.popupFooterHeight = 40;
			// The scrolling viewport is the popup minus the 40-pixel header and footer. An
			// 800-high popup gives a 720-high viewport starting 40 pixels below the popup top.
			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			ui.popupViewPortRect.height -= (ui.popupHeaderHeight + ui.popupFooterHeight);
			// Starts the full content rect as the viewport, narrowed by the flag-size constant.
			// Its height is replaced at the end of each call with the measured height of all three
			// sections.
			ui.popupTotContentRect = ui.popupViewPortRect;
			ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			ui.popupScrollViewVector = Vector2.zero;


            // Tables are filled in slot order 0, 1, 2 here. Later code still finds them by name,
            // so the slot order only matters inside this setup block.
            int tableToUpdate = 0;
			ui.popupDataTable[tableToUpdate].name = "otherrostersTeamImport";
			// Each subdirectory of savegames/ is one saved game and becomes one row of the upload
			// table. No subdirectories gives zero rows and the "no games in progress" message.
			string savegamePath = ui.custDataPath + "savegames/";
			string[] subdirArray = Directory.GetDirectories(savegamePath);
			// Upload row layout: [0] full folder path, [1] folder name, [2] name, [3] creator, [4]
			// description, [5] team city and name read from that folder's GameDB.
			ui.popupDataTable[tableToUpdate].numrows = subdirArray.Length;
			ui.popupDataTable[tableToUpdate].selectedRow = 0;
			ui.popupDataTable[tableToUpdate].dataRow = new tableRow[ui.popupDataTable[tableToUpdate].numrows];
			for (int i = 0; i < subdirArray.Length; ++i) {
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata = new string[6];
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[0] = subdirArray[i];
				// Removes the savegames/ prefix length from the full path, so a folder
				// ".../savegames/Game2" yields "Game2". This relies on GetDirectories returning
				// paths that start with the exact prefix string passed in.
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[1] = subdirArray[i].Remove(0, savegamePath.Length);
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[2] = getLocalisedString("No name");
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[3] = getLocalisedString("Anon");
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[4] = getLocalisedString("No description provided");
				// The managed team's label is read from the GameDB file inside the saved-game
				// folder. The friendly table below instead passes the imported file path directly.
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[5] = getUserTeamCityAndNameFromSpecifiedDB(ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[0] + "/GameDB");

				Debug.Log ("db path");
				Debug.Log (ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[0]);
				Debug.Log (ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[5]);
			}
			// Clears the rebuild flag because this block just built the table. Setting the
			// download status to "Populate" makes the download section request the first page
			// later in this same call.
			ui.rebuildFileUploadTable = false;
			ui.downloadTableDataStatusString = "Populate";
			tableToUpdate++;

            // The download table always has one page's worth of rows, all preset to empty strings.
            // Empty cells are what the row drawing tests to decide whether a row holds a result.
            ui.popupDataTable[tableToUpdate].name = "rostersForDownload";
			// Download row layout as read below: [0] id, [1] name, [2] creator, [3] description,
			// [6] server file name. Columns 4 and 5 are only cleared in this file.
			int maxnumrows = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
			ui.popupDataTable[tableToUpdate].numrows = maxnumrows;
			ui.popupDataTable[tableToUpdate].selectedRow = 0;
			ui.popupDataTable[tableToUpdate].dataRow = new tableRow[ui.popupDataTable[tableToUpdate].numrows];
			for (int i = 0; i < maxnumrows; ++i) {
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata = new string[7];
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[0] = string.Empty;
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[1] = string.Empty;
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[2] = string.Empty;
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[3] = string.Empty;
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[4] = string.Empty;
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[5] = string.Empty;
				ui.popupDataTable[tableToUpdate].dataRow[i].stringdata[6] = string.Empty;
			}
			tableToUpdate++;


			// Friendly row layout: [0] full file path, [1] file name, [2..4] name, creator and
			// description from the file, [5] team city and name, [6] logo key. textures[0] holds
			// the flag and textures[1] the logo.
			ui.popupDataTable[tableToUpdate].name = "friendlyteamselect";


			// Every file in friendly/imported becomes one selectable team, with no filter on
			// extension.
			DirectoryInfo dir2 = new DirectoryInfo(ui.custDataPath + "friendly/imported");
			FileInfo[] allSaveFiles = dir2.GetFiles();
			ui.popupDataTable[tableToUpdate].numrows = allSaveFiles.Length;
			ui.popupDataTable[tableToUpdate].selectedRow = 0;
			ui.popupDataTable[tableToUpdate].dataRow = new tableRow[ui.popupDataTable[tableToUpdate].numrows];
			// selectedRow2 is the home team row and selectedRow3 the away team row. Home defaults
			// to row 0. Away moves to row 1 when at least two teams exist, so the two sides start
			// out different. With a single team both point at row 0.
			ui.popupDataTable[tableToUpdate].selectedRow2 = 0;
			ui.popupDataTable[tableToUpdate].selectedRow3 = 0;
			// With exactly one file numrows is 1, so away stays on row 0 and the same team fills
			// both sides.
			if (ui.popupDataTable[tableToUpdate].numrows > 1) {
				ui.popupDataTable[tableToUpdate].selectedRow3 = 1;
			}

			int triggerCounter = 0;
			foreach (var saveFile in allSaveFiles) {
				// triggerCounter is the row index. It advances once per file, so it matches the
				// numrows given to the array above.
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata = new string[7];
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].textures = new Texture2D[2];
				for (int i = 0; i < ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].textures.Length; ++i) {
					ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].textures[i] = null;
					Resources.UnloadUnusedAssets();
				}


				// The full path in column 0 is the key. The Play Friendly button passes this path
				// for both the home and the away row.
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[0] = saveFile.FullName;
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[1] = saveFile.Name;

                // The returned array is read by position: [0] name, [1] creator, [2] description.
                string[] nameCreatorAndDescrip = getNameCreatorAndDescripFromSpecifiedDB(ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[0]);
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[2] = nameCreatorAndDescrip[0];
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[3] = nameCreatorAndDescrip[1];
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[4] = nameCreatorAndDescrip[2];
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[5] =  getUserTeamCityAndNameFromSpecifiedDB(ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[0]);
				// The flag texture is always fetched. The logo in textures[1] is only set when a
				// resource exists under teamlogos/ for the key in column 6, and otherwise stays
				// null. The drawing code uses that null to fall back to the flag.
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].textures[0] =  getUserTeamFlagFromSpecifiedDB(ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[0]);
				ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[6] =  getUserTeamLogoStringFromSpecifiedDB(ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[0]);
				// The first Load call tests whether the resource exists. The second loads it again
				// and casts it. If the asset is not a Texture2D, the 'as' cast leaves textures[1]
				// null.
				if (Resources.Load ("teamlogos/" + ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[6]) != null) {
					ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].textures[1] = Resources.Load ("teamlogos/" + ui.popupDataTable[tableToUpdate].dataRow[triggerCounter].stringdata[6]) as Texture2D;
				}

				++triggerCounter;
			}

			// Resets the friendly rebuild flag and all status and search strings. A reopened popup
			// therefore starts with both panels enabled and an empty search. The page number goes
			// back to 1 for the "Populate" request queued above.
			ui.rebuildFriendlyTable = false;
			ui.downloadFileDataStatusString = string.Empty;
			ui.downloadTypeString = "friendly";
			ui.uploadStatusString = string.Empty;
			ui.onlineSearchString = string.Empty;
			// Page numbers are 1-based, which the page label and the clamping in the download
			// section assume.
			ui.downloadRequestedPageNum = 1;
		}

        
        // Each table is found by its name on every call and is -1 when no slot carries that name.
        // The drawing sections check for an index of at least 0 before using it.
        int otherrostersTeamImportindex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; ++i) {
            if (ui.popupDataTable[i].name == "otherrostersTeamImport") {
                otherrostersTeamImportindex = i;
                break;
            }
        }

        int rostersForDownloadindex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; ++i) {
            if (ui.popupDataTable[i].name == "rostersForDownload") {
                rostersForDownloadindex = i;
                break;
            }
        }

        int friendlyteamselectindex = -1;
        for (int i = 0; i < ui.popupDataTable.Length; ++i) {
            if (ui.popupDataTable[i].name == "friendlyteamselect") {
                friendlyteamselectindex = i;
                break;
            }
        }

        
        // Set elsewhere to rescan saved games. This repeats the setup fill without the logging and
        // without touching the download status.
        if (ui.rebuildFileUploadTable) {

			ui.rebuildFileUploadTable = false;
			string savegamePath = ui.custDataPath + "savegames/";
			string[] subdirArray = Directory.GetDirectories(savegamePath);
			ui.popupDataTable[otherrostersTeamImportindex].numrows = subdirArray.Length;
			ui.popupDataTable[otherrostersTeamImportindex].selectedRow = 0;
			ui.popupDataTable[otherrostersTeamImportindex].dataRow = new tableRow[ui.popupDataTable[otherrostersTeamImportindex].numrows];
			for (int i = 0; i < subdirArray.Length; ++i) {
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata = new string[6];
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[0] = subdirArray[i];
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[1] = subdirArray[i].Remove(0, savegamePath.Length);
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[2] = getLocalisedString("No name");
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[3] = getLocalisedString("Anon");
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[4] = getLocalisedString("No description provided");
				ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[5] = getUserTeamCityAndNameFromSpecifiedDB(ui.popupDataTable[otherrostersTeamImportindex].dataRow[i].stringdata[0] + "/GameDB");
			} 
		}

		// Set elsewhere after a new team file lands in friendly/imported. It rescans the folder
		// and reloads names, flags and logos. It resets only selectedRow, not the home and away
		// selections.
		if (ui.rebuildFriendlyTable) {


			ui.rebuildFriendlyTable = false;
			DirectoryInfo dir2 = new DirectoryInfo(ui.custDataPath + "friendly/imported");
			FileInfo[] allSaveFiles = dir2.GetFiles();
			ui.popupDataTable[friendlyteamselectindex].numrows = allSaveFiles.Length;
			ui.popupDataTable[friendlyteamselectindex].selectedRow = 0;
			// Replacing the row array drops the previous rows, and the texture slots are nulled
			// before UnloadUnusedAssets runs, so textures no longer referenced can be released.
			ui.popupDataTable[friendlyteamselectindex].dataRow = new tableRow[ui.popupDataTable[friendlyteamselectindex].numrows];

			int triggerCounter = 0;
			foreach (var saveFile in allSaveFiles) {
				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata = new string[7];
				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].textures = new Texture2D[2];
				for (int i = 0; i < ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].textures.Length; ++i) {
					ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].textures[i] = null;
					Resources.UnloadUnusedAssets();
				}
				

				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[0] = saveFile.FullName;
				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[1] = saveFile.Name;

                string[] nameCreatorAndDescrip = getNameCreatorAndDescripFromSpecifiedDB(ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[0]);
                ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[2] = nameCreatorAndDescrip[0];
                ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[3] = nameCreatorAndDescrip[1];
                ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[4] = nameCreatorAndDescrip[2];
				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[5] =  getUserTeamCityAndNameFromSpecifiedDB(ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[0]);
				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].textures[0] =  getUserTeamFlagFromSpecifiedDB(ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[0]);
				ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[6] =  getUserTeamLogoStringFromSpecifiedDB(ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[0]);

				if (Resources.Load ("teamlogos/" + ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[6]) != null) {
					ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].textures[1] = Resources.Load ("teamlogos/" + ui.popupDataTable[friendlyteamselectindex].dataRow[triggerCounter].stringdata[6]) as Texture2D;
				}



				++triggerCounter;
			}
		}

		#region draw pop up background etc.
		// Copying the popup rect gives every section one fixed origin, so later sections are laid
		// out by offsets from it.
		Rect currrect = new Rect(ui.popupRect);
		GUI.DrawTexture (currrect, blackTex);

		Rect curritemRect = new Rect ();

		Rect separatorRect = new Rect ();


		string currstring = string.Empty;

		//** header
		curritemRect = currrect;
		curritemRect.height = ui.popupHeaderHeight;
		GUI.DrawTexture (curritemRect, genTex10);

		// A 1-pixel red line on the header's bottom edge. It moves down by the full height, then
		// back up by 1 so it sits inside the header.
		separatorRect = curritemRect;
		separatorRect.y += separatorRect.height;
		separatorRect.height = 1;
		separatorRect.y -= separatorRect.height;
		GUI.DrawTexture (separatorRect, redTex);

		// The header title and several labels below use the _ABS_WEIGHT_TRAIN_EFFECT_RANGE
		// constant as their inset from the rect's top-left.
		currstring = getLocalisedString ("Friendlies");
		separatorRect = curritemRect;
		separatorRect.y += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		separatorRect.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		GUI.Label (separatorRect, currstring, "customStyle14");
		
		// Everything until the matching EndScrollView near the end is drawn in the popup's scroll
		// area. The content rect used here is the height measured on the previous call.
		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);



		Rect sectionRect = new Rect ();

		Rect outlineRect = new Rect ();

		Rect titleRect = new Rect ();


		Rect btnRect = new Rect ();



		//gui body background
		sectionRect.x = currrect.x + 5;
		// The friendly setup section starts 5 pixels below the header and is 300 high. Each later
		// section is placed 5 pixels below the bottom of the one before it.
		sectionRect.y = currrect.y + ui.popupHeaderHeight + 5;
		// Width runs from x to 5 pixels short of the popup's right edge, giving equal 5-pixel
		// margins on both sides.
		sectionRect.width = ui.popupRect.x + ui.popupRect.width - 5 - sectionRect.x;
		sectionRect.height = 300;
		GUI.DrawTexture (sectionRect, blackTex);

		//gui body outline
		outlineRect = new Rect (sectionRect);
		outlineRect.height = 1;
		GUI.DrawTexture (outlineRect, whiteTex);

		// A box outline built from four 1-pixel strips: top, bottom, left, then right. The same
		// pattern repeats for each title bar and section.
		outlineRect.y = sectionRect.y + sectionRect.height - outlineRect.height;
		GUI.DrawTexture (outlineRect, whiteTex);

		outlineRect = new Rect (sectionRect);
		outlineRect.width = 1;
		GUI.DrawTexture (outlineRect, whiteTex);

		outlineRect.x = sectionRect.x + sectionRect.width - outlineRect.width;
		GUI.DrawTexture (outlineRect, whiteTex);

		//gui body title background
		titleRect = sectionRect;
		// A 22-pixel title bar. Row lists in each section start below it by adding
		// titleRect.height.
		titleRect.height = 22;
		GUI.DrawTexture (titleRect, genTex02);
		
		separatorRect = titleRect;
		separatorRect.height = 1;
		GUI.DrawTexture (separatorRect, whiteTex);
		
		separatorRect.y = titleRect.y + titleRect.height - separatorRect.height;
		GUI.DrawTexture (separatorRect, whiteTex);
		
		separatorRect = titleRect;
		separatorRect.width = 1;
		GUI.DrawTexture (separatorRect, whiteTex);
		
		separatorRect.x = titleRect.x + titleRect.width - separatorRect.width;
		GUI.DrawTexture (separatorRect, whiteTex);
		
		// gui body title string
		separatorRect = titleRect;
		separatorRect.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		GUI.Label (separatorRect, getLocalisedString ("Friendly Setup"), "customStyle6");
		#endregion




        bool anyfriendlyteamsexist = true;

        // GUI.enabled is on for the whole friendly section, regardless of the upload or import
        // state.
        GUI.enabled = anyfriendlyteamsexist;
        if (friendlyteamselectindex >= 0) {

            // With no imported team files, only the hint is shown. The team list, the home/away
            // buttons and the Play button are not drawn at all, so nothing below indexes into an
            // empty row array.
            if (ui.popupDataTable[friendlyteamselectindex].numrows <= 0) {
                titleRect.y = sectionRect.y + titleRect.height + 5;
                titleRect.x = sectionRect.x + 5;
                titleRect.width = 300;
                titleRect.height = 100;
                currstring = getLocalisedString("You have not imported any teams to play firendly games with. Use the Import Team panel below to do this.");
                GUI.Label(titleRect, currstring, "customStyle56");
            } else {


                // The list area starts below the title bar and takes 80% of the space left to the
                // section bottom.
                titleRect.y = sectionRect.y + titleRect.height + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                float height = sectionRect.y + sectionRect.height - titleRect.y;
                titleRect.height = 0.8f * height;

                titleRect.width = 300;
                titleRect.x = sectionRect.x + 5;
                separatorRect = titleRect;
                separatorRect.height = 21;
                // Row buttons are narrowed by the scroll bar width so the vertical bar does not
                // cover them.
                separatorRect.width = titleRect.width - ui.scrollBarwidth;
                separatorRect.x = titleRect.x + 5;

                // The stored scroll offset and content rect belong to this table, so the list
                // keeps its scroll position between calls.
                ui.popupDataTable[friendlyteamselectindex].scrollViewVector = GUI.BeginScrollView(titleRect, ui.popupDataTable[friendlyteamselectindex].scrollViewVector, ui.popupDataTable[friendlyteamselectindex].totConentRect);

                // Each row is a 21-pixel button showing the team's city and name. The selected row
                // uses a different style and is followed by a 115-pixel detail panel.
                for (int i = 0; i < ui.popupDataTable[friendlyteamselectindex].dataRow.Length; ++i) {

                    if (i == ui.popupDataTable[friendlyteamselectindex].selectedRow) {
                        ui.tempStyleString = "customStyle28";
                    }
                    else {
                        ui.tempStyleString = "customStyle7";
                    }

                    // Clicking a row only moves selectedRow. Home and away change only through the
                    // two buttons below the list.
                    if (GUI.Button(separatorRect, ui.popupDataTable[friendlyteamselectindex].dataRow[i].stringdata[5], ui.tempStyleString)) {
                        ui.popupDataTable[friendlyteamselectindex].selectedRow = i;
                    }

                    // The detail panel is drawn under the selected row's button, and the cursor
                    // then jumps past the panel. Three rows with one selected measure 3 × 21 + 115
                    // = 178 pixels of content.
                    if (i == ui.popupDataTable[friendlyteamselectindex].selectedRow) {
                        separatorRect.y += separatorRect.height;

                        btnRect = separatorRect;
                        btnRect.height = 115;
                        GUI.DrawTexture(btnRect, blackTex);

                        curritemRect = btnRect;
                        curritemRect.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                        curritemRect.width = titleRect.width - 15;
                        curritemRect.height = 21;
                        curritemRect.y += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                        GUI.Label(curritemRect, getLocalisedString("Name") + ": " + ui.popupDataTable[friendlyteamselectindex].dataRow[i].stringdata[2], "customStyle77");
                        curritemRect.y += curritemRect.height;
                        GUI.Label(curritemRect, getLocalisedString("Creator") + "(s): " + ui.popupDataTable[friendlyteamselectindex].dataRow[i].stringdata[3], "customStyle77");
                        curritemRect.y += curritemRect.height;
                        // The description label takes what is left of the panel after the name and
                        // creator lines, less the _TICKET_PRICE constant.
                        curritemRect.height = btnRect.height - _TICKET_PRICE;
                        GUI.Label(curritemRect, getLocalisedString("Description") + ": " + ui.popupDataTable[friendlyteamselectindex].dataRow[i].stringdata[4], "customStyle77");

                        separatorRect.y = btnRect.y + btnRect.height;
                    }

                    // Advances by one row height for every row, selected or not, so a selected
                    // row's next row starts below its panel.
                    separatorRect.y += separatorRect.height;

                }

                // Records the measured list height plus 5 as the content rect. The next call's
                // BeginScrollView uses it to size the scroll range, so a newly expanded panel
                // scrolls correctly one call later.
                ui.popupDataTable[friendlyteamselectindex].totConentRect = titleRect;
                ui.popupDataTable[friendlyteamselectindex].totConentRect.height = separatorRect.y - titleRect.y + 5;
                ui.popupDataTable[friendlyteamselectindex].totConentRect.width -= (ui.scrollBarwidth + 5);
                GUI.EndScrollView();

                titleRect.width = 270;
                titleRect.height = 21;
                // The two 21-pixel buttons sit at the bottom of the section: 2 × 21 + 8 = 50
                // pixels up from the section bottom, with 2 pixels between them.
                titleRect.y = sectionRect.y + sectionRect.height - 2f * titleRect.height - 8;
                titleRect.x = sectionRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;

                // Copies the highlighted list row into the home slot. The away button below does
                // the same for the away slot, so one team can be chosen for both sides.
                if (GUI.Button(titleRect, getLocalisedString("Set Selected as Home Team"), "customStyle7")) {
                    ui.popupDataTable[friendlyteamselectindex].selectedRow2 = ui.popupDataTable[friendlyteamselectindex].selectedRow;
                }

                titleRect.y += titleRect.height + 2;
                if (GUI.Button(titleRect, getLocalisedString("Set Selected as Away Team"), "customStyle7")) {
                    ui.popupDataTable[friendlyteamselectindex].selectedRow3 = ui.popupDataTable[friendlyteamselectindex].selectedRow;
                }

                titleRect.width = 140;
                titleRect.height = 21;
                titleRect.y = sectionRect.y + 50;
                titleRect.x = sectionRect.x + sectionRect.width - titleRect.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;

                // Play Friendly passes the full file paths of the home and away rows to
                // setToBeSimmedFriendlyData.
                if (GUI.Button(titleRect, getLocalisedString("Play Friendly"), "customStyle7")) {
                    this.setToBeSimmedFriendlyData(ui.popupDataTable[friendlyteamselectindex].dataRow[ui.popupDataTable[friendlyteamselectindex].selectedRow2].stringdata[0], ui.popupDataTable[friendlyteamselectindex].dataRow[ui.popupDataTable[friendlyteamselectindex].selectedRow3].stringdata[0]);
                    ui.popupInputString = string.Empty;
                    ui.popupDialogueEnabled = true;
                    // Setting initialisePopUp together with a new popupID hands over to another
                    // popup, which starts in its own first-call setup.
                    ui.initialisePopUp = true;
                    ui.uiCountUpTimer = 0;
                    ui.popupID = 16;
                }


                titleRect.y += titleRect.height + 5;
                // Shows the current half length in minutes, with the -/+ pair below splitting the
                // label's width.
                GUI.Label(titleRect, getLocalisedString("Half Length") + " " + ui.friendly_halflength.ToString() + getLocalisedString("min") + ".", "customStyle6");
                titleRect.y += titleRect.height + 5;
                titleRect.width = 0.5f * titleRect.width - 2.5f;
                // The minus step depends on the current value: 20 drops to 15, 30 to 20, 40 to 30.
                // The _NEW_FRAN_DEFAULT_HALF_LENGTH value drops by 5 and the page-size constant
                // value does not move. Any other value gets direction 0 and stays unchanged. The
                // checks run in order, so if a named constant equals one of the literals, the
                // later literal rule wins.
                if (GUI.Button(titleRect, "-", "customStyle16")) {
                    int direction = 0;
                    if (ui.friendly_halflength == _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
                        direction = 0;
                    }

                    if (ui.friendly_halflength == _NEW_FRAN_DEFAULT_HALF_LENGTH) {
                        direction = -5;
                    }
                    if (ui.friendly_halflength == 20) {
                        direction = -5;
                    }
                    if (ui.friendly_halflength == 30) {
                        direction = -10;
                    }
                    if (ui.friendly_halflength == 40) {
                        direction = -10;
                    }

                    // Applies the step chosen above. Zero leaves the half length as is.
                    ui.friendly_halflength += direction;
                }

                titleRect.x += titleRect.width + 5;
                // The plus step mirrors the minus table. The page-size constant value and the
                // default half length go up by 5, 20 and 30 go up by the page-size constant, and
                // 40 stays, so 40 is the top of the range. As with minus, a value outside the
                // table does not change.
                if (GUI.Button(titleRect, "+", "customStyle16")) {
                    int direction = 0;
                    if (ui.friendly_halflength == _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
                        direction = 5;
                    }

                    if (ui.friendly_halflength == _NEW_FRAN_DEFAULT_HALF_LENGTH) {
                        direction = 5;
                    }
                    if (ui.friendly_halflength == 20) {
                        direction = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
                    }
                    if (ui.friendly_halflength == 30) {
                        direction = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
                    }
                    if (ui.friendly_halflength == 40) {
                        direction = 0;
                    }

                    ui.friendly_halflength += direction;
                }

                float portraitWidth = 220;
                // Draws two side-by-side cards, j = 0 for home from selectedRow2 and j = 1 for
                // away from selectedRow3. Each is 220 wide, starting 325 pixels into the section.
                for (int j = 0; j < 2; ++j) {
                    titleRect.width = portraitWidth;
                    titleRect.height = 21;
                    titleRect.y = sectionRect.y + _TICKET_PRICE;
                    titleRect.x = sectionRect.x + 325 + j * titleRect.width + j * _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
                    int selectedrow = ui.popupDataTable[friendlyteamselectindex].selectedRow2;
                    if (j == 1) {
                        selectedrow = ui.popupDataTable[friendlyteamselectindex].selectedRow3;
                    }


                    string homeoraway = "Home Team";
                    if (j == 1) {
                        homeoraway = "Away Team";
                    }

                    GUI.Label(titleRect, ui.popupDataTable[friendlyteamselectindex].dataRow[selectedrow].stringdata[5] + " - " + getLocalisedString(homeoraway), "customStyle6");

                    titleRect.y += titleRect.height + 5;
                    titleRect.width = 90;
                    titleRect.height = 90;
                    int currindex = 0;
                    // Shows the logo when one was loaded, otherwise the flag. The flag border is
                    // drawn only in the flag case.
                    if (ui.popupDataTable[friendlyteamselectindex].dataRow[selectedrow].textures[1] != null) {
                        currindex = 1;
                    }
                    GUI.DrawTexture(titleRect, ui.popupDataTable[friendlyteamselectindex].dataRow[selectedrow].textures[currindex]);
                    if (currindex == 0) {
                        GUI.DrawTexture(titleRect, flagBorderTex);
                    }

                    titleRect.y += titleRect.height + 5;
                    titleRect.width = portraitWidth;
                    titleRect.height = 21;
                    GUI.Label(titleRect, getLocalisedString("Name") + ": " + ui.popupDataTable[friendlyteamselectindex].dataRow[selectedrow].stringdata[2], "customStyle77");

                    titleRect.y += titleRect.height;
                    titleRect.width = portraitWidth;
                    titleRect.height = 21;
                    GUI.Label(titleRect, getLocalisedString("Creator(s)") + ": " + ui.popupDataTable[friendlyteamselectindex].dataRow[selectedrow].stringdata[3], "customStyle77");

                    titleRect.y += titleRect.height;
                    titleRect.width = portraitWidth;
                    titleRect.height = 100;
                    GUI.Label(titleRect, getLocalisedString("Description") + ": " + ui.popupDataTable[friendlyteamselectindex].dataRow[selectedrow].stringdata[4], "customStyle77");

                    // A pair of 14-pixel check buttons. The first makes the home team
                    // user-controlled and the second the away team. Both act on the single
                    // friendly_controlHomeTeam flag, so exactly one side shows as checked.
                    titleRect.width = 14;
                    titleRect.height = titleRect.width;
                    titleRect.x = sectionRect.x + 350;
                    titleRect.y = sectionRect.y + 270;

                    separatorRect = titleRect;
                    separatorRect.x += separatorRect.width + 5;
                    separatorRect.width = 175;
                    // The icon shows the flag's current state. A click on either icon of this pair
                    // sets the flag to true, so clicking an already checked button changes
                    // nothing.
                    if (ui.friendly_controlHomeTeam) {
                        if (GUI.Button(titleRect, toggle01Checked, "customStyle85")) {
                            ui.friendly_controlHomeTeam = true;
                        }
                    }
                    else {
                        if (GUI.Button(titleRect, toggle01, "customStyle85")) {
                            ui.friendly_controlHomeTeam = true;
                        }
                    }
                    GUI.Label(separatorRect, getLocalisedString("User controlled"), "customStyle6");

                    titleRect.x = sectionRect.x + 553;

                    separatorRect = titleRect;
                    separatorRect.x += separatorRect.width + 5;
                    separatorRect.width = 175;
                    // Mirror of the home pair. This one is checked when the flag is false, and its
                    // clicks set the flag to false.
                    if (!ui.friendly_controlHomeTeam) {
                        if (GUI.Button(titleRect, toggle01Checked, "customStyle85")) {
                            ui.friendly_controlHomeTeam = false;
                        }
                    }
                    else {
                        if (GUI.Button(titleRect, toggle01, "customStyle85")) {
                            ui.friendly_controlHomeTeam = false;
                        }
                    }
                    GUI.Label(separatorRect, getLocalisedString("User controlled"), "customStyle6");
                }

            }

        }

        // Restores GUI.enabled before the next section so the disabled state does not leak into
        // controls drawn later.
        GUI.enabled = true;

		// The upload panel is usable only when the upload status is empty or one of the finished
		// states: Failed, Success, Error or Corrupt. "Uploading", "DelayAfterSuccess" and any
		// other value disable it.
		bool enableNonDownloadPanel = false;
		if (ui.uploadStatusString == string.Empty) {
			enableNonDownloadPanel = true;
		}
		if (ui.uploadStatusString == "Failed") {
			enableNonDownloadPanel = true;
		}
		if (ui.uploadStatusString == "Success") {
			enableNonDownloadPanel = true;
		}
		if (ui.uploadStatusString == "Error") {
			enableNonDownloadPanel = true;
		}
		if (ui.uploadStatusString == "Corrupt") {
			enableNonDownloadPanel = true;
		}
		
		// An import in progress also disables the upload panel, so an upload and an import cannot
		// be started together.
		if (ui.downloadFileDataStatusString == "Importing") {
			enableNonDownloadPanel = false;
		}


		#region file upload segment
		sectionRect.x = currrect.x + 5;
		// The upload section is 200 high and starts 5 pixels below the friendly section.
		sectionRect.y = sectionRect.y + sectionRect.height + 5;
		sectionRect.width = ui.popupRect.x + ui.popupRect.width - 5 - sectionRect.x;
		sectionRect.height = 200;
		GUI.DrawTexture (sectionRect, blackTex);
		
		titleRect = sectionRect;
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect.y = sectionRect.y + sectionRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = sectionRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect.x = sectionRect.x + sectionRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);

        // file upload title string
        titleRect = sectionRect;
        titleRect.height = 22;
        GUI.DrawTexture(titleRect, genTex02);

        separatorRect = titleRect;
        separatorRect.height = 1;
        GUI.DrawTexture(separatorRect, whiteTex);

        separatorRect.y = titleRect.y + titleRect.height - separatorRect.height;
        GUI.DrawTexture(separatorRect, whiteTex);

        separatorRect = titleRect;
        separatorRect.width = 1;
        GUI.DrawTexture(separatorRect, whiteTex);

        separatorRect.x = titleRect.x + titleRect.width - separatorRect.width;
        GUI.DrawTexture(separatorRect, whiteTex);
		
		separatorRect = titleRect;
		separatorRect.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		GUI.Label (separatorRect, getLocalisedString ("Share Teams"), "customStyle6");

		
		// Only the list and form below are disabled. The status message after this block is drawn
		// with GUI enabled again.
		GUI.enabled = enableNonDownloadPanel;
		if (otherrostersTeamImportindex >= 0) {
			// No saved-game folders means nothing can be uploaded, so only the explanatory text is
			// drawn.
			if (ui.popupDataTable [otherrostersTeamImportindex].numrows <= 0) {
				titleRect.y = sectionRect.y + titleRect.height + 5;
				titleRect.x = sectionRect.x + 5;
				titleRect.width = 300;
				titleRect.height = 100;
				currstring = getLocalisedString("You have no games in progress. You can only upload the team you are managing from saved games you have in progress.");
				GUI.Label (titleRect, currstring, "customStyle56");
			}
			else {
				// The list gets 85% of the remaining height, centred by moving it down by half the
				// unused 15%.
				titleRect.y = sectionRect.y + titleRect.height + 5;
                float height = sectionRect.y + sectionRect.height - titleRect.y;
				titleRect.height = 0.85f * height;
				titleRect.y += 0.5f * (height - titleRect.height);
				
				titleRect.width = 225;
				titleRect.x = sectionRect.x + 5;
				separatorRect = titleRect;
				separatorRect.height = 21;
				separatorRect.width = titleRect.width - ui.scrollBarwidth;
				separatorRect.x = titleRect.x + 5;
				ui.popupDataTable [otherrostersTeamImportindex].scrollViewVector = GUI.BeginScrollView (titleRect, ui.popupDataTable [otherrostersTeamImportindex].scrollViewVector, ui.popupDataTable [otherrostersTeamImportindex].totConentRect);
				
				for (int i = 0; i < ui.popupDataTable [otherrostersTeamImportindex].dataRow.Length; ++i) {

					if (i == ui.popupDataTable [otherrostersTeamImportindex].selectedRow) {
						ui.tempStyleString = "customStyle28";
					}
					else {
						ui.tempStyleString = "customStyle7";
					}

					// Builds the folder label. A name containing "Game" has every "Game" removed
					// and the localised word put in front, so "Game3" becomes the localised "Game"
					// followed by "3". Other folder names are localised whole.
					string gametype = ui.popupDataTable [otherrostersTeamImportindex].dataRow[i].stringdata[1];
					if (gametype.Contains ("Game")) {
						gametype = gametype.Replace ("Game", string.Empty);
						gametype = getLocalisedString("Game") + gametype;
					}
					else {
						gametype = getLocalisedString(gametype);
					}				
					
					// Each row shows the team from that save's GameDB next to the save label.
					// Clicking a row makes it the row that the text fields and Upload button edit.
					if (GUI.Button (separatorRect, ui.popupDataTable [otherrostersTeamImportindex].dataRow[i].stringdata[5] + " - " + gametype, ui.tempStyleString)) {
						ui.popupDataTable [otherrostersTeamImportindex].selectedRow = i;
					}
					
					separatorRect.y += separatorRect.height;
				}
				
				// Same measure-then-store scheme as the friendly list. There are no detail panels
				// here, so the height is rows × 21 + 5.
				ui.popupDataTable [otherrostersTeamImportindex].totConentRect = titleRect;
				ui.popupDataTable [otherrostersTeamImportindex].totConentRect.height = separatorRect.y - titleRect.y + 5;
				ui.popupDataTable [otherrostersTeamImportindex].totConentRect.width -= (ui.scrollBarwidth + 5);
				GUI.EndScrollView ();

				titleRect.width = 200;
				titleRect.height = 21;
				// The upload button sits 30 pixels above the section bottom, 12.5 pixels in from
				// its right edge.
				titleRect.y = sectionRect.y + sectionRect.height - titleRect.height - 30;
				titleRect.x = sectionRect.x + sectionRect.width - titleRect.width - 12.5f;

				

				// Blank name, creator or description cells are filled with the localised defaults
				// before use. The upload never sends an empty field, and the filled values then
				// show in the text fields.
				if (GUI.Button (titleRect, getLocalisedString("Upload Selected Team"), "customStyle7")) {
					if (ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[2] == string.Empty) {
						ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[2] = getLocalisedString("No name");
					}
					if (ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[3] == string.Empty) {
						ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[3] = getLocalisedString("Anon");
					}
					if (ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[4] == string.Empty) {
						ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[4] = getLocalisedString("No description provided");
					}


					// Points ui.currGamePath at the selected save folder with a trailing slash. It
					// is set just before createFriendlyDBToUpload runs, and that call's returned
					// path is what gets uploaded.
					ui.currGamePath = ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[0] + "/";
					string finalPath = createFriendlyDBToUpload(ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[2],
				                                             	ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[3],
				                                             	ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[4]);
					// Resets the timer that the "DelayAfterSuccess" check compares against
					// _MIN_ROSTER_UPLOAD_TIME.
					ui.uploadTimer = 0;
					string toUpload = finalPath;
					// "Uploading" disables both the upload and the import panels from the next
					// call on, until the status reaches a finished state.
					ui.uploadStatusString = "Uploading";
					
					// The upload runs as a coroutine. It receives the built file path and the same
					// three text fields, and its result comes back through ui.uploadStatusString.
					StartCoroutine(COROUTINEuploadRosterDB(toUpload, 
					                                       "http://www.teamsharing.example/friendlysharing/upload.php",
					                                       ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[2],
				                                           ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[3],
				                                           ui.popupDataTable [otherrostersTeamImportindex].dataRow[ui.popupDataTable [otherrostersTeamImportindex].selectedRow].stringdata[4]));
				}



                titleRect.width = 175;
                titleRect.height = 21;
                titleRect.y = sectionRect.y + 40;
                titleRect.x = sectionRect.x + 250;
                GUI.Label(titleRect, getLocalisedString("Team Name"), "customStyle6");

                titleRect.y += titleRect.height + 5;
                // Edits go straight into column 2 of the selected row, capped at 64 characters.
                // Switching rows therefore keeps each save's typed values.
                ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[2] = GUI.TextField(titleRect, ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[2], 64, "customStyle18");
                // Filtering after each edit strips anything but ASCII letters, digits and spaces.
                // A typed or pasted "Team #1!" becomes "Team 1".
                ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[2] = Regex.Replace(ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[2], @"[^a-zA-Z0-9 ]", string.Empty);

                titleRect.y = sectionRect.y + 90;
                GUI.Label(titleRect, getLocalisedString("Creator(s)"), "customStyle6");

                titleRect.y += titleRect.height + 5;
                ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[3] = GUI.TextField(titleRect, ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[3], 64, "customStyle18");
                // Same 64-character cap and letters/digits/spaces filter for the creator field.
                ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[3] = Regex.Replace(ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[3], @"[^a-zA-Z0-9 ]", string.Empty);


                titleRect.width = 325;
                titleRect.height = 21;
                titleRect.y = sectionRect.y + 40;
                titleRect.x = sectionRect.x + 445;
                GUI.Label(titleRect, getLocalisedString("Description"), "customStyle6");

                titleRect.y += titleRect.height + 5;
                titleRect.height = 72.5f;
                // The description is a 200-character text area.
                ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[4] = GUI.TextArea(titleRect, ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[4], 200, "customStyle55");
                // In this class " -." is a character range from space to period. Besides letters,
                // digits and commas, it keeps the ASCII punctuation in that range, such as "!",
                // "(" and "-". Characters outside it, such as "?" or accented letters, are
                // removed.
                ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[4] = Regex.Replace(ui.popupDataTable[otherrostersTeamImportindex].dataRow[ui.popupDataTable[otherrostersTeamImportindex].selectedRow].stringdata[4], @"[^a-zA-Z0-9 -.,]", string.Empty);
            }
		}

		// Re-enables the GUI so the status line is always readable, even while the panel above is
		// disabled.
		GUI.enabled = true;


		// One status line under the upload form. Each known upload status maps to a localised
		// message, and any other status leaves it blank.
		titleRect.width = 350;
		titleRect.height = 42;
		titleRect.y = sectionRect.y + sectionRect.height - 45;
		titleRect.x = sectionRect.x + 250;
		string statusString = string.Empty;
		if (ui.uploadStatusString == "Success") {
			statusString = getLocalisedString("Team was successfully uploaded");
		}
		if (ui.uploadStatusString == "Failed") {
			statusString = getLocalisedString("Team upload failed. Either the internet is not connected, the server may be experiencing problems, or the Application is being blocked from connecting");
		}
		// "Uploading" and "DelayAfterSuccess" show the same waiting message, so a fast upload
		// still shows it for a minimum time.
		if (ui.uploadStatusString == "Uploading" || ui.uploadStatusString == "DelayAfterSuccess") {
			statusString = getLocalisedString("Please wait while this Team is uploaded") + ".......";

			// After the delay exceeds _MIN_ROSTER_UPLOAD_TIME, the status becomes "Success" and
			// the online list is marked "Populate". The search re-runs in the download section
			// below, so the new upload can appear in it.
			if (ui.uploadStatusString == "DelayAfterSuccess" && ui.uploadTimer > _MIN_ROSTER_UPLOAD_TIME) {
				ui.uploadStatusString = "Success";
				ui.downloadTableDataStatusString = "Populate";
			}
		}
		if (ui.uploadStatusString == "Error") {
			statusString = getLocalisedString("An error ocurred during upload. Please try again");
		}
		if (ui.uploadStatusString == "Corrupt") {
			statusString = getLocalisedString("The Team file is either corrupt or is not a valid Team file");
		}
		GUI.Label (titleRect, statusString, "customStyle56");
		#endregion

		

		
		// The import panel is disabled when the upload panel is, which covers an upload in
		// progress, and also while an import is running.
		bool enableDownloadPanel = true;
		if (!enableNonDownloadPanel || ui.downloadFileDataStatusString == "Importing") {
			enableDownloadPanel = false;
		}

		#region file download segment
		// The import section is 300 high. Its bottom later sets the total scroll content height.
		sectionRect.y = sectionRect.y + sectionRect.height + 5;
		sectionRect.x = currrect.x + 5;
		sectionRect.width = ui.popupRect.x + ui.popupRect.width - 5 - sectionRect.x;
		sectionRect.height = 300;
		GUI.DrawTexture (sectionRect, blackTex);
		
		titleRect = sectionRect;
		titleRect.height = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect.y = sectionRect.y + sectionRect.height - titleRect.height;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect = sectionRect;
		titleRect.width = 1;
		GUI.DrawTexture (titleRect, whiteTex);
		
		titleRect.x = sectionRect.x + sectionRect.width - titleRect.width;
		GUI.DrawTexture (titleRect, whiteTex);

        // download title string
        titleRect = sectionRect;
        titleRect.height = 22;
        GUI.DrawTexture(titleRect, genTex02);

        separatorRect = titleRect;
        separatorRect.height = 1;
        GUI.DrawTexture(separatorRect, whiteTex);

        separatorRect.y = titleRect.y + titleRect.height - separatorRect.height;
        GUI.DrawTexture(separatorRect, whiteTex);

        separatorRect = titleRect;
        separatorRect.width = 1;
        GUI.DrawTexture(separatorRect, whiteTex);

        separatorRect.x = titleRect.x + titleRect.width - separatorRect.width;
        GUI.DrawTexture(separatorRect, whiteTex);
		
		separatorRect = titleRect;
		separatorRect.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		GUI.Label (separatorRect, getLocalisedString ("Import Rosters"), "customStyle6");
		
		
		// GUI.enabled stays off for the whole import panel while an upload or import is in
		// progress, which blocks search, paging, row selection and further imports.
		GUI.enabled = enableDownloadPanel;
		if (rostersForDownloadindex >= 0) {

			separatorRect.width = 150;
			separatorRect.height = 21;
			separatorRect.y = sectionRect.y + titleRect.height + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			separatorRect.x = sectionRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
			// The search text is capped at 32 characters and filtered with the same class as the
			// description, including the space-to-period range.
			ui.onlineSearchString = GUI.TextField(separatorRect, ui.onlineSearchString, 32, "customStyle18");
			ui.onlineSearchString = Regex.Replace(ui.onlineSearchString, @"[^a-zA-Z0-9 -.,]", string.Empty);
			
			separatorRect.x += separatorRect.width + 5;
			separatorRect.width = 75;
			// A new search always restarts at page 1 and is sent later in this same call by the
			// "Populate" check.
			if (GUI.Button (separatorRect, getLocalisedString("Search"), "customStyle7")) {
				ui.downloadTableDataStatusString = "Populate";
				ui.downloadRequestedPageNum = 1;
			}
			
			// Paging controls appear only once a page has loaded. During "Populating" and after
			// errors, no page count is shown.
			if (ui.downloadTableDataStatusString == "Populated") {
				// The page count is the ceiling of matches divided by page size. For example, 23
				// matches at 10 per page give ceil(2.3) = 3 pages.
				int maxPageNum = Mathf.CeilToInt(Convert.ToSingle (ui.downloadTotResultMatchingSearch) / Convert.ToSingle(_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE));
				
				separatorRect.x += separatorRect.width + 100;
				separatorRect.y -= 12.5f;
				GUI.Label (separatorRect, getLocalisedString("Page") + " " + ui.downloadRequestedPageNum.ToString() + "/" + maxPageNum.ToString(), "customStyle6");
				
				
				separatorRect.x += separatorRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				separatorRect.width = 21;
				separatorRect.height = 21;
				
				// Steps back one page but never below 1. A new request is queued only when the
				// page really changed, so pressing minus on page 1 does not reload.
				if (GUI.Button(separatorRect, "-", "customStyle16")) {
					ui.downloadRequestedPageNum -= 1;
					if (ui.downloadRequestedPageNum < 1) {
						ui.downloadRequestedPageNum = 1;
					}
					else {
						ui.downloadTableDataStatusString = "Populate";
					}
				}
				
				separatorRect.x += separatorRect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				// Steps forward, clamped to the page count. Pressing plus on the last page does
				// not trigger a reload.
				if (GUI.Button(separatorRect, "+", "customStyle16")) {
					ui.downloadRequestedPageNum += 1;
					if (ui.downloadRequestedPageNum > maxPageNum) {
						ui.downloadRequestedPageNum = maxPageNum;
					}
					else {
						ui.downloadTableDataStatusString = "Populate";
					}
				}
			}
			
			
			
			// "Populate" is a one-shot request flag. Switching to "Populating" first means only
			// one request coroutine is started, however many GUI events run before the reply.
			if (ui.downloadTableDataStatusString == "Populate") {
				ui.downloadTableDataStatusString = "Populating";
				// Resets selection and scroll, and blanks every row, so stale results from the
				// previous page are never shown or imported.
				ui.popupDataTable [rostersForDownloadindex].selectedRow = 0;
				ui.popupDataTable [rostersForDownloadindex].scrollViewVector = Vector2.zero;
				for (int i = 0; i < ui.popupDataTable [rostersForDownloadindex].numrows; ++i) {
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[0] = string.Empty;
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[1] = string.Empty;
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[2] = string.Empty;
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[3] = string.Empty;
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[4] = string.Empty;
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[5] = string.Empty;
					ui.popupDataTable [rostersForDownloadindex].dataRow[i].stringdata[6] = string.Empty;
				}
				// Requests one page of search results for the search string and page number. The
				// result comes back through downloadTableDataStatusString. This file reads
				// "Populated", "Error" and "NoResultsFound" from it.
				StartCoroutine (COROUTINEgetRosterDetials ("http://www.teamsharing.example/friendlysharing/getrosterdetials.php", _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE, "uploadid", ui.onlineSearchString, ui.downloadRequestedPageNum.ToString()));
			}
			
			
			
			separatorRect.width = 200;
			separatorRect.height = 21;
			separatorRect.y = sectionRect.y + titleRect.height + 5;
			separatorRect.x = sectionRect.x + sectionRect.width - separatorRect.width - 12.5f;
			
			// The import button exists only for a loaded page. The && short-circuit means no
			// button is drawn or clicked in any other state.
			if (ui.downloadTableDataStatusString == "Populated" && GUI.Button(separatorRect, getLocalisedString("Import Selected Team"), "customStyle7")) {
				ui.downloadFileDataStatusString = "Importing";
				
				// The download URL is the sharing folder plus the file name in column 6 of the
				// selected result. The file is written to downloads/GameDB under the custom data
				// path.
				string serverFileName = "http://www.teamsharing.example/friendlysharing/" + ui.popupDataTable [rostersForDownloadindex].dataRow [ui.popupDataTable [rostersForDownloadindex].selectedRow].stringdata [6];
				string toPath = ui.custDataPath + "downloads/GameDB";
				DownloadRosterDBFile (serverFileName, toPath);
			}
			
			// display current roster files
			titleRect.y = sectionRect.y + titleRect.height + _TICKET_PRICE;
			float height = sectionRect.y + sectionRect.height - titleRect.y;
			titleRect.height = 0.85f * height;
			titleRect.y += 0.5f * (height - titleRect.height);
			
			titleRect.width = 775;
			titleRect.x = sectionRect.x + 5;
			separatorRect = titleRect;
			separatorRect.height = 21;
			separatorRect.width = titleRect.width - ui.scrollBarwidth;
			separatorRect.x = titleRect.x + 5;
			
			ui.popupDataTable [rostersForDownloadindex].scrollViewVector = GUI.BeginScrollView (titleRect, ui.popupDataTable [rostersForDownloadindex].scrollViewVector, ui.popupDataTable [rostersForDownloadindex].totConentRect);
			
			// Every row slot on the page is drawn in every state. Unused slots in a short page
			// render as empty buttons.
			for (int i = 0; i < ui.popupDataTable [rostersForDownloadindex].dataRow.Length; ++i) {
				
				// When a page is loaded, rows act as selectable buttons with labels. In any other
				// state, each slot is a blank bar and the first one carries the status message.
				if (ui.downloadTableDataStatusString == "Populated") {
					if (i == ui.popupDataTable [rostersForDownloadindex].selectedRow) {
						ui.tempStyleString = "customStyle28";
						ui.tempStyleString2 = "customStyle29";
					}
					else {
						ui.tempStyleString = "customStyle7";
						ui.tempStyleString2 = "customStyle17";
					}
					
					// The row button is drawn first and its label text on top of it. A click only
					// selects the row if it holds an id in column 0, so empty slots cannot be
					// selected.
					if (GUI.Button(separatorRect, GUIContent.none, ui.tempStyleString) && ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata [0] != string.Empty) {
						// Picking a different result clears the import message, so "Successfully
						// imported" does not appear to apply to the newly chosen roster.
						if (i != ui.popupDataTable [rostersForDownloadindex].selectedRow){
							ui.downloadFileDataStatusString = string.Empty;
						}
						ui.popupDataTable [rostersForDownloadindex].selectedRow = i;
					}
					
					// Labels are drawn only for rows with a name in column 1. A row with an id but
					// no name can be selected but shows no text.
					if (ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata [1] != string.Empty){
						btnRect = separatorRect;
						btnRect.x += 7.5f;
						btnRect.width = 75;
						GUI.Label (btnRect, "id: " + ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata [0], ui.tempStyleString2);
						
						btnRect.x += btnRect.width + 15;
						btnRect.width = 175;
						GUI.Label (btnRect, getLocalisedString("Name") + ": " + ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata [1], ui.tempStyleString2);
						
						btnRect.x += btnRect.width + 15;
						btnRect.width = 175;
						GUI.Label (btnRect, getLocalisedString("Creator") + "(s): " + ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata [2], ui.tempStyleString2);
						
						btnRect.x += btnRect.width + 15;
						btnRect.width = 225;
						GUI.Label (btnRect, getLocalisedString("Description") + ": " + ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata [3], ui.tempStyleString2);
						
						
						
						// The selected row expands into a 100-pixel panel with name, creator and
						// the full description. This is the same expand-and-skip scheme as the
						// friendly list.
						if (i == ui.popupDataTable [rostersForDownloadindex].selectedRow) {
							separatorRect.y += separatorRect.height;
							
							btnRect = separatorRect;
							btnRect.height = 100;
							GUI.DrawTexture (btnRect, blackTex);
							
							curritemRect = btnRect;
							curritemRect.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
							curritemRect.width = 740;
							curritemRect.height = 21;
							curritemRect.y += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
							GUI.Label (curritemRect, getLocalisedString("Name") + ": " + ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata[1], "customStyle57");
							curritemRect.y += curritemRect.height;
							GUI.Label (curritemRect, getLocalisedString("Creator") + "(s): " + ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata[2], "customStyle57");
							curritemRect.y += curritemRect.height;
							GUI.Label (curritemRect, getLocalisedString("Description") + ": ", "customStyle57");
							curritemRect.y += curritemRect.height;
							curritemRect.height = 50;
							GUI.Label (curritemRect, ui.popupDataTable [rostersForDownloadindex].dataRow [i].stringdata[3], "customStyle57");
							
							separatorRect.y = btnRect.y + btnRect.height;
						}
					}
				}
				else {
					// Placeholder bar. The message for the current state goes only on slot 0 so it
					// shows once at the top. Any other state than the three handled below shows no
					// text.
					GUI.Label (separatorRect, string.Empty, "customStyle7");
					if (i == 0) {
						string results = string.Empty;
						if (ui.downloadTableDataStatusString == "Populating") {
							results = getLocalisedString("Please wait while data is populating") + "........";
						}
						
						if (ui.downloadTableDataStatusString == "Error") {
							results = getLocalisedString("Data could not be retrieved. Either the internet is not connected, the server may be experiencing problems, or the Application is being blocked from connecting");
						}
						
						if (ui.downloadTableDataStatusString == "NoResultsFound") {
							results = getLocalisedString("No results were found. Try modifying your search criteria.");
						}
						
						GUI.Label (separatorRect, results, "customStyle56");
					}
				}
				
				
				
				separatorRect.y += separatorRect.height;
			}
			
			
			
			ui.popupDataTable [rostersForDownloadindex].totConentRect = titleRect;
			ui.popupDataTable [rostersForDownloadindex].totConentRect.height = separatorRect.y - titleRect.y + 5;
			ui.popupDataTable [rostersForDownloadindex].totConentRect.width -= (ui.scrollBarwidth + 5);
			GUI.EndScrollView ();
		}
		#endregion

		// Re-enables the GUI so the import status line and the footer stay active.
		GUI.enabled = true;
		
		
		titleRect.width = 350;
		titleRect.height = 42;
		titleRect.y = sectionRect.y + 40;
		titleRect.x = sectionRect.x + 250;
		// The import status line maps "Success", "Error" and "Importing" to messages and stays
		// blank otherwise. It overlaps the import section 40 pixels below its top.
		string fileDataStatus = string.Empty;
		if (ui.downloadFileDataStatusString == "Success") {
			fileDataStatus = getLocalisedString("Successfully imported");
		}
		if (ui.downloadFileDataStatusString == "Error") {
			fileDataStatus = getLocalisedString("An error ocurred during import. Please try again");
		}
		if (ui.downloadFileDataStatusString == "Importing") {
			fileDataStatus = getLocalisedString("Importing") + "....";
		}
		
		GUI.Label (titleRect, fileDataStatus, "customStyle56");
        // Marks the bottom of the last section. The total content height is that bottom measured
        // from the viewport top plus 5. It sizes the outer scroll view on the next call, then this
        // call's scroll area is closed.
        curritemRect.y = sectionRect.y = sectionRect.y + sectionRect.height;
		ui.popupTotContentRect.height = curritemRect.y - ui.popupViewPortRect.y + 5;
		GUI.EndScrollView();




		#region footer - OK button
		// The footer is drawn after EndScrollView, so it stays fixed at the popup bottom and does
		// not scroll.
		curritemRect = currrect;
		curritemRect.height = ui.popupFooterHeight;
		curritemRect.y = currrect.y + currrect.height - curritemRect.height;
		GUI.DrawTexture (curritemRect, genTex10);
		
		separatorRect = curritemRect;
		separatorRect.height = 1;
		GUI.DrawTexture (separatorRect, redTex);
		
		#region footer OK button
		// Footer button rects use _TICKET_PRICE as their height and _ABS_WEIGHT_TRAIN_EFFECT_RANGE
		// as their horizontal inset.
		separatorRect = curritemRect;
		separatorRect.height = _TICKET_PRICE;
		separatorRect.width = 80;
		separatorRect.x = curritemRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		separatorRect.y = curritemRect.y + 5;
		
		outlineRect = separatorRect;
		outlineRect.y += separatorRect.height;
		outlineRect.height = 1;
		
		
		// The Ok button is right-aligned in the footer, 80 pixels wide.
		separatorRect.height = _TICKET_PRICE;
		separatorRect.width = 80;
		separatorRect.x = curritemRect.x + curritemRect.width - separatorRect.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;


		// Ok clears popupDialogueEnabled. Flags such as initialisePopUp are left as they are here.
		if (GUI.Button (separatorRect, getLocalisedString("Ok"), "customStyle1")) {
			ui.popupDialogueEnabled = false;
		}
		
		outlineRect = separatorRect;
		outlineRect.y += separatorRect.height;
		outlineRect.height = 1;
		GUI.DrawTexture (outlineRect, whiteTex);
		
		#endregion
		#endregion
	}
}

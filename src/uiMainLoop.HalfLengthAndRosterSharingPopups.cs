/*
 * Draws two popups and reacts to their buttons and state. The half-length popup uses
 * immediate-mode GUI each frame. Its first frame builds a table of five minute options and marks
 * the current one. Ok saves the choice to the franchise and to unplayed schedule rows. The roster
 * sharing popup drives a canvas found by hierarchy path: it lists local roster folders, clears one
 * page of download rows, and on each frame turns the string status fields for upload, download
 * table and file import into enabled panels and messages. The public handlers below only change
 * those shared fields, so their work happens on the next draw of the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using Ionic.Zip;
 
public partial class uiMainLoop : MonoBehaviour {






	
	//########################################
	// START OF UI FUNCTIONS #################

	void DrawEditHalfLengthPopUp() {

		//initialisation

		if (ui.initialisePopUp) {

			// Clearing the flag makes this block run once per opening; later frames reuse the
			// layout and the table kept in ui.
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			ui.popupRect.width = 200.0f;
			ui.popupRect.height = 300.0f;
			// Centres a 200 by 300 popup in design coordinates; if ui_design_width were 1024, x
			// would be 512 - 100 = 412.
			ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
			ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;

			ui.popupHeaderHeight = 40.0f;
			ui.popupFooterHeight = 40.0f;

			ui.popupViewPortRect = ui.popupRect;
			ui.popupViewPortRect.y += ui.popupHeaderHeight;
			// The viewport is the popup minus header and footer: 300 - 40 - 40 = 220 high,
			// starting 40 below the popup top.
			ui.popupViewPortRect.height -= ui.popupHeaderHeight + ui.popupFooterHeight;

			ui.popupTotContentRect = ui.popupViewPortRect;
			// The content starts narrower than the viewport, so GUI.BeginScrollView shows no
			// horizontal scrollbar; its height is set later from the rows actually drawn.
			ui.popupTotContentRect.width -= _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			ui.popupScrollViewVector = Vector2.zero;
			
			int i = 0; 
			// Table slot 0 holds the options; each row keeps its minutes in intdata[0], which both
			// the buttons and the Ok handler read.
			ui.popupDataTable[i].name = "halvelengthoptions";
			ui.popupDataTable[i].numrows = 5;
			ui.popupDataTable[i].selectedRow = 0;
			ui.popupDataTable[i].dataRow = new tableRow[ui.popupDataTable[i].numrows];

			for (int j=0; j<ui.popupDataTable[i].numrows; j++) {

				ui.popupDataTable[i].dataRow[j].intdata = new int[1];
				// Each row first gets this default, then the matching j branch below sets its real
				// value.
				ui.popupDataTable[i].dataRow[j].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;

				if (j == 0) {ui.popupDataTable[i].dataRow[j].intdata[0] = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;}
				if (j == 1) {ui.popupDataTable[i].dataRow[j].intdata[0] = _NEW_FRAN_DEFAULT_HALF_LENGTH;}
				if (j == 2) {ui.popupDataTable[i].dataRow[j].intdata[0] = 20;}
				if (j == 3) {ui.popupDataTable[i].dataRow[j].intdata[0] = 30;}
				if (j == 4) {ui.popupDataTable[i].dataRow[j].intdata[0] = 40;}

				// Preselects the row whose minutes equal the current display value; if none
				// matches, row 0 stays selected, and if two rows match, the later one wins.
				if (ui.popupDataTable[i].dataRow[j].intdata[0] == ui.homePageDisplayHalfLength) {ui.popupDataTable[i].selectedRow = j;}

			}

		}

		// Every other rectangle in this popup is derived from this frame.
		Rect rectA = new Rect(ui.popupRect);
	
		Rect rectB = new Rect();
		Rect rectC = new Rect();
		Rect rectD = new Rect();

		string headerString = string.Empty;

		//background plate
		//pattern against which all text and textures are positioned
		GUI.DrawTexture(rectA, blackTex);

		//HEADER
		rectB = rectA; //copy
		rectB.height = ui.popupHeaderHeight;		
		GUI.DrawTexture(rectB, genTex10);

		rectC = rectB;
		rectC.y += rectC.height;
		rectC.height = 1.0f;
		// Moves to the header's bottom edge and back by one pixel, so the red line sits inside the
		// header.
		rectC.y -= rectC.height;
		GUI.DrawTexture(rectC, redTex);

		headerString = getLocalisedString("Select half length");


		rectC = rectB;
		// The header label is inset by _ABS_WEIGHT_TRAIN_EFFECT_RANGE on both axes.
		rectC.y += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		rectC.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;

		GUI.Label(rectC, headerString, "customStyle14");

		//SCROLLVIEW TABLE

		ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);
		
		rectB = rectA; //copy

		rectB.width = _MIN_MARKET_VIEW_FACTOR*rectA.width;
		rectB.height = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

		// Buttons are _MIN_MARKET_VIEW_FACTOR of the popup width and centred horizontally, with
		// the first one 5 below the viewport top.
		rectB.x = rectA.x + 0.5f*(rectA.width - rectB.width);
		rectB.y = ui.popupViewPortRect.y + 5.0f;

		int dataIndex = 0;
		for (int i=0; i<ui.popupDataTable[dataIndex].numrows; ++i) {

			// The selected row is drawn with customStyle28. A click only moves the selection;
			// nothing is saved until Ok is pressed.
			if (i == ui.popupDataTable[dataIndex].selectedRow) {ui.tempStyleString = "customStyle28";} else {ui.tempStyleString = "customStyle7";}
			if (GUI.Button(rectB, ui.popupDataTable[dataIndex].dataRow[i].intdata[0].ToString() + " " + getLocalisedString("min"), ui.tempStyleString)) {
				ui.popupDataTable[dataIndex].selectedRow = i;
			}
			rectB.y += rectB.height + 5.0f;

		}

		// Sets the content height after drawing, so the scroll range fits the rows on the next
		// frame. Five rows of height h give 5*(h+5) + 10: the top gap of 5, five row steps, and a
		// bottom gap of 5.
		ui.popupTotContentRect.height = rectB.y - ui.popupViewPortRect.y + 5.0f;

		GUI.EndScrollView();

		// FOOTER

		rectB = rectA; //copy

		rectB.height = ui.popupFooterHeight;
		// Puts the footer against the popup's bottom edge.
		rectB.y = rectA.y + rectA.height - rectB.height;		

		GUI.DrawTexture(rectB, genTex10);

		rectC = rectB;
		rectC.height = 1.0f;
		// A one-pixel red line along the top of the footer.
		GUI.DrawTexture(rectC, redTex);

		//ok button

		rectC = rectB;
		rectC.height = _TICKET_PRICE;
		rectC.width = 80.0f;
		rectC.x = rectB.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		rectC.y = rectB.y + 5.0f;

		rectD = rectC;
		rectD.y += rectC.height;
		rectD.height = 1.0f;
	
		rectC.height = _TICKET_PRICE; 
		rectC.width = 80.0f; 
		// Only x changes from the values set above, placing Ok at the footer's right edge, inset
		// by _ABS_WEIGHT_TRAIN_EFFECT_RANGE.
		rectC.x = rectB.x + rectB.width - rectC.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE; 
		if (GUI.Button(rectC, getLocalisedString("Ok"), "customStyle1")) {

			// The chosen minutes go both to the displayed value and, on the next line, to the
			// current franchise.
			ui.homePageDisplayHalfLength = ui.popupDataTable[dataIndex].dataRow[ui.popupDataTable[dataIndex].selectedRow].intdata[0];
			setCurrFranchiseHalfLength(ui.popupDataTable[dataIndex].dataRow[ui.popupDataTable[dataIndex].selectedRow].intdata[0]);

			// Only unplayed matches of the current season from the current round onward get the
			// new length; matches already played keep theirs.
			string sqlString = "UPDATE matchschedule SET halflength = " + ui.popupDataTable[dataIndex].dataRow[ui.popupDataTable[dataIndex].selectedRow].intdata[0].ToString() + " WHERE roundnum >= " + ui.currRoundNum.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND played = 0;";
			ArrayList a = new ArrayList();
			a = ui.db.BasicQueryReturnArrayList(sqlString);
					
			// Turning this off closes the popup; it is not drawn again until the next opening.
			ui.popupDialogueEnabled = false;

		}

		rectD = rectC;
		rectD.y += rectC.height;
		rectD.height = 1.0f;

		// Draws a white one-pixel line under the Ok button.
		GUI.DrawTexture(rectD, whiteTex);

	}

	void DrawRosterSharingPopUp() {

		//initialisation

		if (ui.initialisePopUp) {

			// Clearing the flag makes this setup run once per opening; the code after this block
			// runs every frame.
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			int i = 0; //index to popupDataTable
			// Slot 0 holds the local rosters that can be shared.
			ui.popupDataTable[i].name = "otherrostersTeamImport";

			//go to files, get folders, check if deleted ones exist
			string rosterFolder = ui.custDataPath + "initgames/";
			// Each subfolder of initgames is treated as a local roster; a folder that contains
			// delete.txt is left out.
			string[] localRosterFolders = Directory.GetDirectories(rosterFolder);

			List<String> sortedLocalRosterFolders = new List<string>();
			for (int j=0; j<localRosterFolders.Length; j++) {

				string myStr = localRosterFolders[j] + "/delete.txt";
				if (!File.Exists(myStr)) {

					//date sort
				
					bool inserted = false;
					DateTime myTimeStamp = Directory.GetCreationTime(localRosterFolders[j]);
					for (int k=0; k<sortedLocalRosterFolders.Count; k++) {
					
						// Insertion sort by creation time, oldest first. Each folder goes before
						// the first sorted folder created later than it; equal times go after, so
						// ties keep their discovery order. For example, sorted times 5 and 9 with
						// a new folder at 7 gives 5, 7, 9.
						int result = DateTime.Compare(Directory.GetCreationTime(sortedLocalRosterFolders[k]), Directory.GetCreationTime(localRosterFolders[j]));
						if (result > 0) {
							inserted = true;
							sortedLocalRosterFolders.Insert(k, localRosterFolders[j]);
							break;
						}				

					}
					if (!inserted) {
						sortedLocalRosterFolders.Add(localRosterFolders[j]);
					}
				}
			}
			localRosterFolders = sortedLocalRosterFolders.ToArray();

			ui.popupDataTable[i].numrows = localRosterFolders.Length;
			ui.popupDataTable[i].selectedRow = 0;
			ui.popupDataTable[i].dataRow = new tableRow[ui.popupDataTable[i].numrows];

			for (int j=0; j<localRosterFolders.Length; j++) {

				ui.popupDataTable[i].dataRow[j].stringdata = new string[5];

				ui.popupDataTable[i].dataRow[j].stringdata[0] = localRosterFolders[j];
				// The columns are the full path, the folder name (the path minus the initgames
				// prefix), and placeholder name, creator and description.
				ui.popupDataTable[i].dataRow[j].stringdata[1] = localRosterFolders[j].Remove(0, rosterFolder.Length);
				ui.popupDataTable[i].dataRow[j].stringdata[2] = getLocalisedString("No name");
				ui.popupDataTable[i].dataRow[j].stringdata[3] = getLocalisedString("Anon");
				ui.popupDataTable[i].dataRow[j].stringdata[4] = getLocalisedString("No description provided");

			}



			ui.rebuildFileUploadTable = false;
			// Setting Populate lets the search-table block below start the first download on this
			// same frame.
			ui.downloadTableDataStatusString = "Populate";

			i = 1;
			ui.popupDataTable[i].name = "rostersForDownload";
			ui.popupDataTable[i].numrows = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
			ui.popupDataTable[i].selectedRow = 0;
			// Slot 1 holds one page of download results; rows start empty, and an empty column 0
			// marks an unused row in updateRosterImportImage.
			ui.popupDataTable[i].dataRow = new tableRow[ui.popupDataTable[i].numrows];
			for (int j=0; j<ui.popupDataTable[i].numrows; j++) {
				ui.popupDataTable[i].dataRow[j].stringdata = new string[7];
				ui.popupDataTable[i].dataRow[j].stringdata[0] = string.Empty;
				ui.popupDataTable[i].dataRow[j].stringdata[1] = string.Empty;
				ui.popupDataTable[i].dataRow[j].stringdata[2] = string.Empty;
				ui.popupDataTable[i].dataRow[j].stringdata[3] = string.Empty;
				ui.popupDataTable[i].dataRow[j].stringdata[4] = string.Empty;
				ui.popupDataTable[i].dataRow[j].stringdata[5] = string.Empty;
				ui.popupDataTable[i].dataRow[j].stringdata[6] = string.Empty;
			}

			ui.downloadFileDataStatusString = string.Empty;
			ui.downloadTypeString = "roster";
			ui.uploadStatusString = string.Empty;
			ui.onlineSearchString = string.Empty;
			// New openings start with no search text on page 1 and with no upload or import
			// message.
			ui.downloadRequestedPageNum = 1;

			// The root path that the canvas lookups below build on.
			string s = "UI/Canvas2/RosterSharingPopup";

			GameObject.Find(s + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Roster Sharing");
			GameObject.Find(s + "/MainImage/OkButton/Text").GetComponent<Text>().text = getLocalisedString("OK");

			GameObject.Find(s + "/MainImage/ShareImage/TitleText").GetComponent<Text>().text = getLocalisedString("Share Rosters");

			GameObject.Find(s + "/MainImage/ImportImage/TitleText").GetComponent<Text>().text = getLocalisedString("Import Rosters");

			GameObject.Find(s + "/MainImage/ShareImage/RosterNameInputField/LabelText").GetComponent<Text>().text = getLocalisedString("Roster Title");
			GameObject.Find(s + "/MainImage/ShareImage/RosterCreatorsInputField/LabelText").GetComponent<Text>().text = getLocalisedString("Creator(s)");
			GameObject.Find(s + "/MainImage/ShareImage/RosterDescriptionInputField/LabelText").GetComponent<Text>().text = getLocalisedString("Description");


					
			GameObject.Find(s + "/MainImage/ShareImage/UploadButton/Text").GetComponent<Text>().text = getLocalisedString("Upload Roster");

			//calculate num pages

			i = -1;
			// Looks up the local-roster slot by name; here that finds slot 0.
			for (int j=0; j<ui.popupDataTable.Length; j++) {
				if (ui.popupDataTable[j].name == "otherrostersTeamImport") {
					i = j;
					break;
				}
			}

			ui.popupDataTable[i].selectedRow2 = 0;
			for (int j=0; j<_MIN_TOT_FREE_AGENTS; j++) {
				GameObject temp = GameObject.Find(s + "/MainImage/ShareImage/RosterListImage/Scroll View/Viewport/Content/Panel" + (j+1).ToString());
				if (temp != null) {
					// Counts Panel1, Panel2 and so on in the share list until the first one that
					// is missing, up to _MIN_TOT_FREE_AGENTS; the count is the number of panels
					// shown per page.
					ui.popupDataTable[i].selectedRow2 = j + 1;
				} else {
					break;
				}
			}

			ui.popupDataTable[i].selectedRow3 = ui.popupDataTable[i].numrows/ui.popupDataTable[i].selectedRow2; //can be zero
			int remainder = ui.popupDataTable[i].numrows%ui.popupDataTable[i].selectedRow2;
			if (remainder > 0) {
				// Page count by ceiling: 23 rows with 10 panels gives 2 remainder 3, so 3 pages.
				ui.popupDataTable[i].selectedRow3 += 1;
			}

			// With 23 rows and 10 panels this gives 2*10 + 3 - 1 = 22. That is the last row, and
			// the branch below also picks the last row, so the newest folder ends up selected.
			ui.popupDataTable[i].selectedRow = (ui.popupDataTable[i].selectedRow3 - 1)*ui.popupDataTable[i].selectedRow2 + remainder - 1; //selected player top of page

			if (remainder == 0) { //number of players exactly fits
				// For example, 20 rows with 10 panels gives row 19; with no rows this gives -1.
				ui.popupDataTable[i].selectedRow = ui.popupDataTable[i].numrows - 1;
			}

			// Refreshes the share list from the table just built, then shows the canvas popup at
			// path s.
			updateRosterShareImage(0);

			enableThisPopUp(s);

		}

		//check if popup is still opens

		int index3 = -1;
		// Both slots are found by name on every frame; a slot that is not found leaves the index
		// at -1.
		for (int j=0; j<ui.popupDataTable.Length; j++) {
			if (ui.popupDataTable[j].name == "otherrostersTeamImport") {
				index3 = j;
				break;
			}
		}

		int index4 = -1;
		for (int j=0; j<ui.popupDataTable.Length; j++) {
			if (ui.popupDataTable[j].name == "rostersForDownload") {
				index4 = j;
				break;
			}
		}


		//checking var rebuildFileUploadTable

		if (ui.rebuildFileUploadTable) {

			// Some other code raises this flag, for example after the local folders change. The
			// scan below repeats the setup scan and resets the selection to row 0.
			ui.rebuildFileUploadTable = false;

			//go to files, get folders, check if deleted ones exist
			string rosterFolder = ui.custDataPath + "initgames/";
			string[] localRosterFolders = Directory.GetDirectories(rosterFolder);

			List<String> sortedLocalRosterFolders = new List<string>();
			for (int j=0; j<localRosterFolders.Length; j++) {

				string myStr = localRosterFolders[j] + "/delete.txt";
				if (!File.Exists(myStr)) {

					//date sort
				
					bool inserted = false;
					DateTime myTimeStamp = Directory.GetCreationTime(localRosterFolders[j]);
					for (int k=0; k<sortedLocalRosterFolders.Count; k++) {
					
						int result = DateTime.Compare(Directory.GetCreationTime(sortedLocalRosterFolders[k]), Directory.GetCreationTime(localRosterFolders[j]));
						if (result > 0) {
							inserted = true;
							sortedLocalRosterFolders.Insert(k, localRosterFolders[j]);
							break;
						}				

					}
					if (!inserted) {
						sortedLocalRosterFolders.Add(localRosterFolders[j]);
					}

				}
			}
			localRosterFolders = sortedLocalRosterFolders.ToArray();

			ui.popupDataTable[index3].numrows = localRosterFolders.Length;
			ui.popupDataTable[index3].selectedRow = 0;
			ui.popupDataTable[index3].dataRow = new tableRow[ui.popupDataTable[index3].numrows];

			for (int j=0; j<localRosterFolders.Length; j++) {

				ui.popupDataTable[index3].dataRow[j].stringdata = new string[5];

				ui.popupDataTable[index3].dataRow[j].stringdata[0] = localRosterFolders[j];
				ui.popupDataTable[index3].dataRow[j].stringdata[1] = localRosterFolders[j].Remove(0, rosterFolder.Length);
				ui.popupDataTable[index3].dataRow[j].stringdata[2] = getLocalisedString("No name");
				ui.popupDataTable[index3].dataRow[j].stringdata[3] = getLocalisedString("Anon");
				ui.popupDataTable[index3].dataRow[j].stringdata[4] = getLocalisedString("No description provided");
				
			}

			updateRosterShareImage(0);

		}

		//top text

		string temp1 = string.Empty;
		//upload button - enable/disable
		if (ui.uploadStatusString == string.Empty) {temp1 = "enable";}
		if (ui.uploadStatusString == "Failed") {temp1 = "enable";}
		if (ui.uploadStatusString == "Success") {temp1 = "enable";}
		if (ui.uploadStatusString == "Error") {temp1 = "enable";}
		// The share panel can be used when no upload has run yet or the last one has finished. It
		// stays disabled while uploading, during DelayAfterSuccess and for any other value.
		if (ui.uploadStatusString == "Corrupt") {temp1 = "enable";}

		// An import in progress locks the share panel too.
		if (ui.downloadFileDataStatusString == "Importing") {temp1 = "disable";} //prevents/allow import button disable	

		GameObject.Find("RosterSharingPopup/MainImage/ShareImage").GetComponent<CanvasGroup>().interactable = (temp1 == "enable");

		//upload message
		string temp2 = string.Empty;
		if (ui.uploadStatusString == "Success") {temp2 = getLocalisedString("Roster was successfully uploaded");}
		if (ui.uploadStatusString == "Failed") {temp2 = getLocalisedString("Roster upload failed. Either the internet is not connected, the server may be experiencing problems, or the Application is being blocked from connecting");}
		if (ui.uploadStatusString == "Uploading" || ui.uploadStatusString == "DelayAfterSuccess") {
			temp2 = getLocalisedString("Please wait while your Roster is uploaded");
			temp2 += ".......";

			// After an upload, DelayAfterSuccess keeps the waiting text until uploadTimer passes
			// _MIN_ROSTER_UPLOAD_TIME. It then switches to Success and asks for a table refresh so
			// the new upload can appear. The success text shows from the next frame, because temp2
			// was already set on this one.
			if (ui.uploadStatusString == "DelayAfterSuccess" && ui.uploadTimer > _MIN_ROSTER_UPLOAD_TIME) {
				ui.uploadStatusString = "Success";
				//trigger a new ristTable download refresh
				ui.downloadTableDataStatusString = "Populate";

			}
		}
		if (ui.uploadStatusString == "Error") {temp2 = getLocalisedString("An error ocurred during upload. Please try again");}
		if (ui.uploadStatusString == "Corrupt") {temp2 = getLocalisedString("The Roster file is either corrupt or is not a valid Roster file");}

		GameObject.Find("UI/Canvas2/RosterSharingPopup/MainImage/ShareImage/UploadStatusText").GetComponent<Text>().text = temp2;

		//import button - enable/disable
		string temp3 = "enable";

		// The import panel follows the share panel's lock and is also disabled during an import.
		if (temp1 != "enable" || ui.downloadFileDataStatusString == "Importing") {temp3 = "disable";} //prevents/allow import button disable	

		GameObject.Find("UI/Canvas2/RosterSharingPopup/MainImage/ImportImage").GetComponent<CanvasGroup>().interactable = (temp3 == "enable");

		//search table

		if (index4 >= 0) { //check ristTable popup still open

			if (ui.downloadTableDataStatusString == "Populate") {

				// Moving to Populating before starting the coroutine means the request starts
				// once, not on every frame.
				ui.downloadTableDataStatusString = "Populating";

				for (int i=0; i<ui.popupDataTable[index4].numrows; i++) {
					ui.popupDataTable[index4].dataRow[i].stringdata[0] = string.Empty;
					ui.popupDataTable[index4].dataRow[i].stringdata[1] = string.Empty;
					ui.popupDataTable[index4].dataRow[i].stringdata[2] = string.Empty;
					ui.popupDataTable[index4].dataRow[i].stringdata[3] = string.Empty;
					ui.popupDataTable[index4].dataRow[i].stringdata[4] = string.Empty;
					ui.popupDataTable[index4].dataRow[i].stringdata[5] = string.Empty;
					ui.popupDataTable[index4].dataRow[i].stringdata[6] = string.Empty;
				}

				// Requests one page of rosters using the filtered search text and the requested
				// page number.
				StartCoroutine(COROUTINEgetRosterDetials("http://www.rosterhost.example/rostersharing3/getrosterdetials.php", _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE, "uploadid", ui.onlineSearchString, ui.downloadRequestedPageNum.ToString()));

			}

			if (ui.downloadTableDataStatusString == "Populated") {
				GameObject.Find("UI/Canvas2/RosterSharingPopup/MainImage/ImportImage/RosterListImage/DownloadMessageImage").SetActive(false);
				
			} else {
				// The message overlay is hidden only when the status is Populated. The text below
				// covers Populating, Error and NoResultsFound; any other status shows it empty.
				GameObject.Find("UI/Canvas2/RosterSharingPopup/MainImage/ImportImage/RosterListImage/DownloadMessageImage").SetActive(true);

				string temp = string.Empty;
				if (ui.downloadTableDataStatusString == "Populating") {temp = getLocalisedString("Please wait while data is populating") + "........";}
				if (ui.downloadTableDataStatusString == "Error") {temp = getLocalisedString("Data could not be retrieved. Either the internet is not connected, the server may be experiencing problems, or the game is being blocked from connecting");}
				if (ui.downloadTableDataStatusString == "NoResultsFound") {temp = getLocalisedString("No results were found. Try modifying your search criteria.");}

				GameObject.Find("UI/Canvas2/RosterSharingPopup/MainImage/ImportImage/RosterListImage/DownloadMessageImage/Text").GetComponent<Text>().text = temp;
			}
		}


		//import message

		//downloadFileDataStatusString
		string temp5 = string.Empty;
		// The import message names the roster that was created by a successful import.
		if (ui.downloadFileDataStatusString == "Success") {temp5 = getLocalisedString("Roster was successfully imported as") + " " + ui.createdDownloadRosterName;}
		if (ui.downloadFileDataStatusString == "Error") {temp5 = getLocalisedString("An error ocurred during import. Please try again");}
		if (ui.downloadFileDataStatusString == "Importing") {temp5 = getLocalisedString("Importing Roster") + "....";}

		GameObject.Find("RosterSharingPopup/MainImage/ImportImage/DownloadFileMessageText").GetComponent<Text>().text = temp5;



	}

	/// <summary>
	/// Copies the rows of the download slot into the panels, so row i appears in Panel(i+1), and
	/// gives each filled panel an import button bound to its row.
	/// </summary>
	public void updateRosterImportImage() {

		int j = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name == "rostersForDownload") {
				j = i;
				break;
			}

		}

		string topUrlString = "UI/Canvas2/RosterSharingPopup/MainImage/ImportImage/RosterListImage/Scroll View/Viewport/Content";

		for (int i=0; i<ui.popupDataTable[j].numrows; ++i) {

			GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/IdText").GetComponent<Text>().text = "ID: " + ui.popupDataTable[j].dataRow[i].stringdata[0];

			GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/NameText").GetComponent<Text>().text = getLocalisedString("Name") + ": " + ui.popupDataTable[j].dataRow[i].stringdata[1];

			GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/CreatorText").GetComponent<Text>().text = getLocalisedString("Creator") + "(s): " + ui.popupDataTable[j].dataRow[i].stringdata[2];

			GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/DescriptionText").GetComponent<Text>().text = getLocalisedString("Description") + ": " + ui.popupDataTable[j].dataRow[i].stringdata[3];
			
			// A row with an empty ID is unused, so its texts are cleared and its button is hidden.
			if (ui.popupDataTable[j].dataRow[i].stringdata[0] == string.Empty) {
				
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/IdText").GetComponent<Text>().text = string.Empty;
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/NameText").GetComponent<Text>().text = string.Empty;
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/CreatorText").GetComponent<Text>().text = string.Empty;
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/DescriptionText").GetComponent<Text>().text = string.Empty;
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/RecommendedText").GetComponent<Text>().text = string.Empty;

				// The button is activated first because GameObject.Find returns only active
				// objects; otherwise a button hidden on an earlier refresh could not be found to
				// clear its listeners.
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton").SetActive(true);
                GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton").GetComponent<Button>().onClick.RemoveAllListeners();
                GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton").SetActive(false);

			} else {

				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton").SetActive(true);

				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton/Text").GetComponent<Text>().text = getLocalisedString("Import Roster");

				// Clearing listeners before adding one keeps repeated refreshes from stacking
				// handlers that would import more than once per click.
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton").GetComponent<Button>().onClick.RemoveAllListeners(); // good method to use if only calling the button once in script
				// The lambda captures this per-iteration copy. Capturing the shared loop variable
				// i would give every button the final value numrows.
				int rowIndex = i;
				GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/ImportButton").GetComponent<Button>().onClick.AddListener(() => {this.importRosterClicked(rowIndex);});			
				
				//optional massaging for certain roster id's which are recommended
				if (ui.popupDataTable[j].dataRow[i].stringdata[0] == _RECOMMENDED_ROSTER_ID_1 || ui.popupDataTable[j].dataRow[i].stringdata[0] == _RECOMMENDED_ROSTER_ID_2) {
					GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/RecommendedText").GetComponent<Text>().text = getLocalisedString("Recommended");
					
				} else {
					GameObject.Find(topUrlString + "/Panel" + (i+1).ToString() + "/RecommendedText").GetComponent<Text>().text = string.Empty;
				}

			}

		}

		//calculate page number

		//do display page here

		int downloadMaxPageNum = Mathf.CeilToInt(System.Convert.ToSingle(ui.downloadTotResultMatchingSearch)/System.Convert.ToSingle(_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE));

		string s = "UI/Canvas2/RosterSharingPopup/MainImage/ImportImage/RosterListImage/PageNumText";
		GameObject.Find(s).GetComponent<Text>().text = getLocalisedString("Page") + " " + ui.downloadRequestedPageNum.ToString() + "/" + downloadMaxPageNum.ToString();



	}

	/// <summary>
	/// Selects the clicked download row and starts downloading its roster file, but only while the
	/// result table is fully populated.
	/// </summary>
	public void importRosterClicked(int index) {

		int k = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name == "rostersForDownload") {
				k = i;
				break;
			}
		}

		//if this roster is different, to still disable
		if (k >= 0 && ui.downloadTableDataStatusString == "Populated") {

			//index refers to actually index selected

			//but does not *directly* correspond to datatable index
			int index2 = index;

			if (index2 != ui.popupDataTable[k].selectedRow) {
				ui.downloadFileDataStatusString = string.Empty;
			}
			// Stores which row is being imported so later code can look up the chosen row.
			ui.popupDataTable[k].selectedRow = index2;


			//do download now
			
			ui.downloadFileDataStatusString = "Importing";

			// Column 6 of the row holds the file's path, which is appended to the sharing folder
			// on the server.
			string myDownloadString = "http://www.rosterhost.example/rostersharing3/" + ui.popupDataTable[k].dataRow[ui.popupDataTable[k].selectedRow].stringdata[6];

			string myPath = ui.custDataPath + "downloads/GameDB";
			// The downloaded database file is written under downloads/GameDB in the custom data
			// path.
			DownloadRosterDBFile(myDownloadString, myPath);

			//wait for complete check results and then do json request, to import squads and teams		


		}

	}

	/// <summary>
	/// Filters the search field as the user types, keeping only letters, digits, spaces, hyphens,
	/// full stops and commas; for example "Lea#gue 2!" becomes "League 2".
	/// </summary>
	public void rosterSearchInputField_OnChange() {
		int k = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name == "rostersForDownload") {
				k = i;
				break;
			}
		}

		if (k >= 0) {
			
			string s = "UI/Canvas2/RosterSharingPopup/MainImage/ImportImage/SearchInputField";
			
			ui.onlineSearchString = GameObject.Find(s).GetComponent<InputField>().text;
			ui.onlineSearchString = System.Text.RegularExpressions.Regex.Replace(ui.onlineSearchString, "[^a-zA-Z0-9 \\-.,]", string.Empty);	
			// Writes the filtered text back so the field shows only what will be sent; this does
			// not start a search.
			GameObject.Find(s).GetComponent<InputField>().text = ui.onlineSearchString;

		}
	}

	/// <summary>
	/// Starts a new search from page 1; the download begins on the next draw of the popup.
	/// </summary>
	public void rosterSearchButtonClicked() {

		//do repopulate

		ui.downloadTableDataStatusString = "Populate";

		ui.downloadRequestedPageNum = 1; //start from page 1 with new search

	}

	public void rosterImportPageMinusClicked() {

		// Page changes are ignored while a page is still loading or after an error.
		if (ui.downloadTableDataStatusString == "Populated") {
			//send click to move away from number

			ui.downloadRequestedPageNum = ui.downloadRequestedPageNum - 1;
			if (ui.downloadRequestedPageNum < 1) {
				// At page 1 the value is clamped and nothing is reloaded.
				ui.downloadRequestedPageNum = 1;
			} else { //redownload and repopulate
				ui.downloadTableDataStatusString = "Populate";
			}
		}

	}

	public void rosterImportPagePlusClicked() {

		if (ui.downloadTableDataStatusString == "Populated") {
			// Uses the same ceiling page count as the page label, for example 3 pages for 23
			// results at 10 per page.
			int downloadMaxPageNum = Mathf.CeilToInt(System.Convert.ToSingle(ui.downloadTotResultMatchingSearch)/System.Convert.ToSingle(_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE));

			//send click to move away from number

			ui.downloadRequestedPageNum = ui.downloadRequestedPageNum + 1;
			if (ui.downloadRequestedPageNum > downloadMaxPageNum) {
				// At the last page the value is clamped and nothing is reloaded; otherwise the
				// next page is requested on the next draw.
				ui.downloadRequestedPageNum = downloadMaxPageNum;
			} else { //redownload and repopulate
				ui.downloadTableDataStatusString = "Populate";			
			}
		}

	}


	// END OF UI FUNCTIONS ###################
	//########################################
}

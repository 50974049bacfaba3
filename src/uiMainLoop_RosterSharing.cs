/*
 * Shares rosters with a web service through coroutines that report only through status strings and
 * flags on ui. createFriendlyDBToUpload copies the current game's GameDB into friendly/upload and
 * writes the sharing details into it, then returns the path that COROUTINEuploadRosterDB reads and
 * posts. COROUTINEgetRosterDetials posts search and paging fields and spreads the ";;;"-separated
 * reply into the rostersForDownload popup table. DownloadRosterDBFile saves a chosen file and
 * copies it into the first free RosterNN folder under initgames.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;

public partial class uiMainLoop : MonoBehaviour {

	IEnumerator COROUTINEuploadRosterDB(string dbPath, string url, string rosterName, string creator, string description) {

		WWW localFile = new WWW("file:///" + dbPath);
		yield return localFile;

		if (localFile.error != null) {
			ui.uploadStatusString = "Error";
			yield break;
		}

		WWWForm postForm = new WWWForm();
		postForm.AddBinaryData("fileToUpload", localFile.bytes, "GameDB", "application/octet-stream");
		postForm.AddField("name", rosterName);
		postForm.AddField("creator", creator);
		postForm.AddField("description", description);

		WWW upload = new WWW(url, postForm);
		yield return upload;

		// A transport error gives "Failed", while a reply that carries neither marker gives
		// "Error"; the markers are tested in this order, so a reply holding both counts as
		// success.
		if (upload.error != null) {
			ui.uploadStatusString = "Failed";
		} else if (upload.text.Contains("##No Error##")) {
			//the popup shows success once _MIN_ROSTER_UPLOAD_TIME has passed
			ui.uploadStatusString = "DelayAfterSuccess";
		} else if (upload.text.Contains("##Corrupt##")) {
			ui.uploadStatusString = "Corrupt";
		} else {
			ui.uploadStatusString = "Error";
		}
	}

	IEnumerator COROUTINEgetRosterDetials(string url, int resultsPerPage, string orderBy, string searchString, string pageNum) {

		WWWForm postForm = new WWWForm();
		postForm.AddField("resultsperpage", resultsPerPage.ToString());
		postForm.AddField("orderby", orderBy);
		postForm.AddField("search", searchString);
		postForm.AddField("page", pageNum);

		WWW getresults = new WWW(url, postForm);
		yield return getresults;

		//reply: uploadid, name, creator, description, upload date, total matching search, file name per row, then ##totresults## and the rows sent
		bool queryError = true;
		ArrayList liveResult = new ArrayList();
		if (getresults.error == null && getresults.text.Contains(";;;")) {

			queryError = false;

			string[] stringSeparators = new string[] {";;;"};
			string[] split = getresults.text.Split(stringSeparators, StringSplitOptions.None);

			// If the reply has no "##totresults##" marker, totRows stays 1 and every piece lands
			// in one row; for example, 14 pieces followed by the marker and "2" give 14/2 = 7
			// pieces per row.
			int totRows = 1;
			int totalPiecesOfData = 0;
			for (int i=0; i<split.Length; i++) {
				if (split[i] != "##totresults##") {
					totalPiecesOfData++;
				} else {
					totRows = Convert.ToInt32(split[i+1]);
					break;
				}
			}
			int dataPiecesPerRow = 1;
			// A total of 0 would divide by zero, so dataPiecesPerRow stays 1; the division is
			// integer, so 15 pieces over 2 rows give 7 per row.
			if (totRows > 0) {
				dataPiecesPerRow = totalPiecesOfData/totRows;
			}

			ArrayList currRow = new ArrayList();
			for (int i=0; i<split.Length; i++) {
				if (i == 0) {
					// Newlines are stripped only from the first piece, which begins the reply
					// text.
					split[i] = split[i].Replace("\n", string.Empty);
				}
				if (split[i] != "##totresults##") {
					currRow.Add(split[i]);
					// A row is stored only once it is full, so pieces left over at the end that do
					// not fill a row are dropped.
					if (currRow.Count >= dataPiecesPerRow) {
						liveResult.Add(currRow);
						currRow = new ArrayList();
					}
				} else {
					break;
				}
			}
		}

		int k = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name == "rostersForDownload") {
				k = i;
				break;
			}
		}
		// Without the table, the coroutine ends before any status string is set.
		if (k < 0) {
			yield break;
		}

		ui.downloadTotResultMatchingSearch = 0;
		// Only as many rows as the table holds and as many columns as each row has are filled;
		// table rows past the results keep their earlier contents.
		for (int i=0; i<liveResult.Count && i<ui.popupDataTable[k].numrows; i++) {
			ArrayList thisrow = (ArrayList)liveResult[i];
			for (int j=0; j<ui.popupDataTable[k].dataRow[i].stringdata.Length && j<thisrow.Count; j++) {
				ui.popupDataTable[k].dataRow[i].stringdata[j] = thisrow[j].ToString();
			}
			// Column 5 is the total-matching count in the reply layout, so the last copied row
			// sets downloadTotResultMatchingSearch, and it stays 0 when there are no results.
			ui.downloadTotResultMatchingSearch = Convert.ToInt32(ui.popupDataTable[k].dataRow[i].stringdata[5]);
		}

		if (queryError) {
			ui.downloadTableDataStatusString = "Error";
		} else if (liveResult.Count == 0) {
			ui.downloadTableDataStatusString = "NoResultsFound";
		} else {
			ui.downloadTableDataStatusString = "Populated";
		}

		if (ui.downloadTypeString == "roster") {
			updateRosterImportImage();
		}
	}

	void DownloadRosterDBFile(string url, string localPath) {
		// The WWW is built here, so the request starts at once; the coroutine only waits for it to
		// finish.
		StartCoroutine(COROUTINEdownloadRosterDBFileCompleted(new WWW(url), localPath));
	}

	IEnumerator COROUTINEdownloadRosterDBFileCompleted(WWW download, string localPath) {

		yield return download;

		if (download.error != null) {
			Debug.Log("roster NOT downloaded successfully " + download.error);
			ui.downloadFileDataStatusString = "Error";
			yield break;
		}

		try {
			// Any IO failure from here on, such as a bad path or an existing target file, is
			// caught below and sets "Error".
			Directory.CreateDirectory(Path.GetDirectoryName(localPath));
			File.WriteAllBytes(localPath, download.bytes);

			//the first free RosterNN folder, as customisation names a new roster
			int i = 1;
			// The name counts up from Roster01 until no folder has it; if Roster01 to Roster09
			// exist, the loop reaches i = 10 and picks Roster10, since only one-digit numbers get
			// the leading zero.
			string rosterShortName = "Roster0" + i.ToString();
			while (Directory.Exists(ui.custDataPath + "initgames/" + rosterShortName)) {
				i++;
				if (i <= 9) {
					rosterShortName = "Roster0" + i.ToString();
				} else {
					rosterShortName = "Roster" + i.ToString();
				}
			}
			string rosterPath = ui.custDataPath + "initgames/" + rosterShortName + "/";

			Directory.CreateDirectory(rosterPath);
			Directory.CreateDirectory(rosterPath + "images");
			File.Copy(localPath, rosterPath + "GameDB");

			ui.createdDownloadRosterName = rosterShortName;
			// These flags tell other UI code which new roster to show and that the upload table
			// needs rebuilding.
			ui.rebuildFileUploadTable = true;
			ui.downloadFileDataStatusString = "Success";
		}
		catch (Exception e) {
			Debug.Log("roster import failed " + e.Message);
			ui.downloadFileDataStatusString = "Error";
		}
	}

	string createFriendlyDBToUpload(string rosterName, string creator, string description) {

		//the user's save with its sharing details: the team DB that friendly/imported holds
		string uploadFolder = ui.custDataPath + "friendly/upload/";
		Directory.CreateDirectory(uploadFolder);
		string finalPath = uploadFolder + "GameDB";
		// Overwrite is on, so a copy left over from an earlier upload is replaced.
		File.Copy(ui.currGamePath + "GameDB", finalPath, true);

		dbAccess friendlyDB = new dbAccess();
		friendlyDB.OpenDB(finalPath);
		friendlyDB.BasicQueryReturnArrayList("CREATE TABLE IF NOT EXISTS friendlyteamdetials (name TEXT, creators TEXT, description TEXT);");
		// The table is created only if missing and is then emptied, so the copy holds just this
		// one row of details whether or not the save already had one.
		friendlyDB.BasicQueryReturnArrayList("DELETE FROM friendlyteamdetials;");
		friendlyDB.BasicQueryReturnArrayList("INSERT INTO friendlyteamdetials (name, creators, description) VALUES (@p0, @p1, @p2);", rosterName, creator, description);
		friendlyDB.CloseDB();

		return finalPath;
	}
}

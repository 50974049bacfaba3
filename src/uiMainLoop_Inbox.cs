using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	// Offline page load of the inbox: messages marked for deletion in "allemailids" (intdata[1] == 1)
	// are deleted and the read states of the page being left are saved, then the page is rebuilt
	// in "currentpageemails".
	void updateEmails(int page) {
		int idsTab = TableIndexFromTableName("allemailids");
		int pageTab = TableIndexFromTableName("currentpageemails");
		ui.db.BeginTransaction();
		for (int i = 0; i < ui.dataTable[idsTab].numrows; i++) {
			if (ui.dataTable[idsTab].dataRow[i].intdata[1] == 1) {
				ui.db.BasicQueryReturnArrayList("DELETE FROM inboxmessages WHERE inboxmsgid = @p0;", ui.dataTable[idsTab].dataRow[i].intdata[0]);
			}
		}
		for (int i = 0; i < ui.dataTable[pageTab].numrows; i++) {
			if (ui.dataTable[pageTab].dataRow[i].intdata[0] > 0) {
				ui.db.BasicQueryReturnArrayList("UPDATE inboxmessages SET unread = @p0 WHERE inboxmsgid = @p1;", ui.dataTable[pageTab].dataRow[i].intdata[1], ui.dataTable[pageTab].dataRow[i].intdata[0]);
			}
		}
		ui.db.CommitTransaction();
		setEmailIDs(ui.db.BasicQueryReturnArrayList("SELECT inboxmsgid, unread FROM inboxmessages ORDER BY inboxmsgid DESC;"));
		page = clampEmailPage(page);
		ArrayList rows = ui.db.BasicQueryReturnArrayList("SELECT inboxmsgid, unread, subject, body, seasonnum, roundnum FROM inboxmessages ORDER BY inboxmsgid DESC LIMIT @p0 OFFSET @p1;", ui.emailsPerPage, (page - 1) * ui.emailsPerPage);
		setEmailPage(page, rows);
		ui.emailsTotUnread = getUnreadEmailCount();
	}

	// Rows of (inboxmsgid, unread), newest first, into "allemailids"; none is marked for deletion.
	void setEmailIDs(ArrayList rows) {
		int idsTab = TableIndexFromTableName("allemailids");
		ui.dataTable[idsTab].numrows = rows.Count;
		ui.dataTable[idsTab].selectedRow = 0;
		ui.dataTable[idsTab].dataRow = new tableRow[rows.Count];
		for (int i = 0; i < rows.Count; i++) {
			ui.dataTable[idsTab].dataRow[i].intdata = new int[3];
			ui.dataTable[idsTab].dataRow[i].intdata[0] = Convert.ToInt32(((ArrayList)rows[i])[0].ToString());
			ui.dataTable[idsTab].dataRow[i].intdata[1] = 0;
			ui.dataTable[idsTab].dataRow[i].intdata[2] = Convert.ToInt32(((ArrayList)rows[i])[1].ToString());
		}
	}

	// Pages of the ids in "allemailids"; an empty inbox has one page.
	int getEmailPageCount() {
		int idsTab = TableIndexFromTableName("allemailids");
		return Math.Max(1, (ui.dataTable[idsTab].numrows + ui.emailsPerPage - 1) / ui.emailsPerPage);
	}

	int clampEmailPage(int page) {
		return Math.Clamp(page, 1, getEmailPageCount());
	}

	// Rebuilds "currentpageemails" with emailsPerPage rows from rows of (inboxmsgid, unread, subject,
	// body, seasonnum, roundnum); unfilled rows keep id 0. The selected message stays selected while
	// it is on the page; another page starts on its first row; with none selected yet, the page
	// opens on the row of the recent message the home screen linked to.
	void setEmailPage(int page, ArrayList rows) {
		int pageTab = TableIndexFromTableName("currentpageemails");
		int selectedID = -1;
		int selectedIndex = ui.recentMessageID;
		if (ui.dataTable[pageTab].numrows > 0 && ui.dataTable[pageTab].dataRow[ui.dataTable[pageTab].selectedRow].intdata[0] > 0) {
			selectedIndex = ui.dataTable[pageTab].selectedRow;
			selectedID = ui.dataTable[pageTab].dataRow[selectedIndex].intdata[0];
			if (page != ui.emailCurrPage) {
				selectedIndex = 0;
			}
		}
		ui.recentMessageID = 0;
		ui.emailCurrPage = page;
		ui.dataTable[pageTab].numrows = ui.emailsPerPage;
		ui.dataTable[pageTab].dataRow = new tableRow[ui.emailsPerPage];
		for (int i = 0; i < ui.emailsPerPage; i++) {
			ui.dataTable[pageTab].dataRow[i].intdata = new int[4];
			ui.dataTable[pageTab].dataRow[i].stringdata = new string[2];
			ui.dataTable[pageTab].dataRow[i].intdata[1] = 1;
			ui.dataTable[pageTab].dataRow[i].stringdata[0] = string.Empty;
			ui.dataTable[pageTab].dataRow[i].stringdata[1] = string.Empty;
		}
		for (int i = 0; i < rows.Count && i < ui.emailsPerPage; i++) {
			ArrayList row = (ArrayList)rows[i];
			ui.dataTable[pageTab].dataRow[i].intdata[0] = Convert.ToInt32(row[0].ToString());
			ui.dataTable[pageTab].dataRow[i].intdata[1] = Convert.ToInt32(row[1].ToString());
			ui.dataTable[pageTab].dataRow[i].intdata[2] = Convert.ToInt32(row[4].ToString());
			ui.dataTable[pageTab].dataRow[i].intdata[3] = Convert.ToInt32(row[5].ToString());
			ui.dataTable[pageTab].dataRow[i].stringdata[0] = getLocalisedString(row[2].ToString());
			// Each body line is localised on its own.
			string[] bodyLines = row[3].ToString().Split(new char[] {'\n'});
			for (int j = 0; j < bodyLines.Length; j++) {
				ui.dataTable[pageTab].dataRow[i].stringdata[1] = ui.dataTable[pageTab].dataRow[i].stringdata[1] + getLocalisedString(bodyLines[j]) + "\n";
			}
			if (ui.dataTable[pageTab].dataRow[i].intdata[0] == selectedID) {
				selectedIndex = i;
			}
		}
		ui.dataTable[pageTab].selectedRow = Math.Clamp(selectedIndex, 0, Math.Max(0, Math.Min(rows.Count, ui.emailsPerPage) - 1));
	}

	// Shows the selected message in the SelectedMessagePanel. Showing a message reads it.
	void updateSelectedMessageText() {
		int pageTab = TableIndexFromTableName("currentpageemails");
		string panelPath = "UI/Canvas1/InboxPanel/SelectedMessagePanel/Scroll View/Viewport/Content/Panel1";
		GameObject.Find(panelPath + "/SubjectText").GetComponent<Text>().text = string.Empty;
		GameObject.Find(panelPath + "/MessageText").GetComponent<Text>().text = string.Empty;
		if (ui.dataTable[pageTab].numrows > 0 && ui.dataTable[pageTab].dataRow[ui.dataTable[pageTab].selectedRow].intdata[0] != 0) {
			int r = ui.dataTable[pageTab].selectedRow;
			GameObject.Find(panelPath + "/SubjectText").GetComponent<Text>().text = getLocalisedString("Round") + " " + ui.dataTable[pageTab].dataRow[r].intdata[3].ToString() + " - " + ui.dataTable[pageTab].dataRow[r].stringdata[0];
			GameObject.Find(panelPath + "/MessageText").GetComponent<Text>().text = ui.dataTable[pageTab].dataRow[r].stringdata[1];
			if (ui.dataTable[pageTab].dataRow[r].intdata[1] == 1) {
				ui.dataTable[pageTab].dataRow[r].intdata[1] = 0;
				ui.emailsTotUnread = Math.Max(0, ui.emailsTotUnread - 1);
				if (!ui.isLiveGame) {
					ui.db.BasicQueryReturnArrayList("UPDATE inboxmessages SET unread = 0 WHERE inboxmsgid = @p0;", ui.dataTable[pageTab].dataRow[r].intdata[0]);
				}
			}
		}
	}

	// Pager of the inbox: -1 / +1 load the page before / after (which redraws the inbox), 0 only redraws
	// the page number and the unread count.
	public void pageChangeClicked(int pageChange) {
		if (pageChange != 0) {
			loadEmailPage(ui.emailCurrPage + pageChange);
			return;
		}
		GameObject.Find("UI/Canvas1/InboxPanel/MessagesPanel/TitlePanel/PageNumText").GetComponent<Text>().text = getLocalisedString("Page") + " " + ui.emailCurrPage.ToString() + "/" + getEmailPageCount().ToString();
		GameObject.Find("UI/Canvas1/InboxPanel/MessagesPanel/TitlePanel/UnreadText").GetComponent<Text>().text = ui.emailsTotUnread.ToString() + " " + getLocalisedString("unread messages");
	}

	// Loads a page and redraws the inbox: at once offline, behind popup 31 in a live game.
	void loadEmailPage(int page) {
		if (!ui.isLiveGame) {
			updateEmails(page);
			populateMessagesList();
			updateSelectedMessageText();
			pageChangeClicked(0);
		}
		else {
			ui.generalPopupProgressFrac = 0f;
			ui.generalPopupProgressString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 31;
			ui.uiCountUpTimer = 0.0f;
			StartCoroutine(COROUTINEupdateEmailsFromLiveDB(page));
		}
	}

	// Live game: the mail is on the league server (franchisedetials.generalqueryscript), one query per
	// post as the other live queries send them. Deletions and read states go first, then the ids and
	// the page are read back. On failure popup 40 offers a retry.
	IEnumerator COROUTINEupdateEmailsFromLiveDB(int page) {
		int idsTab = TableIndexFromTableName("allemailids");
		int pageTab = TableIndexFromTableName("currentpageemails");
		string coachFilter = "coachid = " + ui.userCoachID.ToString();
		string deleted = string.Empty;
		for (int i = 0; i < ui.dataTable[idsTab].numrows; i++) {
			if (ui.dataTable[idsTab].dataRow[i].intdata[1] == 1) {
				deleted = deleted + (deleted == string.Empty ? string.Empty : ",") + ui.dataTable[idsTab].dataRow[i].intdata[0].ToString();
			}
		}
		string read = string.Empty;
		for (int i = 0; i < ui.dataTable[pageTab].numrows; i++) {
			if (ui.dataTable[pageTab].dataRow[i].intdata[0] > 0 && ui.dataTable[pageTab].dataRow[i].intdata[1] == 0) {
				read = read + (read == string.Empty ? string.Empty : ",") + ui.dataTable[pageTab].dataRow[i].intdata[0].ToString();
			}
		}
		bool[] failed = new bool[] {false};
		ArrayList rows = new ArrayList();
		if (deleted != string.Empty) {
			yield return StartCoroutine(COROUTINEliveInboxQuery("DELETE FROM inboxmessages WHERE " + coachFilter + " AND inboxmsgid IN (" + deleted + ");", new string[] {""}, rows, failed));
		}
		ui.generalPopupProgressFrac = 0.25f;
		if (read != string.Empty && !failed[0]) {
			yield return StartCoroutine(COROUTINEliveInboxQuery("UPDATE inboxmessages SET unread = 0 WHERE " + coachFilter + " AND inboxmsgid IN (" + read + ");", new string[] {""}, rows, failed));
		}
		ui.generalPopupProgressFrac = 0.5f;
		ArrayList ids = new ArrayList();
		if (!failed[0]) {
			yield return StartCoroutine(COROUTINEliveInboxQuery("SELECT inboxmsgid, unread FROM inboxmessages WHERE " + coachFilter + " ORDER BY inboxmsgid DESC;", new string[] {"inboxmsgid", "unread"}, ids, failed));
		}
		ui.generalPopupProgressFrac = 0.75f;
		if (!failed[0]) {
			setEmailIDs(ids);
			page = clampEmailPage(page);
			rows = new ArrayList();
			yield return StartCoroutine(COROUTINEliveInboxQuery("SELECT inboxmsgid, unread, subject, body, seasonnum, roundnum FROM inboxmessages WHERE " + coachFilter + " ORDER BY inboxmsgid DESC LIMIT " + ui.emailsPerPage.ToString() + " OFFSET " + ((page - 1) * ui.emailsPerPage).ToString() + ";", new string[] {"inboxmsgid", "unread", "subject", "body", "seasonnum", "roundnum"}, rows, failed));
		}
		if (failed[0]) {
			ui.initialisePopUp = true;
			ui.popupID = 40;
			ui.uiCountUpTimer = 0.0f;
			yield break;
		}
		ui.generalPopupProgressFrac = 1f;
		setEmailPage(page, rows);
		ui.emailsTotUnread = 0;
		for (int i = 0; i < ui.dataTable[idsTab].numrows; i++) {
			ui.emailsTotUnread += ui.dataTable[idsTab].dataRow[i].intdata[2];
		}
		ui.popupDialogueEnabled = false;
		// A screen change asked for while the mail was updating is taken now, as popup 40's Cancel does.
		if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) {
			ui.currState = ui.requestedState;
			ui.initialiseState = true;
			GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
			if (ui.inGameCustPopUpRequested) {
				ui.inGameCustPopUpRequested = false;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 37;
				ui.uiCountUpTimer = 0.0f;
				ui.initialiseState = false;
			}
		}
		else {
			populateMessagesList();
			updateSelectedMessageText();
			pageChangeClicked(0);
		}
	}

	// Posts one query to the live league's general query script and adds the rows of its reply
	// ("v;;;v;;;...;;;##totresults##;;;n") to rows; failed[0] is set when the post fails or the reply
	// is not the script's.
	IEnumerator COROUTINEliveInboxQuery(string query, string[] selectColumns, ArrayList rows, bool[] failed) {
		string selectString = string.Join(",", selectColumns);
		WWWForm postForm = new WWWForm();
		postForm.AddField("query", query);
		postForm.AddField("saltedhashedquery", Md5Sum(query + _LIVE_GAME_SALT));
		postForm.AddField("selectcolumns", selectString);
		WWW getresults = new WWW(ui.generalqueryscript, postForm);
		yield return getresults;
		if (getresults.error != null || !getresults.text.Contains(";;;")) {
			failed[0] = true;
			yield break;
		}
		string[] split = getresults.text.Split(new string[] {";;;"}, StringSplitOptions.None);
		split[0] = split[0].Replace("\n", string.Empty);
		int marker = Array.IndexOf(split, "##totresults##");
		if (marker < 0 || marker + 1 >= split.Length) {
			failed[0] = true;
			yield break;
		}
		int totRows = Convert.ToInt32(split[marker + 1]);
		int perRow = totRows > 0 ? marker / totRows : 1;
		for (int r = 0; r < totRows; r++) {
			ArrayList row = new ArrayList();
			for (int c = 0; c < perRow; c++) {
				row.Add(split[r * perRow + c]);
			}
			rows.Add(row);
		}
	}

	public void emailMessageClicked(int tableIndex, int rowIndex) {
		if (ui.dataTable[tableIndex].dataRow[rowIndex].intdata[0] != 0) {
			ui.dataTable[tableIndex].selectedRow = rowIndex;
			updateSelectedMessageText();
			populateMessagesList();
			pageChangeClicked(0);
		}
	}

	// Marks the message in "allemailids" and reloads the page, which deletes it.
	public void emailDeleteMessageClicked(int tableIndex, int rowIndex) {
		int idsTab = TableIndexFromTableName("allemailids");
		for (int i = 0; i < ui.dataTable[idsTab].numrows; i++) {
			if (ui.dataTable[idsTab].dataRow[i].intdata[0] == ui.dataTable[tableIndex].dataRow[rowIndex].intdata[0]) {
				ui.dataTable[idsTab].dataRow[i].intdata[1] = 1;
			}
		}
		loadEmailPage(ui.emailCurrPage);
	}

	int getUnreadEmailCount() {
		ArrayList result = ui.db.BasicQueryReturnArrayList("SELECT inboxmsgid FROM inboxmessages WHERE unread = 1;");
		return result.Count;
	}
}

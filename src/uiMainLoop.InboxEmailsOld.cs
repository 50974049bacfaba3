using UnityEngine;
using System.Collections;
using System;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {


	void updateEmailsOld(int pageNum) {
		string sqlquery;
		ArrayList sqlResultsOuter;
		ArrayList sqlResultsInner;
		int n;
		int prevPage = ui.emailCurrPage;
		ui.emailCurrPage = pageNum;
		if(ui.emailCurrPage < 1) {
			ui.emailCurrPage = 1;
		}
		int maxrow;
		int minrow;
		int tmp;
		
		int selectedemailid = -1;
		int selectedeListIndex = -1;
		int allemails = -1;
		
		for(int f = 0; f < ui.dataTable.Length; f++) {
			if(ui.dataTable[f].name == "allemailids") {
				allemails = f;
				break;
			}
		}
		
		int emailListIndex = -1;
		for(int f = 0; f < ui.dataTable.Length; f++) {
			if(ui.dataTable[f].name == "currentpageemails") {
				emailListIndex = f;
				break;
			}
		}
		if(emailListIndex > -1) {
			if(ui.dataTable[emailListIndex].numrows > 0 && ui.dataTable[emailListIndex].selectedRow >= 0) {
				if(ui.dataTable[emailListIndex].dataRow[ui.dataTable[emailListIndex].selectedRow].intdata[0] > 0) {
					selectedemailid = ui.dataTable[emailListIndex].dataRow[ui.dataTable[emailListIndex].selectedRow].intdata[0];
				}
				selectedeListIndex = ui.dataTable[emailListIndex].selectedRow;
			}
		}

		if(allemails >= 0) {
			n = allemails;
			if(ui.dataTable[n].numrows > 0) {
				int numdeleted = 0;
				int firstdeleted = 0;
				for(int i = 0; i < ui.dataTable[n].numrows; i++) {
					// In the all-ids table, intdata[1] == 1 marks a message for deletion.
					if(ui.dataTable[n].dataRow[i].intdata[1] == 1) {
						numdeleted++;
						firstdeleted = i;
					}
				}
				if(numdeleted > 0) {
					string deleteSql = "WHERE ";
					
					// firstdeleted holds the last marked row, so that id closes the clause with
					// ";" and every earlier one adds " OR ". For example, marked ids 7 and 3 give
					// "WHERE inboxmsgid = 7 OR inboxmsgid = 3;".
					for(int i = 0; i < ui.dataTable[n].numrows; i++) {
						if(ui.dataTable[n].dataRow[i].intdata[1] == 1) {
							if(i == firstdeleted) {
								deleteSql = deleteSql + "inboxmsgid = " + ui.dataTable[n].dataRow[i].intdata[0].ToString() + ";";
							}
							else {
								deleteSql = deleteSql + "inboxmsgid = " + ui.dataTable[n].dataRow[i].intdata[0].ToString() + " OR ";
							}
						}
					}

					sqlquery = "DELETE FROM inboxmessages " + deleteSql;
					sqlResultsOuter = new ArrayList();
					sqlResultsOuter = ui.db.BasicQueryReturnArrayList(sqlquery);


				}
			}
			
			sqlquery = "SELECT inboxmsgid FROM inboxmessages ORDER BY inboxmsgid DESC;";
			sqlResultsOuter = new ArrayList();
			sqlResultsOuter = ui.db.BasicQueryReturnArrayList(sqlquery);
			
			ui.dataTable[n].numrows = 0;
			
			if(sqlResultsOuter.Count > 0) {
				ui.dataTable[n].numrows = sqlResultsOuter.Count;
				ui.dataTable[n].selectedRow = 0;
				ui.dataTable[n].dataRow = new tableRow[ui.dataTable[n].numrows];
				
				for(int i = 0; i < sqlResultsOuter.Count; i++) {
					sqlResultsInner = new ArrayList();
					sqlResultsInner = (ArrayList)sqlResultsOuter[i];
					ui.dataTable[n].dataRow[i].intdata = new int[2];
					ui.dataTable[n].dataRow[i].intdata[0] = Convert.ToInt32(sqlResultsInner[0].ToString());
					ui.dataTable[n].dataRow[i].intdata[1] = 0;
				}
			}
		}

		n = emailListIndex;
		// Read states of the page being left are saved before its rows are rebuilt. Rows with id 0
		// are blank padding and are skipped.
		if(ui.dataTable[n].numrows > 0) {
			ui.db.BeginTransaction();
			for(int i = 0; i < ui.dataTable[n].numrows; i++) {
				if(ui.dataTable[n].dataRow[i].intdata[0] > 0) {
					sqlquery = "UPDATE inboxmessages SET unread = " + ui.dataTable[n].dataRow[i].intdata[1] + " WHERE inboxmsgid = " + ui.dataTable[n].dataRow[i].intdata[0] + ";";
					sqlResultsOuter = new ArrayList();
					sqlResultsOuter = ui.db.BasicQueryReturnArrayList(sqlquery);
				}
			}
			ui.db.CommitTransaction();
		}
		// The page always has emailsPerPage rows. Unfilled ones keep id 0 and empty text.
		ui.dataTable[n].numrows = ui.emailsPerPage;
		ui.dataTable[n].selectedRow = 0;
		ui.dataTable[n].dataRow = new tableRow[ui.dataTable[n].numrows];
		
		for(int i = 0; i < ui.dataTable[n].numrows; i++) {
			ui.dataTable[n].dataRow[i].intdata = new int[4];
			ui.dataTable[n].dataRow[i].stringdata = new string[2];
			ui.dataTable[n].dataRow[i].intdata[0] = 0;
			ui.dataTable[n].dataRow[i].intdata[1] = 1;
			ui.dataTable[n].dataRow[i].stringdata[0] = string.Empty;
			ui.dataTable[n].dataRow[i].stringdata[1] = string.Empty;
		}

		// If the page now starts past the last id, for example after deleting its only message,
		// step back one page. With 10 per page, 20 ids and page 3, 20 <= 20, so page 2 is shown.
		// This steps back one page at most.
		if(ui.dataTable[allemails].numrows <= (ui.emailCurrPage - 1) * ui.emailsPerPage) {
			ui.emailCurrPage = ui.emailCurrPage - 1;
			if(ui.emailCurrPage < 1) {
				ui.emailCurrPage = 1;
			}
		}

		if(ui.dataTable[allemails].numrows > 0) {
			// With page 2, 10 per page and 15 ids, maxrow 19 is clamped to 14 and minrow is 10.
			maxrow = (ui.emailsPerPage * ui.emailCurrPage) - 1;
			minrow = maxrow - ui.emailsPerPage + 1;
			if(maxrow > ui.dataTable[allemails].numrows - 1) {
				maxrow = ui.dataTable[allemails].numrows - 1;
			}
			if(minrow > ui.dataTable[allemails].numrows - 1) {
				minrow = ui.dataTable[allemails].numrows - 1;
			}

			int maxroweid = 0;
			int minroweid = 0;
			// Ids are held newest first, so minrow carries the larger id. The swap leaves
			// maxroweid with the lower id, which BETWEEN needs first.
			if(ui.dataTable[allemails].dataRow[minrow].intdata[0] < ui.dataTable[allemails].dataRow[maxrow].intdata[0]) {
				maxroweid = ui.dataTable[allemails].dataRow[minrow].intdata[0];
				minroweid = ui.dataTable[allemails].dataRow[maxrow].intdata[0];
			}
			else {
				maxroweid = ui.dataTable[allemails].dataRow[maxrow].intdata[0];
				minroweid = ui.dataTable[allemails].dataRow[minrow].intdata[0];
			}

			// The all-ids table lists every stored id, so this range returns at most emailsPerPage
			// rows, newest first.
			sqlquery = "SELECT inboxmsgid, unread, subject, body, seasonnum, roundnum FROM inboxmessages WHERE inboxmsgid BETWEEN " + maxroweid.ToString() + " AND " + minroweid.ToString() + " ORDER BY inboxmsgid DESC;";
			sqlResultsOuter = new ArrayList();
			sqlResultsOuter = ui.db.BasicQueryReturnArrayList(sqlquery);
			
			if(sqlResultsOuter.Count > 0) {
				for(int i = 0; i < sqlResultsOuter.Count; i++) {
					sqlResultsInner = new ArrayList();
					sqlResultsInner = (ArrayList)sqlResultsOuter[i];
					ui.dataTable[n].dataRow[i].intdata[0] = Convert.ToInt32(sqlResultsInner[0].ToString());
					ui.dataTable[n].dataRow[i].intdata[1] = Convert.ToInt32(sqlResultsInner[1].ToString());
					ui.dataTable[n].dataRow[i].stringdata[0] = getLocalisedString(sqlResultsInner[2].ToString());
					ui.dataTable[n].dataRow[i].stringdata[1] = sqlResultsInner[3].ToString();
					ui.dataTable[n].dataRow[i].intdata[2] = Convert.ToInt32(sqlResultsInner[4].ToString());
					ui.dataTable[n].dataRow[i].intdata[3] = Convert.ToInt32(sqlResultsInner[5].ToString());

					ui.dataTable[n].dataRow[i].stringdata[0] = getLocalisedString("Round") + " " + ui.dataTable[n].dataRow[i].intdata[3].ToString() + " - " + ui.dataTable[n].dataRow[i].stringdata[0];

					// Each body line is localised on its own, and every line, including the last,
					// ends with "\n".
					string[] splitstruingy = ui.dataTable[n].dataRow[i].stringdata[1].Split(new char[] {'\n'});
					if(splitstruingy.Length > 0) {
						ui.dataTable[n].dataRow[i].stringdata[1] = string.Empty;
						for(int j = 0; j < splitstruingy.Length; j++) {
							ui.dataTable[n].dataRow[i].stringdata[1] = ui.dataTable[n].dataRow[i].stringdata[1] + getLocalisedString(splitstruingy[j]) + "\n";
						}
					}
				}

				// Keep the old row index, clamped to the rows now loaded. An old index of 8 with 5
				// rows gives 4.
				if(selectedeListIndex > -1) {
					tmp = 0;
					int closest = 100000000;
					for(int i = 0; i < sqlResultsOuter.Count; i++) {
						int tmpdif = Mathf.Abs(selectedeListIndex - i);
						if(tmpdif < closest) {
							closest = tmpdif;
							tmp = i;
						}
					}
					ui.dataTable[emailListIndex].selectedRow = tmp;
				}

				// If the previously selected message is still on this page, its row wins over the
				// index match.
				if(selectedemailid > -1) {
					for(int i = 0; i < sqlResultsOuter.Count; i++) {
						if(ui.dataTable[emailListIndex].dataRow[i].intdata[0] == selectedemailid) {
							ui.dataTable[emailListIndex].selectedRow = i;
							break;
						}
					}
				}

				// Moving to another page resets the selection to the top row.
				if(prevPage != ui.emailCurrPage) {
					ui.dataTable[n].selectedRow = 0;
				}
			}
		}
	

		// Unread messages are counted across the whole inbox, not just this page.
		sqlquery = "SELECT inboxmsgid FROM inboxmessages WHERE unread = 1;";
		sqlResultsOuter = new ArrayList();
		sqlResultsOuter = ui.db.BasicQueryReturnArrayList(sqlquery);
		ui.emailsTotUnread = sqlResultsOuter.Count;
	
	}

}

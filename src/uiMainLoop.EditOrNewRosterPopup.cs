/*
 * Shows a popup asking whether to edit a roster or make a new one, and handles its buttons by
 * setting shared ui state that requests the next popup. The create path first picks the lowest
 * unused numbered roster folder.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
	private void DrawEditOrNewRosterPopup()
	{
		// Setup runs once per request, since clearing the flag stops the texts being reset on
		// every draw.
		if (ui.initialisePopUp) {
			ui.initialisePopUp = false;
			ui.popupIteration = 0;

			String searchPath = "UI/Canvas2/EditOrNewRosterPopup";
			GameObject.Find (searchPath + "/TitlePanel/TableNameText").GetComponent<Text> ().text = string.Empty;
			GameObject.Find (searchPath + "/MainPanel/MessageText").GetComponent<Text> ().text = getLocalisedString ("Would you like to edit this roster or create a new one from it?");
			GameObject.Find (searchPath + "/LeftButton/Text").GetComponent<Text> ().text = getLocalisedString ("Edit");
			GameObject.Find (searchPath + "/RightButton/Text").GetComponent<Text> ().text = getLocalisedString ("Create New");

			enableThisPopUp (searchPath);
		}
	}

	public void DrawEditOrNewRosterPopup_createNewClicked()
	{
		ui.custRosterPath = string.Empty;
		ui.custRosterShortName = string.Empty;

		// Numbers below 10 get a leading zero, so if Roster01 and Roster02 exist, the search stops
		// at 3 and picks Roster03.
		int i = 1;

		if (i <= 9) {
			ui.custRosterPath = ui.custDataPath + "initgames/Roster0" + String.Format ("{0}", i) + "/";
		} else {
			ui.custRosterPath = ui.custDataPath + "initgames/Roster" + String.Format ("{0}", i) + "/";
		}

		while (Directory.Exists (ui.custRosterPath)) {
			i += 1;

			if (i <= 9) {
				ui.custRosterPath = ui.custDataPath + "initgames/Roster0" + String.Format ("{0}", i) + "/";
			} else {
				ui.custRosterPath = ui.custDataPath + "initgames/Roster" + String.Format ("{0}", i) + "/";
			}
		}

		if (i <= 9) {
			ui.custRosterShortName = "Roster0" + String.Format ("{0}", i);
		} else {
			ui.custRosterShortName = "Roster" + String.Format ("{0}", i);
		}

		// Together these make the next draw set up popup 7, with its timer restarted.
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 7;
		ui.uiCountUpTimer = 0f;
	}

	public void custSaveClicked ()
	{
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
		ui.uiCountUpTimer = 0f;
	}
}

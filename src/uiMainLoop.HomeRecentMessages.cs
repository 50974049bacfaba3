/*
 * Fills the home screen's recent-messages list from the data table named "recentinboxmessages" and
 * handles the buttons on that screen. Each table row is written into a matching panel: its subject
 * and body text, a View button for rows flagged as viewable, and an icon chosen by comparing the
 * subject with localised subject strings. The click handlers do not act directly; they set flags
 * and requested or current states on `ui`. Exiting checks for unsaved live-game changes before
 * leaving for the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.XPath;

using System.Net.Sockets;
using Ionic.Zip;
using UnityEngine.SceneManagement;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Looks up the table by name, then writes one panel per row. It runs again on each call, so
	/// every panel is fully reset, including its listeners and icon.
	/// </summary>
	public void populateMostRecentMessages()
	{
		int recentmessages = -1;
			
		// find important messages datatable
		for (int i = 0; i < ui.dataTable.Length; i++)
		{
			if (ui.dataTable[i].name == "recentinboxmessages")
			{
				recentmessages = i;
				
				break;
			}
		}
		
		string panelname = "UI/Canvas1/HomePanelRWC95/RecentMessagesPanel/Scroll View/Viewport/Content";
		
		// Row i maps to the panel named "Panel" + (i+1). For example, row 0 fills Panel1, so the
		// scene needs at least numrows panels under Content.
		for (int i = 0; i < ui.dataTable[recentmessages].numrows; i++)
		{
			
			// Column 0 of stringdata is the subject and column 1 is the body shown beneath it.
			GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/SubjectText").GetComponent<Text>().text = ui.dataTable[recentmessages].dataRow[i].stringdata[0];
			GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/MessageText").GetComponent<Text>().text = ui.dataTable[recentmessages].dataRow[i].stringdata[1];
			
			
						
			// populate view button on those that need views and icons, otherwise turn the view buttons off
			if (ui.dataTable[recentmessages].dataRow[i].intdata[0] > 0)
			{
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton").SetActive(true);
					
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton/Text").GetComponent<Text>().text = getLocalisedString("View");				
				// Old listeners are cleared before the new one is added, so calling this method
				// again does not stack several click handlers on one button.
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton").GetComponent<Button>().onClick.RemoveAllListeners();
					
				// The loop variable i is shared by every iteration. The lambda captures this
				// per-iteration copy, so each button passes its own row index rather than the
				// final value of i.
				int k = i;
					
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton").GetComponent<Button>().onClick.AddListener(() => { recentMessageClicked(k); });
					
				// The icon starts hidden and is shown only when a subject test below matches. A
				// viewable message with any other subject keeps no icon.
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = false;
					
				// The subject is compared with localised text, so it must be stored in the same
				// language that getLocalisedString returns, or no icon will match.
				if (ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Good win") || 
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Quarter final win") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Semi final win") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("World Champions"))
				{
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = true;
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().sprite = emailPreviousResultWin;
				}
					
				if (ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Tough loss") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Quarter final loss") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Semi final loss") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Almost"))
				{
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = true;
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().sprite = emailPreviousResultLost;
				}
				
				if (ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("A draw"))
				{
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = true;
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().sprite = emailPreviousResultDraw;
				}
				
				if (ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Next match") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Next match - Quarter final") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Next match - Semi final") ||
					ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Next match - Grand final"))
				{
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = true;
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().sprite = emailUpcomingFixtures;
				}
				
				if (ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Welcome"))
				{
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = true;
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().sprite = emailWelcomeIcon;
				}
				
				if (ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Player injury") ||
				ui.dataTable[recentmessages].dataRow[i].stringdata[0] == getLocalisedString("Injury recovery"))
				{
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = true;
					GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().sprite = emailInjuryIcon;
				}
			
			}
			else
			{
				// Rows that are not viewable lose their click handler and have their View button
				// hidden. Their icon is also turned off.
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton").SetActive(true);
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton").GetComponent<Button>().onClick.RemoveAllListeners();
							
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/ViewButton").SetActive(false);
				GameObject.Find(panelname + "/Panel" + (i+1).ToString() + "/TypeImage").GetComponent<Image>().enabled = false;
			}
			
	
		}
		
	}

	/// <summary>
	/// messageid is the row index in the recent-messages table. It is stored on ui before
	/// inboxClicked runs.
	/// </summary>
	public void recentMessageClicked(int messageid)
	{
		// record index and then transition to inbox detail
		ui.recentMessageID = messageid;
		
		inboxClicked();
	}

	/// <summary>
	/// Only sets a flag and requests the home state. The simulation of the remaining fixtures is
	/// not done here.
	/// </summary>
	public void simAllRemainingFixturesClicked()
	{
					// will automatically trigger a sim through of all remaining fixtures in this competition round
					ui.simAllRemainingFixturesTriggered = true;
					
					ui.requestedState = uiState.home;
	}

	/// <summary>
	/// Same pattern as above: a flag asks for the round to advance, and the home state is
	/// requested.
	/// </summary>
	public void advanceRoundClicked()
	{
					
					ui.triggerRoundAdvance = true;
					
					ui.requestedState = uiState.home;

	}
	
	/// <summary>
	/// Outside a live game, this goes straight to the main menu. In a live game it does the same
	/// only when livegameunsavedchanges is not 1.
	/// </summary>
	public void inGameExit()
	{
		if (!ui.isLiveGame)
		{
							ui.currState = uiState.mainMenu;
							ui.requestedState = ui.currState;
							// Both the current and requested states are set to the main menu, and
							// initialiseState marks the new state for setup.
							ui.initialiseState = true;
		}
		else
		{
			if (ui.livegameunsavedchanges == 1)
							{
								ui.popupDialogueEnabled = true;
								ui.initialisePopUp = true;
								ui.popupID = 49; // error stating you have livegameunsavedchanges
								// Resets the timer for the popup that has just been opened.
								ui.uiCountUpTimer = 0.0f;
							}
							else
							{
								ui.currState = uiState.mainMenu;
								ui.requestedState = ui.currState;
								ui.initialiseState = true;
							}
		}
	}

}

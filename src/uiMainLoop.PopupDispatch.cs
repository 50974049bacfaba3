using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Ionic.Zip;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using System.Security.Cryptography;

public partial class uiMainLoop : MonoBehaviour
{

	/// <summary>
	/// Draws the dialog for one popup code. The checks are separate ifs, but each tests a different
	/// value, so at most one dialog is drawn per call. Codes with no branch, such as 0, 39,
	/// negatives or anything above 55, draw nothing.
	/// </summary>
	void DrawPopUps(int popUpID)
	{

		if (popUpID == 1)
		{
			//New Franchise Popup
			DrawNewFranPopUp();
		}

		if (popUpID == 2)
		{
			//Creating Game Popup
			DrawCreatingGamePopup();
		}

		if (popUpID == 3)
		{
			//From Create Game, select team
			DrawTeamSelectPopup();
		}


		if (popUpID == 4)
		{
			//Go to next Season Popup
			DrawInitNewSeasonPopup();

		}


		if (popUpID == 5)
		{
			// Continue Franchise Game Popup
			DrawContinueFranPopUp();
		}


		if (popUpID == 6)
		{
			// New Roster Popup
			DrawNewCustPopUp();
		}

		if (popUpID == 7)
		{
			// Creating Roster Popup
			DrawCreatingRosterPopup();
		}

		if (popUpID == 8)
		{
			// Edit or New Roster Popup
			DrawEditOrNewRosterPopup();
		}

		if (popUpID == 9)
		{
			// Go to Customization Popup
			DrawCustomisationPopup();
		}

		if (popUpID == 10)
		{
			// Save Customization Popup
			DrawCustSavingPopup();
		}

		if (popUpID == 11)
		{
			// Display facility upgrade 'Insufficent Funds' Popup
			DrawInsufficientFacUpgradeFundsPopup();
		}

		// Codes 12 and 13 read the same ui.popupInputString, popupInputString2 and popupInputInt
		// fields, so the caller must fill them before setting either code.
		if (popUpID == 12)
		{
			// Display facility upgrade confirmation Popup
			DrawFacilityUpgradeConfirmation(ui.popupInputString, ui.popupInputString2, ui.popupInputInt);
		}

		if (popUpID == 13)
		{
			// Display facility downgrade confirmation Popup
			DrawFacilityDowngradeConfirmation(ui.popupInputString, ui.popupInputString2, ui.popupInputInt);
		}

		// Takes the two floats, three ints and the string from the ui popup inputs, so these must
		// be set before code 14 is shown.
		if (popUpID == 14)
		{
			// draft result popup - purchase option
			DrawDraftResultPurchasePopup(ui.popupInputFloat, ui.popupInputFloat2, ui.popupInputInt, ui.popupInputInt2, ui.popupInputInt3, ui.popupInputString);
		}

		if (popUpID == 15)
		{
			// general message popup, requiring user confirmation to continue
			DrawGeneralMessagePopup(ui.popupInputString);
		}

		// All twelve arguments come from the ui.toBeSimmed fields, so the match queue must be
		// filled before this code is drawn.
		if (popUpID == 16)
		{
			// Sim non user games popup
			DrawSimNonUserGamesPopup(ui.toBeSimmedMatchIDs, ui.toBeSimmedFull3D, ui.toBeSimmedRedirectUserGame, ui.toBeSimmedIsUserGame, ui.toBeSimmedSquadNumHT, ui.toBeSimmedSquadNumAT, ui.toBeSimmedStratNumHT, ui.toBeSimmedStratNumAT, ui.toBeSimmedStratNumCatchupHT, ui.toBeSimmedStratNumCatchupAT, ui.toBeSimmedJerseyNumHT, ui.toBeSimmedJerseyNumAT);
		}

		// Reuses the sim redirect flag from code 16 rather than a separate input.
		if (popUpID == 17)
		{
			// import match data popup - import from file browser
			DrawImportMatchDataPopup(ui.toBeSimmedRedirectUserGame);
		}

		if (popUpID == 18)
		{
			//Roll over tasks popup
			DrawRollOverTasksPopup();
		}

		if(popUpID == 19)
		{
			//sim fixture confirmation popup
			DrawSimFixturesConfirmationPopup();
		}

		if(popUpID == 20)
		{
			//No More user fixtures this season popup
			DrawNoMoreUserFixturesPopup();
		}

		if(popUpID == 21)
		{
			//Season roll over tasks popup
			DrawSeasonRollOverTasksPopup();
		}

		if(popUpID == 22)
		{
			//In game Help/skip instructions popup
			DrawInGameHelpPopUp();
		}

		if(popUpID == 23)
		{
			//need to buy game popup for training squad
			DrawTrainingGamePurchasePopup();
		}

		if(popUpID == 24)
		{
			// match stats popup for both full match stats or team stats only, just send through a boolean to differentiate which to show
			DrawMatchStatsPopup(ui.statsPopupTeamStatsOnly);
		}

		if (popUpID == 25)
		{
			//demo purchase popup
			DrawDemoPurchasePopup();
		}

		if (popUpID == 26)
		{
			//Game credits popup
			DrawGameCreditsPopup();
		}

		if (popUpID == 27)
		{
			//edit match length popup
			DrawEditHalfLengthPopUp();
		}

		if (popUpID == 28)
		{
			//roster sharing popup
			DrawRosterSharingPopUp();
		}

		if (popUpID == 29)
		{
			//delete roster or game popup
			DrawDeleteRosterOrGamePopUp();
		}

		if (popUpID == 30)
		{
			//Log in or register player account for GRM Live
			DrawGRMLiveLoginPopup();
		}

		if (popUpID == 31)
		{
			//general progressbar popup, to show instant feedback on progress of non urgent events 
			DrawGeneralProgressBarPopup();
		}

		if (popUpID == 32)
		{
			//Downloading GRM Live Match DB
			DrawGRMLiveDownloadingDBPopup();
		}

		if (popUpID == 33)
		{
			//Downloading GRM Live Match DB error
			DrawGRMLiveDownloadingDBErrorPopup();
		}

		if (popUpID == 34)
		{
			//Downloading GRM Live Match
			DrawGRMLiveDownloadingMatchPopup();
		}

		if (popUpID == 35)
		{
			//Downloading GRM Live Match error
			DrawGRMLiveDownloadingMatchErrorPopup();
		}

		if (popUpID == 36)
		{
			//Uploading player's changes to match
			DrawGRMLiveUploadingChangesPopup();
		}

		if (popUpID == 37)
		{
			//In Game customization popop
			DrawInGameCustomisationPopup();
		}

		if (popUpID == 38)
		{
			//Save In Game Customisation popup
			DrawInGameCustSavingPopup();
		}

		if (popUpID == 40)
		{
			//GRM Live Mail update failed popup
			DrawGRMLiveMailUpdateErrorPopup();
		}

		if (popUpID == 41)
		{
			//GRM Live rollover complete popup
			DrawGRMLiveRolloverCompletePopup();
		}

		if (popUpID == 42)
		{
			//enter student ID
			enterStudentIDPopup();
		}

		if (popUpID == 43)
		{
			//Show user account 
			DrawUserAccountPopup();
		}

		if (popUpID == 44)
		{
			//franchise license expiry notice
			fracnhiseLicenseExpiredPopup();
		}

		if (popUpID == 45)
		{
			//Downloading GRM Live syncing DB
			DrawGRMLiveDownloadingSyncingDBPopup();
		}

		if (popUpID == 46)
		{
			//Downloading GRM Live syncing DB error
			DrawGRMLiveDownloadingSyncingDBErrorPopup();
		}

		if (popUpID == 47)
		{
			//Popup telling user to log out of GRM Live when they try to open a roster
			logOutAsSyncingRequiredPopup();
		}

		if (popUpID == 48)
		{
			//GRM Live more info and registration popup
			grmLiveMoreInfoAndRegPopupFREE();
		}

		if (popUpID == 49)
		{
			// Exiting custommer editor with unsaved changes prompt
			grmLiveExitWithUnsavedChangesPopup();
		}

		if (popUpID == 50)
		{
			// Downloading match of the week file prompt
			DrawDownloadGRMliveMatchOfTheWeekDBFilePopup();
		}

		if (popUpID == 51)
		{
			// Display match of the week info
			DrawGameOfTheWeekPopUp();
		}

		if (popUpID == 52)
		{
			//Show stats and links for shaing friendly matches
			DrawFriendlySharingPopUp();
		}

		if (popUpID == 53)
		{
			//Show player card popup
			DrawPlayerCardPopUp();
		}

		if (popUpID == 54)
		{
			//New game settings popup
			DrawNewGameSettingsPopup();
		}

		if (popUpID == 55)
		{
			//Main menu options popup
			DrawMainMenuOptionsPopup();
		}

	}

	/// <summary>
	/// Only the direct children of UI/Canvas2 are deactivated. Their descendants stay hidden
	/// because their parent is inactive. The canvas is looked up on every call, and a missing one
	/// makes GetComponent throw.
	/// </summary>
	public void disableAllPopups()
	{
		Transform parent = GameObject.Find("UI/Canvas2").GetComponent<Transform>();
		foreach (Transform child in parent) { child.gameObject.SetActive(false); }
	}

	/// <summary>
	/// Every popup is hidden first, so at most this one is left showing.
	/// </summary>
	public void enableThisPopUp(string findString)
	{

		disableAllPopups();
		// If Find returns null, the SetActive call below throws.
		GameObject popupPanel = GameObject.Find(findString);
		popupPanel.SetActive(true);

	}

	public void basicPopupDisable()
	{

		// Hides the panels before clearing the flag, so both the visible state and
		// ui.popupDialogueEnabled end up closed.
		disableAllPopups();
		ui.popupDialogueEnabled = false;

	}

}

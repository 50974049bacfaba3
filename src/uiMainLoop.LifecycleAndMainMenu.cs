/*
 * Runs the per-frame UI lifecycle. Start calls GameInit once, and Update advances the shared
 * timers on the ui object, raises live-game popups for sync, licence expiry and rollover, and
 * spins the 3D player and trophy models. OnGUI scales IMGUI to the design resolution, switches the
 * two canvas groups by popup state and calls the screen method for ui.currState. Screens and
 * popups are driven by flags, not direct calls: a caller sets ui.popupDialogueEnabled,
 * ui.initialisePopUp and ui.popupID, or ui.requestedState, and later passes act on them. Quitting
 * is routed through the exit state so the volume and difficulty files are written before
 * Application.Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public partial class uiMainLoop : MonoBehaviour
{
	// Quit/close dialogue
	void OnApplicationQuit()
	{
		// A quit that does not come from the exit state is cancelled and turned into a request for
		// that state. The exit branch of OnGUI later calls Application.Quit with currState already
		// exit, so that call passes this check.
		if (ui.currState != uiState.exit)
		{
			Application.CancelQuit();
			ui.requestedState = uiState.exit;
		}
	}
	
	void Start()
	{
		// Start runs before the first Update or OnGUI, so whatever GameInit sets up is in place
		// before any screen is drawn.
		GameInit();
	}
	
	void OnGUI()
	{
		Vector3 temploc;
		// Scale factors map the fixed design size to the real screen. For example, a 1920x1080
		// screen with a 960x540 design size gives 2 and 2, so screen code can draw in design
		// coordinates.
		temploc = new Vector3((System.Convert.ToSingle(Screen.width) / ui_design_width), 
				(System.Convert.ToSingle(Screen.height) / ui_design_height), 1);


		// Kept in fields so the rest of the class can read the current scale.
		uiScaleX = temploc.x;
		uiScaleY = temploc.y;
			
		// The previous matrix is put back at the end of OnGUI so this scale does not stay applied
		// after this method.
		Matrix4x4 oldGUIMatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, temploc);

		
		GUI.skin = skinMainMenu;
		

		//set enabled status to disable GUI elements and UI elemets greeyd out
		GUI.enabled = !ui.popupDialogueEnabled;
		
		// While a popup is open, the main canvas stops taking clicks and raycasts, and the popup
		// canvas is shown and made interactive. With none open, the popup canvas is hidden at
		// alpha 0 and raycasts reach the main canvas.
		if (!ui.popupDialogueEnabled)
		{
			mainCanvasGroup.interactable = true;
			mainCanvasGroup.blocksRaycasts = true;
			popupCanvasGroup.interactable = false;
			popupCanvasGroup.alpha = 0f;
			popupCanvasGroup.blocksRaycasts = false;
		}
		else
		{
			mainCanvasGroup.interactable = false;
			mainCanvasGroup.blocksRaycasts = false;
			popupCanvasGroup.interactable = true;
			popupCanvasGroup.alpha = 1f;
			popupCanvasGroup.blocksRaycasts = true;
		}
		
		// Each state is tested with its own if, not else-if, and currState is read again for each
		// test. A screen that changes currState while drawing can therefore let a later matching
		// screen draw in the same pass.
		if (ui.currState == uiState.developer)
		{
			DeveloperScreen();
		}
		
		/// Draw States
		// Main Menu
		if (ui.currState == uiState.mainMenu)
		{
			MainMenuScreen();
		}
		
		// home
		if (ui.currState == uiState.home)
		{
			HomeScreen();
		}
		
		// results
		if (ui.currState == uiState.results)
		{
			// The results state is drawn by HomeScreen as well.
			HomeScreen();
		}
		
		// inbox
		if (ui.currState == uiState.inbox)
		{
			InboxScreen();
		}
		
		// finances
		if (ui.currState == uiState.finances)
		{
			FinancesScreen();
		}
		
		// contracts
		if (ui.currState == uiState.contracts)
		{
			ContractsScreen();
		}
		
		// facilities
		if (ui.currState == uiState.facilities)
		{
			FacilitiesScreen();
		}
		
		// SELECTION
		if (ui.currState == uiState.selection)
		{
			SelectionScreen();
		}
		
		// STRATEGY
		if (ui.currState == uiState.strategy)
		{
			StrategyScreen();
		}
		
		// BUY
		if (ui.currState == uiState.buy)
		{
			BuyScreen();
		}
		
		// SELL
		if (ui.currState == uiState.sell)
		{
			SellScreen();
		}

		// FREE AGENTS
		if (ui.currState == uiState.freeagents)
		{
			FreeAgentsScreen();
		}

		// DRAFT VIEW
		if (ui.currState == uiState.draftview)
		{
			DraftViewScreen();
		}

		// TRAINING GENERAL
		if (ui.currState == uiState.traininggeneral)
		{
			TrainingGenScreen();
		}

		// TRAINING FOCUS
		if (ui.currState == uiState.trainingfocus)
		{
			TrainingFocusScreen();
		}

		// TRAINING WEIGHT
		if (ui.currState == uiState.trainingweight)
		{
			TrainingWeightScreen();
		}

		// STATS PLAYER
		if (ui.currState == uiState.statsplayer)
		{
			StatsPlayerScreen();
		}

		// STATS TEAM
		if (ui.currState == uiState.statsteam)
		{
			StatsTeamScreen();
		}

		// STATS COACH
		if (ui.currState == uiState.statscoach)
		{
			StatsCoachScreen();
		}

		// STATS LEADERS
		if (ui.currState == uiState.statsleaders)
		{
			StatsLeadersScreen();
		}

		// MATCH COMP
		if (ui.currState == uiState.matchcomp)
		{
			MatchCompScreen();
		}

		// MATCH TRAINING
		if (ui.currState == uiState.matchtraining)
		{
			// Match training picks between two screens by ui.isLiveGame on every frame.
			if (ui.isLiveGame == false)
			{
				MatchTrainingScreen();
			}
			else
			{
				MatchTrainingScreenLiveGame();
			}
		}

		// OPTIONS
		if (ui.currState == uiState.options)
		{
			OptionsScreen();
		}

		// ROLLOVER
		if (ui.currState == uiState.rollover)
		{
			RolloverScreen();
		}
		// PLAYER MOVEMENT
		if (ui.currState == uiState.playermovement)
		{
			PlayerMovementScreen();
		}
		// EXIT GAME
		if (ui.currState == uiState.exit)
		{
			//Quit the application
			//stop the 3d rendering		-- usefull for debug on 2nd screen
			GameObject.Find("Camera2").GetComponent<Camera>().enabled = false;
			GameObject.Find("Camera3").GetComponent<Camera>().enabled = false;
			GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().enabled = false;
			GameObject.Find("uinormalplayer2/Box01").GetComponent<Renderer>().enabled = false;
			
			// Volume and difficulty are saved to text files first. Because currState is exit here,
			// OnApplicationQuit lets this quit go through.
			createUIVolumeLevelTextFile();
			createUIDifficultyLevelTextFile();
			Application.Quit();
		}
		
		/// Draw popup stuff
		if (ui.popupDialogueEnabled)
		{
			// GUI.enabled was turned off above while a popup is open, so it is turned back on for
			// the popup's own controls.
			GUI.enabled = true;
			DrawPopUps(ui.popupID);
		}
		
		GUI.matrix = oldGUIMatrix;
		       
	}
	
	void Update()
	{
		// The minute countdowns use the raw frame time so they track real time. The 0.1-second
		// clamp further down only affects the general timers.
		AudioUpdate(); 
		ui.uiTimeInc = Time.deltaTime;
		// Seconds are divided by 60 because these countdowns are kept in minutes. For example, a
		// 0.5 s frame takes about 0.00833 from each.
		ui.minutesToSquadStratSampling = ui.minutesToSquadStratSampling - (ui.uiTimeInc / 60);
		ui.minutesToGamesAvailable = ui.minutesToGamesAvailable - (ui.uiTimeInc / 60);
		ui.minutesToRollover = ui.minutesToRollover - (ui.uiTimeInc / 60);
		ui.minutesToFranchiseLicenseExpiry = ui.minutesToFranchiseLicenseExpiry - (ui.uiTimeInc / 60);
		ui.checkSyncedStatusTimer = ui.checkSyncedStatusTimer - ui.uiTimeInc;
		
		// Sync checks run only for live games, once time settings are loaded and while no popup is
		// open, so they never replace a popup already showing.
		if (ui.isLiveGame && ui.GRMTimeSettingsInitialised && ui.popupDialogueEnabled == false)
		{
			// check the logged in franchise has sycned rosters ok, only for live games
			if (ui.checkSyncedStatusTimer <= 0f && ui.forceSyncRequiredLogout == false)
			{
				ui.checkSyncedStatusTimer = 300f; // 300f = 5 min, check every 5 min
				Debug.Log("checked to see if sycning required");
				StartCoroutine(COROUTINEseeIfSyncRequired());
			}
			
			// The flag is cleared in the same step that queues popup 47, so the popup is requested
			// once rather than on every frame.
			if (ui.forceSyncRequiredLogout == true)
			{
				ui.forceSyncRequiredLogout = false;
				ui.inGameCustPopUpRequested = false;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 47;
				ui.uiCountUpTimer = 0f;
			}
		}
		
		// check the grmtime settings
		if (ui.isLiveGame)
		{
			// check for a franchise expiry
			if (ui.GRMTimeSettingsInitialised && ui.minutesToFranchiseLicenseExpiry <= 0 && ui.popupDialogueEnabled == false && ui.minutesToFranchiseLicenseExpiry <= 0)
			{
				// Every popup request here follows one pattern: clear ui.inGameCustPopUpRequested,
				// enable the dialogue, flag ui.initialisePopUp, choose ui.popupID and zero
				// ui.uiCountUpTimer. This expiry check has no shown-once flag, so it repeats on
				// any frame with no popup open while the licence is at or below zero.
				ui.inGameCustPopUpRequested = false;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 44;
				ui.uiCountUpTimer = 0f;
			}
			
			// check to warn the coach franchise their franchise will expire soon
			if (ui.GRMTimeSettingsInitialised && ui.minutesToFranchiseLicenseExpiry <= 80640 && ui.franchiseLicenseExpiryWarningShown == false && ui.popupDialogueEnabled == false)
			{
				// Shown once while ui.franchiseLicenseExpiryWarningShown stays true; 80640 minutes
				// is 56 days. The wording depends on ui.loggedInManagerHasDonated.
				ui.inGameCustPopUpRequested = false;
				ui.franchiseLicenseExpiryWarningShown = true;
				Debug.Log("ui.minutesToFranchiseLicenseExpiry " + ui.minutesToFranchiseLicenseExpiry);
				if (ui.loggedInManagerHasDonated == true)
				{
					ui.popupInputString = "Hi Coach!" + "\n" + "Note that your franchise license will never expire provided you login at least once every 8 weeks.";
				}
				else
				{
					ui.popupInputString = "Hi Coach!" + "\n" + "Note that your franchise license will never expire provided you login at least once every 2 weeks.";
				}
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 15;
				ui.uiCountUpTimer = 0f;
			}


			// check to see if five min or less to season rollover start
			if (ui.GRMTimeSettingsInitialised && ui.minutesToRollover <= 5 && ui.minutesToRollover > 0 && ui.fiveminToRolloverWarningShown == false && ui.popupDialogueEnabled == false)
			{
				// The window is above 0 and up to 5 minutes. For example, 3.2 minutes left shows
				// it once, and 0 or less falls to the rollover-start check instead.
				ui.inGameCustPopUpRequested = false;
				ui.fiveminToRolloverWarningShown = true;
				ui.popupInputString = "There are less that 5 min to the rollover begins, it is advised that you update any unsaved changes now.";
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 15;
				ui.uiCountUpTimer = 0f;
			}

			// check for rollover start
			if (ui.GRMTimeSettingsInitialised && ui.minutesToRollover <= 0 && ui.minutesToRollover > -ui.minutesLengthRollover && ui.rolloverInProgressMessageShown == false && ui.popupDialogueEnabled == false)
			{
				// Rollover counts from 0 down to -ui.minutesLengthRollover. With a length of 30,
				// any value from 0 down to just above -30 is in progress. Screens other than match
				// training, home and results are sent to home.
				ui.inGameCustPopUpRequested = false;
				ui.rolloverInProgressMessageShown = true;
				ui.popupInputString = "The rollover is in progress. You can only view fixtures, results and play training games during this period";
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 15;
				ui.uiCountUpTimer = 0f;
				if (ui.currState != uiState.matchtraining && ui.currState != uiState.home && ui.currState != uiState.results)
				{
					ui.requestedState = uiState.home;
				}
			}
			
			// check for rollover end
			if (ui.GRMTimeSettingsInitialised && ui.minutesToRollover <= -ui.minutesLengthRollover && ui.popupDialogueEnabled == false)
			{
				// Once the countdown passes the whole rollover length, popup 41 is raised with
				// both strings cleared, on any frame with no popup open. No flag limits it.
				ui.incorrectUserOrPassString = string.Empty;
				ui.popupInputString =string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 41;
				ui.uiCountUpTimer = 0f;
			}

		
			if (ui.isLiveGame && ui.updateGRMTimeSettingsTimer <= 0f)
			{
				// When the timer has run out, time settings are fetched again and the timer is
				// reset to 450 seconds.
				ui.updateGRMTimeSettingsTimer = 450f; // 450f = 7.5 min

				if (ui.GRMTimeSettingsInitialised && ui.minutesToRollover <= -ui.minutesLengthRollover + 3)
				{
					// From 3 minutes before the rollover window ends onwards, the interval drops
					// to 75 seconds. With a length of 30, that applies once ui.minutesToRollover
					// is -27 or lower.
					ui.updateGRMTimeSettingsTimer = 75f; // speed up time settings checking during rollover
				}

				// load data
				int gameid = -1;
				// If the table returns no rows, these defaults are passed on: gameid -1 and empty
				// scripts.
				string generalqueryscript = string.Empty;
				string secondssinceepochscript = string.Empty;
				string tempstrquery;
				ArrayList reader2 = new ArrayList();



				tempstrquery = "SELECT gameid, generalqueryscript, secondssinceepochscript FROM franchisedetials;";
				reader2 = ui.db.BasicQueryReturnArrayList(tempstrquery);
				if (reader2.Count > 0)
				{


					// Each row overwrites all three values, so with several rows the last one is
					// used.
					for (int i = 0; i < reader2.Count; i++)
					{
						ArrayList tempList = new ArrayList();
						tempList = (ArrayList)reader2[i];

						gameid = System.Convert.ToInt32(tempList[0].ToString());
						generalqueryscript = tempList[1].ToString();
						secondssinceepochscript = tempList[2].ToString();
					}
				}

				// Runs as a coroutine, so this frame does not wait for the fetch to finish.
				StartCoroutine (COROUTINEgetTimeSettingsFromLiveDB(gameid, ui.currSeasonNum, ui.currRoundNum, generalqueryscript, secondssinceepochscript));
			}
		}
        


		////// general timers

		if (ui.uiTimeInc > 0.1) // dont want large steps in time eg due to several seconds rendering
		{
			ui.uiTimeInc = 0.1f;
		}
		// Count-up and countdown timers all advance by the clamped step. For example, a 2-second
		// stall moves each by only 0.1.
		ui.uiCountUpTimer = ui.uiCountUpTimer + ui.uiTimeInc;
		ui.uiCountDownTimer = ui.uiCountDownTimer - ui.uiTimeInc;
		ui.getLiveGameNumCoachSpotsRemainingTimer = ui.getLiveGameNumCoachSpotsRemainingTimer - ui.uiTimeInc;
		ui.popupUpdate3DTexturesTimer = ui.popupUpdate3DTexturesTimer - ui.uiTimeInc;
		ui.uiTransitionCountUpTimer = ui.uiTransitionCountUpTimer + ui.uiTimeInc;
		ui.devScreenCountDownTimer1 = ui.devScreenCountDownTimer1 - ui.uiTimeInc;
		ui.devScreenCountDownTimer2 = ui.devScreenCountDownTimer2 - ui.uiTimeInc;
		ui.simProgressCheckTimer = ui.simProgressCheckTimer - ui.uiTimeInc;
		ui.latenessCheckTimer = ui.latenessCheckTimer - ui.uiTimeInc;
		ui.uploadTimer = ui.uploadTimer + ui.uiTimeInc;



		// Only the y angle is carried from frame to frame; x stays at -90 and z at 0.
		Vector3 templocation;
		templocation.x = -90f;
		templocation.y = 0;
		templocation.z = 0;

		// The angle is read from uinormalplayer, and the same rotation is written to
		// uinormalplayer2, so the two models stay in step.
		temptransform = GameObject.Find("uinormalplayer").transform;
		templocation.y = temptransform.rotation.eulerAngles.y;
		// In the two match states the spin rate is _TICKET_PRICE degrees per second. Elsewhere it
		// is 35 per second, but only when ui.rotateUIPlayerModels is set; otherwise the angle is
		// rewritten unchanged.
		if (ui.currState==uiState.matchcomp || ui.currState==uiState.matchtraining)
		{
		templocation.y = templocation.y + _TICKET_PRICE*Time.deltaTime;
		}
		else if (ui.rotateUIPlayerModels == true)
		{
			templocation.y = templocation.y + 35f*Time.deltaTime;
		}
		temptransform.rotation = Quaternion.Euler(templocation.x, templocation.y, templocation.z);
		
		temptransform = GameObject.Find("uinormalplayer2").transform;
		temptransform.rotation = Quaternion.Euler(templocation.x, templocation.y, templocation.z);
		


		// The trophy spins in the same way at _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT degrees per
		// second, only while showTrophy is true and trophyGameResultsVisible is 1.
		if (showTrophy == true && trophyGameResultsVisible == 1)
		{
			templocation.x = -90f;
			templocation.y = 0;
			templocation.z = 0;
			temptransform = GameObject.Find("tropy_high_poly").transform;
			templocation.y = temptransform.rotation.eulerAngles.y;
			templocation.y = templocation.y + _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT * Time.deltaTime;
			temptransform.rotation = Quaternion.Euler(templocation.x, templocation.y, templocation.z);
		}

		
		// clear untracked memory from managed memory
		if (Time.frameCount % 30 == 0)
		{
			// Runs a full collection once every 30 frames, about twice a second at 60 fps.
			GC.Collect();

		}
	}








	/////////////////////////// MAIN MENU STATE ///////////////////////////
	void MainMenuScreen()
	{
		// The setup block runs once per entry into the state because it clears ui.initialiseState.
		// The state change at the end of this method sets the flag true again for the next screen.
		if(ui.initialiseState == true)
		{
			ui.initialiseState = false;
			ui.uiTransitionCountUpTimer = 0f;

			//MAIN MENU VISIT COUNTER
			ui.mainMenuVisits = ui.mainMenuVisits+1;
			//play sound only on the first visit to the main menu
			if(ui.mainMenuVisits == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(Resources.Load("sound/effects/lightson") as AudioClip);
			}
			
			//game will always be a normatime game upon returning to the main menu
			ui.isLiveGame = false;

			// No button is marked as hovered until the starting choice is made below.
			ui.mainMenuMouseOverButton = 0;
			// The first background is shown at full opacity, and every other listed panel is
			// hidden, so only the main menu panel is visible.
			GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(false);
			GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
			
			Color col = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
			
			col.a = 1f;
			GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = col;
			
			GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(true);
			GameObject.Find("UI/Canvas1/HomePanelRWC95").SetActive(false);
			GameObject.Find("UI/Canvas1/InboxPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/SquadSelectionPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/PlayerStatsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/TeamStatsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/TopPlayersStatsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/PlayMatchPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/BSMPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/OptionsPanel").SetActive(false);
			GameObject.Find("UI/Canvas1/LeftTeamOverlayImage").SetActive(false);
			GameObject.Find("UI/Canvas1/RightTeamOverlayImage").SetActive(false);
			
			//on page text
			setMainMenuOnpageText();
			
			// reset button anim
			for (int i = 1; i <= 7; i++)
			{
				// All seven highlight, normal and background images start fully transparent, so
				// the per-frame fade below brings them in from zero.
				col = GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage" + i).GetComponent<Image>().color;
				col.a = 0f;
				GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage" + i ).GetComponent<Image>().color = col;
				
				col = GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage" + i + "/NormalImage").GetComponent<Image>().color;
				col.a = 0f;
				GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage" + i + "/NormalImage").GetComponent<Image>().color = col;
				
				col = GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage" + i + "/NormalImageBG").GetComponent<Image>().color;
				col.a = 0f;
				GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage" + i + "/NormalImageBG").GetComponent<Image>().color = col;
			}
			// set interactibily on contonue franchie - load
			GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage1/Button").GetComponent<Button>().interactable = ui.contFranEnabled;
			// When ui.contFranEnabled is false, the load button is both made non-interactable and
			// hidden.
			GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage1").SetActive(ui.contFranEnabled);
			
			// set start highlight anim
			if (ui.contFranEnabled == true)
			{
				// The opening highlight goes to button 1 (Load Game) when it is available, and to
				// button 2 (New Game) otherwise.
				ui.mainMenuMouseOverButton = 1;
			}
			else
			{
				ui.mainMenuMouseOverButton = 2;
			}
			
			//logo image
			col = GameObject.Find("UI/Canvas1/MainMenuPanel/GameLogoImage").GetComponent<Image>().color;
			// The logo starts transparent and gains 0.25 alpha per second further down, so it
			// reaches full opacity after 4 seconds.
			col.a = 0;
			GameObject.Find("UI/Canvas1/MainMenuPanel/GameLogoImage").GetComponent<Image>().color = col;
		}
		
		

		
		// update the highlights
		
		String tempstring = string.Empty;
		tempstring = "UI/Canvas1/MainMenuPanel/ButtonsMaskImage";
		
		
		float hightlightFadeInTime = 1f; // duration will become: 1/hightlightFadeInTime
		
		Color colNI;
		Color colNIBG;
		Color colHI;
		Color colT;
		for (int i=1;i<=7;i++)
		{
			colHI = GameObject.Find(tempstring + "/mainMenuHighlightImage" + i).GetComponent<Image>().color;
			colNI = GameObject.Find(tempstring + "/mainMenuHighlightImage" + i + "/NormalImage").GetComponent<Image>().color;
			colNIBG = GameObject.Find(tempstring + "/mainMenuHighlightImage" + i + "/NormalImageBG").GetComponent<Image>().color;
			colT = GameObject.Find(tempstring + "/mainMenuHighlightImage" + i + "/Text").GetComponent<Text>().color;
			
			// The hovered button fades its highlight in and its normal images out at 1 alpha per
			// second, clamped to 0..1, so a full swap takes one second. Its text goes from white
			// at highlight 0 to black at 1; for example, after 0.25 s it is a quarter of the way
			// to black. Every other button runs the reverse.
			if (i == ui.mainMenuMouseOverButton)
			{
				hightlightFadeInTime = 1f;
				colHI.a  = colHI.a + hightlightFadeInTime * Time.deltaTime;
				if (colHI.a > 1f)
				{
					colHI.a = 1f;
				}

				hightlightFadeInTime = 1f;
				colNI.a  = colNI.a - hightlightFadeInTime * Time.deltaTime;
				if (colNI.a < 0f)
				{
					colNI.a = 0f;
				}
				
				hightlightFadeInTime = 1f;
				colNIBG.a  = colNIBG.a - hightlightFadeInTime * Time.deltaTime;
				if (colNIBG.a < 0f)
				{
					colNIBG.a = 0f;
				}
				colT = Color.Lerp(Color.white,Color.black,colHI.a);
			}
			else
			{
				hightlightFadeInTime = 1f;
				colHI.a  = colHI.a - hightlightFadeInTime * Time.deltaTime;
				if (colHI.a < 0f)
				{
					colHI.a = 0f;
				}

				hightlightFadeInTime = 1f;
				colNI.a  = colNI.a + hightlightFadeInTime * Time.deltaTime;
				if (colNI.a > 1f)
				{
					colNI.a = 1f;
				}
				
				hightlightFadeInTime = 1f;
				colNIBG.a  = colNIBG.a + hightlightFadeInTime * Time.deltaTime;
				if (colNIBG.a > 1f)
				{
					colNIBG.a = 1f;
				}
				colT = Color.Lerp(Color.black,Color.white,colNI.a);
			}

			// Colors are structs, so each edited copy has to be written back to its component to
			// take effect.
			GameObject.Find(tempstring + "/mainMenuHighlightImage" + i).GetComponent<Image>().color = colHI;
			GameObject.Find(tempstring + "/mainMenuHighlightImage" + i + "/NormalImage").GetComponent<Image>().color = colNI;
			GameObject.Find(tempstring + "/mainMenuHighlightImage" + i + "/NormalImageBG").GetComponent<Image>().color = colNIBG;
			GameObject.Find(tempstring + "/mainMenuHighlightImage" + i + "/Text").GetComponent<Text>().color = colT;
		}


		
		tempstring = "UI/Canvas1/MainMenuPanel/GameLogoImage";
		hightlightFadeInTime = 0.25f;
		Color col2;
		
		col2 = GameObject.Find(tempstring).GetComponent<Image>().color;
		col2.a = col2.a + hightlightFadeInTime * Time.deltaTime;
		GameObject.Find(tempstring).GetComponent<Image>().color = col2;
		
		
		// back to home state, double check that all tasks are done and game is ready for home state
		if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested == true)
		{
			// The screen changes only when no popup is open, so a popup opened from the menu keeps
			// the menu in place until it closes.
			if (ui.popupDialogueEnabled == false)
			{
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				GameObject.Find("UI/Canvas1/MainMenuPanel").SetActive(false);
				if (ui.inGameCustPopUpRequested == true)
				{
					// When ui.inGameCustPopUpRequested is set, the switch still happens, popup 37
					// is queued at once and ui.initialiseState is cleared again.
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0f;
					ui.initialiseState = false;
				}
				
			}
		}
	}
	
	
	/// BUTTONS ETC ///
	public void setMainMenuMouseOverButton(int number)
	{
		// Sets which of the seven buttons MainMenuScreen fades toward. A number outside 1 to 7
		// makes every button fade back to normal.
		ui.mainMenuMouseOverButton = number;
	}
	// new fran
	public void newFranClicked()
	{
		// Button handlers only queue a popup by ID; OnGUI draws it through DrawPopUps on its next
		// pass while the main canvas is blocked.
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 1;
	}
	
	// load fran
	public void loadFranClicked()
	{
		// Resets the remembered continue row to -1 before the load popup opens.
		ui.lastSelectedContinueFranRow = -1;
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 5;
	}


	// customise fran
	public void customiseFranClicked()
	{
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 6;
	}
	
	// roster sharing
	public void rosterSharingClicked()
	{
		// Unlike the new, load and customise handlers, this one and the two below also zero
		// ui.uiCountUpTimer.
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 28;
		ui.uiCountUpTimer = 0f;
	}

	// credits
	public void creditsClicked()
	{
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 26;
		ui.uiCountUpTimer = 0f;
	}

	// options
	public void optionsClicked()
	{
		ui.popupDialogueEnabled = true;
		ui.initialisePopUp = true;
		ui.popupID = 55;
		ui.uiCountUpTimer = 0f;
	}

	// exit
	public void exitClicked()
	{	
		//stop the 3d rendering		-- usefull for debug on 2nd screen
		GameObject.Find("Camera2").GetComponent<Camera>().enabled = false;
		GameObject.Find("Camera3").GetComponent<Camera>().enabled = false;
		GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().enabled = false;
		GameObject.Find("uinormalplayer2/Box01").GetComponent<Renderer>().enabled = false;
		
		// quit
		createUIVolumeLevelTextFile();
		createUIDifficultyLevelTextFile();
		// This quit comes from the main menu state, not exit, so OnApplicationQuit cancels it and
		// requests the exit state. Once the menu switches to exit, the exit branch in OnGUI saves
		// both files again and quits.
		Application.Quit();
	}
	
	
	public void setMainMenuOnpageText()
	{
		// Labels are filled through getLocalisedString in button index order, 1 for Load Game
		// through 7 for Exit, matching the indices used for hover and the starting highlight.
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage1/Text").GetComponent<Text>().text = getLocalisedString("Load Game");
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage2/Text").GetComponent<Text>().text = getLocalisedString("New Game");
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage3/Text").GetComponent<Text>().text = getLocalisedString("Customisation");
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage4/Text").GetComponent<Text>().text = getLocalisedString("Roster Sharing");
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage5/Text").GetComponent<Text>().text = getLocalisedString("Options");
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage6/Text").GetComponent<Text>().text = getLocalisedString("Credits");
		GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage7/Text").GetComponent<Text>().text = getLocalisedString("Exit");
		//Set font size for roster sharing, for english set font size to 22, for french set a smaller fontsize
		if(ui.lastSetLanguage == "english")
		{
			//english
			GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage4/Text").GetComponent<Text>().fontSize = 22;
		}
		// Only english and french set a size for the roster sharing label; any other language
		// keeps the size the label already has.
		if(ui.lastSetLanguage == "french")
		{
			GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage4/Text").GetComponent<Text>().fontSize = 18;
		}	
	}	
}

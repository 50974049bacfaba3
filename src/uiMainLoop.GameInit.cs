/*
 * Sets up the UI from scratch. It resets many fields of the shared ui object, writes any default
 * settings files that are missing, works out a design resolution from the screen size, stops
 * leftover AI engine processes, builds the 42-entry country table, opens the names and global
 * databases, and loads the textures and sprites the screens draw. It then reads
 * engine/csvinput/internetinit/gamepath.txt to reopen the last franchise, checks that franchise's
 * match schedule against the engine's output files, and chooses the first UI state from the
 * result. The steps depend on their order: custDataPath must be set before the folder scans and
 * database opens, each menu array must exist before its localised copy is made, and bgImage must
 * be loaded before the background rectangle is sized.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Runs as one long sequence with no early return. The ui state it leaves behind depends on
	/// which files exist under custdata when it runs.
	/// </summary>
	private void GameInit(){

        //CONFIGURE_B
        //ai simulation mode
        ui.allGamesFinishedPopupShown = false;
        
        // These per-session UI values are reset first, so nothing left over from an earlier run of
        // GameInit carries into the new session.
        ui.rotateUIPlayerModels = true;
        ui.recentMessageID = 0;
        ui.triggerRoundAdvance = false;
        ui.simAllRemainingFixturesTriggered = false;       

        //************************************************************
        //GENERAL ROLLOVER FLAGS (Set in uiMainLoop.cs - GameInit())*/
        ui.updateTransferListings = true;          //done during rollover - see athenaSim.cs
        // Every flag in this first block except maxCrowdsOnly is assigned again in the block below
        // before this method reads any of them. The second block's values are therefore the ones
        // in force when GameInit returns.
        ui.generateTransferViewings = true;        //done during rollover - see athenaSim.cs
        ui.updateFreeAgents = true;                //done during rollover - see athenaSim.cs
        ui.generateFreeAgentViewings = true;       //done during rollover - see athenaSim.cs
        ui.generateYouthPlayerDraft = true;        //done during rollover - see athenaSim.cs
        ui.generateYouthPlayerViewings = true;      //done during rollover - atm generateYouthPlayerDraft() fills this
        ui.adjustMarketFactors = true;            //done during rollover - see athenaSim.cs
        ui.updateFacilityRevenueAndUpkeep = true;  //done during rollover - see athenaSim.cs
        ui.updatePlayerTraining = true;            //done during rollover - see athenaSim.cs
        ui.updatePlayerInjuries = true;            //done during rollover - see athenaSim.cs
        ui.updatePlayerOffers = true;              //done during rollover - see athenaSim.cs
        ui.considerPlayerOffers = true;            //done during rollover - see athenaSim.cs
        ui.updatePlayerContracts = true;           //done during rollover - see athenaSim.cs
        ui.setFacilityAlterations = true;          //done during rollover - see athenaSim.cs
        ui.performFacilityAlterations = true;      //done during rollover - see athenaSim.cs
        ui.processRetirements = true;              //done during rollover - see athenaSim.cs
        ui.announceRetirements = true;             //done during rollover - see athenaSim.cs
        ui.agePlayers = true;                      //done during rollover - see athenaSim.cs
        ui.allowMultipleSeasons = true;
        ui.insertUserMatchPerformancesIntoGlobalDB = true;  //if false GetSelectedAIstrategy refs fail if original user club has been taken over and the user plays a match that season
        // maxCrowdsOnly is the one flag in the group that is not assigned again below, so it
        // leaves GameInit as true.
        ui.maxCrowdsOnly = true;
        
        // This second assignment decides the rollover settings that take effect. Every step here
        // is switched off except updatePlayerInjuries, which stays true in both blocks.
        ui.updateTransferListings = false;          //done during rollover - see athenaSim.cs
        ui.generateTransferViewings = false;        //done during rollover - see athenaSim.cs
        ui.updateFreeAgents = false;                //done during rollover - see athenaSim.cs
        ui.generateFreeAgentViewings = false;       //done during rollover - see athenaSim.cs
        ui.generateYouthPlayerDraft = false;        //done during rollover - see athenaSim.cs
        ui.generateYouthPlayerViewings = false;      //done during rollover - atm generateYouthPlayerDraft() fills this
        ui.adjustMarketFactors = false;            //done during rollover - see athenaSim.cs
        ui.updateFacilityRevenueAndUpkeep = false;  //done during rollover - see athenaSim.cs
        ui.updatePlayerTraining = false;            //done during rollover - see athenaSim.cs
        // This is the only rollover step the second block leaves on, so injury updates still run
        // during rollover while transfers, training, contracts, facilities, retirements and ageing
        // do not.
        ui.updatePlayerInjuries = true;            //done during rollover - see athenaSim.cs
        ui.updatePlayerOffers = false;              //done during rollover - see athenaSim.cs
        ui.considerPlayerOffers = false;            //done during rollover - see athenaSim.cs
        ui.updatePlayerContracts = false;           //done during rollover - see athenaSim.cs
        ui.setFacilityAlterations = false;          //done during rollover - see athenaSim.cs
        ui.performFacilityAlterations = false;      //done during rollover - see athenaSim.cs
        ui.processRetirements = false;              //done during rollover - see athenaSim.cs
        ui.announceRetirements = false;             //done during rollover - see athenaSim.cs
        ui.agePlayers = false;                      //done during rollover - see athenaSim.cs
        // With allowMultipleSeasons false, the multiple-seasons setting in the first block never
        // takes effect.
        ui.allowMultipleSeasons = false;
        ui.insertUserMatchPerformancesIntoGlobalDB = false;
        
        
		// Makes the mouse cursor visible for the menus, in case a previous scene hid it.
		Cursor.visible = true;

        //create custdata/uidefaultdifficulty.txt if not present
        //single line with default value 1
        //we do it here rather than sittup() since it is only required by ui and we do it in c# because we can't detect the existence of the file from unityscript
        {
            // The path is used only to test whether the file exists.
            // createDefaultDifficultyTextFile receives just the value and works out where to write
            // on its own.
            string path = Application.dataPath + "/../";
            path += "/custdata/uidefaultdifficulty.txt";

            // An existing file is never replaced, so a value the user saved earlier survives every
            // restart; only a missing file gets the default of 1.
            if (!File.Exists(path))
            {
                try
                {
                    // Any exception from the write is logged and swallowed, so a read-only or
                    // missing custdata folder does not stop the rest of start-up.
                    createDefaultDifficultyTextFile(1);
                }
                catch (Exception ioExp)
                {
                    Debug.Log(ioExp);
                }
            }

        }

        //create custdata/uidefaulthalflength.txt if not present
        //single line with default value 10
        //we do it here rather than sittup() since it is only required by ui and we do it in c# because we can't detect the existence of the file from unityscript
        {
            // Same existence test as above, for the half-length file, which is created with the
            // default of 10.
            string path = Application.dataPath + "/../";
            path += "/custdata/uidefaulthalflength.txt";

            if (!File.Exists(path))
            {
                try
                {
                    // Like the difficulty file, this is written only when missing and never
                    // overwrites an existing half length.
                    createDefaultHalfLengthTextFile(10);
                }
                catch (Exception ioExp)
                {
                    // The failure is only logged; start-up goes on without the file.
                    Debug.Log(ioExp);
                }
            }

        }
        //create the actual aspect ratio used and initialise from there on
        //all screen coords are initially determined by a fontsize of 18 on a device with 720 height and 1920 width


        float baseheight = (float)720.0;
        // basewidth is the widest screen used as-is, and minwidth the narrowest. Together with
        // baseheight they set the bounds of the condition below.
        float basewidth = (float)1920;
        float minwidth = (float)1024;

        // Screen.width and Screen.height are the current window size in pixels; the design size is
        // worked out from them.
        float devWidth = Screen.width;
        float devHeight = Screen.height;

        //for ipad use the basewidth if aspect ratio is lower than 720 / 1920
        ui_design_width = devWidth;
        // By default the design size is the device size, so a screen inside the bounds is laid out
        // at its native resolution. For example, 1366x768 is used unchanged.
        ui_design_height = devHeight;

        // The design size is recomputed when the screen is shorter than 720, wider than 1920 or
        // narrower than 1024. For example, 1024x600 qualifies because 600 is below 720, and
        // 2560x1440 qualifies because 2560 is above 1920. If no width in the search below reaches
        // a height of 720, the fallback of 1920x800 set here remains.
        if (devHeight < baseheight || devWidth > basewidth || devWidth < minwidth)
        {
            //fix design width
            ui_design_width = basewidth;

            //fix design height
            ui_design_height = 800f;

            // Starting width for the search. Screens wider than 1600 start at 1820, which is 1920
            // minus 100. The checks below lower the start for narrower screens.
            float step = ui_design_width - 100f;

            //try to adjust fixed width downwards
            if (devWidth <= 1600f)
            {
                // These tests run in sequence and each later match overwrites the earlier one. A
                // 1024-wide screen passes all five and starts at 1024, while a 1450-wide screen
                // stops at 1450 because it fails the 1400 test.
                step = 1550f;
            }

            if (devWidth <= 1500f)
            {
                step = 1450f;
            }

            if (devWidth <= 1400f)
            {
                step = 1350f;
            }

            if (devWidth <= 1280f)
            {
                step = 1280f;
            }

            if (devWidth <= 1024f)
            {
                step = 1024f;
            }

            // Tries widths in steps of 5 from the start value, for up to 1500 tries, and keeps the
            // first one whose height at the screen's aspect ratio is at least 720. For 1600x700
            // the start is 1550, giving a height of 678.125; the first width that passes is 1650
            // (i = 20), with a height of 721.875.
            for (int i = 0; i < 1500; ++i)
            {
                float fixedwidth = step + i*5f;
                // The height keeps the device aspect ratio. For 1024x600 at i = 41, the width is
                // 1229 and the height is 1229 × 600 / 1024 ≈ 720.12, the first value at or above
                // 720.
                float fixedheight = (fixedwidth * devHeight) / devWidth;

                // The loop breaks on the first passing width, so the design height lands just
                // above 720 rather than at the smallest width that would fit. For 2560x1440 the
                // first try already passes: 1820 wide by 1023.75 high.
                if (fixedheight >= baseheight)
                {
                    ui_design_width = fixedwidth;
                    ui_design_height = fixedheight;
                    break;
                }
            }
            
        } 

        //kill outstanding aiengine processes - this can only happen if a crash has been encountered previously
        if (viewerMainLoop.AIEngineIsRunning())
        {
            for (int ii = 1; ii <= 3; ++ii)
            {
                // killAIEngine is called three times in a row whenever AIEngineIsRunning reports
                // true; the running check is not repeated between calls.
                viewerMainLoop.killAIEngine();                
            }
        }

		// From here on, per-session counters, selections and timers are reset to their starting
		// values before any screen reads them.
		ui.quickSimSpamCounter = 0;
        ui.offlineUseTrainingGameBenchmarkTeams = true;
        ui.selectedBenchMarkTeamID = 0;

        // The same constant also sets the length of ui.popupDataTable further down, so changing it
        // changes both the default friendly half length and that array's size.
        ui.friendly_halflength = _NEW_FRAN_DEFAULT_HALF_LENGTH;
        ui.friendly_controlHomeTeam = true;

        // Index 0 holds the British flag and index 1 the French flag; the array has exactly these
        // two slots.
        countryflags = new Texture2D[2];
		countryflags [0] = Resources.Load("countryflags/british") as Texture2D;
		countryflags [1] = Resources.Load("countryflags/french") as Texture2D;

        // The stored language is applied before any getLocalisedString call further down builds
        // the localised menu arrays.
        setLanguage(getLastLanguageFromTextFile());
   
		ui.trainingGameInjuriesOn = false;
		ui.donateAmount = 1f;
		ui.totDonationsLast30Days = 0;
		ui.loggedInManagerHasDonated = false;
		// -1 is the starting value, distinct from any real count of spots. The timer below starts
		// at 0.
		ui.liveGameNumCoachSpotsRemaining = -1;
		ui.getLiveGameNumCoachSpotsRemainingTimer = 0f;
		ui.franchiseLicenseExpiryWarningShown = false;
		ui.unsubmittedWagersTable.numWagers=0;
		ui.livegameunsavedchanges = 1; //assume anything

        // -1 is the starting value here, before any build number has been read.
        ui.userBuildNumber = -1;

        // Both name tables are set up here, before any franchise is loaded at the end of this
        // method.
        initTeamCityNames();
        initTeamNames();

		ui.mostrecentdbDownloadedFromAdminDuringLogin = false;
		// These are literal starting strings held in ui before any login takes place.
		ui.currUserName = "username";
		ui.currUserPassword = "password";
		ui.isDemo = false;
        ui.isStudentVersion = false;
		// Empty strings, not null, so code that appends to or compares these fields does not need
		// a null check.
		ui.generalqueryscript = String.Empty;
		ui.localmostrecentdbUserUpload = String.Empty;
		ui.checkSyncedStatusTimer = 300f; //every 5 mins = 300 seconds
		ui.forceSyncRequiredLogout = false;
		// -1 is the starting value, set before any licence time has been read.
		ui.minutesToFranchiseLicenseExpiry = -1;

		ui.studentid = String.Empty;
		ui.reenterstudentid = String.Empty;

		ui.currPlayerSalesPage = 1; //1 indexed

		ui.friendlyteamsSelectedRow = 0; //in game

		ui.statsPopupTeamStatsOnly = true;

		// Each one-shot warning flag starts false, so the matching message can be shown once in
		// the new session.
		ui.fiveminToRolloverWarningShown = false;
		ui.rolloverInProgressMessageShown = false;
		ui.GRMTimeSettingsInitialised=false;
		ui.updateGRMTimeSettingsTimer=0f;

		// minutesToSquadStratSampling and minutesToRollover start at -1, while the availability
		// and rollover-length values start at 10080 minutes, which is seven days.
		ui.minutesToSquadStratSampling = -1;
		ui.minutesToGamesAvailable = 10080;
		ui.minutesToRollover = -1;
		ui.minutesLengthRollover = 10080;

		ui.inGameCustPopUpRequested = false;

		// Both paths start empty, so no directory is chosen for deletion until the user picks one.
		ui.userDeleteDirectoryFullPath = String.Empty;
		ui.userDeleteDirectoryShortPath = String.Empty;

		ui.popupIDtoReturnTo = 0;

		// The upload and download status texts and search state start empty, and the requested
		// page starts at 1.
		ui.uploadStatusString = String.Empty;
		ui.downloadTypeString = String.Empty;
		ui.rebuildFileUploadTable = false;
		ui.rebuildFriendlyTable=false;
		ui.downloadTableDataStatusString = String.Empty;
		ui.downloadFileDataStatusString = String.Empty;
		ui.downloadRequestedPageNum = 1; //one off
		ui.createdDownloadRosterName = String.Empty;
		ui.downloadTotResultMatchingSearch = 0;
		ui.onlineSearchString = String.Empty;

		// The user's team starts under manual control, with no training player selected.
		ui.autoManageUserTeam = false;
		ui.lastTrainingPlayerIDselected = 0;

		ui.exitToWatchUserGame = false;

		// Audio is set up part-way through the field resets; nothing between here and the texture
		// loads depends on it.
		AudioInit ();

		ui.flipPlayerCard = false;
		ui.canflipPlayerCard = false;
		ui.showStatsPer80min = false;

		// All UI timers start at zero.
		ui.mainMenuVisits = 0;
		ui.uiCountUpTimer = 0f;
		ui.uiCountDownTimer = 0f;
		ui.popupUpdate3DTextures = false;
		ui.popupUpdate3DTexturesTimer = 0f;
		ui.uiTransitionCountUpTimer = 0f;
		ui.latenessCheckTimer = 0f;

		// Page size and test prices are fixed here at start-up. A single test costs 500 and a
		// skill test 1000, in whatever currency unit the rest of the UI uses.
		ui.emailsPerPage = 25;
		ui.singleTestPurchaseCost = 500f;
		ui.singleSkillTestPurchaseCost = 1000f;

		//SUB2623 false should not be required since it is set by game objcts when drafts have been resumed
		ui.draftViewForceDBUpdate = false; //so all should be admitted at first, then filtered
		// The stats page starts without a forced database refresh, at team row 0.
		ui.statsPageForceDBUpdate = false;
		ui.statsPageForceDBUpdateTeamRowIndex = 0;

		// The team star scale runs from 67.5 for one star to 90.0 for five stars. The player scale
		// below runs from 70.0 to 90.0.
		ui.teamRating1StarOvrValue = (float)67.5;
		ui.teamRating5StarOvrValue = (float)90.0;

		ui.playerStars1StarOvrValue = (float)70.0;
		ui.playerStars5StarOvrValue = (float)90.0;

		//rights
		ui.custDataPath = Application.dataPath + "/../";
		// Every later file and folder path in this method is built from custDataPath: savegames,
		// livegames, namesDB, globalDB and the engine's gamepath.txt.
		ui.custDataPath += "/custdata/";

		// This call comes after custDataPath is set.
		setRosterSharingPermissions ();

		// Starts false and becomes true only if the scan below finds a usable savegame folder.
		ui.contFranEnabled = false;

		// Directory.GetDirectories throws if custdata/savegames/ does not exist, and the rest of
		// start-up would then not run. Any subfolder not marked deleted enables the continue-franchise option.
		string path3 = ui.custDataPath + "savegames/";
		string[] dirsGames;
		dirsGames = Directory.GetDirectories(path3);
		for(int i=0;i<dirsGames.Length;i++)
		{
			// One folder without a delete.txt is enough to enable the option. An empty savegames
			// folder, or one where every subfolder holds delete.txt, leaves it false.
			if(!File.Exists(dirsGames[i] + "/delete.txt")) ui.contFranEnabled = true;
		}		
		
		//corruption check
		//if the engine quits during live updates we can be left with corrupt updates folders - caused where only one of gamedb and gamedb-journal were written (this issu was ofeatured before introducing halting of user when engine crashes - but could occur on something other than a cash!)
		string path4 = ui.custDataPath + "livegames/";
		string[] dirsLiveGames;
		// Like the savegames scan, Directory.GetDirectories throws if custdata/livegames/ does not
		// exist, and the rest of GameInit would then not run.
		dirsLiveGames = Directory.GetDirectories(path4);
		if(dirsLiveGames.Length>0)		
		{
			for(int ii=0;ii<dirsLiveGames.Length;++ii)
			{
				// A folder is treated as corrupt purely because a GameDB-journal file is present
				// inside it. The GameDB file itself is not opened or checked.
				if(File.Exists(dirsLiveGames[ii] + "/GameDB-journal"))
				{					
					// The folder is renamed in place by adding "corrupt" to its name, so it stays
					// inside livegames. Directory.Move throws if a folder with that new name
					// already exists.
					Directory.Move(dirsLiveGames[ii],dirsLiveGames[ii]+"corrupt");
					Debug.Log("a corrupt game db was found and has been renamed "+dirsLiveGames[ii]+"corrupt");
				}
			}
		}

		//analagous bug occurred on a cash install whereby the database was actually fine - but the game path file had not updated, again a very unlikely occurrance - worst case scenario is the game gives you a the wrong loading message - but you can go and submit a team anyway and presumably the correct thing will happen which is the user will have their team submitted when their turn comes around
			
		InitSelectionWeights ();

		// Entries 0 to 41 are all filled below, so the array size and the highest cIndex must
		// change together if countries are added or removed.
		ui.countries = new countrydata [42];

		// playergendata is a struct: its fields are assigned on an unconstructed local. Assigning
		// it to a country copies the values, so each country's overrides leave these templates and
		// the other countries untouched.
		playergendata freeAgentGen;

		// Default free-agent template. Every country entry below sets all five of these fields
		// again, so these values are always replaced.
		freeAgentGen.aveHeightcm = (float)180.0;
		freeAgentGen.kgPercm = (float)0.5;

		freeAgentGen.aveSpeed = (float)60.0;
		freeAgentGen.aveStrength = (float)60.0;
		freeAgentGen.aveSkill = (float)60.0;

		playergendata youthGen;

		// Default youth template. Like the free-agent one, every country overrides all five
		// fields.
		youthGen.aveHeightcm = (float)182;
		youthGen.kgPercm = (float)0.5;

		youthGen.aveSpeed = (float)62.0;
		youthGen.aveStrength = (float)60.0;
		youthGen.aveSkill = (float)62.0;

		// cIndex is set to a literal before each entry, so inserting a country in the middle means
		// renumbering every entry after it.
		int cIndex = 0;

		// Each entry follows the same pattern: name, home and away jersey strings, copies of both
		// templates, then overrides for height, kgPercm, speed, strength and skill of free agents
		// and youths, and finally aveQuality. The name also serves as the flag file name and
		// dictionary key further down.
		ui.countries [cIndex].name = "New Zealand";
		ui.countries [cIndex].homeJersey = "-1";
		ui.countries [cIndex].awayJersey = "-21";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)64.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)67.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)65.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)64.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)70.0;
		// aveQuality is a fraction between 0 and 1. In this table it ranges from 0.48 to 0.58, and
		// New Zealand has the highest value.
		ui.countries [cIndex].aveQuality = ((float)0.58);
		cIndex = 1;
		ui.countries [cIndex].name = "Ireland";
		ui.countries [cIndex].homeJersey = "-2";
		ui.countries [cIndex].awayJersey = "-22";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)64.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)67.0;
		ui.countries [cIndex].aveQuality = ((float)0.56);
		cIndex = 2;
		ui.countries [cIndex].name = "South Africa";
		ui.countries [cIndex].homeJersey = "-3";
		ui.countries [cIndex].awayJersey = "-23";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)182;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)65.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)67.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)184;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)65.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)70.0;
		ui.countries [cIndex].aveQuality = ((float)0.56);
		cIndex = 3;
		ui.countries [cIndex].name = "England";
		ui.countries [cIndex].homeJersey = "-4";
		ui.countries [cIndex].awayJersey = "-24";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)64.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)67.0;
		ui.countries [cIndex].aveQuality =((float)0.57);
		cIndex = 4;
		ui.countries [cIndex].name = "Argentina";
		ui.countries [cIndex].homeJersey = "-5";
		ui.countries [cIndex].awayJersey = "-25";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)64.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)67.0;
		ui.countries [cIndex].aveQuality = ((float)0.56);
		cIndex = 5;
		ui.countries [cIndex].name = "Romania";
		ui.countries [cIndex].homeJersey = "-6";
		ui.countries [cIndex].awayJersey = "-26";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)61.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)62.5;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)62.5;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)65.5;
		ui.countries [cIndex].aveQuality = ((float)0.48);
		cIndex = 6;
		ui.countries [cIndex].name = "Italy";
		ui.countries [cIndex].homeJersey = "-7";
		ui.countries [cIndex].awayJersey = "-27";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)61.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)63.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)61.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)66.0;
		ui.countries [cIndex].aveQuality = ((float)0.53);
		cIndex = 7;
		ui.countries [cIndex].name = "Scotland";
		ui.countries [cIndex].homeJersey = "-8";
		ui.countries [cIndex].awayJersey = "-28";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)64.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)67.0;
		ui.countries [cIndex].aveQuality =((float)0.54);
		cIndex = 8;
		ui.countries [cIndex].name = "Canada";
		ui.countries [cIndex].homeJersey = "-9";
		ui.countries [cIndex].awayJersey = "-29";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)62.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)61.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)63.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)63.5;
		ui.countries [cIndex].youthGen.aveStrength = (float)61.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)66.0;
		ui.countries [cIndex].aveQuality =((float)0.53);
		cIndex = 9;
		ui.countries [cIndex].name = "Samoa";
		ui.countries [cIndex].homeJersey = "-10";
		ui.countries [cIndex].awayJersey = "-30";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		// Samoa, Fiji and Tonga use 0.5277778 for kgPercm in both templates, where most countries
		// use 0.5.
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5277778;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)62.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)64.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)63.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5277778;
		ui.countries [cIndex].youthGen.aveSpeed = (float)62.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)64.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)65.0;
		ui.countries [cIndex].aveQuality =((float)0.52);
		cIndex = 10;
		ui.countries [cIndex].name = "Australia";
		ui.countries [cIndex].homeJersey = "-11";
		ui.countries [cIndex].awayJersey = "-31";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)64.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)67.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)63.5;
		ui.countries [cIndex].youthGen.aveStrength = (float)64.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)70.0;
		ui.countries [cIndex].aveQuality =((float)0.56);
		cIndex = 11;
		ui.countries [cIndex].name = "Cayman Islands";
		ui.countries [cIndex].homeJersey = "-12";
		ui.countries [cIndex].awayJersey = "-32";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 12;
		ui.countries [cIndex].name = "Georgia";
		ui.countries [cIndex].homeJersey = "-13";
		ui.countries [cIndex].awayJersey = "-33";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)61.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)62.5;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)62.5;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)65.5;
		ui.countries [cIndex].aveQuality =((float)0.53);
		cIndex = 13;
		ui.countries [cIndex].name = "Sri Lanka";
		ui.countries [cIndex].homeJersey = "-14";
		ui.countries [cIndex].awayJersey = "-34";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 14;
		ui.countries [cIndex].name = "Japan";
		ui.countries [cIndex].homeJersey = "-15";
		ui.countries [cIndex].awayJersey = "-35";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		// Japan is the only country with lower heights, 178 for free agents and 180 for youths,
		// together with a kgPercm of 0.47222222.
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)178;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.47222222;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)62.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)61.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)63.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)180;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.47222222;
		ui.countries [cIndex].youthGen.aveSpeed = (float)63.5;
		ui.countries [cIndex].youthGen.aveStrength = (float)61.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)66.0;
		ui.countries [cIndex].aveQuality = ((float)0.53);
		cIndex = 15;
		ui.countries [cIndex].name = "Wales";
		ui.countries [cIndex].homeJersey = "-16";
		ui.countries [cIndex].awayJersey = "-36";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)64.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)67.0;
		ui.countries [cIndex].aveQuality = ((float)0.56);
		cIndex = 16;
		ui.countries [cIndex].name = "Fiji";
		ui.countries [cIndex].homeJersey = "-17";
		ui.countries [cIndex].awayJersey = "-37";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5277778;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)65.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)64.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)55.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5277778;
		ui.countries [cIndex].youthGen.aveSpeed = (float)65.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)64.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)55.0;
		ui.countries [cIndex].aveQuality =((float)0.52);
		cIndex = 17;
		ui.countries [cIndex].name = "France";
		ui.countries [cIndex].homeJersey = "-18";
		ui.countries [cIndex].awayJersey = "-38";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)63.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)64.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)63.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)67.0;
		ui.countries [cIndex].aveQuality = ((float)0.57);
		cIndex = 18;
		ui.countries [cIndex].name = "Tonga";
		ui.countries [cIndex].homeJersey = "-19";
		ui.countries [cIndex].awayJersey = "-39";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5277778;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)61.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)64.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)63.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5277778;
		ui.countries [cIndex].youthGen.aveSpeed = (float)61.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)64.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)65.0;
		ui.countries [cIndex].aveQuality =((float)0.53);
		cIndex = 19;
		ui.countries [cIndex].name = "USA";
		ui.countries [cIndex].homeJersey = "-20";
		ui.countries [cIndex].awayJersey = "-40";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)63.5;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)61.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)63.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)64.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)61.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)66.0;
		ui.countries [cIndex].aveQuality =((float)0.51);
		cIndex = 20;
		ui.countries [cIndex].name = "Chinese Taipei";
		// Jersey strings for the first twenty countries run from -1 to -20 (home) and -21 to -40
		// (away). From index 20 they continue at -41 and -61.
		ui.countries [cIndex].homeJersey = "-41";
		ui.countries [cIndex].awayJersey = "-61";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 21;
		ui.countries [cIndex].name = "Hong Kong";
		ui.countries [cIndex].homeJersey = "-42";
		ui.countries [cIndex].awayJersey = "-62";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 22;
		ui.countries [cIndex].name = "Venezuela";
		ui.countries [cIndex].homeJersey = "-43";
		ui.countries [cIndex].awayJersey = "-63";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 23;
		ui.countries [cIndex].name = "Monaco";
		ui.countries [cIndex].homeJersey = "-44";
		ui.countries [cIndex].awayJersey = "-64";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 24;
		ui.countries [cIndex].name = "Nigeria";
		ui.countries [cIndex].homeJersey = "-45";
		ui.countries [cIndex].awayJersey = "-65";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 25;
		ui.countries [cIndex].name = "Morocco";
		ui.countries [cIndex].homeJersey = "-46";
		ui.countries [cIndex].awayJersey = "-66";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 26;
		// From index 26 to index 41, every country uses the same jersey pair, -47 and -67, and the
		// same baseline attributes of 60, 60 and 58.
		ui.countries [cIndex].name = "Solomon Islands";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 27;
		ui.countries [cIndex].name = "Spain";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 28;
		ui.countries [cIndex].name = "Tunisia";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 29;
		ui.countries [cIndex].name = "Namibia";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 30;
		ui.countries [cIndex].name = "Portugal";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 31;
		ui.countries [cIndex].name = "Uruguay";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 32;
		ui.countries [cIndex].name = "Columbia";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 33;
		ui.countries [cIndex].name = "Belgium";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 34;
		ui.countries [cIndex].name = "Ghana";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 35;
		ui.countries [cIndex].name = "Czech Republic";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 36;
		ui.countries [cIndex].name = "Ivory Coast";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		// Ivory Coast differs from the other baseline countries only in aveQuality, which is 0.5
		// instead of 0.48.
		ui.countries [cIndex].aveQuality =((float)0.5);
		cIndex = 37;
		ui.countries [cIndex].name = "Senegal";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 38;
		ui.countries [cIndex].name = "Russia";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 39;
		ui.countries [cIndex].name = "Serbia";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 40;
		ui.countries [cIndex].name = "Greece";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality =((float)0.48);
		cIndex = 41;
		ui.countries [cIndex].name = "Papua New Guinea";
		ui.countries [cIndex].homeJersey = "-47";
		ui.countries [cIndex].awayJersey = "-67";
		ui.countries [cIndex].freeAgentGen = freeAgentGen;
		ui.countries [cIndex].youthGen = youthGen;
		ui.countries [cIndex].freeAgentGen.aveHeightcm = (float)180;
		ui.countries [cIndex].freeAgentGen.kgPercm = (float)0.5;
		ui.countries [cIndex].freeAgentGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveStrength = (float)60.0;
		ui.countries [cIndex].freeAgentGen.aveSkill = (float)58.0;
		ui.countries [cIndex].youthGen.aveHeightcm = (float)182;
		ui.countries [cIndex].youthGen.kgPercm = (float)0.5;
		ui.countries [cIndex].youthGen.aveSpeed = (float)60.0;
		ui.countries [cIndex].youthGen.aveStrength = (float)60.0;
		ui.countries [cIndex].youthGen.aveSkill = (float)58.0;
		ui.countries [cIndex].aveQuality = ((float)0.48);

        //let's get some UI specific code going
        ui.countryFlagDictionary = new Dictionary<string, Texture2D>();

        // Builds the flag lookup keyed by country name. Each square flag is loaded from
        // countryflags/square/ under the country's exact name, so renaming a country also means
        // renaming its asset.
        for (int i = 0; i < ui.countries.Length; ++i)
        {
            //one more each country for square image
            Texture2D flagTex = null;
            flagTex = Resources.Load("countryflags/square/" + ui.countries[i].name) as Texture2D;
            // Dictionary.Add throws on a duplicate key, so the country names must stay distinct. A
            // missing asset is stored as a null texture rather than skipped, because
            // Resources.Load returns null and the as-cast keeps it.
            ui.countryFlagDictionary.Add(ui.countries[i].name, flagTex);
        }

        ui.dbnames = new dbAccess();
		// The database file name is joined to custDataPath with no extension. The global database
		// below is opened the same way.
		ui.dbnames.OpenDB(ui.custDataPath + "namesDB");
		
        ui.dbglobal = new dbAccess();
        ui.dbglobal.OpenDB(ui.custDataPath + "globalDB");
        // Column names for the player table, in order: identity, attributes, their INIT copies,
        // ratings and appearance, then four groups of 44 statistics (current season, all seasons,
        // international and single-game highs), each ending in PR, DGA and PRraw.
        ui.allplayercolnames = new string[]{"playerid","teamid","firstname","surname",
        "trycelebration",
        "age","height","weight",
        "speed","acceleration","awareness","discipline","fitness","tackling","agility","elusiveness","fend","breaktackle","strength","handling","highball","lineoutjumping","lineoutthrow","rucking","scrummaging",
        "form","passing","kicking","goalkicking",
        "finesse","injury","offloads","bodyfat","leadership",
        "ageINIT","heightINIT","weightINIT",
        "speedINIT","accelerationINIT","awarenessINIT","disciplineINIT","fitnessINIT","tacklingINIT","agilityINIT","elusivenessINIT","fendINIT","breaktackleINIT","strengthINIT","handlingINIT","highballINIT","lineoutjumpingINIT","lineoutthrowINIT","ruckingINIT","scrummagingINIT",
        "formINIT","passingINIT","kickingINIT","goalkickingINIT",
        "finesseINIT","injuryINIT","offloadsINIT","bodyfatINIT","leadershipINIT","ovr","emv","country","retirementage","prefposid","contractrenewsetting","contractweeksremaining","physicaltrainingsetting","skilltrainingsetting","focustrainingsetting","weighttrainingsetting","weeklypay","listedfortransfer",
        "spaceAttackOVR","powerAttackOVR","defenseOVR","playmakerOVR","superbootOVR","ruckOVR","scrumOVR","lineoutOVR","skinColor","baseNum","face","lips","lipsPosVert","ears","eyeColor","eyes","eyesPosVert","eyebrows","nose","nosePosVert","hasHair","hairColor","hair","wrinkles","stubble","beard",
        "curr_seas_P","curr_seas_MIN","curr_seas_CR","curr_seas_RM","curr_seas_DB","curr_seas_T","curr_seas_TM","curr_seas_TA","curr_seas_PO","curr_seas_PT","curr_seas_IT","curr_seas_FP","curr_seas_O","curr_seas_RJ","curr_seas_RJQ","curr_seas_TF","curr_seas_TC","curr_seas_PF","curr_seas_PC","curr_seas_HE","curr_seas_CS","curr_seas_CA","curr_seas_PS","curr_seas_PA","curr_seas_DG","curr_seas_TR","curr_seas_A","curr_seas_PTS","curr_seas_LJA","curr_seas_LJD","curr_seas_LTA","curr_seas_LTD","curr_seas_LCA","curr_seas_LCD","curr_seas_LHA","curr_seas_LHD","curr_seas_LTO","curr_seas_LT","curr_seas_NS","curr_seas_SPA","curr_seas_SPD","curr_seas_PR","curr_seas_DGA","curr_seas_PRraw",
        "all_seas_P","all_seas_MIN","all_seas_CR","all_seas_RM","all_seas_DB","all_seas_T","all_seas_TM","all_seas_TA","all_seas_PO","all_seas_PT","all_seas_IT","all_seas_FP","all_seas_O","all_seas_RJ","all_seas_RJQ","all_seas_TF","all_seas_TC","all_seas_PF","all_seas_PC","all_seas_HE","all_seas_CS","all_seas_CA","all_seas_PS","all_seas_PA","all_seas_DG","all_seas_TR","all_seas_A","all_seas_PTS","all_seas_LJA","all_seas_LJD","all_seas_LTA","all_seas_LTD","all_seas_LCA","all_seas_LCD","all_seas_LHA","all_seas_LHD","all_seas_LTO","all_seas_LT","all_seas_NS","all_seas_SPA","all_seas_SPD","all_seas_PR","all_seas_DGA","all_seas_PRraw",
        "international_P","international_MIN","international_CR","international_RM","international_DB","international_T","international_TM","international_TA","international_PO","international_PT","international_IT","international_FP","international_O","international_RJ","international_RJQ","international_TF","international_TC","international_PF","international_PC","international_HE","international_CS","international_CA","international_PS","international_PA","international_DG","international_TR","international_A","international_PTS","international_LJA","international_LJD","international_LTA","international_LTD","international_LCA","international_LCD","international_LHA","international_LHD","international_LTO","international_LT","international_NS","international_SPA","international_SPD","international_PR","international_DGA","international_PRraw",
        "singlegamehigh_P","singlegamehigh_MIN","singlegamehigh_CR","singlegamehigh_RM","singlegamehigh_DB","singlegamehigh_T","singlegamehigh_TM","singlegamehigh_TA","singlegamehigh_PO","singlegamehigh_PT","singlegamehigh_IT","singlegamehigh_FP","singlegamehigh_O","singlegamehigh_RJ","singlegamehigh_RJQ","singlegamehigh_TF","singlegamehigh_TC","singlegamehigh_PF","singlegamehigh_PC","singlegamehigh_HE","singlegamehigh_CS","singlegamehigh_CA","singlegamehigh_PS","singlegamehigh_PA","singlegamehigh_DG","singlegamehigh_TR","singlegamehigh_A","singlegamehigh_PTS","singlegamehigh_LJA","singlegamehigh_LJD","singlegamehigh_LTA","singlegamehigh_LTD","singlegamehigh_LCA","singlegamehigh_LCD","singlegamehigh_LHA","singlegamehigh_LHD","singlegamehigh_LTO","singlegamehigh_LT","singlegamehigh_NS","singlegamehigh_SPA","singlegamehigh_SPD","singlegamehigh_PR","singlegamehigh_DGA","singlegamehigh_PRraw",
        "uniqueTrainingFracPhysAtt","uniqueTrainingFracSkills","seasonOfRetirement",
        "headgear","headgearPrimR","headgearPrimG","headgearPrimB","headgearSecR","headgearSecG","headgearSecB","wristtape","legtape","transferminofferaccept","physicalpreviousgain","physicalpreviousgainSetting","skillpreviousgain","skillpreviousgainSetting",
        "player_image_file","injurytype","injuryweeksremaining"};
        // Matches the name list above entry for entry. The type at each index belongs to the
        // column name at the same index, so a new column must be added to both arrays at the same
        // position.
        ui.allplayercoltypes = new string[]{"INTEGER PRIMARY KEY AUTOINCREMENT", "int", "text","text",
        "int",
        "int", "real","real",
        "real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real",
        "real","real","real","real",
        "real","int","real","real","real",
        "real","real","real",
        "real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real","real",
        "real","real","real","real",
        "real","real","real","real","real",
        "real","real","text","int","int","int","int","int","int","int","int","real","int",
        "real","real","real","real","real","real","real","real","int","int","int","int","real","int","int","int","real","int","int","real","int","int","int","int","int","int",
        "int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","real","int","real",
        "int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","real","int","real",
        "int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","real","int","real",
        "int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","int","real","int","real",
        "real","real","int",
        "int","real","real","real","real","real","real","int","int","real","real","int","real","int",
        "text","int","real"};

		// Ten player tables and 23 data tables for the main screens. The popup versions have 2
		// player tables and a data table count equal to the default half-length constant.
		ui.playerTable = new playerTable[10];
		ui.dataTable = new dataTable[23];
		ui.popupPlayerTable = new playerTable[2];
		ui.popupDataTable = new dataTable[_NEW_FRAN_DEFAULT_HALF_LENGTH];
		
		// Scroll position starts at the top left.
		ui.scrollViewVector = Vector2.zero;
		
		// Both menu levels start on their first item, so the first screen shown selects Home.
		ui.menu1SelectedItemIndex = 0;
		ui.menu2SelectedItemIndex = 0;
		// Seven top-level entries. menu2StringsN holds the submenu for top-level entry N, so the
		// indexes of the two levels must stay in step.
		ui.menu1Strings = new string[7];
		ui.menu1Strings[0] = "Home";
		// Home gets a single empty submenu entry, so the array is never empty.
		ui.menu2Strings0 = new string[1];
		ui.menu2Strings0[0] = String.Empty;
		ui.menu1Strings[1] = "Office";
		ui.menu2Strings1 = new string[5];
		ui.menu2Strings1[0] = "Inbox";
		ui.menu2Strings1[1] = "Finances";
		ui.menu2Strings1[2] = "Contracts";
		ui.menu2Strings1[3] = "Facilities";
        ui.menu2Strings1[4] = "Player Movements";
		ui.menu1Strings[2] = "Squad";
		ui.menu2Strings2 = new string[2];
		ui.menu2Strings2[0] = "Selection";
		ui.menu2Strings2[1] = "Strategy";
        ui.menu1Strings[3] = "Recruitment";
		ui.menu2Strings3 = new string[4];
		ui.menu2Strings3[0] = "Transfer/Buy";
		ui.menu2Strings3[1] = "Transfer/Sell";
		ui.menu2Strings3[2] = "Free Agents";
		ui.menu2Strings3[3] = "Youth Scouting";
		ui.menu1Strings[4] = "Training";
		ui.menu2Strings4 = new string[3];
		ui.menu2Strings4[0] = "General";
		ui.menu2Strings4[1] = "Focus";
        ui.menu2Strings4[2] = "Weight Gain/Loss";
		ui.menu1Strings[5] = "Statistics";
		ui.menu2Strings5 = new string[4];
		ui.menu2Strings5[0] = "Player";
		ui.menu2Strings5[1] = "Team";
		ui.menu2Strings5[2] = "Coach";
        ui.menu2Strings5[3] = "League Leaders";
		ui.menu1Strings[6] = "Play Match";
		ui.menu2Strings6 = new string[2];
		ui.menu2Strings6[0] = "Competition Match";
		ui.menu2Strings6[1] = "Training Match";

        // Each _french array is a localised copy of the menu array with the same number, built
        // entry by entry with getLocalisedString. Whenever a menu2Strings array is replaced, its
        // copy must be rebuilt, which is why these loops are repeated in both branches near the
        // end.
        ui.menu2Strings0_french = new string[ui.menu2Strings0.Length];

        for (int i = 0; i < ui.menu2Strings0.Length; ++i)
        {
            ui.menu2Strings0_french[i] = getLocalisedString(ui.menu2Strings0[i]);
        }

        ui.menu2Strings1_french = new string[ui.menu2Strings1.Length];

        for (int i = 0; i < ui.menu2Strings1.Length; ++i)
        {
           ui.menu2Strings1_french[i] = getLocalisedString(ui.menu2Strings1[i]);
        }

        ui.menu2Strings2_french = new string[ui.menu2Strings2.Length];

        for (int i = 0; i < ui.menu2Strings2.Length; ++i)
        {
            ui.menu2Strings2_french[i] = getLocalisedString(ui.menu2Strings2[i]);
        }

        ui.menu2Strings3_french = new string[ui.menu2Strings3.Length];

        for (int i = 0; i < ui.menu2Strings3.Length; ++i)
        {
            ui.menu2Strings3_french[i] = getLocalisedString(ui.menu2Strings3[i]);
        }

        ui.menu2Strings4_french = new string[ui.menu2Strings4.Length];

        for (int i = 0; i < ui.menu2Strings4.Length; ++i)
        {
            ui.menu2Strings4_french[i] = getLocalisedString(ui.menu2Strings4[i]);
        }

        ui.menu2Strings5_french = new string[ui.menu2Strings5.Length];

        for (int i = 0; i < ui.menu2Strings5.Length; ++i)
        {
            ui.menu2Strings5_french[i] = getLocalisedString(ui.menu2Strings5[i]);
        }

        ui.menu2Strings6_french = new string[ui.menu2Strings6.Length];

        for (int i = 0; i < ui.menu2Strings6.Length; ++i)
        {
            ui.menu2Strings6_french[i] = getLocalisedString(ui.menu2Strings6[i]);
        }

		ui.rollovermenu1SelectedItemIndex = 0;
		ui.rollovermenu2SelectedItemIndex = 0;
		// Two top-level entries for the rollover menu, Home and Training Match, with their own
		// submenus. Training Match gets a single empty entry.
		ui.rollovermenu1Strings = new string[2];
		ui.rollovermenu1Strings[0] = "Home";
		ui.rollovermenu2Strings0 = new string[2];
		ui.rollovermenu2Strings0[0] = "Downloads";
		ui.rollovermenu2Strings0[1] = "Results";
		ui.rollovermenu1Strings[1] = "Training Match";
		ui.rollovermenu2Strings1 = new string[1];
		ui.rollovermenu2Strings1[0] = String.Empty;
		
		// The four contract length choices, from 6 weeks to 3 seasons, as display text.
		ui.contractOptionString1 = "6 weeks";
		ui.contractOptionString2 = "1 season";
		ui.contractOptionString3 = "2 seasons";
		ui.contractOptionString4 = "3 seasons";
		
		ui.popupDialogueEnabled = false;
		// Scroll bars are 25 units wide in design coordinates.
		ui.scrollBarwidth = 25;
		// The main panel is always 1024 wide and as tall as the design height.
		ui.uiRect.width = (float)1024.0;
		ui.uiRect.height = ui_design_height;
        // Centres the 1024-wide panel horizontally. With a design width of 1229, x = 614.5 − 512 =
        // 102.5. With a native width of 1024, x = 0.
        ui.uiRect.x = 0.5f * ui_design_width - 0.5f * ui.uiRect.width;
		ui.uiRect.y = (float)0.0;
		
		ui.uiTotContentRect = ui.uiRect;
		// The content area keeps the panel's position and height but is 75 units narrower, 949 in
		// all.
		ui.uiTotContentRect.width = ui.uiRect.width - 75.0f;
		

		ui.shineRect1sign = (float)1.0;
		ui.shineRect2sign = (float)1.0;
		ui.shineRect2.x = (float)100000.0;
		ui.shineRect3sign = (float)1.0;
		// The second assignment wins, so the state leaves here as developer. It changes below only
		// when a live game is found or an unfinished friendly is resumed.
		ui.currState = uiState.mainMenu;
		ui.currState = uiState.developer;
		ui.requestedState = ui.currState;
		// Asks the state code to run its set-up for the requested state on its next pass.
		ui.initialiseState = true;


		bgImage = Resources.Load("uitextures/bgImage01") as Texture2D;
		// bgImageInGame and redTex below load the same newUI_tex1 asset.
		bgImageInGame = Resources.Load("uitextures/newUI_tex1") as Texture2D;
		ui.bgImageRect.width = ui_design_width;
		// Scales the background to fill the design width while keeping the image's aspect ratio.
		// bgImage must have loaded, or reading its height throws. For example, a 2:1 image on a
		// 1229-wide design first gets a height of 614.5.
		ui.bgImageRect.height = ui_design_width * Convert.ToSingle(bgImage.height) / Convert.ToSingle(bgImage.width);
		// If that height is too short to cover the screen, the image is scaled to the full design
		// height instead. For the same 2:1 image on a design height of about 720.12, the width
		// becomes about 1440.23.
		if(ui.bgImageRect.height<ui_design_height){
			ui.bgImageRect.height = ui_design_height;
			ui.bgImageRect.width = ui_design_height * Convert.ToSingle(bgImage.width) / Convert.ToSingle(bgImage.height);
			
		}
		// A background wider than the design is centred with a negative x. For the 1440.23-wide
		// case, x = 614.5 − 720.12 ≈ −105.6, so equal amounts are cropped on each side.
		if(ui.bgImageRect.width>ui_design_width){
            ui.bgImageRect.x = 0.5f * ui_design_width - 0.5f * ui.bgImageRect.width;
		}

		bgTex1 = Resources.Load("uitextures/background_overlay") as Texture2D;
		bgTex2 = Resources.Load("uitextures/chalkBoard2") as Texture2D;
		workingAreaImage = Resources.Load("uitextures/newUI_tex4") as Texture2D;
		gameLogo = Resources.Load("uitextures/gameLogoSmall") as Texture2D;
		// gameLogo and gameLogoSmall load the same asset, as do shineTex1 and shineTex3, genTex05
		// and genTex06, and genTex11 and genTex15.
		gameLogoSmall = Resources.Load("uitextures/gameLogoSmall") as Texture2D;
		developerLogo = Resources.Load("uitextures/developerLogo") as Texture2D;
		universityLogo = Resources.Load("uitextures/masseylogo") as Texture2D;
		medicIcon = Resources.Load ("uitextures/medicalIcon") as Texture2D;
		colorpickerTex = Resources.Load("uitextures/colorpickerTex") as Texture2D;

		whiteTex = Resources.Load("uitextures/whiteTex") as Texture2D;
		blackTex = Resources.Load("uitextures/blackTex") as Texture2D;
		darkgreyTex = Resources.Load("uitextures/darkgreyTex") as Texture2D;
		redTex = Resources.Load("uitextures/newUI_tex1") as Texture2D;
		transYellowTex = Resources.Load("uitextures/transYellowTex") as Texture2D;
		blueTex = Resources.Load("uitextures/blueTex") as Texture2D;
		transGreyTex = Resources.Load("uitextures/transGreyTex") as Texture2D;

		starTex = Resources.Load("uitextures/whiteStar") as Texture2D;
		starBGTex = Resources.Load("uitextures/greyStar") as Texture2D;

		shineTex1 = Resources.Load("uitextures/shine1") as Texture2D;
		shineTex2 = Resources.Load("uitextures/shine2") as Texture2D;
		shineTex3 = Resources.Load("uitextures/shine1") as Texture2D;
		unreadMailTex = Resources.Load("uitextures/unreadmail") as Texture2D;
		blackFadeInOutTex = Resources.Load("uitextures/blackFadeInOutTex") as Texture2D;
		commodoreLightBlue = Resources.Load("uitextures/commodoreLightBlue") as Texture2D;
		commodoreDarkBlue = Resources.Load("uitextures/commodoreDarkBlue") as Texture2D;
		trophyTex = Resources.Load("uitextures/trophy") as Texture2D;

		transparenBGTex = Resources.Load("uitextures/transBlackTex") as Texture2D;

		top14logo = Resources.Load("leagueLogos/Logo_Top_14") as Texture2D;
		proD2logo = Resources.Load("leagueLogos/Logo_Pro_D2") as Texture2D;

		darkBlueTex = Resources.Load("uitextures/darkBlueTex") as Texture2D;

		yellowTex = Resources.Load("uitextures/brightYellowTex") as Texture2D;

		genTex01 = Resources.Load("uitextures/btnTex01") as Texture2D;
		genTex02 = Resources.Load("uitextures/horizGrad01") as Texture2D;
		genTex03 = Resources.Load("uitextures/squadSelTex01") as Texture2D;
		genTex04 = Resources.Load("uitextures/newUI_tex5") as Texture2D;
		genTex05 = Resources.Load("uitextures/newUI_tex3") as Texture2D;
		genTex06 = Resources.Load("uitextures/newUI_tex3") as Texture2D;
		genTex07 = Resources.Load("uitextures/blueBar") as Texture2D;
		genTex08 = Resources.Load("uitextures/trans01") as Texture2D;
		genTex09 = Resources.Load("uitextures/trans02") as Texture2D;
		genTex10 = Resources.Load("uitextures/newUI_tex6") as Texture2D;
		genTex11 = Resources.Load("uitextures/newUI_tex2") as Texture2D;
		genTex12 = Resources.Load("uitextures/transYellowTex02") as Texture2D;
		genTex14 = Resources.Load("uitextures/horizGrad03") as Texture2D;
		genTex15 = Resources.Load("uitextures/newUI_tex2") as Texture2D;
		genTex16 = Resources.Load("uitextures/eyeicon") as Texture2D;
		genTex17 = Resources.Load("uitextures/transYellowTex03") as Texture2D;
		genTex18 = Resources.Load("uitextures/btnTex04") as Texture2D;
		genTex19 = Resources.Load ("uitextures/trans01border") as Texture2D;
		genTex20 = Resources.Load ("uitextures/vertGrad02border") as Texture2D;
		genTex21 = Resources.Load ("uitextures/orangeGradient") as Texture2D;
		genTex22 = Resources.Load ("uitextures/blueGradient") as Texture2D;
		genTex23 = Resources.Load("uitextures/btnTex06") as Texture2D;
		genTex24 = Resources.Load("uitextures/icons/exclamation_icon") as Texture2D;
		genTex25 = Resources.Load("uitextures/btnTex10") as Texture2D;
		genTex26 = Resources.Load ("uitextures/Facebook_logo128") as Texture2D;
		genTex27 = Resources.Load ("uitextures/updateChangesTex") as Texture2D;
		genTex28 = Resources.Load ("uitextures/forumLogo") as Texture2D;
		genTex29 = Resources.Load ("uitextures/youtubeLogo") as Texture2D;
		genTex30 = Resources.Load("uitextures/goldHorizGrad") as Texture2D;

		genTex31 = Resources.Load("uitextures/newUI_tex1") as Texture2D;
		genTex32 = Resources.Load("uitextures/newUI_tex2") as Texture2D;
		genTex33 = Resources.Load("uitextures/newUI_tex3") as Texture2D;
		genTex34 = Resources.Load("uitextures/newUI_tex4") as Texture2D;
		genTex35 = Resources.Load("uitextures/newUI_tex5") as Texture2D;
		genTex36 = Resources.Load("uitextures/blueGradientTrans") as Texture2D;

		//start of new icons
		injuryIconNew = Resources.Load<Sprite>("uitexturesNew/injuredIcon");
		// These newer icons are loaded as Sprite assets with the generic Resources.Load, unlike
		// the Texture2D loads around them.
		healthyIconNew = Resources.Load<Sprite>("uitexturesNew/healthyIcon");
		emailInjuryIcon = Resources.Load<Sprite>("uitexturesNew/emailInjuryIcon");
		emailPreviousResultDraw = Resources.Load<Sprite>("uitexturesNew/emailPreviousResultDraw");
		emailPreviousResultLost = Resources.Load<Sprite>("uitexturesNew/emailPreviousResultLost");
		emailPreviousResultWin = Resources.Load<Sprite>("uitexturesNew/emailPreviousResultWin");
		emailUpcomingFixtures = Resources.Load<Sprite>("uitexturesNew/emailUpcomingFixtures");
		emailWelcomeIcon = Resources.Load<Sprite>("uitexturesNew/emailWelcomeIcon");
		//end of new icons
		toggle01 = Resources.Load("uitextures/toggle1") as Texture2D;
		toggle01Checked = Resources.Load("uitextures/toggle1Checked") as Texture2D;
		flagBorderTex = Resources.Load ("flagcreation/border") as Texture2D;

		playerCardBarTex1 = Resources.Load("uitextures/vertGrad01") as Texture2D;

		progBarFillTex = Resources.Load("uitextures/blueGradient") as Texture2D;
		// The array has 30 slots; slots 0 to 23 are filled below, and the rest stay null.
		iconsTex = new Texture2D[30];
		iconsTex[0] = Resources.Load("uitextures/icons/arrow1") as Texture2D;
		iconsTex[1] = Resources.Load("uitextures/icons/arrow2") as Texture2D;
		iconsTex[2] = Resources.Load("uitextures/icons/arrowundo") as Texture2D;
		iconsTex[3] = Resources.Load("uitextures/icons/box") as Texture2D;
		iconsTex[4] = Resources.Load("uitextures/icons/checked") as Texture2D;
		iconsTex[5] = Resources.Load("uitextures/icons/clipboard") as Texture2D;
		iconsTex[6] = Resources.Load("uitextures/icons/docedit") as Texture2D;
		iconsTex[7] = Resources.Load("uitextures/icons/flag") as Texture2D;
		iconsTex[8] = Resources.Load("uitextures/icons/globe") as Texture2D;
		iconsTex[9] = Resources.Load("uitextures/icons/home") as Texture2D;
		iconsTex[10] = Resources.Load("uitextures/icons/intray") as Texture2D;
		iconsTex[11] = Resources.Load("uitextures/icons/list1") as Texture2D;
		iconsTex[12] = Resources.Load("uitextures/icons/list2") as Texture2D;
		iconsTex[13] = Resources.Load("uitextures/icons/mail") as Texture2D;
		iconsTex[14] = Resources.Load("uitextures/icons/money") as Texture2D;
		iconsTex[15] = Resources.Load("uitextures/icons/shield") as Texture2D;
		iconsTex[16] = Resources.Load("uitextures/icons/stackedlayers") as Texture2D;
		iconsTex[17] = Resources.Load("uitextures/icons/stairs") as Texture2D;
		iconsTex[18] = Resources.Load("uitextures/icons/stopwatch") as Texture2D;
		iconsTex[19] = Resources.Load("uitextures/icons/target") as Texture2D;
		iconsTex[20] = Resources.Load("uitextures/icons/unchecked") as Texture2D;
		iconsTex[21] = Resources.Load("uitextures/icons/trash") as Texture2D;
		iconsTex[22] = Resources.Load("uitextures/icons/stats") as Texture2D;
		iconsTex[23] = Resources.Load("uitextures/icons/help") as Texture2D;


		// The array has 15 slots; slots 0 to 7 are filled with card backgrounds, and the rest stay
		// null.
		draftPlayerCardTex = new Texture2D[15];
	
		draftPlayerCardTex[0] = Resources.Load("uitextures/draftplayercard/draftPC01") as Texture2D;
		draftPlayerCardTex[1] = Resources.Load("uitextures/draftplayercard/draftPC02") as Texture2D;
		draftPlayerCardTex[2] = Resources.Load("uitextures/draftplayercard/draftPC03") as Texture2D;
		draftPlayerCardTex[3] = Resources.Load("uitextures/draftplayercard/draftPC04") as Texture2D;
		draftPlayerCardTex[4] = Resources.Load("uitextures/draftplayercard/draftPC05") as Texture2D;
		draftPlayerCardTex[5] = Resources.Load("uitextures/draftplayercard/draftPC06") as Texture2D;
		draftPlayerCardTex[6] = Resources.Load("uitextures/draftplayercard/draftPC07") as Texture2D;
		draftPlayerCardTex[7] = Resources.Load("uitextures/draftplayercard/draftPC08") as Texture2D;

		draftPlayerCardSkillTex = new Texture2D[2];
		draftPlayerCardSkillTex[0] = Resources.Load("uitextures/draftplayercard/draftPCprimSkill") as Texture2D;
		draftPlayerCardSkillTex[1] = Resources.Load("uitextures/draftplayercard/draftPCsecSkill") as Texture2D;
		
		stratField = Resources.Load("strategyimages/strategy_field") as Texture2D;
		stratField_french = Resources.Load("strategyimages/strategy_field_french") as Texture2D;
		stratFieldPosts = Resources.Load("strategyimages/goal_post") as Texture2D;
		
		stratFieldRectOverlays = new Texture2D[5];
		// Five zone overlays for the strategy field. The second array holds the matching over
		// versions at the same indexes.
		stratFieldRectOverlays[0] = Resources.Load("strategyimages/zone_1") as Texture2D;
		stratFieldRectOverlays[1] = Resources.Load("strategyimages/zone_2") as Texture2D;
		stratFieldRectOverlays[2] = Resources.Load("strategyimages/zone_3") as Texture2D;
		stratFieldRectOverlays[3] = Resources.Load("strategyimages/zone_4") as Texture2D;
		stratFieldRectOverlays[4] = Resources.Load("strategyimages/zone_5") as Texture2D;
		
		stratFieldRectOverlays2 = new Texture2D[5];
		stratFieldRectOverlays2[0] = Resources.Load("strategyimages/zone_1over") as Texture2D;
		stratFieldRectOverlays2[1] = Resources.Load("strategyimages/zone_2over") as Texture2D;
		stratFieldRectOverlays2[2] = Resources.Load("strategyimages/zone_3over") as Texture2D;
		stratFieldRectOverlays2[3] = Resources.Load("strategyimages/zone_4over") as Texture2D;
		stratFieldRectOverlays2[4] = Resources.Load("strategyimages/zone_5over") as Texture2D;

		teamFlagsTex = new Texture2D[32];
		// Team flags are loaded by number, from uitextures/teamflags/0 to 31, so each index
		// matches its file name.
		for(int i=0;i<32;i++){
			teamFlagsTex[i] = Resources.Load("uitextures/teamflags/"+Convert.ToString(i)) as Texture2D;
		}

		avatarwidthheight = 256;
		// Avatar images are 256 units square, drawn over this background.
		bgavatar = Resources.Load("avatarbases/avatarbg") as Texture2D;


		// These four locals decide which state the UI opens in at the end of GameInit. All start
		// false.
		bool liveAndConnectedToInternet = false;
		bool gameSetupSuccessful = false;
		bool isFriendlyGame = false;
		bool friendlyAlreadyFinished = false;



		// This file records the path of the last game the engine ran. If it is missing, no
		// franchise is loaded and the UI stays in the developer state.
		string previous_gamepath_filename = ui.custDataPath + "engine/csvinput/internetinit/gamepath.txt";
		
		if(File.Exists(previous_gamepath_filename)){
			
			// Only the first line is used. An empty file makes the [0] index throw.
			string[] gamepathDataLine = File.ReadAllLines(previous_gamepath_filename);
			
			string gamepath = gamepathDataLine[0];
			
			Debug.Log("last game path was "+gamepath);

			// A path under custdata/friendly marks a friendly match. Such a path never reaches the
			// GameDB check below, so a friendly never loads a franchise here.
			if(gamepath.Contains("custdata/friendly")){
                //simple copy back of standard 						
				isFriendlyGame = true;
				// The /donefriendly marker means this friendly already finished, which stops the
				// code at the end from sending the user to the main menu.
				if(gamepath.Contains("/donefriendly")){
					friendlyAlreadyFinished=true;
				}
				
				//wrote assigned game path of friendly file back as game path
				createGamePathTextFile(gamepath, "/donefriendly");		
				// Copies the friendly's own engineinput/gamepath.txt over the shared one, with
				// overwrite on, so on the next start-up the shared file points back to that stored
				// path.
				System.IO.File.Copy(gamepath+"engineinput/gamepath.txt",ui.custDataPath + "engine/csvinput/internetinit/gamepath.txt",true);
				
			}
			
			// The path is used directly as a prefix, so it is expected to end in a slash; a
			// franchise counts as found only when a GameDB file exists there.
			if(File.Exists(gamepath+"GameDB")  && !isFriendlyGame) //this final check should not be req
			{
				//found valid path
				ui.currGamePath = gamepath;
				ui.currGameShortName = String.Empty;
				// Splits on '/' and takes the second-to-last piece. For a path ending
				// ".../savegames/MyFran/", the last piece is empty, so the short name is "MyFran".
				// A path without a trailing slash would yield its parent folder instead.
				string[] gamepathDataLine2 = ui.currGamePath.Split("/"[0]);
				if(gamepathDataLine2.Length>1){
					ui.currGameShortName = gamepathDataLine2[gamepathDataLine2.Length-2];					
				}
				
				if(ui.currGamePath.Contains("livegames")){
					
					// A path containing livegames is opened as a live franchise. Any other path is
					// loaded as a local franchise.
					loadGRMliveFranchise(false, -1, -1, String.Empty,String.Empty,String.Empty,String.Empty); 
					
				}else{
					
					loadFranchise();
				}
				
				// Setting this is what allows the schedule checks below to run on ui.db.
				gameSetupSuccessful = true;
			}
		}
		
		if(gameSetupSuccessful){
			
			// 101 is used when franchisedetials returns no rows. Otherwise the first row's gameid
			// replaces it.
			int currGameID = 101;
			
			// The table name is spelled franchisedetials, and the query must use it exactly as
			// written.
			string franquery = "SELECT gameid FROM franchisedetials;";		
			ArrayList myrow = new ArrayList();
			myrow = ui.db.BasicQueryReturnArrayList(franquery);
			
			if(myrow.Count>0)
			{
				System.Collections.ArrayList object_ = new System.Collections.ArrayList();
				object_ = (System.Collections.ArrayList)myrow[0];
				// Each row comes back as an ArrayList of column values, which are read via
				// ToString and converted.
				currGameID = Convert.ToInt32( object_[0].ToString() );
			}


            // The current round's matches in this league that are still unplayed (played = 0) are
            // checked one by one against the engine's output files. A match with complete output is
            // marked played; one left unfinished has its partial output deleted and stays unplayed,
            // so it is not taken as complete.
            // do we need 2 more details to test that these match ids are for the correct game? - for instance within 2 weeks of each other
            franquery = "SELECT matchID, leagueID, hometeamID, awayteamID, matchtype, seasonnum, roundnum,played, resultsvisible, viewing, fullsim FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() +  " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() + " AND played = 0 ORDER BY matchID;";
		
			myrow = new ArrayList();
			myrow = ui.db.BasicQueryReturnArrayList(franquery);

			if(myrow.Count>0)
			{	

				for(int index = 0; index < myrow.Count; ++index)
				{
					System.Collections.ArrayList object_ = new System.Collections.ArrayList();
					object_ = (System.Collections.ArrayList)myrow[index];
					// Only matchID is read from each row, although the query selects eleven
					// columns.
					int matchID = Convert.ToInt32( object_[0].ToString() );

					bool simSuccessful = false;
					string matchfile = String.Empty;
					
					// The output file name is built from the game ID and the match ID, so a wrong
					// currGameID would look for another game's files.
					matchfile = createUniqueMatchFileString(currGameID, matchID, false);
					simSuccessful = wasThisMatchSimmedSuccessfully(matchfile,"engine");

                    if (simSuccessful == false)
                    {
                        // A match without complete output has its partial files removed, so a
                        // later check starts clean.
                        deleteAllOutputFilesThisMatch(matchfile, "engine");
                    }

					if(simSuccessful)
					{
						// Each update runs as its own statement, one per match; there is no single
						// batch update.
						franquery = "UPDATE matchschedule SET played = 1 WHERE matchID = "+Convert.ToString(matchID) + ";";
						
						ui.db.BasicQueryReturnArrayList(franquery);

						// One recovered match is enough to set this flag, which sends the UI to
						// the home state below.
						liveAndConnectedToInternet = true;
					}					
				}				
			}
			
			//restrict to our current league too so we don't trample the other leagues involved in the synchronisation.
			franquery = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() +   " AND viewing = 1;";
			// A live game clears viewing flags in every league. A local franchise clears only its
			// current league, as the comment above describes.
			if(ui.currGamePath.Contains("livegames")){
				franquery = "SELECT matchID FROM matchschedule WHERE viewing = 1;";
			}
			
			myrow = new ArrayList();
			myrow = ui.db.BasicQueryReturnArrayList(franquery);
			
			if(myrow.Count>0)
			{
				// Any match still marked as being viewed also counts as a game in progress and
				// routes the UI to home.
				liveAndConnectedToInternet = true;
				
				for(int index=0;index<myrow.Count; ++index){
					System.Collections.ArrayList object_ = new System.Collections.ArrayList();
					object_ = (System.Collections.ArrayList)myrow[index];
					int matchID = Convert.ToInt32( object_[0].ToString() );
					
					// Each matching row is cleared on its own, so after this loop no match in the
					// selected range is marked as being viewed.
					string franquery2 = "UPDATE matchschedule SET viewing = 0 WHERE matchID = " + Convert.ToString(matchID) + ";";
					
					System.Collections.ArrayList myrow2 = new ArrayList();
					myrow2 = ui.db.BasicQueryReturnArrayList(franquery2);				
				}				
			}

			
			//ALSO reset the unsimmed catch all that is attached to no league
			franquery = "SELECT matchID FROM matchschedule WHERE leagueID = -1 AND viewing = 1;";
			
			// Matches with leagueID -1 are included here even for a local franchise. For a live
			// game the all-leagues query above has already cleared them, so this query finds
			// nothing.
			myrow = new ArrayList();
			myrow = ui.db.BasicQueryReturnArrayList(franquery);
			
			if(myrow.Count>0)
			{
				liveAndConnectedToInternet = true;
				
				for(int i=0;i<myrow.Count; ++i){
					System.Collections.ArrayList object_ = new System.Collections.ArrayList();
					object_ = (System.Collections.ArrayList)myrow[i];
					int matchID = Convert.ToInt32( object_[0].ToString() );
					
					string franquery2 = "UPDATE matchschedule SET viewing = 0 WHERE matchID = " + Convert.ToString(matchID) + ";";
					
					System.Collections.ArrayList myrow2 = new ArrayList();
					myrow2 = ui.db.BasicQueryReturnArrayList(franquery2);
					
				}
				
			}

			if(ui.currGamePath.Contains("livegames")){
				
				// Live games also keep a separate friendly schedule, and its viewing flags are
				// cleared the same way. Any hit also routes to home.
				franquery = "SELECT matchID FROM friendlymatchschedule WHERE viewing = 1;";
				
				myrow = new ArrayList();
				myrow = ui.db.BasicQueryReturnArrayList(franquery);
				
				if(myrow.Count>0)
				{
					liveAndConnectedToInternet = true;
					
					for(int i=0;i<myrow.Count; ++i){
						System.Collections.ArrayList object_ = new System.Collections.ArrayList();
						object_ = (System.Collections.ArrayList)myrow[i];
						int matchID = Convert.ToInt32( object_[0].ToString() );
						
						string franquery2 = "UPDATE friendlymatchschedule SET viewing = 0 WHERE matchID = " + Convert.ToString(matchID) + ";";
						
						System.Collections.ArrayList myrow2 = new ArrayList();
						myrow2 = ui.db.BasicQueryReturnArrayList(franquery2);
						
					}
					
				}
				
			}

			
		}
		
		// Despite its name, this flag is true whenever the schedule checks above recovered a
		// played match or cleared a viewing flag, whether the game is live or local.
		if(liveAndConnectedToInternet){
			
			if(ui.currGamePath.Contains("livegames")){
				
				// Live games get their own menu layout: Home gains Downloads and Results, and the
				// last top entry becomes Training Match with no submenu.
				ui.isLiveGame = true;
				
				ui.menu1Strings[0] = "Home";
				ui.menu2Strings0 = new string[2];
				ui.menu2Strings0[0] = "Downloads";
				ui.menu2Strings0[1] = "Results";
				
                ui.menu1Strings[1] = "Office";
                ui.menu2Strings1 = new string[5];
                // In the live layout, Inbox moves from first to last in the Office submenu.
                ui.menu2Strings1[0] = "Finances";
                ui.menu2Strings1[1] = "Contracts";
                ui.menu2Strings1[2] = "Facilities";
                ui.menu2Strings1[3] = "Player Movements";
                ui.menu2Strings1[4] = "Inbox";

                ui.menu1Strings[6] = "Training Match";
				ui.menu2Strings6 = new string[1];
				ui.menu2Strings6[0] = String.Empty;

                // The localised copies are rebuilt because menu2Strings0, 1 and 6 were replaced
                // above; the others are rebuilt from unchanged arrays.
                ui.menu2Strings0_french = new string[ui.menu2Strings0.Length];

                for (int i = 0; i < ui.menu2Strings0.Length; ++i)
                {
                    ui.menu2Strings0_french[i] = getLocalisedString(ui.menu2Strings0[i]);
                }

                ui.menu2Strings1_french = new string[ui.menu2Strings1.Length];

                for (int i = 0; i < ui.menu2Strings1.Length; ++i)
                {
                    ui.menu2Strings1_french[i] = getLocalisedString(ui.menu2Strings1[i]);
                }

                ui.menu2Strings2_french = new string[ui.menu2Strings2.Length];

                for (int i = 0; i < ui.menu2Strings2.Length; ++i)
                {
                    ui.menu2Strings2_french[i] = getLocalisedString(ui.menu2Strings2[i]);
                }

                ui.menu2Strings3_french = new string[ui.menu2Strings3.Length];

                for (int i = 0; i < ui.menu2Strings3.Length; ++i)
                {
                    ui.menu2Strings3_french[i] = getLocalisedString(ui.menu2Strings3[i]);
                }

                ui.menu2Strings4_french = new string[ui.menu2Strings4.Length];

                for (int i = 0; i < ui.menu2Strings4.Length; ++i)
                {
                    ui.menu2Strings4_french[i] = getLocalisedString(ui.menu2Strings4[i]);
                }

                ui.menu2Strings5_french = new string[ui.menu2Strings5.Length];

                for (int i = 0; i < ui.menu2Strings5.Length; ++i)
                {
                    ui.menu2Strings5_french[i] = getLocalisedString(ui.menu2Strings5[i]);
                }

                ui.menu2Strings6_french = new string[ui.menu2Strings6.Length];

                for (int i = 0; i < ui.menu2Strings6.Length; ++i)
                {
                    ui.menu2Strings6_french[i] = getLocalisedString(ui.menu2Strings6[i]);
                }
			}else{
				// A local franchise gets back the standard layout built earlier, with Inbox first
				// and Play Match offering both match types.
				ui.isLiveGame = false;
				ui.menu1Strings[0] = "Home";
				ui.menu2Strings0 = new string[1];
				ui.menu2Strings0[0] = String.Empty;
				
                ui.menu1Strings[1] = "Office";
                ui.menu2Strings1 = new string[5];
                ui.menu2Strings1[0] = "Inbox";
                ui.menu2Strings1[1] = "Finances";
                ui.menu2Strings1[2] = "Contracts";
                ui.menu2Strings1[3] = "Facilities";
                ui.menu2Strings1[4] = "Player Movements";

                ui.menu1Strings[6] = "Play Match";
				ui.menu2Strings6 = new string[2];
				ui.menu2Strings6[0] = "Competition Match";
				ui.menu2Strings6[1] = "Training Match";

                ui.menu2Strings0_french = new string[ui.menu2Strings0.Length];

                for (int i = 0; i < ui.menu2Strings0.Length; ++i)
                {
                    ui.menu2Strings0_french[i] = getLocalisedString(ui.menu2Strings0[i]);
                }

                ui.menu2Strings1_french = new string[ui.menu2Strings1.Length];

                for (int i = 0; i < ui.menu2Strings1.Length; ++i)
                {
                    ui.menu2Strings1_french[i] = getLocalisedString(ui.menu2Strings1[i]);
                }

                ui.menu2Strings2_french = new string[ui.menu2Strings2.Length];

                for (int i = 0; i < ui.menu2Strings2.Length; ++i)
                {
                    ui.menu2Strings2_french[i] = getLocalisedString(ui.menu2Strings2[i]);
                }

                ui.menu2Strings3_french = new string[ui.menu2Strings3.Length];

                for (int i = 0; i < ui.menu2Strings3.Length; ++i)
                {
                    ui.menu2Strings3_french[i] = getLocalisedString(ui.menu2Strings3[i]);
                }

                ui.menu2Strings4_french = new string[ui.menu2Strings4.Length];

                for (int i = 0; i < ui.menu2Strings4.Length; ++i)
                {
                    ui.menu2Strings4_french[i] = getLocalisedString(ui.menu2Strings4[i]);
                }

                ui.menu2Strings5_french = new string[ui.menu2Strings5.Length];

                for (int i = 0; i < ui.menu2Strings5.Length; ++i)
                {
                    ui.menu2Strings5_french[i] = getLocalisedString(ui.menu2Strings5[i]);
                }

                ui.menu2Strings6_french = new string[ui.menu2Strings6.Length];

                for (int i = 0; i < ui.menu2Strings6.Length; ++i)
                {
                    ui.menu2Strings6_french[i] = getLocalisedString(ui.menu2Strings6[i]);
                }
			}
			
			
			ui.popupDialogueEnabled = false;
			// A game in progress always opens on the home screen, with any popup closed.
			ui.currState = uiState.home;
			ui.requestedState = ui.currState;
			ui.initialiseState = true;
			
		}else if(isFriendlyGame && !friendlyAlreadyFinished){
			
			//if friendly but setup not successful
			//or friendly already completed
			ui.isLiveGame = false;
			ui.popupDialogueEnabled = false;
			// An unfinished friendly returns the user to the main menu.
			ui.currState = uiState.mainMenu;
			ui.requestedState = ui.currState;
			ui.initialiseState = true;
		}
		
		//hide canvas if this is not the working area
		//a bit of a fudge but easier than requiring external entry points
		if(ui.requestedState != uiState.developer)
		{
			string uialtsoftcanvasid = "Canvas_Alt_Soft";
			// GameObject.Find returns null if no active object has this name, and the chained
			// GetComponent call would then throw, so this canvas must exist in the scene.
			CanvasGroup cg = GameObject.Find(uialtsoftcanvasid).GetComponent<CanvasGroup>();
			float alpha = cg.alpha;
			// Reading the alpha first has no effect, since it is set straight to 0. Transparency
			// alone does not stop clicks, which is why interactable and blocksRaycasts are turned
			// off as well.
			alpha = (float)0.0;
			cg.alpha = alpha;
			cg.interactable = false;
			cg.blocksRaycasts = false;
		}

	}
}

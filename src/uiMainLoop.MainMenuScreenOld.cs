/*
 * Draws one immediate-mode GUI frame of a main menu and is expected to run on every OnGUI pass
 * while it is the current screen. The first frame after entry does one-off setup, counts the
 * visit, and plays a sound only on the first visit. Each frame then lays out a header, a row of
 * buttons, a volume slider, language flags and a FAQ link by reusing the single shared rect
 * ui.temprect. Buttons mostly open popups by setting popupID with popupDialogueEnabled and
 * initialisePopUp. The frame ends by switching to a requested state, but only once no popup is
 * open.
 */
using Ionic.Zip;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class uiMainLoop : MonoBehaviour
	{








    private void MainMenuScreenOld()
    {
        // Setup runs once per entry, because the state switch at the end sets initialiseState back
        // to true whenever the screen changes.
        if(ui.initialiseState)
        {
            ui.initialiseState = false;
            // Restarting this timer here is what makes the first-visit fade below start from full
            // black.
            ui.uiTransitionCountUpTimer = 0;
            ui.mainMenuVisits = ui.mainMenuVisits + 1;

            if(ui.mainMenuVisits == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(Resources.Load("sound/effects/lightson") as AudioClip);
            }

            // Being on this menu always marks the game as not live.
            ui.isLiveGame = false;

        }

        GUI.DrawTexture(ui.bgImageRect, bgImage);
        ui.temprect.width = ui_design_width;
        ui.temprect.height = 109;
        ui.temprect.x = 0;
        ui.temprect.y = 0;
        GUI.DrawTexture(ui.temprect, blackTex);
        ui.temprect.y = ui.temprect.y + ui.temprect.height;
        ui.temprect.height = 15;
        GUI.DrawTexture(ui.temprect, genTex30);

        ui.temprect.width = 0.475f * ui.uiRect.width;
        // The logo-based height and y computed next are overwritten by the fixed button size and
        // position, so only this x, with the offsets after it, sets where the button row starts.
        ui.temprect.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * ui.temprect.width - 125;

        ui.temprect.height = ui.temprect.width * Convert.ToSingle(gameLogo.height) / Convert.ToSingle(gameLogo.width);
        float val1 = 0.37f * ui.bgImageRect.height;
        float val2 = 0.22f * ui.temprect.height;
        ui.temprect.y = val1 - val2;
        ui.temprect.x = ui.temprect.x - _TICKET_PRICE - 110 + 100f;
        if (ui.isDemo)
        {
            ui.temprect.x = ui.temprect.x - 125;
        }
        ui.temprect.y = ui.uiRect.y + 74f;
        ui.temprect.width = 128;
        ui.temprect.height = 34;
        // Keeps the row's starting x so the underline drawn after the last button can span the
        // whole row.
        ui.tempsingle = ui.temprect.x;

        if (GUI.Button(ui.temprect, GUIContent.none, "newFran_" + ui.lastSetLanguage)) //Create New Franchise
        {
            ui.popupDialogueEnabled = true;
            ui.initialisePopUp = true;
            ui.popupID = 1;
        }
        // Each button advances x by its 128 width plus a 5 gap.
        ui.temprect.x = ui.temprect.x + ui.temprect.width+5;

        // GUI.enabled is changed only when no popup is open, which leaves any disabling set for an
        // open popup in place for this button.
        if (!ui.popupDialogueEnabled)
        {
            GUI.enabled = ui.contFranEnabled;
        }
        if (GUI.Button(ui.temprect, GUIContent.none, "contFran_" + ui.lastSetLanguage))//Continue Franchise
        {
            ui.popupDialogueEnabled = true;
            ui.initialisePopUp = true;
            ui.popupID = 5;
        }
        if (!ui.popupDialogueEnabled)
        {
            GUI.enabled = true;
        }
        ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
        // The student version omits the customisation and share buttons, so the buttons after them
        // move left by 133 each.
        if (!ui.isStudentVersion)
        {
            if (GUI.Button(ui.temprect, GUIContent.none, "custFran_" + ui.lastSetLanguage))//Manage Customisation
            {
                ui.popupDialogueEnabled = true;
                ui.initialisePopUp = true;
                ui.popupID = 6;
            }
            ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
        }

		if (!ui.isStudentVersion)
		{
            if (GUI.Button(ui.temprect, GUIContent.none, "rosterShare_" + ui.lastSetLanguage))//Share Rosters
			{
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 28;
				ui.uiCountUpTimer = 0f;
			}
			ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
		}
		if (GUI.Button(ui.temprect, GUIContent.none, "credits_" + ui.lastSetLanguage))//Credits
		{
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.popupID = 26;
			ui.uiCountUpTimer = 0f;
		}
		ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;

        if (ui.isDemo)
        {
            if (GUI.Button(ui.temprect, "Purchase"))
            {
                Application.OpenURL(_REDIRECT_FOR_PURCHASE_URL);
            }
            ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
        }


        if (GUI.Button(ui.temprect, GUIContent.none, "exit_"+ ui.lastSetLanguage))//Quit
		{
			// Before quitting, hides these cameras and renderers and saves the volume and
			// difficulty settings to files.
			GameObject.Find("Camera2").GetComponent<Camera>().enabled = false;
			GameObject.Find("Camera3").GetComponent<Camera>().enabled = false;
			GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().enabled = false;
			GameObject.Find("uinormalplayer2/Box01").GetComponent<Renderer>().enabled = false;
            createUIVolumeLevelTextFile();
            createUIDifficultyLevelTextFile();

            Application.Quit();
		}

        // Width becomes the right edge of the last button minus the saved start x. For example,
        // five buttons starting at x=100 end at 100+4*133+128=760, giving a width of 660.
        ui.temprect.width = (ui.temprect.x + ui.temprect.width)-ui.tempsingle;
        ui.temprect.x = ui.tempsingle;
        ui.temprect.y = ui.temprect.y + ui.temprect.height;
        ui.temprect.height = 3;
        GUI.DrawTexture(ui.temprect, whiteTex);

        ui.temprect.width = 75f;
        ui.temprect.height = 10f;
        ui.temprect.x = ui.uiRect.x + 125f;
        ui.temprect.y = ui.uiRect.y + 20f;

        // The slider reads the live listener volume each frame and writes it straight back, so a
        // move takes effect at once within 0 to 1.
        float amc = AudioListener.volume;
        amc = GUI.HorizontalSlider(ui.temprect, amc, 0f, 1f, "customStyle20", "customStyle21");
        AudioListener.volume = amc;
        ui.temprect.x = ui.temprect.x + 15.5f;
        // Places the label in the 19 units above the slider, nudged 15.5 to the right.
        ui.temprect.y = ui.temprect.y - 19f;
        ui.temprect.height = 19f;
        ui.temprect.width = 75f;
        GUI.Label(ui.temprect, getLocalisedString("Volume"), "customStyle17");


        ui.temprect.x = ui.uiRect.x + 20f;
        ui.temprect.width = 315f;
        ui.temprect.height = 70f;
        ui.temprect.y = ui.uiRect.y + ui.uiRect.height - ui.temprect.height - 10f;
        GUI.Label(ui.temprect, getLocalisedString("Copyright") + " Example Games (2018)", "customStyle6");

        ui.temprect.width = 80;
        ui.temprect.height = 21;
        ui.temprect.x = ui.uiRect.x + 400;
        ui.temprect.y = ui.uiRect.y + 5;

        ui.temprect.width = 47.5f;
        // Keeps the first flag's aspect ratio. The second flag reuses the same size.
        ui.temprect.height = ui.temprect.width * (Convert.ToSingle(countryflags[0].height)/Convert.ToSingle(countryflags[0].width));
        ui.temprect.x = ui.uiRect.x + 450;
        ui.temprect.y = ui.uiRect.y + 5;
        if (GUI.Button(ui.temprect, countryflags[0],"customStyle22" ))
        {
            setLanguage("english");
            // The chosen language is applied now and also written to a file.
            createLastLanguageTextFile("english");
        }
        ui.temprect.x = ui.temprect.x + ui.temprect.width + 5;
        if (GUI.Button(ui.temprect, countryflags[1], "customStyle22"))
        {
            setLanguage("french");
            createLastLanguageTextFile("french");
        }

        ui.temprect.width = 50;
        ui.temprect.height = 26;
        ui.temprect.x = ui.uiRect.x + 880;
        ui.temprect.y = ui.uiRect.y + 5;

        if (GUI.Button(ui.temprect, "FAQ", "customStyle87"))
        {
            // Opens a local PDF whose name ends with the current language, taken from the
            // customisation data path.
            Application.OpenURL("file:///"+ui.custDataPath+"NationalRugbyManagerFAQ_" + ui.lastSetLanguage+".pdf");
        }


		if(ui.mainMenuVisits == 1) //FADE IN CODE
		{
			float tempAlphaVal = 0f;
			float tempFadeInTime = 4f;
			float tempPauseFadeIn = 0.75f;
			float tempPauseFadeOut = 3;
			// Alpha stays at 1 for 0.75s, then falls linearly over 4s, clamped at 0. For example,
			// at timer 2.75 the alpha is 1-(2.0/4)=0.5.
			if(ui.uiTransitionCountUpTimer < tempPauseFadeIn)
			{
				tempAlphaVal = 1.0f;
			}
            else
            {
                tempAlphaVal = (1.0f - (ui.uiTransitionCountUpTimer - tempPauseFadeIn) / tempFadeInTime);
                if (tempAlphaVal <0.0f)
                {
                    tempAlphaVal = 0.0f;
                }
            }

            // After 7.75s the texture's alpha is no longer updated, but the fully faded texture is
            // still drawn.
            if (ui.uiTransitionCountUpTimer < tempFadeInTime+ tempPauseFadeIn+ tempPauseFadeOut)
            {
                blackFadeInOutTex = setImageAlpha(tempAlphaVal, ref blackFadeInOutTex);
            }

            GUI.DrawTexture(new Rect(0, 0, ui_design_width, ui_design_width), blackFadeInOutTex);
		}




        if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested)
        {
            // A pending state change waits while a popup is open.
            if (!ui.popupDialogueEnabled)
                {
                ui.currState = ui.requestedState;
                ui.initialiseState = true;

                if (ui.inGameCustPopUpRequested)
                {
                    ui.inGameCustPopUpRequested = false;
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 37;
                    ui.uiCountUpTimer = 0f;

                    // When the in-game customisation popup is requested, the state still changes,
                    // but initialiseState is cleared so the new screen skips its one-off setup
                    // while popup 37 is shown.
                    ui.initialiseState = false;
                }
            }
        }
    }
}

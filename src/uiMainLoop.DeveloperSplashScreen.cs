/*
 * Plays a two-stage splash, one frame per call, as the developer-screen state of uiMainLoop. A
 * first logo canvas wipes between a plain and a gold filled image and fades to black. A second
 * panel then fades and fills its logo, fades out and requests the main menu. Progress lives in
 * shared ui fields, chiefly uiTransitionCountUpTimer and devScreenMultiDeveloperIteration; this
 * method reads and resets them but never advances them. A key press skips to the main menu, and
 * the closing block commits requestedState or defers to a pending custom popup.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {

    private void DeveloperScreen() { //MARK: DeveloperScreen

        // Runs only on the first frame after the state is entered; clearing the flag first keeps
        // this reset from repeating every frame.
        if (ui.initialiseState) {
            ui.initialiseState = false;

            ui.uiTransitionCountUpTimer = 0f;
            ui.devScreenCountDownTimer1 = 0f;
            ui.devScreenCountDownTimer2 = 0f;
            ui.devScreenInt1 = 0;
            ui.devScreenInt2 = 0;
            ui.devScreenString1 = string.Empty;
            ui.devScreenString2 = string.Empty;

            // Starts at stage 1; stage 2 runs only after stage 1 advances this counter.
            ui.devScreenMultiDeveloperIteration = 1;

            GameObject.Find("UI/Canvas1/MainBGImage").SetActive(false);
            Color imgcolor = GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color;
            imgcolor.a = 1f;
            GameObject.Find("UI/Canvas1/MainBGImage").GetComponent<Image>().color = imgcolor;
            GameObject.Find("UI/Canvas1/MainBGImage2").SetActive(false);

        }

        int expectedSSLPiterations = 2;

        if(ui.isStudentVersion) {
            expectedSSLPiterations = 2;
        }

        if (ui.devScreenMultiDeveloperIteration == 1) {

            string objectName;
            Image imgGO;
            Color imgColor;

            // devScreenInt1 is a one-shot guard within stage 1, so the start values are written
            // once and later frames' animation is not overwritten.
            if(ui.devScreenInt1 == 0) { //one time only
                ui.devScreenInt1++;

                objectName = "Canvas_DalroNia/Image_black_stretch";
                imgGO = GameObject.Find(objectName).GetComponent<Image>();
                imgColor = imgGO.color;
                imgColor.a = 0f;
                imgGO.color = imgColor;

                objectName = "Canvas_DalroNia/Image_white_stretch";
                imgGO = GameObject.Find(objectName).GetComponent<Image>();
                imgColor = imgGO.color;
                imgColor.a = 1f;
                imgGO.color = imgColor;

                objectName = "Canvas_DalroNia/Image_dalronia";
                imgGO = GameObject.Find(objectName).GetComponent<Image>();
                imgGO.fillAmount = 1f;

                objectName = "Canvas_DalroNia/Image_dalronia_gold";
                imgGO = GameObject.Find(objectName).GetComponent<Image>();
                imgGO.fillAmount = 0f;

            }


            float animStartTime = 2f;
            if (ui.uiTransitionCountUpTimer > animStartTime) {

                //fill unfill
                float fillFactor = 0.25f;
                objectName = "Canvas_DalroNia/Image_dalronia";
                imgGO = GameObject.Find(objectName).GetComponent<Image>();
                // After the 2-unit delay both images move 0.25 per timer unit: at timer 4 each
                // sits at 0.5, and by timer 6 the plain image is empty and the gold one full.
                imgGO.fillAmount = 1f - fillFactor * (ui.uiTransitionCountUpTimer - animStartTime);

                fillFactor = 0.25f;
                objectName = "Canvas_DalroNia/Image_dalronia_gold";
                imgGO = GameObject.Find(objectName).GetComponent<Image>();
                imgGO.fillAmount = 0f + 0.25f * (ui.uiTransitionCountUpTimer - animStartTime);


                // black fade in
                float fullFadeWait = 0.75f;
                // fadeTime = 0.75 / 0.25 = 3, so the black overlay starts at timer 5 and its alpha
                // climbs 1 per unit, reaching 1 at timer 6.
                float fadeTime = fullFadeWait / fillFactor;
                if((ui.uiTransitionCountUpTimer - animStartTime) >= fadeTime) {
                    objectName = "Canvas_DalroNia/Image_black_stretch";
                    imgGO = GameObject.Find(objectName).GetComponent<Image>();
                    imgColor = imgGO.color;
                    imgColor.a = 0f + 1f * (ui.uiTransitionCountUpTimer - animStartTime - fadeTime);
                    imgGO.color = imgColor;
                }
            }

            // After 9 units the first canvas is hidden and stops blocking raycasts, so it no
            // longer sits over the next panel.
            if(ui.uiTransitionCountUpTimer > 9f) {
                
                objectName = "Canvas_DalroNia";
                CanvasGroup softcanvas = GameObject.Find(objectName).GetComponent<CanvasGroup>();
                float softalpha = softcanvas.alpha;
                softalpha = 0f;
                softcanvas.alpha = softalpha;
                softcanvas.interactable = false;
                softcanvas.blocksRaycasts = false;

                // Advancing the stage and zeroing the timer lets stage 2 time its animation from 0
                // on the next frame; the other fields are cleared as on entry.
                ui.devScreenMultiDeveloperIteration++;
                ui.uiTransitionCountUpTimer = 0f;
                ui.devScreenCountDownTimer1 = 0f;
                ui.devScreenCountDownTimer2 = 0f;
                ui.devScreenInt1 = 0;
                ui.devScreenInt2 = 0;
                ui.devScreenString1 = string.Empty;
                ui.devScreenString2 = string.Empty;


            }
        }


        if (ui.devScreenMultiDeveloperIteration == 2) {

            if (!GameObject.Find("UI/Canvas1/CALBELORPanel").activeSelf) {
                GameObject.Find("UI/Canvas1/CALBELORPanel").SetActive(true);
                GameObject.Find("UI/Canvas1/CALBELORPanel").GetComponent<CanvasGroup>().alpha = 1f;
            }

            float fillTime = 0.25f;
            // fillFactor = 1 / 0.25 = 4, so the fade-in phase lasts until timer 4 + 0.75 = 4.75.
            float fillFactor = 1f / fillTime;
            float logoGrowFactor = 0.5f;
            float animStartTime = 0.75f;

            if (ui.uiTransitionCountUpTimer < fillFactor + animStartTime) {
                Color imgcolor = GameObject.Find("UI/Canvas1/CALBELORPanel/BgImage/LogoImage").GetComponent<Image>().color;
                // Alpha rises 0.25 per unit and clamps at timer 4, while fill rises 0.5 per unit
                // and clamps at timer 2, so both are complete before the fade-out branch.
                imgcolor.a = fillTime * ui.uiTransitionCountUpTimer;
                if(imgcolor.a > 1f) {
                    imgcolor.a = 1f;
                }

                GameObject.Find("UI/Canvas1/CALBELORPanel/BgImage/LogoImage").GetComponent<Image>().color = imgcolor;

                float fill = GameObject.Find("UI/Canvas1/CALBELORPanel/BgImage/LogoImage").GetComponent<Image>().fillAmount;
                fill = logoGrowFactor * ui.uiTransitionCountUpTimer;
                if(fill > 1f) {
                    fill = 1f;
                }
                GameObject.Find("UI/Canvas1/CALBELORPanel/BgImage/LogoImage").GetComponent<Image>().fillAmount = fill;

            } else {

                GameObject.Find("UI/Canvas1/MainBGImage").SetActive(true);
                bool readyToMove = false;
                float fadeFactor = 0.75f;
                float uicanvasalpha = GameObject.Find("UI/Canvas1/CALBELORPanel").GetComponent<CanvasGroup>().alpha;
                // The panel fades 0.75 per unit from timer 4.75 and reaches 0 about 1.33 units
                // later, near 6.08; only then is the main menu requested.
                uicanvasalpha = 1f - (fadeFactor * (ui.uiTransitionCountUpTimer - (fillFactor + animStartTime)));
                if (uicanvasalpha <= 0f) {
                    uicanvasalpha = 0f;
                    readyToMove = true;
                }
                GameObject.Find("UI/Canvas1/CALBELORPanel").GetComponent<CanvasGroup>().alpha = uicanvasalpha;
                if (readyToMove) {
                    ui.requestedState = uiState.mainMenu;
                }

            }


        }


        //if any key is pressed move on back to main menu
        if (Input.anyKey && !ui.inGameCustPopUpRequested) {
            // Skipping is ignored while a custom popup is pending, so the popup path below still
            // runs.
            ui.requestedState = uiState.mainMenu;
        }
        // The switch waits while a popup dialogue is open; a pending popup request enters this
        // block even when the state has not changed.
        if (ui.currState != ui.requestedState || ui.inGameCustPopUpRequested) { //MARK: requestedState
																				// unless a popup is active
            // or unless a popup is wanting to be active
            if (!ui.popupDialogueEnabled) {
                // Setting initialiseState makes the newly selected screen run its one-time setup
                // on its next frame.
                ui.currState = ui.requestedState;

                //only initialise any new screens 
                ui.initialiseState = true;

                //MARK: WAIT FOR POPUP
                // - is the music/game loading status which requires music/soft sensor pop up before starting the game
                // - this just gets through the developer and logo screen while loading
                if (ui.inGameCustPopUpRequested) {
                    // Consumes the request once and opens the logo popup with its own timer
                    // restarted.
                    ui.inGameCustPopUpRequested = false;
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;

                    // write customer logo to message popupID
                    ui.popupID = (int)txtKey.LogoMessageNone;
                    ui.uiCountUpTimer = 0f;

                    // Clearing the flag again means the committed state skips its setup while the
                    // popup shows; if requestedState still equals currState, the splash carries on
                    // where it was.
                    ui.initialiseState = false; // similar to .initialiseMainMenu = false to register the customer logo display in progress only
                }



            }
        }
    }



}

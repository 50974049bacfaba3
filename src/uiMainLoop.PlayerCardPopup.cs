/*
 * Fills the player profile popup for one playerData in a single pass. It first raises the shared
 * popup state on ui, then finds each widget under the Canvas2 player card panel by its full
 * hierarchy path and writes localised labels, attribute numbers, slider values, the overall rating
 * bar and eight star rows. Label font sizes are then set for English or French, and the StatsPanel
 * is filled with single-game highs and current-season totals. Nothing is cached between calls, so
 * each call overwrites every widget it touches, and star rows are hidden before being refilled.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop: MonoBehaviour {

    /// <summary>
    /// Reads everything from the given player: avatar texture, names, attributes, overall and
    /// category ratings, preferred position id and two stat blocks. Every lookup is a
    /// GameObject.Find on a literal path. A renamed or moved scene object makes Find return null,
    /// and the chained GetComponent or SetActive then throws, stopping the method part-way with the
    /// earlier widgets already updated. A null player, or a player without its attributes or stats
    /// objects, fails the same way at its first use.
    /// </summary>
    public void populatePlayerCardPopUp(playerData player) {
        // Clears the progress fraction and progress text kept on the shared ui object before the
        // flags below mark a popup as open; these fields are not tied to this card, so values left
        // by an earlier popup would otherwise remain.
        ui.generalPopupProgressFrac = 0;
        ui.generalPopupProgressString = string.Empty;
        // Both flags are raised before any widget is filled, and nothing in this method lowers
        // them again, so they stay raised even if one of the lookups below throws.
        ui.popupDialogueEnabled = true;
        ui.initialisePopUp = true;
        // The id 53 is a fixed number written to shared state, so it must stay in step with any
        // comparison made against ui.popupID; the count-up timer restarts from zero each time a
        // card is opened.
        ui.popupID = 53;
        ui.uiCountUpTimer = 0;

        // Root of every path below. The ProfilePanel and StatsPanel children, including the
        // DetialsPanel spelling, must match the scene hierarchy exactly, because GameObject.Find
        // matches names literally.
        string basePath = "UI/Canvas2/PlayerCardPlayersPanel";
        // Every visible label goes through getLocalisedString with an English phrase. Editing a
        // phrase here changes what is passed to that lookup, not only the English wording.
        GameObject.Find(basePath+"/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Player Profile");
       
        // Wraps the whole avatar texture in a new Sprite. The rect runs from 0,0 to the texture's
        // full width and height, and the 0.5,0.5 pivot is its centre. A fresh sprite is built on
        // every call, and a second one for the stats panel further down; a null player_avatar
        // throws as soon as its width is read.
        GameObject.Find (basePath + "/ProfilePanel/PlayerImage").GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(player.player_avatar, new Rect(0, 0, player.player_avatar.width, player.player_avatar.height), new Vector2(0.5f, 0.5f));
        // String plus char concatenates, so a firstname of X and a lastname of Y display as "X Y"
        // with one space between them.
        GameObject.Find(basePath+"/ProfilePanel/PlayerNameText").GetComponent<Text>().text = player.firstname + ' ' + player.lastname;
        // The colon is added after translation, so the phrase sent to the lookup carries no
        // punctuation and every label gets the same trailing colon in any language.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/AgeLabelText").GetComponent<Text>().text = getLocalisedString("Age") + ':';
        // Age uses plain ToString with no format string, unlike the F0 values below, so it is
        // shown in its default text form.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/AgeValueText").GetComponent<Text>().text = player.attributes.age.ToString();
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/HeightLabelText").GetComponent<Text>().text = getLocalisedString("Height") + ':';
        // F0 formats with zero decimal places and rounds rather than cuts, so a stored height of
        // 182.6 would display as 183.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/HeightValueText").GetComponent<Text>().text = player.attributes.height.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/WeightLabelText").GetComponent<Text>().text = getLocalisedString("Weight") + ':';
        // Weight follows the same F0 rounding as height.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/WeightValueText").GetComponent<Text>().text = player.attributes.weight.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/OvrLabelText").GetComponent<Text>().text = getLocalisedString("OVR") + ':';
        // The overall rating appears three times: here as a plain value, then as the bar fill, and
        // again as the text inside the bar.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/OvrValueText").GetComponent<Text>().text = player.ovr.ToString("F0");
        // The bar title is a separate phrase from the "OVR" label above, so each is localised on
        // its own.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/OvrBgImage/TitleText").GetComponent<Text>().text = getLocalisedString("Overall Rating");
        // Maps a 0-100 rating onto the 0-1 range that Image.fillAmount uses: an ovr of 75 gives
        // 0.75, a three-quarter bar. The 100f divisor forces floating-point division even for a
        // whole-number ovr. Unity clamps fillAmount into 0..1, so a rating above 100 shows a full
        // bar and a negative one an empty bar.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/OvrBgImage/FillImage").GetComponent<Image>().fillAmount = player.ovr/100f;
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/OvrBgImage/ValueText").GetComponent<Text>().text = player.ovr.ToString("F0");
        // Label and value for the preferred position are two separate objects under DetialsPanel,
        // as for age, height, weight and OVR.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/PrefPosLabelText").GetComponent<Text>().text = getLocalisedString("Preferred position") + ':';
        // Two steps: getHardCodedPrefPosString turns the numeric position id into a fixed English
        // phrase, and only that phrase is localised.
        GameObject.Find(basePath+"/ProfilePanel/DetialsPanel/PrefPosValueText").GetComponent<Text>().text = getLocalisedString(getHardCodedPrefPosString(player.prefposID));

        // Each skill below follows the same three-line pattern: a localised label with a colon,
        // the number written to the ValueText nested under the slider's Fill, and the slider's own
        // value. The text gets the number rounded with F0 while the slider gets the raw value.
        // Slider clamps to the min and max set on the component in the scene, so an out-of-range
        // value pins the bar at one end while the text still shows the number.
        GameObject.Find(basePath+"/ProfilePanel/SkillsLabelText").GetComponent<Text>().text = getLocalisedString("Skills");
        GameObject.Find(basePath+"/ProfilePanel/AwarenessLabelText").GetComponent<Text>().text = getLocalisedString("Awareness") + ':';
        // Text and slider are separate components and both must be written for the number and the
        // bar to show the same player; the order between them does not matter.
        GameObject.Find(basePath+"/ProfilePanel/AwarenessLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.awareness.ToString("F0");
        // The slider sits as a child of its label object, so the label, bar and number move
        // together in the layout.
        GameObject.Find(basePath+"/ProfilePanel/AwarenessLabelText/Slider").GetComponent<Slider>().value = player.attributes.awareness;
        GameObject.Find(basePath+"/ProfilePanel/DisciplineLabelText").GetComponent<Text>().text = getLocalisedString("Discipline") + ':';
        GameObject.Find(basePath+"/ProfilePanel/DisciplineLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.discipline.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/DisciplineLabelText/Slider").GetComponent<Slider>().value = player.attributes.discipline;
        GameObject.Find(basePath+"/ProfilePanel/TacklingLabelText").GetComponent<Text>().text = getLocalisedString("Tackling") + ':';
        GameObject.Find(basePath+"/ProfilePanel/TacklingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.tackling.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/TacklingLabelText/Slider").GetComponent<Slider>().value = player.attributes.tackling;
        GameObject.Find(basePath+"/ProfilePanel/ElusivenessLabelText").GetComponent<Text>().text = getLocalisedString("Elusiveness") + ':';
        GameObject.Find(basePath+"/ProfilePanel/ElusivenessLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.elusiveness.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/ElusivenessLabelText/Slider").GetComponent<Slider>().value = player.attributes.elusiveness;
        GameObject.Find(basePath+"/ProfilePanel/FendingLabelText").GetComponent<Text>().text = getLocalisedString("Fending") + ':';
        // The label and object say Fending while the attribute read is fend; a search for one name
        // will not find the other.
        GameObject.Find(basePath+"/ProfilePanel/FendingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.fend.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/FendingLabelText/Slider").GetComponent<Slider>().value = player.attributes.fend;
        GameObject.Find(basePath+"/ProfilePanel/BreakTackleLabelText").GetComponent<Text>().text = getLocalisedString("Break tackle") + ':';
        GameObject.Find(basePath+"/ProfilePanel/BreakTackleLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.breaktackle.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/BreakTackleLabelText/Slider").GetComponent<Slider>().value = player.attributes.breaktackle;
        // Handling and High ball read handling and highball; the label object names match those
        // fields except for capitalisation.
        GameObject.Find(basePath+"/ProfilePanel/HandlingLabelText").GetComponent<Text>().text = getLocalisedString("Handling") + ':';
        GameObject.Find(basePath+"/ProfilePanel/HandlingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.handling.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/HandlingLabelText/Slider").GetComponent<Slider>().value = player.attributes.handling;
        GameObject.Find(basePath+"/ProfilePanel/HighballLabelText").GetComponent<Text>().text = getLocalisedString("High ball") + ':';
        GameObject.Find(basePath+"/ProfilePanel/HighballLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.highball.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/HighballLabelText/Slider").GetComponent<Slider>().value = player.attributes.highball;
        // The short phrases "LO Jump" and "LO Throw" are what is passed for lookup, while the
        // values come from lineoutjumping and lineoutthrow.
        GameObject.Find(basePath+"/ProfilePanel/LOJumpLabelText").GetComponent<Text>().text = getLocalisedString("LO Jump") + ':';
        GameObject.Find(basePath+"/ProfilePanel/LOJumpLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.lineoutjumping.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/LOJumpLabelText/Slider").GetComponent<Slider>().value = player.attributes.lineoutjumping;
        GameObject.Find(basePath+"/ProfilePanel/LOThrowLabelText").GetComponent<Text>().text = getLocalisedString("LO Throw") + ':';
        GameObject.Find(basePath+"/ProfilePanel/LOThrowLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.lineoutthrow.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/LOThrowLabelText/Slider").GetComponent<Slider>().value = player.attributes.lineoutthrow;
        // RuckLabelText is used twice in this method: here for the rucking slider, and again in
        // the Breakdown section for the Ruck star row. Both widgets hang off the same label
        // object, whose text is written twice with the same phrase. ScrumLabelText below is shared
        // the same way.
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText").GetComponent<Text>().text = getLocalisedString("Ruck") + ':';
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.rucking.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/Slider").GetComponent<Slider>().value = player.attributes.rucking;
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText").GetComponent<Text>().text = getLocalisedString("Scrum") + ':';
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.scrummaging.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/Slider").GetComponent<Slider>().value = player.attributes.scrummaging;
        GameObject.Find(basePath+"/ProfilePanel/PassingLabelText").GetComponent<Text>().text = getLocalisedString("Passing") + ':';
        GameObject.Find(basePath+"/ProfilePanel/PassingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.passing.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/PassingLabelText/Slider").GetComponent<Slider>().value = player.attributes.passing;
        GameObject.Find(basePath+"/ProfilePanel/KickingLabelText").GetComponent<Text>().text = getLocalisedString("Kicking") + ':';
        GameObject.Find(basePath+"/ProfilePanel/KickingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.kicking.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/KickingLabelText/Slider").GetComponent<Slider>().value = player.attributes.kicking;
        GameObject.Find(basePath+"/ProfilePanel/GoalKickLabelText").GetComponent<Text>().text = getLocalisedString("Goal Kick") + ':';
        GameObject.Find(basePath+"/ProfilePanel/GoalKickLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.goalkicking.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/GoalKickLabelText/Slider").GetComponent<Slider>().value = player.attributes.goalkicking;
        // The object FinesseKickLabelText carries the phrase "Finesse" and reads the finesse
        // attribute.
        GameObject.Find(basePath+"/ProfilePanel/FinesseKickLabelText").GetComponent<Text>().text = getLocalisedString("Finesse") + ':';
        GameObject.Find(basePath+"/ProfilePanel/FinesseKickLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.finesse.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/FinesseKickLabelText/Slider").GetComponent<Slider>().value = player.attributes.finesse;
        GameObject.Find(basePath+"/ProfilePanel/OffloadsLabelText").GetComponent<Text>().text = getLocalisedString("Offloads") + ':';
        GameObject.Find(basePath+"/ProfilePanel/OffloadsLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.offloads.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/OffloadsLabelText/Slider").GetComponent<Slider>().value = player.attributes.offloads;
        // Leadership is the last skill slider; the next group uses the identical pattern under a
        // separate heading.
        GameObject.Find(basePath+"/ProfilePanel/LeadershipLabelText").GetComponent<Text>().text = getLocalisedString("Leadership") + ':';
        GameObject.Find(basePath+"/ProfilePanel/LeadershipLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.leadership.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/LeadershipLabelText/Slider").GetComponent<Slider>().value = player.attributes.leadership;

        // The second heading's sliders read speed, acceleration, fitness, agility, strength and
        // injury, each with the same label, text and slider steps as the skills.
        GameObject.Find(basePath+"/ProfilePanel/AttributesLabelText").GetComponent<Text>().text = getLocalisedString("Attributes");
        GameObject.Find(basePath+"/ProfilePanel/SpeedLabelText").GetComponent<Text>().text = getLocalisedString("Speed") + ':';
        GameObject.Find(basePath+"/ProfilePanel/SpeedLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.speed.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/SpeedLabelText/Slider").GetComponent<Slider>().value = player.attributes.speed;
        GameObject.Find(basePath+"/ProfilePanel/AccelerationLabelText").GetComponent<Text>().text = getLocalisedString("Acceleration") + ':';
        GameObject.Find(basePath+"/ProfilePanel/AccelerationLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.acceleration.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/AccelerationLabelText/Slider").GetComponent<Slider>().value = player.attributes.acceleration;
        // The Fitness row shows the stored attribute value, not any in-match figure, since only
        // player.attributes is read here.
        GameObject.Find(basePath+"/ProfilePanel/FitnessLabelText").GetComponent<Text>().text = getLocalisedString("Fitness") + ':';
        GameObject.Find(basePath+"/ProfilePanel/FitnessLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.fitness.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/FitnessLabelText/Slider").GetComponent<Slider>().value = player.attributes.fitness;
        GameObject.Find(basePath+"/ProfilePanel/AgilityLabelText").GetComponent<Text>().text = getLocalisedString("Agility") + ':';
        GameObject.Find(basePath+"/ProfilePanel/AgilityLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.agility.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/AgilityLabelText/Slider").GetComponent<Slider>().value = player.attributes.agility;
        GameObject.Find(basePath+"/ProfilePanel/StrengthLabelText").GetComponent<Text>().text = getLocalisedString("Strength") + ':';
        GameObject.Find(basePath+"/ProfilePanel/StrengthLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.strength.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/StrengthLabelText/Slider").GetComponent<Slider>().value = player.attributes.strength;
        // Injury uses the same slider pattern, so its bar length grows with the stored value like
        // every other attribute here.
        GameObject.Find(basePath+"/ProfilePanel/InjuryLabelText").GetComponent<Text>().text = getLocalisedString("Injury") + ':';
        GameObject.Find(basePath+"/ProfilePanel/InjuryLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text>().text = player.attributes.injury.ToString("F0");
        GameObject.Find(basePath+"/ProfilePanel/InjuryLabelText/Slider").GetComponent<Slider>().value = player.attributes.injury;

        // The Breakdown section has eight rows of up to five star images, each driven by a
        // category rating field rather than by a single attribute.
        GameObject.Find(basePath+"/ProfilePanel/BreakdownLabelText").GetComponent<Text>().text = getLocalisedString("Breakdown");
        // tempStars is reused for all eight rows and reassigned before each read, so no row sees
        // the previous row's count.
        int tempStars = 0;
        GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText").GetComponent<Text>().text = getLocalisedString("Space attack") + ':';
        // All five stars in the row are hidden first, so only the stars switched on below remain,
        // whatever the previous player showed.
        GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText/FullStarImage5").SetActive(false);
        // Turns the space-attack rating into a star count, using the 1-star and 5-star rating
        // thresholds held on ui, with 0 as the last argument. If ovrToStarRating returns a
        // fractional number, Convert.ToInt32 rounds to the nearest integer with ties to even, so
        // 2.5 becomes 2 and 3.5 becomes 4, where a cast would truncate both.
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.spaceAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        // A count of zero or below leaves the row with no stars; the loop alone gives the same
        // result, so the guard only makes the empty case explicit.
        if (tempStars > 0){
            // Stars are switched on from the left. A count of 3 runs i = 0, 1, 2 and targets
            // FullStarImage1 to FullStarImage3, leaving 4 and 5 as hidden above. Names use i + 1
            // because the images are numbered from 1, and each row has only five, so the count is
            // expected to stay between 0 and 5.
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText").GetComponent<Text>().text = getLocalisedString("Power attack") + ':';
        GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText/FullStarImage5").SetActive(false);
        // The Power attack row repeats the hide-then-fill sequence, driven by powerAttackOVR.
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.powerAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        // The object and phrase use the spelling Defence, while the rating field read below is
        // defenseOVR.
        GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText").GetComponent<Text>().text = getLocalisedString("Defence") + ':';
        GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText/FullStarImage5").SetActive(false);
        // Same conversion and thresholds as the other rows, so all eight rows share one scale.
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.defenseOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        // The Playmaker row reads playmakerOVR.
        GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText").GetComponent<Text>().text = getLocalisedString("Playmaker") + ':';
        GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText/FullStarImage5").SetActive(false);
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.playmakerOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        // The Superboot row reads superbootOVR.
        GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText").GetComponent<Text>().text = getLocalisedString("Superboot") + ':';
        GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText/FullStarImage5").SetActive(false);
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.superbootOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        // This is the second write to RuckLabelText, which also holds the rucking slider. The star
        // images are further children of that same object and are filled from ruckOVR, not from
        // the rucking attribute that feeds the slider.
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText").GetComponent<Text>().text = getLocalisedString("Ruck") + ':';
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/FullStarImage5").SetActive(false);
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.ruckOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/RuckLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        // The Scrum row repeats that arrangement: the same ScrumLabelText as the scrummaging
        // slider, with stars from scrumOVR.
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText").GetComponent<Text>().text = getLocalisedString("Scrum") + ':';
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/FullStarImage5").SetActive(false);
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.scrumOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }
        // Lineout has its own label object, unlike Ruck and Scrum, so nothing here is shared with
        // the LO Jump or LO Throw sliders.
        GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText").GetComponent<Text>().text = getLocalisedString("Lineout") + ':';
        GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText/FullStarImage1").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText/FullStarImage2").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText/FullStarImage3").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText/FullStarImage4").SetActive(false);
        GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText/FullStarImage5").SetActive(false);
        // The last star row, driven by lineoutOVR.
        tempStars = System.Convert.ToInt32(ovrToStarRating(player.lineoutOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0));
        if (tempStars > 0){
            for (int i = 0; i < tempStars; i++){
                GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText/FullStarImage" + (i+1).ToString()).SetActive(true);
            }
        }

        //some language related enhancements
        if (ui.lastSetLanguage == "english"){
            // English sets every category label to size 18, covering slider labels and star-row
            // labels, with RuckLabelText and ScrumLabelText listed twice because they serve both.
            // Any other value of lastSetLanguage leaves sizes untouched, so they keep whatever was
            // last applied, including a size set by an earlier call. The comparison is exact and
            // case-sensitive, so "English" matches neither branch. Value texts are never resized.
            GameObject.Find(basePath+"/ProfilePanel/AwarenessLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/DisciplineLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/TacklingLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/ElusivenessLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/FendingLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/BreakTackleLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/HandlingLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/HighballLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/LOJumpLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/LOThrowLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/RuckLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/PassingLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/KickingLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/GoalKickLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/FinesseKickLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/OffloadsLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/LeadershipLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/SpeedLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/AccelerationLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/FitnessLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/AgilityLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/StrengthLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/InjuryLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/RuckLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText").GetComponent<Text>().fontSize = 18;
            GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText").GetComponent<Text>().fontSize = 18;
        }
        if (ui.lastSetLanguage == "french"){
            // The French branch mirrors the English list with 32 lookups at size 14. Both lists
            // must name the same objects, or a label could keep the other language's size.
            GameObject.Find(basePath+"/ProfilePanel/AwarenessLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/DisciplineLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/TacklingLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/ElusivenessLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/FendingLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/BreakTackleLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/HandlingLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/HighballLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/LOJumpLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/LOThrowLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/RuckLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/PassingLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/KickingLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/GoalKickLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/FinesseKickLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/OffloadsLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/LeadershipLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/SpeedLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/AccelerationLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/FitnessLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/AgilityLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/StrengthLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/InjuryLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/SpaceAttackLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/PowerAttackLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/DefenceLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/PlaymakerLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/SuperbootLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/RuckLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/ScrumLabelText").GetComponent<Text>().fontSize = 14;
            GameObject.Find(basePath+"/ProfilePanel/LineoutLabelText").GetComponent<Text>().fontSize = 14;
        }

        // The stats panel gets its own sprite, built from the same avatar texture in the same way
        // as the profile image.
        GameObject.Find (basePath + "/StatsPanel/PlayerImage").GetComponent<Image>().sprite = Sprite.Create(player.player_avatar, new Rect(0, 0, player.player_avatar.width, player.player_avatar.height), new Vector2(0.5f, 0.5f));
        // Single-game highs come from statsSingleGameHigh and fill seven slots inside
        // DetialsPanel. Each slot's value child is named StatsValueText, while the season rows
        // further down use ValueText, so the two lists do not share a path pattern.
        GameObject.Find(basePath + "/StatsPanel/SingleGameRecordsText").GetComponent<Text>().text = getLocalisedString("Single game records");
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText1").GetComponent<Text>().text = getLocalisedString("Tries");
        // Plain ToString with no format string: each stored field (TR here) is shown in its
        // default text form against the phrase on its label.
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText1/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.TR.ToString();
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText2").GetComponent<Text>().text = getLocalisedString("Points");
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText2/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.PTS.ToString();
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText3").GetComponent<Text>().text = getLocalisedString("Turnovers");
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText3/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.TF.ToString();
        // "Assists" reads A, and the season block reuses the same field name under the phrase "Try
        // assists".
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText4").GetComponent<Text>().text = getLocalisedString("Assists");
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText4/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.A.ToString();
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText5").GetComponent<Text>().text = getLocalisedString("Tackles");
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText5/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.T.ToString();
        // "Meters" is paired with the single-game RM; the season block labels its own RM as
        // "Running meters".
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText6").GetComponent<Text>().text = getLocalisedString("Meters");
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText6/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.RM.ToString();
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText7").GetComponent<Text>().text = getLocalisedString("Performance rating");
        // Only the performance rating uses F1, one decimal place with rounding, so 7.46 would read
        // 7.5; every other stat here uses default formatting.
        GameObject.Find(basePath + "/StatsPanel/DetialsPanel/StatsLabelText7/StatsValueText").GetComponent<Text>().text = player.statsSingleGameHigh.PR.ToString("F1");
        // Season totals come from statsCurrSeason and fill the numbered slots StatsLabelText1 to
        // StatsLabelText36 directly under StatsPanel. The slot number, phrase and field are tied
        // only by their position in this list, so inserting a row means renumbering every slot
        // after it in both code and scene.
        GameObject.Find(basePath + "/StatsPanel/CompStatsLabelText").GetComponent<Text>().text = getLocalisedString("Competition Statistics");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText1").GetComponent<Text>().text = getLocalisedString("Games played");
        // Games played reads P and minutes MIN; both use default formatting like the rest of the
        // season block.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText1/ValueText").GetComponent<Text>().text = player.statsCurrSeason.P.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText2").GetComponent<Text>().text = getLocalisedString("Minutes played");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText2/ValueText").GetComponent<Text>().text = player.statsCurrSeason.MIN.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText3").GetComponent<Text>().text = getLocalisedString("Carries");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText3/ValueText").GetComponent<Text>().text = player.statsCurrSeason.CR.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText4").GetComponent<Text>().text = getLocalisedString("Running meters");
        // RM appears again, this time as the season total.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText4/ValueText").GetComponent<Text>().text = player.statsCurrSeason.RM.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText5").GetComponent<Text>().text = getLocalisedString("Successful conversions");
        // Conversions, penalty goals and drop goals read CS, PS and DG in slots 5 to 7.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText5/ValueText").GetComponent<Text>().text = player.statsCurrSeason.CS.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText6").GetComponent<Text>().text = getLocalisedString("Successful penalty goals");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText6/ValueText").GetComponent<Text>().text = player.statsCurrSeason.PS.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText7").GetComponent<Text>().text = getLocalisedString("Successful drop goals");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText7/ValueText").GetComponent<Text>().text = player.statsCurrSeason.DG.ToString();
        // Tries and Points repeat phrases from the single-game block, but here read the season
        // fields TR and PTS.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText8").GetComponent<Text>().text = getLocalisedString("Tries");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText8/ValueText").GetComponent<Text>().text = player.statsCurrSeason.TR.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText9").GetComponent<Text>().text = getLocalisedString("Try assists");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText9/ValueText").GetComponent<Text>().text = player.statsCurrSeason.A.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText10").GetComponent<Text>().text = getLocalisedString("Points");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText10/ValueText").GetComponent<Text>().text = player.statsCurrSeason.PTS.ToString();
        // Defenders beaten reads DB; the passing trio that follows reads PT, PO and FP.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText11").GetComponent<Text>().text = getLocalisedString("Defenders beaten");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText11/ValueText").GetComponent<Text>().text = player.statsCurrSeason.DB.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText12").GetComponent<Text>().text = getLocalisedString("Passes thrown");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText12/ValueText").GetComponent<Text>().text = player.statsCurrSeason.PT.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText13").GetComponent<Text>().text = getLocalisedString("Passes on target");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText13/ValueText").GetComponent<Text>().text = player.statsCurrSeason.PO.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText14").GetComponent<Text>().text = getLocalisedString("Forward passes");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText14/ValueText").GetComponent<Text>().text = player.statsCurrSeason.FP.ToString();
        // Penalties forced and conceded read PF and PC, a pair that differs only in its last
        // letter.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText15").GetComponent<Text>().text = getLocalisedString("Penalties forced");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText15/ValueText").GetComponent<Text>().text = player.statsCurrSeason.PF.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText16").GetComponent<Text>().text = getLocalisedString("Penalties conceded");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText16/ValueText").GetComponent<Text>().text = player.statsCurrSeason.PC.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText17").GetComponent<Text>().text = getLocalisedString("Handling errors");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText17/ValueText").GetComponent<Text>().text = player.statsCurrSeason.HE.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText18").GetComponent<Text>().text = getLocalisedString("Rucks joined");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText18/ValueText").GetComponent<Text>().text = player.statsCurrSeason.RJ.ToString();
        // "Turnovers forced" reads TF, the same field name the single-game block shows as plain
        // "Turnovers".
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText19").GetComponent<Text>().text = getLocalisedString("Turnovers forced");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText19/ValueText").GetComponent<Text>().text = player.statsCurrSeason.TF.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText20").GetComponent<Text>().text = getLocalisedString("Turnovers conceded");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText20/ValueText").GetComponent<Text>().text = player.statsCurrSeason.TC.ToString();
        // The tackle group reads T, TM and TA in slots 21 to 23.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText21").GetComponent<Text>().text = getLocalisedString("Tackles made");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText21/ValueText").GetComponent<Text>().text = player.statsCurrSeason.T.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText22").GetComponent<Text>().text = getLocalisedString("Tackles missed");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText22/ValueText").GetComponent<Text>().text = player.statsCurrSeason.TM.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText23").GetComponent<Text>().text = getLocalisedString("Tackle assists");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText23/ValueText").GetComponent<Text>().text = player.statsCurrSeason.TA.ToString();
        // The lineout group spans slots 24 to 34. Its attack and defence pairs differ only in the
        // last letter of the field: LJA/LJD, LTA/LTD, LCA/LCD and LHA/LHD, followed by LT, LTO and
        // NS for throws.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText24").GetComponent<Text>().text = getLocalisedString("Lineout jumps attack");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText24/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LJA.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText25").GetComponent<Text>().text = getLocalisedString("Lineout jumps defence");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText25/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LJD.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText26").GetComponent<Text>().text = getLocalisedString("Lineout takes attack");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText26/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LTA.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText27").GetComponent<Text>().text = getLocalisedString("Lineout takes defence");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText27/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LTD.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText28").GetComponent<Text>().text = getLocalisedString("Lineout clean takes attack");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText28/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LCA.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText29").GetComponent<Text>().text = getLocalisedString("Lineout clean takes defence");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText29/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LCD.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText30").GetComponent<Text>().text = getLocalisedString("Lineout handling errors attack");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText30/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LHA.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText31").GetComponent<Text>().text = getLocalisedString("Lineout handling errors defence");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText31/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LHD.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText32").GetComponent<Text>().text = getLocalisedString("Lineouts thrown");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText32/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LT.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText33").GetComponent<Text>().text = getLocalisedString("Lineout throws on target");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText33/ValueText").GetComponent<Text>().text = player.statsCurrSeason.LTO.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText34").GetComponent<Text>().text = getLocalisedString("Not straight lineout throws");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText34/ValueText").GetComponent<Text>().text = player.statsCurrSeason.NS.ToString();
        // SPA and SPD end the list at slot 36. StatsPanel must hold at least that many numbered
        // slots, or the Find for the first missing one returns null and the chained call throws.
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText35").GetComponent<Text>().text = getLocalisedString("Scrum penalties conceded attack");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText35/ValueText").GetComponent<Text>().text = player.statsCurrSeason.SPA.ToString();
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText36").GetComponent<Text>().text = getLocalisedString("Scrum penalties conceded defence");
        GameObject.Find(basePath + "/StatsPanel/StatsLabelText36/ValueText").GetComponent<Text>().text = player.statsCurrSeason.SPD.ToString();
    }
}

/*
 * Fills the player stats screen for one playerData: a profile card with the avatar, name, age,
 * height, weight, overall rating, preferred position, one labelled slider per attribute and a row
 * of five star images per composite rating, then a stats panel with single-game highs and
 * current-season totals. One method does it all by finding each UI object with GameObject.Find
 * under one fixed hierarchy path and writing a localised label and a value into it. Labels pass
 * through getLocalisedString, and star counts come from ovrToStarRating. Each call rewrites every
 * text and slider and resets every star row, so the same panel can be refilled for another player.
 */
using UnityEngine;
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine.UI;
using Ionic.Zip; // Zip and unzip compressed folders

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Writes straight into scene objects and returns nothing. The caller must pass a player whose
	/// player_avatar, attributes, statsSingleGameHigh and statsCurrSeason are all set, because each
	/// is dereferenced directly. GameObject.Find returns null for an absent or inactive object, and
	/// calling GetComponent or SetActive on that null throws. The method then stops partway, and
	/// every field after that point keeps what an earlier call wrote. Both avatar images get a new
	/// Sprite over the whole texture rectangle with a centred pivot, so each call builds two
	/// sprites from the same texture.
	/// </summary>
	public void populatePlayerCardPlayerStatsPage (playerData player)
	{
		// This is the root of every lookup below. GameObject.Find reads the slashes as a
		// parent-to-child route, so every segment here and in the suffixes must match the scene's
		// object names exactly. That includes DetialsPanel as it is spelled.
		string playersPanelGO = "UI/Canvas1/PlayerStatsPanel/PlayerCardPlayersPanel";

		// Only the heading is localised. The first and last names are appended as stored, after a
		// spaced dash and with one space between them.
		GameObject.Find (playersPanelGO + "/TitlePanel/TableNameText").GetComponent<Text> ().text = getLocalisedString ("Player Stats") + " - " + player.firstname + " " + player.lastname;

		// Player Card panel text
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlayerImage").GetComponent<Image> ().sprite = Sprite.Create (player.player_avatar, new Rect (0.0f, 0.0f, player.player_avatar.width, player.player_avatar.height), new Vector2 (0.5f, 0.5f));

		// Player name
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlayerNameText").GetComponent<Text> ().text = player.firstname + " " + player.lastname;
		// Age
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/AgeLabelText").GetComponent<Text> ().text = getLocalisedString ("Age") + ":";
		// Each detail row sets a localised label ending in a colon and a separate value text. Age
		// is the only value here written with no format string, so it prints exactly as its type's
		// ToString gives it.
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/AgeValueText").GetComponent<Text> ().text = player.attributes.age.ToString ();
		// Height
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/HeightLabelText").GetComponent<Text> ().text = getLocalisedString ("Height") + ":";
		// Format "f0" prints a fixed-point number with no decimals, rounding rather than
		// truncating. A height stored as 185.6 shows as "186", and 185.4 shows as "185".
		// Formatting follows the thread's current culture.
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/HeightValueText").GetComponent<Text> ().text = player.attributes.height.ToString ("f0");
		// Weight
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/WeightLabelText").GetComponent<Text> ().text = getLocalisedString ("Weight") + ":";
		// Weight uses the same "f0" rounding, so fractional weights appear only to the nearest
		// whole number. No unit is appended to height or weight.
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/WeightValueText").GetComponent<Text> ().text = player.attributes.weight.ToString ("f0");
		// Overall rating
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/OvrLabelText").GetComponent<Text> ().text = getLocalisedString ("OVR") + ":";
		// The overall value comes from player.ovr rather than from attributes, and is rounded the
		// same way, so an ovr of 81.7 shows as "82".
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/OvrValueText").GetComponent<Text> ().text = player.ovr.ToString ("f0");
		// Preferred position
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/PrefPosLabelText").GetComponent<Text> ().text = getLocalisedString ("Preferred position") + ":";
		// Preferred position is resolved in two steps. getHardCodedPrefPosString turns prefposID
		// into a string, and that string goes through getLocalisedString like the fixed labels do.
		// The first step therefore decides which translation key is looked up.
		GameObject.Find (playersPanelGO + "/ProfilePanel/DetialsPanel/PrefPosValueText").GetComponent<Text> ().text = getLocalisedString (getHardCodedPrefPosString (player.prefposID));
		// Skills header
		GameObject.Find (playersPanelGO + "/ProfilePanel/SkillsLabelText").GetComponent<Text> ().text = getLocalisedString ("Skills");

		// Every attribute row follows the same three steps: the localised label on the row object,
		// the number on a ValueText nested inside the slider's fill, and the slider value itself.
		// Text and slider read the same field, so they always describe the same number.
		GameObject.Find (playersPanelGO + "/ProfilePanel/AwarenessLabelText").GetComponent<Text> ().text = getLocalisedString ("Awareness") + ":";
		// The text is rounded by "f0", so an awareness of 67.8 prints as "68" while the slider
		// below receives the unrounded 67.8.
		GameObject.Find (playersPanelGO + "/ProfilePanel/AwarenessLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.awareness.ToString ("f0");
		// Assigning Slider.value clamps it to the slider's minValue and maxValue and raises its
		// onValueChanged event. A value outside that range therefore pins the bar at one end,
		// while the text above still prints the full number.
		GameObject.Find (playersPanelGO + "/ProfilePanel/AwarenessLabelText/Slider").GetComponent<Slider> ().value = player.attributes.awareness;

		GameObject.Find (playersPanelGO + "/ProfilePanel/DisciplineLabelText").GetComponent<Text> ().text = getLocalisedString ("Discipline") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/DisciplineLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.discipline.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/DisciplineLabelText/Slider").GetComponent<Slider> ().value = player.attributes.discipline;

		// Tackling is another row in the same pattern. Its ValueText path goes through "Fill Area"
		// with a space, which must match the slider's child name.
		GameObject.Find (playersPanelGO + "/ProfilePanel/TacklingLabelText").GetComponent<Text> ().text = getLocalisedString ("Tackling") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/TacklingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.tackling.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/TacklingLabelText/Slider").GetComponent<Slider> ().value = player.attributes.tackling;
		
		GameObject.Find (playersPanelGO + "/ProfilePanel/ElusivenessLabelText").GetComponent<Text> ().text = getLocalisedString ("Elusiveness") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/ElusivenessLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.elusiveness.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/ElusivenessLabelText/Slider").GetComponent<Slider> ().value = player.attributes.elusiveness;

		// Row object names and player fields do not always match. Fending reads fend, BreakTackle
		// reads breaktackle, LOJump reads lineoutjumping, LOThrow reads lineoutthrow, Ruck reads
		// rucking, Scrum reads scrummaging, GoalKick reads goalkicking and FinesseKick reads
		// finesse. Pair rows by the field they use, not by the object name.
		GameObject.Find (playersPanelGO + "/ProfilePanel/FendingLabelText").GetComponent<Text> ().text = getLocalisedString ("Fending") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/FendingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.fend.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/FendingLabelText/Slider").GetComponent<Slider> ().value = player.attributes.fend;

		GameObject.Find (playersPanelGO + "/ProfilePanel/BreakTackleLabelText").GetComponent<Text> ().text = getLocalisedString ("Break tackle") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/BreakTackleLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.breaktackle.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/BreakTackleLabelText/Slider").GetComponent<Slider> ().value = player.attributes.breaktackle;

		GameObject.Find (playersPanelGO + "/ProfilePanel/HandlingLabelText").GetComponent<Text> ().text = getLocalisedString ("Handling") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/HandlingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.handling.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/HandlingLabelText/Slider").GetComponent<Slider> ().value = player.attributes.handling;

		// The High ball label is two words, while the object and field are written as one word,
		// Highball and highball.
		GameObject.Find (playersPanelGO + "/ProfilePanel/HighballLabelText").GetComponent<Text> ().text = getLocalisedString ("High ball") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/HighballLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.highball.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/HighballLabelText/Slider").GetComponent<Slider> ().value = player.attributes.highball;

		GameObject.Find (playersPanelGO + "/ProfilePanel/LOJumpLabelText").GetComponent<Text> ().text = getLocalisedString ("LO Jump") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/LOJumpLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.lineoutjumping.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/LOJumpLabelText/Slider").GetComponent<Slider> ().value = player.attributes.lineoutjumping;

		GameObject.Find (playersPanelGO + "/ProfilePanel/LOThrowLabelText").GetComponent<Text> ().text = getLocalisedString ("LO Throw") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/LOThrowLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.lineoutthrow.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/LOThrowLabelText/Slider").GetComponent<Slider> ().value = player.attributes.lineoutthrow;

		// RuckLabelText hosts this rucking slider. It is also the object whose label the Ruck star
		// block further down writes again, and under which that block looks for FullStarImage
		// children.
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText").GetComponent<Text> ().text = getLocalisedString ("Ruck") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.rucking.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/Slider").GetComponent<Slider> ().value = player.attributes.rucking;

		// ScrumLabelText likewise holds both this scrummaging slider and, further down, the Scrum
		// star images. Its label is written twice with the same text.
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText").GetComponent<Text> ().text = getLocalisedString ("Scrum") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.scrummaging.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/Slider").GetComponent<Slider> ().value = player.attributes.scrummaging;

		GameObject.Find (playersPanelGO + "/ProfilePanel/PassingLabelText").GetComponent<Text> ().text = getLocalisedString ("Passing") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/PassingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.passing.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/PassingLabelText/Slider").GetComponent<Slider> ().value = player.attributes.passing;

		GameObject.Find (playersPanelGO + "/ProfilePanel/KickingLabelText").GetComponent<Text> ().text = getLocalisedString ("Kicking") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/KickingLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.kicking.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/KickingLabelText/Slider").GetComponent<Slider> ().value = player.attributes.kicking;

		GameObject.Find (playersPanelGO + "/ProfilePanel/GoalKickLabelText").GetComponent<Text> ().text = getLocalisedString ("Goal Kick") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/GoalKickLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.goalkicking.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/GoalKickLabelText/Slider").GetComponent<Slider> ().value = player.attributes.goalkicking;

		// The label key is "Finesse", while the object is named FinesseKickLabelText.
		GameObject.Find (playersPanelGO + "/ProfilePanel/FinesseKickLabelText").GetComponent<Text> ().text = getLocalisedString ("Finesse") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/FinesseKickLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.finesse.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/FinesseKickLabelText/Slider").GetComponent<Slider> ().value = player.attributes.finesse;

		GameObject.Find (playersPanelGO + "/ProfilePanel/OffloadsLabelText").GetComponent<Text> ().text = getLocalisedString ("Offloads") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/OffloadsLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.offloads.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/OffloadsLabelText/Slider").GetComponent<Slider> ().value = player.attributes.offloads;

		GameObject.Find (playersPanelGO + "/ProfilePanel/LeadershipLabelText").GetComponent<Text> ().text = getLocalisedString ("Leadership") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/LeadershipLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.leadership.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/LeadershipLabelText/Slider").GetComponent<Slider> ().value = player.attributes.leadership;

		// Section headers such as Skills, Attributes and Breakdown get no trailing colon, unlike
		// the row labels.
		GameObject.Find (playersPanelGO + "/ProfilePanel/AttributesLabelText").GetComponent<Text> ().text = getLocalisedString ("Attributes");

		// The physical attribute rows reuse the skill row pattern exactly: label, rounded text
		// inside the fill, then the slider value.
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpeedLabelText").GetComponent<Text> ().text = getLocalisedString ("Speed") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpeedLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.speed.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpeedLabelText/Slider").GetComponent<Slider> ().value = player.attributes.speed;

		GameObject.Find (playersPanelGO + "/ProfilePanel/AccelerationLabelText").GetComponent<Text> ().text = getLocalisedString ("Acceleration") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/AccelerationLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.acceleration.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/AccelerationLabelText/Slider").GetComponent<Slider> ().value = player.attributes.acceleration;

		GameObject.Find (playersPanelGO + "/ProfilePanel/FitnessLabelText").GetComponent<Text> ().text = getLocalisedString ("Fitness") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/FitnessLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.fitness.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/FitnessLabelText/Slider").GetComponent<Slider> ().value = player.attributes.fitness;

		GameObject.Find (playersPanelGO + "/ProfilePanel/AgilityLabelText").GetComponent<Text> ().text = getLocalisedString ("Agility") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/AgilityLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.agility.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/AgilityLabelText/Slider").GetComponent<Slider> ().value = player.attributes.agility;

		GameObject.Find (playersPanelGO + "/ProfilePanel/StrengthLabelText").GetComponent<Text> ().text = getLocalisedString ("Strength") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/StrengthLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.strength.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/StrengthLabelText/Slider").GetComponent<Slider> ().value = player.attributes.strength;

		// Injury is drawn on the same kind of slider as the other attributes, with the stored
		// value passed through unchanged.
		GameObject.Find (playersPanelGO + "/ProfilePanel/InjuryLabelText").GetComponent<Text> ().text = getLocalisedString ("Injury") + ":";
		GameObject.Find (playersPanelGO + "/ProfilePanel/InjuryLabelText/Slider/Fill Area/Fill/ValueText").GetComponent<Text> ().text = player.attributes.injury.ToString ("f0");
		GameObject.Find (playersPanelGO + "/ProfilePanel/InjuryLabelText/Slider").GetComponent<Slider> ().value = player.attributes.injury;

		// This header sits above the eight star rows that follow.
		GameObject.Find (playersPanelGO + "/ProfilePanel/BreakdownLabelText").GetComponent<Text> ().text = getLocalisedString ("Breakdown");

		// Space
		int starRating = 0;
		// starRating is declared once and reused by all eight star blocks. Each block assigns it
		// from ovrToStarRating before reading it, so no block ever uses the initial 0.
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText").GetComponent<Text> ().text = getLocalisedString ("Space attack") + ":";
		// All five star images of the row are set inactive before the rating is computed. The row
		// starts from zero stars whatever it showed for an earlier player.
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText/FullStarImage5").SetActive (false);
		// Only the first argument differs between the eight star rows. Every row passes
		// playerStars1StarOvrValue, playerStars5StarOvrValue and 0.0f. Convert.ToInt32 rounds a
		// floating result to the nearest integer, with halves going to the even neighbour, so 2.5
		// becomes 2 and 3.5 becomes 4.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.spaceAttackOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		// A rating of zero or below skips the loop and leaves the row with no stars. For a
		// positive rating, the loop calls SetActive(true) on images 1 through the rating.
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				// i + 1 maps the zero-based index to the one-based image names. A rating of 3 runs
				// i from 0 to 2 and names FullStarImage1, FullStarImage2 and FullStarImage3. Only
				// images 1 to 5 are switched off above.
				GameObject.Find (playersPanelGO + "/ProfilePanel/SpaceAttackLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Power
		GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText").GetComponent<Text> ().text = getLocalisedString ("Power attack") + ":";
		// Power attack repeats the space attack block step for step. Only the player field,
		// powerAttackOVR, and the row object name change.
		GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText/FullStarImage5").SetActive (false);
		// The result overwrites the space attack rating held in starRating, which the previous
		// block has finished with.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.powerAttackOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/PowerAttackLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Defence
		GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText").GetComponent<Text> ().text = getLocalisedString ("Defence") + ":";
		// Object and label use the spelling Defence, while the player field is defenseOVR. The
		// path has to keep the scene's spelling.
		GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText/FullStarImage5").SetActive (false);
		// defenseOVR goes through the same conversion and rounding as the other rows.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.defenseOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/DefenceLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Playmaker
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText").GetComponent<Text> ().text = getLocalisedString ("Playmaker") + ":";
		// The Playmaker row resets its five stars before rating, like every other row.
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText/FullStarImage5").SetActive (false);
		// The rating is taken from playmakerOVR with the same shared arguments.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.playmakerOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/PlaymakerLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Superboot
		GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText").GetComponent<Text> ().text = getLocalisedString ("Superboot") + ":";
		// The Superboot row follows the same reset, rate and light sequence.
		GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText/FullStarImage5").SetActive (false);
		// The rating is taken from superbootOVR.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.superbootOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/SuperbootLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Ruck
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText").GetComponent<Text> ().text = getLocalisedString ("Ruck") + ":";
		// These star images are looked up under RuckLabelText, the object that also holds the
		// rucking slider row. The line above writes the same "Ruck:" label again.
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/FullStarImage5").SetActive (false);
		// The star count reads ruckOVR, a separate field from attributes.rucking shown on the
		// slider.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.ruckOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/RuckLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Scrum
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText").GetComponent<Text> ().text = getLocalisedString ("Scrum") + ":";
		// As with Ruck, the Scrum stars hang under ScrumLabelText next to its scrummaging slider.
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/FullStarImage5").SetActive (false);
		// scrumOVR drives the stars, independent of attributes.scrummaging.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.scrumOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/ScrumLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// Lineout
		GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText").GetComponent<Text> ().text = getLocalisedString ("Lineout") + ":";
		// Lineout is the last star row. It uses lineoutOVR, which is separate from the LO Jump and
		// LO Throw slider values.
		GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText/FullStarImage1").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText/FullStarImage2").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText/FullStarImage3").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText/FullStarImage4").SetActive (false);
		GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText/FullStarImage5").SetActive (false);
		// On a full run the method issues more than two hundred GameObject.Find calls, each
		// walking the scene hierarchy.
		starRating = Convert.ToInt32 (
			ovrToStarRating (
				player.lineoutOVR,
				ui.playerStars1StarOvrValue,
				ui.playerStars5StarOvrValue,
				0.0f)
		);
		if (starRating > 0) {
			for (int i = 0; i < starRating; i ++) {
				GameObject.Find (playersPanelGO + "/ProfilePanel/LineoutLabelText/FullStarImage" + (i + 1).ToString ()).SetActive (true);
			}
		}
		// End of Player Card


		// Stats Panel

		GameObject.Find (playersPanelGO + "/StatsPanel/PlayerImage").GetComponent<Image> ().sprite = Sprite.Create (player.player_avatar, new Rect (0.0f, 0.0f, player.player_avatar.width, player.player_avatar.height), new Vector2 (0.5f, 0.5f));
		// The single-game rows read statsSingleGameHigh. Their values use ToString with no format,
		// except the performance rating.
		GameObject.Find (playersPanelGO + "/StatsPanel/SingleGameRecordsText").GetComponent<Text> ().text = getLocalisedString ("Single game records");
		// These rows are StatsLabelText1 to 7 under DetialsPanel with a StatsValueText child. The
		// season rows further down reuse the names StatsLabelText1 to 7 directly under StatsPanel
		// with a ValueText child. Only the path prefix tells the two sets apart.
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText1").GetComponent<Text> ().text = getLocalisedString ("Tries");
		// Each label line is paired with the value line after it. Reordering rows means moving
		// both lines together.
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText1/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.TR.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText2").GetComponent<Text> ().text = getLocalisedString ("Points");
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText2/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.PTS.ToString ();

		// This row labels statsSingleGameHigh.TF as "Turnovers", while the season list shows its
		// TF as "Turnovers forced".
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText3").GetComponent<Text> ().text = getLocalisedString ("Turnovers");
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText3/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.TF.ToString ();

		// Several fields get different labels in the two lists. A is "Assists" here and "Try
		// assists" below, T is "Tackles" and "Tackles made", and RM is "Meters" and "Running
		// meters".
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText4").GetComponent<Text> ().text = getLocalisedString ("Assists");
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText4/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.A.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText5").GetComponent<Text> ().text = getLocalisedString ("Tackles");
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText5/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.T.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText6").GetComponent<Text> ().text = getLocalisedString ("Meters");
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText6/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.RM.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText7").GetComponent<Text> ().text = getLocalisedString ("Performance rating");
		// "f1" prints one decimal place, so a stored 7.84 shows as "7.8". Under a culture with a
		// comma decimal separator it prints "7,8".
		GameObject.Find (playersPanelGO + "/StatsPanel/DetialsPanel/StatsLabelText7/StatsValueText").GetComponent<Text> ().text = player.statsSingleGameHigh.PR.ToString ("f1");

		// The competition block reads only statsCurrSeason. Figures from other seasons do not
		// appear on this panel.
		GameObject.Find (playersPanelGO + "/StatsPanel/CompStatsLabelText").GetComponent<Text> ().text = getLocalisedString ("Competition Statistics");

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText1").GetComponent<Text> ().text = getLocalisedString ("Games played");
		// Games played and minutes played are printed as stored, with no unit or per-game average.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText1/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.P.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText2").GetComponent<Text> ().text = getLocalisedString ("Minutes played");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText2/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.MIN.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText3").GetComponent<Text> ().text = getLocalisedString ("Carries");
		// Carries and running meters are shown as separate totals. No metres-per-carry figure is
		// derived.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText3/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.CR.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText4").GetComponent<Text> ().text = getLocalisedString ("Running meters");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText4/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.RM.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText5").GetComponent<Text> ().text = getLocalisedString ("Successful conversions");
		// Conversions, penalty goals and drop goals are successful counts only. No attempts or
		// percentages are shown.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText5/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.CS.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText6").GetComponent<Text> ().text = getLocalisedString ("Successful penalty goals");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText6/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.PS.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText7").GetComponent<Text> ().text = getLocalisedString ("Successful drop goals");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText7/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.DG.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText8").GetComponent<Text> ().text = getLocalisedString ("Tries");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText8/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.TR.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText9").GetComponent<Text> ().text = getLocalisedString ("Try assists");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText9/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.A.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText10").GetComponent<Text> ().text = getLocalisedString ("Points");
		// Points is a stored field, not summed here from tries and kicks.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText10/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.PTS.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText11").GetComponent<Text> ().text = getLocalisedString ("Defenders beaten");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText11/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.DB.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText12").GetComponent<Text> ().text = getLocalisedString ("Passes thrown");
		// Passes thrown and passes on target are two raw counts. No completion rate is computed
		// from them.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText12/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.PT.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText13").GetComponent<Text> ().text = getLocalisedString ("Passes on target");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText13/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.PO.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText14").GetComponent<Text> ().text = getLocalisedString ("Forward passes");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText14/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.FP.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText15").GetComponent<Text> ().text = getLocalisedString ("Penalties forced");
		// Penalties forced and conceded sit as a pair, PF and PC, followed by handling errors and
		// rucks joined.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText15/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.PF.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText16").GetComponent<Text> ().text = getLocalisedString ("Penalties conceded");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText16/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.PC.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText17").GetComponent<Text> ().text = getLocalisedString ("Handling errors");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText17/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.HE.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText18").GetComponent<Text> ().text = getLocalisedString ("Rucks joined");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText18/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.RJ.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText19").GetComponent<Text> ().text = getLocalisedString ("Turnovers forced");
		// TF and TC give turnovers forced and conceded as separate counts.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText19/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.TF.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText20").GetComponent<Text> ().text = getLocalisedString ("Turnovers conceded");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText20/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.TC.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText21").GetComponent<Text> ().text = getLocalisedString ("Tackles made");
		// Tackles made, missed and assisted are three independent fields, T, TM and TA. No success
		// rate is computed.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText21/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.T.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText22").GetComponent<Text> ().text = getLocalisedString ("Tackles missed");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText22/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.TM.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText23").GetComponent<Text> ().text = getLocalisedString ("Tackle assists");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText23/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.TA.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText24").GetComponent<Text> ().text = getLocalisedString ("Lineout jumps attack");
		// Lineout rows come in attack and defence pairs whose field names end in A or D: jumps,
		// takes, clean takes and handling errors.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText24/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LJA.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText25").GetComponent<Text> ().text = getLocalisedString ("Lineout jumps defence");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText25/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LJD.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText26").GetComponent<Text> ().text = getLocalisedString ("Lineout takes attack");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText26/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LTA.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText27").GetComponent<Text> ().text = getLocalisedString ("Lineout takes defence");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText27/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LTD.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText28").GetComponent<Text> ().text = getLocalisedString ("Lineout clean takes attack");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText28/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LCA.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText29").GetComponent<Text> ().text = getLocalisedString ("Lineout clean takes defence");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText29/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LCD.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText30").GetComponent<Text> ().text = getLocalisedString ("Lineout handling errors attack");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText30/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LHA.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText31").GetComponent<Text> ().text = getLocalisedString ("Lineout handling errors defence");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText31/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LHD.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText32").GetComponent<Text> ().text = getLocalisedString ("Lineouts thrown");
		// Lineouts thrown, throws on target and not-straight throws are separate counts, LT, LTO
		// and NS.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText32/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LT.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText33").GetComponent<Text> ().text = getLocalisedString ("Lineout throws on target");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText33/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.LTO.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText34").GetComponent<Text> ().text = getLocalisedString ("Not straight lineout throws");
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText34/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.NS.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText35").GetComponent<Text> ().text = getLocalisedString ("Scrum penalties conceded attack");
		// Scrum penalties are split into attack (SPA) and defence (SPD).
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText35/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.SPA.ToString ();

		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText36").GetComponent<Text> ().text = getLocalisedString ("Scrum penalties conceded defence");
		// Row 36 is the last one written. Any further StatsLabelText children in the scene keep
		// whatever text they already had.
		GameObject.Find (playersPanelGO + "/StatsPanel/StatsLabelText36/ValueText").GetComponent<Text> ().text = player.statsCurrSeason.SPD.ToString ();
	}
}

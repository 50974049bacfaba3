/*
 * Player and team customisation handlers for the UI: each slider, toggle or text field in the
 * customisation popup writes into the player currently selected in the "displayplayers" table,
 * then refreshes its own label. Every handler finds that table by name and takes the player from
 * its selectedRow, so whatever code sets selectedRow decides which player every edit lands on. The
 * rating handlers, along with the age, preferred-position, height and weight toggles, finish by
 * calling updateCustPlayerOvrImage, which recalculates and redraws the overall rating. The tab
 * handlers switch the popup between its team, players and selected-player panels, and
 * popoulateCustTeam fills the team panel from the "displayteams" data table.
 */
using UnityEngine;

using UnityEngine.UI;

using System.IO;

using Ionic.Zlib;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
	// Constants

    // Members

	public void custPlayerRuckValueChanged ()
	{
		// Rucking slider handler, and the pattern every rating slider below follows: read the
		// slider, raise it to a floor, write the clamped value back to the slider, store it on the
		// selected player, show it as a whole number, then refresh the overall rating.
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/RuckSlider";
		// Floor for this rating; any slider value below it is raised to it before being stored.
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		// Finds the player table by its name. This expects a table named "displayplayers" to
		// exist; otherwise playertableIndex stays -1 and the array access below fails.
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		// The player being edited is whichever row the player table marks as selected;
		// custSelectedPlayerTabClicked sets this row.
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		// Clamps only from below; the upper end is whatever the slider's own maximum allows.
		if (value < minvalue) {
			value = minvalue;
		}
		// The clamped value is written back so the slider handle cannot rest below the floor.
		// Setting Slider.value raises its change event when the value differs, so a clamped write
		// can re-enter this handler once, and that second pass finds nothing left to clamp.
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.rucking = value;
		// "F0" rounds to a whole number for the label, while the attribute keeps the full float,
		// e.g. 72.6 is stored as 72.6 and shown as "73".
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.rucking).ToString("F0"));
		// The attribute is stored before this call, because the overall rating is calculated from
		// the player's stored attributes.
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern as the rucking handler, but it stores into attributes.lineoutthrow and
	/// uses the LOThrowSlider widget.
	/// </summary>
	public void custPlayerLOThrowValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/LOThrowSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.lineoutthrow = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.lineoutthrow).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.lineoutjumping from the LOJumpSlider widget.
	/// </summary>
	public void custPlayerLOJumpValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/LOJumpSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.lineoutjumping = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.lineoutjumping).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.highball from the HighballSlider widget.
	/// </summary>
	public void custPlayerHighballValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/HighballSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.highball = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.highball).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.handling from the HandlingSlider widget.
	/// </summary>
	public void custPlayerHandlingValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/HandlingSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.handling = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.handling).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.breaktackle from the BreaktackleSlider widget.
	/// </summary>
	public void custPlayerBreaktackleValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/BreaktackleSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.breaktackle = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.breaktackle).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.fend; the widget is named FendingSlider while
	/// the field is fend.
	/// </summary>
	public void custPlayerFendingValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/FendingSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.fend = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.fend).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.elusiveness from the ElusivenessSlider widget.
	/// </summary>
	public void custPlayerElusivenessValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/ElusivenessSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.elusiveness = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.elusiveness).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.tackling from the TacklingSlider widget.
	/// </summary>
	public void custPlayerTacklingValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/TacklingSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.tackling = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.tackling).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.discipline from the DisciplineSlider widget.
	/// </summary>
	public void custPlayerDisciplineValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/DisciplineSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.discipline = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.discipline).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.awareness from the AwarenessSlider widget.
	/// </summary>
	public void custPlayerAwarenessValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/AwarenessSlider";
		float minvalue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.awareness = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.awareness).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern, storing into attributes.injury, but with a literal floor of 50 instead
	/// of the shared constant used by the handlers above.
	/// </summary>
	public void custPlayerInjuryValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/InjurySlider";
		// Worked case: if the slider is dragged to 30, value becomes 50, the slider is moved back
		// to 50 and the label reads "50".
		float minvalue = 50;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.injury = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.injury).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern with a floor of 50, storing into attributes.strength.
	/// </summary>
	public void custPlayerStrengthValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/StrengthSlider";
		float minvalue = 50;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.strength = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.strength).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern with a floor of 50, storing into attributes.agility.
	/// </summary>
	public void custPlayerAgilityValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/AgilitySlider";
		float minvalue = 50;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.agility = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.agility).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern with a floor of 50, storing into attributes.fitness.
	/// </summary>
	public void custPlayerFitnessValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/FitnessSlider";
		float minvalue = 50;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.fitness = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.fitness).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern with a floor of 50, storing into attributes.acceleration.
	/// </summary>
	public void custPlayerAccelerationValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/AccelerationSlider";
		float minvalue = 50;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.acceleration = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.acceleration).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Same slider pattern with a floor of 50, storing into attributes.speed.
	/// </summary>
	public void custPlayerSpeedValueChanged ()
	{
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/SpeedSlider";
		float minvalue = 50;
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		float value = GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value;
		if (value < minvalue) {
			value = minvalue;
		}
		GameObject.Find (widgetpath).GetComponent<RectTransform> ().gameObject.GetComponent<Slider> ().value = value;
		ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.speed = value;
		GameObject.Find (widgetpath + "/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ((ui.popupPlayerTable[playertableIndex].players[selectedRow].attributes.speed).ToString("F0"));
		updateCustPlayerOvrImage();
	}

	/// <summary>
	/// Steps the selected player's skin colour by deltaToggle, clamps it to the range 1 to
	/// numOptions, shows it as "n/4" and rebuilds the avatar. Unlike the rating handlers, it does
	/// not refresh the overall rating.
	/// </summary>
	public void custPlayerSkinColorToggleClicked (int deltaToggle)
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}

		// Number of skin colour choices; it sets both the upper clamp and the denominator of the
		// label.
		int numOptions = 4;
		// The delta is applied first and the result clamped afterwards, so a large delta simply
		// stops at the end of the range.
		ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor = ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor + deltaToggle;
		// Clamping rather than wrapping: from 4 with a delta of +1, the value becomes 5 and is
		// pulled back to 4; from 1 with -1, it becomes 0 and is raised to 1.
		if (ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor < 1) {
			ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor = 1;
		}
		if (ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor > numOptions) {
			ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor = numOptions;
		}		

		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		// Label is the 1-based choice over the total, e.g. "3/4".
		string valtext = ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].appearance.skinColor.ToString () + "/" + numOptions.ToString ();
		GameObject.Find (widgetpath + "/SkinColorToggleText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = valtext;

		// Update player avatar texture		
		int selectedRow2 = ui.popupPlayerTable [playertableIndex].selectedRow;
		// If there is a pregenerated file, use that
		if (Resources.Load ("playerimages/150x150/" + ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_image_file) != null) {
			// A pregenerated image under Resources/playerimages/150x150 named by player_image_file
			// takes priority, so for such players a skin colour change does not alter the shown
			// avatar.
			ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_avatar = Resources.Load ("playerimages/150x150/" + ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_image_file) as Texture2D;
		} else { // else generate new texture
			// Without a pregenerated image, the avatar texture is built from the player data,
			// which by now holds the new skin colour.
			ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_avatar = GenerateAvatarTexNew (ui.popupPlayerTable [playertableIndex].players [selectedRow2]);
		}
		// update avatar image
		GameObject.Find (widgetpath + "/AvatarImage").GetComponent<RectTransform> ().gameObject.GetComponent<Image> ().sprite = Sprite.Create (ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_avatar, new Rect (0.0f, 0.0f, ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_avatar.width, ui.popupPlayerTable [playertableIndex].players [selectedRow2].player_avatar.height), new Vector2 (0.5f, 0.5f));
	}

	/// <summary>
	/// Recalculates the selected player's overall rating, stores it on the player, and shows it
	/// both as a whole-number label and as a radial fill.
	/// </summary>
	public void updateCustPlayerOvrImage ()
	{


		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		// The player is passed by ref, so calcPlayerOVR works on the table entry itself; its
		// return value is then stored in ovr.
		ui.popupPlayerTable [playertableIndex].players [selectedRow].ovr = calcPlayerOVR (ref ui.popupPlayerTable [playertableIndex].players [selectedRow]);
		GameObject.Find (widgetpath + "/OvrBgImage/ValueText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ui.popupPlayerTable [playertableIndex].players [selectedRow].ovr.ToString ("F0");
		// The rating is treated as a 0 to 100 scale for the fill, e.g. an ovr of 75 gives a
		// fillAmount of 0.75. Unity clamps fillAmount to 0 to 1.
		GameObject.Find (widgetpath + "/OvrBgImage/FillImage").GetComponent<RectTransform> ().gameObject.GetComponent<Image> ().fillAmount = ui.popupPlayerTable [playertableIndex].players [selectedRow].ovr / 100f;
	}

	
	/// <summary>
	/// Steps the selected player's age by deltaToggle within 18 to 45, keeps the retirement age
	/// above the age, updates the label and refreshes the overall rating.
	/// </summary>
	public void custPlayerAgeToggleClicked (int deltaToggle)
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		
		ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age + deltaToggle;
		// The upper bound is checked first and the lower bound second, so the result always lands
		// inside 18 to 45 whatever the delta, e.g. 44 + 3 = 47 becomes 45.
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age > 45) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age = 45;
		}
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age < 18) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age = 18;
		}
		// Keeps the retirement age strictly greater than the age: a player aged 35 with
		// reitrementAge 35 gets a reitrementAge of 36. The retirement age is raised here but never
		// lowered.
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age >= ui.popupPlayerTable [playertableIndex].players [selectedRow].reitrementAge) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].reitrementAge = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age + 1;
		}

		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		// Only the age label is updated here; the retirement age has no widget in this handler.
		GameObject.Find (widgetpath + "/AgeToggleText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.age.ToString ();
		updateCustPlayerOvrImage ();
	}
	
	/// <summary>
	/// Cycles the selected player's preferred position through the rows of the "preferredpositions"
	/// data table, wrapping at both ends, and shows the localised name.
	/// </summary>
	public void custPlayerPrePosToggleClicked (int deltaToggle)
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}

		// Find the prefered position table
		int postableIndex = -1;
		// Looks up the positions table by name; it is expected to exist, since postableIndex
		// otherwise stays -1.
		for (int c = 0; c < ui.popupDataTable.Length; c++) {
			if (ui.popupDataTable [c].name == "preferredpositions") {
				postableIndex = c;
				break;
			}
		}
		// Get selected row
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;

		// Make sure the selected row item is same as the value we will change, if not find that item in the list of options and make the selected row that row
		if (ui.popupDataTable [postableIndex].dataRow [ui.popupDataTable [postableIndex].selectedRow].intdata [0] != ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].prefposID) {
			// The table's selected row can be left pointing at a different position than the
			// player's prefposID, for example after another player was edited. This search resyncs
			// it by matching intdata[0], the position ID, against prefposID before the step is
			// applied.
			bool found = false;
			for (int c = 0; c < ui.popupDataTable [postableIndex].dataRow.Length; c++) {
				if (ui.popupDataTable [postableIndex].dataRow [c].intdata [0] == ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].prefposID) {
					ui.popupDataTable [postableIndex].selectedRow = c;
					found = true;
					break;
				}
			}
			// if not found then force it to the first row, and update the value to reflect this
			if (!found) {
				// If the player's prefposID matches no row, both the table and the player are
				// reset to the first row, and the toggle then steps from there.
				ui.popupDataTable [postableIndex].selectedRow = 0;
				ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].prefposID = ui.popupDataTable [postableIndex].dataRow [ui.popupDataTable [postableIndex].selectedRow].intdata [0];
			}
		}

		// Change the selected value to reflect the toggle direction given
		ui.popupDataTable [postableIndex].selectedRow = ui.popupDataTable [postableIndex].selectedRow + deltaToggle;

		// Wrap around at either end of the list
		if (ui.popupDataTable [postableIndex].selectedRow < 0) {
			// Wraps to the last row: with numrows 5, stepping back from row 0 gives -1, which
			// becomes 4.
			ui.popupDataTable [postableIndex].selectedRow = ui.popupDataTable [postableIndex].numrows - 1;
		}
		// Wraps to the first row: with numrows 5, stepping forward from row 4 gives 5, which
		// becomes 0. A delta larger than 1 is not reduced modulo numrows.
		if (ui.popupDataTable [postableIndex].selectedRow > ui.popupDataTable [postableIndex].numrows - 1) {
			ui.popupDataTable [postableIndex].selectedRow = 0;
		}

		// Apply it to the player
		ui.popupPlayerTable [playertableIndex].players [ui.popupPlayerTable [playertableIndex].selectedRow].prefposID = ui.popupDataTable [postableIndex].dataRow [ui.popupDataTable [postableIndex].selectedRow].intdata [0];

		// Find the new text
		string selectedRowText = string.Empty;
		// Finds the label by ID instead of taking the selected row's text directly. The result is
		// the same row, since prefposID was just copied from it; the text stays empty if no row
		// matches.
		for (int c = 0; c < ui.popupDataTable [postableIndex].dataRow.Length; c++) {
			if (ui.popupDataTable [postableIndex].dataRow [c].intdata [0] == ui.popupPlayerTable [playertableIndex].players [selectedRow].prefposID) {
				selectedRowText = ui.popupDataTable [postableIndex].dataRow [c].stringdata [0];
				break;
			}
		}

		// Update widget
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		// stringdata[0] acts as a key passed through getLocalisedString, rather than being
		// displayed as it is.
		GameObject.Find (widgetpath + "/PrefPosToggleText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = getLocalisedString (selectedRowText);
		
		// Update ovr
		updateCustPlayerOvrImage ();

	}
	
	/// <summary>
	/// Steps the selected player's height by deltaToggle, clamped to 155 to 220, shows it as whole
	/// centimetres and refreshes the overall rating.
	/// </summary>
	public void custPlayerHeightToggleClicked (int deltaToggle)
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		
		ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height + deltaToggle;
		// Worked case: a height of 218 with a delta of +5 gives 223, which is cut to 220, and the
		// label reads "220 cm".
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height > 220) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height = 220;
		}
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height < 155) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height = 155;
		}

		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		// "F0" drops the fraction for display only, e.g. a stored 182.4 is shown as "182 cm".
		GameObject.Find (widgetpath + "/HeightToggleText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.height.ToString ("F0") + " cm";

		updateCustPlayerOvrImage ();
	}

	/// <summary>
	/// Steps the selected player's weight by deltaToggle, clamped to 60 to 170, shows it as whole
	/// kilograms and refreshes the overall rating.
	/// </summary>
	public void custPlayerWeightToggleClicked (int deltaToggle)
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		
		ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight + deltaToggle;
		// Worked case: a weight of 62 with a delta of -5 gives 57, which is raised to 60, and the
		// label reads "60 kg".
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight > 170) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight = 170;
		}
		if (ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight < 60) {
			ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight = 60;
		}

		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		GameObject.Find (widgetpath + "/WeightToggleText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ui.popupPlayerTable [playertableIndex].players [selectedRow].attributes.weight.ToString ("F0") + " kg";

		updateCustPlayerOvrImage ();
	}
	
	/// <summary>
	/// Copies the first-name input field into the selected player. The text is stored exactly as
	/// typed, including an empty string, and the overall rating is not touched.
	/// </summary>
	public void custPlayerFirstNameChanged ()
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;
		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		// The whole field is reread on each change, so the stored name always mirrors the field's
		// current text.
		ui.popupPlayerTable [playertableIndex].players [selectedRow].firstname = GameObject.Find (widgetpath + "/FirstNameInputField").GetComponent<RectTransform> ().gameObject.GetComponent<InputField> ().text;

	}
	
	/// <summary>
	/// Copies the last-name input field into the selected player, with the same as-typed rules as
	/// the first-name handler.
	/// </summary>
	public void custPlayerLastNameChanged ()
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		int selectedRow = ui.popupPlayerTable [playertableIndex].selectedRow;

		string widgetpath = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";
		ui.popupPlayerTable [playertableIndex].players [selectedRow].lastname = GameObject.Find (widgetpath + "/LastNameInputField").GetComponent<RectTransform> ().gameObject.GetComponent<InputField> ().text;
	}

	/// <summary>
	/// Team tab button; it rebuilds the team panel in full.
	/// </summary>
	public void custTeamTabClicked ()
	{
		popoulateCustTeam ();
	}

	/// <summary>
	/// Players tab button; it delegates entirely to populateCustPlayers.
	/// </summary>
	public void custPlayersTabClicked ()
	{
		populateCustPlayers ();
	}
	
	/// <summary>
	/// Opens the selected-player panel for the player at playerIndex in the "displayplayers" table.
	/// </summary>
	public void custSelectedPlayerTabClicked (int playerIndex)
	{
		// Find the player table
		int playertableIndex = -1;
		for (int c = 0; c < ui.popupPlayerTable.Length; c++) {
			if (ui.popupPlayerTable [c].name == "displayplayers") {
				playertableIndex = c;
				break;
			}
		}
		// The row is stored before the panel is populated, because every handler in this file
		// reads selectedRow to decide which player to edit. playerIndex is not range-checked here.
		ui.popupPlayerTable [playertableIndex].selectedRow = playerIndex;
		populateCustSelectedPlayer ();
	}

	/// <summary>
	/// Shows only the team panel and fills it with the selected team's name, badge image and
	/// localised colour picker captions, then flags the 3D textures for an update.
	/// </summary>
	public void popoulateCustTeam ()
	{
		// turn off all tabs, since we only want one on at a time
		GameObject.Find ("UI/Canvas2/CustomisationPopup/TeamsImage").SetActive (false);
		// All three panels are hidden first and one is shown afterwards, so whichever panel was
		// open before, exactly one ends up visible.
		GameObject.Find ("UI/Canvas2/CustomisationPopup/PlayersImage").SetActive (false);
		GameObject.Find ("UI/Canvas2/CustomisationPopup/SelectedPlayerImage").SetActive (false);
        
		// Turn the team on
		string widgetpath = "UI/Canvas2/CustomisationPopup/TeamsImage";
		// Re-enabled before any widget under it is searched for. GameObject.Find does not return
		// inactive objects, so the lookups below depend on this order.
		GameObject.Find (widgetpath).SetActive (true);

		// team name
        // Find the team Table
		int teamtableIndex = 0;
		// Unlike the player table lookups, this index starts at 0, so a missing "displayteams"
		// table falls back to the first data table instead of an index of -1.
		for (int c = 0; c < ui.popupDataTable.Length; c++) {
			if (ui.popupDataTable [c].name == "displayteams") {
				teamtableIndex = c;
				break;
			}
		} 
        // Get selected row
        int selectedRow = ui.popupDataTable[teamtableIndex].selectedRow;

		// The team name shown is stringdata[0] and stringdata[1] joined with a space.
		GameObject.Find (widgetpath + "/TeamNameText").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = ui.popupDataTable [teamtableIndex].dataRow[selectedRow].stringdata [0] + " " + ui.popupDataTable [teamtableIndex].dataRow[selectedRow].stringdata [1];
		int imageIndex = 0;
		// Prefers the second texture and falls back to the first when the second is null. Index 0
		// itself is not checked.
		if (ui.popupDataTable [teamtableIndex].dataRow [selectedRow].textures [1] != null) {
			imageIndex = 1;
		}
		// The sprite covers the whole texture with a centred pivot, so images of any size display
		// without cropping.
		GameObject.Find (widgetpath + "/TeamImage").GetComponent<RectTransform> ().gameObject.GetComponent<Image> ().sprite = Sprite.Create (ui.popupDataTable [teamtableIndex].dataRow [selectedRow].textures [imageIndex], new Rect (0.0f, 0.0f, ui.popupDataTable [teamtableIndex].dataRow [selectedRow].textures [imageIndex].width, ui.popupDataTable [teamtableIndex].dataRow [selectedRow].textures [imageIndex].height), new Vector2 (0.5f, 0.5f));
		
		// Called with 0 each time the team panel is filled, so the panel always opens in that
		// toggle state.
		updateCustHomeAwayToggle (0);

		// The captions are set on every populate, so they follow the current language each time
		// the panel opens.
		GameObject.Find (widgetpath + "/ColorPicker1RawImage/Text").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = getLocalisedString ("Primary");
		GameObject.Find (widgetpath + "/ColorPicker2RawImage/Text").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = getLocalisedString ("Secondary");
		GameObject.Find (widgetpath + "/ColorPicker3RawImage/Text").GetComponent<RectTransform> ().gameObject.GetComponent<Text> ().text = getLocalisedString ("Tertiary");
		// Shared flag on ui; this method only sets it to true and never clears it.
		ui.popupUpdate3DTextures = true;
	}
}

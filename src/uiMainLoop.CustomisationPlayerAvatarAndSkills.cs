/*
 * Backs the player customisation popup: it edits the selected player's appearance through sixteen
 * stepped toggles and edits the player's skill attributes through sliders. Every method first
 * searches ui.popupPlayerTable for the entry named "displayplayers" and then works on the player
 * at that table's selectedRow, so that table's selection is the state they all share.
 * updateCustAvatarToggles changes at most one appearance field, clamps every field into its range,
 * rewrites all the toggle texts and rebuilds the avatar sprite. Each slider handler clamps the
 * slider to a lower bound, stores the value on the player's attributes, shows it rounded and then
 * calls updateCustPlayerOvrImage.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// toggleNumber picks which field (1 to 16) gets deltaToggle added, and every other field is
    /// still clamped and redisplayed. So a call with deltaToggle 0, or with a toggleNumber that
    /// matches no block, only normalises the player's appearance and refreshes the popup.
    /// </summary>
    public void updateCustAvatarToggles(int toggleNumber, int deltaToggle)
    {
        // Precondition: a table named "displayplayers" must exist; if none does, dtNo stays -1 and
        // the first index with it throws IndexOutOfRangeException.
        int dtNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                dtNo = i;
                break;
            }
        }

        // GameObject.Find only returns active objects, so the popup and its toggle children must
        // be active when this runs or the GetComponent calls below fail on null.
        string gobjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";

        // toggle 1
        int toggleValue = 1;
        // Skin colour runs from 1 to maxToggle. The clamp below holds even when the field was not
        // toggled, so a stored 0 or 7 is pulled back to 1 or 4 on any call.
        int maxToggle = 4;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor + deltaToggle;
        }
        // The lower clamp comes before the upper one; with maxToggle at least 1 the result always
        // ends up in 1..maxToggle.
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor = maxToggle; }
        string skinColourLabel = getLocalisedString("Skin colour");
        // The value text has the form "current/max", for example skin colour 3 shows "3/4".
        string skinColourValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor.ToString() + "/" + maxToggle.ToString();

        // toggle 2
        toggleValue = 2;
        // The base range depends on the skin colour clamped just above, so this block must stay
        // after the skin colour block. Skin colour is already 1 to 4 here, so one of the four
        // checks below always replaces this starting 2: skin 2 gives 3 bases, every other skin
        // gives 4.
        maxToggle = 2;
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor == 1) { maxToggle = 4; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor == 2) { maxToggle = 3; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor == 3) { maxToggle = 4; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.skinColor == 4) { maxToggle = 4; }
        if (toggleValue == toggleNumber)
        {
            // Changing skin colour can shrink this range: with baseNum 4, stepping skin from 1 to
            // 2 makes maxToggle 3, and the clamp below lowers baseNum to 3 even though toggle 1
            // was the one pressed.
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum = maxToggle; }
        string baseLabel = getLocalisedString("Base");
        string baseValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.baseNum.ToString() + "/" + maxToggle.ToString();

        // toggle 3
        toggleValue = 3;
        // Face offers two choices, 1 and 2.
        maxToggle = 2;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face = maxToggle; }
        string faceLabel = getLocalisedString("Face");
        string faceValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.face.ToString() + "/" + maxToggle.ToString();

        // toggle 4
        toggleValue = 4;
        // Lips range from 1 to 18, the widest of the 1-based toggles.
        maxToggle = 18;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips = maxToggle; }
        string lipsLabel = getLocalisedString("Lips");
        string lipsValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.lips.ToString() + "/" + maxToggle.ToString();

        // toggle 5
        toggleValue = 5;
        // Ears and eye colour (next block) each offer three choices.
        maxToggle = 3;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears = maxToggle; }
        string earsLabel = getLocalisedString("Ears");
        string earsValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.ears.ToString() + "/" + maxToggle.ToString();

        // toggle 6
        toggleValue = 6;
        maxToggle = 3;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor = maxToggle; }
        string eyeColourLabel = getLocalisedString("Eye colour");
        string eyeColourValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyeColor.ToString() + "/" + maxToggle.ToString();

        // toggle 7
        toggleValue = 7;
        // Eyes, eyebrows and nose each run from 1 to 6 with the same clamp-then-display pattern.
        maxToggle = 6;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes = maxToggle; }
        string eyesLabel = getLocalisedString("Eyes");
        string eyesValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyes.ToString() + "/" + maxToggle.ToString();

        // toggle 8
        toggleValue = 8;
        maxToggle = 6;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows = maxToggle; }
        string eyebrowsLabel = getLocalisedString("Eyebrows");
        string eyebrowsValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.eyebrows.ToString() + "/" + maxToggle.ToString();

        // toggle 9
        toggleValue = 9;
        maxToggle = 6;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose = maxToggle; }
        string noseLabel = getLocalisedString("Nose");
        string noseValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.nose.ToString() + "/" + maxToggle.ToString();

        // toggle 10
        toggleValue = 10;
        // Hair colour offers four choices, 1 to 4.
        maxToggle = 4;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor < 1) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor = 1; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor = maxToggle; }
        string hairColourLabel = getLocalisedString("Hair colour");
        string hairColourValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hairColor.ToString() + "/" + maxToggle.ToString();

        // toggle 11
        maxToggle = 12;
        // Hair style is shown as one 1..12 scale built from two fields: hasHair 0 covers positions
        // 1 to 4 (hair itself), hasHair 1 covers positions 5 to 12 (hair plus 4).
        int minToggle = 1;
        // setup initial toggle value
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hasHair == 0)
        {
            // With hasHair 0 and hair 3 the combined position is 3.
            toggleValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hair;
        }
        else
        {
            // With hasHair 1 and hair 2 the combined position is 6.
            toggleValue = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hair + 4;
        }

        // Tested against the literal 11 because toggleValue is being reused to hold the combined
        // hair position rather than the toggle number.
        if (toggleNumber == 11)
        {
            toggleValue += deltaToggle;
        }
        // Clamping happens on the combined position, so stepping up from 12 stays at 12 and
        // stepping down from 1 stays at 1.
        if (toggleValue < minToggle) { toggleValue = minToggle; }
        if (toggleValue > maxToggle) { toggleValue = maxToggle; }
        string hairStyleLabel = getLocalisedString("Hair style");
        // The display uses the combined position, for example hasHair 1 with hair 8 shows "12/12".
        string hairStyleValue = toggleValue.ToString() + "/" + maxToggle.ToString();
        // The combined position is split back into the two fields. Stepping up from 4 gives 5,
        // which sets hasHair 1 and hair 1; stepping down from 5 gives 4, which sets hasHair 0 and
        // hair 4.
        if (toggleValue <= 4)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hasHair = 0;
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hair = toggleValue;
        }
        else
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hasHair = 1;
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.hair = toggleValue - 4;
        }

        // toggle 12
        toggleValue = 12;
        // Stubble, and beard below, are 0-based: stubble is stored as 0 to 3.
        maxToggle = 3;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble < 0) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble = 0; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble = maxToggle; }
        string stubbleLabel = getLocalisedString("Stubble");
        // One is added to both sides for display, so stored stubble 0 shows "1/4" and 3 shows
        // "4/4".
        string stubbleValue = (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.stubble + 1).ToString() + "/" + (maxToggle + 1).ToString();

        // toggle 13
        toggleValue = 13;
        // Beard is stored 0 to 6 and shown 1 to 7, for example stored 2 shows "3/7".
        maxToggle = 6;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard < 0) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard = 0; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard = maxToggle; }
        string beardLabel = getLocalisedString("beard");
        string beardValue = (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.beard + 1).ToString() + "/" + (maxToggle + 1).ToString();

        // toggle 14
        toggleValue = 14;
        // Head gear, leg tape and wrist tape are 0/1 switches. A step of +1 or -1 moves between
        // the two, and larger steps are clamped to the same two values.
        maxToggle = 1;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear < 0) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear = 0; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear = maxToggle; }
        string headGearLabel = getLocalisedString("Head gear");
        // Only the label goes through getLocalisedString; the "No"/"Yes" values are set as literal
        // text.
        string headGearValue = "No";
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.headgear == 1)
        {
            headGearValue = "Yes";
        }

        // toggle 15
        toggleValue = _NEW_FRAN_DEFAULT_HALF_LENGTH;
        // This block only runs its increment when toggleNumber equals
        // _NEW_FRAN_DEFAULT_HALF_LENGTH, the value assigned to toggleValue just above. It is
        // clamped to 0..1 like the other switches either way.
        maxToggle = 1;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape < 0) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape = 0; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape = maxToggle; }
        string legTapeLabel = getLocalisedString("Leg tape");
        string legTapeValue = "No";
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.legtape == 1)
        {
            legTapeValue = "Yes";
        }

        // toggle 16
        toggleValue = 16;
        // Wrist tape follows the same 0/1 switch pattern as leg tape.
        maxToggle = 1;
        if (toggleValue == toggleNumber)
        {
            ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape = ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape + deltaToggle;
        }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape < 0) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape = 0; }
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape > maxToggle) { ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape = maxToggle; }
        string wristTapeLabel = getLocalisedString("Wrist tape");
        string wristTapeValue = "No";
        if (ui.popupPlayerTable[dtNo].players[ui.popupPlayerTable[dtNo].selectedRow].appearance.wristtape == 1)
        {
            wristTapeValue = "Yes";
        }



        // sync UI
        GameObject.Find(gobjName + "/avatarToggle1/LabelText").GetComponent<Text>().text = skinColourLabel;
        // Each toggle object carries the value Text itself, while its LabelText child carries the
        // localised name; label and value are written in pairs for toggles 1 to 16.
        GameObject.Find(gobjName + "/avatarToggle1").GetComponent<Text>().text = skinColourValue;
        GameObject.Find(gobjName + "/avatarToggle2/LabelText").GetComponent<Text>().text = baseLabel;
        GameObject.Find(gobjName + "/avatarToggle2").GetComponent<Text>().text = baseValue;
        GameObject.Find(gobjName + "/avatarToggle3/LabelText").GetComponent<Text>().text = faceLabel;
        GameObject.Find(gobjName + "/avatarToggle3").GetComponent<Text>().text = faceValue;
        GameObject.Find(gobjName + "/avatarToggle4/LabelText").GetComponent<Text>().text = lipsLabel;
        GameObject.Find(gobjName + "/avatarToggle4").GetComponent<Text>().text = lipsValue;
        GameObject.Find(gobjName + "/avatarToggle5/LabelText").GetComponent<Text>().text = earsLabel;
        GameObject.Find(gobjName + "/avatarToggle5").GetComponent<Text>().text = earsValue;
        GameObject.Find(gobjName + "/avatarToggle6/LabelText").GetComponent<Text>().text = eyeColourLabel;
        GameObject.Find(gobjName + "/avatarToggle6").GetComponent<Text>().text = eyeColourValue;
        GameObject.Find(gobjName + "/avatarToggle7/LabelText").GetComponent<Text>().text = eyesLabel;
        GameObject.Find(gobjName + "/avatarToggle7").GetComponent<Text>().text = eyesValue;
        GameObject.Find(gobjName + "/avatarToggle8/LabelText").GetComponent<Text>().text = eyebrowsLabel;
        GameObject.Find(gobjName + "/avatarToggle8").GetComponent<Text>().text = eyebrowsValue;
        GameObject.Find(gobjName + "/avatarToggle9/LabelText").GetComponent<Text>().text = noseLabel;
        GameObject.Find(gobjName + "/avatarToggle9").GetComponent<Text>().text = noseValue;
        GameObject.Find(gobjName + "/avatarToggle10/LabelText").GetComponent<Text>().text = hairColourLabel;
        GameObject.Find(gobjName + "/avatarToggle10").GetComponent<Text>().text = hairColourValue;
        GameObject.Find(gobjName + "/avatarToggle11/LabelText").GetComponent<Text>().text = hairStyleLabel;
        GameObject.Find(gobjName + "/avatarToggle11").GetComponent<Text>().text = hairStyleValue;
        GameObject.Find(gobjName + "/avatarToggle12/LabelText").GetComponent<Text>().text = stubbleLabel;
        GameObject.Find(gobjName + "/avatarToggle12").GetComponent<Text>().text = stubbleValue;
        GameObject.Find(gobjName + "/avatarToggle13/LabelText").GetComponent<Text>().text = beardLabel;
        GameObject.Find(gobjName + "/avatarToggle13").GetComponent<Text>().text = beardValue;
        GameObject.Find(gobjName + "/avatarToggle14/LabelText").GetComponent<Text>().text = headGearLabel;
        GameObject.Find(gobjName + "/avatarToggle14").GetComponent<Text>().text = headGearValue;
        GameObject.Find(gobjName + "/avatarToggle15/LabelText").GetComponent<Text>().text = legTapeLabel;
        GameObject.Find(gobjName + "/avatarToggle15").GetComponent<Text>().text = legTapeValue;
        GameObject.Find(gobjName + "/avatarToggle16/LabelText").GetComponent<Text>().text = wristTapeLabel;
        GameObject.Find(gobjName + "/avatarToggle16").GetComponent<Text>().text = wristTapeValue;

        // generate avatar img
        int N = ui.popupPlayerTable[dtNo].selectedRow;
        // A stored image under playerimages/150x150 named by player_image_file takes precedence.
        // When one loads, the appearance fields edited above do not change the picture shown.
        if (Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[dtNo].players[N].player_image_file) != null)
        {
            // Resources.Load is called a second time here to fetch the same asset, and `as
            // Texture2D` keeps it only if the asset is a texture.
            ui.popupPlayerTable[dtNo].players[N].player_avatar = Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[dtNo].players[N].player_image_file) as Texture2D;
        }
        else
        {
            // Without a stored image the avatar is built from the appearance fields just clamped,
            // so the edits made in this call show up at once.
            ui.popupPlayerTable[dtNo].players[N].player_avatar = GenerateAvatarTexNew(ui.popupPlayerTable[dtNo].players[N]);
        }
        // The sprite covers the whole texture, from (0,0) to its width and height, with its pivot
        // at the centre (0.5, 0.5).
        GameObject.Find(gobjName + "/AvatarImage").GetComponent<Image>().sprite = Sprite.Create(ui.popupPlayerTable[dtNo].players[N].player_avatar, new Rect(0f, 0f, ui.popupPlayerTable[dtNo].players[N].player_avatar.width, ui.popupPlayerTable[dtNo].players[N].player_avatar.height), new Vector2(0.5f, 0.5f));
    }

    /// <summary>
    /// Leadership slider handler. It and the six handlers after it share the same steps and differ
    /// only in the slider path and the attribute field they write.
    /// </summary>
    public void custPlayerLeadershipValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/LeadershipSlider";
        // The lower bound for every skill slider is the constant
        // _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT, read as a float.
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        // Same lookup as in updateCustAvatarToggles; the same "displayplayers" precondition
        // applies.
        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        // N is read once here, so the slider value is stored on whichever player is selected at
        // the time of the call.
        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        // Only a lower limit is enforced here; any upper limit comes from the slider component's
        // own range.
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        // Writing the clamped value back keeps the slider handle from resting below the bound, so
        // the handle and the stored attribute agree.
        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        // The attribute keeps the full float; only the text below is rounded.
        ui.popupPlayerTable[DTNo].players[N].attributes.leadership = newSlidervalue;

        // "F0" rounds to a whole number for display, for example 72.6 shows as "73" while 72.6
        // stays stored.
        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.leadership.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();
    }

    /// <summary>
    /// Offloads slider handler; it writes attributes.offloads and otherwise matches the leadership
    /// handler step for step.
    /// </summary>
    public void custPlayerOffloadsValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/OffloadsSlider";
        // Same lower bound as every other skill slider, so a change to that constant moves all
        // seven together.
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        // A slider value below the bound is raised to the bound before anything is stored.
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        ui.popupPlayerTable[DTNo].players[N].attributes.offloads = newSlidervalue;

        // The ValueText child of the slider shows the rounded value.
        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.offloads.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();
    }

    /// <summary>
    /// Finesse slider handler; it writes attributes.finesse using the same clamp, store, display
    /// and refresh order.
    /// </summary>
    public void custPlayerFinesseValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/FinesseSlider";
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        ui.popupPlayerTable[DTNo].players[N].attributes.finesse = newSlidervalue;

        // The text is taken from the stored attribute, not from the slider, so it reflects the
        // clamped value.
        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.finesse.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();
    }

    /// <summary>
    /// Goal kicking slider handler; it writes attributes.goalkicking.
    /// </summary>
    public void custPlayerGoalKickingValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/GoalKickingSlider";
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        ui.popupPlayerTable[DTNo].players[N].attributes.goalkicking = newSlidervalue;

        // The goal kicking value is displayed rounded to a whole number, like every other skill.
        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.goalkicking.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();

    }

    /// <summary>
    /// Kicking slider handler; it writes attributes.kicking.
    /// </summary>
    public void custPlayerKickingValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/KickingSlider";
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        // The kicking value is raised to the shared lower bound when the slider is below it.
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        ui.popupPlayerTable[DTNo].players[N].attributes.kicking = newSlidervalue;

        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.kicking.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();
    }

    /// <summary>
    /// Passing slider handler; it writes attributes.passing.
    /// </summary>
    public void custPlayerPassingValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/PassingSlider";
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        // The clamped value goes back onto the passing slider before it is stored.
        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        ui.popupPlayerTable[DTNo].players[N].attributes.passing = newSlidervalue;

        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.passing.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();
    }

    /// <summary>
    /// Scrum slider handler. It writes the attribute field named scrummaging, which differs from
    /// the slider's name.
    /// </summary>
    public void custPlayerScrumValueChanged()
    {
        string gObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage/ScrumSlider";
        float currMinValue = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

        int DTNo = -1;
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
            if (ui.popupPlayerTable[i].name == "displayplayers")
            {
                DTNo = i;
                break;
            }
        }

        int N = ui.popupPlayerTable[DTNo].selectedRow;

        // capture new slider value
        float newSlidervalue = GameObject.Find(gObjName).GetComponent<Slider>().value;
        if (newSlidervalue < currMinValue) { newSlidervalue = currMinValue; }

        GameObject.Find(gObjName).GetComponent<Slider>().value = newSlidervalue;

        // The player's scrummaging attribute is set before updateCustPlayerOvrImage is called, as
        // in each handler.
        ui.popupPlayerTable[DTNo].players[N].attributes.scrummaging = newSlidervalue;

        // The scrum value text is filled from the stored scrummaging attribute, rounded with "F0".
        GameObject.Find(gObjName + "/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[DTNo].players[N].attributes.scrummaging.ToString("F0");

        // update overall slider
        updateCustPlayerOvrImage();
    }
}

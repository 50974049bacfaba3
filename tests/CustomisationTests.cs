/*
 * Tests of roster customisation, driven from the main menu by text commands sent to a GameRunner
 * on a fresh copy of the game data. Each test checks the result in two places: in the screen dump,
 * whose lines read object path, colon, text; and by SQL on the GameDB files the game writes under
 * custdata. The first test customises a new copy of the base roster and carries it into a new
 * game. The second checks that a roster which is not a default one is either edited in place or
 * copied.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CustomisationTests
{
	const string Popup = "UI/Canvas2/CustomisationPopup";
	const string Player = Popup + "/SelectedPlayerImage";

	/// <summary>
	/// Runs the query and joins the first row's values with single spaces, so a COUNT gives "0" and
	/// a three-column select gives "2 95 7"; an empty result throws on the index.
	/// </summary>
	static string Row(string gameDB, string sql)
	{
		return string.Join(" ", ((ArrayList)NewGameTests.Query(gameDB, sql)[0]).Cast<object>());
	}

	// The list panel showing a roster; the lists run by folder creation time.
	static string PanelOf(GameRunner runner, string popup, string roster)
	{
		// The trailing newline makes the match cover the whole text, so "Roster01" cannot match
		// "Roster010". Escape is needed because names such as "default (English Premiership)" hold
		// parentheses. With no match the group value is an empty string, and the click path then
		// names no panel.
		return Regex.Match(runner.Run("screen"), popup + "/(Panel\\d+)/GameNameText: " + Regex.Escape(roster) + "\n").Groups[1].Value;
	}

	static Texture KitOnModel()
	{
		// Reads the texture on the second material of the model's Box01 mesh, where the kit is
		// applied.
		return GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().materials[1].mainTexture;
	}

	[Fact]
	public void ACustomisedCopyOfTheBaseRosterCarriesIntoANewGame()
	{
		string data = GameRunner.CopyData();
		string initgames = Path.Combine(data, "custdata", "initgames");
		// The base roster's database, queried after the save to show it was left untouched.
		string baseDB = Path.Combine(initgames, "default (English Premiership)", "GameDB");
		GameRunner runner = NewGameTests.StartAtMainMenu(data);
		runner.Run("call customiseFranClicked");
		runner.Run("frames 1");
		runner.Run("call newCustNextClicked");
		runner.Run("seconds 3");
		// With no roster picked, Next starts a new copy, and its title shows the name it was
		// given.
		Assert.Contains(Popup + "/TitlePanel/TableNameText: Customisation - Roster01\n", runner.Run("screen"));

		// the second team's home kit: jersey style 2, number style 2, black jersey from the picker
		runner.Run("call custTeamToggleClicked 1");
		runner.Run("frames 15");
		Assert.Contains(Popup + "/TeamsImage/TeamNameText: Bristol Pirates\n", runner.Run("screen"));
		Texture kitBefore = KitOnModel();
		runner.Run("call updateCustNumberStyleToggle 1");
		runner.Run("call updateCustJerseyStyleToggle 1");
		runner.Run("call custJerseyColorPickerClicked 1");
		runner.Run("frames 15");
		// NotSame shows a new kit texture was built rather than the old one redrawn; the 256 width
		// is the size of that built texture.
		Assert.NotSame(kitBefore, KitOnModel());
		Assert.Equal(256, KitOnModel().width);

		// its first player: a new first name, speed 95, the next hair style
		runner.Run("call custPlayersTabClicked");
		runner.Run("click " + Popup + "/PlayersImage/Scroll View/Viewport/Content/Panel1/PlayerImage1/EditButton");
		runner.Run("type " + Player + "/FirstNameInputField Zebedee");
		runner.Run("call custPlayerFirstNameChanged");
		runner.Run("slider " + Player + "/SpeedSlider 95");
		runner.Run("call custPlayerSpeedValueChanged");
		// The appearance is read before the toggle is changed, so hair is the style number one
		// past the current one. It uses the same hasHair * 4 + hair sum as the query below; for
		// example, hasHair 1 with hair 2 expects 7.
		playerAppearance look = runner.Game.ui.popupPlayerTable[0].players[runner.Game.ui.popupPlayerTable[0].selectedRow].appearance;
		int hair = look.hasHair * 4 + look.hair + 1;
		runner.Run("call updateCustAvatarToggles 11 1");
		string screen = runner.Run("screen");
		Assert.Contains(Player + "/SpeedSlider/ValueText: 95\n", screen);
		Assert.Contains(Player + "/avatarToggle11: " + hair + "/12\n", screen);
		Assert.Equal(150, GameObject.Find(Player + "/AvatarImage").GetComponent<Image>().sprite.texture.width);

		runner.Run("call custSaveClicked");
		runner.Run("seconds 8");
		Assert.Equal(uiMainLoop.uiState.mainMenu, runner.Game.ui.currState);
		Assert.False(runner.Game.ui.popupDialogueEnabled);
		// No Zebedee in the base roster means the edits went only into the Roster01 copy.
		Assert.Equal("0", Row(baseDB, "SELECT COUNT(*) FROM players WHERE firstname = 'Zebedee';"));

		// New Game from Roster01 with the same team
		runner = NewGameTests.StartAtMainMenu(data);
		runner.Run("call newFranClicked");
		runner.Run("frames 1");
		runner.Run("click UI/Canvas2/NewFranPopup/" + PanelOf(runner, "UI/Canvas2/NewFranPopup", "Roster01") + "/Button");
		runner.Run("call newFranNextClicked");
		runner.Run("seconds 6");
		runner.Run("click UI/Canvas2/TeamSelectPopup/Scroll View/Viewport/Content/Panel2/Button");
		runner.Run("call teamSelectNextClicked");
		runner.Run("frames 1");
		runner.Run("call NewGameSettingsNextClicked");
		// A NotImplementedException during the long wait is swallowed; the asserts after it decide
		// whether the test passes.
		try { runner.Run("seconds 80"); } catch (NotImplementedException) { }
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		// The trailing space after the first name matches the start of "Zebedee Surname" in the
		// top players list.
		Assert.Contains(runner.Run("screen").Split('\n'), l => l.Contains("/YourTeamTopPlayersPanel/") && l.Contains("PlayerNameText: Zebedee "));
		string game = Path.Combine(data, "custdata", "savegames", "Game01", "GameDB");
		Assert.Equal("2 95 " + hair, Row(game, "SELECT teamid, speed, hasHair * 4 + hair FROM players WHERE firstname = 'Zebedee';"));
		// Home kit (jerseynum 1) of team 2. Both style toggles at index 1 store style 2, and the
		// black picker colour stores 0 0 0.
		Assert.Equal("2 2 0 0 0", Row(game, "SELECT jerseyStyle, numberStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB FROM jerseys WHERE teamid = 2 AND jerseynum = 1;"));
	}

	// A roster that is not a default one is asked about: edit it in place, or copy it to the next free RosterNN.
	[Fact]
	public void ACustomRosterIsEditedInPlaceOrCopied()
	{
		string data = GameRunner.CopyData();
		string initgames = Path.Combine(data, "custdata", "initgames");
		// An images folder and a copy of the base GameDB are enough to make Roster01 appear as a
		// custom roster.
		Directory.CreateDirectory(Path.Combine(initgames, "Roster01", "images"));
		File.Copy(Path.Combine(initgames, "default (English Premiership)", "GameDB"), Path.Combine(initgames, "Roster01", "GameDB"));
		GameRunner runner = NewGameTests.StartAtMainMenu(data);
		// Edit runs first, so Roster01 is saved in place; Create New then needs the next free
		// name, Roster02.
		foreach (string choice in new[] { "DrawEditOrNewRosterPopup_editClicked", "DrawEditOrNewRosterPopup_createNewClicked" })
		{
			runner.Run("call customiseFranClicked");
			runner.Run("frames 1");
			runner.Run("click UI/Canvas2/NewCustPopup/" + PanelOf(runner, "UI/Canvas2/NewCustPopup", "Roster01") + "/Button");
			runner.Run("call newCustNextClicked");
			runner.Run("frames 1");
			Assert.Contains("UI/Canvas2/EditOrNewRosterPopup/RightButton/Text: Create New\n", runner.Run("screen"));
			runner.Run("call " + choice);
			runner.Run("seconds 3");
			// Both choices must end on the same popup before saving.
			Assert.Equal(9, runner.Game.ui.popupID);
			runner.Run("call custSaveClicked");
			runner.Run("seconds 8");
		}
		Assert.Equal("Roster02", runner.Game.ui.custRosterShortName);
		// Ordinal order puts upper-case R (0x52) before lower-case d (0x64), giving Roster01,
		// Roster02, default. A third folder would mean the edit had made a copy.
		Assert.Equal(new[] { "Roster01", "Roster02", "default (English Premiership)" }, Directory.GetDirectories(initgames).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
		Assert.True(File.Exists(Path.Combine(initgames, "Roster02", "GameDB")));
	}
}

/*
 * Tests the roster-sharing popup against a local HTTP server started for each test on its own
 * store, a new folder under the temp path. The game is pointed at that server through the
 * WWW_REDIRECT environment variable, which the constructor sets and Dispose clears before stopping
 * the server. Requests complete in real time, not game time, so the helpers run frames until a
 * status string on the UI reaches the awaited value. They fail the test once 30 seconds have
 * passed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Xunit;

// Popup 28 against the roster-sharing stand-in, started here on a free loopback port.
public class RosterSharingTests : IDisposable
{
	const string Popup = "UI/Canvas2/RosterSharingPopup/MainImage";
	const string Share = Popup + "/ShareImage";
	const string Import = Popup + "/ImportImage";
	const string List = Import + "/RosterListImage/Scroll View/Viewport/Content";

	readonly WebApplication server;
	readonly string serverUrl;

	public RosterSharingTests()
	{
		string store = Path.Combine(Path.GetTempPath(), "rostershare-" + Guid.NewGuid().ToString("N"));
		// Port 0 lets the server choose a free port. The real address can only be read from
		// server.Urls after Start, which is why the two lines come in that order.
		server = RosterShareServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--store", store, "--Logging:LogLevel:Default=Warning" });
		server.Start();
		serverUrl = server.Urls.First();
		Environment.SetEnvironmentVariable("WWW_REDIRECT", serverUrl);
	}

	public void Dispose()
	{
		// The variable is process-wide, so it is cleared before the server is disposed.
		Environment.SetEnvironmentVariable("WWW_REDIRECT", null);
		server.DisposeAsync().AsTask().Wait();
	}

	// Runs frames until the condition holds; the server answers in real time.
	static void Until(GameRunner runner, Func<bool> done)
	{
		// The condition is checked once more after the loop, so reaching the deadline fails the
		// assert. The 2 ms sleep gives the server time between frames.
		DateTime deadline = DateTime.UtcNow.AddSeconds(30);
		while (!done() && DateTime.UtcNow < deadline)
		{
			runner.Run("frames 1");
			Thread.Sleep(2);
		}
		Assert.True(done());
	}

	static GameRunner OpenSharing(string data)
	{
		GameRunner runner = NewGameTests.StartAtMainMenu(data);
		runner.Run("call rosterSharingClicked");
		runner.Run("frames 1");
		return runner;
	}

	static void Upload(GameRunner runner, string name, string creator, string description)
	{
		// Each field is typed and then its change handler is called. After the upload, the helper
		// waits for Success and then for the list, which refreshes after it, to be Populated.
		runner.Run("type " + Share + "/RosterNameInputField " + name);
		runner.Run("call rosterNameInputField_OnChange");
		runner.Run("type " + Share + "/RosterCreatorsInputField " + creator);
		runner.Run("call rosterCreatorInputField_OnChange");
		runner.Run("type " + Share + "/RosterDescriptionInputField " + description);
		runner.Run("call rosterDescriptionInputField_OnChange");
		runner.Run("call uploadRosterClicked");
		Until(runner, () => runner.Game.ui.uploadStatusString == "Success");
		Until(runner, () => runner.Game.ui.downloadTableDataStatusString == "Populated");
	}

	static void Search(GameRunner runner, string text)
	{
		runner.Run("type " + Import + "/SearchInputField " + text);
		runner.Run("call rosterSearchInputField_OnChange");
		runner.Run("call rosterSearchButtonClicked");
		runner.Run("frames 1");
		// Waits only until the table leaves Populating, so the caller can then check for either
		// Populated or NoResultsFound.
		Until(runner, () => runner.Game.ui.downloadTableDataStatusString != "Populating");
	}

	[Fact]
	public void UploadSearchImportAndStartANewGameFromIt()
	{
		string data = GameRunner.CopyData();
		GameRunner runner = OpenSharing(data);
		// A new store is empty, so the first listing ends in NoResultsFound.
		Until(runner, () => runner.Game.ui.downloadTableDataStatusString == "NoResultsFound");
		Assert.Contains("No results were found", runner.Run("screen"));

		Upload(runner, "Lions Tour", "Sam", "All the lions.");
		Assert.Contains(Share + "/UploadStatusText: Roster was successfully uploaded\n", runner.Run("screen"));

		Search(runner, "zebra");
		Assert.Equal("NoResultsFound", runner.Game.ui.downloadTableDataStatusString);
		Search(runner, "lions");
		string screen = runner.Run("screen");
		Assert.Contains(List + "/Panel1/NameText: Name: Lions Tour\n", screen);
		Assert.Contains(List + "/Panel1/CreatorText: Creator(s): Sam\n", screen);
		Assert.Contains(List + "/Panel1/DescriptionText: Description: All the lions.\n", screen);

		runner.Run("click " + List + "/Panel1/ImportButton");
		Until(runner, () => runner.Game.ui.downloadFileDataStatusString == "Success");
		runner.Run("frames 1");
		screen = runner.Run("screen");
		Assert.Contains("/ImportImage/DownloadFileMessageText: Roster was successfully imported as Roster01\n", screen);
		// and the share list offers it
		Assert.Contains(Share + "/RosterListImage/Scroll View/Viewport/Content/Panel2/Text: Roster01\n", screen);
		string initgames = Path.Combine(data, "custdata", "initgames");
		// The upload sent the base roster, so the imported Roster01 GameDB must match it byte for
		// byte.
		Assert.Equal(File.ReadAllBytes(Path.Combine(initgames, "default (English Premiership)", "GameDB")), File.ReadAllBytes(Path.Combine(initgames, "Roster01", "GameDB")));

		// New Game lists the imported roster after the base roster and starts from it
		runner = NewGameTests.StartAtMainMenu(data);
		runner.Run("call newFranClicked");
		runner.Run("frames 1");
		Assert.Contains("/NewFranPopup/Panel2/GameNameText: Roster01\n", runner.Run("screen"));
		runner.Run("click UI/Canvas2/NewFranPopup/Panel2/Button");
		runner.Run("call newFranNextClicked");
		runner.Run("seconds 6");
		runner.Run("click UI/Canvas2/TeamSelectPopup/Scroll View/Viewport/Content/Panel1/Button");
		runner.Run("call teamSelectNextClicked");
		runner.Run("frames 1");
		runner.Run("call NewGameSettingsNextClicked");
		// A NotImplementedException raised during this wait is caught, and the test goes on to
		// check the state and the roster path.
		try { runner.Run("seconds 80"); } catch (NotImplementedException) { }
		Assert.Equal(uiMainLoop.uiState.home, runner.Game.ui.currState);
		// initRosterPath ends with a slash, so the expected folder has one added before comparing
		// full paths.
		Assert.Equal(Path.Combine(initgames, "Roster01") + "/", Path.GetFullPath(runner.Game.ui.initRosterPath));
	}

	[Fact]
	public async Task TheListPagesTenRostersAtATime()
	{
		string db = Path.Combine(GameRunner.CopyData(), "custdata", "initgames", "default (English Premiership)", "GameDB");
		HttpClient client = new HttpClient();
		// Twelve uploads are posted straight to the server's upload endpoint, and each reply must
		// be exactly the no-error text.
		for (int i = 1; i <= 12; i++)
		{
			MultipartFormDataContent form = new MultipartFormDataContent();
			form.Add(new ByteArrayContent(File.ReadAllBytes(db)), "fileToUpload", "GameDB");
			form.Add(new StringContent("Seed " + i), "name");
			form.Add(new StringContent("Sam"), "creator");
			form.Add(new StringContent("d"), "description");
			HttpResponseMessage reply = await client.PostAsync(serverUrl + "/rostersharing3/upload.php", form);
			Assert.Equal("##No Error##", await reply.Content.ReadAsStringAsync());
		}
		GameRunner runner = OpenSharing(GameRunner.CopyData());
		Until(runner, () => runner.Game.ui.downloadTableDataStatusString == "Populated");
		string screen = runner.Run("screen");
		// 12 rosters at ten a page make two pages, newest first. Page 1 holds Seed 12 down to Seed
		// 3, and page 2 holds Seed 2 and Seed 1 in Panel1 and Panel2.
		Assert.Contains("/RosterListImage/PageNumText: Page 1/2\n", screen);
		Assert.Contains(List + "/Panel1/NameText: Name: Seed 12\n", screen);
		Assert.Contains(List + "/Panel10/NameText: Name: Seed 3\n", screen);

		runner.Run("call rosterImportPagePlusClicked");
		runner.Run("frames 1");
		Until(runner, () => runner.Game.ui.downloadTableDataStatusString == "Populated");
		screen = runner.Run("screen");
		Assert.Contains("/RosterListImage/PageNumText: Page 2/2\n", screen);
		Assert.Contains(List + "/Panel2/NameText: Name: Seed 1\n", screen);
		Assert.DoesNotContain(List + "/Panel3/NameText", screen);

		// no page past the last
		runner.Run("call rosterImportPagePlusClicked");
		// Plus on the last page starts no request, so the status stays Populated and the requested
		// page stays 2.
		Assert.Equal("Populated", runner.Game.ui.downloadTableDataStatusString);
		Assert.Equal(2, runner.Game.ui.downloadRequestedPageNum);

		runner.Run("call rosterImportPageMinusClicked");
		runner.Run("frames 1");
		Until(runner, () => runner.Game.ui.downloadTableDataStatusString == "Populated");
		Assert.Contains(List + "/Panel1/NameText: Name: Seed 12\n", runner.Run("screen"));

		// a search counts its own pages
		Search(runner, "Seed 1");
		// "Seed 1" matches Seed 1, 10, 11 and 12, four results that fit on one page.
		Assert.Contains("/RosterListImage/PageNumText: Page 1/1\n", runner.Run("screen"));
		Assert.Equal(4, runner.Game.ui.downloadTotResultMatchingSearch);
	}

	[Fact]
	public void AnUploadWithoutANameGoesUpAsNoName()
	{
		GameRunner runner = OpenSharing(GameRunner.CopyData());
		// Empty fields still upload, and the listing shows No name, Anon and No description
		// provided in their place.
		Upload(runner, "", "", "");
		Search(runner, "No name");
		string screen = runner.Run("screen");
		Assert.Contains(List + "/Panel1/NameText: Name: No name\n", screen);
		Assert.Contains(List + "/Panel1/CreatorText: Creator(s): Anon\n", screen);
		Assert.Contains(List + "/Panel1/DescriptionText: Description: No description provided\n", screen);
	}

	[Fact]
	public async Task AFileThatIsNoRosterIsRefusedAndNoServerFailsBoth()
	{
		string data = GameRunner.CopyData();
		// Overwriting the base GameDB with plain text makes the upload end in Corrupt, and its
		// message shows one frame later.
		File.WriteAllText(Path.Combine(data, "custdata", "initgames", "default (English Premiership)", "GameDB"), "not a roster");
		GameRunner runner = OpenSharing(data);
		runner.Run("call uploadRosterClicked");
		Until(runner, () => runner.Game.ui.uploadStatusString == "Corrupt");
		runner.Run("frames 1");
		Assert.Contains(Share + "/UploadStatusText: The Roster file is either corrupt or is not a valid Roster file\n", runner.Run("screen"));

		// With the server stopped, an upload and a search are both started and must end in Failed
		// and Error, and each shows its own failure message.
		await server.StopAsync();
		runner.Run("call uploadRosterClicked");
		runner.Run("call rosterSearchButtonClicked");
		runner.Run("frames 1");
		Until(runner, () => runner.Game.ui.uploadStatusString == "Failed" && runner.Game.ui.downloadTableDataStatusString == "Error");
		runner.Run("frames 1");
		string screen = runner.Run("screen");
		Assert.Contains(Share + "/UploadStatusText: Roster upload failed.", screen);
		Assert.Contains("/DownloadMessageImage/Text: Data could not be retrieved.", screen);
	}
}

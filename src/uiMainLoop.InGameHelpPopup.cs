/*
 * Builds and draws a modal "page help" popup with Unity's immediate-mode GUI. On the first call
 * after ui.initialisePopUp is set, it does a one-time setup. It lays out a fixed 950 by 350
 * rectangle centred on the design resolution and splits it into a 40-pixel header, a scrolling
 * body and a 40-pixel footer. It then writes one localised help text, chosen by
 * ui.popupHelpBlurbID, together with a hand-picked label height, into slot 0 of ui.popupDataTable.
 * Every call, including that first one, redraws the header, the stored text inside a scroll view,
 * and a footer with an Ok button that clears ui.popupDialogueEnabled. Anything that must last
 * between frames, such as geometry, scroll position and text, is kept on the shared ui object
 * rather than in locals.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public partial class uiMainLoop : MonoBehaviour 
{
/// <summary>
/// Works in two phases: a one-shot setup guarded by ui.initialisePopUp, then drawing code that runs
/// on every call. The setup stores all of its results in ui, so later calls skip every string build
/// and localisation lookup and only repaint. The GUI.* calls below are only valid while Unity is
/// running an OnGUI pass, so this method has to be reached from there. Content chosen during setup
/// stays fixed until the flag is raised again. A change of language or league while the popup is
/// open therefore does not show until the next initialisation.
/// </summary>
private void DrawInGameHelpPopUp()
{

/* standard popup screen */
if(ui.initialisePopUp == true)
	{
	// The flag is cleared before anything else, which makes this block run once per opening. If it
	// stayed true, every frame would rebuild the text and also reset ui.popupScrollViewVector to
	// zero further down. The body would then jump back to the top each frame and could never be
	// scrolled.
	ui.initialisePopUp = false;
	ui.popupIteration = 0;

	// The size is fixed in design units and is the same for every blurb. Long texts do not enlarge
	// the popup; they make the body scroll instead, through the content height set during drawing.
	ui.popupRect.width = 950.0f;
	ui.popupRect.height = 350.0f;
	// Centring subtracts half the popup size from half the design size. For example, with a design
	// width of 1920 and height of 1080: x = 960 - 475 = 485 and y = 540 - 175 = 365. The header,
	// body and footer rectangles below are all derived from this one rectangle, so moving or
	// resizing the popup only needs changes here.
	ui.popupRect.x = 0.5f*ui_design_width - 0.5f*ui.popupRect.width;
	ui.popupRect.y = 0.5f*ui_design_height - 0.5f*ui.popupRect.height;

	// These two heights are used twice: here to cut the viewport out of the popup, and during
	// drawing to size the header and footer bands. Because both uses read the same fields, the
	// bands and the scroll area stay flush when either value changes.
	ui.popupHeaderHeight = 40.0f;
	ui.popupFooterHeight = 40.0f;

	// The viewport starts as a copy of the popup, then moves down by the header height and loses
	// both band heights. With y = 365 it begins at 405 and is 350 - 40 - 40 = 270 tall. It
	// therefore ends at 675, exactly where the footer band starts (365 + 350 - 40).
	ui.popupViewPortRect = ui.popupRect;
	ui.popupViewPortRect.y = ui.popupViewPortRect.y + ui.popupHeaderHeight;
	ui.popupViewPortRect.height = ui.popupViewPortRect.height - ui.popupHeaderHeight - ui.popupFooterHeight;

	// The content rectangle starts as a copy of the viewport, so on the first frame its height is
	// still 270; drawing later replaces that height with the text height. Its width is reduced by
	// _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT, which keeps it narrower than the viewport.
	// GUI.BeginScrollView only shows a horizontal scrollbar when the content is wider than the
	// view, so with this width only vertical scrolling appears.
	ui.popupTotContentRect = ui.popupViewPortRect;
	ui.popupTotContentRect.width = ui.popupViewPortRect.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
	// The scroll position is reset on each initialisation, so a popup opened for another page
	// always starts at the top of its text.
	ui.popupScrollViewVector = Vector2.zero;

// getCompStructure turns ui.currLeagueID into an integer structure code. It is evaluated for every
// blurb, but only the home-page blurb (ID 1) reads it, to choose which competition description to
// append.
int compstructure = 0;
compstructure = getCompStructure(ui.currLeagueID);

// a stays 0 for the whole method, so slot 0 is the only table entry written. The drawing code
// reads ui.popupDataTable[0] directly rather than through a, so the two must be changed together
// if another slot is ever used.
int a = 0;

// Slot 0 is rebuilt as a single row with one string and one float. stringdata[0] holds the
// finished help text. floatdata[0] holds the pixel height given to the text label, which also sets
// the scrollable content height.
ui.popupDataTable[a].name = "popuphelp";
ui.popupDataTable[a].numrows = 1;
// A fresh row array replaces whatever the slot held before, so the text and height from a
// previously opened page are discarded and cannot leak into this one.
ui.popupDataTable[a].dataRow = new tableRow[ui.popupDataTable[a].numrows];
ui.popupDataTable[a].dataRow[0].stringdata = new string[1];
ui.popupDataTable[a].dataRow[0].floatdata = new float[1];
// These defaults are empty text and a height of 100. Any popupHelpBlurbID without a matching block
// below, such as 0 or 22, keeps them, and the popup opens with a blank body 100 pixels tall.
ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;
ui.popupDataTable[a].dataRow[0].floatdata[0] = 100.0f;

// Each blurb is a separate if rather than an else-if, but the ID holds a single value, so at most
// one block runs. Every block follows the same pattern: set the height, clear the text, build the
// text in a new StringBuilder, then store it. The height is not measured from the text. If a
// passage is made longer, its height value has to be raised by hand for the scroll area to cover
// it.
if(ui.popupHelpBlurbID == 1)
	{
	// 850 pixels is reserved for the home page. This covers the general paragraphs plus the
	// longest competition section appended below.
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 850.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	// A StringBuilder gathers the paragraphs into one buffer instead of creating a new string for
	// each concatenation. Because this runs only during setup, its cost is paid once per opening,
	// not per frame.
	StringBuilder TempString1 = new StringBuilder();
	// Each English paragraph is passed whole to getLocalisedString, and the "\n\n" separator is
	// appended outside that call. The separator is therefore never part of the localised text, and
	// there is always a blank line between paragraphs whatever the translation returns.
	TempString1.Append(getLocalisedString("HOME PAGE")+"\n\n");
	TempString1.Append(getLocalisedString("The home page is the hub of your franchise where you can view the standings, fixtures and matches for all rounds of the current season. Match simulation is also triggered from this page.")+"\n\n");
	TempString1.Append(getLocalisedString("Matches can be simulated as either full 3D our quick sims. 3D simulation takes the longer, but provides you with a full 80 match to watch. Sim time is approximately 4 minutes. You can request a 3D sim for any game you might want to watch simply by clicking the button next to that fixture. All 3D matches can be rewatched at any time during the season and are cleared at the end of the season. Quick Sims are much faster and typically take 20 to 30s. However, these provide the result only, and are not available for viewing.")+"\n\n");
	TempString1.Append(getLocalisedString("Simulating a match will result in all unplayed matches before it being automatically simulated as well.")+"\n\n");
	TempString1.Append(getLocalisedString("You can progress to the next round by clicking the advance round button which appears once all games for the current round have been simulated. It is at this point that wages are paid and offers for players will be made and considered/accepted. Play-offs will start after advancing the final regular season round of the competition. A playoff tree will appear and playoff games will be available for 3D or quick simulation.")+"\n\n");

	// Only structure codes 3, 4, 5, 6, 7 and 8 add a competition section. For any other code the
	// home page ends after the general paragraphs, with that paragraph's trailing "\n\n". The
	// conditions each test a single value, so at most one section is appended.
	if(compstructure == 4 || compstructure == 5) // Rugby Union Top 14 or Rugby Union Pro D2
		{	
		// Each section opens with the same localised heading, followed by paragraphs on fixtures,
		// playoffs, the points system and tie-breaks, in that order.
		TempString1.Append(getLocalisedString("Competition structure")+"\n\n");
		TempString1.Append(getLocalisedString("The competition features the Pro D2 and Top 14 from the French National League.")+"\n\n");
		
		TempString1.Append(getLocalisedString("The Top 14 features 14 teams playing 26 regular season rounds, with each team playing each other team home and away. The two lowest sides on the ladder at the end of the competition are relegated to the Pro D2 competition.")+"\n\n");
		TempString1.Append(getLocalisedString("The Pro D2 features 16 teams playing 30 regular season rounds, with each team playing each other team home and away. The end of season playoff winner and runner up are promoted to the Top 14 competition.")+"\n\n");
		
		// This paragraph describes playoff seeding for codes 4 and 5 only. The other structure
		// codes each carry their own seeding paragraphs.
		TempString1.Append(getLocalisedString("In both the Top 14 and Pro D2, the top 6 ranked sides, as determined by regular season competition points, participate in the playoffs. The quarter final round features matches between the teams ranked 3rd v 6th and 4th v 5th, with the 1st and 2nd ranked sides gaining automatic entry to the semi final round. In the semi final round the lowest ranked winner from the quarter final round plays against the 1st ranked side, with the remaining two teams making up the other semi final match. The grand final is contested between the two semi final winners.")+"\n\n");
		
		TempString1.Append(getLocalisedString("In both the Top 14 and Pro D2, 4 competition points are awarded for a win, 2 for a draw, and 0 for a loss. The winning side also receives a bonus competition point if it scores 3 or more tries than the other team. The losing side receives a bonus competition point if it only loses by 5 points or less.")+"\n\n");
		// The final sentence of each competition section has no trailing separator, so the stored
		// home-page text ends directly on the tie-break rule.
		TempString1.Append(getLocalisedString("All ties in standings are decided by wins, points differential (+/-), bonus points and then coin toss."));
		}

	// Structure code 7 describes a two-conference format with cross-conference derby fixtures. The
	// tie-break sentence here matches the other sections word for word.
	if(compstructure == 7)
		{	
		TempString1.Append(getLocalisedString("Competition structure")+"\n\n");
		TempString1.Append(getLocalisedString("Teams play each of the other teams in their conference twice (home and away) and each team from the opposite conference once (either home or away).")+"\n\n");
		TempString1.Append(getLocalisedString("In addition, each team plays two further derby fixtures against teams from the same nation, but in the opposite conference.")+"\n\n");
		TempString1.Append(getLocalisedString("The playoffs are be made up of the top three teams from each conference, with the conference winners gaining a direct bye to the semi finals, which they will host.")+"\n\n");
		TempString1.Append(getLocalisedString("The second and third placed teams from each conference will advance to the quarter finals, with each of the second placed teams hosting the game against the third placed team from the opposite conference.")+"\n\n");
		TempString1.Append(getLocalisedString("4 competition points are awarded for a win, 2 for a draw, and 0 for a loss. Bonus points can be earned so long as teams can either score four or more tries in a game and or lose by seven points or less.")+"\n\n");
		TempString1.Append(getLocalisedString("All ties in standings are decided by wins, points differential (+/-), bonus points and then coin toss."));
		}

	// Structure code 3 describes a single 12-team league with promotion and relegation. These
	// depend on whether higher or lower leagues exist, which this text only states in words.
	if(compstructure == 3)
		{	
		TempString1.Append(getLocalisedString("Competition structure")+"\n\n");
		TempString1.Append(getLocalisedString("12 teams play each other home and away over 22 rounds, with the top 4 participating in the playoffs.")+"\n\n");
		TempString1.Append(getLocalisedString("If a lower league exists, the team with the lowest competition points will be relegated. If a higher league exists, the playoff winner will be promoted.")+"\n\n");
		TempString1.Append(getLocalisedString("4 competition points are awarded for a win, 2 for a draw, and 0 for a loss. Bonus points can be earned so long as teams can either score four or more tries in a game and or lose by seven points or less.")+"\n\n");
		TempString1.Append(getLocalisedString("All ties in standings are decided by wins, points differential (+/-), bonus points and then coin toss."));
		}

	// Structure code 8 describes a three-conference format with eight playoff sides.
	if(compstructure == 8)
		{	
		TempString1.Append(getLocalisedString("Competition structure")+"\n\n");
		TempString1.Append(getLocalisedString("Each of the 15 teams will play 16 matches in their regular season. These 16 matches will include eight matches against teams in their own conference (home and away) and four matches against teams from each of the other Conferences (home or away).")+"\n\n");
		TempString1.Append(getLocalisedString("The playoffs are contested by 8 sides. The 3 conference winners and team with the next highest competition points that did not win a conference will host quarter finals.")+"\n\n");
		TempString1.Append(getLocalisedString("The remaining quarter final spots will be filled by those teams which had the highest competition points.")+"\n\n");
		TempString1.Append(getLocalisedString("4 competition points are awarded for a win, 2 for a draw, and 0 for a loss. Bonus points can be earned so long as teams can either score four or more tries in a game and or lose by seven points or less.")+"\n\n");
		TempString1.Append(getLocalisedString("All ties in standings are decided by wins, points differential (+/-), bonus points and then coin toss."));
		}

	// Structure code 6 describes a pool format where the top two of each of four pools advance.
	if(compstructure == 6)
		{	
		TempString1.Append(getLocalisedString("Competition structure")+"\n\n");
		TempString1.Append(getLocalisedString("16 teams are grouped into 4 pools. The round robin features teams playing every other team in their pool once.")+"\n\n");
		TempString1.Append(getLocalisedString("The winners and runners up of each pool then advance to the quarter finals.")+"\n\n");
		TempString1.Append(getLocalisedString("4 competition points are awarded for a win, 2 for a draw, and 0 for a loss. Bonus points can be earned so long as teams can either score four or more tries in a game and or lose by seven points or less.")+"\n\n");
		TempString1.Append(getLocalisedString("All ties in standings are decided by wins, points differential (+/-), bonus points and then coin toss."));
		}

	// The finished text is written back into slot 0. The drawing code reads it from there on every
	// call until the next initialisation.
	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Inbox help: two paragraphs, which fit within 200 pixels.
if(ui.popupHelpBlurbID == 2)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("INBOX")+"\n\n");
	TempString1.Append(getLocalisedString("You will receive notifications here about things such as player wages, facility upgrades and retirements. Keep an eye out for the mail icon on the page banner which indicates you have mail."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Finances help gets 450 pixels for its seven paragraphs. The dollar figure in the prize sentence
// is part of the localised paragraph, not added separately.
if(ui.popupHelpBlurbID == 3)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 450.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("FINANCES")+"\n\n");
	TempString1.Append(getLocalisedString("View your revenue and expenses for the current round, previous round and a summary of the last 10 weeks.")+"\n\n");
	TempString1.Append(getLocalisedString("Individual transactions for the last 10 weeks can be viewed on the list below the summary tables.")+"\n\n");
	TempString1.Append(getLocalisedString("Revenue comes primarily from ticket sales at home games, with additional revenue coming from members and merchandising. There is also a $500,000 prize for the winner of the grand final. Gate takings in playoff matches are split between the two participating sides regardless of who is home and away.")+"\n\n");
	TempString1.Append(getLocalisedString("The main expenses are paying player wages and upkeep of facilities. Focus training players also incurs additional costs, as does youth scouting, but these are optional.")+"\n\n");
	TempString1.Append(getLocalisedString("Additional sources of revenue and expenses come from the buying and selling of players respectively.")+"\n\n");
	TempString1.Append(getLocalisedString("Staying in control of your finances is a very important part of your management responsibilities and key to long term success."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Contracts help gets 450 pixels: four paragraphs plus a five-row salary guide.
if(ui.popupHelpBlurbID == 4)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 450.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("CONTRACTS")+"\n\n");
	TempString1.Append(getLocalisedString("View and adjust players contract length. Contracts will auto renew unless you select the option to release on expiry. Players can only be released at the end of their contracts.")+"\n\n");
	TempString1.Append(getLocalisedString("The overall rating of a player (OVR) is an indicator of the quality of the player. In general, players with high OVR will have higher wages. Your scout will try to negotiate the lowest wage for a player each time his contract is renewed. If a player has improved significantly from his last contract renewal, he will likely get a pay rise. The higher your scouting facility level the better your scout will be at negotiating a cheaper pay rate for players.")+"\n\n");
	TempString1.Append(getLocalisedString("Player wages are paid weekly for all competition rounds, including playoffs. This is regardless of whether or not your side makes the playoffs, so be prepared.")+"\n\n");
	TempString1.Append(getLocalisedString("Here is a rough guide for OVR and salary. A good scout should be able to negotiate better deals most of the time.")+"\n\n");

	// In each salary row, only the words go through getLocalisedString; the OVR numbers and dollar
	// amounts are literals. The result for the 60 row is "60 <OVR> <will be paid approximately>
	// $1600 <per week>". Rows end with a single "\n", so they stack without blank lines, and the
	// last row ends the text.
	TempString1.Append("60 "+getLocalisedString("OVR")+" "+getLocalisedString("will be paid approximately")+" $1600 "+getLocalisedString("per week")+"\n");
	TempString1.Append("70 "+getLocalisedString("OVR")+" "+getLocalisedString("will be paid approximately")+" $1700 "+getLocalisedString("per week")+"\n");
	TempString1.Append("80 "+getLocalisedString("OVR")+" "+getLocalisedString("will be paid approximately")+" $2100 "+getLocalisedString("per week")+"\n");
	TempString1.Append("90 "+getLocalisedString("OVR")+" "+getLocalisedString("will be paid approximately")+" $3000 "+getLocalisedString("per week")+"\n");
	TempString1.Append("99 "+getLocalisedString("OVR")+" "+getLocalisedString("will be paid approximately")+" $6900 "+getLocalisedString("per week"));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Facilities help has the largest height, 1600 pixels. It holds six facility sections, each with a
// description and a five-level table of upkeep, revenue, and upgrade and downgrade cost and time.
if(ui.popupHelpBlurbID == 5)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 1600.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("FACILITIES")+"\n\n");
	TempString1.Append(getLocalisedString("As manager you decide what levels of the various facilities you maintain. Each facility is described below.")+"\n\n");
	TempString1.Append(getLocalisedString("Stadium")+"\n\n");
	TempString1.Append(getLocalisedString("Your stadium will be your primary source of revenue in the form of ticket sales. You will receive this revenue only for home games.")+"\n\n");
	// The stadium table is added only when ui.lastSetLanguage equals "english" or "french"
	// exactly; C# string == is an ordinal, case-sensitive comparison. For any other value both the
	// table and the footnote are skipped, and the description runs straight into the "\n\n" added
	// after these branches.
	if(ui.lastSetLanguage == "english")
		{
		// Header row: each localised heading is padded with PadRight to a fixed width, then a tab
		// is added. PadRight pads to a total length and never truncates. "Upkeep" has 6
		// characters, so padding to 11 adds 5 spaces. A translation longer than the width comes
		// back unchanged and pushes every later column right.
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(24)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		// The unit row uses the same column widths as the header. Its units are built from "$",
		// "/" and a localised word inside parentheses, so only "week", "home game" and "weeks" are
		// looked up.
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("home game")+")").PadRight(24)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		// In data rows the level label is padded to 11 characters. "Level 1" has 7, so it gets 4
		// spaces, and the upkeep value follows with no tab. The number of tabs between columns
		// differs from row to row: rows 4 and 5 use one tab after upkeep where rows 1 to 3 use
		// two. Final alignment therefore depends on both the padding and the label style's tab
		// stops, and changing a value's length may require adjusting the tabs next to it.
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("2,500").PadRight(11)+"\t\t"+("175,000").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("25,000").PadRight(24)+"\t\t"+("4")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("5,000").PadRight(11)+"\t\t"+("300,000").PadRight(24)+"\t\t"+("1,000,000").PadRight(24)+"\t\t"+("12").PadRight(24)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("8")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("7,500").PadRight(11)+"\t\t"+("500,000").PadRight(24)+"\t\t"+("2,000,000").PadRight(24)+"\t\t"+("18").PadRight(24)+"\t\t"+("500,000").PadRight(24)+"\t\t"+("8")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("15,000").PadRight(11)+"\t"+("1,000,000").PadRight(24)+"\t\t"+("4,000,000").PadRight(24)+"\t\t"+("24").PadRight(24)+"\t\t"+("1,000,000").PadRight(24)+"\t\t"+("8")+"\n");
		// "--" appears in place of the upgrade cost and time at level 1, and of the downgrade cost
		// and time at level 5. The same pattern is used in every facility table below.
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("30,000").PadRight(11)+"\t"+("1,750,000").PadRight(24)+"\t\t"+("8,000,000").PadRight(24)+"\t\t"+("30").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--"+"\n");
		TempString1.Append("\n");
		// The asterisk is added outside the localisation call, so it prefixes the footnote in
		// every language. The worked subtraction in the footnote is part of the literal text and
		// is not computed.
		TempString1.Append("*"+getLocalisedString("Note revenue values are approximate values for a full stadium. If your stadium is half full, for example, you will receive half the amount. Facility upgrades continue through the off season (e.g. a 26 week season will have a 52 - 26 = 26 week off season)."));
		}
	// The French branch appends the same headings, values and footnote as the English one; only
	// the tab counts between some columns differ. A figure changed in one branch has to be changed
	// in the other, or the two languages will show different tables.
	if(ui.lastSetLanguage == "french")
		{
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(24)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("home game")+")").PadRight(24)+""+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("2,500").PadRight(11)+"\t"+("175,000").PadRight(24)+"\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("25,000").PadRight(24)+"\t\t"+("4")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("5,000").PadRight(11)+"\t"+("300,000").PadRight(24)+"\t"+("1,000,000").PadRight(24)+"\t\t"+("12").PadRight(24)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("8")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("7,500").PadRight(11)+"\t"+("500,000").PadRight(24)+"\t"+("2,000,000").PadRight(24)+"\t\t"+("18").PadRight(24)+"\t\t"+("500,000").PadRight(24)+"\t\t"+("8")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("15,000").PadRight(11)+"\t"+("1,000,000").PadRight(24)+"\t"+("4,000,000").PadRight(24)+"\t\t"+("24").PadRight(24)+"\t\t"+("1,000,000").PadRight(24)+"\t\t"+("8")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("30,000").PadRight(11)+"\t"+("1,750,000").PadRight(24)+"\t"+("8,000,000").PadRight(24)+"\t\t"+("30").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--"+"\n");
		TempString1.Append("\n");
		TempString1.Append("*"+getLocalisedString("Note revenue values are approximate values for a full stadium. If your stadium is half full, for example, you will receive half the amount. Facility upgrades continue through the off season (e.g. a 26 week season will have a 52 - 26 = 26 week off season)."));
		}
	// This separator is added after both language branches, whatever the language, so the next
	// section always starts after a blank line.
	TempString1.Append("\n\n");

	TempString1.Append(getLocalisedString("Members and Merchandising")+"\n\n");
	TempString1.Append(getLocalisedString("Maximise your secondary source of income by investing in this facility. While this source of income can be small compared to that of the stadium, it is not subject to the same fluctuations and provides a steady revenue stream without major overheads.")+"\n\n");
	
	// The members table pads the revenue column to 11 rather than 24, because its revenue is a
	// weekly figure with shorter values. Both its header and unit rows use the narrower width so
	// the columns line up.
	if(ui.lastSetLanguage == "english")
		{	
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t\t"+("2,500").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("1,500").PadRight(11)+"\t\t"+("5,000").PadRight(11)+"\t\t"+("100,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("2,500").PadRight(11)+"\t\t"+("10,000").PadRight(11)+"\t"+("200,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("10,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("5,000").PadRight(11)+"\t\t"+("20,000").PadRight(11)+"\t"+("500,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("20,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("10,000").PadRight(11)+"\t"+("50,000").PadRight(11)+"\t"+("1,000,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
		}

	// The French members table matches the English values. It differs in tab counts, for example a
	// single tab after the upkeep column in every row.
	if(ui.lastSetLanguage == "french")
		{	
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t"+("2,500").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("1,500").PadRight(11)+"\t"+("5,000").PadRight(11)+"\t\t"+("100,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("2,500").PadRight(11)+"\t"+("10,000").PadRight(11)+"\t"+("200,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("10,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("5,000").PadRight(11)+"\t"+("20,000").PadRight(11)+"\t"+("500,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("20,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("10,000").PadRight(11)+"\t"+("50,000").PadRight(11)+"\t"+("1,000,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");	
		}
	TempString1.Append("\n\n");

	// Training has no language branch, so its table is appended for every ui.lastSetLanguage
	// value. The revenue column is "0" at every level.
	TempString1.Append(getLocalisedString("Training")+"\n\n");
	TempString1.Append(getLocalisedString("Increase the rate at which your players skills improve.")+"\n\n");

	TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
	TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
	TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("25,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("3,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("25,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("4,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("5,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
	TempString1.Append("\n\n");

	TempString1.Append(getLocalisedString("Gym")+"\n\n");
	TempString1.Append(getLocalisedString("Increase the rate at which your players physical attributes improve.")+"\n\n");
	// The gym table is language-branched again, so it is skipped for languages other than the two
	// tested here.
	if(ui.lastSetLanguage == "english")
		{	
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("5,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("100,000").PadRight(24)+"\t\t"+("6").PadRight(24)+"\t\t"+("10,000").PadRight(24)+"\t\t"+("4")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("7,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("200,000").PadRight(24)+"\t\t"+("8").PadRight(24)+"\t\t"+("20,000").PadRight(24)+"\t\t"+("4")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("10,000").PadRight(11)+"\t"+("0").PadRight(11)+"\t\t"+("500,000").PadRight(24)+"\t\t"+("10").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
		}
	// The French gym rows match the English ones except for the tab after the level 5 upkeep
	// value, which is doubled here.
	if(ui.lastSetLanguage == "french")
		{
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("5,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("100,000").PadRight(24)+"\t\t"+("6").PadRight(24)+"\t\t"+("10,000").PadRight(24)+"\t\t"+("4")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("7,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("200,000").PadRight(24)+"\t\t"+("8").PadRight(24)+"\t\t"+("20,000").PadRight(24)+"\t\t"+("4")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("10,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("500,000").PadRight(24)+"\t\t"+("10").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
		}
	TempString1.Append("\n\n");

	// The scouting description matches the counts given in the transfer, free-agent and youth
	// blurbs. Those counts are stated in those blurbs' own literals, not computed from this table.
	TempString1.Append(getLocalisedString("Scouting")+"\n\n");
	TempString1.Append(getLocalisedString("Increase the number of players presented to you in the transfer market and free agent listings. With each level you will also have a higher chance of revealing the primary and secondary skills of any youth player. Better scouts will also be more likely to get players to sign up to a lower weekly pay when they join your club or renew their contract.")+"\n\n");

	if(ui.lastSetLanguage == "english")
		{	
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("4,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("20,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("6,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("25,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("8,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("30,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("10,000").PadRight(11)+"\t"+("0").PadRight(11)+"\t\t"+("35,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
		}
	// The French scouting table repeats the English values. As with the gym, only the tab after
	// the level 5 upkeep differs.
	if(ui.lastSetLanguage == "french")
		{
		TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
		TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
		TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("4,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("20,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("6,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("25,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("8,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("30,000").PadRight(24)+"\t\t"+("2").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
		TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("10,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("35,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
		}
	TempString1.Append("\n\n");

	// Marketing and nutrition, like training, use a single layout that is appended for every
	// language.
	TempString1.Append(getLocalisedString("Marketing")+"\n\n");
	TempString1.Append(getLocalisedString("Increase your revenue through marketing. This will help you maintain ticket sales and merchandising even when the team is not performing well.")+"\n\n");
	TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
	TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
	TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("30,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("3,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("4,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("75,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("5,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("100,000").PadRight(24)+"\t\t"+("8").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");
	TempString1.Append("\n\n");
	
	// This is the last section of the facilities text. Its final row has no trailing newline, so
	// the stored text ends on the nutrition level 5 row.
	TempString1.Append(getLocalisedString("Nutrition")+"\n\n");
	TempString1.Append(getLocalisedString("Increase the rate at which your players lose or gain weight.")+"\n\n");
	TempString1.Append(string.Empty.PadRight(11)+"\t"+getLocalisedString("Upkeep").PadRight(11)+"\t"+getLocalisedString("Revenue").PadRight(11)+"\t"+getLocalisedString("Upgrade cost").PadRight(24)+"\t"+getLocalisedString("Upgrade time").PadRight(24)+"\t"+getLocalisedString("Downgrade cost").PadRight(24)+"\t"+getLocalisedString("Downgrade time")+"\n");
	TempString1.Append(string.Empty.PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+("($/"+getLocalisedString("week")+")").PadRight(11)+"\t"+"($)".PadRight(24)+"\t\t"+("("+getLocalisedString("weeks")+")").PadRight(24)+"\t\t"+"($)".PadRight(24)+"\t\t("+getLocalisedString("weeks")+")"+"\n");
	TempString1.Append((getLocalisedString("Level")+" 1").PadRight(11)+""+("1,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("--").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 2").PadRight(11)+""+("2,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("30,000").PadRight(24)+"\t\t"+("3").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 3").PadRight(11)+""+("3,000").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("50,000").PadRight(24)+"\t\t"+("4").PadRight(24)+"\t\t"+("5,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 4").PadRight(11)+""+("4,500").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("100,000").PadRight(24)+"\t\t"+("8").PadRight(24)+"\t\t"+("10,000").PadRight(24)+"\t\t"+("2")+"\n");
	TempString1.Append((getLocalisedString("Level")+" 5").PadRight(11)+""+("5,500").PadRight(11)+"\t\t"+("0").PadRight(11)+"\t\t"+("200,000").PadRight(24)+"\t\t"+("8").PadRight(24)+"\t\t"+("--").PadRight(24)+"\t\t--");

	// The facilities text is stored only after all six sections are built, so a height of 1600
	// must cover every table, including the two that are skipped for languages other than those
	// tested.
	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();	
	}

// Player-movements help: four paragraphs in 200 pixels. The 120-sale limit it mentions is stated
// only in the text.
if(ui.popupHelpBlurbID == 6)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("PLAYER MOVEMENTS")+"\n\n");
	TempString1.Append(getLocalisedString("Here you can view all player signings from the transfer market and free agents listings made in previous rounds (up to the last 120 sales are visible). This will help you to see where players are going and how much they are going for, which should guide you when making or accepting offers on players you are buying or selling. The worth of a player is likely to be reflected by the price of similar players in recent transfers. The market is dynamic and you should expect fluctuations over time. So make sure you keep up with any trends to ensure you get the best value for your club.")+"\n\n");
	TempString1.Append(getLocalisedString("The list is refreshed when a round is advanced.")+"\n\n");
	TempString1.Append(getLocalisedString("Youth signings will also be visible on this list after they take place at the end of the season."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Squad-selection help gets 1000 pixels. It covers the eight star categories and then four
// attributes, each under its own heading paragraph.
if(ui.popupHelpBlurbID == 7)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 1000.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("SQUAD SELECTION")+"\n\n");
	TempString1.Append(getLocalisedString("Here you set your starting line-up and reserves. Use the sorting tools to assess your players and decide who should go where. You have 5 save slots to store different lineups. You can choose which lineup to use by selecting it on the Play Match page.")+"\n\n");
	TempString1.Append(getLocalisedString("The players card which is visible on many ingame pages is a useful guide and shows the players age, height, weight, nationality and all of his skills and attributes. The players stars give a broad view of key areas where the player stands out. There are eight different stars, each representing a different Rugby skillset. These are,")+"\n\n");
	TempString1.Append(getLocalisedString("Space attack - the ability to exploit space and make meters primarily using speed, acceleration, agility and elusivness.")+"\n\n");
	TempString1.Append(getLocalisedString("Power attack - the ability exploit space and dominate contact primarily using speed, acceleration, strength, weight, breaktackle and fending.")+"\n\n");
	TempString1.Append(getLocalisedString("Defence - the ability to make effective tackles primarily using speed, acceleration, agility, tackling and awareness.")+"\n\n");
	TempString1.Append(getLocalisedString("Ruck - the ability to rapidly get to and control the breakdown on attack and defence primarily using speed, acceleration, and rucking.")+"\n\n");
	TempString1.Append(getLocalisedString("Scrum - the ability to contribute to a dominant scrum primarily using strength, scrummagging and weight. Note that players that are too tall can have difficulty holding their binding in the scrum and are prone to being penalised and sometimes injured as a result. This effect starts at a height of about 190 cm and increases the more a player exceeds this height.")+"\n\n");
	TempString1.Append(getLocalisedString("Lineout - the ability to win and contest lineout ball primarily using height and lineout jumping.")+"\n\n");
	TempString1.Append(getLocalisedString("Playmaker - the ability to create space for others primarily using speed, acceleration, agility, handling, passing, kicking and awareness.")+"\n\n");
	TempString1.Append(getLocalisedString("Superboot - the ability to gain territory, create attacking opportunities and kick goals primarily based on kicking and goalkicking.")+"\n\n");
	TempString1.Append(getLocalisedString("In all cases a higher value of a skill or attribute is considered better than a lower one. Whilst the effect of most skills and attributes are self evident, a few are discussed further below.")+"\n\n");
	TempString1.Append(getLocalisedString("Fitness")+"\n\n");
	TempString1.Append(getLocalisedString("Players become fatigued during the game. In addition to running around, certain events like tackling sap energy and result in players becoming fatigued faster. When a player gets fatigued their performance reduces (lower max speed, more likely to miss a tackle and drop the ball).")+"\n\n");
	TempString1.Append(getLocalisedString("Once a player has become fatigued he will take a certain amount of time to recover after which he will no longer be considered fatigued and the cycle repeats. The fitter he is, the less time he will take to recover.")+"\n\n");
	TempString1.Append(getLocalisedString("As the number of times he has been fatigued increases during a game, so does the amount of time it takes him to recover and the severity of his drop in performance.")+"\n\n");
	TempString1.Append(getLocalisedString("Awareness")+"\n\n");
	TempString1.Append(getLocalisedString("Players with high awareness will generally react faster to changing game situations. They will be more likely to consider a larger variety of options in any given game situation.")+"\n\n");
	TempString1.Append(getLocalisedString("In addition, if two players are the same apart from their awareness, the player with the higher awareness will be slightly more likely to carry out a successful step, goosestep, dummy, tackle, break tackle, fend, catch and retain the ball in contact.")+"\n\n");
	TempString1.Append(getLocalisedString("Finesse")+"\n\n");
	TempString1.Append(getLocalisedString("Players with high finesse are more likely to carry out an effective dummy, spin move or goosestep.")+"\n\n");
	TempString1.Append(getLocalisedString("Discipline")+"\n\n");
	TempString1.Append(getLocalisedString("Players with low discipline are more likely to be fooled by elusive manoeuvres, and also more likely to engage in offside play."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Strategy help gets 900 pixels. Its option lists end each item with a single "\n", so the items
// sit on consecutive lines, and only the last item of each list gets the blank-line separator.
if(ui.popupHelpBlurbID == 8)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 900.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("STRATEGY")+"\n\n");
	TempString1.Append(getLocalisedString("Here you set what you would like your players to do in different areas of the field. It is up to you to put together a strategy that utilizes your player strengths to give them the edge going into a game. You have 5 save slots for different strategies. Set one aside for your catch up and use the others as you see fit. Your general strategy is the strategy that your team will use by default. Catch up strategy will only be used instead of your general strategy if you are losing by 1 point a minute or more.")+"\n\n");
	TempString1.Append(getLocalisedString("General play")+"\n\n");
	TempString1.Append(getLocalisedString("Tight play - Forwards will hit the ball up close to the ruck area.")+"\n");
	TempString1.Append(getLocalisedString("Back play - Ball will be sent wide to the backs.")+"\n");
	TempString1.Append(getLocalisedString("Kick for touch - Kicker will attempt to find touch with a kick.")+"\n");
	TempString1.Append(getLocalisedString("Kick infield - Kicker will attempt to find space and maximum distance, while keeping the ball in play.")+"\n");
	TempString1.Append(getLocalisedString("Attacking kick - Kicker will attempt a bomb, grubber or chip at their discretion with the objective of his team recovering the ball from the kick.")+"\n");
	TempString1.Append(getLocalisedString("Drop goal - Kicker will attempt a drop goal.")+"\n\n");
	TempString1.Append(getLocalisedString("Ruck Numbers")+"\n\n");
	TempString1.Append(getLocalisedString("Attack - Set the general number of players you would like to commit at attacking rucks. More players means a higher chance of retaining the ball, but less players available for attack.")+"\n");
	TempString1.Append(getLocalisedString("Defence - Set the general number of players you would like to commit to a defensive ruck. More players means a higher chance of winning a turnover, but less players available to defend.")+"\n\n");
	TempString1.Append(getLocalisedString("Kick off")+"\n\n");
	TempString1.Append(getLocalisedString("Set the desired depth of your kick offs.")+"\n\n");
	TempString1.Append(getLocalisedString("Drop out")+"\n\n");
	TempString1.Append(getLocalisedString("Set the desired depth of drops outs from the 22m line.")+"\n\n");
	TempString1.Append(getLocalisedString("Backline Depth")+"\n\n");
	TempString1.Append(getLocalisedString("Set the depth of your attacking back line.")+"\n\n");
	TempString1.Append(getLocalisedString("Line speed")+"\n\n");
	TempString1.Append(getLocalisedString("Set the general speed at which your defensive line moves up.")+"\n\n");
	TempString1.Append(getLocalisedString("Kick Return")+"\n\n");
	TempString1.Append(getLocalisedString("Set what you want your team to do when fielding kicks from deep. They can either run it back, try to kick it back for distance, or put in an attacking kick.")+"\n\n");
	TempString1.Append(getLocalisedString("Penalty")+"\n\n");
	TempString1.Append(getLocalisedString("Choose what you would like your players to do when a penalty is awarded."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Transfer-buy help gets 400 pixels: four paragraphs and a five-row scouting-level guide.
if(ui.popupHelpBlurbID == 9)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 400.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("TRANSFER - BUY")+"\n\n");
	TempString1.Append(getLocalisedString("Make offers on players listed by other teams. You must choose a contract length and offer an appropriate transfer fee to the club selling the player. Other clubs may also make offers on any player.")+"\n\n");
	TempString1.Append(getLocalisedString("The player will consider all offers and make a decision during the round roll over. You will be notified in your inbox if the player has joined your team, in which case they will transfer to your club immediately.")+"\n\n");
	TempString1.Append(getLocalisedString("If the player does not join your team, you can check the player movements page to see if he joined another club. You can then adjust your market view accordingly if you wish.")+"\n\n");
	TempString1.Append(getLocalisedString("The kind of transfer fees that a team will accept will depend on the current market. You can get an idea of this by checking player movements and seeing what similarly skilled players are going for. In general the better your scouting facilities, the more transfer listed players you will have for view each week.")+"\n\n");
	TempString1.Append(getLocalisedString("Here is a guide to the approximate number of transfer market players you will see with each scouting facility level (provided there are sufficient players available to view).")+"\n\n");
	// In each scouting-level row the words "Scouting level", "approximately" and "players" are
	// localised separately; the level and count are literals. Level 3 produces "<Scouting level> 3
	// - <approximately> 30 <players>". The counts rise by 10 per level here and by 5 per level in
	// the free-agent and youth blurbs.
	TempString1.Append(getLocalisedString("Scouting level")+" 1 - "+getLocalisedString("approximately")+" 10 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 2 - "+getLocalisedString("approximately")+" 20 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 3 - "+getLocalisedString("approximately")+" 30 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 4 - "+getLocalisedString("approximately")+" 40 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 5 - "+getLocalisedString("approximately")+" 50 "+getLocalisedString("players"));
	
	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}
// Transfer-sell help has two paragraphs under its heading, which fit within 200 pixels.
if(ui.popupHelpBlurbID == 10)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("TRANSFER - SELL")+"\n\n");
	TempString1.Append(getLocalisedString("List any player you wish to sell and you will receive offers from other teams during the round rollover.")+"\n\n");
	TempString1.Append(getLocalisedString("The kind of transfer fees that a team will offer depends on the current market. You can get an idea of this by checking player movements and seeing what similarly skilled players are going for."));
	
	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Free-agent help gets 400 pixels, with the same five-row scouting guide layout using counts from
// 5 to 25.
if(ui.popupHelpBlurbID == 11)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 400.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("FREE AGENTS")+"\n\n");
	TempString1.Append(getLocalisedString("Players who are not currently signed to a team will be listed here. You can offer them a contract and signing bonus to entice them to your club.")+"\n\n");
	TempString1.Append(getLocalisedString("A signing bonus will work the same as a transfer fee. The player will consider all offers during the rollover and generally take the highest offer. Where offers are similar players tend to choose the club that is performing better.")+"\n\n");
	TempString1.Append(getLocalisedString("In general the better your scouting facilities, the more free agents you will have for view each week.")+"\n\n");
	TempString1.Append(getLocalisedString("Here is a guide to the approximate number of free agents you will see with each scouting facility level (provided there are sufficient players available to view).")+"\n\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 1 - "+getLocalisedString("approximately")+" 5 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 2 - "+getLocalisedString("approximately")+" 10 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 3 - "+getLocalisedString("approximately")+" 15 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 4 - "+getLocalisedString("approximately")+" 20 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 5 - "+getLocalisedString("approximately")+" 25 "+getLocalisedString("players"));
	
	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}


// Youth-scouting help gets 400 pixels. Its scouting guide repeats the free-agent counts in
// separate literals.
if(ui.popupHelpBlurbID == 12)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 400.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("YOUTH SCOUTING")+"\n\n");
	TempString1.Append(getLocalisedString("At the beginning of each season there is a draft list of youth players made available to all teams.")+"\n\n");
	TempString1.Append(getLocalisedString("You can test various aspects of these players abilities by performing tests and assessing their skill sets.")+"\n\n");
	TempString1.Append(getLocalisedString("Some primary and secondary skill assessment results will already be visible, based on the background work your scout has put in during the season scouting young players. In general, the higher your scouting facility level, the more likely it is you will see skill assessments that are already unlocked. If you wish to perform additional tests or assessments, this will incur a fee. Purchasing all results in bulk for a given player can be done at a small discount.")+"\n\n");
	TempString1.Append(getLocalisedString("If you see a player you want to sign, simply put in an offer. He will consider your offer among any he as received from other teams at the end of the season, and you will get to see if he joins your club at the beginning of the next season. If you miss out on him, be sure to go to the Player Movements page and see how much he went for. Its tough out there!")+"\n\n");
	TempString1.Append(getLocalisedString("Here is a guide to the approximate number of youth players you will see with each scouting facility level (provided there are sufficient players available to view).")+"\n\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 1 - "+getLocalisedString("approximately")+" 5 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 2 - "+getLocalisedString("approximately")+" 10 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 3 - "+getLocalisedString("approximately")+" 15 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 4 - "+getLocalisedString("approximately")+" 20 "+getLocalisedString("players")+"\n");
	TempString1.Append(getLocalisedString("Scouting level")+" 5 - "+getLocalisedString("approximately")+" 25 "+getLocalisedString("players"));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// General-training help gets 850 pixels. Most of that height goes to the fifteen-row weight-effect
// table.
if(ui.popupHelpBlurbID == 13)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 850.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("GENERAL TRAINING")+"\n\n");
	TempString1.Append(getLocalisedString("You can choose to train one physical agttribute and one skill for each of your players. The more a player has trained a physical attribute or skill from its initial levels the slower the improvement becomes. As a result, training any attribute or skill will initially see reasonably quick returns that will eventually start to diminish.")+"\n\n");
	TempString1.Append(getLocalisedString("Each player has two unique training rates. One for skills and one for attributes. It is up to you to determine whether a player is a fast or slow trainer. In general, players will improve skills faster than physical attributes.")+"\n\n");
	TempString1.Append(getLocalisedString("Some attribute and skill training rates are faster(+) or slower(-) when a player is above or below his initial weight. These effects are summarised in the table below, and only take effect when a player is at least 3kg lighter of heavier than his starting weight.")+"\n\n");

	// In the weight-effect table the attribute name is padded to 15 characters and followed by
	// three tabs. "Speed" (5 characters) gets 10 spaces. The "(+)" and "(-)" marks are literals,
	// not localised. The below-weight mark carries a leading space and is followed by four tabs
	// before the above-weight mark.
	TempString1.Append(string.Empty.PadRight(15)+"\t\t\t"+getLocalisedString("Below Weight")+"\t\t\t"+getLocalisedString("Above Weight")+"\n");
	TempString1.Append((getLocalisedString("Speed")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Acceleration")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Fitness")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Tackling")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Agility")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Elusiveness")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Fending")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Breaktackle")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Strength")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Highball")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Rucking")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Scrummaging")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Finesse")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Injury")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	// The last table row ends in "\n\n", so the closing sentence below follows after a blank line.
	TempString1.Append((getLocalisedString("Offloads")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n\n");

	// This closing sentence has no separator after it, so the general-training text ends here.
	TempString1.Append(getLocalisedString("The size of all effects is about the same, except for fitness and injury for which the effect is much larger."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Focus-training help gets 200 pixels. The rate figures in its last paragraph are part of the
// localised text, not computed.
if(ui.popupHelpBlurbID == 14)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("FOCUS TRAINING")+"\n\n");
	TempString1.Append(getLocalisedString("Focus training can be added on top of general training for any skill, but not for physical attributes. It will result in slow but steady gains, the rate of which does not reduce as training increases but rather remains constant.")+"\n\n");
	TempString1.Append(getLocalisedString("Focus training can be used either to double up on what the player is already training or to gain improvements in another area. Beware though, focus training requires players to have one on one sessions with expert trainers costing $5,000 dollars per week per player and automatically recur unless turned off.")+"\n\n");
	TempString1.Append(getLocalisedString("A player with maximum skill training rate (99) will focus train at a maximum rate of 0.75 skill points per week. This rate scales linearly with skill training rate. For example, a player with approximately 50 skill training rate will focus train at half this maximal rate. Focus training is not effected by weight gain or loss."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Weight help gets 800 pixels. It repeats the general-training weight table row for row, so a
// change to either table has to be copied into the other to keep the two pages in agreement.
if(ui.popupHelpBlurbID == 15)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 800.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("WEIGHT GAIN/LOSS")+"\n\n");
	TempString1.Append(getLocalisedString("Players can gain or lose roughly 10kg above or below their natural weight.")+"\n\n");
	TempString1.Append(getLocalisedString("The rate at which your players gain or lose weight is determined by the level of your nutrition facility. Outside of nutrition facility upgrades and upkeep, there are no costs for weight loss and gain.")+"\n\n");
	TempString1.Append(getLocalisedString("Weight gain and loss also effects the rate players train in some areas.")+"\n\n");
	TempString1.Append(getLocalisedString("Some attribute and skill training rates are faster(+) or slower(-) when a player is above or below his initial weight. These effects are summarised in the table below, and only take effect when a player is at least 3kg lighter of heavier than his starting weight.")+"\n\n");

	TempString1.Append(string.Empty.PadRight(15)+"\t\t\t"+getLocalisedString("Below Weight")+"\t\t\t"+getLocalisedString("Above Weight")+"\n");
	TempString1.Append((getLocalisedString("Speed")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Acceleration")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Fitness")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Tackling")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Agility")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Elusiveness")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Fending")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Breaktackle")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Strength")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Highball")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Rucking")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Scrummaging")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Finesse")).PadRight(15)+"\t\t\t"+" (+)"+"\t\t\t\t"+"(-)"+"\n");
	TempString1.Append((getLocalisedString("Injury")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n");
	TempString1.Append((getLocalisedString("Offloads")).PadRight(15)+"\t\t\t"+" (-)"+"\t\t\t\t"+"(+)"+"\n\n");

	// Unlike the general-training blurb, this closing sentence is followed by a blank-line
	// separator, which falls inside the 800-pixel height.
	TempString1.Append(getLocalisedString("The size of all effects is about the same, except for fitness and injury for which the effect is much larger.")+"\n\n");

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// The four statistics blurbs (IDs 16 to 19) each hold a heading and one paragraph, and use 200
// pixels.
if(ui.popupHelpBlurbID == 16)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("PLAYER STATISTICS")+"\n\n");
	TempString1.Append(getLocalisedString("Here you can view the statistics from all players and all teams in the competition. You can also view their skills and attributes by flipping the player card by clicking the icon on the bottom right of the card."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

if(ui.popupHelpBlurbID == 17)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("TEAM STATISTICS")+"\n\n");
	TempString1.Append(getLocalisedString("Here you can view the statistics from all teams in the competition."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

if(ui.popupHelpBlurbID == 18)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("COACH STATISTICS")+"\n\n");
	TempString1.Append(getLocalisedString("Here you can view the statistics from all coaches in the competition."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

if(ui.popupHelpBlurbID == 19)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("COMPETITION LEADERS")+"\n\n");
	TempString1.Append(getLocalisedString("Here you can keep track of who is leading various statistical categories in the competition."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Competition-match help: a heading and one paragraph in 200 pixels.
if(ui.popupHelpBlurbID == 20)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 200.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("COMPETITION MATCH")+"\n\n");
	TempString1.Append(getLocalisedString("Select your jersey, squad, general and catch up strategy you would like to use before advancing to your game."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}

// Training-games help gets 450 pixels for five paragraphs.
if(ui.popupHelpBlurbID == 21)
	{
	ui.popupDataTable[a].dataRow[0].floatdata[0] = 450.0f;
	ui.popupDataTable[a].dataRow[0].stringdata[0] = string.Empty;

	StringBuilder TempString1 = new StringBuilder();
	TempString1.Append(getLocalisedString("TRAINING GAMES")+"\n\n");
	TempString1.Append(getLocalisedString("Select your squad, general and catch up strategy you would like to use before advancing to a training game.")+"\n\n");
	TempString1.Append(getLocalisedString("Training matches can played at any time before your league match. This can be used test changes to squad and strategy ahead of your league match.")+"\n\n");
	TempString1.Append(getLocalisedString("You can select from various benchmark teams to play a training game against. These teams vary in skill, as measured by their average player OVR. Training team A provides the toughest challenge with Training Team D being the weakest of the training sides.")+"\n\n");
	TempString1.Append(getLocalisedString("The strategy the training team uses is selected from your own teams strategies. It is up to you to observe and create a strategy that your opponents might use if you wish to make full of this feature.")+"\n\n");
	TempString1.Append(getLocalisedString("Training matches cost $5,000 dollars. Players will not be effected in any way by the training match (e.g. they will not become fatigued for the upcoming match)."));

	ui.popupDataTable[a].dataRow[0].stringdata[0] = TempString1.ToString();		
	}


	}

/* End standard popup screen */

Rect labelRect = new Rect(ui.popupRect);
// Drawing starts here and runs on every call, including the one that initialised the popup.
// labelRect is a copy of the popup rectangle. boxRect and highlightBox are scratch rectangles
// reassigned for each band and line below.
Rect boxRect = new Rect();
Rect highlightBox = new Rect();

Rect testR = new Rect();

// Immediate-mode GUI paints in call order, so the black fill covering the whole popup comes first
// and everything after it is drawn on top.
GUI.DrawTexture(labelRect, blackTex);

// The header band keeps the popup's x, y and width and takes the header height, so it covers the
// top 40 pixels.
boxRect = labelRect;
boxRect.height = ui.popupHeaderHeight;
GUI.DrawTexture(boxRect, genTex10);

// The red line is first moved to the header's bottom edge (y + 40), given a height of 1, then
// moved up by that height. It ends at y + 39, the header's last pixel row, so it stays inside the
// header and does not overlap the scroll body. With y = 365 it is drawn at 404.
highlightBox = boxRect;
highlightBox.y = highlightBox.y + highlightBox.height;
highlightBox.height = 1.0f;
highlightBox.y = highlightBox.y - highlightBox.height;
GUI.DrawTexture(highlightBox, redTex);

// The localised title is placed in the header, offset right and down by
// _ABS_WEIGHT_TRAIN_EFFECT_RANGE from the header's corner, and drawn with the "customStyle14"
// style.
string tempstring1 = getLocalisedString("Page Help");
highlightBox = boxRect;
highlightBox.y = highlightBox.y + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
highlightBox.x = highlightBox.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
GUI.Label(highlightBox, tempstring1, "customStyle14");

// BeginScrollView returns the scroll position after this frame's input. Storing it back in
// ui.popupScrollViewVector is what makes scrolling last from frame to frame; without it the body
// would snap back each frame. This call must be matched by the EndScrollView below, and everything
// between is clipped to the viewport.
ui.popupScrollViewVector = GUI.BeginScrollView(ui.popupViewPortRect, ui.popupScrollViewVector, ui.popupTotContentRect);

// The text label's width is _MIN_MARKET_VIEW_FACTOR times the popup width, and it is centred by
// adding half the leftover width. If that product were 855 on a 950-wide popup, the leftover is 95
// and the label starts 47.5 pixels in. Its height is the stored floatdata value, and its top sits
// 7.5 pixels below the viewport top.
boxRect = labelRect;
boxRect.width = _MIN_MARKET_VIEW_FACTOR*labelRect.width;
boxRect.height = ui.popupDataTable[0].dataRow[0].floatdata[0];
boxRect.x = labelRect.x + 0.5f*(labelRect.width - boxRect.width);
boxRect.y = ui.popupViewPortRect.y + 7.5f;
// The stored text from slot 0 is drawn in one label with "customStyle47". Line breaks, tabs and
// padding come from the string itself, so the table layouts depend on how that style renders tabs.
GUI.Label(boxRect, ui.popupDataTable[0].dataRow[0].stringdata[0], "customStyle47");
// The content height is set after the label is drawn, to the label height plus 5. BeginScrollView
// has already used this frame's value, so the new height only takes effect on the next call; on
// the first frame the content is still 270 tall. For the facilities blurb the content becomes 1605
// against a 270 viewport, giving 1335 pixels of scroll.
ui.popupTotContentRect.height = boxRect.height + 5.0f;

// Closing the scroll view ends clipping, so the footer drawn next is painted over the popup's
// bottom band rather than inside the scrolled content.
GUI.EndScrollView();

// The footer band is the popup's bottom 40 pixels: y = labelRect.y + 350 - 40, which is 675 for a
// popup at 365.
boxRect = labelRect;
boxRect.height = ui.popupFooterHeight;
boxRect.y = labelRect.y + labelRect.height - boxRect.height;

GUI.DrawTexture(boxRect, genTex10);

// The footer's red line is its top pixel row. It needs no offset because the band already starts
// at the footer's top edge, and it mirrors the header line across the body.
highlightBox = boxRect;
highlightBox.height = 1.0f;
GUI.DrawTexture(highlightBox, redTex);

// The button rectangle takes height _TICKET_PRICE and width 80, and sits 5 pixels below the
// footer's top edge. That vertical position carries over to the Ok button below.
testR = boxRect;
testR.height = _TICKET_PRICE;
testR.width = 80.0f;
testR.x = boxRect.x + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
testR.y = boxRect.y + 5.0f;
highlightBox = testR;
highlightBox.y = testR.y + testR.height;
highlightBox.height = 1.0f;

testR.height = _TICKET_PRICE;
testR.width = 80.0f;
// The Ok button is right-aligned: x = footer right edge - 80 - _ABS_WEIGHT_TRAIN_EFFECT_RANGE.
// With x = 485 and width 950, that is 1435 - 80 = 1355, minus that constant.
testR.x = boxRect.x + boxRect.width - testR.width - _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
// GUI.Button returns true on the call in which a click on it completes, so the flag is cleared
// once per click. This method never reads ui.popupDialogueEnabled, so whether the popup stops
// appearing depends on its reader. ui.initialisePopUp is not set here either, so the next opening
// has to raise it again or the old text is shown.
if(GUI.Button(testR, getLocalisedString("Ok"), "customStyle1"))
	{
	ui.popupDialogueEnabled = false;
	}

highlightBox = testR;
highlightBox.y = testR.y + testR.height;
highlightBox.height = 1.0f;
GUI.DrawTexture(highlightBox, whiteTex);
	
}
}

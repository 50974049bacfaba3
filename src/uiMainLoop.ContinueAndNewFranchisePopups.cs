/*
 * Builds and runs three popups: a plain message popup, a list of saved franchises to continue, and
 * a list of base rosters to start a new franchise from. Each Draw method does its work only on the
 * first call after ui.initialisePopUp is set. It scans a folder under ui.custDataPath, drops
 * folders that hold a delete.txt marker, orders the rest oldest-first into ui.popupDataTable[0],
 * counts the Panel slots and calls its update method to fill one page. In that table, selectedRow2
 * holds the panels per page and selectedRow3 holds the current page, counted from 1. The update
 * methods page through the table and wire each panel's buttons to click handlers that set
 * selectedRow; the delete handlers write the marker and raise initialisePopUp again so the list is
 * rebuilt. continueFranNextClicked loads the chosen save and switches to the home state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using System.Linq;
public partial class uiMainLoop : MonoBehaviour {
/// <summary>
/// In this file it caps how many Panel objects are probed when counting panels per page.
/// </summary>
/// <summary>
/// This sets up the popup only on the first draw after initialisePopUp is raised. It clears the
/// flag and resets popupIteration, so later frames leave the text alone.
/// </summary>
private void DrawGeneralMessagePopup(string theMessage)
{
if (ui.initialisePopUp) {
ui.initialisePopUp = false;
ui.popupIteration = 0;
string tempstr = "UI/Canvas2/GeneralMessagePopup";
// The title text is blanked so only the supplied message is shown in this popup.
GameObject.Find(tempstr + "/TitlePanel/TableNameText").GetComponent<Text>().text = string.Empty;
GameObject.Find(tempstr + "/MainPanel/MessageText").GetComponent<Text>().text = theMessage;
enableThisPopUp(tempstr);
}
}

/// <summary>
/// Runs once per raise of ui.initialisePopUp; continueFranGameDeleteConfirmClicked raises it again
/// after a delete, so the list, page count and selection are rebuilt from disk.
/// </summary>
private void DrawContinueFranPopUp() {
if (ui.initialisePopUp) {
ui.initialisePopUp = false;
ui.popupIteration = 0;
int thisTableID = 0;
ui.popupDataTable[thisTableID].name = "contfranlist";

string tempstr;
tempstr = ui.custDataPath + "savegames/";

// GetDirectories returns full paths that begin with tempstr, which is why the short name below can
// be cut out by removing tempstr.Length characters.
string[] dirs = System.IO.Directory.GetDirectories(tempstr);

List<string> tempstrlist = new List<string>();
for (int i=0; i<dirs.Length; i++) {
// A folder holding delete.txt counts as deleted: the confirm handlers write this marker instead of
// removing the folder, so the folder is simply left out of the list.
string deleteFile = dirs[i] + "/delete.txt";
if (!System.IO.File.Exists(deleteFile)) {
//sort by date created
bool found = false;
DateTime aDateTime = System.IO.Directory.GetCreationTime(dirs[i]);
// Insertion sort, oldest first: the folder goes in front of the first listed folder created
// strictly later. For example, folders created at times 3, 1, 2 end up ordered 1, 2, 3, and a tie
// keeps scan order because an equal time does not count as later.
for (int j=0; j<tempstrlist.Count; j++) {
int returnVal;
returnVal = DateTime.Compare(System.IO.Directory.GetCreationTime(tempstrlist[j]), System.IO.Directory.GetCreationTime(dirs[i]));
//returns less than zero if t1<t2
//returns zero if t1=t2
//returns greater than zero if t1>t2
if (returnVal > 0)
{
found = true;
tempstrlist.Insert(j, dirs[i]);
break;
}
}
// No later folder was found, so this one is the newest so far and goes last.
if (found == false)
{
tempstrlist.Add(dirs[i]);
}
}
}
dirs = tempstrlist.ToArray();

// Each row keeps stringdata[0] as the full folder path, used for loading and for the delete
// marker, and stringdata[1] as the folder name shown in the list.
ui.popupDataTable[thisTableID].numrows = dirs.Length;
ui.popupDataTable[thisTableID].selectedRow = 0;
ui.popupDataTable[thisTableID].dataRow = new tableRow[ui.popupDataTable[thisTableID].numrows];
for (int i=0; i<dirs.Length; i++) {
ui.popupDataTable[thisTableID].dataRow[i].stringdata = new string[2];
ui.popupDataTable[thisTableID].dataRow[i].stringdata[0] = dirs[i];
// Example: with tempstr ending in "savegames/" and a folder "<tempstr>Game3", stringdata[1]
// becomes "Game3".
ui.popupDataTable[thisTableID].dataRow[i].stringdata[1] = dirs[i].Remove(0, tempstr.Length);
}

string tempstrCanvasName = "UI/Canvas2/ContinueFranPopup";
GameObject.Find(tempstrCanvasName + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Select game to continue");
GameObject.Find(tempstrCanvasName + "/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
GameObject.Find(tempstrCanvasName + "/BackButton/Text").GetComponent<Text>().text = getLocalisedString("Back");

// The delete confirmation starts hidden with empty texts; continueFranGameDeleteClicked fills in
// the message and shows it.
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/TitlePanel/TableNameText").GetComponent<Text>().text = string.Empty;
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/MainPanel/MessageText").GetComponent<Text>().text = string.Empty;
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/CancelButton/Text").GetComponent<Text>().text = getLocalisedString("Cancel");
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/OkButton/Text").GetComponent<Text>().text = getLocalisedString("Delete");
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel").SetActive(false);

// selectedRow2 becomes the number of panels per page. Panel1, Panel2 and so on are looked up in
// order, and counting stops at the first one missing, so a missing Panel3 limits a page to two
// rows. All page arithmetic divides by this count.
ui.popupDataTable[thisTableID].selectedRow2 = 0;
for (int i=0; i<_MIN_TOT_FREE_AGENTS; i++) {
GameObject tempObject;
tempObject = GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString());
if (tempObject != null) {
ui.popupDataTable[thisTableID].selectedRow2 = i+1;
}
else {
break;
}
}

// If the remembered row is out of range, or is the last row or beyond, the list opens on the last
// page with the last row selected. After a delete numrows has already shrunk, so a deleted last
// row lands here.
if (ui.lastSelectedContinueFranRow < 0 || ui.lastSelectedContinueFranRow >= ui.popupDataTable[thisTableID].numrows - 1) {
Debug.Log("xx1");
Debug.Log("ui.lastSelectedContinueFranRow " + ui.lastSelectedContinueFranRow);
// The page count is rounded up: with 7 rows and 3 panels, 7/3 is 2 with remainder 1, so
// selectedRow3 becomes page 3.
ui.popupDataTable[thisTableID].selectedRow3 = ui.popupDataTable[thisTableID].numrows/ui.popupDataTable[thisTableID].selectedRow2;
int tempint = ui.popupDataTable[thisTableID].numrows % ui.popupDataTable[thisTableID].selectedRow2;
if (tempint > 0) {
ui.popupDataTable[thisTableID].selectedRow3++;
}

// Continuing with 7 rows and 3 panels: (3-1)*3 + 1 - 1 = 6, the last row. With 6 rows the
// remainder is 0 and the formula would give 2, so the next lines use numrows - 1 = 5 instead.
ui.popupDataTable[thisTableID].selectedRow = (ui.popupDataTable[thisTableID].selectedRow3-1)*ui.popupDataTable[thisTableID].selectedRow2 + tempint - 1;
if (tempint == 0) {
ui.popupDataTable[thisTableID].selectedRow = ui.popupDataTable[thisTableID].numrows - 1;
}
}
else {
Debug.Log("xx2");
Debug.Log("ui.lastSelectedContinueFranRow " + ui.lastSelectedContinueFranRow);
// Otherwise the list reopens on the page holding the remembered row. For row 4 with 3 panels,
// (4+1)/3 is 1 with remainder 2, so page 2. After deleting row 2 of 7, the same index now points
// at the row that followed the deleted one.
ui.popupDataTable[thisTableID].selectedRow3 = (ui.lastSelectedContinueFranRow+1)/ui.popupDataTable[thisTableID].selectedRow2;
int tempint = (ui.lastSelectedContinueFranRow+1) % ui.popupDataTable[thisTableID].selectedRow2;
if (tempint > 0) {
ui.popupDataTable[thisTableID].selectedRow3++;
}

ui.popupDataTable[thisTableID].selectedRow = ui.lastSelectedContinueFranRow;
}
// Passing 0 draws the current page without moving to another one.
updateContinueFranPage(0);
enableThisPopUp(tempstrCanvasName);
}
}
/// <summary>
/// Draws page selectedRow3 of the save list into the Panel slots, first moving by deltaPage pages
/// when the target page exists. A move out of range, such as -1 on page 1, leaves both the page and
/// the selection unchanged.
/// </summary>
public void updateContinueFranPage (int deltaPage) {
int thisTableID = 0;
string tempstrCanvasName = "UI/Canvas2/ContinueFranPopup";
// The page count is numrows divided by the panels per page, rounded up: 7 rows and 3 panels give 3
// pages.
int theNumPageRows = ui.popupDataTable[thisTableID].numrows/ui.popupDataTable[thisTableID].selectedRow2;
int theRemainder = ui.popupDataTable[thisTableID].numrows % ui.popupDataTable[thisTableID].selectedRow2;
if (theRemainder > 0) {
theNumPageRows++;
}
if (deltaPage != 0 && ui.popupDataTable[thisTableID].selectedRow3 + deltaPage > 0 && ui.popupDataTable[thisTableID].selectedRow3 + deltaPage <= theNumPageRows) {
ui.popupDataTable[thisTableID].selectedRow3 = ui.popupDataTable[thisTableID].selectedRow3 + deltaPage;
// Moving to another page selects its first row; page 2 with 3 panels selects row 3.
ui.popupDataTable[thisTableID].selectedRow = (ui.popupDataTable[thisTableID].selectedRow3-1)*ui.popupDataTable[thisTableID].selectedRow2;
}
GameObject.Find(tempstrCanvasName + "/PageNumText").GetComponent<Text>().text = getLocalisedString("Page") + " " + ui.popupDataTable[thisTableID].selectedRow3.ToString() + "/" + theNumPageRows.ToString();
for (int i=0; i<ui.popupDataTable[thisTableID].selectedRow2; i++) {
// Slot i shows row (page-1)*panels + i, so on page 3 with 3 panels, slot 0 holds row 6.
int theRowNum = (ui.popupDataTable[thisTableID].selectedRow3-1)*ui.popupDataTable[thisTableID].selectedRow2 + i;	
if (theRowNum == ui.popupDataTable[thisTableID].selectedRow) {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(true);
}
else {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(false);
}

//make as many as we need, then hide empty ones
if (theRowNum < ui.popupDataTable[thisTableID].numrows) {
// These elements are switched back on because an earlier draw may have hidden them for an empty
// slot, or hidden TeamImage when a logo was missing.
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/GameNameText").SetActive(true);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamNameText").SetActive(true);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamImage").SetActive(true);

string shortName = ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1];
// A name containing "Game" has every occurrence removed and the localised word put in front, so
// "Game3" shows as the localised "Game" followed by "3".
if (shortName.Contains("Game")) {
shortName = shortName.Replace("Game", string.Empty);
shortName = getLocalisedString("Game") + shortName;
}
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/GameNameText").GetComponent<Text>().text = shortName;

//get fran db teamname
string cityAndTeam;
string logoFile;
// The team's city and name and its logo file are read from the GameDB inside the row's folder.
cityAndTeam = getUserTeamCityAndNameFromSpecifiedDB(ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[0] + "/GameDB");
logoFile = getUserTeamLogoFileFromSpecifiedDB(ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[0] + "/GameDB");

GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamNameText").GetComponent<Text>().text = cityAndTeam;

// Logos come from Resources under teamlogos/. When none loads, the image slot is hidden rather
// than left showing the sprite of the row this panel held before.
if (Resources.Load("teamlogos/" + logoFile) != null) {
Texture2D balance1logo = Resources.Load("teamlogos/" + logoFile) as Texture2D;
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamImage").GetComponent<Image>().sprite = Sprite.Create(balance1logo, new Rect(0, 0, balance1logo.width, balance1logo.height), new Vector2(0.5f, 0.5f));
}
else {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamImage").SetActive(false);
}

// Panels are reused for every page, so old listeners are removed first; otherwise one click would
// also fire for rows shown earlier in this slot.
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
// Copies are captured so each lambda keeps this slot's row and index; capturing the loop variable
// i would give every listener its final value.
int tempRow = theRowNum;
int tempRow2 = i;
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => continueFranGameClicked(tempRow, tempRow2)) ;

GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").SetActive(true);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.AddListener(() => continueFranGameDeleteClicked(tempRow, tempRow2)) ;
}
else {
// Slots past the last row are blanked and lose their listeners, so clicks on them do nothing.
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/GameNameText").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamNameText").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/TeamImage").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();

GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
}
}
// Every draw, including a page move, dismisses a pending delete confirmation.
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel").SetActive(false);
}
/// <summary>
/// Closes the confirmation without changing selectedRow or writing anything.
/// </summary>
public void continueFranGameDeleteCancelClicked() {
string tempstrCanvasName = "UI/Canvas2/ContinueFranPopup";
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel").SetActive(false);
}
/// <summary>
/// Marks the save at selectedRow as deleted by writing a delete.txt holding one empty line into its
/// folder. The folder stays on disk, but the list builders skip it. It acts on selectedRow, which
/// continueFranGameDeleteClicked sets before showing the confirmation.
/// </summary>
public void continueFranGameDeleteConfirmClicked() {
List<string> list = new List<string>();
int thisTableID = 0;
string line = string.Empty;
list.Add(line);

string nextTableFile = ui.popupDataTable[thisTableID].dataRow[ui.popupDataTable[thisTableID].selectedRow].stringdata[0];
nextTableFile += "/delete.txt";
Debug.Log(nextTableFile);
// StreamWriter creates the marker file, or overwrites it if it already exists.
TextWriter tw = new StreamWriter(nextTableFile);
foreach (string s in list)
{
tw.WriteLine(s);
}
tw.Close();
// The row is remembered so the rebuilt list reopens on the page near the deleted row.
ui.lastSelectedContinueFranRow = ui.popupDataTable[thisTableID].selectedRow;
// With other saves left, raising initialisePopUp makes the next DrawContinueFranPopUp rebuild the
// list without this one.
if (ui.popupDataTable[thisTableID].numrows > 1) {
ui.initialisePopUp = true;
}
else {
// The last save was deleted: the popups close and ui.contFranEnabled goes false, which makes the
// first main-menu button non-interactable and hides its highlight.
disableAllPopups();
ui.popupDialogueEnabled = false;
ui.contFranEnabled = false;
GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage1/Button").GetComponent<Button>().interactable = ui.contFranEnabled;
GameObject.Find("UI/Canvas1/MainMenuPanel/ButtonsMaskImage/mainMenuHighlightImage1").SetActive(ui.contFranEnabled);
}
}
/// <summary>
/// Selects the row and opens the confirmation naming it, using the same "Game" renaming as the
/// list; only the clicked panel is highlighted.
/// </summary>
public void continueFranGameDeleteClicked(int tableRow, int panelIndex) {
int thisTableID = 0;
ui.popupDataTable[thisTableID].selectedRow = tableRow;
string tempstr = "UI/Canvas2/ContinueFranPopup";
GameObject.Find(tempstr + "/DeleteConfirmPanel").SetActive(true);
string tempFranName = ui.popupDataTable[thisTableID].dataRow[ui.popupDataTable[thisTableID].selectedRow].stringdata[1];
if (tempFranName.Contains("Game")) {
tempFranName = tempFranName.Replace("Game", string.Empty);
tempFranName = getLocalisedString("Game") + tempFranName;
}
GameObject.Find(tempstr + "/DeleteConfirmPanel/MainPanel/MessageText").GetComponent<Text>().text = getLocalisedString("Are you sure you want to delete") + " " + tempFranName + "?";
for (int i=0; i<ui.popupDataTable[thisTableID].selectedRow2; i++) {
if (i == panelIndex) {
GameObject.Find(tempstr + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(true);
}
else {
GameObject.Find(tempstr + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(false);
}
}
}
/// <summary>
/// Selects the row that continueFranNextClicked will load and highlights only its panel. It also
/// hides any open delete confirmation, so a confirmation for another row is not left showing.
/// </summary>
public void continueFranGameClicked(int tableRow, int panelIndex) {
int thisTableID = 0;
ui.popupDataTable[thisTableID].selectedRow = tableRow;
string tempstr = "UI/Canvas2/ContinueFranPopup";
GameObject.Find(tempstr + "/DeleteConfirmPanel").SetActive(false);
for (int i=0; i<ui.popupDataTable[thisTableID].selectedRow2; i++) {
if (i == panelIndex) {
GameObject.Find(tempstr + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(true);
}
else {
GameObject.Find(tempstr + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(false);
}
}
}
/// <summary>
/// Loads the save at selectedRow and switches to the home state. The base-roster fields are
/// cleared, and the game path (folder plus a trailing slash) and short name are set before
/// loadFranchise() runs.
/// </summary>
public void continueFranNextClicked() {

ui.initRosterPath = string.Empty;
ui.initRosterShortName = string.Empty;
ui.currGamePath = ui.popupDataTable[0].dataRow[ui.popupDataTable[0].selectedRow].stringdata[0] + "/";
ui.currGameShortName = ui.popupDataTable[0].dataRow[ui.popupDataTable[0].selectedRow].stringdata[1];
loadFranchise();
ui.isLiveGame = false;
// Only top-level entries 0, 1 and 6 and their second-level lists are rebuilt here; lists 2 to 5
// keep their existing contents.
ui.menu1Strings[0] = "Home";
ui.menu2Strings0 = new string[1];
ui.menu2Strings0[0] = string.Empty;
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

// Each _french array is rebuilt entry by entry through getLocalisedString, so it has the same
// length as the list it mirrors, including lists 2 to 5, which were left unchanged above.
ui.menu2Strings0_french = new string[ui.menu2Strings0.Length];
for (int i=0; i<ui.menu2Strings0.Length; i++) {
ui.menu2Strings0_french[i] = getLocalisedString(ui.menu2Strings0[i]);
}
ui.menu2Strings1_french = new string[ui.menu2Strings1.Length];
for (int i=0; i<ui.menu2Strings1.Length; i++) {
ui.menu2Strings1_french[i] = getLocalisedString(ui.menu2Strings1[i]);
}
ui.menu2Strings2_french = new string[ui.menu2Strings2.Length];
for (int i=0; i<ui.menu2Strings2.Length; i++) {
ui.menu2Strings2_french[i] = getLocalisedString(ui.menu2Strings2[i]);
}
ui.menu2Strings3_french = new string[ui.menu2Strings3.Length];
for (int i=0; i<ui.menu2Strings3.Length; i++) {
ui.menu2Strings3_french[i] = getLocalisedString(ui.menu2Strings3[i]);
}
ui.menu2Strings4_french = new string[ui.menu2Strings4.Length];
for (int i=0; i<ui.menu2Strings4.Length; i++) {
ui.menu2Strings4_french[i] = getLocalisedString(ui.menu2Strings4[i]);
}
ui.menu2Strings5_french = new string[ui.menu2Strings5.Length];
for (int i=0; i<ui.menu2Strings5.Length; i++) {
ui.menu2Strings5_french[i] = getLocalisedString(ui.menu2Strings5[i]);
}
ui.menu2Strings6_french = new string[ui.menu2Strings6.Length];
for (int i=0; i<ui.menu2Strings6.Length; i++) {
ui.menu2Strings6_french[i] = getLocalisedString(ui.menu2Strings6[i]);
}
// After the popups close, requestedState is made equal to currState and initialiseState is raised,
// so the home state goes through its initialisation.
disableAllPopups();
ui.popupDialogueEnabled = false;
ui.currState = uiState.home;

ui.requestedState = ui.currState;
ui.initialiseState = true;
}

/// <summary>
/// Builds the list the same way as DrawContinueFranPopUp, but over base rosters under initgames/
/// and with its own title. It runs once per raise of ui.initialisePopUp, which
/// newFranGameDeleteConfirmClicked sets after a delete.
/// </summary>
private void DrawNewFranPopUp() {
if (ui.initialisePopUp) {
ui.initialisePopUp = false;
ui.popupIteration = 0;

//load a datatable with dir list
int thisTableID = 0;
ui.popupDataTable[thisTableID].name = "newfranlist";

string tempstr;
tempstr = ui.custDataPath + "initgames/";

string[] dirs = System.IO.Directory.GetDirectories(tempstr);

List<string> tempstrlist = new List<string>();
for (int i=0; i<dirs.Length; i++) {
// Rosters holding the delete.txt marker are left out, as in the continue list.
string deleteFile = dirs[i] + "/delete.txt";
if (!System.IO.File.Exists(deleteFile)) {
//sort by date created
bool found = false;
DateTime aDateTime = System.IO.Directory.GetCreationTime(dirs[i]);
// The same oldest-first insertion as the continue list: each folder goes before the first listed
// folder created strictly later.
for (int j=0; j<tempstrlist.Count; j++) {
int returnVal;
returnVal = DateTime.Compare(System.IO.Directory.GetCreationTime(tempstrlist[j]), System.IO.Directory.GetCreationTime(dirs[i]));
//returns less than zero if t1<t2
//returns zero if t1=t2
//returns greater than zero if t1>t2
if (returnVal > 0)
{
found = true;
tempstrlist.Insert(j, dirs[i]);
break;
}
}
if (found == false)
{
tempstrlist.Add(dirs[i]);
}
}
}
dirs = tempstrlist.ToArray();

ui.popupDataTable[thisTableID].numrows = dirs.Length;
ui.popupDataTable[thisTableID].selectedRow = 0;
ui.popupDataTable[thisTableID].dataRow = new tableRow[ui.popupDataTable[thisTableID].numrows];
for (int i=0; i<dirs.Length; i++) {
ui.popupDataTable[thisTableID].dataRow[i].stringdata = new string[2];
ui.popupDataTable[thisTableID].dataRow[i].stringdata[0] = dirs[i];
// The short name is the folder name with the initgames/ prefix removed.
ui.popupDataTable[thisTableID].dataRow[i].stringdata[1] = dirs[i].Remove(0, tempstr.Length);
}

string tempstrCanvasName = "UI/Canvas2/NewFranPopup";
GameObject.Find(tempstrCanvasName + "/TitlePanel/TableNameText").GetComponent<Text>().text = getLocalisedString("Select base roster");
GameObject.Find(tempstrCanvasName + "/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
GameObject.Find(tempstrCanvasName + "/BackButton/Text").GetComponent<Text>().text = getLocalisedString("Back");

GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/TitlePanel/TableNameText").GetComponent<Text>().text = string.Empty;
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/MainPanel/MessageText").GetComponent<Text>().text = string.Empty;
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/CancelButton/Text").GetComponent<Text>().text = getLocalisedString("Cancel");
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel/OkButton/Text").GetComponent<Text>().text = getLocalisedString("Delete");
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel").SetActive(false);

ui.popupDataTable[thisTableID].selectedRow2 = 0;
// Counts consecutive Panel slots to get the rows per page, stopping at the first missing panel;
// the page arithmetic divides by this count.
for (int i=0; i<_MIN_TOT_FREE_AGENTS; i++) {
GameObject tempObject;
tempObject = GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString());
if (tempObject != null) {
ui.popupDataTable[thisTableID].selectedRow2 = i+1;
}
else {
break;
}
}

ui.popupDataTable[thisTableID].selectedRow3 = ui.popupDataTable[thisTableID].numrows/ui.popupDataTable[thisTableID].selectedRow2;
int tempint = ui.popupDataTable[thisTableID].numrows % ui.popupDataTable[thisTableID].selectedRow2;
if (tempint > 0) {
ui.popupDataTable[thisTableID].selectedRow3++;
}

ui.popupDataTable[thisTableID].selectedRow = (ui.popupDataTable[thisTableID].selectedRow3-1)*ui.popupDataTable[thisTableID].selectedRow2 + tempint - 1;
if (tempint == 0) {
ui.popupDataTable[thisTableID].selectedRow = ui.popupDataTable[thisTableID].numrows - 1;
}

// The list always opens on page 1 with row 0 selected.
ui.popupDataTable[thisTableID].selectedRow3 = 1;
ui.popupDataTable[thisTableID].selectedRow = 0;

//display correct rows
updateNewFranPage(0);
enableThisPopUp(tempstrCanvasName);
}
}
/// <summary>
/// Uses the same paging rules as updateContinueFranPage, but each panel shows a roster name and a
/// description, and only rosters that are not built in get a delete button.
/// </summary>
public void updateNewFranPage (int deltaPage) {
int thisTableID = 0;
string tempstrCanvasName = "UI/Canvas2/NewFranPopup";
int theNumPageRows = ui.popupDataTable[thisTableID].numrows/ui.popupDataTable[thisTableID].selectedRow2;
int theRemainder = ui.popupDataTable[thisTableID].numrows % ui.popupDataTable[thisTableID].selectedRow2;
if (theRemainder > 0) {
theNumPageRows++;
}
if (deltaPage != 0 && ui.popupDataTable[thisTableID].selectedRow3 + deltaPage > 0 && ui.popupDataTable[thisTableID].selectedRow3 + deltaPage <= theNumPageRows) {
ui.popupDataTable[thisTableID].selectedRow3 = ui.popupDataTable[thisTableID].selectedRow3 + deltaPage;
ui.popupDataTable[thisTableID].selectedRow = (ui.popupDataTable[thisTableID].selectedRow3-1)*ui.popupDataTable[thisTableID].selectedRow2;
}
GameObject.Find(tempstrCanvasName + "/PageNumText").GetComponent<Text>().text = getLocalisedString("Page") + " " + ui.popupDataTable[thisTableID].selectedRow3.ToString() + "/" + theNumPageRows.ToString();
for (int i=0; i<ui.popupDataTable[thisTableID].selectedRow2; i++) {
int theRowNum = (ui.popupDataTable[thisTableID].selectedRow3-1)*ui.popupDataTable[thisTableID].selectedRow2 + i;	
if (theRowNum == ui.popupDataTable[thisTableID].selectedRow) {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(true);
}
else {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/SelectedImage").SetActive(false);
}

//make as many as we need, then hide empty ones
if (theRowNum < ui.popupDataTable[thisTableID].numrows) {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/GameNameText").SetActive(true);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DescriptionText").SetActive(true);

string shortName = ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1];
// A name containing "Roster" gets the localised word in front of what remains; any other name is
// passed whole through getLocalisedString.
if (shortName.Contains("Roster")) {
shortName = shortName.Replace("Roster", string.Empty);
shortName = getLocalisedString("Roster") + shortName;
}
else {
shortName = getLocalisedString(shortName);
}
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/GameNameText").GetComponent<Text>().text = shortName;

string description;
description = string.Empty;
// Descriptions are chosen by an exact match on the folder name; a name that matches none of these
// gets an empty description.
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (Celtic League)") {
description = getLocalisedString("Manage a Celtic or RU League Team to Glory in the Celtic League.");
}

if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (English Premiership)") {
description = getLocalisedString("The same structure as the Aviva Premiership.") + "\n" + getLocalisedString("12 teams compete over 22 rounds in a home and away format. The top 4 sides then battle it out in the playoffs to determine the champion.");
}

if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (North v South)") {
description = getLocalisedString("The ultimate global club Rugby test.") + "\n" + getLocalisedString("32 teams divided into Northern and Southern conferences compete to make the final 8 team playoffs from which a champion will be crowned.");
}
// This entry is compared against the localised form of the name, whereas the others are compared
// against the literal folder name.
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == getLocalisedString("default (Southern 18)")) {
description = getLocalisedString("The same structure as the Super 18.") + "\n" + getLocalisedString("18 teams from New Zealand, Australia, South Africa, Japan and Argentina  compete to make the final 8 team playoffs from which a champion will be crowned.");
}
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (French National League)") {
description = getLocalisedString("Manage a Top 14 or Pro D2 team to glory in the French National League.");
}
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (English National League)") {
description = getLocalisedString("Manage a Premier or RU League Team to Glory in the English National League.");
}
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (Southern 15)") {
description = getLocalisedString("15 teams from New Zealand, Australia, South Africa, Japan and Argentina  compete to make the final 8 team playoffs from which a champion will be crowned.");
}
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (International Championship 1995)") {
description = getLocalisedString("The same structure as the 1995 Rugby International Championship.");
}
if (ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1] == "default (International Championship 2019)") {
description = getLocalisedString("The same structure as the 2019 Rugby International Championship.");
}
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DescriptionText").GetComponent<Text>().text = description;

GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();
int tempRow = theRowNum;
int tempRow2 = i;
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/Button").GetComponent<Button>().onClick.AddListener(() => newFranGameClicked(tempRow, tempRow2)) ;

// Names containing "default" (the match is case-sensitive) get no delete button, so those rosters
// cannot be marked deleted from this list.
if (!ui.popupDataTable[thisTableID].dataRow[theRowNum].stringdata[1].Contains("default")) {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").SetActive(true);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.AddListener(() => newFranGameDeleteClicked(tempRow, tempRow2)) ;
}
else {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
}
}
else {
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/GameNameText").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DescriptionText").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/Button").GetComponent<Button>().onClick.RemoveAllListeners();

GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").SetActive(false);
GameObject.Find(tempstrCanvasName + "/Panel" + (i+1).ToString() + "/DeleteButton").GetComponent<Button>().onClick.RemoveAllListeners();
}
}
// Every draw dismisses a pending delete confirmation.
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel").SetActive(false);
}
public void newFranGameDeleteCancelClicked() {
string tempstrCanvasName = "UI/Canvas2/NewFranPopup";
GameObject.Find(tempstrCanvasName + "/DeleteConfirmPanel").SetActive(false);
}
/// <summary>
/// Writes the delete.txt marker into the roster folder at selectedRow and always raises
/// initialisePopUp so the list is rebuilt. Unlike the continue list, no row is remembered.
/// </summary>
public void newFranGameDeleteConfirmClicked() {
List<string> list = new List<string>();
int thisTableID = 0;
string line = string.Empty;
list.Add(line);

string nextTableFile = ui.popupDataTable[thisTableID].dataRow[ui.popupDataTable[thisTableID].selectedRow].stringdata[0];
nextTableFile += "/delete.txt";
Debug.Log(nextTableFile);
TextWriter tw = new StreamWriter(nextTableFile);
foreach (string s in list)
{
tw.WriteLine(s);
}
tw.Close();
ui.initialisePopUp = true;
}
}

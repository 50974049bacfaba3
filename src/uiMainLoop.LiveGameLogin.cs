/*
 * Logs a coach into a live game as one Unity coroutine that sends a fixed series of web requests,
 * yielding on each so the frame loop keeps running and the progress popup can move forward. It
 * checks the server build number, gets the server time, finds the coach by username and password,
 * then the coach's team. Only when the paid-up minute is still ahead of server time does it open
 * the local live-game database. From there it either starts a download (the whole admin game
 * database, or the coach's uploaded copy) and stops, or it loads the franchise, records the login,
 * extends the paid-up period, merges the uploaded copy into the local database under per-row hash
 * checks, and refreshes team and coach details from the server. The flags generaliseQueryError and
 * getIPError gate every later step, and results reach the player only through the ui popup and
 * state fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Runs once per login attempt. The locals declared at the top carry values from one request to
	/// the next. A value of -1 or an empty string means the server has not supplied that value yet,
	/// and each later step checks the earlier flags before it sends anything.
	/// </summary>
	IEnumerator COROUTINEtryAndLoginToGRMLive(){
		// login
		string generalqueryscript = "http://gameserver.example/grmliveGeneralQuery.php";
		// Reassigned before every request, so whatever it holds between requests has no effect.
		string phpScriptURL = string.Empty;
		string[] selectColumns = new string[]{string.Empty};
		string selectString = string.Empty;
		
		// Set by any transport error on the general query script. Once set, it skips every later
		// server request and selects the connection error popup or the final error branch.
		bool generaliseQueryError = false;
		// Set only when the coach query succeeds but returns no rows. It leads to the
		// incorrect-credentials popup instead of the generic messages.
		bool incorrectUserOrPass = false;
		
		// Both flags must be true, together with a paid-up minute ahead of server time, for a
		// login to count as valid.
		bool isRegisteredCoach = false;
		bool isAssignedTeam = false;
		
		// The ids stay -1 unless the coach and team queries return rows. With no rows, the login
		// fails before any of them is used in a query.
		int coachID = -1;
		int gameID = -1;
		int teamID = -1;
		// Minutes since the Unix epoch, compared against secondsSinceEpoch / 60. It starts at -1,
		// so a login where the coach row was never read can never pass the paid-up test.
		double minutepaidupto = -1;
		// Copied unchanged into the userlogins row written after a valid login.
		int joinminute = 0;
		// Starts at -1. A value above 0 selects the eight-week extension below, and zero or less
		// selects the two-week one.
		double lastdonationminute = -1;
		
		// Passed to loadGRMliveFranchise together with the coach and team ids once the login is
		// valid.
		string coachfirstname = string.Empty;
		string coachsurname = string.Empty;
		string coachcountry = string.Empty;
		
		// File name of the admin game database, also used as the folder under
		// custDataPath/livegames/ where GameDB is kept locally.
		string mostrecentdb = string.Empty;
		
		// Read from the coach's teams row. A value above 0 starts the facility and funds reset,
		// but only together with the admin-download flag checked further down.
		int resetfacilities = 0;
		
		// The server's record of the coach's latest uploaded database file. It is compared with
		// the same column in the local franchisedetials table to decide whether a merge is needed.
		string mostrecentdbUserUpload = string.Empty;
		
		// Set when the server build number is anything other than 9. It skips every later request
		// and shows the download-latest-version popup.
		bool needToDownloadNewVersion = false;
		
		ui.franchiseLicenseExpiryWarningShown = false;
		
		// Each progress step sets the popup text and fraction, runs a garbage collection and
		// yields. The yield lets the UI draw the new fraction before the next request blocks on
		// the network.
		ui.generalPopupProgressString = "Attempting login";
		ui.generalPopupProgressFrac = 0.0f;
		GC.Collect();
		yield return null;
		
		// The build check is the only request that is retried: up to two tries, leaving the loop
		// on the first try without a transport error. After the loop generaliseQueryError reflects
		// the last try, so two failures in a row end the login with the connection error popup.
		int attempsAllowed = 2;
		int x = 0;
		// These request and reply variables are shared by every query in the method and are
		// overwritten before each use.
		WWWForm postForm;
		string query;
		WWW getresults;
		ArrayList liveResult;
		ArrayList thisrow;
		while(x < attempsAllowed){
			// Cleared at the start of each try, so a failed first try does not block a successful
			// second one.
			generaliseQueryError = false;
			
			phpScriptURL = generalqueryscript;
			postForm = new WWWForm();
			selectColumns = new string[]{"userbuildnumber"};
			selectString = string.Empty;
			// Joins the column names with commas and no trailing comma, so {"coachid","firstname"}
			// becomes "coachid,firstname". The same string goes in the query and in the
			// selectcolumns field, and the same join loop comes before every request below.
			for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
				if(indexSelectColumns == selectColumns.Length - 1){
					selectString = selectString + selectColumns[indexSelectColumns];
				}else{
					selectString = selectString + selectColumns[indexSelectColumns] + ",";
				}
			}
			query = "SELECT " + selectString + " FROM gamedetials;";
			postForm.AddField("query",query);		
			
			// Every request carries Md5Sum of the exact query text followed by _LIVE_GAME_SALT.
			// The query must therefore be complete before it is hashed, because any later change
			// to it would leave the two fields out of step.
			postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
			postForm.AddField("selectcolumns",selectString);
			
			getresults = new WWW(phpScriptURL, postForm);
	       	// Yielding the WWW object suspends the coroutine until the request finishes, after
	       	// which error and text can be read.
	       	yield return getresults;
			
			Debug.Log(getresults.text);
	       	
			// Reset before parsing, so a failed request leaves an empty result rather than the
			// previous query's rows.
			liveResult = new ArrayList();
	       	// Only a transport-level error counts as a failure. A reply without any ;;; separator
	       	// is treated as an empty result, not an error.
	       	if(getresults.error != null){
				generaliseQueryError = true;
			}else{
				string returnedstring = getresults.text;
				
				// Reply format: field values separated by ;;;, then the marker ##totresults## and
				// the row count. The fields are regrouped into rows of totalPiecesOfData / totRows
				// values each. Example: "7;;;Ann;;;9;;;Bob;;;##totresults##;;;2" has four data
				// pieces and two rows, so two per row, giving liveResult = [[7,Ann],[9,Bob]]. The
				// same parsing is repeated after every request below.
				if(returnedstring.Contains(";;;")){
					string[] stringSeparators = new string[]{";;;"};
					string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
					// Stays 1 when the marker is missing, in which case all the pieces form a
					// single row.
					int totRows = 1;
					int totalPiecesOfData = 0;
					for(int a = 0;a < split.Length;a++){
						if(split[a] != "##totresults##"){
							totalPiecesOfData++;
						}else{
							// The value right after the marker is the row count. Counting stops
							// here, so nothing after the count is ever treated as data.
							totRows = Convert.ToInt32(split[a+1]);
							break;
						}
					}
					int dataPiecesPerRow = 1;
					// A reported count of 0 leaves dataPiecesPerRow at 1 and avoids dividing by
					// zero. With 0 rows there are normally no pieces before the marker, so
					// liveResult stays empty.
					if(totRows > 0){
						dataPiecesPerRow = totalPiecesOfData / totRows;
					}
					int currRowIndex = 0;
					int dataAssignedThisRow = 0;
					ArrayList currRow = new ArrayList();
					for(int a = 0;a < split.Length;a++){
						// Only the first piece has its newlines removed, which strips a line break
						// at the start of the reply body. Later pieces keep theirs.
						if(a == 0){
							split[a] = split[a].Replace("\n",string.Empty);
						}
						if(split[a] != "##totresults##"){
							currRow.Add(split[a]);
							dataAssignedThisRow++;
							// A row is pushed once it holds dataPiecesPerRow values. Values left
							// over that never fill a row are dropped when the loop ends.
							if(dataAssignedThisRow >= dataPiecesPerRow){
								dataAssignedThisRow = 0;
								liveResult.Add(currRow);
								currRow = new ArrayList();
								currRowIndex++;
							}
						}else{
							break;
						}
					}
				}
			}
			if(!generaliseQueryError){
				// Every returned row is checked, so one row whose build number is not 9 is enough
				// to block the login. No rows at all leave the flag false, and the login
				// continues.
				if(liveResult.Count > 0){
					for(int indexliveResult = 0;indexliveResult < liveResult.Count;indexliveResult++){
						thisrow = new ArrayList();
						thisrow = (ArrayList)liveResult[indexliveResult];
						// ui.userBuildNumber ends up holding the value from the last row.
						ui.userBuildNumber = Convert.ToInt32(thisrow[0].ToString());
						if(ui.userBuildNumber != 9){
							needToDownloadNewVersion = true;
						}
					}
				}
				// The loop breaks only on success, so an error result goes round again while x is
				// below attempsAllowed.
				break;
			}
			x++;
		}
		
		ui.generalPopupProgressString = "Attempting login";
		ui.generalPopupProgressFrac = 0.1f;
		GC.Collect();
		yield return null;
		
		string secondssinceepochscript = string.Empty;
		bool secondsSinceEpochQueryError = false;
		double secondsSinceEpoch = 0;
		// Server time is used instead of the device clock. The paid-up check, both extensions and
		// the login minute below all derive from this value.
		if(!generaliseQueryError && !needToDownloadNewVersion){
			secondssinceepochscript = "http://gameserver.example/grmliveSecondsSinceEpoch.php";
			phpScriptURL = secondssinceepochscript;
			postForm = new WWWForm();
			// The script needs no input, but a form with a field makes WWW send a POST, matching
			// the other requests.
			postForm.AddField("nothing","0");
			getresults = new WWW(phpScriptURL, postForm);
	       	yield return getresults;
			
			// Only reached when the build check succeeded. An error here sets its own flag, which
			// also leads to the connection error popup.
			if(getresults.error != null){
				Debug.Log(getresults.text);
				secondsSinceEpochQueryError = true;
			}else{
				string returnedstring = getresults.text;
				returnedstring = returnedstring.Replace("\n",string.Empty);
				// The reply is plain seconds since the Unix epoch, with the newline stripped
				// before parsing. A non-numeric reply throws here and ends the coroutine.
				secondsSinceEpoch = Convert.ToDouble(returnedstring);
			}
		}
		
		// The coach lookup runs only when the build check and server time both succeeded and the
		// client is up to date.
		if(!secondsSinceEpochQueryError && !generaliseQueryError && !needToDownloadNewVersion){
			phpScriptURL = generalqueryscript;
			postForm = new WWWForm();
			// The column order fixes the indexes read below: 0 coachid, 1 minutepaidupto, 2
			// firstname, 3 surname, 4 country, 5 joinminute, 6 lastdonationminute.
			selectColumns = new string[]{"coachid","minutepaidupto","firstname","surname","country","joinminute","lastdonationminute"};
			selectString = string.Empty;
			for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
				if(indexSelectColumns == selectColumns.Length - 1){
					selectString = selectString + selectColumns[indexSelectColumns];
				}else{
					selectString = selectString + selectColumns[indexSelectColumns] + ",";
				}
			}
			query = string.Empty;
			if(Md5Sum(ui.currUserPassword+_LIVE_GAME_SALT) == "MASTER_PASSWORD_HASH_PLACEHOLDER"){
				query = "SELECT " + selectString + " FROM coaches WHERE username = '" + escapeLiveQueryString(ui.currUserName) + "' ORDER BY coachid DESC;";
			}else{
				query = "SELECT " + selectString + " FROM coaches WHERE username = '" + escapeLiveQueryString(ui.currUserName) +  "' AND hashedpassword = '" + Md5Sum(ui.currUserPassword+_LIVE_GAME_SALT) + "' ORDER BY coachid DESC;";
			}
			
			// Sent the same way as the build check: query, salted hash of the query, and the
			// column list.
			postForm.AddField("query",query);		
			
			postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
			postForm.AddField("selectcolumns",selectString);
			
			getresults = new WWW(phpScriptURL, postForm);
			
	       	yield return getresults;
			
			// Progress reaches 0.25 once the coach reply is in, whether it succeeded or not.
			ui.generalPopupProgressString = "Attempting login";
			ui.generalPopupProgressFrac = 0.25f;
			liveResult = new ArrayList();
	       	// A transport error here skips the team lookup and ends in the connection error popup.
	       	if(getresults.error != null){
				Debug.Log(getresults.text);
				generaliseQueryError = true;
			}else{
				Debug.Log("returntext.."+getresults.text);
				string returnedstring = getresults.text;
				
				// Same ;;; parsing as the build check, with extra debug logging.
				if(returnedstring.Contains(";;;")){
					string[] stringSeparators = new string[]{";;;"};
					string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
					int totRows = 1;
					int totalPiecesOfData = 0;
					for(int a = 0;a < split.Length;a++){
						if(split[a] != "##totresults##"){
							totalPiecesOfData++;
						}else{
							totRows = Convert.ToInt32(split[a+1]);
							break;
						}
					}
					int dataPiecesPerRow = 1;
					if(totRows > 0){
						dataPiecesPerRow = totalPiecesOfData / totRows;
					}
					Debug.Log("dataPiecesPerRow " + dataPiecesPerRow);
					int currRowIndex = 0;
					int dataAssignedThisRow = 0;
					ArrayList currRow = new ArrayList();
					for(int a = 0;a < split.Length;a++){
						if(a == 0){
							split[a] = split[a].Replace("\n",string.Empty);
						}
						Debug.Log("x" + a + " " + split[a]);
						if(split[a] != "##totresults##"){
							currRow.Add(split[a]);
							dataAssignedThisRow++;
							Debug.Log("y" + a);
							if(dataAssignedThisRow >= dataPiecesPerRow){
								Debug.Log("z" + a);
								dataAssignedThisRow = 0;
								liveResult.Add(currRow);
								currRow = new ArrayList();
								currRowIndex++;
							}
						}else{
							break;
						}
					}
				}
			}
			Debug.Log("liveResult.Count " + liveResult.Count);
			if(!generaliseQueryError){
				if(liveResult.Count > 0){
					// Any returned row means the username matched, and the password too unless the
					// query left out the password condition.
					isRegisteredCoach = true;
					thisrow = new ArrayList();
					// Rows come back ordered by coachid descending, so row 0 is the newest coach
					// registered under this username.
					thisrow = (ArrayList)liveResult[0];
					coachID = Convert.ToInt32(thisrow[0].ToString());
					// Paid-up and donation minutes are parsed as doubles, the ids and joinminute
					// as ints. A non-numeric value throws and ends the coroutine.
					minutepaidupto = Convert.ToDouble(thisrow[1].ToString());
					coachfirstname = thisrow[2].ToString();
					coachsurname = thisrow[3].ToString();
					coachcountry = thisrow[4].ToString();
					joinminute = Convert.ToInt32(thisrow[5].ToString());
					lastdonationminute = Convert.ToDouble(thisrow[6].ToString());
					Debug.Log("join minute is " + joinminute);
				}else{
					Debug.Log("why here??debug this");
					// A successful reply with no rows means the credentials matched nothing, which
					// later selects the incorrect-credentials popup.
					incorrectUserOrPass = true;
				}
				ui.generalPopupProgressString = "Attempting login";
				ui.generalPopupProgressFrac = 0.5f;
				GC.Collect();
				// A short real-time pause in place of the one-frame yield used at the other
				// progress steps.
				yield return new WaitForSeconds(0.25f);
				// The team lookup runs only for a matched coach. If isAssignedTeam stays false,
				// the login falls through to the no-longer-manager message.
				if(isRegisteredCoach){
					phpScriptURL = generalqueryscript;
					postForm = new WWWForm();
					// Indexes read below: 0 gameid, 1 teamid, 2 mostrecentdb, 3 resetfacilities, 4
					// mostrecentdbUserUpload.
					selectColumns = new string[]{"gameid","teamid","mostrecentdb","resetfacilities","mostrecentdbUserUpload"};
					selectString = string.Empty;
					for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
						if(indexSelectColumns == selectColumns.Length - 1){
							selectString = selectString + selectColumns[indexSelectColumns];
						}else{
							selectString = selectString + selectColumns[indexSelectColumns] + ",";
						}
					}
					// coachID came from the reply as an int, so it goes into the query without
					// quotes.
					query = "SELECT " + selectString + " FROM teams WHERE coachid = " + coachID.ToString() + ";";
					postForm.AddField("query",query);		
					
					postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
					postForm.AddField("selectcolumns",selectString);
					
					getresults = new WWW(phpScriptURL, postForm);
					
			       	yield return getresults;
					
					// Cleared so that a failed team request leaves no coach rows behind to be read
					// as a team.
					liveResult = new ArrayList();
			       	if(getresults.error != null){
						Debug.Log(getresults.text);
						generaliseQueryError = true;
					}else{
						string returnedstring = getresults.text;
						
						if(returnedstring.Contains(";;;")){
							Debug.Log(returnedstring);
							string[] stringSeparators = new string[]{";;;"};
							string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
							int totRows = 1;
							int totalPiecesOfData = 0;
							for(int a = 0;a < split.Length;a++){
								if(split[a] != "##totresults##"){
									totalPiecesOfData++;
								}else{
									totRows = Convert.ToInt32(split[a+1]);
									break;
								}
							}
							int dataPiecesPerRow = 1;
							if(totRows > 0){
								dataPiecesPerRow = totalPiecesOfData / totRows;
							}
							Debug.Log("dataPiecesPerRow " + dataPiecesPerRow);
							int currRowIndex = 0;
							int dataAssignedThisRow = 0;
							ArrayList currRow = new ArrayList();
							for(int a = 0;a < split.Length;a++){
								if(a == 0){
									split[a] = split[a].Replace("\n",string.Empty);
								}
								if(split[a] != "##totresults##"){
									currRow.Add(split[a]);
									dataAssignedThisRow++;
									if(dataAssignedThisRow >= dataPiecesPerRow){
										dataAssignedThisRow = 0;
										liveResult.Add(currRow);
										currRow = new ArrayList();
										currRowIndex++;
									}
								}else{
									break;
								}
							}
						}
					}
					// If the coach has several team rows, only the first is used.
					if(!generaliseQueryError && liveResult.Count > 0){
						isAssignedTeam = true;
						thisrow = new ArrayList();
						thisrow = (ArrayList)liveResult[0];
						Debug.Log(thisrow[0].ToString());
						Debug.Log(thisrow[1].ToString());
						Debug.Log(thisrow[2].ToString());
						Debug.Log(thisrow[3].ToString());
						// Index 4, mostrecentdbUserUpload, is read even though it is not logged.
						// The row must hold all five selected columns.
						gameID = Convert.ToInt32(thisrow[0].ToString());
						teamID = Convert.ToInt32(thisrow[1].ToString());
						mostrecentdb = thisrow[2].ToString();
						resetfacilities = Convert.ToInt32(thisrow[3].ToString());
						mostrecentdbUserUpload = thisrow[4].ToString();
					}
				}
			}
		}
		
		ui.generalPopupProgressString = "Attempting login";
		// Reaches 0.75 whichever way the lookups ended. The branches below decide what the player
		// sees.
		ui.generalPopupProgressFrac = 0.75f;
		
		Debug.Log("secondsSinceEpoch " + secondsSinceEpoch);
		Debug.Log("minutepaidupto " + minutepaidupto);
		
		GC.Collect();
		yield return null;
		
		// Transport errors and the build check are reported before credentials are judged, so an
		// outdated client sees the download message even with a wrong password.
		if(generaliseQueryError || secondsSinceEpochQueryError || needToDownloadNewVersion){
			
			if(needToDownloadNewVersion){
				ui.popupInputString = "You need to download the latest version of GRM to continue. You can get this at gamedownloads.example";
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				// The same popupID is used for every plain message popup in this method; the
				// message text is what tells them apart.
				ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
				ui.uiCountUpTimer = 0f;
			}else{
				ui.popupInputString = "An error ocurred while trying to log you in. Please check your internet connection and try again";
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
				ui.uiCountUpTimer = 0f;
			}
			
		}else{
			bool validlogin = false;
			// The paid-up check compares minutes. For example, secondsSinceEpoch 1,200,000 gives
			// 20,000 minutes, so minutepaidupto 20,100 passes and 19,990 fails. The -1 defaults
			// make the check false whenever the coach lookup returned nothing.
			if(!incorrectUserOrPass && isRegisteredCoach && isAssignedTeam && minutepaidupto > secondsSinceEpoch/60){
				validlogin = true;
			}
			
			if(validlogin){
				// Set before either branch below, so both the download path and the load path keep
				// the coach id.
				ui.userCoachIDloggedInWith = coachID;
				
				// Whether GameDB exists in the game's folder decides the path. If it exists, the
				// game is loaded, possibly after merging a user upload. If not, the admin copy is
				// downloaded and this method stops.
				string livegamepath = ui.custDataPath + "livegames/" + mostrecentdb + "/GameDB";
				if(File.Exists(livegamepath)){
					
					bool needToSync = false;
					
					int actualseasonnum = -1;
					int actualroundnum = -1;
					int actualleagueid = -1;
					
					string localmostrecentdbUserUpload = string.Empty;
					// A separate dbAccess, opened only for the five reads below and closed before
					// anything else touches the file.
					dbAccess tempDB = new dbAccess();
					tempDB.OpenDB(livegamepath);
					
					string tempquery = "SELECT currleagueID FROM franchisedetials;";
					ArrayList tempresult = new ArrayList();
					tempresult = tempDB.BasicQueryReturnArrayList(tempquery);
					ArrayList tempthisrow = new ArrayList();
					// Assumes franchisedetials has at least one row; an empty table throws here.
					tempthisrow = (ArrayList)tempresult[0];
					actualleagueid = Convert.ToInt32(tempthisrow[0].ToString());
					
					// Season and round come from the current league's row. Both stay -1 if that
					// league has no row, which then blocks any merge, because a parsed upload name
					// can never carry -1 for them.
					tempquery = "SELECT seasonnum FROM leaguedetials WHERE leagueID = " + actualleagueid.ToString() + " LIMIT 1;";
					tempresult = new ArrayList();
					tempresult = tempDB.BasicQueryReturnArrayList(tempquery);
					if(tempresult.Count > 0){
						tempthisrow = new ArrayList();
						tempthisrow = (ArrayList)tempresult[0];
						actualseasonnum = Convert.ToInt32(tempthisrow[0].ToString());
					}
					
					tempquery = "SELECT roundnum FROM leaguedetials WHERE leagueID = " + actualleagueid.ToString() + " LIMIT 1;";
					tempresult = new ArrayList();
					tempresult = tempDB.BasicQueryReturnArrayList(tempquery);
					if(tempresult.Count > 0){
						tempthisrow = new ArrayList();
						tempthisrow = (ArrayList)tempresult[0];
						actualroundnum = Convert.ToInt32(tempthisrow[0].ToString());
					}
					
					tempquery = "SELECT mostrecentdbUserUpload FROM franchisedetials;";
					tempresult = new ArrayList();
					tempresult = tempDB.BasicQueryReturnArrayList(tempquery);
					if(tempresult.Count > 0){
						tempthisrow = new ArrayList();
						tempthisrow = (ArrayList)tempresult[0];
						// An empty stored value stays string.Empty, which still differs from any
						// non-empty server value and so asks for a merge.
						if(tempthisrow[0].ToString() != string.Empty){
							localmostrecentdbUserUpload = tempthisrow[0].ToString();
						}
					}
					
					string useruploadaccount = string.Empty;
					tempquery = "SELECT useruploadaccount FROM franchisedetials;";
					tempresult = new ArrayList();
					tempresult = tempDB.BasicQueryReturnArrayList(tempquery);
					if(tempresult.Count > 0){
						tempthisrow = new ArrayList();
						tempthisrow = (ArrayList)tempresult[0];
						useruploadaccount = tempthisrow[0].ToString();
					}
					
					string fulldownloadpath = "http://" + useruploadaccount + ".blob.core.windows.net/userupload/" + mostrecentdbUserUpload;
					
					tempDB.CloseDB();
					
					// A merge is considered only when the server names an upload and it differs
					// from the one last merged locally. An empty server value never leads to a
					// merge.
					if(mostrecentdbUserUpload != localmostrecentdbUserUpload && mostrecentdbUserUpload != string.Empty){
						needToSync = true;
					}
					// All six stay -1 until parsed from the upload name. fileteamid is used later
					// for facility requests and the test purchase charge.
					int filegameid = -1;
					int fileteamid = -1;
					int fileseasonnum = -1;
					int fileroundnum = -1;
					int filecoachid = -1;
					int filetimesinceepoch = -1;
					
					if(needToSync){
						// Upload names are GameDB_ followed by six dash-separated integers: game
						// id, team id, season, round, coach id and time. For example,
						// GameDB_12-34-3-7-56-1234567 gives 12, 34, 3, 7, 56 and 1234567.
						string tempfilename = mostrecentdbUserUpload;
						tempfilename = tempfilename.Replace("GameDB_",string.Empty);
						string[] stringSeparators = new string[]{"-"};
						string[] split = tempfilename.Split(stringSeparators, StringSplitOptions.None);
						// Any other number of parts cancels the merge. A part that fails to parse
						// also cancels it, but parsing carries on, so the other fields are still
						// filled in.
						if(split.Length != 6){
							needToSync = false;
						}else{
							try{
								filegameid = Convert.ToInt32(split[0]);
							}catch{
								needToSync = false;
							}
							try{
								fileteamid = Convert.ToInt32(split[1]);
							}catch{
								needToSync = false;
							}
							try{
								fileseasonnum = Convert.ToInt32(split[2]);
							}catch{
								needToSync = false;
							}
							try{
								fileroundnum = Convert.ToInt32(split[3]);
							}catch{
								needToSync = false;
							}
							try{
								filecoachid = Convert.ToInt32(split[4]);
							}catch{
								needToSync = false;
							}
							try{
								filetimesinceepoch = Convert.ToInt32(split[5]);
							}catch{
								needToSync = false;
							}
						
						}
						// All six still at -1 means no part was parsed at all.
						if(filegameid == -1 && fileteamid == -1 && fileseasonnum == -1 && fileroundnum == -1 && filecoachid == -1 && filetimesinceepoch == -1){
							needToSync = false;
						}
						// The upload must belong to the logged-in coach and be for the season and
						// round the local database is at. An upload from an earlier or later round
						// is ignored.
						if(filecoachid != coachID){
							needToSync = false;
						}
						if(fileseasonnum != actualseasonnum || fileroundnum != actualroundnum){
							needToSync = false;
						}
					}
					// Starts true and is cleared unless a merge is wanted and the file is not yet
					// on disk. A file already downloaded on an earlier attempt is therefore reused
					// without fetching it again.
					bool syncDownloadRequired = true;
					// The downloaded upload sits next to GameDB in the game's folder, under its
					// own upload name.
					string syncfilepath = ui.custDataPath + "livegames/" + mostrecentdb + "/" + mostrecentdbUserUpload;
					
					if(needToSync){
						if(File.Exists(syncfilepath)){
							syncDownloadRequired = false;
						}
					}else{
						syncDownloadRequired = false;
					}
					// Nothing further runs in this method on this path. The merge below needs the
					// file on disk, so it can only happen on a later pass where File.Exists finds
					// it.
					if(syncDownloadRequired){
						// Status text and progress are cleared before popup 45 opens, so the
						// download starts from an empty bar.
						ui.GRMliveDBDownloadStatusString = string.Empty;
						ui.generalPopupProgressFrac = 0.0f;
						ui.generalPopupProgressString = string.Empty;
						
						ui.popupDialogueEnabled = true;
						ui.initialisePopUp = true;
						ui.popupID = 45;
						ui.uiCountUpTimer = 0f;
						
						Debug.Log("we are here about to download");
						Debug.Log(fulldownloadpath);
						Debug.Log(syncfilepath);
						DownloadGRMliveUserDBFileForSyncing(fulldownloadpath,syncfilepath);
						
					}else{
						// Clears the roster fields and points the current game at the live-game
						// folder, which ends with a slash.
						ui.initRosterPath = string.Empty;
						ui.initRosterShortName = string.Empty;
						
						ui.GRMliveDBCopyDownloadedDBToThisPath = ui.custDataPath + "livegames/" + mostrecentdb + "/";
						ui.currGamePath = ui.GRMliveDBCopyDownloadedDBToThisPath;
						// DirectoryInfo.Name on a path ending in a slash gives the last folder,
						// here mostrecentdb.
						var folderName = new DirectoryInfo(ui.GRMliveDBCopyDownloadedDBToThisPath).Name;
						ui.currGameShortName = folderName;
						Debug.Log(coachID);
						Debug.Log(teamID);
						// Everything after this call reads ui.db, ui.currSeasonNum,
						// ui.currRoundNum and ui.userTeamID, so the call must stay ahead of those
						// reads.
						loadGRMliveFranchise(true,coachID,teamID,coachfirstname,coachsurname,coachcountry,ui.currUserName);
						ui.isLiveGame = true;
						
						// The caller's IP is fetched only to be stored in the userlogins row. A
						// failure here sets getIPError, which skips the login record, the paid-up
						// extension, the facility reset, the merge and the team and coach refresh,
						// and ends with the error popup.
						string getIPscript = "http://gameserver.example/grmliveGetUserIP.php";
						bool getIPError = false;
						
						string userIPString = string.Empty;
						
						phpScriptURL = getIPscript;
						postForm = new WWWForm();
						postForm.AddField("nothing","0");
						getresults = new WWW(phpScriptURL, postForm);
				       	yield return getresults;
						
						if(getresults.error != null){
							Debug.Log(getresults.text);
							getIPError = true;
						}else{
							// The newline is stripped first, so the trimming that follows works on
							// a single-line value.
							string returnedstring = getresults.text;
							returnedstring = returnedstring.Replace("\n",string.Empty);
							
							char[] charsToTrim = {' '};
							returnedstring.TrimEnd(charsToTrim);
							
							if(returnedstring.Length > 0){
								if(returnedstring[returnedstring.Length-1]!='0' ||
								   returnedstring[returnedstring.Length-1]!='1' ||
								   returnedstring[returnedstring.Length-1]!='2' ||
								   returnedstring[returnedstring.Length-1]!='3' ||
								   returnedstring[returnedstring.Length-1]!='4' ||
								   returnedstring[returnedstring.Length-1]!='5' ||
								   returnedstring[returnedstring.Length-1]!='6' ||
								   returnedstring[returnedstring.Length-1]!='7' ||
								   returnedstring[returnedstring.Length-1]!='8' ||
								   returnedstring[returnedstring.Length-1]!='9')
								{
									returnedstring = returnedstring.Remove(returnedstring.Length-1);
								}
							}
							
							userIPString = returnedstring;
						}
						
						// Both logs show the value that will be escaped and stored as ip.
						Debug.Log("user ip is " + userIPString);
						Debug.Log("length of user ip is " + userIPString.Length);
						
						if(!getIPError){
							// add to userlogins
							if(!generaliseQueryError){
								phpScriptURL = generalqueryscript;
								postForm = new WWWForm();
								// Writes need no column list, so selectcolumns is sent as the
								// empty string built from {string.Empty}.
								selectColumns = new string[]{string.Empty};
								selectString = string.Empty;
								for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
									if(indexSelectColumns == selectColumns.Length - 1){
										selectString = selectString + selectColumns[indexSelectColumns];
									}else{
										selectString = selectString + selectColumns[indexSelectColumns] + ",";
									}
								}
								// One row per successful login. loginminute is the server minute
								// rounded by Convert.ToInt32: 1,200,030 s / 60 = 20,000.5, which
								// rounds to the even 20,000. Season and round come from the
								// franchise just loaded, and the IP is quoted after escaping.
								query = "INSERT INTO userlogins (coachid, gameid, loginminute, seasonnum, roundnum, ip, joinminute) VALUES (" + coachID + "," + gameID + "," + (Convert.ToInt32(secondsSinceEpoch/60f)) + "," + ui.currSeasonNum + "," + ui.currRoundNum + ",'" + escapeLiveQueryString(userIPString) + "'," + joinminute + ");";
								postForm.AddField("query",query);
								postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
								postForm.AddField("selectcolumns",selectString);
								
								getresults = new WWW(phpScriptURL, postForm);
						      	 
						       	yield return getresults;
								
								
								liveResult = new ArrayList();
						       	// Only a transport error changes the outcome here. It sets
						       	// generaliseQueryError, which skips both extensions and all later
						       	// server work.
						       	if(getresults.error != null){
									generaliseQueryError = true;
								}else{
									string returnedstring = getresults.text;
									
									if(returnedstring.Contains(";;;")){
										string[] stringSeparators = new string[]{";;;"};
										string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
										int totRows = 1;
										int totalPiecesOfData = 0;
										for(int a = 0;a < split.Length;a++){
											if(split[a] != "##totresults##"){
												totalPiecesOfData++;
											}else{
												totRows = Convert.ToInt32(split[a+1]);
												break;
											}
										}
										int dataPiecesPerRow = 1;
										if(totRows > 0){
											dataPiecesPerRow = totalPiecesOfData / totRows;
										}
										int currRowIndex = 0;
										int dataAssignedThisRow = 0;
										ArrayList currRow = new ArrayList();
										for(int a = 0;a < split.Length;a++){
											if(a == 0){
												split[a] = split[a].Replace("\n",string.Empty);
											}
											if(split[a] != "##totresults##"){
												currRow.Add(split[a]);
												dataAssignedThisRow++;
												if(dataAssignedThisRow >= dataPiecesPerRow){
													dataAssignedThisRow = 0;
													liveResult.Add(currRow);
													currRow = new ArrayList();
													currRowIndex++;
												}
											}else{
												break;
											}
										}
									}
								}
							}
							
							// Both deadlines start from the floored current minute: 60*24*14 =
							// 20,160 minutes ahead for two weeks and 60*24*7*8 = 80,640 for eight
							// weeks. At 20,000 minutes now, they are 40,160 and 100,640.
							double twoWeeksFromNowInMinutes = Math.Floor(secondsSinceEpoch/60f) + 60f*24f*14f;
							double eightWeeksFromNowInMinutes = Math.Floor(secondsSinceEpoch/60f) + 60f*24f*7f*8f;
							
							// Coaches with no donation recorded (lastdonationminute 0 or -1) are
							// topped up to two weeks from now whenever less than two weeks remain.
							// A paid-up minute that is already later is left alone.
							if(!generaliseQueryError && minutepaidupto < twoWeeksFromNowInMinutes && lastdonationminute <= 0){
								// a donation has not yet been received, extend minutepaidupto to 2 weeks in the future
								phpScriptURL = generalqueryscript;
								postForm = new WWWForm();
								selectColumns = new string[]{string.Empty};
								selectString = string.Empty;
								for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
									if(indexSelectColumns == selectColumns.Length - 1){
										selectString = selectString + selectColumns[indexSelectColumns];
									}else{
										selectString = selectString + selectColumns[indexSelectColumns] + ",";
									}
								}
								
								Debug.Log("///////////////////////////////////////////////");
								Debug.Log("///////////////////////////////////////////////");
								Debug.Log("///////////////////////////////////////////////");
								Debug.Log("minutepaidupto 1" + minutepaidupto);
								// The local copy is updated too. The eight-week block cannot also
								// run, because it needs lastdonationminute above 0.
								minutepaidupto = twoWeeksFromNowInMinutes;
								Debug.Log("minutepaidupto 2" + minutepaidupto);
								Debug.Log("///////////////////////////////////////////////");
								Debug.Log("///////////////////////////////////////////////");
								Debug.Log("///////////////////////////////////////////////");
								
								// The value was floored, so Convert.ToInt32 stores an exact whole
								// minute.
								query = "UPDATE coaches SET minutepaidupto = " + Convert.ToInt32(twoWeeksFromNowInMinutes).ToString() + " WHERE coachid = " + coachID.ToString() + ";";
								postForm.AddField("query",query);
								postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
								postForm.AddField("selectcolumns",selectString);
								
								getresults = new WWW(phpScriptURL, postForm);
						      	 
						       	yield return getresults;
								
								liveResult = new ArrayList();
						       	// A transport error on this write also skips the eight-week block
						       	// and every later server step.
						       	if(getresults.error != null){
									generaliseQueryError = true;
								}else{
									string returnedstring = getresults.text;
									
									if(returnedstring.Contains(";;;")){
										string[] stringSeparators = new string[]{";;;"};
										string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
										int totRows = 1;
										int totalPiecesOfData = 0;
										for(int a = 0;a < split.Length;a++){
											if(split[a] != "##totresults##"){
												totalPiecesOfData++;
											}else{
												totRows = Convert.ToInt32(split[a+1]);
												break;
											}
										}
										int dataPiecesPerRow = 1;
										if(totRows > 0){
											dataPiecesPerRow = totalPiecesOfData / totRows;
										}
										int currRowIndex = 0;
										int dataAssignedThisRow = 0;
										ArrayList currRow = new ArrayList();
										for(int a = 0;a < split.Length;a++){
											if(a == 0){
												split[a] = split[a].Replace("\n",string.Empty);
											}
											if(split[a] != "##totresults##"){
												currRow.Add(split[a]);
												dataAssignedThisRow++;
												if(dataAssignedThisRow >= dataPiecesPerRow){
													dataAssignedThisRow = 0;
													liveResult.Add(currRow);
													currRow = new ArrayList();
													currRowIndex++;
												}
											}else{
												break;
											}
										}
									}
								}
							}
							
							// Donors get the eight-week window under the same rule: it is only
							// raised when less than eight weeks remain, never lowered.
							if(!generaliseQueryError && minutepaidupto < eightWeeksFromNowInMinutes && lastdonationminute > 0){
								// donation has been made, extend minutepaidupto to 8 weeks in future
								phpScriptURL = generalqueryscript;
								postForm = new WWWForm();
								selectColumns = new string[]{string.Empty};
								selectString = string.Empty;
								for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
									if(indexSelectColumns == selectColumns.Length - 1){
										selectString = selectString + selectColumns[indexSelectColumns];
									}else{
										selectString = selectString + selectColumns[indexSelectColumns] + ",";
									}
								}
								// Same update as the two-week case, with the eight-week minute.
								query = "UPDATE coaches SET minutepaidupto = " + Convert.ToInt32(eightWeeksFromNowInMinutes).ToString() + " WHERE coachid = " + coachID.ToString() + ";";
								postForm.AddField("query",query);
								postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
								postForm.AddField("selectcolumns",selectString);
								
								getresults = new WWW(phpScriptURL, postForm);
						      	 
						       	yield return getresults;
								
								liveResult = new ArrayList();
						       	if(getresults.error != null){
									generaliseQueryError = true;
								}else{
									string returnedstring = getresults.text;
									
									if(returnedstring.Contains(";;;")){
										string[] stringSeparators = new string[]{";;;"};
										string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
										int totRows = 1;
										int totalPiecesOfData = 0;
										for(int a = 0;a < split.Length;a++){
											if(split[a] != "##totresults##"){
												totalPiecesOfData++;
											}else{
												totRows = Convert.ToInt32(split[a+1]);
												break;
											}
										}
										int dataPiecesPerRow = 1;
										if(totRows > 0){
											dataPiecesPerRow = totalPiecesOfData / totRows;
										}
										int currRowIndex = 0;
										int dataAssignedThisRow = 0;
										ArrayList currRow = new ArrayList();
										for(int a = 0;a < split.Length;a++){
											if(a == 0){
												split[a] = split[a].Replace("\n",string.Empty);
											}
											if(split[a] != "##totresults##"){
												currRow.Add(split[a]);
												dataAssignedThisRow++;
												if(dataAssignedThisRow >= dataPiecesPerRow){
													dataAssignedThisRow = 0;
													liveResult.Add(currRow);
													currRow = new ArrayList();
													currRowIndex++;
												}
											}else{
												break;
											}
										}
									}
								}
							}
						}
						
						// Runs only when this method has taken its admin-download path (where the
						// flag is set) and the server row asks for a reset. Every facility goes
						// back to level 2 with no pending change, and the team's balance is set to
						// exactly fundsDesired.
						if(ui.mostrecentdbDownloadedFromAdminDuringLogin && !getIPError && !generaliseQueryError && resetfacilities > 0){	// prevent the situation where login if game had ended their seasons facilities get reset and then another donation is required to to get back in
							// mostrecentdb downloaded from admin
							// resetfacilities flag has been set
							// we can remove control of facilities
							string resetfacilitiesquery = "UPDATE teams SET stad_level = 2, members_level = 2, training_level = 2, gym_level = 2, scouting_level = 2, academy_level = 2, medical_level = 2, marketing_level = 2, nutrition_level = 2, stad_alter_time_rem = 0, members_alter_time_rem = 0, training_alter_time_rem = 0, gym_alter_time_rem = 0, scouting_alter_time_rem = 0, academy_alter_time_rem = 0, medical_alter_time_rem = 0, marketing_alter_time_rem = 0, nutrition_alter_time_rem = 0, stad_alter_direction = 0, members_alter_direction = 0, training_alter_direction = 0, gym_alter_direction = 0, scouting_alter_direction = 0, academy_alter_direction = 0, medical_alter_direction = 0, marketing_alter_direction = 0, nutrition_alter_direction = 0 WHERE teamid = " + teamID.ToString() + ";";
							ArrayList resetfacilitiesresult = new ArrayList();
							// Runs against ui.db, the franchise database just loaded, not against
							// the server.
							resetfacilitiesresult = ui.db.BasicQueryReturnArrayList(resetfacilitiesquery);
							
							// The balance is the sum of the team's financial transactions plus
							// init_funds, and the gap to fundsDesired is added to init_funds.
							// Example: transactions totalling -50,000 and init_funds 300,000 give
							// 250,000, an adjustment of 200,000, and init_funds 500,000, so the
							// balance then reads 450,000.
							float fundsDesired = 450000f;
							float currBalance = 0f;
							
							resetfacilitiesquery = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + teamID.ToString() + ";";
							resetfacilitiesresult = new ArrayList();
							resetfacilitiesresult = ui.db.BasicQueryReturnArrayList(resetfacilitiesquery);
							if(resetfacilitiesresult.Count > 0){
								ArrayList resetfacilitiesthisrow = new ArrayList();
								resetfacilitiesthisrow = (ArrayList)resetfacilitiesresult[0];
								// An empty value, as for a team with no transactions, counts as a
								// zero balance.
								if(resetfacilitiesthisrow[0].ToString() != string.Empty){
									currBalance = Convert.ToSingle(resetfacilitiesthisrow[0].ToString());
								}
								
								resetfacilitiesquery = "SELECT init_funds FROM teams WHERE teamid = " + teamID.ToString() + ";";
								resetfacilitiesresult = new ArrayList();
								resetfacilitiesresult = ui.db.BasicQueryReturnArrayList(resetfacilitiesquery);
								// init_funds is added only when the transactions query returned a
								// row, because this lookup is nested inside that check.
								if(resetfacilitiesresult.Count > 0){
									resetfacilitiesthisrow = new ArrayList();
									resetfacilitiesthisrow = (ArrayList)resetfacilitiesresult[0];
									if(resetfacilitiesthisrow[0].ToString() != string.Empty){
										currBalance = currBalance + Convert.ToSingle(resetfacilitiesthisrow[0].ToString());
									}
								}
							}
							
							// Can be negative. A team above fundsDesired has its init_funds
							// lowered by the excess.
							float adjustmentRequired = fundsDesired - currBalance;
							
							// Invariant culture keeps a decimal point in the SQL text whatever the
							// device locale.
							resetfacilitiesquery = "UPDATE teams SET init_funds = init_funds + " + adjustmentRequired.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE teamid = " + teamID.ToString() + ";";
							resetfacilitiesresult = new ArrayList();
							resetfacilitiesresult = ui.db.BasicQueryReturnArrayList(resetfacilitiesquery);
							
							// hf is rewritten with calcTeamHash after the last write to the team
							// row, the same step the merge below takes after each row it changes.
							string newhash = calcTeamHash(teamID);
							resetfacilitiesquery = "UPDATE teams SET hf = '" + newhash + "' WHERE teamid = " + teamID.ToString() + ";";
							resetfacilitiesresult = new ArrayList();
							resetfacilitiesresult = ui.db.BasicQueryReturnArrayList(resetfacilitiesquery);
						}
						
						ArrayList result;
						// Merges the coach's upload into ui.db. For each of eight tables, every
						// row in the upload file becomes an UPDATE of the matching local row,
						// applied only if that local row still passes the hash check, and followed
						// by a fresh hf. Rows that exist only in the upload are never inserted.
						if(needToSync && !getIPError && !generaliseQueryError){
							Debug.Log("proceeding with incorporation");
							
							
							// Facility timers and directions of the local team row, read before
							// and after its update. A changed timer is what starts a facility
							// request below.
							int stad_alter_time_remOrig = 0;
							int members_alter_time_remOrig = 0;
							int training_alter_time_remOrig = 0;
							int gym_alter_time_remOrig = 0;
							int scouting_alter_time_remOrig = 0;
							int academy_alter_time_remOrig = 0;
							int medical_alter_time_remOrig = 0;
							int marketing_alter_time_remOrig = 0;
							int nutrition_alter_time_remOrig = 0;
							int stad_alter_directionOrig = 0;
							int members_alter_directionOrig = 0;
							int training_alter_directionOrig = 0;
							int gym_alter_directionOrig = 0;
							int scouting_alter_directionOrig = 0;
							int academy_alter_directionOrig = 0;
							int medical_alter_directionOrig = 0;
							int marketing_alter_directionOrig = 0;
							int nutrition_alter_directionOrig = 0;
							
							// Test unlock states of the local draft viewing row. Only the values
							// read after the update decide the charge below.
							int test01UnlockedOrig = 0;
							int test02UnlockedOrig = 0;
							int test03UnlockedOrig = 0;
							int test04UnlockedOrig = 0;
							int test05UnlockedOrig = 0;
							int test06UnlockedOrig = 0;
							int test07UnlockedOrig = 0;
							int test08UnlockedOrig = 0;
							int test09UnlockedOrig = 0;
							int test10UnlockedOrig = 0;
							int test11UnlockedOrig = 0;
							int test12UnlockedOrig = 0;
							int test13UnlockedOrig = 0;
							int test14UnlockedOrig = 0;
							int test15UnlockedOrig = 0;
							
							int strengthUnlocked01Orig = 0;
							int strengthUnlocked02Orig = 0;
							int strengthUnlocked03Orig = 0;
							
							int stad_alter_time_remNew = 0;
							int members_alter_time_remNew = 0;
							int training_alter_time_remNew = 0;
							int gym_alter_time_remNew = 0;
							int scouting_alter_time_remNew = 0;
							int academy_alter_time_remNew = 0;
							int medical_alter_time_remNew = 0;
							int marketing_alter_time_remNew = 0;
							int nutrition_alter_time_remNew = 0;
							int stad_alter_directionNew = 0;
							int members_alter_directionNew = 0;
							int training_alter_directionNew = 0;
							int gym_alter_directionNew = 0;
							int scouting_alter_directionNew = 0;
							int academy_alter_directionNew = 0;
							int medical_alter_directionNew = 0;
							int marketing_alter_directionNew = 0;
							int nutrition_alter_directionNew = 0;

							int test01UnlockedNew = 0;
							int test02UnlockedNew = 0;
							int test03UnlockedNew = 0;
							int test04UnlockedNew = 0;
							int test05UnlockedNew = 0;
							int test06UnlockedNew = 0;
							int test07UnlockedNew = 0;
							int test08UnlockedNew = 0;
							int test09UnlockedNew = 0;
							int test10UnlockedNew = 0;
							int test11UnlockedNew = 0;
							int test12UnlockedNew = 0;
							int test13UnlockedNew = 0;
							int test14UnlockedNew = 0;
							int test15UnlockedNew = 0;
							
							int strengthUnlocked01New = 0;
							int strengthUnlocked02New = 0;
							int strengthUnlocked03New = 0;
							
							// Filled from each row's key columns while the WHERE clause is built,
							// then passed to that table's hash function.
							int playeridHash = -1;
							int teamidHash = -1;
							int squadidHash = -1;
							int stratidHash = -1;
							int listingteamidHash = -1;
							int viewingteamidHash = -1;
							int jerseyidHash = -1;
							
							int squadnumHash = -1;
							int stratnumHash = -1;
							int jerseynumHash = -1;
							
							// Only SELECTs run on theDB. Every write in the merge goes to ui.db.
							string currFileLocalPath = syncfilepath;
							
							dbAccess theDB = new dbAccess();
							theDB.OpenDB(currFileLocalPath);
							
							string tablename = string.Empty;
							string[] colnames = new string[]{string.Empty};
							string[] stringcolnames = new string[]{string.Empty};
							string[] identifyingcolnames = new string[]{string.Empty};
							
							string whereString = string.Empty;
							
							// Each pass sets the table name, the columns to copy (colnames), which
							// of them are quoted text (stringcolnames) and the key columns
							// (identifyingcolnames) that form the WHERE clause instead of being
							// updated. Keys must appear in colnames in the same order as in
							// identifyingcolnames, because the first key opens the WHERE string
							// and each later key is prefixed with AND.
							const int numTables = 8;
							
							for(int tableiter = 0;tableiter < numTables;tableiter++){
								
								if(tableiter == 0){
									tablename = "players";
									// Player columns copied from the upload are names, appearance
									// and settings. Anything not listed keeps its local value.
									colnames = new string[]{"playerid","firstname","surname","trycelebration","contractrenewsetting","physicaltrainingsetting","skilltrainingsetting","focustrainingsetting","weighttrainingsetting","listedfortransfer",
										"hasHair","hairColor","hair","stubble","beard","headgear","headgearPrimR","headgearPrimG","headgearPrimB","headgearSecR","headgearSecG","headgearSecB","wristtape","legtape","transferminofferaccept"};
									stringcolnames = new string[]{"firstname","surname"};
									identifyingcolnames = new string[]{"playerid"};
									
								}
								if(tableiter == 1){
									tablename = "teams";
									// Facility timers and directions are copied for teams, which
									// is why their before and after values are compared below.
									colnames = new string[]{"teamid","teamcity","teamname","country","flagstyle","flagfromfile","flagfile","flagPrimR","flagPrimG","flagPrimB","flagSecR","flagSecG","flagSecB","flagTertR","flagTertG","flagTertB",
										"stad_alter_time_rem","members_alter_time_rem","training_alter_time_rem","gym_alter_time_rem","scouting_alter_time_rem","academy_alter_time_rem","medical_alter_time_rem","marketing_alter_time_rem","nutrition_alter_time_rem",
										"stad_alter_direction","members_alter_direction","training_alter_direction","gym_alter_direction","scouting_alter_direction","academy_alter_direction","medical_alter_direction","marketing_alter_direction","nutrition_alter_direction",
										"selected_squad_num","selected_strat_num","selected_strat_num_catchup"};
									stringcolnames = new string[]{"teamcity","teamname","country","flagfile"};
									identifyingcolnames = new string[]{"teamid"};
								}
								if(tableiter == 2){
									tablename = "squadselection";
									// Squad rows are matched on squadid, teamid and squadnum
									// together, so a row is only updated when all three match
									// locally.
									colnames = new string[]{"squadid","teamid","squadnum","captainID","squadname","prop1ID","hookerID","prop3ID","lock4ID","lock5ID","loose6ID","loose7ID","loose8ID","halfbackID","flayhalfID","wing11ID","insidecenterID","outsidecenterID","wing14ID","fullbackID","res1ID","res2ID","res3ID","res4ID","res5ID","res6ID","res7ID"};
									stringcolnames = new string[]{"squadname"};
									identifyingcolnames = new string[]{"squadid","teamid","squadnum"};
								}
								if(tableiter == 3){
									tablename = "strategy";
									// One column for each action and each of six rect suffixes.
									// All of them are numeric except stratname.
									colnames = new string[]{"stratid","teamid","stratnum","stratname",
										"run_secure_pos_rect22","run_secure_pos_rect40","run_secure_pos_rect60","run_secure_pos_rect78","run_secure_pos_rect100","run_secure_pos_rect120",
										"run_gain_ground_rect22","run_gain_ground_rect40","run_gain_ground_rect60","run_gain_ground_rect78","run_gain_ground_rect100","run_gain_ground_rect120",
										"def_kick_touch_rect22","def_kick_touch_rect40","def_kick_touch_rect60","def_kick_touch_rect78","def_kick_touch_rect100","def_kick_touch_rect120",
										"def_kick_in_field_rect22","def_kick_in_field_rect40","def_kick_in_field_rect60","def_kick_in_field_rect78","def_kick_in_field_rect100","def_kick_in_field_rect120",
										"attacking_kick_rect22","attacking_kick_rect40","attacking_kick_rect60","attacking_kick_rect78","attacking_kick_rect100","attacking_kick_rect120",
										"drop_goal_rect22","drop_goal_rect40","drop_goal_rect60","drop_goal_rect78","drop_goal_rect100","drop_goal_rect120",
										"backlinedepth_rect22","backlinedepth_rect40","backlinedepth_rect60","backlinedepth_rect78","backlinedepth_rect100","backlinedepth_rect120",
										"linespeed_rect22","linespeed_rect40","linespeed_rect60","linespeed_rect78","linespeed_rect100","linespeed_rect120",
										"rucknumattack_rect22","rucknumattack_rect40","rucknumattack_rect60","rucknumattack_rect78","rucknumattack_rect100","rucknumattack_rect120",
										"rucknumdef_rect22","rucknumdef_rect40","rucknumdef_rect60","rucknumdef_rect78","rucknumdef_rect100","rucknumdef_rect120",
										"kick_return_run_rect22","kick_return_run_rect40","kick_return_run_rect60","kick_return_run_rect78","kick_return_run_rect100","kick_return_run_rect120",
										"kick_return_attacking_kick_rect22","kick_return_attacking_kick_rect40","kick_return_attacking_kick_rect60","kick_return_attacking_kick_rect78","kick_return_attacking_kick_rect100","kick_return_attacking_kick_rect120",
										"kick_return_defensive_kick_rect22","kick_return_defensive_kick_rect40","kick_return_defensive_kick_rect60","kick_return_defensive_kick_rect78","kick_return_defensive_kick_rect100","kick_return_defensive_kick_rect120",
										"penalty_kick_touch_rect22","penalty_kick_touch_rect40","penalty_kick_touch_rect60","penalty_kick_touch_rect78","penalty_kick_touch_rect100","penalty_kick_touch_rect120",
										"penalty_kick_goal_rect22","penalty_kick_goal_rect40","penalty_kick_goal_rect60","penalty_kick_goal_rect78","penalty_kick_goal_rect100","penalty_kick_goal_rect120",
										"penalty_tap_kick_rect22","penalty_tap_kick_rect40","penalty_tap_kick_rect60","penalty_tap_kick_rect78","penalty_tap_kick_rect100","penalty_tap_kick_rect120",
										"penalty_scrum_rect22","penalty_scrum_rect40","penalty_scrum_rect60","penalty_scrum_rect78","penalty_scrum_rect100","penalty_scrum_rect120",
										"kickoff_short_rect22","kickoff_short_rect40","kickoff_short_rect60","kickoff_short_rect78","kickoff_short_rect100","kickoff_short_rect120",
										"kickoff_medium_rect22","kickoff_medium_rect40","kickoff_medium_rect60","kickoff_medium_rect78","kickoff_medium_rect100","kickoff_medium_rect120",
										"kickoff_long_rect22","kickoff_long_rect40","kickoff_long_rect60","kickoff_long_rect78","kickoff_long_rect100","kickoff_long_rect120",
										"dropout_short_rect22","dropout_short_rect40","dropout_short_rect60","dropout_short_rect78","dropout_short_rect100","dropout_short_rect120",
										"dropout_medium_rect22","dropout_medium_rect40","dropout_medium_rect60","dropout_medium_rect78","dropout_medium_rect100","dropout_medium_rect120",
										"dropout_long_rect22","dropout_long_rect40","dropout_long_rect60","dropout_long_rect78","dropout_long_rect100","dropout_long_rect120"
									};
									stringcolnames = new string[]{"stratname",};
									identifyingcolnames = new string[]{"stratid","teamid","stratnum"};
								}
								if(tableiter == 4){
									tablename = "transferviewings";
									colnames = new string[]{"playerid","listingteamid","viewingteamid","viewingteamoffercontract","viewingteamoffervalue"};
									// {string.Empty} means no text columns. No column name is
									// empty, so nothing gets quoted.
									stringcolnames = new string[]{string.Empty};
									identifyingcolnames = new string[]{"playerid","listingteamid","viewingteamid"};
								}
								if(tableiter == 5){
									tablename = "freeagentviewings";
									colnames = new string[]{"playerid","listingteamid","viewingteamid","viewingteamoffercontract","viewingteamoffervalue"};
									stringcolnames = new string[]{string.Empty};
									identifyingcolnames = new string[]{"playerid","listingteamid","viewingteamid"};
								}
								if(tableiter == 6){
									tablename = "draftplayerviewings";
									// Besides the offer fields, the draft viewing row carries the
									// eighteen test unlock columns that the purchase charge reads.
									colnames = new string[]{"playerid","listingteamid","viewingteamid","viewingteamoffercontract","viewingteamoffervalue",
										"test01Unlocked","test02Unlocked","test03Unlocked","test04Unlocked","test05Unlocked",
										"test06Unlocked","test07Unlocked","test08Unlocked","test09Unlocked","test10Unlocked",
										"test11Unlocked","test12Unlocked","test13Unlocked","test14Unlocked","test15Unlocked",
										"strengthUnlocked01","strengthUnlocked02","strengthUnlocked03"
									};
									stringcolnames = new string[]{string.Empty};
									identifyingcolnames = new string[]{"playerid","listingteamid","viewingteamid"};
								}
								if(tableiter == 7){
									tablename = "jerseys";
									// Styles and colour channels of each kit part, keyed by
									// jerseyid, teamid and jerseynum.
									colnames = new string[]{"jerseyid","teamid","jerseynum","jerseyStyle",
										"jerseyPrimR","jerseyPrimG","jerseyPrimB","jerseySecR","jerseySecG","jerseySecB","jerseyTertR","jerseyTertG","jerseyTertB",
										"shortsStyle",
										"shortsPrimR","shortsPrimG","shortsPrimB","shortsSecR","shortsSecG","shortsSecB","shortsTertR","shortsTertG","shortsTertB",
										"socksStyle",
										"socksPrimR","socksPrimG","socksPrimB","socksSecR","socksSecG","socksSecB","socksTertR","socksTertG","socksTertB",
										"colarStyle",
										"colarPrimR","colarPrimG","colarPrimB","colarSecR","colarSecG","colarSecB","colarTertR","colarTertG","colarTertB",
										"sleveStyle",
										"slevePrimR","slevePrimG","slevePrimB","sleveSecR","sleveSecG","sleveSecB","sleveTertR","sleveTertG","sleveTertB",
										"numberStyle",
										"numberPrimR","numberPrimG","numberPrimB","numberSecR","numberSecG","numberSecB","numberTertR","numberTertG","numberTertB",
										"waisttrimStyle",
										"waisttrimPrimR","waisttrimPrimG","waisttrimPrimB",
										"sponsor_frontStyle",
										"sponsor_frontPrimR","sponsor_frontPrimG","sponsor_frontPrimB",
										"sponsor_lower_backStyle",
										"sponsor_lower_backPrimR","sponsor_lower_backPrimG","sponsor_lower_backPrimB",
										"sponsor_upper_backStyle",
										"sponsor_upper_backPrimR","sponsor_upper_backPrimG","sponsor_upper_backPrimB",
										"sponsor_shortsStyle",
										"sponsor_shortsPrimR","sponsor_shortsPrimG","sponsor_shortsPrimB"
									};
									stringcolnames = new string[]{string.Empty};
									identifyingcolnames = new string[]{"jerseyid","teamid","jerseynum"};
								}
								query = string.Empty;
								// Builds "SELECT col1, col2, ... FROM table;", so result columns
								// arrive in colnames order, which lets colnames[i] name thisrow[i]
								// below.
								for(int iter = 0;iter < colnames.Length;iter++){
									if(iter == 0){
										query = "SELECT ";
									}
									
									if(iter < colnames.Length-1){
										query = query + colnames[iter] + ", ";
									}else{
										query = query + colnames[iter] + " FROM " + tablename + ";";
									}
								}
								
								Debug.Log(query);
								result = new ArrayList();
								result = theDB.BasicQueryReturnArrayList(query);
								// An empty table in the upload leaves the local table untouched.
								if(result.Count > 0){
									for(int rowIndex = 0;rowIndex < result.Count;rowIndex++){
										whereString = string.Empty;
										
										thisrow = new ArrayList();
										thisrow = (ArrayList)result[rowIndex];
										query = string.Empty;
										int fieldsAddedToUpdate = 0;
										// One UPDATE per uploaded row: key columns go to
										// whereString and all others to SET. For a squadselection
										// row starting (5, 2, 1, 17, A) this gives SET captainID =
										// 17, squadname = 'A', ... WHERE squadid = 5 AND teamid =
										// 2 AND squadnum = 1.
										for(int i = 0;i < thisrow.Count;i++){
											if(i==0){
												query = "UPDATE " + tablename + " SET ";
											}
											
											{ // update "update" field // solve where string
												bool updateThisField = true;
												string fieldName = colnames[i];
												for(int j = 0;j < identifyingcolnames.Length;j++){
													if(identifyingcolnames[j] == fieldName){
														updateThisField = false;
														
														// update whereString here
														if(j == 0){
															// Key values go in unquoted, so every key column
															// must be numeric.
															whereString = whereString + fieldName + " = " + thisrow[i].ToString();
														}else{
															whereString = whereString + " AND " + fieldName + " = " + thisrow[i].ToString();
														}
														
														// Each key column also fills its matching variable
														// for the hash functions. A table without a given
														// key leaves that variable at its previous value.
														if(fieldName == "playerid"){
															playeridHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "teamid"){
															teamidHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "squadid"){
															squadidHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "stratid"){
															stratidHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "listingteamid"){
															listingteamidHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "viewingteamid"){
															viewingteamidHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "jerseyid"){
															jerseyidHash = Convert.ToInt32(thisrow[i].ToString());
														}
														
														
														if(fieldName == "squadnum"){
															squadnumHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "stratnum"){
															stratnumHash = Convert.ToInt32(thisrow[i].ToString());
														}
														if(fieldName == "jerseynum"){
															jerseynumHash = Convert.ToInt32(thisrow[i].ToString());
														}
													}
												}
												
												if(updateThisField){
													// A comma goes before every SET field except the
													// first. Key columns never increase
													// fieldsAddedToUpdate, so a key at index 0 adds no
													// comma.
													if(fieldsAddedToUpdate != 0){
														query = query + ", ";
													}
													string data = thisrow[i].ToString();
													bool isStringData = false;
													for(int scc = 0;scc < stringcolnames.Length;scc++){
														if(stringcolnames[scc] == fieldName){
															isStringData = true;
														}
													}
													// Text values have single quotes doubled and are
													// wrapped in quotes, so O'Neil becomes 'O''Neil'.
													// All other values go in as the raw text the upload
													// returned.
													if(isStringData){
														data = data.Replace("'","''");
														data = "'" + data + "'";
													}
													query = query + fieldName + " = " + data;
													fieldsAddedToUpdate++;
												}
												
											}
										}
										query = query + " WHERE " + whereString + ";";
										
										// Snapshot of the local team's facility state before the
										// update, compared with the state after it to detect
										// facility changes made in the upload.
										if(tablename == "teams"){
											string somequery = "SELECT stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, nutrition_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, nutrition_alter_direction FROM teams WHERE " + whereString + ";";
											ArrayList someresult = new ArrayList();
											someresult = ui.db.BasicQueryReturnArrayList(somequery);
											if(someresult.Count > 0){
												ArrayList somethisrow = new ArrayList();
												somethisrow = (ArrayList)someresult[0];
												stad_alter_time_remOrig = Convert.ToInt32(somethisrow[0].ToString());
												members_alter_time_remOrig = Convert.ToInt32(somethisrow[1].ToString());
												training_alter_time_remOrig = Convert.ToInt32(somethisrow[2].ToString());
												gym_alter_time_remOrig = Convert.ToInt32(somethisrow[3].ToString());
												scouting_alter_time_remOrig = Convert.ToInt32(somethisrow[4].ToString());
												academy_alter_time_remOrig = Convert.ToInt32(somethisrow[5].ToString());
												medical_alter_time_remOrig = Convert.ToInt32(somethisrow[6].ToString());
												marketing_alter_time_remOrig = Convert.ToInt32(somethisrow[7].ToString());
												nutrition_alter_time_remOrig = Convert.ToInt32(somethisrow[8].ToString());
												stad_alter_directionOrig = Convert.ToInt32(somethisrow[9].ToString());
												members_alter_directionOrig = Convert.ToInt32(somethisrow[10].ToString());
												training_alter_directionOrig = Convert.ToInt32(somethisrow[11].ToString());
												gym_alter_directionOrig = Convert.ToInt32(somethisrow[12].ToString());
												scouting_alter_directionOrig = Convert.ToInt32(somethisrow[13].ToString());
												academy_alter_directionOrig = Convert.ToInt32(somethisrow[14].ToString());
												medical_alter_directionOrig = Convert.ToInt32(somethisrow[15].ToString());
												marketing_alter_directionOrig = Convert.ToInt32(somethisrow[16].ToString());
												nutrition_alter_directionOrig = Convert.ToInt32(somethisrow[17].ToString());
											}
										}
										// Snapshot of the local test states before the update.
										if(tablename == "draftplayerviewings"){
											string somequery = "SELECT test01Unlocked, test02Unlocked, test03Unlocked, test04Unlocked, test05Unlocked, test06Unlocked, test07Unlocked, test08Unlocked, test09Unlocked, test10Unlocked, test11Unlocked, test12Unlocked, test13Unlocked, test14Unlocked, test15Unlocked, strengthUnlocked01, strengthUnlocked02, strengthUnlocked03 FROM draftplayerviewings WHERE " + whereString + ";";
											Debug.Log(somequery);
											ArrayList someresult = new ArrayList();
											someresult = ui.db.BasicQueryReturnArrayList(somequery);
											if(someresult.Count > 0){
												ArrayList somethisrow = new ArrayList();
												somethisrow = (ArrayList)someresult[0];
												
												test01UnlockedOrig = Convert.ToInt32(somethisrow[0].ToString());
												test02UnlockedOrig = Convert.ToInt32(somethisrow[1].ToString());
												test03UnlockedOrig = Convert.ToInt32(somethisrow[2].ToString());
												test04UnlockedOrig = Convert.ToInt32(somethisrow[3].ToString());
												test05UnlockedOrig = Convert.ToInt32(somethisrow[4].ToString());
												test06UnlockedOrig = Convert.ToInt32(somethisrow[5].ToString());
												test07UnlockedOrig = Convert.ToInt32(somethisrow[6].ToString());
												test08UnlockedOrig = Convert.ToInt32(somethisrow[7].ToString());
												test09UnlockedOrig = Convert.ToInt32(somethisrow[8].ToString());
												test10UnlockedOrig = Convert.ToInt32(somethisrow[9].ToString());
												test11UnlockedOrig = Convert.ToInt32(somethisrow[10].ToString());
												test12UnlockedOrig = Convert.ToInt32(somethisrow[11].ToString());
												test13UnlockedOrig = Convert.ToInt32(somethisrow[12].ToString());
												test14UnlockedOrig = Convert.ToInt32(somethisrow[13].ToString());
												test15UnlockedOrig = Convert.ToInt32(somethisrow[14].ToString());
												
												strengthUnlocked01Orig = Convert.ToInt32(somethisrow[15].ToString());
												strengthUnlocked02Orig = Convert.ToInt32(somethisrow[16].ToString());
												strengthUnlocked03Orig = Convert.ToInt32(somethisrow[17].ToString());
											}
										}
										
										// The value from the table's hash function is compared
										// with both stored hash columns, hi and hf, of the local
										// row, and matching either one is enough. A missing local
										// row is not flagged, and its UPDATE simply changes
										// nothing.
										bool tampered = false;
										string hash = "none";
										if(tablename == "players"){
											hash = calcPlayerHash(playeridHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "teams"){
											hash = calcTeamHash(teamidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "squadselection"){
											hash = calcSquadSelectionHash(squadidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "strategy"){
											hash = calcStrategynHash(stratidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												Debug.Log("//////////");
												Debug.Log("hash " + hash);
												Debug.Log("hi " + hi);
												Debug.Log("hf " + hf);
												Debug.Log("//////////");
												// Same either-column rule as the other tables, with
												// the operands of the second comparison swapped.
												if(hash != hi && hf != hash){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "transferviewings"){
											hash = calcTransferViewingHash(playeridHash,listingteamidHash,viewingteamidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "freeagentviewings"){
											hash = calcFreeAgentViewingHash(playeridHash,listingteamidHash,viewingteamidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "draftplayerviewings"){
											hash = calcDraftViewingHash(playeridHash,listingteamidHash,viewingteamidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										if(tablename == "jerseys"){
											hash = calcJerseyHash(jerseyidHash);
											string query3 = "SELECT hi, hf FROM " + tablename + " WHERE " + whereString + ";";
											ArrayList result3 = new ArrayList();
											result3 = ui.db.BasicQueryReturnArrayList(query3);
											if(result3.Count > 0){
												ArrayList thisrow3 = new ArrayList();
												thisrow3 = (ArrayList)result3[0];
												string hi = thisrow3[0].ToString();
												string hf = thisrow3[1].ToString();
												if(hash != hi && hash != hf){
													tampered = true;
													Debug.Log("tamper " + tablename);
												}
											}
										}
										
										// Only rows that passed the check are written. Each write
										// is followed by a new hf from the same hash function,
										// computed after the update.
										if(!tampered){
											Debug.Log(query);
											ArrayList result2 = new ArrayList();
											result2 = ui.db.BasicQueryReturnArrayList(query);
											string newhash = "none";
											if(tablename == "players"){
												newhash = calcPlayerHash(playeridHash);
											}
											if(tablename == "teams"){
												newhash = calcTeamHash(teamidHash);
											}
											if(tablename == "squadselection"){
												newhash = calcSquadSelectionHash(squadidHash);
											}
											if(tablename == "strategy"){
												newhash = calcStrategynHash(stratidHash);
											}
											if(tablename == "transferviewings"){
												newhash = calcTransferViewingHash(playeridHash,listingteamidHash,viewingteamidHash);
											}
											if(tablename == "freeagentviewings"){
												newhash = calcFreeAgentViewingHash(playeridHash,listingteamidHash,viewingteamidHash);
											}
											if(tablename == "draftplayerviewings"){
												newhash = calcDraftViewingHash(playeridHash,listingteamidHash,viewingteamidHash);
											}
											if(tablename == "jerseys"){
												newhash = calcJerseyHash(jerseyidHash);
											}
											query = "UPDATE " + tablename + " SET hf = '" + newhash + "' WHERE " + whereString + ";";
											result2 = new ArrayList();
											Debug.Log(query);
											result2 = ui.db.BasicQueryReturnArrayList(query);
											
											
											// For each of the nine facilities, a time-remaining
											// value that differs from the snapshot counts as a
											// request. The local timer is set to 0 and
											// requestFacilityUpOrDowngrade is called, as a
											// downgrade when the new direction is negative and as
											// an upgrade otherwise.
											if(tablename == "teams"){
												string somequery = "SELECT stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, nutrition_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, nutrition_alter_direction FROM teams WHERE " + whereString + ";";
												ArrayList someresult = new ArrayList();
												someresult = ui.db.BasicQueryReturnArrayList(somequery);
												if(someresult.Count > 0){
													ArrayList somethisrow = new ArrayList();
													somethisrow = (ArrayList)someresult[0];
													stad_alter_time_remNew = Convert.ToInt32(somethisrow[0].ToString());
													members_alter_time_remNew = Convert.ToInt32(somethisrow[1].ToString());
													training_alter_time_remNew = Convert.ToInt32(somethisrow[2].ToString());
													gym_alter_time_remNew = Convert.ToInt32(somethisrow[3].ToString());
													scouting_alter_time_remNew = Convert.ToInt32(somethisrow[4].ToString());
													academy_alter_time_remNew = Convert.ToInt32(somethisrow[5].ToString());
													medical_alter_time_remNew = Convert.ToInt32(somethisrow[6].ToString());
													marketing_alter_time_remNew = Convert.ToInt32(somethisrow[7].ToString());
													nutrition_alter_time_remNew = Convert.ToInt32(somethisrow[8].ToString());
													stad_alter_directionNew = Convert.ToInt32(somethisrow[9].ToString());
													members_alter_directionNew = Convert.ToInt32(somethisrow[10].ToString());
													training_alter_directionNew = Convert.ToInt32(somethisrow[11].ToString());
													gym_alter_directionNew = Convert.ToInt32(somethisrow[12].ToString());
													scouting_alter_directionNew = Convert.ToInt32(somethisrow[13].ToString());
													academy_alter_directionNew = Convert.ToInt32(somethisrow[14].ToString());
													medical_alter_directionNew = Convert.ToInt32(somethisrow[15].ToString());
													marketing_alter_directionNew = Convert.ToInt32(somethisrow[16].ToString());
													nutrition_alter_directionNew = Convert.ToInt32(somethisrow[17].ToString());
													
													// iter 0 to 8 map to Stadium, Members, Training,
													// Gym, Scouting, Academy, Medical, Marketing and
													// Nutrition, in the same order as the snapshot
													// columns.
													for(int iter = 0;iter < 9;iter++){
														string facility = string.Empty;
														int alterTimeNew = 0;
														int alterTimeOrig = 0;
														int alterDir = 0;
														
														if(iter == 0){
															alterTimeNew = stad_alter_time_remNew;
															alterTimeOrig = stad_alter_time_remOrig;
															alterDir = stad_alter_directionNew;
															facility = "Stadium";
														}
														if(iter == 1){
															alterTimeNew = members_alter_time_remNew;
															alterTimeOrig = members_alter_time_remOrig;
															alterDir = members_alter_directionNew;
															facility = "Members";
														}
														if(iter == 2){
															alterTimeNew = training_alter_time_remNew;
															alterTimeOrig = training_alter_time_remOrig;
															alterDir = training_alter_directionNew;
															facility = "Training";
														}
														if(iter == 3){
															alterTimeNew = gym_alter_time_remNew;
															alterTimeOrig = gym_alter_time_remOrig;
															alterDir = gym_alter_directionNew;
															facility = "Gym";
														}
														if(iter == 4){
															alterTimeNew = scouting_alter_time_remNew;
															alterTimeOrig = scouting_alter_time_remOrig;
															alterDir = scouting_alter_directionNew;
															facility = "Scouting";
														}
														if(iter == 5){
															alterTimeNew = academy_alter_time_remNew;
															alterTimeOrig = academy_alter_time_remOrig;
															alterDir = academy_alter_directionNew;
															facility = "Academy";
														}
														if(iter == 6){
															alterTimeNew = medical_alter_time_remNew;
															alterTimeOrig = medical_alter_time_remOrig;
															alterDir = medical_alter_directionNew;
															facility = "Medical";
														}
														if(iter == 7){
															alterTimeNew = marketing_alter_time_remNew;
															alterTimeOrig = marketing_alter_time_remOrig;
															alterDir = marketing_alter_directionNew;
															facility = "Marketing";
														}
														if(iter == 8){
															alterTimeNew = nutrition_alter_time_remNew;
															alterTimeOrig = nutrition_alter_time_remOrig;
															alterDir = nutrition_alter_directionNew;
															facility = "Nutrition";
														}
														Debug.Log("here1xx");
														if(alterTimeNew != alterTimeOrig){
															bool upgrade = true;
															// A direction of 0 counts as an upgrade, because
															// only a negative value clears the flag.
															if(alterDir < 0){
																upgrade = false;
															}
															Debug.Log("here2xx");
															string facilitDBystring = string.Empty;
															
															// Maps the display name to the column prefix:
															// Stadium becomes stad, giving stad_alter_time_rem,
															// and the others use their lower-case name.
															if(facility == "Stadium" || facility == "stadium"){facilitDBystring = "stad";}
															if(facility == "Members" || facility == "members"){facilitDBystring = "members";}
															if(facility == "Training" || facility == "training"){facilitDBystring = "training";}
															if(facility == "Gym" || facility == "gym"){facilitDBystring = "gym";}
															if(facility == "Scouting" || facility == "scouting"){facilitDBystring = "scouting";}
															if(facility == "Academy" || facility == "academy"){facilitDBystring = "academy";}
															if(facility == "Medical" || facility == "medical"){facilitDBystring = "medical";}
															if(facility == "Marketing" || facility == "marketing"){facilitDBystring = "marketing";}
															if(facility == "Nutrition" || facility == "nutrition"){facilitDBystring = "nutrition";}
															
															// Uses fileteamid, the team id taken from the upload
															// name, not the teamid of the row being merged.
															string resetaltertimequery = "UPDATE teams SET " + facilitDBystring + "_alter_time_rem = 0 WHERE teamid = " + fileteamid.ToString() + ";";
															ArrayList resetaltertimeresult = new ArrayList();
															resetaltertimeresult = ui.db.BasicQueryReturnArrayList(resetaltertimequery);
															
															requestFacilityUpOrDowngrade(fileteamid,facility,upgrade,true);
														}
													}
													
												}
											}
											
											
											if(tablename == "draftplayerviewings"){
												string somequery = "SELECT test01Unlocked, test02Unlocked, test03Unlocked, test04Unlocked, test05Unlocked, test06Unlocked, test07Unlocked, test08Unlocked, test09Unlocked, test10Unlocked, test11Unlocked, test12Unlocked, test13Unlocked, test14Unlocked, test15Unlocked, strengthUnlocked01, strengthUnlocked02, strengthUnlocked03 FROM draftplayerviewings WHERE " + whereString + ";";
												ArrayList someresult = new ArrayList();
												someresult = ui.db.BasicQueryReturnArrayList(somequery);
												if(someresult.Count > 0){
													ArrayList somethisrow = new ArrayList();
													somethisrow = (ArrayList)someresult[0];
													
													test01UnlockedNew = Convert.ToInt32(somethisrow[0].ToString());
													test02UnlockedNew = Convert.ToInt32(somethisrow[1].ToString());
													test03UnlockedNew = Convert.ToInt32(somethisrow[2].ToString());
													test04UnlockedNew = Convert.ToInt32(somethisrow[3].ToString());
													test05UnlockedNew = Convert.ToInt32(somethisrow[4].ToString());
													test06UnlockedNew = Convert.ToInt32(somethisrow[5].ToString());
													test07UnlockedNew = Convert.ToInt32(somethisrow[6].ToString());
													test08UnlockedNew = Convert.ToInt32(somethisrow[7].ToString());
													test09UnlockedNew = Convert.ToInt32(somethisrow[8].ToString());
													test10UnlockedNew = Convert.ToInt32(somethisrow[9].ToString());
													test11UnlockedNew = Convert.ToInt32(somethisrow[10].ToString());
													test12UnlockedNew = Convert.ToInt32(somethisrow[11].ToString());
													test13UnlockedNew = Convert.ToInt32(somethisrow[12].ToString());
													test14UnlockedNew = Convert.ToInt32(somethisrow[13].ToString());
													test15UnlockedNew = Convert.ToInt32(somethisrow[14].ToString());
													
													strengthUnlocked01New = Convert.ToInt32(somethisrow[15].ToString());
													strengthUnlocked02New = Convert.ToInt32(somethisrow[16].ToString());
													strengthUnlocked03New = Convert.ToInt32(somethisrow[17].ToString());
													
													// A state of 2 in any of the eighteen columns counts
													// as a request, but only tests 01 to 08 and strength
													// 01 to 02 add to the cost.
													bool someRequested = false;
													if(test01UnlockedNew == 2 
													|| test02UnlockedNew == 2 
													|| test03UnlockedNew == 2 
													|| test04UnlockedNew == 2 
													|| test05UnlockedNew == 2 
													|| test06UnlockedNew == 2 
													|| test07UnlockedNew == 2 
													|| test08UnlockedNew == 2 
													|| test09UnlockedNew == 2 
													|| test10UnlockedNew == 2 
													|| test11UnlockedNew == 2 
													|| test12UnlockedNew == 2 
													|| test13UnlockedNew == 2 
													|| test14UnlockedNew == 2 
													|| test15UnlockedNew == 2 
													|| strengthUnlocked01New == 2
													|| strengthUnlocked02New == 2 
													|| strengthUnlocked03New == 2)
													{
														someRequested = true;
													}
													
													if(someRequested){
														// The discount applies when none of tests 01 to 08
														// or strength 01 to 02 is 0.
														bool allRequested = true;
														if(test01UnlockedNew == 0
														|| test02UnlockedNew == 0
														|| test03UnlockedNew == 0
														|| test04UnlockedNew == 0
														|| test05UnlockedNew == 0
														|| test06UnlockedNew == 0
														|| test07UnlockedNew == 0
														|| test08UnlockedNew == 0
														|| strengthUnlocked01New == 0
														|| strengthUnlocked02New == 0){
															allRequested = false;
														}
														
														// Example with singleTestPurchaseCost 1,000 and
														// singleSkillTestPurchaseCost 2,000: three tests at
														// 2 give 3,000, charged in full. All ten priced
														// columns at 2 give 8,000 + 4,000 = 12,000, and the
														// 0.75 factor brings it to 9,000.
														float totcost = 0f;
														if(test01UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test02UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test03UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test04UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test05UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test06UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test07UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														if(test08UnlockedNew == 2){
															totcost = totcost + ui.singleTestPurchaseCost;
														}
														
														if(strengthUnlocked01New == 2){
															totcost = totcost + ui.singleSkillTestPurchaseCost;
														}
														if(strengthUnlocked02New == 2){
															totcost = totcost + ui.singleSkillTestPurchaseCost;
														}
														
														if(allRequested){
															totcost = Mathf.Round(0.75f * totcost);
														}
														
														// Charged as a negative amount to the team from the
														// upload name, in the current season and round.
														insertFinancialTransaction(fileteamid,ui.currSeasonNum,ui.currRoundNum,"Youth scouting test or assessment purchase","Combine Test Purchase",-totcost);
													}
												}
											}
										}
									}
								}
							}
							
							// Recording the merged upload name makes the next login find equal
							// names and skip the merge. It is written only after all eight tables
							// are processed.
							string syncquery = "UPDATE franchisedetials SET mostrecentdbUserUpload = '" + escapeLiveQueryString(mostrecentdbUserUpload) + "';";
							ArrayList syncresult = new ArrayList();
							syncresult = ui.db.BasicQueryReturnArrayList(syncquery);
							
							ui.localmostrecentdbUserUpload = mostrecentdbUserUpload;
							ui.checkSyncedStatusTimer = 300;
						}
						
						// Live-game menu labels: index 0 is Home with Downloads and Results, index
						// 1 is Office with five entries, and index 6 is Training match with one
						// empty entry. Other top-level entries keep their current text.
						ui.menu1Strings[0] = "Home";
						ui.menu2Strings0 = new string[2];
						ui.menu2Strings0[0] = "Downloads";
						ui.menu2Strings0[1] = "Results";
						ui.menu1Strings[1] = "Office";
						ui.menu2Strings1 = new string[5];
						ui.menu2Strings1[0] = "Finances";
						ui.menu2Strings1[1] = "Contracts";
						ui.menu2Strings1[2] = "Facilities";
						ui.menu2Strings1[3] = "Player Movements";
						ui.menu2Strings1[4] = "Inbox";
						
						ui.menu1Strings[6] = "Training match";
						ui.menu2Strings6 = new string[1];
						ui.menu2Strings6[0] = "";
						
						// Each _french array is rebuilt at its source's length and filled through
						// getLocalisedString. menu2Strings2 to 5 are not set here, so they must
						// already be non-null.
						ui.menu2Strings0_french = new string[ui.menu2Strings0.Length];
						for(int indexMenu2Strings0 = 0;indexMenu2Strings0 < ui.menu2Strings0.Length;indexMenu2Strings0++){
							ui.menu2Strings0_french[indexMenu2Strings0] = getLocalisedString(ui.menu2Strings0[indexMenu2Strings0]);
						}
						ui.menu2Strings1_french = new string[ui.menu2Strings1.Length];
						for(int indexMenu2Strings1 = 0;indexMenu2Strings1 < ui.menu2Strings1.Length;indexMenu2Strings1++){
							ui.menu2Strings1_french[indexMenu2Strings1] = getLocalisedString(ui.menu2Strings1[indexMenu2Strings1]);
						}
						ui.menu2Strings2_french = new string[ui.menu2Strings2.Length];
						for(int indexMenu2Strings2 = 0;indexMenu2Strings2 < ui.menu2Strings2.Length;indexMenu2Strings2++){
							ui.menu2Strings2_french[indexMenu2Strings2] = getLocalisedString(ui.menu2Strings2[indexMenu2Strings2]);
						}
						ui.menu2Strings3_french = new string[ui.menu2Strings3.Length];
						for(int indexMenu2Strings3 = 0;indexMenu2Strings3 < ui.menu2Strings3.Length;indexMenu2Strings3++){
							ui.menu2Strings3_french[indexMenu2Strings3] = getLocalisedString(ui.menu2Strings3[indexMenu2Strings3]);
						}
						ui.menu2Strings4_french = new string[ui.menu2Strings4.Length];
						for(int indexMenu2Strings4 = 0;indexMenu2Strings4 < ui.menu2Strings4.Length;indexMenu2Strings4++){
							ui.menu2Strings4_french[indexMenu2Strings4] = getLocalisedString(ui.menu2Strings4[indexMenu2Strings4]);
						}
						ui.menu2Strings5_french = new string[ui.menu2Strings5.Length];
						for(int indexMenu2Strings5 = 0;indexMenu2Strings5 < ui.menu2Strings5.Length;indexMenu2Strings5++){
							ui.menu2Strings5_french[indexMenu2Strings5] = getLocalisedString(ui.menu2Strings5[indexMenu2Strings5]);
						}
						ui.menu2Strings6_french = new string[ui.menu2Strings6.Length];
						for(int indexMenu2Strings6 = 0;indexMenu2Strings6 < ui.menu2Strings6.Length;indexMenu2Strings6++){
							ui.menu2Strings6_french[indexMenu2Strings6] = getLocalisedString(ui.menu2Strings6[indexMenu2Strings6]);
						}
						
						
						// Single-element empty arrays mean no rows came back. Later, an empty
						// teamids[0] or coachids[0] skips the matching local update.
						string[] teamids = new string[]{string.Empty};
						string[] teamcity = new string[]{string.Empty};
						string[] teamname = new string[]{string.Empty};
						string[] flagstyle = new string[]{string.Empty};
						string[] flagfromfile = new string[]{string.Empty};
						string[] flagfile = new string[]{string.Empty};
						string[] flagPrimR = new string[]{string.Empty};
						string[] flagPrimG = new string[]{string.Empty};
						string[] flagPrimB = new string[]{string.Empty};
						string[] flagSecR = new string[]{string.Empty};
						string[] flagSecG = new string[]{string.Empty};
						string[] flagSecB = new string[]{string.Empty};
						string[] flagTertR = new string[]{string.Empty};
						flagSecR[0] = string.Empty;
						string[] flagTertG = new string[]{string.Empty};
						flagSecG[0] = string.Empty;
						string[] flagTertB = new string[]{string.Empty};
						flagSecB[0] = string.Empty;
						string[] teamcoachid = new string[]{string.Empty};
						
						
						string[] coachids = new string[]{string.Empty};
						string[] firstname = new string[]{string.Empty};
						string[] surname = new string[]{string.Empty};
						string[] country = new string[]{string.Empty};
						string[] username = new string[]{string.Empty};
						
						if(!generaliseQueryError && !getIPError){
							phpScriptURL = generalqueryscript;
							postForm = new WWWForm();
							// Every team in this game, not only the coach's. Index 15, coachid,
							// links each team to the coach details fetched next.
							selectColumns = new string[]{"teamid","teamcity","teamname","flagstyle","flagfromfile","flagfile","flagPrimR","flagPrimG","flagPrimB","flagSecR","flagSecG","flagSecB","flagTertR","flagTertG","flagTertB","coachid"};
							selectString = string.Empty;
							for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
								if(indexSelectColumns == selectColumns.Length - 1){
									selectString = selectString + selectColumns[indexSelectColumns];
								}else{
									selectString = selectString + selectColumns[indexSelectColumns] + ",";
								}
							}
							// gameID comes from the coach's own team row.
							query = "SELECT " + selectString + " FROM teams WHERE gameid = " + gameID.ToString() + ";";
							postForm.AddField("query",query);		
							
							postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
							postForm.AddField("selectcolumns",selectString);
							
							getresults = new WWW(phpScriptURL, postForm);
							
					       	yield return getresults;
							
							liveResult = new ArrayList();
					       	if(getresults.error != null){
								Debug.Log(getresults.text);
								generaliseQueryError = true;
							}else{
								string returnedstring = getresults.text;
								
								if(returnedstring.Contains(";;;")){
									Debug.Log(returnedstring);
									string[] stringSeparators = new string[]{";;;"};
									string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
									int totRows = 1;
									int totalPiecesOfData = 0;
									for(int a = 0;a < split.Length;a++){
										if(split[a] != "##totresults##"){
											totalPiecesOfData++;
										}else{
											totRows = Convert.ToInt32(split[a+1]);
											break;
										}
									}
									int dataPiecesPerRow = 1;
									if(totRows > 0){
										dataPiecesPerRow = totalPiecesOfData / totRows;
									}
									Debug.Log("dataPiecesPerRow " + dataPiecesPerRow);
									int currRowIndex = 0;
									int dataAssignedThisRow = 0;
									ArrayList currRow = new ArrayList();
									for(int a = 0;a < split.Length;a++){
										if(a == 0){
											split[a] = split[a].Replace("\n",string.Empty);
										}
										if(split[a] != "##totresults##"){
											currRow.Add(split[a]);
											dataAssignedThisRow++;
											if(dataAssignedThisRow >= dataPiecesPerRow){
												dataAssignedThisRow = 0;
												liveResult.Add(currRow);
												currRow = new ArrayList();
												currRowIndex++;
											}
										}else{
											break;
										}
									}
								}
							}
							
							// All sixteen arrays are sized to the row count and filled by index,
							// so position i in each refers to the same team.
							if(!generaliseQueryError && liveResult.Count > 0){
								teamids = new string[liveResult.Count];
								teamcity = new string[liveResult.Count];
						       	teamname = new string[liveResult.Count];
						       	flagstyle = new string[liveResult.Count];
						       	flagfromfile = new string[liveResult.Count];
						       	flagfile = new string[liveResult.Count];
						       	flagPrimR = new string[liveResult.Count];
						       	flagPrimG = new string[liveResult.Count];
						       	flagPrimB = new string[liveResult.Count];
						       	flagSecR = new string[liveResult.Count];
						       	flagSecG = new string[liveResult.Count];
						       	flagSecB = new string[liveResult.Count];
						       	flagTertR = new string[liveResult.Count];
						       	flagTertG = new string[liveResult.Count];
						       	flagTertB = new string[liveResult.Count];
								teamcoachid = new string[liveResult.Count];
								
								for(int indexliveResult = 0;indexliveResult < liveResult.Count;indexliveResult++){
									thisrow = new ArrayList();
									thisrow = (ArrayList)liveResult[indexliveResult];
									
									teamids[indexliveResult] = thisrow[0].ToString();
									teamcity[indexliveResult] = thisrow[1].ToString();
									teamname[indexliveResult] = thisrow[2].ToString();
									flagstyle[indexliveResult] = thisrow[3].ToString();
									flagfromfile[indexliveResult] = thisrow[4].ToString();
									flagfile[indexliveResult] = thisrow[5].ToString();
									flagPrimR[indexliveResult] = thisrow[6].ToString();
									flagPrimG[indexliveResult] = thisrow[7].ToString();
									flagPrimB[indexliveResult] = thisrow[8].ToString();
									flagSecR[indexliveResult] = thisrow[9].ToString();
									flagSecG[indexliveResult] = thisrow[10].ToString();
									flagSecB[indexliveResult] = thisrow[11].ToString();
									flagTertR[indexliveResult] = thisrow[12].ToString();
									flagTertG[indexliveResult] = thisrow[13].ToString();
									flagTertB[indexliveResult] = thisrow[14].ToString();
									teamcoachid[indexliveResult] = thisrow[15].ToString();
								}
							}
						}
						
						if(!generaliseQueryError && !getIPError){
							phpScriptURL = generalqueryscript;
							postForm = new WWWForm();
							selectColumns = new string[]{"coachid","firstname","surname","country","username"};
							selectString = string.Empty;
							for(int indexSelectColumns = 0; indexSelectColumns < selectColumns.Length; indexSelectColumns++){
								if(indexSelectColumns == selectColumns.Length - 1){
									selectString = selectString + selectColumns[indexSelectColumns];
								}else{
									selectString = selectString + selectColumns[indexSelectColumns] + ",";
								}
							}
							string wherestring = string.Empty;
							// Matches the coaches of all teams, so coach ids 3, 8 and 8 give
							// coachid = 3 OR coachid = 8 OR coachid = 8. A repeated id only
							// repeats a condition.
							for(int indexteamcoachid = 0;indexteamcoachid < teamcoachid.Length;indexteamcoachid++){
								if(indexteamcoachid == teamcoachid.Length - 1){
									wherestring = wherestring + "coachid = " + teamcoachid[indexteamcoachid];
								}else{
									wherestring = wherestring + "coachid = " + teamcoachid[indexteamcoachid] + " OR ";
								}
							}
							query = "SELECT " + selectString + " FROM coaches WHERE " + wherestring + ";";
							
							Debug.Log(query);
							
							postForm.AddField("query",query);		
							
							postForm.AddField("saltedhashedquery",Md5Sum(query + _LIVE_GAME_SALT));
							postForm.AddField("selectcolumns",selectString);
							
							getresults = new WWW(phpScriptURL, postForm);
							
					       	yield return getresults;
							
							ui.generalPopupProgressString = "Attempting login";
							ui.generalPopupProgressFrac = 0.85f;
							liveResult = new ArrayList();
					       	if(getresults.error != null){
								Debug.Log(getresults.text);
								generaliseQueryError = true;
							}else{
								Debug.Log("returntext.."+getresults.text);
								string returnedstring = getresults.text;
								if(returnedstring.Contains(";;;")){
									string[] stringSeparators = new string[]{";;;"};
									string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
									int totRows = 1;
									int totalPiecesOfData = 0;
									for(int a = 0;a < split.Length;a++){
										if(split[a] != "##totresults##"){
											totalPiecesOfData++;
										}else{
											totRows = Convert.ToInt32(split[a+1]);
											break;
										}
									}
									int dataPiecesPerRow = 1;
									if(totRows > 0){
										dataPiecesPerRow = totalPiecesOfData / totRows;
									}
									Debug.Log("dataPiecesPerRow " + dataPiecesPerRow);
									int currRowIndex = 0;
									int dataAssignedThisRow = 0;
									ArrayList currRow = new ArrayList();
									for(int a = 0;a < split.Length;a++){
										if(a == 0){
											split[a] = split[a].Replace("\n",string.Empty);
										}
										if(split[a] != "##totresults##"){
											currRow.Add(split[a]);
											dataAssignedThisRow++;
											if(dataAssignedThisRow >= dataPiecesPerRow){
												dataAssignedThisRow = 0;
												liveResult.Add(currRow);
												currRow = new ArrayList();
												currRowIndex++;
											}
										}else{
											break;
										}
									}
								}
							}
							Debug.Log("liveResult.Count " + liveResult.Count);
							// Progress reaches 0.95 and the coroutine pauses briefly once the
							// coach details are in.
							if(!generaliseQueryError){
								if(liveResult.Count > 0){
									coachids = new string[liveResult.Count];
									firstname = new string[liveResult.Count];
									surname = new string[liveResult.Count];
									country = new string[liveResult.Count];
									username = new string[liveResult.Count];
									
									for(int indexliveResult = 0;indexliveResult < liveResult.Count;indexliveResult++){
										thisrow = new ArrayList();
										thisrow = (ArrayList)liveResult[indexliveResult];
										coachids[indexliveResult] = thisrow[0].ToString();
										firstname[indexliveResult] = thisrow[1].ToString();
										surname[indexliveResult] = thisrow[2].ToString();
										country[indexliveResult] = thisrow[3].ToString();
										username[indexliveResult] = thisrow[4].ToString();
									}
								}
								
								ui.generalPopupProgressString = "Attempting login";
								ui.generalPopupProgressFrac = 0.95f;
								GC.Collect();
								yield return new WaitForSeconds(0.1f);
								
							}
						}
						
						if(!generaliseQueryError && !getIPError){
							
							// The first element is empty only while the one-element default array
							// is still in place, that is, when no team rows came back.
							if(teamids[0] != string.Empty){
								// Every local team is checked, but only the user's own team
								// (ui.userTeamID) can be marked as tampered, which sets intdata[1]
								// = 1 when calcTeamHash matches neither hi nor hf.
								query = "SELECT teamid, hi, hf FROM teams;";
								result = new ArrayList();
								result = ui.db.BasicQueryReturnArrayList(query);
								// Temporary table: intdata[0] is teamid, intdata[1] is the tamper
								// flag, stringdata[0] is hi and stringdata[1] is hf.
								dataTable tempdatatable = new dataTable();
								if(result.Count > 0){
									tempdatatable.name = "displayteams";
									tempdatatable.numrows = result.Count;
									tempdatatable.selectedRow = 0;
									tempdatatable.dataRow = new tableRow[tempdatatable.numrows];
									for(int i = 0;i < result.Count;i++){
										thisrow = new ArrayList();
										thisrow = (ArrayList)result[i];
										tempdatatable.dataRow[i].intdata = new int[2];
										tempdatatable.dataRow[i].stringdata = new string[2];
										tempdatatable.dataRow[i].textures = new Texture2D[1];
										for(int a = 0;a < tempdatatable.dataRow[i].textures.Length;a++){
											tempdatatable.dataRow[i].textures[a] = null;
											Resources.UnloadUnusedAssets();
										}
										tempdatatable.dataRow[i].intdata[0] = Convert.ToInt32(thisrow[0].ToString());
										tempdatatable.dataRow[i].stringdata[0] = string.Empty;
										tempdatatable.dataRow[i].stringdata[1] = string.Empty;
										tempdatatable.dataRow[i].intdata[1] = 0;
										tempdatatable.dataRow[i].stringdata[0] = thisrow[1].ToString();
										tempdatatable.dataRow[i].stringdata[1] = thisrow[2].ToString();
										string temphash = calcTeamHash(tempdatatable.dataRow[i].intdata[0]);
										if(temphash != tempdatatable.dataRow[i].stringdata[0] 
											&& temphash != tempdatatable.dataRow[i].stringdata[1] 
											&& tempdatatable.dataRow[i].intdata[0] == ui.userTeamID){
											tempdatatable.dataRow[i].intdata[1] = 1;
											Debug.Log("tamper teams");
											Debug.Log(tempdatatable.dataRow[i].intdata[0]);
											Debug.Log(temphash);
											Debug.Log(tempdatatable.dataRow[i].stringdata[0]);
											Debug.Log(tempdatatable.dataRow[i].stringdata[1]);
										}
									}
									// All team writes share one transaction, committed after the
									// loop.
									ui.db.BeginTransaction();
									for(int i = 0;i < teamids.Length;i++){
										bool teamfound = false;
										bool teamtampered = false;
										for(int a = 0;a < tempdatatable.numrows;a++){
											if(Convert.ToInt32(teamids[i]) == tempdatatable.dataRow[a].intdata[0]){
												teamfound = true;
												if(tempdatatable.dataRow[a].intdata[1] == 1){
													teamtampered = true;
												}
												break;
											}
										}
										// Teams on the server but not in the local database are
										// skipped. Flag numbers go in unquoted, and text fields
										// are escaped and quoted.
										if(teamfound && !teamtampered){
											query = "UPDATE teams SET teamcity = '" + escapeLiveQueryString(teamcity[i]) + "', teamname = '" + escapeLiveQueryString(teamname[i]) 
												+ "', flagstyle = " + flagstyle[i] + ", flagfromfile = " + flagfromfile[i] 
												+ ", flagfile = '" + escapeLiveQueryString(flagfile[i]) + "', flagPrimR = " + flagPrimR[i] + ", flagPrimG = " + flagPrimG[i]
												+ ", flagPrimB = " + flagPrimB[i] + ", flagSecR = " + flagSecR[i]
												+ ", flagSecG = " + flagSecG[i] + ", flagSecB = " + flagSecB[i] 
												+ ", flagTertR = " + flagTertR[i] + ", flagTertG = " + flagTertG[i] + ", flagTertB	= " + flagTertB[i]
												+ ", coachid = " + teamcoachid[i]
												
												+ " WHERE teamid = " + teamids[i] + ";";
												result = new ArrayList();
												result = ui.db.BasicQueryReturnArrayList(query);
											// hf is recomputed after the details update, as in the
											// merge.
											string hashstring = calcTeamHash(Convert.ToInt32(teamids[i]));
											query = "UPDATE teams SET hf = '" + hashstring + "' WHERE teamid = " + teamids[i] + ";";
											result = ui.db.BasicQueryReturnArrayList(query);
										}
									}
									ui.db.CommitTransaction();
								}
							}
							if(coachids[0] != string.Empty){
								// Existence is checked for every coach first, outside the
								// transaction. The updates and inserts then run inside one
								// transaction.
								bool[] coachexistslocally = new bool[coachids.Length];
								for(int i = 0;i < coachids.Length;i++){
									coachexistslocally[i] = false;
									query = "SELECT coachid FROM coaches WHERE coachid = " + coachids[i] + ";";
									result = new ArrayList();
									result = ui.db.BasicQueryReturnArrayList(query);
									if(result.Count > 0){
										coachexistslocally[i] = true;
									}
								}
								ui.db.BeginTransaction();
								for(int i = 0;i < coachids.Length;i++){
									if(coachexistslocally[i]){
										query = "UPDATE coaches SET firstname = '" + escapeLiveQueryString(firstname[i]) 
											+ "', surname = '" + escapeLiveQueryString(surname[i]) + "', country = '" + escapeLiveQueryString(country[i])
											+ "', username = '" + escapeLiveQueryString(username[i]) + "' WHERE coachid = " + coachids[i] + ";";
											result = new ArrayList();
											result = ui.db.BasicQueryReturnArrayList(query);
									}else{
										// Coaches not yet in the local database go in through
										// insertCoachIntoGRMLiveLocalDB, with 0 as its fifth
										// argument.
										insertCoachIntoGRMLiveLocalDB(Convert.ToInt32(coachids[i]),firstname[i],surname[i],country[i],0,username[i]);
									}
								}
								ui.db.CommitTransaction();
							}
						}
						
						// Shown whether or not the refresh succeeded. The branch below decides the
						// outcome.
						ui.generalPopupProgressString = "Attempting login";
						ui.generalPopupProgressFrac = 0.95f;
						GC.Collect();
						yield return new WaitForSeconds(0.1f);
						
						if(!generaliseQueryError && !getIPError){
							ui.popupDialogueEnabled = false;
							// Switches to the home screen. requestedState is set equal to
							// currState, so no other state change is pending.
							ui.currState = uiState.home;
							ui.requestedState = ui.currState;
							ui.initialiseState = true;
							ui.GRMTimeSettingsInitialised = false;
							ui.updateGRMTimeSettingsTimer = 0f;
							
							ui.minutesToSquadStratSampling = -1;
							// minutesToGamesAvailable and minutesLengthRollover start at one week,
							// 60*24*7 = 10,080 minutes. The other two timers start at -1.
							ui.minutesToGamesAvailable = 60f*24f*7f;
							ui.minutesToRollover = -1;
							ui.minutesLengthRollover = 60f * 24f * 7f;
							
							// Turns every positive teamid in friendlyteams and friendlyplayers
							// negative, so 12 becomes -12. Rows already at zero or below are
							// untouched, so repeating the login leaves them as they are.
							query = "UPDATE friendlyteams SET teamid = -teamid WHERE teamid > 0;";
							result = new ArrayList();
							result = ui.db.BasicQueryReturnArrayList(query);
							query = "UPDATE friendlyplayers SET teamid = -teamid WHERE teamid > 0;";
							result = new ArrayList();
							result = ui.db.BasicQueryReturnArrayList(query);
						}else{
							// Reached when the login record, either extension, the team or coach
							// refresh, or the IP request failed after the franchise was already
							// loaded.
							ui.popupInputString = "An error ocurred while trying to log you in. Please check your internet connection and try again";
							ui.popupDialogueEnabled = true;
							ui.initialisePopUp = true;
							ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
							ui.uiCountUpTimer = 0f;
						}
					}
					
				}else{ // download the livegamedb
					// No local GameDB: popup 32 opens with cleared progress, and the admin
					// database is downloaded. Nothing else in this method runs on this path.
					ui.GRMliveDBDownloadStatusString = string.Empty;
					ui.generalPopupProgressFrac = 0.0f;
					ui.generalPopupProgressString = string.Empty;
					
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 32;
					ui.uiCountUpTimer = 0f;
					
					// Copy target for the downloaded file: the game's own folder under livegames,
					// where GameDB is looked for on the next attempt.
					ui.GRMliveDBCopyDownloadedDBToThisPath = ui.custDataPath + "livegames/" + mostrecentdb + "/";
					// download
					string downloadurl = "http://gamestorage.example/adminupload/" + mostrecentdb;
					// The file is downloaded into the shared downloads folder, separate from the
					// copy target set above.
					string downloadToPathAndFileName = ui.custDataPath + @"downloads/GameDB";
					// This flag is what later allows the facility and funds reset when the team
					// row asks for it.
					ui.mostrecentdbDownloadedFromAdminDuringLogin = true;
					DownloadGRMliveDBFile(downloadurl,downloadToPathAndFileName);
				}
			}else if(incorrectUserOrPass){
				// The credentials matched nothing: popup 30 opens with the incorrect username or
				// password message and an empty input string.
				ui.incorrectUserOrPassString = "Incorrect username or password";
				ui.popupInputString = string.Empty;
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 30;
				ui.uiCountUpTimer = 0f;
				Debug.Log("here3");
			}else{
				// Every other failed check ends here: a coach with no team row, or a paid-up
				// minute at or before the current server minute.
				ui.popupInputString = "This user is no longer the Manager of a club. You can register again with a new username to claim an unmanaged team.";
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
				ui.uiCountUpTimer = 0f;
			}
		}
		
	}
	
	/// <summary>
	/// Escapes a value for a single-quoted SQL literal by doubling each quote, so O'Neil becomes
	/// O''Neil. A null value returns an empty string instead of throwing.
	/// </summary>
	static string escapeLiveQueryString(string value){
		if(value == null){
			return string.Empty;
		}
		return value.Replace("'","''");
	}
}

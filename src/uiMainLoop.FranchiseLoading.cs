/*
 * Opens the game's SQLite database and copies franchise state into shared `ui` fields: the current
 * league, every league ID, the user's coach and team, and the season and round.
 * loadGRMliveFranchise can first make a downloaded coach the user coach and move them onto a team.
 * loadFranchise also loads league logo textures. Both loaders replace `ui.db` with a fresh
 * connection and then call makeGameCompatable, which adds missing columns to older databases
 * before later reads need them. The rest are numeric helpers for averaging, random choices,
 * clamped linear mapping and star ratings, plus a routine that flags which players go on the
 * transfer list.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Reloads the franchise from the database at `ui.currGamePath`. When updatecoach is true, it
	/// first makes updatecoachid the only user coach and gives them updateteamid. It then reads
	/// league, coach, team, season, round, query script, upload marker and unsaved-changes flag
	/// into `ui`.
	/// </summary>
	void loadGRMliveFranchise( bool updatecoach, int updatecoachid, int updateteamid, string coachfirstname, string coachsurname, string coachcountry, string coachusername ){

		try {
			// Any exception from closing the previous connection is swallowed, so a fresh
			// connection is always opened next.
			ui.db.CloseDB ();
		} catch {
			
		}
		
		ui.db = new dbAccess();		
		ui.db.OpenDB ( ui.currGamePath +"GameDB");

		string query;
		System.Collections.ArrayList coachinfo = new System.Collections.ArrayList ();
		
		//set the user coach (add coach to DB if they dont exist)
		if (updatecoach) {

			//GRM coach downloaded (becomes user coach)
			query = "UPDATE coaches SET isusercoach = 0;";		
			// Clearing isusercoach on every coach first means that, after this block, only
			// updatecoachid carries the flag. The later "isusercoach = 1 LIMIT 1" lookup relies on
			// that.
			coachinfo = new System.Collections.ArrayList ();
			coachinfo = ui.db.BasicQueryReturnArrayList (query);			
		
			// Existence check: one returned row means the coach is already stored and only needs
			// flagging. Otherwise the coach is inserted with the supplied names, country and
			// username.
			query = "SELECT coachid FROM coaches WHERE coachid = " + updatecoachid.ToString() + ";";
			coachinfo = new System.Collections.ArrayList ();
			coachinfo = ui.db.BasicQueryReturnArrayList (query);	

			if( coachinfo.Count > 0 ){ //coach exists

				//isusercoach
				query = "UPDATE coaches SET isusercoach = 1 WHERE coachid = " + updatecoachid.ToString() + ";";
				UnityEngine.Debug.Log(query);		
				coachinfo = new System.Collections.ArrayList ();
				coachinfo = ui.db.BasicQueryReturnArrayList (query);

			}else{ //coach does not exist yet
			
				insertCoachIntoGRMLiveLocalDB( updatecoachid, coachfirstname, coachsurname, coachcountry, 1, coachusername );

			}

			//any other team this coach had takes over the new team's previous coach
			query = "UPDATE teams SET coachid = (SELECT coachid FROM teams WHERE teamid = @p1) WHERE coachid = @p0 AND teamid <> @p1;";
			// Parameters bind in order: @p0 is updatecoachid and @p1 is updateteamid. Each other
			// team this coach runs gets the target team's current coach, so the two coaches swap.
			// Example: coach 7 runs team 3 and takes team 5, run by coach 12. Team 3 gets coach
			// 12, then the next statement gives team 5 to coach 7. This must run before that
			// reassignment, or the subquery would return coach 7 itself.
			coachinfo = ui.db.BasicQueryReturnArrayList (query, updatecoachid, updateteamid);

			//re-assign team to this coach
			query = "UPDATE teams SET coachid = " + updatecoachid.ToString() + " WHERE teamid = " + updateteamid.ToString() + ";";	
			coachinfo = new System.Collections.ArrayList ();
			coachinfo = ui.db.BasicQueryReturnArrayList (query);	
			
		}
		
		
		
		
		//get user's current league		
		query = "SELECT currleagueID FROM franchisedetials;";		
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		System.Collections.ArrayList data_current_league = new System.Collections.ArrayList();
		// franchisedetials must hold at least one row, because the first row is read here without
		// a count check.
		data_current_league = (System.Collections.ArrayList)coachinfo[0];		
		ui.currLeagueID = System.Convert.ToInt32(data_current_league[0].ToString());
		ui.GRMuserLeagueID = ui.currLeagueID;
		ui.userLeagueID = ui.currLeagueID;
		// Fallback: if leaguedetials has no rows, the only known league is the user's own.
		ui.GRMallLeagueIDs = new int[1];
		ui.GRMallLeagueIDs[0] = ui.GRMuserLeagueID;

		query = "SELECT leagueID FROM leaguedetials;";
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		if (coachinfo.Count > 0) {
			// Each leaguedetials row adds its leagueID, in query order, replacing the single-entry
			// fallback.
			ui.GRMallLeagueIDs = new int[coachinfo.Count];		
			for (int i = 0; i < coachinfo.Count; i++) {
				data_current_league = new System.Collections.ArrayList();
				data_current_league = (System.Collections.ArrayList)coachinfo[i];	
				ui.GRMallLeagueIDs[i] = System.Convert.ToInt32(data_current_league[0].ToString());
			}
		}	
		
		
		
		//get user's team and coach		
		ui.userTeamID = 0;		
		ui.userCoachID = 0;	

		query = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";			
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		if (coachinfo.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)coachinfo[0];		
			ui.userCoachID = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}	
		
		// This depends on userCoachID from the query above. With the 0 default it looks for teams
		// whose coachid is 0. LIMIT 1 picks a single team if the coach has several.
		query = "SELECT teamid FROM teams WHERE coachid = " + ui.userCoachID.ToString() + " LIMIT 1;";			
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		if (coachinfo.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)coachinfo[0];		
			ui.userTeamID = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}	
		
		
		
		// Season and round default to 1 when the current league has no leaguedetials row.
		ui.currSeasonNum = 1;		
		query = "SELECT seasonnum FROM leaguedetials WHERE leagueID = " + ui.currLeagueID.ToString() + " LIMIT 1;";			
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		
		if (coachinfo.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)coachinfo[0];		
			ui.currSeasonNum = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}
		
		
		ui.currRoundNum = 1;		
		query = "SELECT roundnum FROM leaguedetials WHERE leagueID = " + ui.currLeagueID.ToString() + " LIMIT 1;";			
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		
		if (coachinfo.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)coachinfo[0];		
			ui.currRoundNum = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}
		
		
		//get the query script
		ui.generalqueryscript = string.Empty;	
		query = "SELECT generalqueryscript FROM franchisedetials;";		
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		if (coachinfo.Count > 0) {
			data_current_league = new System.Collections.ArrayList ();
			data_current_league = (System.Collections.ArrayList)coachinfo [0];
			ui.generalqueryscript = data_current_league [0].ToString ();
		}

		//most recentdbUserUpload
		ui.localmostrecentdbUserUpload = string.Empty;	
		query = "SELECT mostrecentdbUserUpload FROM franchisedetials;";	
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		if (coachinfo.Count > 0) {
			data_current_league = new System.Collections.ArrayList ();
			data_current_league = (System.Collections.ArrayList)coachinfo [0];
			ui.localmostrecentdbUserUpload = data_current_league [0].ToString ();
		}
		
		
		// This must run before the livegameunsavedchanges read below, because that column is one
		// makeGameCompatable adds to older databases. Reading it first could throw.
		makeGameCompatable();
		
		//check if game had unsaved live gamecoach

		query = "SELECT livegameunsavedchanges FROM franchisedetials;";		
		coachinfo = new System.Collections.ArrayList ();
		coachinfo = ui.db.BasicQueryReturnArrayList (query);
		if (coachinfo.Count > 0) {
			data_current_league = new System.Collections.ArrayList ();
			data_current_league = (System.Collections.ArrayList)coachinfo [0];
			// If the query returns no row, ui.livegameunsavedchanges keeps whatever value it had
			// before.
			ui.livegameunsavedchanges = System.Convert.ToInt32 (data_current_league [0].ToString ());
		}

	}

	/// <summary>
	/// Reloads the franchise like loadGRMliveFranchise, without changing any coach. It also fills
	/// allLeagueLogos and allLeagueLogosTrans in the same order as ui.allLeagueIDs, so one index
	/// refers to the same league in all three arrays.
	/// </summary>
	void loadFranchise(){

		try {
			ui.db.CloseDB ();
		} catch {

		}

		ui.db = new dbAccess();		
		ui.db.OpenDB ( ui.currGamePath +"GameDB");

		string query = "SELECT currleagueID FROM franchisedetials;";		
		System.Collections.ArrayList data = new System.Collections.ArrayList ();
		data = ui.db.BasicQueryReturnArrayList (query);
		System.Collections.ArrayList data_current_league = new System.Collections.ArrayList();
		// Assumes franchisedetials has a row, since index 0 is taken without checking Count.
		data_current_league = (System.Collections.ArrayList)data[0];		
		ui.currLeagueID = System.Convert.ToInt32(data_current_league[0].ToString());
		
		ui.userLeagueID = ui.currLeagueID;
		ui.allLeagueIDs = new int[1];
		ui.allLeagueIDs[0] = ui.userLeagueID;
		// Single-entry fallbacks with null logos, used when leaguedetials is empty.
		allLeagueLogos = new Texture2D[1];
		allLeagueLogos[0] = null;
		allLeagueLogosTrans = new Texture2D[1];
		allLeagueLogosTrans[0] = null;

		query = "SELECT leagueID, league_logo_file FROM leaguedetials;";		
		data = new System.Collections.ArrayList ();
		data = ui.db.BasicQueryReturnArrayList (query);
		if (data.Count > 0) {
		
			ui.allLeagueIDs = new int[data.Count];
			allLeagueLogos = new Texture2D[data.Count];
			allLeagueLogosTrans = new Texture2D[data.Count];
			for (int i = 0; i < data.Count; i++) {

				data_current_league = new System.Collections.ArrayList();
				data_current_league = (System.Collections.ArrayList)data[i];	
				ui.allLeagueIDs[i] = System.Convert.ToInt32(data_current_league[0].ToString());

				allLeagueLogos[i] = null;
				allLeagueLogosTrans[i] = null;
				// The second column holds a resource name under "leagueLogos/". The entry stays
				// null if Resources.Load finds nothing or the asset is not a Texture2D, because
				// the "as" cast yields null.
				if(Resources.Load ("leagueLogos/"+data_current_league[1].ToString()) != null ){
					allLeagueLogos[i] = Resources.Load ("leagueLogos/"+data_current_league[1].ToString()) as Texture2D;
				}
				// The "trans_" prefixed resource is loaded separately. A league can have one
				// texture, both or neither.
				if(Resources.Load ("leagueLogos/trans_"+data_current_league[1].ToString()) != null ){
					allLeagueLogosTrans[i] = Resources.Load ("leagueLogos/trans_"+data_current_league[1].ToString()) as Texture2D;
				}

			}
			
		}
		
		ui.userTeamID = 0;		
		ui.userCoachID = 0;	

		query = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";			
		data = new System.Collections.ArrayList ();
		data = ui.db.BasicQueryReturnArrayList (query);
		if (data.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)data[0];		
			ui.userCoachID = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}	
		
		// With userCoachID still 0 (no flagged coach), this matches teams whose coachid is 0.
		query = "SELECT teamid FROM teams WHERE coachid = " + ui.userCoachID.ToString() + " LIMIT 1;";			
		data = new System.Collections.ArrayList ();
		data = ui.db.BasicQueryReturnArrayList (query);
		if (data.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)data[0];		
			ui.userTeamID = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}
		
		
		
		
		ui.currSeasonNum = 1;		
		query = "SELECT seasonnum FROM leaguedetials WHERE leagueID = " + ui.currLeagueID.ToString() + " LIMIT 1;";			
		data = new System.Collections.ArrayList ();
		data = ui.db.BasicQueryReturnArrayList (query);
		
		if (data.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)data[0];		
			ui.currSeasonNum = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}
		
		
		ui.currRoundNum = 1;		
		query = "SELECT roundnum FROM leaguedetials WHERE leagueID = " + ui.currLeagueID.ToString() + " LIMIT 1;";			
		data = new System.Collections.ArrayList ();
		data = ui.db.BasicQueryReturnArrayList (query);
		
		if (data.Count > 0) {	
			data_current_league = new System.Collections.ArrayList();
			data_current_league = (System.Collections.ArrayList)data[0];		
			ui.currRoundNum = System.Convert.ToInt32 (data_current_league[0].ToString());		
		}
		
		
		// Run last so older save databases gain any missing columns before other code reads them.
		makeGameCompatable();
		
	}
	
	/// <summary>
	/// Brings an older database up to the current schema. Each index i across the four arrays
	/// describes one column: c is its name, t its table, v its SQL type, and d the default literal
	/// pasted into ALTER TABLE. The loop runs to c.Length, so the array size must equal the number
	/// of entries filled (80 here). Adding an entry means enlarging all four arrays.
	/// </summary>
	void makeGameCompatable(){
	
	
		string[] c = new string[80];
		string[] t = new string[80];
		string[] v = new string[80];
		string[] d = new string[80];
		
		c[0] = "halflength";
		t[0] = "matchschedule";
		v[0] = "int";
		d[0] = "40";
			
		c[1] = "currhalflength";
		t[1] = "franchisedetials";
		v[1] = "int";
		d[1] = "40";
		
		
		c[2] = "transferminofferaccept";
		t[2] = "players";
		v[2] = "real";
		d[2] = "100000";
		
		c[3] = "transferminofferaccept";
		t[3] = "retiredplayers";
		v[3] = "real";
		d[3] = "100000";
		
		c[4] = "studentid";
		t[4] = "franchisedetials";
		v[4] = "text";
		// Text defaults carry their own SQL quotes because d is concatenated into the statement
		// unchanged.
		d[4] = "'none'";
		
		c[5] = "studentidhash";
		t[5] = "franchisedetials";
		v[5] = "text";
		d[5] = "'none'";
		
		
		c[6] = "currseas_grandtitles";
		t[6] = "teams";
		v[6] = "int";
		d[6] = "0";
		
		c[7] = "alltime_grandtitles";
		t[7] = "teams";
		v[7] = "int";
		d[7] = "0";
		
		c[8] = "currseas_grandtitles";
		t[8] = "coaches";
		v[8] = "int";
		d[8] = "0";
		
		c[9] = "alltime_grandtitles";
		t[9] = "coaches";
		v[9] = "int";
		d[9] = "0";
		
		c[10] = "international_grandtitles";
		t[10] = "coaches";
		v[10] = "int";
		d[10] = "0";
		
		c[11] = "physicalpreviousgain";
		t[11] = "players";
		v[11] = "real";
		d[11] = "0";
		
		c[12] = "physicalpreviousgainSetting";
		t[12] = "players";
		v[12] = "int";
		d[12] = "0";
		
		c[13] = "skillpreviousgain";
		t[13] = "players";
		v[13] = "real";
		d[13] = "0";
		
		c[14] = "skillpreviousgainSetting";
		t[14] = "players";
		v[14] = "int";
		d[14] = "0";
		
		c[15] = "physicalpreviousgain";
		t[15] = "retiredplayers";
		v[15] = "real";
		d[15] = "0";
		
		c[16] = "physicalpreviousgainSetting";
		t[16] = "retiredplayers";
		v[16] = "int";
		d[16] = "0";
		
		c[17] = "skillpreviousgain";
		t[17] = "retiredplayers";
		v[17] = "real";
		d[17] = "0";
		
		c[18] = "skillpreviousgainSetting";
		t[18] = "retiredplayers";
		v[18] = "int";
		d[18] = "0";
		
		c[19] = "livegameunsavedchanges";
		t[19] = "franchisedetials";
		v[19] = "int";
		d[19] = "0";
		
		c[20] = "team_logo_file";
		t[20] = "teams";
		v[20] = "text";
		// Two quote characters make an empty SQL string literal as the default for existing rows.
		d[20] = "''";

		c[21] = "seasonnum";
		t[21] = "inboxmessages";
		v[21] = "int";
		d[21] = "0";
		
		c[22] = "roundnum";
		t[22] = "inboxmessages";
		v[22] = "int";
		d[22] = "0";
		
		c[23] = "player_image_file";
		t[23] = "players";
		v[23] = "text";
		d[23] = "''";
		
		c[24] = "player_image_file";
		t[24] = "retiredplayers";
		v[24] = "text";
		d[24] = "''";
		
		c[25] = "player_image_file";
		t[25] = "trainingplayers";
		v[25] = "text";
		d[25] = "''";
		
		c[26] = "otherStyle";
		t[26] = "jerseys";
		v[26] = "int";
		d[26] = "0";		
		
		c[27] = "otherPrimR";
		t[27] = "jerseys";
		v[27] = "real";
		d[27] = "0";		
		
		c[28] = "otherPrimG";
		t[28] = "jerseys";
		v[28] = "real";
		d[28] = "0";		
		
		c[29] = "otherPrimB";
		t[29] = "jerseys";
		v[29] = "real";
		d[29] = "0";	

		c[30] = "otherSecR";
		t[30] = "jerseys";
		v[30] = "real";
		d[30] = "0";		
		
		c[31] = "otherSecG";
		t[31] = "jerseys";
		v[31] = "real";
		d[31] = "0";		
		
		c[32] = "otherSecB";
		t[32] = "jerseys";
		v[32] = "real";
		d[32] = "0";	

		c[33] = "otherTertR";
		t[33] = "jerseys";
		v[33] = "real";
		d[33] = "0";		
		
		c[34] = "otherTertG";
		t[34] = "jerseys";
		v[34] = "real";
		d[34] = "0";		
		
		c[35] = "otherTertB";
		t[35] = "jerseys";
		v[35] = "real";
		d[35] = "0";	
		
		c[36] = "sleveSponsorStyle";
		t[36] = "jerseys";
		v[36] = "int";
		d[36] = "0";		
		
		c[37] = "sleveSponsorPrimR";
		t[37] = "jerseys";
		v[37] = "real";
		d[37] = "0";		
		
		c[38] = "sleveSponsorPrimG";
		t[38] = "jerseys";
		v[38] = "real";
		d[38] = "0";		
		
		c[39] = "sleveSponsorPrimB";
		t[39] = "jerseys";
		v[39] = "real";
		d[39] = "0";	

		c[40] = "sleveSponsorSecR";
		t[40] = "jerseys";
		v[40] = "real";
		d[40] = "0";		
		
		c[41] = "sleveSponsorSecG";
		t[41] = "jerseys";
		v[41] = "real";
		d[41] = "0";		
		
		c[42] = "sleveSponsorSecB";
		t[42] = "jerseys";
		v[42] = "real";
		d[42] = "0";	

		c[43] = "sleveSponsorTertR";
		t[43] = "jerseys";
		v[43] = "real";
		d[43] = "0";		
		
		c[44] = "sleveSponsorTertG";
		t[44] = "jerseys";
		v[44] = "real";
		d[44] = "0";		
		
		c[45] = "sleveSponsorTertB";
		t[45] = "jerseys";
		v[45] = "real";
		d[45] = "0";						
		
		c[46] = "logoStyle";
		t[46] = "jerseys";
		v[46] = "int";
		d[46] = "0";		
		
		
		c[47] = "sponsor_frontSecR";
		t[47] = "jerseys";
		v[47] = "real";
		d[47] = "0";		
		
		c[48] = "sponsor_frontSecG";
		t[48] = "jerseys";
		v[48] = "real";
		d[48] = "0";		
		
		c[49] = "sponsor_frontSecB";
		t[49] = "jerseys";
		v[49] = "real";
		d[49] = "0";	

		c[50] = "sponsor_frontTertR";
		t[50] = "jerseys";
		v[50] = "real";
		d[50] = "0";		
		
		c[51] = "sponsor_frontTertG";
		t[51] = "jerseys";
		v[51] = "real";
		d[51] = "0";		
		
		c[52] = "sponsor_frontTertB";
		t[52] = "jerseys";
		v[52] = "real";
		d[52] = "0";	

		c[53] = "sponsor_lower_backSecR";
		t[53] = "jerseys";
		v[53] = "real";
		d[53] = "0";		
		
		c[54] = "sponsor_lower_backSecG";
		t[54] = "jerseys";
		v[54] = "real";
		d[54] = "0";		
		
		c[55] = "sponsor_lower_backSecB";
		t[55] = "jerseys";
		v[55] = "real";
		d[55] = "0";	

		c[56] = "sponsor_lower_backTertR";
		t[56] = "jerseys";
		v[56] = "real";
		d[56] = "0";		
		
		c[57] = "sponsor_lower_backTertG";
		t[57] = "jerseys";
		v[57] = "real";
		d[57] = "0";		
		
		c[58] = "sponsor_lower_backTertB";
		t[58] = "jerseys";
		v[58] = "real";
		d[58] = "0";		
		

		c[59] = "sponsor_upper_backSecR";
		t[59] = "jerseys";
		v[59] = "real";
		d[59] = "0";		
		
		c[60] = "sponsor_upper_backSecG";
		t[60] = "jerseys";
		v[60] = "real";
		d[60] = "0";		
		
		c[61] = "sponsor_upper_backSecB";
		t[61] = "jerseys";
		v[61] = "real";
		d[61] = "0";	

		c[62] = "sponsor_upper_backTertR";
		t[62] = "jerseys";
		v[62] = "real";
		d[62] = "0";		
		
		c[63] = "sponsor_upper_backTertG";
		t[63] = "jerseys";
		v[63] = "real";
		d[63] = "0";		
		
		c[64] = "sponsor_upper_backTertB";
		t[64] = "jerseys";
		v[64] = "real";
		d[64] = "0";	
		

		c[65] = "sponsor_shortsSecR";
		t[65] = "jerseys";
		v[65] = "real";
		d[65] = "0";		
		
		c[66] = "sponsor_shortsSecG";
		t[66] = "jerseys";
		v[66] = "real";
		d[66] = "0";		
		
		c[67] = "sponsor_shortsSecB";
		t[67] = "jerseys";
		v[67] = "real";
		d[67] = "0";	

		c[68] = "sponsor_shortsTertR";
		t[68] = "jerseys";
		v[68] = "real";
		d[68] = "0";		
		
		c[69] = "sponsor_shortsTertG";
		t[69] = "jerseys";
		v[69] = "real";
		d[69] = "0";		
		
		c[70] = "sponsor_shortsTertB";
		t[70] = "jerseys";
		v[70] = "real";
		d[70] = "0";	
		

		
		c[71] = "injurytype";
		t[71] = "players";
		v[71] = "int";
		d[71] = "0";	
		
		c[72] = "injuryweeksremaining";
		t[72] = "players";
		v[72] = "real";
		d[72] = "0";	
		
		c[73] = "injurytype";
		t[73] = "retiredplayers";
		v[73] = "int";
		d[73] = "0";	
		
		c[74] = "injuryweeksremaining";
		t[74] = "retiredplayers";
		v[74] = "real";
		d[74] = "0";	
		
		c[75] = "injurytype";
		t[75] = "trainingplayers";
		v[75] = "int";
		d[75] = "0";	
		
		c[76] = "injuryweeksremaining";
		t[76] = "trainingplayers";
		v[76] = "real";
		d[76] = "0";	
		
		c[77] = "injurytype";
		t[77] = "playersales";
		v[77] = "int";
		d[77] = "0";	
		
		c[78] = "injuryweeksremaining";
		t[78] = "playersales";
		v[78] = "real";
		d[78] = "0";	
		
		
		
		
		c[79] = "currdifficulty";
		t[79] = "franchisedetials";
		v[79] = "int";
		d[79] = "1";

			
		string queryStringQ;
		System.Collections.ArrayList dbRes;
		System.Collections.ArrayList data_current_league;
		bool checkCompCol;
			

		// Each column is probed with a SELECT. If that throws, the column is added with ALTER
		// TABLE, and SQLite fills existing rows with the DEFAULT value. A column that already
		// exists is left untouched, so running this on every load is repeatable.
		for ( int i = 0; i < c.Length; i++ ) {

			checkCompCol = true;

			// Tables absent from sqlite_master are skipped entirely, so a database without, say,
			// trainingplayers does not get an ALTER on a missing table.
			queryStringQ = "SELECT name FROM sqlite_master WHERE type ='table' AND name = '"+t[ i ]+"';";	
			data_current_league = new System.Collections.ArrayList ();
			data_current_league = ui.db.BasicQueryReturnArrayList (queryStringQ);	
			if( data_current_league.Count <= 0 ){
				checkCompCol = false;
			}
				
			if( checkCompCol == true ){

				// The returned rows are ignored. Only whether the query throws matters. Any
				// failure of the probe, not only a missing column, leads to the ALTER attempt.
				queryStringQ = "SELECT " + c[i] + " FROM " + t[i] + " LIMIT 1;";		
				try{
					dbRes = new System.Collections.ArrayList ();
					dbRes = ui.db.BasicQueryReturnArrayList (queryStringQ);		
				}catch{
					// Runs inside the catch, so an exception here is not caught and leaves
					// makeGameCompatable.
					queryStringQ = "ALTER TABLE " + t[i] + " ADD COLUMN " + c[i] + " " + v[i] + " DEFAULT " + d[i];
					dbRes = new System.Collections.ArrayList ();
					dbRes = ui.db.BasicQueryReturnArrayList (queryStringQ);
				}
			
			}
		}
		
		
		
		// A second pass against ui.dbglobal, a separate connection from the game database. Here
		// there is no sqlite_master check, so matchplayeroutput must already exist there.
		c = new string[1];
		t = new string[1];
		v = new string[1];
		d = new string[1];
		
		c[0] = "halflength";
		t[0] = "matchplayeroutput";
		v[0] = "int";
		d[0] = "40";
		
		
		for ( int i = 0; i < c.Length; i++ ) {

			queryStringQ = "SELECT " + c[i] + " FROM " + t[i] + " LIMIT 1;";		
			try{
				dbRes = new System.Collections.ArrayList ();
				dbRes = ui.dbglobal.BasicQueryReturnArrayList (queryStringQ);		
			}catch{
				queryStringQ = "ALTER TABLE " + t[i] + " ADD COLUMN " + c[i] + " " + v[i] + " DEFAULT " + d[i];
				dbRes = new System.Collections.ArrayList ();
				dbRes = ui.dbglobal.BasicQueryReturnArrayList (queryStringQ);
			}
		}
	}
	
	/// <summary>
	/// Returns the sum of values[i]*weights[i] divided by the sum of weights over the first
	/// numvalues entries. Both arrays need at least numvalues elements. Example: values {70, 80}
	/// and weights {1, 3} give (70 + 240) / 4 = 77.5. The result is 0 when the weights sum to 0 or
	/// less, including when numvalues is 0.
	/// </summary>
	float getWeightedAverage( int numvalues, float[] values, float[] weights ){
	
		float tot = 0;
		float weight_tot = 0;
		float avg = 0;
		
		for ( int i = 0; i < numvalues; i++ ) {

			tot = tot + ( values[i] * weights[i] );
			weight_tot = weight_tot + weights[i];
			
		}
		if ( weight_tot > 0 ) {
			avg = tot / weight_tot;
		}
				
		return avg;
	}	
	
	/// <summary>
	/// Returns 1 with probability probOfOne, otherwise 0. probOfOne of 0 or less always yields 0,
	/// and a value above 1 always yields 1.
	/// </summary>
	int getZeroOrOne( float probOfOne ) {
	
		int value = 0;

		if ( Random.Range( 0.0f, 1.0f ) < probOfOne ) {
			value = 1;
		}

		return value;
	}
	
	/// <summary>
	/// Evaluates at x the line through (x1, y1) and (x2, y2), optionally perturbs it, then clamps
	/// it to [yMinCap, yMaxCap]. Example: (50, 1) and (90, 5) give m = 0.1 and b = -4, so x = 70
	/// gives y = 3. If x1 equals x2, no line exists and 0 is returned without clamping.
	/// </summary>
	float getYLinearFunc( float x, float x1, float y1, float x2, float y2, float yMinCap, float yMaxCap, float percentError ) {
	
		float y = 0.0f;
		
		if( x2 != x1 ){

			float m = ( y2 - y1 ) / ( x2 - x1 );

			float b = y1 - ( m * x1 );

			y = ( m * x ) + b;
			
			if( percentError != 0.0f ){
				
				// percentError is a percentage, so 10 becomes 0.1. It is then scaled by a uniform
				// draw in [-1, 1], giving y a relative shift of up to ±10%. For y = 3 that is
				// somewhere in [2.7, 3.3]. The shift is proportional to y, so y = 0 is never
				// perturbed.
				float e = percentError / 100.0f;
				
				e = e * Random.Range( -1.0f, 1.0f );
				
				y = y + ( y * e );
				
			}
			
			
			// Clamping happens after the random error, so the caps hold even when the error would
			// push y past them.
			if( y < yMinCap ){
				y = yMinCap;
			}
			if( y > yMaxCap ){
				y = yMaxCap;
			}
			
		}

		return y;
	}
	
	/// <summary>
	/// Linear map that sends ovr1StarValue to 1 star and ovr5StarValue to 5 stars, clamped to
	/// [minStrsReturned, 5]. Example: with 50 and 90, m = 4/40 = 0.1 and b = 1 - 5 = -4. An ovr of
	/// 70 gives 3 stars, an ovr of 95 gives 5.5 and is capped to 5, and an ovr of 40 gives 0 and is
	/// raised to minStrsReturned.
	/// </summary>
	float ovrToStarRating( float ovr, float ovr1StarValue, float ovr5StarValue, float minStrsReturned ){
	
		float value = minStrsReturned;
	
		float ovr1 = ovr1StarValue;
		float ovr5 = ovr5StarValue;
		
		float m = 4.0f / ( ovr5 - ovr1 );
		float b = 1.0f - ( m*ovr1 );
		
		value = ( m * ovr ) + b;
		
		if( value < minStrsReturned){
			value = minStrsReturned;
		}
		if( value > 5.0f){
			value = 5.0f;
		}
		
		return value;
	}
	
	/// <summary>
	/// Sets listedfortransfer to 0 (keep) or 1 (sell) on every player in availplayers, overwriting
	/// earlier values. The cutoff is the ovr at index 29, or at the last index when there are fewer
	/// than 30 players. It reflects the 30th-best rating only if players is ordered by ovr
	/// descending.
	/// </summary>
	void setWhoToSell( ref playerTable availplayers, int strategy ){
		
		//decide who to put on the transfermarket.
		
		//strategy currently isnt used.
		
		//top 30 rated are never put on the market (dont want to lose our best players)
		
		int thirtiethIndex = 29;
		// With fewer than 30 players the last player's rating is the cutoff. With 0 players the
		// index becomes -1 and the cutoff stays 0.
		if( availplayers.numPlayers < 30 ){
			thirtiethIndex = availplayers.numPlayers - 1;
		}
		
		float thirtiethRating = 0.0f;

		if( thirtiethIndex >= 0 ){
			// The comparisons below are strict, so the player exactly at the cutoff is kept only
			// by the young-talent or position rule.
			thirtiethRating = availplayers.players[thirtiethIndex].ovr;
		}
		
		if( availplayers.numPlayers > 0 ){
			for( int j = 0; j < availplayers.numPlayers; j++ ){
			
				bool keepPlayer = false;
				
				//if a player is within top 30 ranking then keep them.
				if( availplayers.players[j].ovr > thirtiethRating ){
					keepPlayer = true;
				}
				
				//always keep young talent too
				if( availplayers.players[j].ovr > thirtiethRating - 5 && availplayers.players[j].attributes.age <= _AI_RECRUTMENT_AGE_THRESH ) {
					// Young players within 5 of the cutoff are kept, where young means an age no
					// higher than _AI_RECRUTMENT_AGE_THRESH. Example: with a cutoff of 70, a
					// 66-rated player at or under that age stays.
					keepPlayer = true;
				}
				
				//if a player is within 5 of the 30th index player and has 2 or less teammates in their position, keep them

				if( keepPlayer == false && availplayers.players[j].ovr > thirtiethRating-5 ){

					// The count includes the player themself, since j is among the i values. A
					// limit of 2 therefore keeps a near-cutoff player only when at most one other
					// player shares their prefposID.
					int posTeammates = 0;
					
					if( availplayers.numPlayers > 0 ){
						for( int i = 0; i < availplayers.numPlayers; i++ ){
							if( availplayers.players[i].prefposID == availplayers.players[j].prefposID ){
								posTeammates = posTeammates+1;
							}
						}	
						if( posTeammates <= 2 ){
							keepPlayer = true;
						}
					}
					
				}
				
				
				// Players who meet none of the keep rules are listed for sale, including any rated
				// 5 or more below the cutoff.
				if( keepPlayer ){
					availplayers.players[j].listedfortransfer = 0;
				}else{
					availplayers.players[j].listedfortransfer = 1;
				}
							
			}		
		}

	}

}

/*
 * Builds fingerprints of game records and fetches live files from the network. Each calc…Hash
 * method runs one SELECT on ui.db for a single record and joins the returned cells into a
 * comma-separated string. It then hands that string to Md5Sum, so two calls give equal results
 * only when every listed column matches. The two download pairs start an asynchronous WebClient
 * file download and report the outcome by writing a status string on ui. The database pair also
 * copies the downloaded file into a target folder tree.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using Ionic.Zip;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Net;

public partial class uiMainLoop : MonoBehaviour {

	

	/// <summary>
	/// Hashes one player's row from the players table. Only the columns named in the SELECT take
	/// part, so a change to any other column leaves the hash the same.
	/// </summary>
	public string calcPlayerHash(int playerid)
	{
		// this makes one MD5 hash of a players stat data in the database

		string sqlQueryText;		
		// The order of this column list fixes the order of values in the hashed string. Adding,
		// removing or reordering a column changes every player hash, even for unchanged data.
		sqlQueryText = "SELECT playerid, firstname, surname, trycelebration, contractrenewsetting, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, listedfortransfer, hasHair, hairColor, hair, stubble, beard, headgear, headgearPrimR, headgearPrimG, headgearPrimB, headgearSecR, headgearSecG, headgearSecB, wristtape, legtape, transferminofferaccept FROM players WHERE playerid = " + playerid.ToString() + ";";

		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		// When no row matches, the loop is skipped and the empty string is hashed. A missing
		// player still yields a hash string, not null or an exception from this method.
		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				// Every pass reads row 0, so the string holds the first row's values repeated once
				// per returned row. A lookup by playerid that returns one row gives that row once.
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					// Each cell is followed by a comma, including the last. For example, cells 7,
					// "Sam" and "Lee" build "7,Sam,Lee,".
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		// The returned value is whatever Md5Sum produces for the joined string. Comparing two
		// results compares the selected columns as text.
		string_to_hash = Md5Sum(string_to_hash);

		return string_to_hash;
	}
	
	/// <summary>
	/// Works the same way as calcPlayerHash but over one teams row. The column order in the SELECT
	/// likewise decides the hash.
	/// </summary>
	public string calcTeamHash(int teamid)
	{
		// this makes one MD5 hash of a team's data in the database
		
		string sqlQueryText;		
		sqlQueryText ="SELECT teamid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, nutrition_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, nutrition_alter_direction, selected_squad_num, selected_strat_num, selected_strat_num_catchup FROM teams WHERE teamid = " + teamid.ToString() + ";";

		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				// As in the player hash, only row 0 is read, once per returned row.
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		// A teamid with no row produces the hash of the empty string.
		string_to_hash = Md5Sum(string_to_hash);
		
		return string_to_hash;
	}
		
	/// <summary>
	/// Hashes one squadselection row, found by squadid, with the same join-then-Md5Sum steps as the
	/// other calc methods.
	/// </summary>
	public string calcSquadSelectionHash(int squadid)
	{
		// this makes one MD5 hash of a squad selection's data in the database
		
		string sqlQueryText;		
		sqlQueryText = "SELECT squadid, teamid, squadnum, captainID, squadname, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE squadid = " + squadid.ToString() + ";";
		
		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		string_to_hash = Md5Sum(string_to_hash);

		return string_to_hash;
	}
		
	/// <summary>
	/// Hashes one strategy row, found by stratid. The SELECT lists many columns, and each one adds
	/// a value and a comma before hashing.
	/// </summary>
	public string calcStrategynHash(int stratid)
	{
		// this makes one MD5 hash of a strategy's data in the database
		
		string sqlQueryText;		
		// This column list must keep its order for hashes to stay comparable with ones made
		// earlier.
		sqlQueryText =  "SELECT stratid, teamid, stratnum, stratname, run_secure_pos_rect22, run_secure_pos_rect40, run_secure_pos_rect60, run_secure_pos_rect78, run_secure_pos_rect100, run_secure_pos_rect120, run_gain_ground_rect22, run_gain_ground_rect40, run_gain_ground_rect60, run_gain_ground_rect78, run_gain_ground_rect100, run_gain_ground_rect120, def_kick_touch_rect22, def_kick_touch_rect40, def_kick_touch_rect60, def_kick_touch_rect78, def_kick_touch_rect100, def_kick_touch_rect120, def_kick_in_field_rect22, def_kick_in_field_rect40, def_kick_in_field_rect60, def_kick_in_field_rect78, def_kick_in_field_rect100, def_kick_in_field_rect120, attacking_kick_rect22, attacking_kick_rect40, attacking_kick_rect60, attacking_kick_rect78, attacking_kick_rect100, attacking_kick_rect120, drop_goal_rect22, drop_goal_rect40, drop_goal_rect60, drop_goal_rect78, drop_goal_rect100, drop_goal_rect120, backlinedepth_rect22, backlinedepth_rect40, backlinedepth_rect60, backlinedepth_rect78, backlinedepth_rect100, backlinedepth_rect120, linespeed_rect22, linespeed_rect40, linespeed_rect60, linespeed_rect78, linespeed_rect100, linespeed_rect120, rucknumattack_rect22, rucknumattack_rect40, rucknumattack_rect60, rucknumattack_rect78, rucknumattack_rect100, rucknumattack_rect120, rucknumdef_rect22, rucknumdef_rect40, rucknumdef_rect60, rucknumdef_rect78, rucknumdef_rect100, rucknumdef_rect120, kick_return_run_rect22, kick_return_run_rect40, kick_return_run_rect60, kick_return_run_rect78, kick_return_run_rect100, kick_return_run_rect120, kick_return_attacking_kick_rect22, kick_return_attacking_kick_rect40, kick_return_attacking_kick_rect60, kick_return_attacking_kick_rect78, kick_return_attacking_kick_rect100, kick_return_attacking_kick_rect120, kick_return_defensive_kick_rect22, kick_return_defensive_kick_rect40, kick_return_defensive_kick_rect60, kick_return_defensive_kick_rect78, kick_return_defensive_kick_rect100, kick_return_defensive_kick_rect120, penalty_kick_touch_rect22, penalty_kick_touch_rect40, penalty_kick_touch_rect60, penalty_kick_touch_rect78, penalty_kick_touch_rect100, penalty_kick_touch_rect120, penalty_kick_goal_rect22, penalty_kick_goal_rect40, penalty_kick_goal_rect60, penalty_kick_goal_rect78, penalty_kick_goal_rect100, penalty_kick_goal_rect120, penalty_tap_kick_rect22, penalty_tap_kick_rect40, penalty_tap_kick_rect60, penalty_tap_kick_rect78, penalty_tap_kick_rect100, penalty_tap_kick_rect120, penalty_scrum_rect22, penalty_scrum_rect40, penalty_scrum_rect60, penalty_scrum_rect78, penalty_scrum_rect100, penalty_scrum_rect120, kickoff_short_rect22, kickoff_short_rect40, kickoff_short_rect60, kickoff_short_rect78, kickoff_short_rect100, kickoff_short_rect120, kickoff_medium_rect22, kickoff_medium_rect40, kickoff_medium_rect60, kickoff_medium_rect78, kickoff_medium_rect100, kickoff_medium_rect120, kickoff_long_rect22, kickoff_long_rect40, kickoff_long_rect60, kickoff_long_rect78, kickoff_long_rect100, kickoff_long_rect120, dropout_short_rect22, dropout_short_rect40, dropout_short_rect60, dropout_short_rect78, dropout_short_rect100, dropout_short_rect120, dropout_medium_rect22, dropout_medium_rect40, dropout_medium_rect60, dropout_medium_rect78, dropout_medium_rect100, dropout_medium_rect120, dropout_long_rect22, dropout_long_rect40, dropout_long_rect60, dropout_long_rect78, dropout_long_rect100, dropout_long_rect120 FROM strategy WHERE stratid = " + stratid.ToString() + ";";  		
		
		
		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		string_to_hash = Md5Sum(string_to_hash);

		return string_to_hash;
	}
	
	/// <summary>
	/// Looks the row up by three keys at once: playerid, listingteamid and viewingteamid. The hash
	/// therefore covers one viewing of one player by one team.
	/// </summary>
	public string calcTransferViewingHash(int playerid,int listingteamid, int viewingteamid)
	{
		// this makes one MD5 hash of a transfer viewing's data in the database

		string sqlQueryText;		
		// All three ids are ints, so their ToString output is plain digits in the query text.
		sqlQueryText ="SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue FROM transferviewings WHERE playerid = " + playerid.ToString() + " AND listingteamid = " + listingteamid.ToString() + " AND viewingteamid = " + viewingteamid.ToString() + ";";
		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		string_to_hash = Md5Sum(string_to_hash);

		return string_to_hash;
	}

	/// <summary>
	/// Same three-key lookup and hashing as calcTransferViewingHash, but against the
	/// freeagentviewings table.
	/// </summary>
	public string calcFreeAgentViewingHash(int playerid,int listingteamid, int viewingteamid)
	{
		// this makes one MD5 hash of a free agent viewing's data in the database
		
		string sqlQueryText;		
		sqlQueryText ="SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue FROM freeagentviewings WHERE playerid = " + playerid.ToString() + " AND listingteamid = " + listingteamid.ToString() + " AND viewingteamid = " + viewingteamid.ToString() + ";";
		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		string_to_hash = Md5Sum(string_to_hash);

		return string_to_hash;
	}

	/// <summary>
	/// Same three-key lookup against draftplayerviewings. The hash also takes in the test and
	/// strength unlock columns, so a change to any of those flags changes it.
	/// </summary>
	public string calcDraftViewingHash(int playerid,int listingteamid, int viewingteamid)
	{
		// this makes one MD5 hash of a draft player viewing's data in the database
		
		
		string sqlQueryText;		
		sqlQueryText ="SELECT playerid, listingteamid, viewingteamid, viewingteamoffercontract, viewingteamoffervalue, test01Unlocked, test02Unlocked, test03Unlocked, test04Unlocked, test05Unlocked, test06Unlocked, test07Unlocked, test08Unlocked, test09Unlocked, test10Unlocked, test11Unlocked, test12Unlocked, test13Unlocked, test14Unlocked, test15Unlocked, strengthUnlocked01, strengthUnlocked02, strengthUnlocked03 FROM draftplayerviewings WHERE playerid = " + playerid.ToString() + " AND listingteamid = " + listingteamid.ToString() + " AND viewingteamid = " + viewingteamid.ToString() + ";";
		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;
		
		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		string_to_hash = Md5Sum(string_to_hash);

		return string_to_hash;
	}
	
		
	/// <summary>
	/// Hashes one jerseys row, found by jerseyid. Every listed style and colour column adds a value
	/// to the joined string.
	/// </summary>
	public string calcJerseyHash(int jerseyid)
	{
		// this makes one MD5 hash of a jersey's data in the database
		
		string sqlQueryText;		
		sqlQueryText = "SELECT jerseyid, teamid, jerseynum, jerseyStyle, jerseyPrimR, jerseyPrimG, jerseyPrimB, jerseySecR, jerseySecG, jerseySecB, jerseyTertR, jerseyTertG, jerseyTertB, shortsStyle, shortsPrimR, shortsPrimG, shortsPrimB, shortsSecR, shortsSecG, shortsSecB, shortsTertR, shortsTertG, shortsTertB, socksStyle, socksPrimR, socksPrimG, socksPrimB, socksSecR, socksSecG, socksSecB, socksTertR, socksTertG, socksTertB, colarStyle, colarPrimR, colarPrimG, colarPrimB, colarSecR, colarSecG, colarSecB, colarTertR, colarTertG, colarTertB, sleveStyle, slevePrimR, slevePrimG, slevePrimB, sleveSecR, sleveSecG, sleveSecB, sleveTertR, sleveTertG, sleveTertB, numberStyle, numberPrimR, numberPrimG, numberPrimB, numberSecR, numberSecG, numberSecB, numberTertR, numberTertG, numberTertB, waisttrimStyle, waisttrimPrimR, waisttrimPrimG, waisttrimPrimB, sponsor_frontStyle, sponsor_frontPrimR, sponsor_frontPrimG, sponsor_frontPrimB, sponsor_lower_backStyle, sponsor_lower_backPrimR, sponsor_lower_backPrimG, sponsor_lower_backPrimB, sponsor_upper_backStyle, sponsor_upper_backPrimR, sponsor_upper_backPrimG, sponsor_upper_backPrimB, sponsor_shortsStyle, sponsor_shortsPrimR, sponsor_shortsPrimG, sponsor_shortsPrimB FROM jerseys WHERE jerseyid = " + jerseyid.ToString() + ";";

		ArrayList ar = new ArrayList();
		ar = ui.db.BasicQueryReturnArrayList(sqlQueryText);
		
		ArrayList inner;
		
		string string_to_hash = string.Empty;

		if(ar.Count>0)
		{
			for(int ii=0;ii<ar.Count; ii++)
			{
				inner = new ArrayList();
				inner = (ArrayList)ar[0];
				
				for(int j=0; j < inner.Count; j++)
				{
					string_to_hash = string_to_hash + inner[j].ToString() + ",";
				}
			}
		}
			
		
		// A jerseyid with no row hashes the empty string, like the other calc methods.
		string_to_hash = Md5Sum(string_to_hash);
		
		
		return string_to_hash;
	}
		
	
	
	/// <summary>
	/// Starts downloading fileurl to downloadToPathAndFileName and returns at once. The result
	/// arrives later through DownloadGRMliveMatchFileCompleted.
	/// </summary>
	private void DownloadGRMliveMatchFile(string fileurl, string downloadToPathAndFileName)
	{
		
		
		WebClient Client = new WebClient ();
		// The Uri constructor throws UriFormatException on a malformed address. That happens here,
		// in the caller, before any download starts, and no status string is set.
		Uri uri = new Uri (fileurl);
		Client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadGRMliveMatchFileCompleted);
		// DownloadFileAsync returns before the transfer ends. Callers must watch
		// ui.GRMliveMatchDownloadStatusString to learn the outcome, since this method returns
		// nothing.
		Client.DownloadFileAsync(uri,downloadToPathAndFileName);
		
	}	
	
	/// <summary>
	/// Runs when the match download ends. It turns the event's Error field into "Success" or
	/// "Error" on ui.
	/// </summary>
	private void DownloadGRMliveMatchFileCompleted(object sender, AsyncCompletedEventArgs e)
	{
		if(e.Error == null)
		{
			UnityEngine.Debug.Log("file downloaded successfully");
			

			
			try
			{
				ui.GRMliveMatchDownloadStatusString = "Success";
				// Only a successful download sets this flag. The error branch leaves it unchanged.
				ui.GRMliveForceDownloadMatchStatusUpdate = true;
			}
			catch
			{
				ui.GRMliveMatchDownloadStatusString = "Error";
			}
			

			
		}
		else
		{
			// The exception text is appended right after the message, with no separator between
			// them.
			UnityEngine.Debug.Log("file NOT downloaded successfully" + e.Error.ToString());

			ui.GRMliveMatchDownloadStatusString = "Error";
		}
		
		
	}	
	
	
	/// <summary>
	/// Starts downloading the database file and returns at once. DownloadGRMliveDBFileCompleted
	/// handles the outcome.
	/// </summary>
	private void DownloadGRMliveDBFile(string fileurl, string downloadToPathAndFileName)
	{
		WebClient Client = new WebClient ();
		Uri uri = new Uri (fileurl);
		Client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadGRMliveDBFileCompleted);
		Client.DownloadFileAsync(uri,downloadToPathAndFileName);
		
	}
	
	/// <summary>
	/// After a successful download, builds the target folder tree and copies the database into it.
	/// It reports "Success" only if every step in the try block completes.
	/// </summary>
	private void DownloadGRMliveDBFileCompleted(object sender, AsyncCompletedEventArgs e)
	{
		if(e.Error == null)
		{
			UnityEngine.Debug.Log("file downloaded successfully");
			
			try
			{
				if(!Directory.Exists(ui.GRMliveDBCopyDownloadedDBToThisPath))
				{
					Directory.CreateDirectory(ui.GRMliveDBCopyDownloadedDBToThisPath);
				}
				
				// The subfolder path is built by plain string concatenation.
				// GRMliveDBCopyDownloadedDBToThisPath must end in a path separator, or "images" is
				// joined onto the folder name instead of becoming a subfolder.
				if(!Directory.Exists(ui.GRMliveDBCopyDownloadedDBToThisPath+"images"))
				{
					Directory.CreateDirectory(ui.GRMliveDBCopyDownloadedDBToThisPath+"images");
				}
				
				if(!Directory.Exists(ui.GRMliveDBCopyDownloadedDBToThisPath+"engineinput"))
				{
					Directory.CreateDirectory(ui.GRMliveDBCopyDownloadedDBToThisPath+"engineinput");
				}

				// The copy reads from the fixed path custDataPath + "downloads/GameDB", not from
				// the path passed to DownloadGRMliveDBFile. The download must therefore target
				// that file for the copy to pick it up. File.Copy without an overwrite argument
				// throws if the destination GameDB already exists, which leads to "Error".
				File.Copy(ui.custDataPath + "downloads/GameDB", ui.GRMliveDBCopyDownloadedDBToThisPath + "GameDB");

				ui.GRMliveDBDownloadStatusString = "Success";

				
			}
			catch
			{
				// Any failure while creating folders or copying ends here. Folders created before
				// the failure stay on disk.
				ui.GRMliveDBDownloadStatusString = "Error";
			}
			
			
			
		}
		else
		{
			UnityEngine.Debug.Log("file NOT downloaded successfully" + e.Error.ToString());

			// A failed download skips the folder setup and the copy entirely.
			ui.GRMliveDBDownloadStatusString = "Error";
		}
		
		
	}
	
}

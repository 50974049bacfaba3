/*
 * Finds the logo file name of the user's team in a given database file by running three queries on
 * one open connection, each feeding the next: the coach flagged as the user's, that coach's team,
 * then that team's logo column. A missing file or any query with no rows yields an empty string.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;


public partial class uiMainLoop : MonoBehaviour {

	//在指定的db中提取用户球队队标图标的文件名 
	private string getUserTeamLogoFileFromSpecifiedDB(string DBpathAndName){
		// Stays string.Empty unless all three lookups succeed, so callers get an empty string
		// rather than null.
		string userTeamLogoImageFileName = string.Empty;
		
		if (File.Exists (DBpathAndName)) {
			dbAccess dba = new dbAccess ();	
			dba.OpenDB (DBpathAndName);
			
			string strSQL;
			ArrayList alSQLResults;
			ArrayList innerResults;		
			// -1 means "not found" and skips every later query.
			int userCoachRefID = -1;
			int userTeamRefID = -1;
			
			// 找出user coach的id
			strSQL = "SELECT coachid FROM coaches WHERE isusercoach = 1 LIMIT 1;";
			alSQLResults = new ArrayList ();
			alSQLResults = dba.BasicQueryReturnArrayList (strSQL);
			if (alSQLResults.Count > 0) {
				innerResults = new ArrayList ();
				innerResults = (ArrayList)alSQLResults [0];
				// Reads the first column of the first row; the value is parsed as an integer, so
				// non-numeric data throws.
				userCoachRefID = Convert.ToInt32 (innerResults [0].ToString ());
			}
			
			// 找出user team 的team id
			if (userCoachRefID != -1) {
				// With LIMIT 1, only one team is used even if the coach has several.
				strSQL = "SELECT teamid FROM teams WHERE coachid = " + userCoachRefID.ToString () + " LIMIT 1;";
				alSQLResults = new ArrayList ();
				alSQLResults = dba.BasicQueryReturnArrayList (strSQL);
				if (alSQLResults.Count > 0) {
					innerResults = new ArrayList ();
					innerResults = (ArrayList)alSQLResults [0];
					userTeamRefID = Convert.ToInt32 (innerResults [0].ToString ());
				}
			}
			
			
			//开始找出队图片文件名的query
			if (userTeamRefID != -1) {
				strSQL = "SELECT team_logo_file FROM teams WHERE teamid = " + userTeamRefID.ToString ();
				alSQLResults = new ArrayList ();
				alSQLResults = dba.BasicQueryReturnArrayList (strSQL);
				if (alSQLResults.Count > 0) {
					innerResults = new ArrayList ();
					innerResults = (ArrayList)alSQLResults [0];
					userTeamLogoImageFileName = innerResults [0].ToString ();
				}
			}
			// The connection opened above stays open through all three queries and is closed here.
			dba.CloseDB();
		}
		
		return userTeamLogoImageFileName;
	}
	
}

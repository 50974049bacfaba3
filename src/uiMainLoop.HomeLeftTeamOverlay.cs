/*
 * Fills the left team overlay panel with the user's team: its city and name, win-loss-draw record,
 * ordinal pool standing, logo or flag image, and a translucent colored bar.
 * populateLeftTeamOverlayImage shows the panel and reads the team's row from ui.db into a one-row
 * dataTable. It then builds the images: the logo comes from Resources, and the flag is loaded from
 * a file or generated from stored colors. A second query ranks every team in the same league,
 * conference and division to find this team's place and season record. All work runs synchronously
 * in one call and writes straight into named UI objects.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

using System.IO;
using System.Net.Sockets;

using System; // C# Exceptions
using System.Threading;
using Ionic.Zip;


////////////////////////////////////////
////////////////////////////////////////
////// START - uiMainLoop ///////
////////////////////////////////////////
////////////////////////////////////////
public partial class uiMainLoop : MonoBehaviour {

	public void populateLeftTeamOverlayImage() {

		// The panel is activated first because GameObject.Find only returns active objects, so the
		// child lookups below depend on it.
		GameObject.Find("UI/Canvas1/LeftTeamOverlayImage").SetActive(true);

		dataTable resultTable = new dataTable();
		// The standings query and the UI writes below read dataRow[0] without checking, so they
		// rely on the team query returning a row.
		resultTable.dataRow = new tableRow[1]; // default to array of length 1, because they can only select one at a time

		string queryString;
		ArrayList queryList;
		ArrayList queryRecord;

		// Load team info
        queryString = "SELECT  " +
            "teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file, divisionID, leagueID " +
			"FROM teams " +
			"WHERE teamid = " + ui.userTeamID.ToString();
        queryList = new ArrayList();
        queryList = ui.db.BasicQueryReturnArrayList(queryString);
		if(queryList.Count > 0) {
			resultTable.numrows = queryList.Count;
			resultTable.selectedRow = 0;
			resultTable.dataRow = new tableRow[resultTable.numrows]; // now we know how many rows to expect from the query

			for(int i=0;i<queryList.Count;i++) {
				queryRecord = new ArrayList();
				queryRecord = (ArrayList)queryList[i];

				// Slot layout: intdata holds teamid, flagstyle, flagfromfile, conferenceID, a -1
				// marker, divisionID and leagueID. stringdata holds city, name, flag file, coach
				// username, an empty string and the logo file. floatdata holds three RGB triples.
				// textures holds the flag (0) and the logo (1).
				resultTable.dataRow[i].intdata = new int[7];
				resultTable.dataRow[i].stringdata = new string[6];
				resultTable.dataRow[i].floatdata = new float[9];
				resultTable.dataRow[i].textures = new Texture2D[2];
				for(int t=0;t<resultTable.dataRow[i].textures.Length;t++) {
					resultTable.dataRow[i].textures[t] = null;
					Resources.UnloadUnusedAssets();
				}

				// The queryRecord indices follow the SELECT column order, which is why
				// team_logo_file (16) is read after divisionID (17) and leagueID (18).
				resultTable.dataRow[i].intdata[0] = Convert.ToInt32(queryRecord[0].ToString()); // teamid
				resultTable.dataRow[i].stringdata[0] = queryRecord[1].ToString(); // teamcity
				resultTable.dataRow[i].stringdata[1] = queryRecord[2].ToString(); // teamname
				resultTable.dataRow[i].intdata[1] = Convert.ToInt32(queryRecord[3].ToString()); // flagstyle
				resultTable.dataRow[i].intdata[2] = Convert.ToInt32(queryRecord[4].ToString()); // flagfromfile
				resultTable.dataRow[i].stringdata[2] = queryRecord[5].ToString(); // flagfile
				resultTable.dataRow[i].floatdata[0] = Convert.ToSingle(queryRecord[6].ToString()); // flagprimR
				resultTable.dataRow[i].floatdata[1] = Convert.ToSingle(queryRecord[7].ToString()); // flagprimG
				resultTable.dataRow[i].floatdata[2] = Convert.ToSingle(queryRecord[8].ToString()); // flagprimB
				resultTable.dataRow[i].floatdata[3] = Convert.ToSingle(queryRecord[9].ToString()); // flagsecR
				resultTable.dataRow[i].floatdata[4] = Convert.ToSingle(queryRecord[10].ToString()); // flagsecG
				resultTable.dataRow[i].floatdata[5] = Convert.ToSingle(queryRecord[11].ToString()); // flagsecB
				resultTable.dataRow[i].floatdata[6] = Convert.ToSingle(queryRecord[12].ToString()); // flagtertR
				resultTable.dataRow[i].floatdata[7] = Convert.ToSingle(queryRecord[13].ToString()); // flagtertG
				resultTable.dataRow[i].floatdata[8] = Convert.ToSingle(queryRecord[14].ToString()); // flagtertB
				resultTable.dataRow[i].intdata[3] = Convert.ToInt32(queryRecord[15].ToString()); // conferenceID
				resultTable.dataRow[i].intdata[5] = Convert.ToInt32(queryRecord[17].ToString()); // divisionID
				resultTable.dataRow[i].intdata[6] = Convert.ToInt32(queryRecord[18].ToString()); // leagueID
				resultTable.dataRow[i].stringdata[5] = queryRecord[16].ToString(); // team_logo_file

				// Resources.Load looks up a path under a Resources folder, without a file
				// extension. If no logo is found, textures[1] stays null and the flag is shown
				// instead.
				if(Resources.Load(("teamlogos/" + resultTable.dataRow[i].stringdata[5])) != null) {
                    Texture2D tex = Resources.Load("teamlogos/" + resultTable.dataRow[i].stringdata[5]) as Texture2D;
                    resultTable.dataRow[i].textures[1] = tex;
				}

				int coachID = getCoachID(resultTable.dataRow[i].intdata[0]);
				resultTable.dataRow[i].stringdata[3] = string.Empty;
				// The coach username is fetched only in a live game; otherwise stringdata[3] stays
				// empty.
				if(ui.isLiveGame) {
					resultTable.dataRow[i].stringdata[3] = getCoachUsername(coachID);
				}
				resultTable.dataRow[i].stringdata[4] = string.Empty;
				resultTable.dataRow[i].intdata[4] = -1;

				bool loadTexOK = true;
				// -	load the team flag, will create it if needed
				// texture 0 is team flag
				if(loadTexOK) {
					bool gotFlag = false;
					string searchFile = ui.currGamePath + "images/" + resultTable.dataRow[i].stringdata[2];
					// A file flag is used only when flagfromfile is 1 and the file exists under
					// currGamePath/images/.
					if(resultTable.dataRow[i].intdata[2]==1 && File.Exists(searchFile)) {
						gotFlag = true;
						String prefixFile = "file:///";
						WWW wwwFromFile = new WWW(prefixFile + searchFile);

						// wait maybe 0.1 sec
						int maxwait = 100; int currwait = 0;
						// This busy-waits on the calling thread, sleeping 1 ms per pass for up to
						// 100 passes. If the load is done after 30 passes, that texture is used;
						// if it is not done after 100, gotFlag is reset and a flag is generated
						// instead.
						while(!wwwFromFile.isDone && currwait<maxwait) {
							int timeInc = 1;
							System.Threading.Thread.Sleep(timeInc);
							currwait+=timeInc;
						}
						if(wwwFromFile.isDone) {
							resultTable.dataRow[i].textures[0] = wwwFromFile.texture;
						} else {
							gotFlag = false; // this could happen if 0.1 sec isn't enough
						}
					}
					if(!gotFlag) {
						// The generated flag uses the stored flagstyle and three fully opaque
						// colors built from the RGB triples.
						int fs = resultTable.dataRow[i].intdata[1];
						Color pc = new Color(resultTable.dataRow[i].floatdata[0],resultTable.dataRow[i].floatdata[1],
							   resultTable.dataRow[i].floatdata[2],1f);
						Color sc = new Color(resultTable.dataRow[i].floatdata[3],resultTable.dataRow[i].floatdata[4],
							   resultTable.dataRow[i].floatdata[5],1f);
						Color tc = new Color(resultTable.dataRow[i].floatdata[6],resultTable.dataRow[i].floatdata[7],
							   resultTable.dataRow[i].floatdata[8],1f);

						resultTable.dataRow[i].textures[0] = GenerateTeamFlag(fs,pc,sc,tc,true);
					}
				}
			}

		}

		// Get standings info
		queryString = "SELECT teamid, teamcity, teamname, country, leagueID, conferenceID, divisionID, " +
			"rd_rbn_wins, rd_rbn_losses, rd_rbn_draws, rd_rbn_ptsfor, rd_rbn_ptsagainst, rd_rbn_bonuspts, rd_rbn_comppts, currseas_wins, currseas_losses, currseas_draws " +
			"FROM teams " +
			"WHERE leagueID = " + resultTable.dataRow[0].intdata[6].ToString() + " " +
			"AND conferenceID = " + resultTable.dataRow[0].intdata[3].ToString() + " " +
			"AND divisionID = " + resultTable.dataRow[0].intdata[5].ToString() + " " +
			"ORDER BY " + 
			"rd_rbn_comppts DESC, rd_rbn_wins DESC, " + 
			"rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, " + 
			"rd_rbn_bonuspts DESC, teamid;";
		queryList = new ArrayList();
		// The ORDER BY ranks teams by competition points, then wins, then points difference, then
		// bonus points, with teamid breaking ties. A row's position in this result is therefore
		// the team's rank.
		queryList = ui.db.BasicQueryReturnArrayList(queryString);

		// selectedPoolStanding becomes the 1-based row index of the user's team, or stays 0 if the
		// team is absent. For example, if the team is the third row (i=2), its standing is 3.
		int selectedPoolStanding = 0;
		int selectedWins = 0;
		int selectedLosses = 0;
		int selectedDraws = 0;
		if(queryList.Count > 0) {
			for(int i=0;i<queryList.Count;i++) {
				queryRecord = new ArrayList();
				queryRecord = (ArrayList)queryList[i];

				int currTeamid = Convert.ToInt32(queryRecord[0].ToString());

				if(resultTable.dataRow[0].intdata[0] == currTeamid) {
					selectedPoolStanding = i+1;
					// The displayed record uses the currseas columns (14 to 16), not the rd_rbn
					// round-robin columns used for ranking.
					selectedWins = Convert.ToInt32(queryRecord[14].ToString()); 
					selectedLosses = Convert.ToInt32(queryRecord[15].ToString()); 
					selectedDraws = Convert.ToInt32(queryRecord[16].ToString()); 
				}
			}
		}

		string poolRankString = string.Empty;
		// Rank 0 gives an empty string. Ranks 1 to 3 get "st", "nd" and "rd", and anything higher
		// gets "th" (for example 4 becomes "4th").
		if(selectedPoolStanding>0) poolRankString = selectedPoolStanding.ToString();
		if(selectedPoolStanding==1) poolRankString+= "st";
		if(selectedPoolStanding==2) poolRankString+= "nd";
		if(selectedPoolStanding==3) poolRankString+= "rd";
		if(selectedPoolStanding>3) poolRankString+= "th";

		GameObject.Find("UI/Canvas1/LeftTeamOverlayImage/TeamNameText").GetComponent<Text>().text =
			resultTable.dataRow[0].stringdata[0] + " " + resultTable.dataRow[0].stringdata[1];
		GameObject.Find("UI/Canvas1/LeftTeamOverlayImage/WinLossDrawText").GetComponent<Text>().text = 
			"W-L-D " + selectedWins.ToString() + "-" + selectedLosses.ToString() + "-" + selectedDraws.ToString();
		GameObject.Find("UI/Canvas1/LeftTeamOverlayImage/PoolStandingText").GetComponent<Text>().text = 
			poolRankString;


		//===========================================
		int ti=0;
		// The logo (slot 1) is preferred; otherwise the flag in slot 0 is used, which is always
		// set when the team row loaded.
		if(resultTable.dataRow[0].textures[1] != null) {
			ti = 1;
		}

		// The sprite covers the whole texture, with its pivot at the center.
		GameObject.Find("UI/Canvas1/LeftTeamOverlayImage/TeamLogoImage").GetComponent<Image>().sprite =
			Sprite.Create(resultTable.dataRow[0].textures[ti],
			              new Rect (0,0,resultTable.dataRow[0].textures[ti].width,resultTable.dataRow[0].textures[ti].height),new Vector2(0.5f,0.5f));


		// Colored bar to show which left team
		Color tmpc = viewerMainLoop.getTeamUIColorFromName(resultTable.dataRow[0].stringdata[0]);
		// An alpha of 100/255 (about 0.39) keeps the bar translucent. Its color is looked up from
		// the team city in stringdata[0], not from the team name.
		tmpc.a = 100.0f / 255.0f;
		GameObject.Find("UI/Canvas1/LeftTeamOverlayImage/AngledMaskImage/ColorImage").GetComponent<Image>().color = tmpc;
	}
}

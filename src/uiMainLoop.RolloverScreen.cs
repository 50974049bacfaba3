/*
 * Runs on every GUI pass for the rollover screen. When initialiseState is set, the first pass
 * resets league, round, season and scroll state, opens popup 16, and loads the current round's
 * unplayed fixtures that don't involve the user's team into two parallel arrays. Every pass then
 * draws the background and an empty scroll view. Once the popup is closed, the screen moves to the
 * requested state, or opens popup 37 when a custom popup is pending.
 */
using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {

	void RolloverScreen() {
		if(ui.initialiseState) {
			ui.initialiseState = false;
			ui.emailsTotUnread = getUnreadEmailCount();
			if(ui.isLiveGame) {
				ui.currLeagueID = ui.GRMuserLeagueID;
			}
			ui.recentMessageID = 0;
			ui.currLeagueID = ui.userLeagueID;
			ui.currRoundNum = getCurrentRoundOfLeague(ui.currLeagueID);
			ui.currSeasonNum = getCurrentSeasonOfLeague(ui.currLeagueID);
			ui.scrollViewVector = Vector2.zero;
			ui.uiTotContentRect.height = ui.uiRect.height;
			for(int g=0; g < ui.dataTable.Length; g++) {
				ui.dataTable[g].scrollViewVector = Vector2.zero;
			}
			ui.popupInputString = string.Empty;
			ui.popupDialogueEnabled = true;
			ui.initialisePopUp = true;
			ui.uiCountUpTimer = 0.0f;
			ui.popupID = 16;
			ui.friendly_hometeamDBpathAndName = string.Empty;
			ui.friendly_awayteamDBpathAndName = string.Empty;

			string query;
			System.Collections.ArrayList list1;
			// Both team checks exclude the user's own fixture, and ordering by matchID keeps the
			// index order stable across the two arrays.
			query = "SELECT matchID, fullsim FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() + " AND hometeamID != " + ui.userTeamID.ToString() + " AND awayteamID != " + ui.userTeamID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " +ui.currRoundNum.ToString() + " AND played = 0 ORDER BY matchID;";
			list1 = new System.Collections.ArrayList();
			list1 = ui.db.BasicQueryReturnArrayList(query); //return list of columns in a list of rows
			if(list1.Count > 0) {
				ui.toBeSimmedMatchIDs = new int[list1.Count];
				ui.toBeSimmedFull3D = new bool[list1.Count];
				for(int x=0; x < list1.Count; x++) {
					System.Collections.ArrayList list2;
					list2 = new System.Collections.ArrayList();
	
					list2 = (System.Collections.ArrayList)list1[x];
					ui.toBeSimmedMatchIDs[x] = System.Convert.ToInt32(list2[0].ToString());
					// Only a fullsim value of exactly 1 flags a match for full 3D simulation.
					if(System.Convert.ToInt32(list2[1].ToString()) == 1) { //fullsim
						ui.toBeSimmedFull3D[x] = true;
					}
					else {
						ui.toBeSimmedFull3D[x] = false;
					}
				}
			}
			else {
				// With no rows, a single -1 entry stands for no match, so both arrays always hold
				// at least one element.
				ui.toBeSimmedMatchIDs = new int[1];
				ui.toBeSimmedFull3D = new bool[1];
				ui.toBeSimmedMatchIDs[0] = -1;
				ui.toBeSimmedFull3D[0] = false;
			}

		}

		//background visual
		GUI.DrawTexture(ui.bgImageRect, bgImageInGame);

		Rect bgTex1Rect=new Rect();
		bgTex1Rect.width = bgTex1.width;
		bgTex1Rect.height = bgTex1.height;

		// Centres the texture on uiRect: x 100, width 800 and a texture width of 400 give 100 +
		// 400 - 200 = 300.
		bgTex1Rect.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * bgTex1Rect.width;			
		bgTex1Rect.y = 0;

		GUI.DrawTexture(bgTex1Rect, bgTex1);
		//end of background visual
				
		// scrollviewstart		
		Rect scrollView=ui.uiRect;
		scrollView.width = ui_design_width - ui.uiRect.x;
		ui.scrollViewVector = GUI.BeginScrollView(scrollView,ui.scrollViewVector,ui.uiTotContentRect,"custscrollStyle","custscrollStyle");				
		ui.uiTotContentRect.height = ui.uiRect.height;
		GUI.EndScrollView();		
		//scrollviewend
		
		if(ui.currState != ui.requestedState || ui.inGameCustPopUpRequested){			
			// The state change waits until the popup has closed.
			if(!ui.popupDialogueEnabled) {
				ui.currState = ui.requestedState;
				ui.initialiseState = true;
				if(ui.inGameCustPopUpRequested){
					ui.inGameCustPopUpRequested = false;
					ui.popupDialogueEnabled = true;
					ui.initialisePopUp = true;
					ui.popupID = 37;
					ui.uiCountUpTimer = 0.0f;
					ui.initialiseState = false;
				}
			}
		}
	}	
}

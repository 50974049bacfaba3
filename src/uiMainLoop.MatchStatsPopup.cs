/*
 * Loads everything the match statistics popup shows, but only once each time the popup is opened.
 * When ui.initialisePopUp is set, DrawMatchStatsPopup clears it and lays out the popup geometry.
 * It then runs a chain of database queries keyed on ui.popupStatsMatchID and puts each non-empty
 * result into the next slot of ui.popupDataTable under a fixed name. The match row supplies the
 * home and away team ids that every later query is built from, so it must be read first. Team
 * totals and team logo rows always load, and per-player rows load only for the full view. The logo
 * pass also writes names and images into the next-fixture panel on the Unity canvas, and
 * matchSummaryStatsClickedUI is called once everything is in place.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;
using System.Threading;
using System;
using System.Xml.Serialization;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Does all its work on the first call after ui.initialisePopUp is set, and later calls fall
	/// straight through. Passing teamstatsOnly as true skips the two per-player tables, so the two
	/// logo tables then land two slots earlier in ui.popupDataTable.
	/// </summary>
	void DrawMatchStatsPopup(bool teamstatsOnly)
	{			
		
		// The flag is cleared at once, before any query runs. If an exception is thrown while
		// loading, the flag stays false and the load is not retried on the next call.
		if (ui.initialisePopUp)
		{
			ui.initialisePopUp = false;
			ui.popupIteration=0;
			ui.popupRect.width=900;
			ui.popupRect.height=600;
			// Centres the 900 by 600 box on the design canvas. For example, a design width of 1280
			// puts the left edge at 640 - 450 = 190, and a design height of 720 puts the top at
			// 360 - 300 = 60.
			ui.popupRect.x=0.5f*ui_design_width-0.5f*ui.popupRect.width;
			ui.popupRect.y=0.5f*ui_design_height-0.5f*ui.popupRect.height;
			ui.popupHeaderHeight=40;
			ui.popupFooterHeight=40;
			// The scrolling viewport is the popup minus the header and footer bands. It starts 40
			// below the popup top, is 600 - 40 - 40 = 520 high, and keeps the popup's full 900
			// width.
			ui.popupViewPortRect=ui.popupRect;
			ui.popupViewPortRect.y+=ui.popupHeaderHeight;
			ui.popupViewPortRect.height=ui.popupViewPortRect.height-ui.popupHeaderHeight-ui.popupFooterHeight;
			// The content area copies the viewport's position and its 520 height, but is narrower
			// by _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT.
			ui.popupTotContentRect=ui.popupViewPortRect;
			ui.popupTotContentRect.width=ui.popupViewPortRect.width-_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			// Resetting the scroll offset makes a reopened popup start at the top instead of where
			// the previous one was left.
			ui.popupScrollViewVector=Vector2.zero;

			// tableCounter is raised just before each table is filled, so tables pack from slot 0
			// in load order. A query with no rows takes no slot, and every later table moves down
			// one. With all queries non-empty and teamstatsOnly false, the order is: match info 0,
			// team stats 1 and 2, player stats 3 and 4, logos 5 and 6.
			int tableCounter=-1;
			
			// first get match data
			string dbCommand="SELECT matchID, leagueID, hometeamID, awayteamID, matchtype, seasonnum, roundnum FROM matchschedule WHERE matchID = "
				+ ui.popupStatsMatchID.ToString() + ";";
			ArrayList results = new ArrayList();
			ArrayList tempArraylist;
			// Each result is an ArrayList of rows, and each row is an ArrayList of column values
			// in SELECT order. Values are read by position, so a column list and the index
			// assignments that read it must always be changed together.
			results = ui.db.BasicQueryReturnArrayList(dbCommand);
			string command;
			ArrayList comparedArray, outputArray;
			// Both ids stay -1 if the match row is missing. Every later team, player and logo
			// query is then built with teamid -1.
			int hometeamid=-1;
			int awayteamid=-1;
			
			// If more than one row came back, the loop below would leave the ids of the last row
			// in hometeamid and awayteamid.
			if (results.Count>0)
			{
				tableCounter++;
				// Each slot gets a name because its index depends on how many earlier queries
				// returned rows.
				ui.popupDataTable[tableCounter].name="generalmatchinfo";
				ui.popupDataTable[tableCounter].numrows=results.Count;
				ui.popupDataTable[tableCounter].selectedRow=0;
				ui.popupDataTable[tableCounter].dataRow=new tableRow[ui.popupDataTable[tableCounter].numrows];
				for (int i=0;i<results.Count;i++)
				{	
					tempArraylist=new ArrayList();
					tempArraylist=(ArrayList)results[i];
					
					// intdata holds the seven columns in query order: 0 matchID, 1 leagueID, 2
					// home team id, 3 away team id, 4 matchtype, 5 seasonnum, 6 roundnum.
					ui.popupDataTable[tableCounter].dataRow[i].intdata=new int[7];
					
					// Every value goes through ToString and then Convert.ToInt32. A column whose
					// text is not a whole number throws FormatException here, and the load ends
					// part way through with the initialise flag already cleared.
					ui.popupDataTable[tableCounter].dataRow[i].intdata[0]=System.Convert.ToInt32(tempArraylist[0].ToString());
					ui.popupDataTable[tableCounter].dataRow[i].intdata[1]=System.Convert.ToInt32(tempArraylist[1].ToString());
					ui.popupDataTable[tableCounter].dataRow[i].intdata[2]=System.Convert.ToInt32(tempArraylist[2].ToString());
					hometeamid=ui.popupDataTable[tableCounter].dataRow[i].intdata[2];
					ui.popupDataTable[tableCounter].dataRow[i].intdata[3]=System.Convert.ToInt32(tempArraylist[3].ToString());
					awayteamid=ui.popupDataTable[tableCounter].dataRow[i].intdata[3];
					ui.popupDataTable[tableCounter].dataRow[i].intdata[4]=System.Convert.ToInt32(tempArraylist[4].ToString());
					ui.popupDataTable[tableCounter].dataRow[i].intdata[5]=System.Convert.ToInt32(tempArraylist[5].ToString());
					ui.popupDataTable[tableCounter].dataRow[i].intdata[6]=System.Convert.ToInt32(tempArraylist[6].ToString());
				}
			}
			
			// Pass 0 reads the hometeam_ columns and pass 1 the awayteam_ columns of the same
			// matchschedule row. The two lists name the same stats in the same order, so intdata
			// index k means the same stat for both sides.
			for(int j=0;j<2;j++)
			{
				if (j==0)
				{
					// The 64 columns map one to one onto intdata[0..63], from score at index 0 to
					// coachid at index 63. Adding or reordering a column here shifts every later
					// index, and adding one also needs the intdata size below raised past 64.
					dbCommand="SELECT hometeam_score, hometeam_timeinpossession, hometeam_timeinownhalf, hometeam_percentpossession, hometeam_percentterritory, hometeam_redzonetime, hometeam_attackingrucks, hometeam_mauls, hometeam_maulmeters, hometeam_tackles, hometeam_missedtackles, hometeam_tries, hometeam_passes, hometeam_genplaykicks, hometeam_pengoalattempts, hometeam_dropgoalattempts, hometeam_convattempts, hometeam_pengoalsuccess, hometeam_dropgoalsuccess, hometeam_convsuccess, hometeam_offloads, hometeam_turnovers, hometeam_carries, hometeam_tacklesbreaks, hometeam_runningmeters, hometeam_hitups, hometeam_hitupmeters, hometeam_penaltiesholdingon, hometeam_penaltiesoffside, hometeam_penaltiesdangeroustackle, hometeam_penaltiesnotrollingaway, hometeam_penaltiesmisconduct, hometeam_penaltiesobstruction, hometeam_penaltieshandsinruck, hometeam_totpenalties, hometeam_yellowcards, hometeam_redcards, hometeam_linebreaks, hometeam_handlingerrors, hometeam_marks, hometeam_lineoutthrows, hometeam_lineoutthrowsnotstraight, hometeam_lineoutswon, hometeam_scrumfeeds, hometeam_scrumswon, hometeam_substitutions, hometeam_forwardpasses, hometeam_injuries, hometeam_lineoutwonagainstthrow, hometeam_totmin, hometeam_defendersbeaten, hometeam_passeshittarget, hometeam_interceptsthrown, hometeam_firsttoruck, hometeam_lineoutjumps, hometeam_lineoutcleantakes, hometeam_lineouthandlingerr, hometeam_scrumpenalties, hometeam_lineoutjumpdef, hometeam_lineoutcleantakesdef, hometeam_lineouthandlingerrdef, hometeam_scrumpenaltiesdef, hometeam_lineoutthrowhitjumper, hometeam_coachid FROM matchschedule WHERE matchID = " 
						+ ui.popupStatsMatchID.ToString() + ";";
				}
				else
				{
					dbCommand="SELECT awayteam_score, awayteam_timeinpossession, awayteam_timeinownhalf, awayteam_percentpossession, awayteam_percentterritory, awayteam_redzonetime, awayteam_attackingrucks, awayteam_mauls, awayteam_maulmeters, awayteam_tackles, awayteam_missedtackles, awayteam_tries, awayteam_passes, awayteam_genplaykicks, awayteam_pengoalattempts, awayteam_dropgoalattempts, awayteam_convattempts, awayteam_pengoalsuccess, awayteam_dropgoalsuccess, awayteam_convsuccess, awayteam_offloads, awayteam_turnovers, awayteam_carries, awayteam_tacklesbreaks, awayteam_runningmeters, awayteam_hitups, awayteam_hitupmeters, awayteam_penaltiesholdingon, awayteam_penaltiesoffside, awayteam_penaltiesdangeroustackle, awayteam_penaltiesnotrollingaway, awayteam_penaltiesmisconduct, awayteam_penaltiesobstruction, awayteam_penaltieshandsinruck, awayteam_totpenalties, awayteam_yellowcards, awayteam_redcards, awayteam_linebreaks, awayteam_handlingerrors, awayteam_marks, awayteam_lineoutthrows, awayteam_lineoutthrowsnotstraight, awayteam_lineoutswon, awayteam_scrumfeeds, awayteam_scrumswon, awayteam_substitutions, awayteam_forwardpasses, awayteam_injuries, awayteam_lineoutwonagainstthrow, awayteam_totmin, awayteam_defendersbeaten, awayteam_passeshittarget, awayteam_interceptsthrown, awayteam_firsttoruck, awayteam_lineoutjumps, awayteam_lineoutcleantakes, awayteam_lineouthandlingerr, awayteam_scrumpenalties, awayteam_lineoutjumpdef, awayteam_lineoutcleantakesdef, awayteam_lineouthandlingerrdef, awayteam_scrumpenaltiesdef, awayteam_lineoutthrowhitjumper, awayteam_coachid FROM matchschedule WHERE matchID = " 
						+ ui.popupStatsMatchID.ToString() + ";";
				}
				
				results = new ArrayList();
			
				results = ui.db.BasicQueryReturnArrayList(dbCommand);
			
				// An empty result takes no slot. If the home stats are missing, the away stats
				// land in the slot right after match info, still under the name awayteamteamstats.
				if (results.Count>0)
				{
					tableCounter++;
					if (j==0)
					{
						ui.popupDataTable[tableCounter].name="hometeamteamstats";
					}
					else
					{
						ui.popupDataTable[tableCounter].name="awayteamteamstats";
					}
					ui.popupDataTable[tableCounter].numrows=results.Count;
					ui.popupDataTable[tableCounter].selectedRow=0;
					ui.popupDataTable[tableCounter].dataRow=new tableRow[ui.popupDataTable[tableCounter].numrows];
					for (int i=0;i<results.Count;i++)
					{	
						tempArraylist=new ArrayList();
						tempArraylist=(ArrayList)results[i];
						// Team stats rows carry the 64 ints plus two strings, which are later
						// filled with the team's city and name.
						ui.popupDataTable[tableCounter].dataRow[i].intdata=new int[64];
						ui.popupDataTable[tableCounter].dataRow[i].stringdata=new string[2];
						
						ui.popupDataTable[tableCounter].dataRow[i].intdata[0]=System.Convert.ToInt32(tempArraylist[0].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[1]=System.Convert.ToInt32(tempArraylist[1].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[2]=System.Convert.ToInt32(tempArraylist[2].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[3]=System.Convert.ToInt32(tempArraylist[3].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[4]=System.Convert.ToInt32(tempArraylist[4].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[5]=System.Convert.ToInt32(tempArraylist[5].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[6]=System.Convert.ToInt32(tempArraylist[6].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[7]=System.Convert.ToInt32(tempArraylist[7].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[8]=System.Convert.ToInt32(tempArraylist[8].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[9]=System.Convert.ToInt32(tempArraylist[9].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[10]=System.Convert.ToInt32(tempArraylist[10].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[11]=System.Convert.ToInt32(tempArraylist[11].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[12]=System.Convert.ToInt32(tempArraylist[12].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[13]=System.Convert.ToInt32(tempArraylist[13].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[14]=System.Convert.ToInt32(tempArraylist[14].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[15]=System.Convert.ToInt32(tempArraylist[15].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[16]=System.Convert.ToInt32(tempArraylist[16].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[17]=System.Convert.ToInt32(tempArraylist[17].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[18]=System.Convert.ToInt32(tempArraylist[18].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[19]=System.Convert.ToInt32(tempArraylist[19].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[20]=System.Convert.ToInt32(tempArraylist[20].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[21]=System.Convert.ToInt32(tempArraylist[21].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[22]=System.Convert.ToInt32(tempArraylist[22].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[23]=System.Convert.ToInt32(tempArraylist[23].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[24]=System.Convert.ToInt32(tempArraylist[24].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[25]=System.Convert.ToInt32(tempArraylist[25].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[26]=System.Convert.ToInt32(tempArraylist[26].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[27]=System.Convert.ToInt32(tempArraylist[27].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[28]=System.Convert.ToInt32(tempArraylist[28].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[29]=System.Convert.ToInt32(tempArraylist[29].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[30]=System.Convert.ToInt32(tempArraylist[30].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[31]=System.Convert.ToInt32(tempArraylist[31].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[32]=System.Convert.ToInt32(tempArraylist[32].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[33]=System.Convert.ToInt32(tempArraylist[33].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[34]=System.Convert.ToInt32(tempArraylist[34].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[35]=System.Convert.ToInt32(tempArraylist[35].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[36]=System.Convert.ToInt32(tempArraylist[36].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[37]=System.Convert.ToInt32(tempArraylist[37].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[38]=System.Convert.ToInt32(tempArraylist[38].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[39]=System.Convert.ToInt32(tempArraylist[39].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[40]=System.Convert.ToInt32(tempArraylist[40].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[41]=System.Convert.ToInt32(tempArraylist[41].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[42]=System.Convert.ToInt32(tempArraylist[42].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[43]=System.Convert.ToInt32(tempArraylist[43].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[44]=System.Convert.ToInt32(tempArraylist[44].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[45]=System.Convert.ToInt32(tempArraylist[45].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[46]=System.Convert.ToInt32(tempArraylist[46].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[47]=System.Convert.ToInt32(tempArraylist[47].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[48]=System.Convert.ToInt32(tempArraylist[48].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[49]=System.Convert.ToInt32(tempArraylist[49].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[50]=System.Convert.ToInt32(tempArraylist[50].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[51]=System.Convert.ToInt32(tempArraylist[51].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[52]=System.Convert.ToInt32(tempArraylist[52].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[53]=System.Convert.ToInt32(tempArraylist[53].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[54]=System.Convert.ToInt32(tempArraylist[54].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[55]=System.Convert.ToInt32(tempArraylist[55].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[56]=System.Convert.ToInt32(tempArraylist[56].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[57]=System.Convert.ToInt32(tempArraylist[57].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[58]=System.Convert.ToInt32(tempArraylist[58].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[59]=System.Convert.ToInt32(tempArraylist[59].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[60]=System.Convert.ToInt32(tempArraylist[60].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[61]=System.Convert.ToInt32(tempArraylist[61].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[62]=System.Convert.ToInt32(tempArraylist[62].ToString());
						ui.popupDataTable[tableCounter].dataRow[i].intdata[63]=System.Convert.ToInt32(tempArraylist[63].ToString());
												
						// The name lookup runs once per stats row and uses the team id taken from
						// the match row. If no team matches, both stringdata entries stay null.
						if (j==0)
						{
							command="SELECT teamcity, teamname FROM teams WHERE teamid = " 
								+ hometeamid.ToString();
						}
						else
						{
							command="SELECT teamcity, teamname FROM teams WHERE teamid = " 
								+ awayteamid.ToString();
						}
						comparedArray = new ArrayList();
						comparedArray = ui.db.BasicQueryReturnArrayList(command) ;
		    			if (comparedArray.Count>0)
						{
							outputArray=new ArrayList();
			    			// Only the first matching team row is used for city and name.
			    			outputArray = (ArrayList)comparedArray[0];
							ui.popupDataTable[tableCounter].dataRow[i].stringdata[0]=outputArray[0].ToString();
							ui.popupDataTable[tableCounter].dataRow[i].stringdata[1]=outputArray[1].ToString();
						}
					}
				}
			}
			
			// Player tables load only for the full view; with teamstatsOnly true both player
			// queries are skipped and no player slots are taken.
			if (!teamstatsOnly)
			{
				// Pass 0 loads the home side and pass 1 the away side. Each pass filters the same
				// match by its own team id, and the rows come back ordered by startinglineupindex,
				// so dataRow[0] has the lowest lineup index.
				for(int x=0;x<2;x++)
				{
					// query players for each
					dbCommand="SELECT matchid, playerid, teamid, points, tackles, missedtackles, tries, passes, genplaykicks, pengoalattempts, dropgoalattempts, convattempts, pengoalsuccess, dropgoalsuccess, convsuccess, offloads, turnovers, carries, tacklesbreaks, runningmeters, hitups, hitupmeters, penaltiesholdingon, penaltiesoffside, penaltiesdangeroustackle, penaltiesnotrollingaway, penaltiesmisconduct, penaltiesobstruction, penaltieshandsinruck, totpenalties, yellowcards, redcards, linebreaks, handlingerrors, marks, lineoutthrows, lineoutthrowsnotstraight, lineoutswon, scrumfeeds, scrumswon, substitutions, forwardpasses, injuries, timeplayed, assists, defendersbeaten, rucksjoined, rucksjoinedquickly, passeshittarget, interceptsthrown, tackleassists, lineoutjumps, lineoutcleantakes, lineouthandlingerr, scrumpenalties, lineoutjumpdef, lineoutcleantakesdef, lineouthandlingerrdef, scrumpenaltiesdef, lineoutthrowhitjumper, performancerating, performanceratingraw, turnoversconceded, penaltiesforced, startinglineupindex, lineoutwonagainstthrow FROM matchplayerperformances ";
					if (x==0)
					{					
						dbCommand=dbCommand+"WHERE matchID = " 
							+ ui.popupStatsMatchID.ToString() + " AND teamid = " + hometeamid.ToString() + " ORDER BY startinglineupindex;";
					}
					else
					{					
						dbCommand=dbCommand+"WHERE matchID = " 
							+ ui.popupStatsMatchID.ToString() + " AND teamid = " + awayteamid.ToString() + " ORDER BY startinglineupindex;";
					}
					results = new ArrayList();
				
					results = ui.db.BasicQueryReturnArrayList(dbCommand);
				
					if (results.Count>0)
					{
						tableCounter++;
						if (x==0)
						{
							ui.popupDataTable[tableCounter].name="hometeamplayerstats";
						}
						else
						{
							ui.popupDataTable[tableCounter].name="awayteamplayerstats";
						}
					ui.popupDataTable[tableCounter].numrows=results.Count;
						ui.popupDataTable[tableCounter].selectedRow=0;
					ui.popupDataTable[tableCounter].dataRow=new tableRow[ui.popupDataTable[tableCounter].numrows];
						for (int i=0;i<results.Count;i++)
						{	
							tempArraylist=new ArrayList();
							tempArraylist=(ArrayList)results[i];
						// Each player row gets 64 ints, 2 floats for the two ratings, and 2
						// strings for first name and surname.
						ui.popupDataTable[tableCounter].dataRow[i].intdata=new int[64];
						ui.popupDataTable[tableCounter].dataRow[i].floatdata=new float[2];
						ui.popupDataTable[tableCounter].dataRow[i].stringdata=new string[2];
						
							// The query returns 66 columns but intdata has only 64 slots. Columns
							// 0 to 59 go straight to intdata[0..59], columns 60 and 61 go to
							// floatdata, and columns 62 to 65 move down two places. intdata[1] is
							// therefore the playerid and intdata[2] the teamid.
							ui.popupDataTable[tableCounter].dataRow[i].intdata[0]=System.Convert.ToInt32(tempArraylist[0].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[1]=System.Convert.ToInt32(tempArraylist[1].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[2]=System.Convert.ToInt32(tempArraylist[2].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[3]=System.Convert.ToInt32(tempArraylist[3].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[4]=System.Convert.ToInt32(tempArraylist[4].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[5]=System.Convert.ToInt32(tempArraylist[5].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[6]=System.Convert.ToInt32(tempArraylist[6].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[7]=System.Convert.ToInt32(tempArraylist[7].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[8]=System.Convert.ToInt32(tempArraylist[8].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[9]=System.Convert.ToInt32(tempArraylist[9].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[10]=System.Convert.ToInt32(tempArraylist[10].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[11]=System.Convert.ToInt32(tempArraylist[11].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[12]=System.Convert.ToInt32(tempArraylist[12].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[13]=System.Convert.ToInt32(tempArraylist[13].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[14]=System.Convert.ToInt32(tempArraylist[14].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[15]=System.Convert.ToInt32(tempArraylist[15].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[16]=System.Convert.ToInt32(tempArraylist[16].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[17]=System.Convert.ToInt32(tempArraylist[17].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[18]=System.Convert.ToInt32(tempArraylist[18].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[19]=System.Convert.ToInt32(tempArraylist[19].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[20]=System.Convert.ToInt32(tempArraylist[20].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[21]=System.Convert.ToInt32(tempArraylist[21].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[22]=System.Convert.ToInt32(tempArraylist[22].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[23]=System.Convert.ToInt32(tempArraylist[23].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[24]=System.Convert.ToInt32(tempArraylist[24].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[25]=System.Convert.ToInt32(tempArraylist[25].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[26]=System.Convert.ToInt32(tempArraylist[26].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[27]=System.Convert.ToInt32(tempArraylist[27].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[28]=System.Convert.ToInt32(tempArraylist[28].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[29]=System.Convert.ToInt32(tempArraylist[29].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[30]=System.Convert.ToInt32(tempArraylist[30].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[31]=System.Convert.ToInt32(tempArraylist[31].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[32]=System.Convert.ToInt32(tempArraylist[32].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[33]=System.Convert.ToInt32(tempArraylist[33].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[34]=System.Convert.ToInt32(tempArraylist[34].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[35]=System.Convert.ToInt32(tempArraylist[35].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[36]=System.Convert.ToInt32(tempArraylist[36].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[37]=System.Convert.ToInt32(tempArraylist[37].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[38]=System.Convert.ToInt32(tempArraylist[38].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[39]=System.Convert.ToInt32(tempArraylist[39].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[40]=System.Convert.ToInt32(tempArraylist[40].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[41]=System.Convert.ToInt32(tempArraylist[41].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[42]=System.Convert.ToInt32(tempArraylist[42].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[43]=System.Convert.ToInt32(tempArraylist[43].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[44]=System.Convert.ToInt32(tempArraylist[44].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[45]=System.Convert.ToInt32(tempArraylist[45].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[46]=System.Convert.ToInt32(tempArraylist[46].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[47]=System.Convert.ToInt32(tempArraylist[47].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[48]=System.Convert.ToInt32(tempArraylist[48].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[49]=System.Convert.ToInt32(tempArraylist[49].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[50]=System.Convert.ToInt32(tempArraylist[50].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[51]=System.Convert.ToInt32(tempArraylist[51].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[52]=System.Convert.ToInt32(tempArraylist[52].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[53]=System.Convert.ToInt32(tempArraylist[53].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[54]=System.Convert.ToInt32(tempArraylist[54].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[55]=System.Convert.ToInt32(tempArraylist[55].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[56]=System.Convert.ToInt32(tempArraylist[56].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[57]=System.Convert.ToInt32(tempArraylist[57].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[58]=System.Convert.ToInt32(tempArraylist[58].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[59]=System.Convert.ToInt32(tempArraylist[59].ToString());
							// performancerating and performanceratingraw are parsed with
							// Convert.ToSingle, which follows the current culture's number format
							// and keeps fractions that Convert.ToInt32 would reject.
							ui.popupDataTable[tableCounter].dataRow[i].floatdata[0]=System.Convert.ToSingle(tempArraylist[60].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].floatdata[1]=System.Convert.ToSingle(tempArraylist[61].ToString());
							// Worked mapping: column 62, turnoversconceded, goes to intdata[60];
							// column 64, startinglineupindex, to intdata[62]; and column 65,
							// lineoutwonagainstthrow, to intdata[63].
							ui.popupDataTable[tableCounter].dataRow[i].intdata[60]=System.Convert.ToInt32(tempArraylist[62].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[61]=System.Convert.ToInt32(tempArraylist[63].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[62]=System.Convert.ToInt32(tempArraylist[64].ToString());
							ui.popupDataTable[tableCounter].dataRow[i].intdata[63]=System.Convert.ToInt32(tempArraylist[65].ToString());
						
							// These placeholder names stay when the playerid in intdata[1] is zero
							// or negative, or when no player row matches it, so every player row
							// ends up with two non-null strings.
							ui.popupDataTable[tableCounter].dataRow[i].stringdata[0]="Local";
							ui.popupDataTable[tableCounter].dataRow[i].stringdata[1]="Volunteer";
						
							// Only positive ids are looked up, and each lookup is a separate query
							// per player row.
							if (ui.popupDataTable[tableCounter].dataRow[i].intdata[1]>0)
							{
								command="SELECT firstname, surname FROM players WHERE playerid = "
									+ ui.popupDataTable[tableCounter].dataRow[i].intdata[1].ToString();
								comparedArray = new ArrayList();
								comparedArray = ui.db.BasicQueryReturnArrayList(command) ;
		    					if (comparedArray.Count>0)
								{
									outputArray=new ArrayList();
			    					outputArray = (ArrayList)comparedArray[0];
									ui.popupDataTable[tableCounter].dataRow[i].stringdata[0]=outputArray[0].ToString();
									ui.popupDataTable[tableCounter].dataRow[i].stringdata[1]=outputArray[1].ToString();
								}
							}
						}
					}	
				}
			}
			// The logo pass always runs, whatever teamstatsOnly is. Pass 0 is the home team and
			// pass 1 the away team, each read from the teams table by the id taken from the match
			// row.
			for(int i=0;i<2;i++)
			{
				if (i==0)
				{
					// Reads 19 columns by position into ints, strings and floats. Columns 16 to 18
					// are not stored in column order, so check the assignments below before
					// changing this list.
					dbCommand="SELECT  teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file, divisionID, leagueID FROM teams WHERE teamid = " 
						+ hometeamid.ToString() + ";";
				}
				else
				{
					dbCommand="SELECT  teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, conferenceID, team_logo_file, divisionID, leagueID FROM teams WHERE teamid = " 
						+ awayteamid.ToString() + ";";
				}
				results = new ArrayList();
				
				results = ui.db.BasicQueryReturnArrayList(dbCommand);
				
	    		if (results.Count>0)
				{
					tableCounter++;
					if (i==0)
					{
						ui.popupDataTable[tableCounter].name="hometeamlogo";
					}
					else
					{
						ui.popupDataTable[tableCounter].name="awayteamlogo";
					}
					ui.popupDataTable[tableCounter].numrows=results.Count;
					ui.popupDataTable[tableCounter].selectedRow=0;
					ui.popupDataTable[tableCounter].dataRow=new tableRow[ui.popupDataTable[tableCounter].numrows];
	    			for (int z=0;z<results.Count;z++)
					{	
						tempArraylist=new ArrayList();
						tempArraylist=(ArrayList)results[z];
						
						// Logo rows hold 7 ints, 6 strings, the 9 flag colour components, and two
						// textures: textures[0] for the flag and textures[1] for the logo from
						// Resources.
						ui.popupDataTable[tableCounter].dataRow[z].intdata=new int[7];
						ui.popupDataTable[tableCounter].dataRow[z].stringdata=new string[6];
						ui.popupDataTable[tableCounter].dataRow[z].floatdata=new float[9];
						ui.popupDataTable[tableCounter].dataRow[z].textures=new Texture2D[2];

	    				// Both texture slots are set to null first, with
	    				// Resources.UnloadUnusedAssets called after each one. A slot therefore
	    				// stays null unless one of the loads below fills it, and the later check
	    				// on textures[1] relies on that.
	    				for (int a=0;a<ui.popupDataTable[tableCounter].dataRow[z].textures.Length;a++)
	    				{
	    					ui.popupDataTable[tableCounter].dataRow[z].textures[a]=null;
	    					Resources.UnloadUnusedAssets();
	    				}

						// Mapping: intdata[0] teamid, stringdata[0] city, stringdata[1] name,
						// intdata[1] flagstyle, intdata[2] flagfromfile, stringdata[2] flagfile,
						// floatdata[0..8] the primary, secondary and tertiary RGB triples,
						// intdata[3] conferenceID, intdata[5] divisionID, intdata[6] leagueID.
						ui.popupDataTable[tableCounter].dataRow[z].intdata[0]=System.Convert.ToInt32(tempArraylist[0].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].stringdata[0]=tempArraylist[1].ToString();
						ui.popupDataTable[tableCounter].dataRow[z].stringdata[1]=tempArraylist[2].ToString();
						ui.popupDataTable[tableCounter].dataRow[z].intdata[1]=System.Convert.ToInt32(tempArraylist[3].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].intdata[2]=System.Convert.ToInt32(tempArraylist[4].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].stringdata[2]=tempArraylist[5].ToString();
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[0]=System.Convert.ToSingle(tempArraylist[6].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[1]=System.Convert.ToSingle(tempArraylist[7].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[2]=System.Convert.ToSingle(tempArraylist[8].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[3]=System.Convert.ToSingle(tempArraylist[9].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[4]=System.Convert.ToSingle(tempArraylist[10].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[5]=System.Convert.ToSingle(tempArraylist[11].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[6]=System.Convert.ToSingle(tempArraylist[12].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[7]=System.Convert.ToSingle(tempArraylist[13].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].floatdata[8]=System.Convert.ToSingle(tempArraylist[14].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].intdata[3]=System.Convert.ToInt32(tempArraylist[15].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].intdata[5]=System.Convert.ToInt32(tempArraylist[17].ToString());
						ui.popupDataTable[tableCounter].dataRow[z].intdata[6]=System.Convert.ToInt32(tempArraylist[18].ToString());

						// team_logo_file, column 16, goes to stringdata[5]. intdata[4] is left for
						// the fixed -1 set further down.
						ui.popupDataTable[tableCounter].dataRow[z].stringdata[5]=tempArraylist[16].ToString();
						
	    				// The logo path is relative to a Resources folder, so a team_logo_file
	    				// value of abc gives teamlogos/abc. The asset is loaded once to test and
	    				// again to keep. If it is absent, or not a Texture2D, the as cast gives
	    				// null and textures[1] stays null.
	    				if (Resources.Load("teamlogos/"+ui.popupDataTable[tableCounter].dataRow[z].stringdata[5]) !=null)
	    				{
							ui.popupDataTable[tableCounter].dataRow[z].textures[1]=Resources.Load("teamlogos/"+ui.popupDataTable[tableCounter].dataRow[z].stringdata[5]) as Texture2D;
	    				}
						
						// getCoachID is called for every team, but its result is used only to
						// fetch the username in a live game.
						int coachid=getCoachID(ui.popupDataTable[tableCounter].dataRow[z].intdata[0]);
						
						// stringdata[3] is the coach username in a live game and an empty string
						// otherwise.
						ui.popupDataTable[tableCounter].dataRow[z].stringdata[3]=string.Empty;
						
						if (ui.isLiveGame)
						{
							ui.popupDataTable[tableCounter].dataRow[z].stringdata[3]=getCoachUsername(coachid);
						}
						
						// stringdata[4] and intdata[4] get fixed defaults, an empty string and -1,
						// so no entry of the row's arrays is left unset.
						ui.popupDataTable[tableCounter].dataRow[z].stringdata[4]=string.Empty;
						ui.popupDataTable[tableCounter].dataRow[z].intdata[4]=-1;
						
						bool isOneDone=true;

						// check for image file in user-defined directory
						if (isOneDone)
						{
							// fileFound becomes true when the custom flag could not be used, which
							// means the generated flag is needed. It does not mean a file was
							// found.
							bool fileFound=false;
							// The custom flag path joins ui.currGamePath, images/ and the flagfile
							// column with no separator added. currGamePath must therefore end with
							// its own separator for the path to point into its images folder.
							string testString2 = ui.currGamePath+"images/"
								+ ui.popupDataTable[tableCounter].dataRow[z].stringdata[2];
							
							// A custom flag is tried only when flagfromfile is exactly 1 and the
							// file exists. Any other flagfromfile value, or a missing file, goes
							// straight to the generated flag.
							if (ui.popupDataTable[tableCounter].dataRow[z].intdata[2]==1 && File.Exists(testString2))
							{					
								string customMatchUIString3 = "file:///";
							
								WWW matchUIlogo2 = new WWW(customMatchUIString3+testString2);

			    				// Wait for download to complete
			    				int timeout = 100;
			    				int counter = 0;
			
			    				// The calling thread blocks here, sleeping 1 ms per loop until the
			    				// load is done or the counter reaches 100. The counter counts
			    				// loops, not elapsed time, so the wait can run past 100 ms when
			    				// Sleep(1) lasts longer than a millisecond.
			    				while(!matchUIlogo2.isDone  && counter< timeout)
			    				{
			    					int wait = 1; // 1 millisecond
			    					System.Threading.Thread.Sleep(wait);
			    					
			    					counter = counter + wait;
			    				}

								// If the load finished in time, its texture becomes the flag. If
								// it timed out, fileFound is set so the generated flag is used
								// instead.
								if (matchUIlogo2.isDone)
								{
									ui.popupDataTable[tableCounter].dataRow[z].textures[0]=matchUIlogo2.texture;									
								}
								else
								{
									fileFound=true;
								}
							}
							else
							{
								fileFound=true;
							}
								
							if (fileFound)
							{
								// not found or couldn't be downloaded so can access stored image file directly if it exists
								int buildFlagStyle=ui.popupDataTable[tableCounter].dataRow[z].intdata[1];
								// Colour components are taken as floats in red, green, blue order,
								// with alpha fixed at 1. For example, stored values 1, 0, 0 give
								// an opaque red primary colour.
								Color flagPrimary=new Color(ui.popupDataTable[tableCounter].dataRow[z].floatdata[0], ui.popupDataTable[tableCounter].dataRow[z].floatdata[1], ui.popupDataTable[tableCounter].dataRow[z].floatdata[2], 1);
								Color flagSecondary=new Color(ui.popupDataTable[tableCounter].dataRow[z].floatdata[3], ui.popupDataTable[tableCounter].dataRow[z].floatdata[4], ui.popupDataTable[tableCounter].dataRow[z].floatdata[5], 1);
								Color flagTertiary=new Color(ui.popupDataTable[tableCounter].dataRow[z].floatdata[6], ui.popupDataTable[tableCounter].dataRow[z].floatdata[7], ui.popupDataTable[tableCounter].dataRow[z].floatdata[8], 1);

								// GenerateTeamFlag builds the flag from flagstyle and the three
								// colours. textures[0] is assigned on every path, either by the
								// file load or here.
								ui.popupDataTable[tableCounter].dataRow[z].textures[0]=GenerateTeamFlag(buildFlagStyle, flagPrimary,flagSecondary,flagTertiary, true);

							}
						}
					}
					// Only dataRow[0] feeds the next-fixture panel. The label joins city and name
					// with one space, so a city X and a name Y show as X Y.
					if (i==0)
					{
						// home team
						GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/HomeTeamImage/Text").GetComponent<Text>().text
							=(ui.popupDataTable[tableCounter].dataRow[0].stringdata[0]+" "+ui.popupDataTable[tableCounter].dataRow[0].stringdata[1]);
						// The Resources logo is preferred; the flag in textures[0] is used only
						// when textures[1] stayed null.
						int imageIndex=0;
						
						if(ui.popupDataTable[tableCounter].dataRow[0].textures[1]!=null)
						{
							imageIndex=1;
						}
						
						// The sprite covers the whole texture with its pivot at the centre.
						// GameObject.Find needs this full canvas path to exist and be active;
						// otherwise it returns null and the GetComponent call throws.
						GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/HomeTeamImage").GetComponent<Image>().sprite=Sprite.Create(ui.popupDataTable[tableCounter].dataRow[0].textures[imageIndex],new Rect(0,0
							,ui.popupDataTable[tableCounter].dataRow[0].textures[imageIndex].width
							,ui.popupDataTable[tableCounter].dataRow[0].textures[imageIndex].height), new Vector2(0.5f,0.5f));
					}
					// Mirrors the home branch for the away team, writing to AwayTeamImage and its
					// Text child with the same logo-first choice.
					if (i==1)
					{
						// away team
						GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/AwayTeamImage/Text").GetComponent<Text>().text
							=(ui.popupDataTable[tableCounter].dataRow[0].stringdata[0]+" "+ui.popupDataTable[tableCounter].dataRow[0].stringdata[1]);
						
						int imageIndex=0;
						
						if(ui.popupDataTable[tableCounter].dataRow[0].textures[1]!=null)
						{
							imageIndex=1;
						}
						
						GameObject.Find("UI/Canvas1/RightTeamOverlayImage/NextFixturePanel/AwayTeamImage").GetComponent<Image>().sprite=Sprite.Create(ui.popupDataTable[tableCounter].dataRow[0].textures[imageIndex],new Rect(0,0
							,ui.popupDataTable[tableCounter].dataRow[0].textures[imageIndex].width
							,ui.popupDataTable[tableCounter].dataRow[0].textures[imageIndex].height), new Vector2(0.5f,0.5f));
					}
				}
			}	

// Called once, still inside the initialise block, so it runs only on the loading call and only
// after every table from this load is in place.
matchSummaryStatsClickedUI();			
		}
	}
}

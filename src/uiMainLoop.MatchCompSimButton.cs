/*
 * Handles a press of the competition page's sim button. It finds the UI data and player tables by
 * name, works out from the first schedule and display-team rows whether the user's side is home,
 * and maps the team1/team2 tables to home and away. Inside one transaction it writes the chosen
 * full or quick sim flag for the user's match and each displayed team's selected squad and
 * strategies. It then reads back the round's unplayed fixtures, fills the parallel ui.toBeSimmed*
 * arrays with one slot per fixture, and opens popup 16 for a single fixture or popup 19 for
 * several.
 */
using UnityEngine;
using System.Diagnostics;
using UnityEngine.UI;
using System.Collections;
using System;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {

	//----------------------------------------------------
	//GENERAL
	public void	matchSimPressedCompPage( bool sim3DPressed )
	{
		// Each lookup below keeps the first table whose name matches exactly; with no match the
		// index stays -1, so the code after it expects the "matchschedule" and "displayteams"
		// tables to be present.
		int matchschedTableID = -1 ;
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name == "matchschedule" )
			{
				matchschedTableID = i ;
				break ;
			}
		}

		int displayteamsTableID = -1 ;
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="displayteams" )
			{
				displayteamsTableID = i ;
				break ;
			}
		}

		// The user side counts as home only when field 2 of the first matchschedule row equals
		// field 0 of the first displayteams row; any other value makes it away.
		bool usertTeamIsHome = true ;
		if ( ui.dataTable[ matchschedTableID ].dataRow[0].intdata[2] != ui.dataTable[ displayteamsTableID ].dataRow[0].intdata[0] )
		{	
			usertTeamIsHome = false ;
		}

		// Rows 0 and 1 of displayteams are swapped by side, so userTeamRowID always points at the
		// row compared against the schedule's field 2 and otherTeamRowID at the other one.
		int userTeamRowID = 0 ;
		int otherTeamRowID = 0 ;

		if ( usertTeamIsHome == true )
		{
			userTeamRowID = 0 ;
			otherTeamRowID = 1 ;
		}
		else
		{
			userTeamRowID = 1 ;
			otherTeamRowID = 0 ;
		}

		int playersteam1 = -1 ;
		
		for ( int i=0 ; i<ui.playerTable.Length ; i++ )
		{
			if ( ui.playerTable[i].name =="playersteam1" )
			{
				playersteam1 = i ;
				break ;
			}
		}
		
		int playersteam2 = -1 ;
		for ( int i=0 ; i<ui.playerTable.Length ; i++ )
		{
			if ( ui.playerTable[i].name =="playersteam2" )
			{
				playersteam2 = i ;
				break ;
			}
		}
		
		// The team1 tables go to home when the user is home and to away otherwise; for example,
		// with the user away, homePlayerTableID takes playersteam2 and awayPlayerTableID takes
		// playersteam1.
		int homePlayerTableID = 0 ;
		int awayPlayerTableID = 0 ;
		if ( usertTeamIsHome == true )
		{
			homePlayerTableID = playersteam1 ;
			awayPlayerTableID = playersteam2 ;
		}
		else 
		{
			homePlayerTableID = playersteam2 ;
			awayPlayerTableID = playersteam1 ;
		}

		int squadsteam1 = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="squadsteam1" )
			{
				squadsteam1 = i ;
				break ;
			}
		}
		
		int squadsteam2 = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="squadsteam2" )
			{
				squadsteam2 = i ;
				break ;
			}
		}

		int homeSquadTableID = 0 ;
		int awaySquadTableID = 0 ;
		if ( usertTeamIsHome == true )
		{
			homeSquadTableID = squadsteam1 ;
			awaySquadTableID = squadsteam2 ;
		}
		else 
		{
			homeSquadTableID = squadsteam2 ;
			awaySquadTableID = squadsteam1 ;
		}
		
		int jerseysteam1 = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="jerseysteam1" )
			{
				jerseysteam1 = i ;
				break ;
			}
		}
		
		int jerseysteam2 = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="jerseysteam2" )
			{
				jerseysteam2 = i ;
				break ;
			}
		}
		
		// These two indices are used further down to read the jersey choice for the user's own
		// fixture.
		int homeJerseyTableID = 0 ;
		int awayJerseyTableID = 0 ;
		if ( usertTeamIsHome == true )
		{
			homeJerseyTableID = jerseysteam1 ;
			awayJerseyTableID = jerseysteam2 ;
		}
		else 
		{
			homeJerseyTableID = jerseysteam2 ;
			awayJerseyTableID = jerseysteam1 ;
		}
		
		int forceJerseyUpdateTableID = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="forcejerseyupdate" )
			{
				forceJerseyUpdateTableID = i ;
				break ;
			}
		}
		
		int tacticsteam1 = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="strategyteam1" )
			{
				tacticsteam1 = i ;
				break ;
			}
		}
		
		int tacticsteam2 = -1 ;
		
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="strategyteam2" )
			{
				tacticsteam2 = i ;
				break ;
			}
		}

		int homeTacticsTableID = 0 ;
		int awayTacticsTableID = 0 ;
		if ( usertTeamIsHome == true )
		{
			homeTacticsTableID = tacticsteam1 ;
			awayTacticsTableID = tacticsteam2 ;
		}
		else 
		{
			homeTacticsTableID = tacticsteam2 ;
			awayTacticsTableID = tacticsteam1 ;
		}

		//coaches
		int coachesTableId = -1 ;
		for ( int i=0 ; i<ui.dataTable.Length ; i++ )
		{
			if ( ui.dataTable[i].name =="coaches" )
			{
				coachesTableId = i ;
				break ;
			}
		}

		// Field 13 of each display-team row is matched against field 0 of each coach row; oppCount
		// counts hits and the scan stops after two. If both teams share one coach ID, a single row
		// gives both hits and ends the scan. With no coaches table both row indices stay -1.
		int userCoachDataRow = -1 ;
		int aiCoachDataRow = -1 ;
		int oppCount = 0 ;
		if ( coachesTableId > -1 )
		{
			for ( int i=0 ; i<ui.dataTable[coachesTableId].numrows ; i++ )
			{
				if ( ui.dataTable[ displayteamsTableID ].dataRow[userTeamRowID].intdata[ 13 ] == ui.dataTable[coachesTableId].dataRow[i].intdata[0] )
				{
					userCoachDataRow = i ;
					oppCount++ ;
				}
				if ( ui.dataTable[ displayteamsTableID ].dataRow[otherTeamRowID].intdata[ 13 ] == ui.dataTable[coachesTableId].dataRow[i].intdata[0] )
				{
					aiCoachDataRow = i ;
					oppCount++ ;
				}
				if ( oppCount >= 2 )
				{
					break ;
				}
			}
		}
		
		// Exactly one of the two flags is set from the button argument, so the branch below is
		// entered on every press.
		bool simmedGame_full3D = false ;
		bool simmedGame_quick = false ;
		if ( sim3DPressed == true )
		{
			simmedGame_full3D = true ;
		}
		else 
		{
			simmedGame_quick = true ;
		}
		
		//playmatch event
		if ( simmedGame_quick == true || simmedGame_full3D == true )
		{
			if ( simmedGame_full3D == true )
			{
				UnityEngine.Debug.Log( "////////////////////////////" ) ;
				UnityEngine.Debug.Log( "play3Dmatchpressed" ) ;
				UnityEngine.Debug.Log( "////////////////////////////" ) ;
			}
			if ( simmedGame_quick == true )
			{
				UnityEngine.Debug.Log( "////////////////////////////" ) ;
				UnityEngine.Debug.Log( "quickmatchpressed" ) ;
				UnityEngine.Debug.Log( "////////////////////////////" ) ;
			}
			
			string sqlQueryString ;
			ArrayList queryarrayList_A ;
			ArrayList queryarrayList_B ;

			// The flag is written as literal text into the SQL: "1" for a full 3D sim, "0" for a
			// quick sim.
			string	fullsim = "1" ;
			if ( simmedGame_quick == true )
			{
				fullsim = "0" ;
			}
			
			// The fullsim update and the per-team updates share one transaction, so they commit
			// together before the SELECTs below read them back.
			ui.db.BeginTransaction() ;
			// The match to flag is field 0 of the first matchschedule row, the same ID later used
			// to spot the user's fixture.
			sqlQueryString = "UPDATE matchschedule SET fullsim = " + fullsim + " WHERE matchID = " + ui.dataTable[ matchschedTableID ].dataRow[0].intdata[0].ToString() + ";" ;
			queryarrayList_A = new ArrayList();
			queryarrayList_A = ui.db.BasicQueryReturnArrayList( sqlQueryString ) ;
			
			// set squads and tactics
			for ( int index = 0 ; index < ui.dataTable[ displayteamsTableID ].numrows ; ++index )
			{
				// Fields 32, 33 and 34 of each display-team row are stored as that team's selected
				// squad, strategy and catch-up strategy, keyed by field 0 as teamid.
				sqlQueryString = "UPDATE teams SET selected_squad_num = " + ui.dataTable[ displayteamsTableID ].dataRow[index].intdata[ 32 ].ToString() ;
				sqlQueryString += ", selected_strat_num = " + ui.dataTable[ displayteamsTableID ].dataRow[index].intdata[ 33 ].ToString() ;
				sqlQueryString += ", selected_strat_num_catchup = " + ui.dataTable[ displayteamsTableID ].dataRow[index].intdata[ 34 ].ToString() ;
				sqlQueryString += " WHERE teamid = " + ui.dataTable[ displayteamsTableID ].dataRow[index].intdata[ 0 ].ToString() ;

				queryarrayList_A = new ArrayList();
				queryarrayList_A = ui.db.BasicQueryReturnArrayList( sqlQueryString ) ;
			}
			
			ui.db.CommitTransaction() ;
			
			// Fetches every unplayed fixture in the current league, season and round whose matchID
			// is at or below the user's match, in ascending order, so earlier fixtures of the
			// round are simmed along with it.
			sqlQueryString = "SELECT matchID, fullsim, hometeamID, awayteamID, matchtype  FROM matchschedule WHERE leagueID = " + ui.currLeagueID.ToString() + " AND matchID <= " + ui.dataTable[ matchschedTableID ].dataRow[0].intdata[0].ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + " AND roundnum = " + ui.currRoundNum.ToString() + " AND played = 0 ORDER BY matchID;" ;
			queryarrayList_A = new ArrayList();
			queryarrayList_A = ui.db.BasicQueryReturnArrayList( sqlQueryString ) ;

			if ( queryarrayList_A.Count > 0 )
			{
				bool goodleaguematch = false ;
				int matchIDnum = -1 ;
				// After this loop matchIDnum holds the last, largest matchID. goodleaguematch
				// becomes true if any row with a non-zero matchtype has the user team at home or
				// away.
				for ( int i=0 ; i<queryarrayList_A.Count ; i++ )
				{
					queryarrayList_B = new ArrayList();
					
					queryarrayList_B = (ArrayList) queryarrayList_A[ i ] ;
					matchIDnum = System.Convert.ToInt32( queryarrayList_B[0].ToString() ) ;
					int hometeamDB_IDnum = System.Convert.ToInt32( queryarrayList_B[2].ToString() ) ;
					int awayteamDB_IDnum = System.Convert.ToInt32( queryarrayList_B[3].ToString() ) ;
					int matchType = System.Convert.ToInt32( queryarrayList_B[4].ToString() ) ;
					if ( matchType != 0 )
					{
						if ( hometeamDB_IDnum == ui.userTeamID || awayteamDB_IDnum == ui.userTeamID )
						{
							goodleaguematch = true ;
						}
					}
				}
				// When such a row exists the list is replaced by the single row of the last
				// matchID. For example, with fixtures 10, 11 and 12, where 12 involves the user
				// and has matchtype 1, only 12 remains and fixtureCount becomes 1. If every
				// matchtype is 0, all three stay.
				if ( goodleaguematch == true )
				{
					sqlQueryString = "SELECT matchID, fullsim, hometeamID, awayteamID, matchtype  FROM matchschedule WHERE matchID = " + matchIDnum.ToString() + ";" ;
					queryarrayList_A = new ArrayList();
					queryarrayList_A = ui.db.BasicQueryReturnArrayList( sqlQueryString ) ;
				}
			}

			// An empty result leaves the arrays and popup state untouched, so the press then has
			// no further effect.
			if ( queryarrayList_A.Count > 0 )
			{
				int fixtureCount = queryarrayList_A.Count ;
				// These arrays are parallel: slot i of each one describes the fixture in row i of
				// the query result.
				ui.toBeSimmedMatchIDs = new int[ fixtureCount ] ;
				ui.toBeSimmedFull3D = new bool[ fixtureCount ] ;
				ui.toBeSimmedIsUserGame = new bool[ fixtureCount ] ;

				ui.toBeSimmedSquadNumHT = new int[ fixtureCount ] ;
				ui.toBeSimmedSquadNumAT = new int[ fixtureCount ] ;

				ui.toBeSimmedStratNumHT = new int[ fixtureCount ] ;
				ui.toBeSimmedStratNumAT = new int[ fixtureCount ] ;

				ui.toBeSimmedStratNumCatchupHT = new int[ fixtureCount ] ;
				ui.toBeSimmedStratNumCatchupAT = new int[ fixtureCount ] ;

				ui.toBeSimmedJerseyNumHT = new int[ fixtureCount ] ;
				ui.toBeSimmedJerseyNumAT = new int[ fixtureCount ] ;

				for ( int i=0 ; i<fixtureCount ; i++ )
				{
					queryarrayList_B = new ArrayList();
					queryarrayList_B = (ArrayList) queryarrayList_A[ i ] ;
					int matchIDloopnum = i ;
					ui.toBeSimmedMatchIDs[ i ] = System.Convert.ToInt32( queryarrayList_B[0].ToString() ) ;
					// The user's match now carries the fullsim value written above; other fixtures
					// keep whatever their rows already held.
					if ( System.Convert.ToInt32( queryarrayList_B[1].ToString() ) == 1 )
					{
						ui.toBeSimmedFull3D[ i ] = true ;
					}
					else
					{
						ui.toBeSimmedFull3D[ i ] = false ;
					}
					// A fixture is the user's game only when its ID equals the user's match ID
					// from the schedule table.
					if ( ui.toBeSimmedMatchIDs[ i ] == ui.dataTable[ matchschedTableID ].dataRow[0].intdata[0] )
					{
						ui.toBeSimmedIsUserGame[ i ] = true ;
					}
					else
					{
						ui.toBeSimmedIsUserGame[ i ] = false ;
					}
					string sqlQueryStringLocal ;
					int hometeamDB_IDnum = System.Convert.ToInt32( queryarrayList_B[2].ToString() ) ;
					int awayteamDB_IDnum = System.Convert.ToInt32( queryarrayList_B[3].ToString() ) ;

					// Each team setting comes from its own single-column query. When a team row is
					// missing, the slot keeps the array's default of 0.
					sqlQueryStringLocal = "SELECT selected_squad_num FROM teams WHERE teamid = " + hometeamDB_IDnum.ToString() ;
					ArrayList queryarrayList_F = new ArrayList();
					queryarrayList_F = ui.db.BasicQueryReturnArrayList( sqlQueryStringLocal ) ;
					if ( queryarrayList_F.Count > 0 )
					{
						ArrayList innerqueryarrayList_F = new ArrayList();
						innerqueryarrayList_F = (ArrayList) queryarrayList_F[ 0 ] ;
						ui.toBeSimmedSquadNumHT[ matchIDloopnum ] = System.Convert.ToInt32( innerqueryarrayList_F[0].ToString() ) ;
					}
					sqlQueryStringLocal = "SELECT selected_squad_num FROM teams WHERE teamid = " + awayteamDB_IDnum.ToString() ;
					queryarrayList_F = new ArrayList();
					queryarrayList_F = ui.db.BasicQueryReturnArrayList( sqlQueryStringLocal ) ;
					if ( queryarrayList_F.Count > 0 )
					{
						ArrayList innerqueryarrayList_F = new ArrayList();
						innerqueryarrayList_F = (ArrayList) queryarrayList_F[ 0 ] ;
						ui.toBeSimmedSquadNumAT[ matchIDloopnum ] = System.Convert.ToInt32( innerqueryarrayList_F[0].ToString() ) ;
					}

					sqlQueryStringLocal = "SELECT selected_strat_num FROM teams WHERE teamid = " + hometeamDB_IDnum.ToString() ;
					queryarrayList_F = new ArrayList();
					queryarrayList_F = ui.db.BasicQueryReturnArrayList( sqlQueryStringLocal ) ;
					if ( queryarrayList_F.Count > 0 )
					{
						ArrayList innerqueryarrayList_F = new ArrayList();
						innerqueryarrayList_F = (ArrayList) queryarrayList_F[ 0 ] ;
						ui.toBeSimmedStratNumHT[ matchIDloopnum ] = System.Convert.ToInt32( innerqueryarrayList_F[0].ToString() ) ;
					}
					sqlQueryStringLocal = "SELECT selected_strat_num FROM teams WHERE teamid = " + awayteamDB_IDnum.ToString() ;
					queryarrayList_F = new ArrayList();
					queryarrayList_F = ui.db.BasicQueryReturnArrayList( sqlQueryStringLocal ) ;
					if ( queryarrayList_F.Count > 0 )
					{
						ArrayList innerqueryarrayList_F = new ArrayList();
						innerqueryarrayList_F = (ArrayList) queryarrayList_F[ 0 ] ;
						ui.toBeSimmedStratNumAT[ matchIDloopnum ] = System.Convert.ToInt32( innerqueryarrayList_F[0].ToString() ) ;
					}

					sqlQueryStringLocal = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + hometeamDB_IDnum.ToString() ;
					queryarrayList_F = new ArrayList();
					queryarrayList_F = ui.db.BasicQueryReturnArrayList( sqlQueryStringLocal ) ;
					if ( queryarrayList_F.Count > 0 )
					{
						ArrayList innerqueryarrayList_F = new ArrayList();
						innerqueryarrayList_F = (ArrayList) queryarrayList_F[ 0 ] ;
						ui.toBeSimmedStratNumCatchupHT[ matchIDloopnum ] = System.Convert.ToInt32( innerqueryarrayList_F[0].ToString() ) ;
					}
					sqlQueryStringLocal = "SELECT selected_strat_num_catchup FROM teams WHERE teamid = " + awayteamDB_IDnum.ToString() ;
					queryarrayList_F = new ArrayList();
					queryarrayList_F = ui.db.BasicQueryReturnArrayList( sqlQueryStringLocal ) ;
					if ( queryarrayList_F.Count > 0 )
					{
						ArrayList innerqueryarrayList_F = new ArrayList();
						innerqueryarrayList_F = (ArrayList) queryarrayList_F[ 0 ] ;
						ui.toBeSimmedStratNumCatchupAT[ matchIDloopnum ] = System.Convert.ToInt32( innerqueryarrayList_F[0].ToString() ) ;
					}

					// Only the user's fixture takes jerseys from the selected rows of the home and
					// away jersey tables (field 2); every other fixture uses jersey numbers 1 and
					// 2.
					if ( ui.toBeSimmedMatchIDs[ i ] == ui.dataTable[ matchschedTableID ].dataRow[0].intdata[0] )
					{
						ui.toBeSimmedJerseyNumHT[ i ] = ui.dataTable[ homeJerseyTableID ].dataRow[ ui.dataTable[ homeJerseyTableID ].selectedRow ].intdata[2] ;
						ui.toBeSimmedJerseyNumAT[ i ] = ui.dataTable[ awayJerseyTableID ].dataRow[ ui.dataTable[ awayJerseyTableID ].selectedRow ].intdata[2] ;
					}
					else
					{
						ui.toBeSimmedJerseyNumHT[ i ] = 1 ;
						ui.toBeSimmedJerseyNumAT[ i ] = 2 ;
					}
				}

				// Cleared on every press that fills the arrays.
				ui.toBeSimmedRedirectUserGame = false ;

				// Both branches reset the popup input and timer and enable the popup. A single
				// fixture opens popup 16 and also clears the friendly team path strings; several
				// fixtures open popup 19.
				if ( fixtureCount == 1 )
				{
					ui.popupInputString = String.Empty ;
					ui.popupDialogueEnabled = true ;
					ui.initialisePopUp = true ;
					ui.uiCountUpTimer = 0.0f ;
					ui.popupID = 16 ;
					ui.friendly_hometeamDBpathAndName = String.Empty ;
					ui.friendly_awayteamDBpathAndName = String.Empty ;
				}
				else
				{
					ui.popupInputString = String.Empty ;
					ui.popupDialogueEnabled = true ;
					ui.initialisePopUp = true ;
					ui.uiCountUpTimer = 0.0f ;
					ui.popupID = 19 ;
				}
			}
		}
	}
}

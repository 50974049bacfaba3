/*
 * Loads and draws a league-leaders screen for the current league with Unity's immediate-mode GUI.
 * The method is called on each GUI pass; when ui.initialiseState is true it first runs a one-time
 * load that queries the game database through ui.db.BasicQueryReturnArrayList. The load fills
 * fixed slots of the shared ui.dataTable and ui.playerTable arrays: competition, conference and
 * division names, the league's teams with flags and logos, one team's players, two option lists, a
 * team of the week and nine top-20 leader tables. Every pass then finds the slots it needs by name
 * and draws, inside a scroll view, a header, ten collapsible leader tables of which only the one
 * at ui.statsLeadersSelectedTableIndex is expanded, and a footer. At the end it hands control to a
 * requested state or a custom popup by setting ui.currState and ui.initialiseState.
 */
using System;
using System.Collections;
using UnityEngine;
using System.IO;
using System.Threading;
using Ionic.Zip;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour { 

/// <summary>
/// The first pass after ui.initialiseState is set loads everything into ui.dataTable slots 0 to 15
/// and ui.playerTable slots 0 and 1, and later passes only read those slots and draw. The drawing
/// relies on that load: the leader tables keep only team ids, and each row's flag and team name are
/// found by matching that id against the team rows in the "displayteams" slot.
/// </summary>
private void StatsLeadersScreenOld ( ) 
{
	//-----------------------------------------------------------------
	// SETUP -- CLEANUP

	if ( ui.initialiseState == true ) {
		// Cleared before any query runs, so the whole load below happens once per entry into this
		// state; the popup handling at the end of the method is what sets it true again when
		// another state is entered.
		ui.initialiseState = false;

		// The unread email count is refreshed on entry; the round and season numbers read next
		// come from the current league id.
		ui.emailsTotUnread = getUnreadEmailCount ( );
		// The round number later picks which leader table is expanded first and, in a non-live
		// game, which round's matches feed the team of the week, since that query asks for round
		// currRoundNum - 1.
		ui.currRoundNum = getCurrentRoundOfLeague ( ui.currLeagueID );
		// The season number is used in the team-of-the-week match query and in the header
		// subtitle, which reads "Season" followed by this number.
		ui.currSeasonNum = getCurrentSeasonOfLeague ( ui.currLeagueID );

		// Fixed menu selection indexes for this screen, written on every entry before any menu is
		// drawn.
		ui.menu1SelectedItemIndex = 5;
		ui.menu2SelectedItemIndex = 3;

		// Scroll positions return to the top on entry, and the content height starts at the
		// visible height; the real content height is only known after the first draw pass reaches
		// the footer.
		ui.scrollViewVector = Vector2.zero;
		ui.uiTotContentRect.height = ui.uiRect.height;

		// Every slot's scroll vector is reset, including slots this method does not refill, so no
		// table reopens scrolled from a previous screen.
		for ( int i = 0; i < ui.dataTable.Length; i++ ) {
			ui.dataTable[ i ].scrollViewVector = Vector2.zero;
		}

		ui.flipPlayerCard = true;
		ui.canflipPlayerCard = true;

		// currIndex names the ui.dataTable slot being filled; the load writes slots 0 to 15 in
		// order, and slots 0 to 3 are filled only when their query returns rows.
		int currIndex = 0;

		string q = string.Empty;
		// Each query result is an ArrayList of rows, and each row is itself an ArrayList of column
		// values read by position, so the column order in every SELECT must match the tuple
		// indexes used below it.
		ArrayList results = new ArrayList ( );
		ArrayList tuple = new ArrayList ( );

		//-----------------------------------------------------------------
		// ALL COMPS

		int j = 0;
		// Slot 0 holds every competition in the database, not just the current league; the team
		// rows below copy their league name from here by matching leagueID.
		q = "SELECT leagueID, name FROM leaguedetials;";
		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		// With no rows the slot is left untouched and keeps whatever name and rows it had before;
		// the same holds for the conference, division and team slots.
		if ( results.Count > 0 ) {
			currIndex = 0;
			ui.dataTable[ currIndex ].name = "allcomps";
			ui.dataTable[ currIndex ].numrows = results.Count;
			ui.dataTable[ currIndex ].selectedRow = 0;
			ui.dataTable[ currIndex ].selectedRow2 = 0;
			// The row array is sized to the exact result count, so numrows and dataRow.Length
			// agree for this slot.
			ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				// Row layout for competitions: intdata[0] is leagueID, intdata[1] a constant 1,
				// stringdata[0] the competition name.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 1 ];


				// Columns arrive as objects, so every value is turned into a string and parsed; a
				// value that is not an integer makes Convert.ToInt32 throw a FormatException, and
				// the rest of the load does not run.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );

				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = 1;  // default bool flag


				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 1 ].ToString ( );

			}

			// Preselects the row whose leagueID is 1: with rows for leagues 4, 1 and 7 the
			// selected row becomes index 1. When no competition has id 1, the selection stays at
			// row 0 as set above.
			for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
				if ( ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] == 1 ) {  // show all comps i.e. primary summary season
						ui.dataTable[ currIndex ].selectedRow = i;
						break;
					}
			}
		}



		//-----------------------------------------------------------------
		// ALL CONFERENCES

		q = "SELECT leagueID, conferenceID, name FROM conferencenames;";
		// Slot 1 lists every conference with intdata[0] as leagueID and intdata[1] as
		// conferenceID; a conference id is only unique together with its league id, which is why
		// the team lookup below compares both.
		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			currIndex = 1;
			ui.dataTable[ currIndex ].name = "allconferences";
			ui.dataTable[ currIndex ].numrows = results.Count;
			ui.dataTable[ currIndex ].selectedRow = 0;
			ui.dataTable[ currIndex ].selectedRow2 = 0;
			ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 1 ];

				// Both ids come from the same row so a conference can be matched by the pair
				// (league, conference).
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32 ( tuple[ 1 ].ToString ( ) );


				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );

			}
		}




		//-----------------------------------------------------------------
		// ALL DIVISIONS

		q = "SELECT leagueID, conferenceID, divisionID, name FROM divisionnames;";
		// Slot 2 lists every division with league, conference and division ids in intdata[0..2],
		// so a division is identified only by all three ids together.
		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			currIndex = 2;
			ui.dataTable[ currIndex ].name = "alldivisions";
			ui.dataTable[ currIndex ].numrows = results.Count;
			ui.dataTable[ currIndex ].selectedRow = 0;
			ui.dataTable[ currIndex ].selectedRow2 = 0;
			ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 3 ];
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 1 ];

				// The three ids are kept in the same order as the SELECT: league, conference,
				// division.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32 ( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 2 ] = Convert.ToInt32 ( tuple[ 2 ].ToString ( ) );


				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 3 ].ToString ( );

			}
		}


		//-----------------------------------------------------------------
		// TEAMS

		q = "SELECT teamid, leagueID, conferenceID, divisionID, teamcity, teamname, init_funds, stad_level, members_level, training_level, gym_level, scouting_level, academy_level, medical_level, marketing_level, team_ovr, forwards_ovr, backs_ovr, scrum_ovr, lineout_ovr, country, coachid, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, stad_alter_time_rem, members_alter_time_rem, training_alter_time_rem, gym_alter_time_rem, scouting_alter_time_rem, academy_alter_time_rem, medical_alter_time_rem, marketing_alter_time_rem, stad_alter_direction, members_alter_direction, training_alter_direction, gym_alter_direction, scouting_alter_direction, academy_alter_direction, medical_alter_direction, marketing_alter_direction, team_logo_file FROM teams WHERE leagueID = " + ui.currLeagueID.ToString ( ) + " ORDER BY teamcity;";
		// Only teams of the current league are read, ordered by teamcity; the tuple indexes below
		// follow this column list, from teamid at 0 to team_logo_file at 50.
		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		// Slot 3, "displayteams", is the team list the rest of the screen depends on: the player
		// query uses its selected row, and every leader row looks up its flag and team name here
		// by team id.
		if ( results.Count > 0 ) {
			currIndex = 3;
			ui.dataTable[ currIndex ].name = "displayteams";
			ui.dataTable[ currIndex ].numrows = results.Count;
			ui.dataTable[ currIndex ].selectedRow = 0;
			ui.dataTable[ currIndex ].selectedRow2 = 0;
			ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				// intdata layout: 0 to 3 team, league, conference and division ids; 4 to 11 the
				// eight facility levels from stad_level to marketing_level; 12 a display flag; 13
				// coachid; 14 flagstyle; 15 flagfromfile; 16 to 23 the alter_time_rem columns; 24
				// to 31 the alter_direction columns.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 32 ];
				// floatdata layout: 0 to 4 team_ovr through lineout_ovr, 5 init_funds, and 6 to 14
				// the primary, secondary and tertiary flag colours, each as R, G, B.
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 15 ];
				// stringdata layout: 0 city, 1 name, 2 init_funds as currency text, 3 to 5 league,
				// conference and division names, 6 country, 9 flagfile and 10 team_logo_file; 7
				// and 8 stay empty.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 11 ];	

				// textures[0] receives the flag, loaded from a file or generated, and textures[1]
				// the logo from Resources when one exists; drawing prefers index 1 whenever it is
				// not null.
				ui.dataTable[ currIndex ].dataRow[ i ].textures = new Texture2D[ 2 ];
				for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].textures.Length; z++ ) 
				{
					ui.dataTable[ currIndex ].dataRow[ i ].textures[ z ] = null;
					Resources.UnloadUnusedAssets ( );
				}

				// The first four ids keep the SELECT order, so intdata[1..3] line up with the
				// league, conference and division lookups below.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32 ( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 2 ] = Convert.ToInt32 ( tuple[ 2 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 3 ] = Convert.ToInt32 ( tuple[ 3 ].ToString ( ) );
				// The facility levels read tuple 7 to 14; tuples 4 to 6 are the city, name and
				// funds, which are stored further down as strings and a float.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 4 ] = Convert.ToInt32 ( tuple[ 7 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 5 ] = Convert.ToInt32 ( tuple[ 8 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 6 ] = Convert.ToInt32 ( tuple[ 9 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 7 ] = Convert.ToInt32 ( tuple[ 10 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 8 ] = Convert.ToInt32 ( tuple[ 11 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 9 ] = Convert.ToInt32 ( tuple[ 12 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 10 ] = Convert.ToInt32 ( tuple[ 13 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 11 ] = Convert.ToInt32 ( tuple[ 14 ].ToString ( ) );
				// intdata[12] is skipped here and set to 1 further down; tuple 20 is the country,
				// kept as a string in stringdata[6].
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 13 ] = Convert.ToInt32 ( tuple[ 21 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 14 ] = Convert.ToInt32 ( tuple[ 22 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 15 ] = Convert.ToInt32 ( tuple[ 23 ].ToString ( ) );
				// Tuples 24 to 33 (flag file and colours) are handled elsewhere; tuples 34 to 49
				// fill intdata 16 to 31 in one run, alter times first and alter directions after.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 16 ] = Convert.ToInt32 ( tuple[ 34 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 17 ] = Convert.ToInt32 ( tuple[ 35 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 18 ] = Convert.ToInt32 ( tuple[ 36 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 19 ] = Convert.ToInt32 ( tuple[ 37 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 20 ] = Convert.ToInt32 ( tuple[ 38 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 21 ] = Convert.ToInt32 ( tuple[ 39 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 22 ] = Convert.ToInt32 ( tuple[ 40 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 23 ] = Convert.ToInt32 ( tuple[ 41 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 24 ] = Convert.ToInt32 ( tuple[ 42 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 25 ] = Convert.ToInt32 ( tuple[ 43 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 26 ] = Convert.ToInt32 ( tuple[ 44 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 27 ] = Convert.ToInt32 ( tuple[ 45 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 28 ] = Convert.ToInt32 ( tuple[ 46 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 29 ] = Convert.ToInt32 ( tuple[ 47 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 30 ] = Convert.ToInt32 ( tuple[ 48 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 31 ] = Convert.ToInt32 ( tuple[ 49 ].ToString ( ) );


				// The logo file name is stored before the Resources lookup because the lookup path
				// is built from this field.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 10 ] = tuple[ 50 ].ToString ( );

				// Resources.Load finds an asset under a Resources folder by its path without
				// extension and returns null when none matches, so a team with no bundled logo
				// keeps textures[1] null and is drawn with its flag.
				if (Resources.Load( "teamlogos/" + ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 10 ] ) != null ) {	
					ui.dataTable[ currIndex ].dataRow[ i ].textures[ 1 ] = Resources.Load("teamlogos/" + ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 10 ] ) as Texture2D;
				} 

				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 12 ] = 1;

				// Convert.ToSingle parses each string with the current culture's number format;
				// the ratings fill floatdata 0 to 4 in SELECT order.
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle ( tuple[ 15 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 16 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 2 ] = Convert.ToSingle ( tuple[ 17 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 3 ] = Convert.ToSingle ( tuple[ 18 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 4 ] = Convert.ToSingle ( tuple[ 19 ].ToString ( ) );
				// init_funds is kept both as a float here and as currency text in stringdata[2].
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 5 ] = Convert.ToSingle ( tuple[ 6 ].ToString ( ) );
				// Flag colours: floatdata 6 to 8 primary, 9 to 11 secondary, 12 to 14 tertiary,
				// each already in the 0 to 1 range that Unity's Color expects if the stored values
				// are.
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 6 ] = Convert.ToSingle ( tuple[ 25 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 7 ] = Convert.ToSingle ( tuple[ 26 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 8 ] = Convert.ToSingle ( tuple[ 27 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 9 ] = Convert.ToSingle ( tuple[ 28 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 10 ] = Convert.ToSingle ( tuple[ 29 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 11 ] = Convert.ToSingle ( tuple[ 30 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 12 ] = Convert.ToSingle ( tuple[ 31 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 13 ] = Convert.ToSingle ( tuple[ 32 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 14 ] = Convert.ToSingle ( tuple[ 33 ].ToString ( ) );

				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 4 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 5 ].ToString ( );

				// floatToCurrencyString receives the same init_funds value with 2 as its second
				// argument, and its text goes to stringdata[2].
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = floatToCurrencyString ( Convert.ToSingle ( tuple[ 6 ].ToString ( ) ), 2 );

				// div, conf, league names

				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 3 ] = string.Empty;
				// League, conference and division names start empty and stay empty when no
				// matching row is found in slots 0 to 2.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 4 ] = string.Empty;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 5 ] = string.Empty;

				// stringdata[6] keeps the country and stringdata[9] the flag file name used for
				// the file path further down.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 6 ] = tuple[ 20 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 7 ] = string.Empty;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 8 ] = string.Empty;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 9 ] = tuple[ 24 ].ToString ( );

				// The competitions slot is found by its name rather than assumed; if no slot
				// carries "allcomps", dataTableIndex stays 0.
				int dataTableIndex = 0;
				for ( int k = 0; k < ui.dataTable.Length; k++ ) {
					if ( ui.dataTable[ k ].name == "allcomps" ) {
						dataTableIndex = k;
						break;
					}
				}

				// Matches the team's leagueID (intdata[1]) against each competition id; the first
				// match supplies the league name.
				for ( int k = 0; k < ui.dataTable[ dataTableIndex ].numrows; k++ ) {
					if ( ui.dataTable[ dataTableIndex ].dataRow[ k ].intdata[ 0 ] == ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] ) {
						ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 3 ] = ui.dataTable[ dataTableIndex ].dataRow[ k ].stringdata[ 0 ];
						break;
					}
				}

				// The same name search is repeated for the conferences slot.
				dataTableIndex = 0;
				for ( int k = 0; k < ui.dataTable.Length; k++ ) {
					if ( ui.dataTable[ k ].name == "allconferences" ) {
						dataTableIndex = k;
						break;
					}
				}

				for ( int k = 0; k < ui.dataTable[ dataTableIndex ].numrows; k++ ) {
					// The conference is matched on the pair (league, conference), so conference 2
					// of league 1 and conference 2 of league 3 stay distinct.
					if ( ui.dataTable[ dataTableIndex ].dataRow[ k ].intdata[ 0 ] == ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] && ui.dataTable[ dataTableIndex ].dataRow[ k ].intdata[ 1 ] == ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 2 ] ) {
						ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 4 ] = ui.dataTable[ dataTableIndex ].dataRow[ k ].stringdata[ 0 ];
						break;
					}
				}

				// The same name search is repeated for the divisions slot.
				dataTableIndex = 0;
				for ( int k = 0; k < ui.dataTable.Length; k++ ) {
					if ( ui.dataTable[ k ].name == "alldivisions" ) {
						dataTableIndex = k;
						break;
					}
				}

				for ( int k = 0; k < ui.dataTable[ dataTableIndex ].numrows; k++ ) {
					// A division must match league, conference and division ids: a team with ids
					// (1, 2, 3) takes the name from the division row holding exactly 1, 2 and 3.
					if ( ui.dataTable[ dataTableIndex ].dataRow[ k ].intdata[ 0 ] == ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] && ui.dataTable[ dataTableIndex ].dataRow[ k ].intdata[ 1 ] == ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 2 ] && ui.dataTable[ dataTableIndex ].dataRow[ k ].intdata[ 2 ] == ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 3 ] ) {
						ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 5 ] = ui.dataTable[ dataTableIndex ].dataRow[ k ].stringdata[ 0 ];
						break;
					}
				}

				//---------------

				bool displayTeam = true;

				if ( displayTeam )
				{
					ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 12 ] = 1;
				}
				else
				{
					ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 12 ] = 0;
				}


				bool drawteamflag = false;

				drawteamflag = true;

				if ( drawteamflag == true )
				{

				bool ownLogoFound = false;

				// The flag path is the game folder, then images/, then the flagfile column; a
				// flagfile of club.png gives currGamePath + "images/club.png".
				string path_to_file = ui.currGamePath + "images/" + ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 9 ];

				// A custom flag is tried only when flagfromfile (intdata[15]) equals 1 and the
				// file exists on disk; otherwise the generated flag below is used.
				if ( ( ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 15 ] == 1 ) && File.Exists( path_to_file ) )
				{
					ownLogoFound = true;

					// The path is written to the Unity log for each team that loads its flag from
					// a file.
					Debug.Log ( path_to_file );

					string wwwheadserpath = "file:///";
					WWW wwwtempwww = new WWW( wwwheadserpath + path_to_file );

					int currdelayms = 100; // total wait time
					int currdelayincrms = 0;
					// The request is polled in place: each pass sleeps 1 ms and adds 1 to the
					// counter, so it stops after 100 sleeps even if loading has not finished, and
					// the calling thread blocks while it waits.
					while ( ( wwwtempwww.isDone == false ) && ( currdelayincrms < currdelayms ) )
					{
						int delayincrms = 1; // increment
						Thread.Sleep ( delayincrms );
						currdelayincrms += delayincrms;
					}

					// Only a finished request yields a texture; one still running when the wait
					// ends is treated as having no flag file.
					if ( wwwtempwww.isDone == true )
					{
						ui.dataTable[ currIndex ].dataRow[ i ].textures[ 0 ] = wwwtempwww.texture;
					}
					else
					{
						// Clearing the flag here sends an unfinished load to the generated-flag
						// branch below, so textures[0] is always assigned.
						ownLogoFound = false;
					}
				}

				if ( ownLogoFound == false )
				{
					// The flag style (intdata[14]) and three colours built from floatdata 6 to 14
					// with full alpha go to GenerateTeamFlag, whose result becomes textures[0].
					int tempflagstyle = ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 14 ];
					Color tempprim = new Color( ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 6 ], ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 7 ], ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 8 ], 1.0f );
					Color tempsec = new Color( ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 9 ], ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 10 ], ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 11 ], 1.0f );
					Color temptert = new Color( ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 12 ], ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 13 ], ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 14 ], 1.0f );

					ui.dataTable[ currIndex ].dataRow[ i ].textures[ 0] = GenerateTeamFlag(tempflagstyle,tempprim,tempsec,temptert,true);
				}

				}
			}

			// After all teams are loaded, the selected team is reset to row 0, the team whose city
			// sorts first; the player query below loads that team's squad.
			ui.dataTable[ currIndex ].selectedRow = 0;
		}



		//-----------------------------------------------------------------
		// PLAYERS

		j = 0;
		// Player slot 0 starts empty with selectedRow -1, and only receives a count and a
		// selection when the player query returns rows.
		ui.playerTable[ j ].name = "playertablestats";
		ui.playerTable[ j ].numPlayers = 0;
		ui.playerTable[ j ].selectedRow = -1;

		// The teams slot is found by name; hitteamtableindex stays 0 if no slot is called
		// "displayteams".
		int hitteamtableindex = 0;
		for ( int k = 0; k < ui.dataTable.Length; k++ ) {
			if ( ui.dataTable[ k ].name == "displayteams" ) {
				hitteamtableindex = k;
				break;
			}
		}

		// Players are loaded only when the teams slot has rows, because the query needs the
		// selected team's id.
		if ( ui.dataTable[ hitteamtableindex ].numrows > 0 )
		{
			string selectedteamstring = string.Empty;

			// The condition is built from the selected team's id, so team 12 gives "teamid = 12 ";
			// the trailing space separates it from ORDER BY in the query.
			selectedteamstring = "teamid = " + ui.dataTable[hitteamtableindex].dataRow[ui.dataTable[hitteamtableindex].selectedRow].intdata[0].ToString() + " ";

			// Reads 279 columns: identity at 0 to 4, attributes at 5 to 33, their INIT
			// counterparts at 34 to 62, ratings, contract and training settings at 63 to 83,
			// appearance at 84 to 101, four 42-column stat blocks at 102 to 269, and training and
			// injury fields at 270 to 278.
			q = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, physicalpreviousgain, physicalpreviousgainSetting, skillpreviousgain, skillpreviousgainSetting, player_image_file, injurytype, injuryweeksremaining FROM players WHERE " + selectedteamstring + "ORDER BY surname;";
			results = new ArrayList ( );
			results = ui.db.BasicQueryReturnArrayList ( q );

			// With no rows, the slot keeps numPlayers 0 and selectedRow -1 from above, and any
			// players array from an earlier load stays in place.
			if ( results.Count > 0 ) {
				ui.playerTable[ j ].numPlayers = results.Count;
				// The players array is sized to the result count, and selection starts at the
				// first player, the one whose surname sorts first.
				ui.playerTable[ j ].players = new playerData[ ui.playerTable[ j ].numPlayers ];	
				ui.playerTable[ j ].selectedRow = 0;

				for ( int i = 0; i < results.Count; i++ ) {
					tuple = new ArrayList ( );
					tuple = (ArrayList)results[ i ];
	
					// ID and leagueTeamID come from playerid and teamid; leagueTeamID later
					// decides whether the team name query runs.
					ui.playerTable[ j ].players[ i ].ID = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].leagueTeamID = Convert.ToInt32 ( tuple[ 1 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].firstname = tuple[ 2 ].ToString ( );
					ui.playerTable[ j ].players[ i ].lastname = tuple[ 3 ].ToString ( );
					ui.playerTable[ j ].players[ i ].trycelebration = Convert.ToInt32 ( tuple[ 4 ].ToString ( ) );
					// Age is read as an integer while every other attribute is a float; the
					// attribute order follows the SELECT from age at 5 to leadership at 33.
					ui.playerTable[ j ].players[ i ].attributes.age = Convert.ToInt32 ( tuple[ 5 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.height = Convert.ToSingle ( tuple[ 6 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.weight = Convert.ToSingle ( tuple[ 7 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.speed = Convert.ToSingle ( tuple[ 8 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.acceleration = Convert.ToSingle ( tuple[ 9 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.awareness = Convert.ToSingle ( tuple[ 10 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.discipline = Convert.ToSingle ( tuple[ 11 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.fitness = Convert.ToSingle ( tuple[ 12 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.tackling = Convert.ToSingle ( tuple[ 13 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.agility = Convert.ToSingle ( tuple[ 14 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.elusiveness = Convert.ToSingle ( tuple[ 15 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.fend = Convert.ToSingle ( tuple[ 16 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.breaktackle = Convert.ToSingle ( tuple[ 17 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.strength = Convert.ToSingle ( tuple[ 18 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.handling = Convert.ToSingle ( tuple[ 19 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.highball = Convert.ToSingle ( tuple[ 20 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.lineoutjumping = Convert.ToSingle ( tuple[ 21 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.lineoutthrow = Convert.ToSingle ( tuple[ 22 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.rucking = Convert.ToSingle ( tuple[ 23 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.scrummaging = Convert.ToSingle ( tuple[ 24 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.form = Convert.ToSingle ( tuple[ 25 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.passing = Convert.ToSingle ( tuple[ 26 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.kicking = Convert.ToSingle ( tuple[ 27 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.goalkicking = Convert.ToSingle ( tuple[ 28 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.finesse = Convert.ToSingle ( tuple[ 29 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.injury = Convert.ToSingle ( tuple[ 30 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.offloads = Convert.ToSingle ( tuple[ 31 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.bodyfat = Convert.ToSingle ( tuple[ 32 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributes.leadership = Convert.ToSingle ( tuple[ 33 ].ToString ( ) );
					// The INIT attributes repeat the same order 29 columns later, from ageINIT at
					// 34 to leadershipINIT at 62.
					ui.playerTable[ j ].players[ i ].attributesInit.age = Convert.ToInt32 ( tuple[ 34 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.height = Convert.ToSingle ( tuple[ 35 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.weight = Convert.ToSingle ( tuple[ 36 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.speed = Convert.ToSingle ( tuple[ 37 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.acceleration = Convert.ToSingle ( tuple[ 38 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.awareness = Convert.ToSingle ( tuple[ 39 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.discipline = Convert.ToSingle ( tuple[ 40 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.fitness = Convert.ToSingle ( tuple[ 41 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.tackling = Convert.ToSingle ( tuple[ 42 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.agility = Convert.ToSingle ( tuple[ 43 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.elusiveness = Convert.ToSingle ( tuple[ 44 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.fend = Convert.ToSingle ( tuple[ 45 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.breaktackle = Convert.ToSingle ( tuple[ 46 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.strength = Convert.ToSingle ( tuple[ 47 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.handling = Convert.ToSingle ( tuple[ 48 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.highball = Convert.ToSingle ( tuple[ 49 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.lineoutjumping = Convert.ToSingle ( tuple[ 50 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.lineoutthrow = Convert.ToSingle ( tuple[ 51 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.rucking = Convert.ToSingle ( tuple[ 52 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.scrummaging = Convert.ToSingle ( tuple[ 53 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.form = Convert.ToSingle ( tuple[ 54 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.passing = Convert.ToSingle ( tuple[ 55 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.kicking = Convert.ToSingle ( tuple[ 56 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.goalkicking = Convert.ToSingle ( tuple[ 57 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.finesse = Convert.ToSingle ( tuple[ 58 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.injury = Convert.ToSingle ( tuple[ 59 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.offloads = Convert.ToSingle ( tuple[ 60 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.bodyfat = Convert.ToSingle ( tuple[ 61 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].attributesInit.leadership = Convert.ToSingle ( tuple[ 62 ].ToString ( ) );
					// Ratings, country, retirement age, preferred position and the contract and
					// training settings fill tuples 63 to 75.
					ui.playerTable[ j ].players[ i ].ovr = Convert.ToSingle ( tuple[ 63 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].emv = Convert.ToSingle ( tuple[ 64 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].country = tuple[ 65 ].ToString ( );
					ui.playerTable[ j ].players[ i ].reitrementAge = Convert.ToInt32 ( tuple[ 66 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].prefposID = Convert.ToInt32 ( tuple[ 67 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].contractrenewsetting = Convert.ToInt32 ( tuple[ 68 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].contractweeksremaining = Convert.ToInt32 ( tuple[ 69 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].physicaltrainingsetting = Convert.ToInt32 ( tuple[ 70 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].skilltrainingsetting = Convert.ToInt32 ( tuple[ 71 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].focustrainingsetting = Convert.ToInt32 ( tuple[ 72 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].weighttrainingsetting = Convert.ToInt32 ( tuple[ 73 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].weeklypay = Convert.ToSingle ( tuple[ 74 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].listedfortransfer = Convert.ToInt32 ( tuple[ 75 ].ToString ( ) );
					// The eight role ratings occupy tuples 76 to 83 in SELECT order.
					ui.playerTable[ j ].players[ i ].spaceAttackOVR = Convert.ToSingle ( tuple[ 76 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].powerAttackOVR = Convert.ToSingle ( tuple[ 77 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].defenseOVR = Convert.ToSingle ( tuple[ 78 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].playmakerOVR = Convert.ToSingle ( tuple[ 79 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].superbootOVR = Convert.ToSingle ( tuple[ 80 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].ruckOVR = Convert.ToSingle ( tuple[ 81 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].scrumOVR = Convert.ToSingle ( tuple[ 82 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].lineoutOVR = Convert.ToSingle ( tuple[ 83 ].ToString ( ) );
					// Appearance values mostly parse as integers; the three PosVert offsets at 88,
					// 92 and 95 parse as floats.
					ui.playerTable[ j ].players[ i ].appearance.skinColor = Convert.ToInt32 ( tuple[ 84 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.baseNum = Convert.ToInt32 ( tuple[ 85 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.face = Convert.ToInt32 ( tuple[ 86 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.lips = Convert.ToInt32 ( tuple[ 87 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.lipsPosVert = Convert.ToSingle ( tuple[ 88 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.ears = Convert.ToInt32 ( tuple[ 89 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.eyeColor = Convert.ToInt32 ( tuple[ 90 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.eyes = Convert.ToInt32 ( tuple[ 91 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.eyesPosVert = Convert.ToSingle ( tuple[ 92 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.eyebrows = Convert.ToInt32 ( tuple[ 93 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.nose = Convert.ToInt32 ( tuple[ 94 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.nosePosVert = Convert.ToSingle ( tuple[ 95 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.hasHair = Convert.ToInt32 ( tuple[ 96 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.hairColor = Convert.ToInt32 ( tuple[ 97 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.hair = Convert.ToInt32 ( tuple[ 98 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.wrinkles = Convert.ToInt32 ( tuple[ 99 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.stubble = Convert.ToInt32 ( tuple[ 100 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].appearance.beard = Convert.ToInt32 ( tuple[ 101 ].ToString ( ) );
					// Each stat block uses the same 42-column order ending in PR; RM is read with
					// Convert.ToInt32 and PR as a float, while the others use Convert.ToUInt16,
					// which throws OverflowException for a negative value or one above 65535.
					ui.playerTable[ j ].players[ i ].statsCurrSeason.P = Convert.ToUInt16 ( tuple[ 102 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.MIN = Convert.ToUInt16 ( tuple[ 103 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.CR = Convert.ToUInt16 ( tuple[ 104 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.RM = Convert.ToInt32 ( tuple[ 105 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.DB = Convert.ToUInt16 ( tuple[ 106 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.T = Convert.ToUInt16 ( tuple[ 107 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.TM = Convert.ToUInt16 ( tuple[ 108 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.TA = Convert.ToUInt16 ( tuple[ 109 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PO = Convert.ToUInt16 ( tuple[ 110 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PT = Convert.ToUInt16 ( tuple[ 111 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.IT = Convert.ToUInt16 ( tuple[ 112 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.FP = Convert.ToUInt16 ( tuple[ 113 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.O = Convert.ToUInt16 ( tuple[ 114 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.RJ = Convert.ToUInt16 ( tuple[ 115 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.RJQ = Convert.ToUInt16 ( tuple[ 116 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.TF = Convert.ToUInt16 ( tuple[ 117 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.TC = Convert.ToUInt16 ( tuple[ 118 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PF = Convert.ToUInt16 ( tuple[ 119 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PC = Convert.ToUInt16 ( tuple[ 120 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.HE = Convert.ToUInt16 ( tuple[ 121 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.CS = Convert.ToUInt16 ( tuple[ 122 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.CA = Convert.ToUInt16 ( tuple[ 123 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PS = Convert.ToUInt16 ( tuple[ 124 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PA = Convert.ToUInt16 ( tuple[ 125 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.DG = Convert.ToUInt16 ( tuple[ 126 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.TR = Convert.ToUInt16 ( tuple[ 127 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.A = Convert.ToUInt16 ( tuple[ 128 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PTS = Convert.ToUInt16 ( tuple[ 129 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LJA = Convert.ToUInt16 ( tuple[ 130 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LJD = Convert.ToUInt16 ( tuple[ 131 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LTA = Convert.ToUInt16 ( tuple[ 132 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LTD = Convert.ToUInt16 ( tuple[ 133 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LCA = Convert.ToUInt16 ( tuple[ 134 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LCD = Convert.ToUInt16 ( tuple[ 135 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LHA = Convert.ToUInt16 ( tuple[ 136 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LHD = Convert.ToUInt16 ( tuple[ 137 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LTO = Convert.ToUInt16 ( tuple[ 138 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.LT = Convert.ToUInt16 ( tuple[ 139 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.NS = Convert.ToUInt16 ( tuple[ 140 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.SPA = Convert.ToUInt16 ( tuple[ 141 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.SPD = Convert.ToUInt16 ( tuple[ 142 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsCurrSeason.PR = Convert.ToSingle ( tuple[ 143 ].ToString ( ) );
					// The all-seasons block starts 42 columns after the current-season block, at
					// tuple 144.
					ui.playerTable[ j ].players[ i ].statsAllSeasons.P = Convert.ToUInt16 ( tuple[ 144 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.MIN = Convert.ToUInt16 ( tuple[ 145 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.CR = Convert.ToUInt16 ( tuple[ 146 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.RM = Convert.ToInt32 ( tuple[ 147 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.DB = Convert.ToUInt16 ( tuple[ 148 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.T = Convert.ToUInt16 ( tuple[ 149 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.TM = Convert.ToUInt16 ( tuple[ 150 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.TA = Convert.ToUInt16 ( tuple[ 151 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PO = Convert.ToUInt16 ( tuple[ 152 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PT = Convert.ToUInt16 ( tuple[ 153 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.IT = Convert.ToUInt16 ( tuple[ 154 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.FP = Convert.ToUInt16 ( tuple[ 155 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.O = Convert.ToUInt16 ( tuple[ 156 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.RJ = Convert.ToUInt16 ( tuple[ 157 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.RJQ = Convert.ToUInt16 ( tuple[ 158 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.TF = Convert.ToUInt16 ( tuple[ 159 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.TC = Convert.ToUInt16 ( tuple[ 160 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PF = Convert.ToUInt16 ( tuple[ 161 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PC = Convert.ToUInt16 ( tuple[ 162 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.HE = Convert.ToUInt16 ( tuple[ 163 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.CS = Convert.ToUInt16 ( tuple[ 164 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.CA = Convert.ToUInt16 ( tuple[ 165 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PS = Convert.ToUInt16 ( tuple[ 166 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PA = Convert.ToUInt16 ( tuple[ 167 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.DG = Convert.ToUInt16 ( tuple[ 168 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.TR = Convert.ToUInt16 ( tuple[ 169 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.A = Convert.ToUInt16 ( tuple[ 170 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PTS = Convert.ToUInt16 ( tuple[ 171 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LJA = Convert.ToUInt16 ( tuple[ 172 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LJD = Convert.ToUInt16 ( tuple[ 173 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LTA = Convert.ToUInt16 ( tuple[ 174 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LTD = Convert.ToUInt16 ( tuple[ 175 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LCA = Convert.ToUInt16 ( tuple[ 176 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LCD = Convert.ToUInt16 ( tuple[ 177 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LHA = Convert.ToUInt16 ( tuple[ 178 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LHD = Convert.ToUInt16 ( tuple[ 179 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LTO = Convert.ToUInt16 ( tuple[ 180 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.LT = Convert.ToUInt16 ( tuple[ 181 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.NS = Convert.ToUInt16 ( tuple[ 182 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.SPA = Convert.ToUInt16 ( tuple[ 183 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.SPD = Convert.ToUInt16 ( tuple[ 184 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsAllSeasons.PR = Convert.ToSingle ( tuple[ 185 ].ToString ( ) );
					// The international block starts at tuple 186, again 42 columns on.
					ui.playerTable[ j ].players[ i ].statsInternational.P = Convert.ToUInt16 ( tuple[ 186 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.MIN = Convert.ToUInt16 ( tuple[ 187 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.CR = Convert.ToUInt16 ( tuple[ 188 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.RM = Convert.ToInt32 ( tuple[ 189 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.DB = Convert.ToUInt16 ( tuple[ 190 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.T = Convert.ToUInt16 ( tuple[ 191 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.TM = Convert.ToUInt16 ( tuple[ 192 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.TA = Convert.ToUInt16 ( tuple[ 193 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PO = Convert.ToUInt16 ( tuple[ 194 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PT = Convert.ToUInt16 ( tuple[ 195 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.IT = Convert.ToUInt16 ( tuple[ 196 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.FP = Convert.ToUInt16 ( tuple[ 197 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.O = Convert.ToUInt16 ( tuple[ 198 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.RJ = Convert.ToUInt16 ( tuple[ 199 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.RJQ = Convert.ToUInt16 ( tuple[ 200 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.TF = Convert.ToUInt16 ( tuple[ 201 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.TC = Convert.ToUInt16 ( tuple[ 202 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PF = Convert.ToUInt16 ( tuple[ 203 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PC = Convert.ToUInt16 ( tuple[ 204 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.HE = Convert.ToUInt16 ( tuple[ 205 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.CS = Convert.ToUInt16 ( tuple[ 206 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.CA = Convert.ToUInt16 ( tuple[ 207 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PS = Convert.ToUInt16 ( tuple[ 208 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PA = Convert.ToUInt16 ( tuple[ 209 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.DG = Convert.ToUInt16 ( tuple[ 210 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.TR = Convert.ToUInt16 ( tuple[ 211 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.A = Convert.ToUInt16 ( tuple[ 212 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PTS = Convert.ToUInt16 ( tuple[ 213 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LJA = Convert.ToUInt16 ( tuple[ 214 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LJD = Convert.ToUInt16 ( tuple[ 215 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LTA = Convert.ToUInt16 ( tuple[ 216 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LTD = Convert.ToUInt16 ( tuple[ 217 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LCA = Convert.ToUInt16 ( tuple[ 218 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LCD = Convert.ToUInt16 ( tuple[ 219 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LHA = Convert.ToUInt16 ( tuple[ 220 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LHD = Convert.ToUInt16 ( tuple[ 221 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LTO = Convert.ToUInt16 ( tuple[ 222 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.LT = Convert.ToUInt16 ( tuple[ 223 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.NS = Convert.ToUInt16 ( tuple[ 224 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.SPA = Convert.ToUInt16 ( tuple[ 225 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.SPD = Convert.ToUInt16 ( tuple[ 226 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsInternational.PR = Convert.ToSingle ( tuple[ 227 ].ToString ( ) );
					// The single-game-high block starts at tuple 228 and ends with PR at 269.
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.P = Convert.ToUInt16 ( tuple[ 228 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.MIN = Convert.ToUInt16 ( tuple[ 229 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.CR = Convert.ToUInt16 ( tuple[ 230 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.RM = Convert.ToInt32 ( tuple[ 231 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.DB = Convert.ToUInt16 ( tuple[ 232 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.T = Convert.ToUInt16 ( tuple[ 233 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.TM = Convert.ToUInt16 ( tuple[ 234 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.TA = Convert.ToUInt16 ( tuple[ 235 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PO = Convert.ToUInt16 ( tuple[ 236 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PT = Convert.ToUInt16 ( tuple[ 237 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.IT = Convert.ToUInt16 ( tuple[ 238 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.FP = Convert.ToUInt16 ( tuple[ 239 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.O = Convert.ToUInt16 ( tuple[ 240 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.RJ = Convert.ToUInt16 ( tuple[ 241 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.RJQ = Convert.ToUInt16 ( tuple[ 242 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.TF = Convert.ToUInt16 ( tuple[ 243 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.TC = Convert.ToUInt16 ( tuple[ 244 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PF = Convert.ToUInt16 ( tuple[ 245 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PC = Convert.ToUInt16 ( tuple[ 246 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.HE = Convert.ToUInt16 ( tuple[ 247 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.CS = Convert.ToUInt16 ( tuple[ 248 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.CA = Convert.ToUInt16 ( tuple[ 249 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PS = Convert.ToUInt16 ( tuple[ 250 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PA = Convert.ToUInt16 ( tuple[ 251 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.DG = Convert.ToUInt16 ( tuple[ 252 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.TR = Convert.ToUInt16 ( tuple[ 253 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.A = Convert.ToUInt16 ( tuple[ 254 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PTS = Convert.ToUInt16 ( tuple[ 255 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LJA = Convert.ToUInt16 ( tuple[ 256 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LJD = Convert.ToUInt16 ( tuple[ 257 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LTA = Convert.ToUInt16 ( tuple[ 258 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LTD = Convert.ToUInt16 ( tuple[ 259 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LCA = Convert.ToUInt16 ( tuple[ 260 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LCD = Convert.ToUInt16 ( tuple[ 261 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LHA = Convert.ToUInt16 ( tuple[ 262 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LHD = Convert.ToUInt16 ( tuple[ 263 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LTO = Convert.ToUInt16 ( tuple[ 264 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.LT = Convert.ToUInt16 ( tuple[ 265 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.NS = Convert.ToUInt16 ( tuple[ 266 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.SPA = Convert.ToUInt16 ( tuple[ 267 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.SPD = Convert.ToUInt16 ( tuple[ 268 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].statsSingleGameHigh.PR = Convert.ToSingle ( tuple[ 269 ].ToString ( ) );
					// Training fractions, previous gains and their settings come from tuples 270
					// to 275, then the image file name and injury fields from 276 to 278.
					ui.playerTable[ j ].players[ i ].uniqueTrainingFracPhysAtt = Convert.ToSingle ( tuple[ 270 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].uniqueTrainingFracSkills = Convert.ToSingle ( tuple[ 271 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].physicalpreviousgain = Convert.ToSingle ( tuple[ 272 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].physicalpreviousgainSetting = Convert.ToInt32 ( tuple[ 273 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].skillpreviousgain = Convert.ToSingle ( tuple[ 274 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].skillpreviousgainSetting = Convert.ToInt32 ( tuple[ 275 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].player_image_file = tuple[ 276 ].ToString ( );
					ui.playerTable[ j ].players[ i ].injurytype = Convert.ToInt32 ( tuple[ 277 ].ToString ( ) );
					ui.playerTable[ j ].players[ i ].injuryweeksremaining = Convert.ToSingle ( tuple[ 278 ].ToString ( ) );
					// Two five-element int arrays are created for each player and set to zero.
					ui.playerTable[ j ].players[ i ].tempintarray1 = new int[ 5 ];
					for ( int z = 0; z < ui.playerTable[ j ].players[ i ].tempintarray1.Length; z++ ) {
						ui.playerTable[ j ].players[ i ].tempintarray1[ z ] = 0;
					}
					ui.playerTable[ j ].players[ i ].tempintarray2 = new int[ 5 ];
					for ( int z = 0; z < ui.playerTable[ j ].players[ i ].tempintarray2.Length; z++ ) {
						ui.playerTable[ j ].players[ i ].tempintarray2[ z ] = 0;
					}

					// Team city and name default to empty, which is what players with a
					// leagueTeamID of 0 or below keep.
					ui.playerTable[ j ].players[ i ].leagueteamcity = string.Empty;
					ui.playerTable[ j ].players[ i ].leagueteamname = string.Empty;

					if ( ui.playerTable[ j ].players[ i ].leagueTeamID > 0 )
					{
						// A second query per player fetches the team's city and name by id; only
						// its first row is used, and with no rows both fields stay empty.
						q = "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.playerTable[ j ].players[ i ].leagueTeamID.ToString ( ) + ";";
						ArrayList query_results_temp = new ArrayList ( );
						query_results_temp = ui.db.BasicQueryReturnArrayList ( q );

						if ( query_results_temp.Count > 0 ) {
							ArrayList tuple_temp = new ArrayList ( );
							tuple_temp = (ArrayList)query_results_temp[ 0 ];

							ui.playerTable[ j ].players[ i ].leagueteamcity = tuple_temp[ 0 ].ToString ( );
							ui.playerTable[ j ].players[ i ].leagueteamname = tuple_temp[ 1 ].ToString ( );
						}
					}
				}

				// The avatar is rebuilt for the selected player, row 0 after the load; clearing
				// curravatar before UnloadUnusedAssets leaves the previous avatar texture without
				// this reference.
				curravatar = null;
				Resources.UnloadUnusedAssets ( );
				// A stored image under playerimages/150x150 named by player_image_file is
				// preferred; when Resources.Load finds nothing, GenerateAvatarTexNew builds a
				// texture from the player's data.
				if (Resources.Load( "playerimages/150x150/" + ui.playerTable[ j ].players[ ui.playerTable[ j ].selectedRow ].player_image_file ) != null ) {
					curravatar = Resources.Load("playerimages/150x150/" + ui.playerTable[ j ].players[ ui.playerTable[ j ].selectedRow ].player_image_file) as Texture2D;
				} else {		
					curravatar = GenerateAvatarTexNew(ui.playerTable[ j ].players[ ui.playerTable[ j ].selectedRow ]);
				}
			}

			// Player slot 1, "playertablestatsOrig", gets a new array of the same length as slot
			// 0, filled element by element from it.
			j = 1;
			ui.playerTable[ j ].name = "playertablestatsOrig";
			// This runs even when slot 0 loaded no players, in which case numPlayers is 0 and slot
			// 1 gets an empty array.
			ui.playerTable[ j ].numPlayers = ui.playerTable[ j - 1 ].numPlayers;
			ui.playerTable[ j ].players = new playerData[ ui.playerTable[ j - 1 ].numPlayers ];	

			for ( int i = 0; i < ui.playerTable[ j - 1 ].numPlayers; i++ ) {
				ui.playerTable[ j ].players[ i ] = ui.playerTable[ j - 1 ].players[ i ];
			}
		}



		//-----------------------------------------------------------------
		// OTHER

		currIndex = 4;
		// Slot 4 holds three season choices with ids 1 to 3 and localised labels; selection starts
		// at the first.
		ui.dataTable[ currIndex ].name = "seasonStatsSel";
		ui.dataTable[ currIndex ].numrows = 3;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 1 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 1 ];

			if ( i == 0 ) {
				// Each choice's id sits in intdata[0] and its label in stringdata[0], ids 1, 2 and
				// 3 for current season, all seasons and international.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 1;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = getLocalisedString("Current season");
			}
			if ( i == 1 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 2;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = getLocalisedString("All seasons");
			}
			if ( i == 2 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 3;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = getLocalisedString("International");
			}
		}



		currIndex = 5;
		// Slot 5 holds 44 sort choices; every branch stores intdata[0] = i + 1, so row 27 has id
		// 28, "Tries".
		ui.dataTable[ currIndex ].name = "sortbyoptions";
		ui.dataTable[ currIndex ].numrows = 44;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 1 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 1 ];

			if ( i == 0 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 1;
				// The first choice has no stat code, only the localised word.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = getLocalisedString("Alphabetical");
			} else if ( i == 1 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 2;
				// Labels join a stat code and a localised description with tabs; most one- and
				// two-letter codes get two tabs and most three-letter codes one, keeping
				// descriptions roughly aligned.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "P\t\t" + getLocalisedString("Games played");
			} else if ( i == 2 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 3;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "MIN\t" + getLocalisedString("Minutes played");
			} else if ( i == 3 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 4;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "CR\t\t" + getLocalisedString("Carries");
			} else if ( i == 4 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 5;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "RM\t" + getLocalisedString("Running meters");
			} else if ( i == 5 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 6;
				// RMA has no matching column in the player query; its label describes running
				// meters per carry.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "RMA\t" + getLocalisedString("Running meters per carry");
			} else if ( i == 6 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 7;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "DB\t\t" + getLocalisedString("Defenders beaten");
			} else if ( i == 7 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 8;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "T\t\t" + getLocalisedString("Tackles made");
			} else if ( i == 8 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 9;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "TM\t\t" + getLocalisedString("Tackles missed");
			} else if ( i == 9 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 10;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "TA\t\t" + getLocalisedString("Tackle assists");
			} else if ( i == 10 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 11;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PO\t\t" + getLocalisedString("Passes on target");
			} else if ( i == 11 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 12;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PT\t\t" + getLocalisedString("Passes thrown");
			} else if ( i == 12 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 13;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "IT\t\t" + getLocalisedString("Intercepts thrown");
			} else if ( i == 13 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 14;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "FP\t\t" + getLocalisedString("Forward passes");
			} else if ( i == 14 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 15;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "O\t\t" + getLocalisedString("Offloads");
			} else if ( i == 15 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 16;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "RJ\t\t" + getLocalisedString("Rucks joined");
			} else if ( i == 16 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 17;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "RJQ\t" + getLocalisedString("Rucks joined quickly");
			} else if ( i == 17 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 18;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "TF\t\t" + getLocalisedString("Turnovers forced");
			} else if ( i == 18 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 19;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "TC\t\t" + getLocalisedString("Turnovers conceded");
			} else if ( i == 19 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 20;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PF\t\t" + getLocalisedString("Penalties forced");
			} else if ( i == 20 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 21;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PC\t\t" + getLocalisedString("Penalties conceded");
			} else if ( i == 21 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 22;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "HE\t\t" + getLocalisedString("Handling errors");
			} else if ( i == 22 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 23;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "CS\t\t" + getLocalisedString("Successful conversions");
			} else if ( i == 23 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 24;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "CA\t\t" + getLocalisedString("Attempted conversions");
			} else if ( i == 24 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 25;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PS\t\t" + getLocalisedString("Successful penalty goals");
			} else if ( i == 25 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 26;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PA\t\t" + getLocalisedString("Attempted penalty goals");
			} else if ( i == 26 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 27;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "DG\t\t" + getLocalisedString("Successful drop goals");
			} else if ( i == 27 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 28;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "TR\t\t" + getLocalisedString("Tries");
			} else if ( i == 28 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 29;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "A\t\t" + getLocalisedString("Try assists");
			} else if ( i == 29 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 30;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PTS\t" + getLocalisedString("Points");
			} else if ( i == 30 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 31;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LJA\t" + getLocalisedString("Lineout jumps attack");
			} else if ( i == 31 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 32;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LJD\t" + getLocalisedString("Lineout jumps defence");
			} else if ( i == 32 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 33;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LTA\t" + getLocalisedString("Lineout takes attack");
			} else if ( i == 33 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 34;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LTD\t" + getLocalisedString("Lineout takes defence");
			} else if ( i == 34 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 35;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LCA\t" + getLocalisedString("Lineout clean takes attack");
			} else if ( i == 35 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 36;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LCD\t" + getLocalisedString("Lineout clean takes defence");
			} else if ( i == 36 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 37;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LHA\t" + getLocalisedString("Lineout handling errors attack");
			} else if ( i == 37 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 38;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LHD\t" + getLocalisedString("Lineout handling errors defence");
			} else if ( i == 38 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 39;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LTO\t" + getLocalisedString("Lineout throws on target");
			} else if ( i == 39 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 40;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "LT\t\t" + getLocalisedString("Lineouts thrown");
			} else if ( i == 40 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 41;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "NS\t\t" + getLocalisedString("Not straight lineout throws");
			} else if ( i == 41 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 42;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "SPA\t" + getLocalisedString("Scrum penalties conceded attack");
			} else if ( i == 42 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 43;
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "SPD\t" + getLocalisedString("Scrum penalties conceded defence");
			} else if ( i == 43 ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = 44;
				// PR, the last choice with id 44, matches the final column of each stat block.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = "PR\t\t" + getLocalisedString("Performance rating");
			}
		}


		// get team ids of valid teams in league - will be used in future queries (MVP votes etc)

		string teamsstring = string.Empty;
		if ( ui.dataTable[ hitteamtableindex ].numrows > 0 ) {
			teamsstring = "teamid = 0 OR ";
		} else {
			teamsstring = "teamid = 0 ";
		}

		// Builds an OR list of this league's team ids: teams 3, 7 and 9 give "teamid = 3 OR teamid
		// = 7 OR teamid = 9 ", with no OR after the last id. It restricts the team-of-the-week and
		// leader queries below to the league's teams.
		string teamsstring2 = string.Empty;
		for ( int i = 0; i < ui.dataTable[ hitteamtableindex ].numrows; i++ ) {
			if ( i < ui.dataTable[ hitteamtableindex ].numrows - 1 ) {
				teamsstring2 = teamsstring2 + "teamid = " + ui.dataTable[ hitteamtableindex ].dataRow[ i ].intdata[ 0 ].ToString ( ) + " OR ";
			} else {
				teamsstring2 = teamsstring2 + "teamid = " + ui.dataTable[ hitteamtableindex ].dataRow[ i ].intdata[ 0 ].ToString ( ) + " ";
			}
		}

		// ToTW

		currIndex += 1;
		// From slot 6 on, the table name is the localised header text drawn on screen, unlike
		// slots 0 to 5, whose names are fixed keys found by name.
		ui.dataTable[ currIndex ].name = getLocalisedString("Team of the week - based on Performance Ratings");
		ui.dataTable[ currIndex ].numrows = 15;
		ui.dataTable[ currIndex ].selectedRow = 0;
		// selectedRow2 = 1 makes the drawing show every row's value even when it is zero or
		// negative; all other leader tables keep 0.
		ui.dataTable[ currIndex ].selectedRow2 = 1;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		// All 15 rows are zeroed so that a position with no result draws no name; row 0 with zero
		// minutes shows "No data collected yet" instead.
		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		// A live game reads a prepared team-of-the-week table; otherwise the team is built here
		// from the previous round's match performances.
		if ( ui.isLiveGame ) {

			// Rows are ordered by positionint and written to rows 0, 1, 2 and on in that order,
			// not at an index taken from the position.
			q = "SELECT playerid, teamid, performancerating, timeplayed, firstname, surname, positionint FROM statsleadersteamoftheweek WHERE " + teamsstring2 + " ORDER BY positionint;";

			results = new ArrayList ( );
			results = ui.db.BasicQueryReturnArrayList ( q );

			if ( results.Count > 0 ) {
				for ( int i = 0; i < results.Count; i++ ) {
					tuple = new ArrayList ( );
					tuple = (ArrayList)results[ i ];

					// Row layout: intdata[0] playerid, intdata[1] teamid, floatdata[0] rating,
					// floatdata[1] minutes, stringdata[0..2] first name, surname and number
					// format.
					ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );
					ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32 ( tuple[ 1 ].ToString ( ) );

					ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle ( tuple[ 2 ].ToString ( ) );
					// timeplayed is divided by 60 before storing, so 4800 becomes 80; the drawing
					// treats a value of 0 or less as no data.
					ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 3 ].ToString ( ) ) / 60.0f;

					ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 4 ].ToString ( );
					ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 5 ].ToString ( );

					// The first name is prefixed with intToFieldPosString(positionint) and " - ",
					// so the drawn name reads position, dash, first name, surname.
					ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = intToFieldPosString( Convert.ToInt32( tuple[ 6 ].ToString ( ) ) ) + " - " + ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ];

					// "F1" is the format used when the rating is drawn, one decimal place: 7.26
					// shows as 7.3.
					ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "F1";
				}
			}
		} else {
			// Selects the matches of the previous round of the current season and league; in round
			// 1 this asks for round 0.
			q = "SELECT matchID FROM matchschedule WHERE seasonnum = " + ui.currSeasonNum.ToString ( ) + " AND roundnum = " + ( ui.currRoundNum - 1 ).ToString ( ) + " AND leagueID = " + ui.currLeagueID.ToString ( ) + ";";

			results = new ArrayList ( );
			results = ui.db.BasicQueryReturnArrayList ( q );

			// The match filter is built as "(matchid = 40 OR matchid = 41) " and closed after the
			// last id; with no matches it stays "(" and the position loop does not run.
			string matchidstring = "(";

			if ( results.Count > 0 ) {
				for ( int i = 0; i < results.Count; i++ ) {
					tuple = new ArrayList ( );
					tuple = (ArrayList)results[ i ];

					int currmatchid = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );

					// The last id closes the bracket and every earlier id is followed by OR.
					if ( i == results.Count - 1 ) {
						matchidstring = matchidstring + "matchid = " + currmatchid.ToString ( ) + ") ";
					} else {
						matchidstring = matchidstring + "matchid = " + currmatchid.ToString ( ) + " OR ";
					}
				}

				// One query per position 1 to 15, each filling row index i - 1.
				for ( int i = 1; i <= 15; i++ ) {
					// Positions 1, 2, 4, 6, 10, 13 and 14 also accept one of lineup indexes 16 to
					// 22, in that order; the other positions match only their own index.
					string posnumstring = "(startinglineupindex = 1 OR startinglineupindex = 16) ";

					int index = i - 1;

					if ( i == 1 ) {
						posnumstring = "(startinglineupindex = 1 OR startinglineupindex = 16) ";
					} 
					if ( i == 2 ) {
						posnumstring = "(startinglineupindex = 2 OR startinglineupindex = 17) ";
					} 
					if ( i == 3 ) {
						posnumstring = "(startinglineupindex = 3) ";
					} 
					if ( i == 4 ) {
						posnumstring = "(startinglineupindex = 4 OR startinglineupindex = 18) ";
					} 
					if ( i == 5 ) {
						posnumstring = "(startinglineupindex = 5) ";
					} 
					if ( i == 6 ) {
						posnumstring = "(startinglineupindex = 6 OR startinglineupindex = 19) ";
					} 
					if ( i == 7 ) {
						posnumstring = "(startinglineupindex = 7) ";
					} 
					if ( i == 8 ) {
						posnumstring = "(startinglineupindex = 8) ";
					} 
					if ( i == 9 ) {
						posnumstring = "(startinglineupindex = 9) ";
					} 
					if ( i == 10 ) {
						posnumstring = "(startinglineupindex = 10 OR startinglineupindex = 20) ";
					} 
					if ( i == 11 ) {
						posnumstring = "(startinglineupindex = 11) ";
					} 
					if ( i == 12 ) {
						posnumstring = "(startinglineupindex = 12) ";
					} 
					if ( i == 13 ) {
						posnumstring = "(startinglineupindex = 13 OR startinglineupindex = 21) ";
					} 
					if ( i == 14 ) {
						posnumstring = "(startinglineupindex = 14 OR startinglineupindex = 22) ";
					} 
					if ( i == 15 ) {
						posnumstring = "(startinglineupindex = 15) ";
					} 
						
					// Sorted by performancerating descending, so the first row is the best
					// performer at that position across all matches of the round; playerid >= 0
					// leaves out negative ids.
					q = "SELECT playerid, teamid, performancerating, timeplayed FROM matchplayerperformances WHERE " + matchidstring + "AND " + posnumstring + "AND playerid >= 0 ORDER BY performancerating DESC;";

					results = new ArrayList ( );
					results = ui.db.BasicQueryReturnArrayList ( q );

					// A position nobody filled keeps its zeroed row.
					if ( results.Count > 0 ) {
						tuple = new ArrayList ( );
						// Only the top-rated row is used; results is reused, which is fine because
						// the outer match list has already been turned into matchidstring.
						tuple = (ArrayList)results[ 0 ];

						ui.dataTable[ currIndex ].dataRow[ index ].intdata[ 0 ] = Convert.ToInt32 ( tuple[ 0 ].ToString ( ) );
						ui.dataTable[ currIndex ].dataRow[ index ].intdata[ 1 ] = Convert.ToInt32 ( tuple[ 1 ].ToString ( ) );

						ui.dataTable[ currIndex ].dataRow[ index ].floatdata[ 0 ] = Convert.ToSingle ( tuple[ 2 ].ToString ( ) );
						// Minutes are stored as timeplayed / 60, as in the live branch.
						ui.dataTable[ currIndex ].dataRow[ index ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 3 ].ToString ( ) ) / 60.0f;

						// The name comes from the players table by id; if no player matches, the
						// ids, rating and minutes stay set while names and the format stay empty.
						q = "SELECT firstname, surname FROM players WHERE playerid = " + ui.dataTable[ currIndex ].dataRow[ index ].intdata[ 0 ].ToString ( ) + ";";

						results = new ArrayList ( );
						results = ui.db.BasicQueryReturnArrayList ( q );

						if ( results.Count > 0 ) {
							tuple = new ArrayList ( );
							tuple = (ArrayList)results[ 0 ];

							ui.dataTable[ currIndex ].dataRow[ index ].stringdata[ 0 ] = tuple[ 0 ].ToString ( );
							ui.dataTable[ currIndex ].dataRow[ index ].stringdata[ 1 ] = tuple[ 1 ].ToString ( );

							// This branch labels the row with the loop's position number i rather
							// than a stored positionint.
							ui.dataTable[ currIndex ].dataRow[ index ].stringdata[ 0 ] = intToFieldPosString( i ) + " - " + ui.dataTable[ currIndex ].dataRow[ index ].stringdata[ 0 ];

							// "F1" is set only once the name is found, so a row without a name
							// also has no format.
							ui.dataTable[ currIndex ].dataRow[ index ].stringdata[ 2 ] = "F1";
						}
					}
				}
			}
		}

		
		// MVP votes

		currIndex += 1;
		// Slot 7 holds the top 20 by performance rating, with the same row layout as the team of
		// the week: ids, first name, surname, value, minutes and format.
		ui.dataTable[ currIndex ].name = getLocalisedString("Competition MVP votes");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		// All 20 rows are zeroed first, so a league with fewer players leaves the remaining rows
		// with zero minutes, which draw as empty.
		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		string searchbycriteria = string.Empty;

			// The ranking column is curr_seas_PR, read from players, or from statsleadersmvpvotes
			// in a live game.
			searchbycriteria = "curr_seas_PR";

			string tableToSearch = "players";

			if ( ui.isLiveGame ) {
				tableToSearch = "statsleadersmvpvotes";
			}

			// Top 20 by the ranking column with ties broken by surname; LIMIT takes its value from
			// numrows, so results never exceed the 20-row array.
			q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				// Row layout for every leader table: intdata[0] playerid, intdata[1] teamid,
				// stringdata[0] and [1] first name and surname, floatdata[0] the ranked value,
				// floatdata[1] curr_seas_MIN.
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );

				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );

				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				// Outside live games the rating read from players is multiplied by defaultrating,
				// so 0.85 becomes 1020 before it is drawn.
				if (!(ui.isLiveGame)) {
					float defaultrating = 1200.0f;
					ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] =  ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] * defaultrating;
				}



				// "N0" draws the value with no decimals and group separators, so 1020 shows as
				// 1,020 under an English culture.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}



		// Points

		currIndex += 1;
		// Slot 8 ranks curr_seas_PTS; this and the seven tables after it repeat the same reset,
		// query and row layout with a different column and live table.
		ui.dataTable[ currIndex ].name = getLocalisedString("Points - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		// The ranked column feeds both the SELECT and the ORDER BY.
		searchbycriteria = "curr_seas_PTS";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			// In a live game the same columns are read from statsleaderspoints instead of players.
			tableToSearch = "statsleaderspoints";
		}

		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				// Totals are drawn as whole numbers through the N0 format.
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Tries

		currIndex += 1;
		// Slot 9 ranks tries by curr_seas_TR, read from statsleaderstries in a live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Tries - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_TR";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleaderstries";
		}

		// Same query shape as the points table: top 20 by the column, then surname.
		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Assists

		currIndex += 1;
		// Slot 10 ranks assists by curr_seas_A, read from statsleadersassists in a live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Assists - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_A";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleadersassists";
		}

		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Carries

		currIndex += 1;
		// Slot 11 ranks carries by curr_seas_CR, read from statsleaderscarries in a live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Carries - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_CR";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleaderscarries";
		}

		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Running meters

		currIndex += 1;
		// Slot 12 ranks running meters by curr_seas_RM, read from statsleadersrunningmeters in a
		// live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Running Meters - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_RM";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleadersrunningmeters";
		}

		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Tackles

		currIndex += 1;
		// Slot 13 ranks tackles by curr_seas_T, read from statsleaderstackles in a live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Tackles - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_T";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleaderstackles";
		}

		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Defenders beaten

		currIndex += 1;
		// Slot 14 ranks defenders beaten by curr_seas_DB, read from statsleadersdefendersbeaten in
		// a live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Defenders beaten - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_DB";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleadersdefendersbeaten";
		}
	
		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}

		// Offloads

		currIndex += 1;
		// Slot 15, the last one filled, ranks offloads by curr_seas_O, read from
		// statsleadersoffloads in a live game.
		ui.dataTable[ currIndex ].name = getLocalisedString("Offloads - Competition Total");
		ui.dataTable[ currIndex ].numrows = 20;
		ui.dataTable[ currIndex ].selectedRow = 0;
		ui.dataTable[ currIndex ].selectedRow2 = 0;
		ui.dataTable[ currIndex ].dataRow = new tableRow[ ui.dataTable[ currIndex ].numrows ];

		for ( int i = 0; i < ui.dataTable[ currIndex ].numrows; i++ ) {
			ui.dataTable[ currIndex ].dataRow[ i ].intdata = new int[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].floatdata = new float[ 2 ];
			ui.dataTable[ currIndex ].dataRow[ i ].stringdata = new string[ 3 ];
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].intdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ z ] = 0;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].floatdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ z ] = 0.0f;
			}
			for ( int z = 0; z < ui.dataTable[ currIndex ].dataRow[ i ].stringdata.Length; z++ ) {
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ z ] = string.Empty;
			}
		}

		searchbycriteria = "curr_seas_O";

		tableToSearch = "players";

		if ( ui.isLiveGame ) {
			tableToSearch = "statsleadersoffloads";
		}

		q = "SELECT playerid, teamid, firstname, surname, " + searchbycriteria + ", curr_seas_MIN FROM " + tableToSearch + " WHERE " + teamsstring2 + " ORDER BY " + searchbycriteria + " DESC, surname LIMIT " + ui.dataTable[ currIndex ].numrows.ToString ( ) + ";";

		results = new ArrayList ( );
		results = ui.db.BasicQueryReturnArrayList ( q );

		if ( results.Count > 0 ) {
			for ( int i = 0; i < results.Count; i++ ) {
				tuple = new ArrayList ( );
				tuple = (ArrayList)results[ i ];
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 0 ] = Convert.ToInt32( tuple[ 0 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].intdata[ 1 ] = Convert.ToInt32( tuple[ 1 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 0 ] = tuple[ 2 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 1 ] = tuple[ 3 ].ToString ( );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 0 ] = Convert.ToSingle( tuple[ 4 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].floatdata[ 1 ] = Convert.ToSingle ( tuple[ 5 ].ToString ( ) );
				ui.dataTable[ currIndex ].dataRow[ i ].stringdata[ 2 ] = "N0";
			}
		}


		//---------

		if ( ui.currRoundNum == 1 ) {
			// In round 1 there is no previous round for the team of the week, so slot 7, the MVP
			// table, opens first; from round 2 on, slot 6 does.
			ui.statsLeadersSelectedTableIndex = 7; // skip team of week
		} else {
			ui.statsLeadersSelectedTableIndex = 6;
		}

		// A garbage collection is forced once, at the end of the load, after the temporary result
		// lists are no longer referenced.
		System.GC.Collect();
	}



	//-----------------------------------------------------------------
	// SETUP SHORTCUTS

	int displayTeamsIndex = -1;
	// Slots are found by name on every pass; each index stays -1 when no slot carries the name.
	for ( int i = 0; i < ui.dataTable.Length; i++ ) {
		if ( ui.dataTable[ i ].name == "displayteams" ) {
			displayTeamsIndex = i;
			break;
		}
	}

	int playerdataindex = -1;
	for ( int j = 0; j < ui.playerTable.Length; j++ ) {
		if ( ui.playerTable[ j ].name == "playertablestats" ) {
			playerdataindex = j;
			break;
		}
	}

	int playerdataindex2 = -1;
	for ( int j = 0; j < ui.playerTable.Length; j++ ) {
		if ( ui.playerTable[ j ].name == "playertablestatsOrig" ) {
			playerdataindex2 = j;
			break;
		}
	}

	int seasonStatsSelIndex = -1;
	for ( int i = 0; i < ui.dataTable.Length; i++ ) {
		if ( ui.dataTable[ i ].name == "seasonStatsSel" ) {
			seasonStatsSelIndex = i;
			break;
		}
	}

	int sortByOptionsIndex = -1;
	for ( int i = 0; i < ui.dataTable.Length; i++ ) {
		if ( ui.dataTable[ i ].name == "sortbyoptions" ) {
			sortByOptionsIndex = i;
			break;
		}
	}

		
	//-----------------------------------------------------------------
	// UI
	
	GUI.DrawTexture ( ui.bgImageRect, bgImageInGame );
	
	// The page background fills ui.bgImageRect, then bgTex1 is drawn at its own size, centred
	// horizontally on the UI area.
	Rect bgrect;
	bgrect = new Rect ( );
	bgrect.width = bgTex1.width;
	bgrect.height = bgTex1.height;
	// With uiRect.x 100 and width 800 and a texture 600 wide, x = 100 + 400 - 300 = 200.
	bgrect.x = ui.uiRect.x + 0.5f * ui.uiRect.width - 0.5f * bgrect.width;
	bgrect.y = 0.0f;
	GUI.DrawTexture ( bgrect, bgTex1 );
	
	Rect scrollViewRect = ui.uiRect;
	// The scroll view starts at uiRect.x and stretches to the right edge of the design width.
	scrollViewRect.width = ui_design_width - ui.uiRect.x;

	// The content height used here is the one measured at the footer on the previous pass, so the
	// scroll extent follows any change in content one pass later.
	ui.scrollViewVector = GUI.BeginScrollView ( scrollViewRect, ui.scrollViewVector, ui.uiTotContentRect, "custscrollStyle", "custscrollStyle" );
	

	//---------------------------------
	// MENUS

	ui.tempsingle = DrawGameMenus(0);
	// ui.tempsingle carries the running vertical position: each draw helper here takes it and
	// returns the y below what it drew, and the stats list starts where the header ends.
	ui.tempsingle = DrawHorizDividingLine ( ui.tempsingle );


	//---------------------------------
	// HEADER
	
	int currteammenuindex = ui.dataTable[ displayTeamsIndex ].selectedRow;

	// The header shows the user's team when it is in this league; otherwise it falls back to the
	// teams slot's selected row.
	for ( int i = 0; i < ui.dataTable[ displayTeamsIndex ].numrows; i++ ) {
		if ( ui.dataTable[ displayTeamsIndex ].dataRow[ i ].intdata[ 0 ] == ui.userTeamID ) {
			currteammenuindex = i;
			break;
		}
	}	

	// The logo (textures[1]) is used when present; otherwise the flag at textures[0] is used and
	// drawflag is set, and both are passed to the header.
	int imageTexToUse = 0;
	if ( ui.dataTable[ displayTeamsIndex ].dataRow[ currteammenuindex ].textures[ 1 ] != null ) {
		imageTexToUse = 1;
	}

	bool drawflag = false;
	if ( imageTexToUse == 0 )
	{
		drawflag = true;
	}

	// The header gets the localised "League Leaders" title, the chosen team texture by reference,
	// and the season text built from ui.currSeasonNum.
	ui.tempsingle = DrawPageTitleHeader( 
		ui.tempsingle, 
		ref iconsTex[ 22 ],
		true,
		getLocalisedString("League Leaders"), 
		ref ui.dataTable[ displayTeamsIndex ].dataRow[ currteammenuindex ].textures[ imageTexToUse ], 
		false, 
		string.Empty, 
		getLocalisedString("Season") + " " + ui.currSeasonNum.ToString ( ),
		19,
		false,
		drawflag
	);
	// A dividing line and shine are drawn beneath the header before the list begins.
	ui.tempsingle = DrawHorizDividingLine ( ui.tempsingle );
	DrawMenuShine ( );
	

	//---------------------------------
	// STATS
	
	ui.temprect.y = ui.tempsingle;
	
	// Ten header bars for slots 6 to 15; the chain below sets i = k + 6 for every k, replacing the
	// default of 7.
	for ( int k = 0; k < 10; k++ ) {
		int i = 7;

		if ( k == 0 ) {
			i = 6;
		}
		if ( k == 1 ) {
			i = 7;
		}
		if ( k == 2 ) {
			i = 8;
		}
		if ( k == 3 ) {
			i = 9;
		}
		if ( k == 4 ) {
			i = 10;
		}
		if ( k == 5 ) {
			i = 11;
		}
		if ( k == 6 ) {
			i = 12;
		}
		if ( k == 7 ) {
			i = 13;
		}
		if ( k == 8 ) {
			i = 14;
		}
		if ( k == 9 ) {
			i = 15;
		}

		// Each header bar is 35 px tall and spans the UI width; the selected table's bar uses
		// genTex23 and the others genTex15.
		ui.temprect.height = 35.0f;
		ui.temprect.width = ui.uiRect.width;
		ui.temprect.x = ui.uiRect.x;
		if ( i != ui.statsLeadersSelectedTableIndex ) {
			GUI.DrawTexture( ui.temprect, genTex15 );
		} else {
			GUI.DrawTexture( ui.temprect, genTex23 );
		}
		// A 1 px red line sits on the bar's bottom edge, at y + 35 - 1.
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 1.0f;
		ui.temprect2.y = ui.temprect.y + ui.temprect.height - ui.temprect2.height;
		GUI.DrawTexture( ui.temprect2, redTex );
		ui.temprect2 = ui.temprect;
		ui.temprect2.height = 0.75f * ui.temprect2.height;
		ui.temprect2.width = ui.temprect2.height;
		ui.temprect2.x = ui.temprect2.x + 15.0f;
		ui.temprect2.y = ui.temprect2.y + 0.5f * ui.temprect.height - 0.5f * ui.temprect2.height;
		ui.temprect2 = ui.temprect;
		// The table name is drawn 90 px in from the left edge in a 300 px wide label, with a
		// different style for the selected table.
		ui.temprect2.x = ui.temprect2.x + 90.0f;
		ui.temprect2.width = 300.0f;
		if ( i != ui.statsLeadersSelectedTableIndex ) {
			GUI.Label( ui.temprect2, ui.dataTable[ i ].name, "customStyle6" );
		}else{
			GUI.Label( ui.temprect2, ui.dataTable[ i ].name, "customStyle34" );
		}

		// An invisible button covers the whole bar; since the selection test below runs after it,
		// a clicked table expands in the same pass.
		if ( GUI.Button ( ui.temprect, GUIContent.none, "customStyle4" ) ) {
			ui.statsLeadersSelectedTableIndex = i;
		}

		// The next element starts directly under the 35 px bar.
		ui.temprect.y = ui.temprect.y + ui.temprect.height;

		// Only the selected table draws its rows, so the list collapses to ten bars plus one
		// expanded table.
		if ( i == ui.statsLeadersSelectedTableIndex ) {			
			// Rows are 30 px tall and span the UI width, starting right under the bar.
			Rect reuseablerect2 = ui.temprect;
			reuseablerect2.width = ui.uiRect.width;
			reuseablerect2.height = 30.0f;
			reuseablerect2.x = ui.uiRect.x;

			for ( int j = 0; j < ui.dataTable[ i ].numrows; j++ ) {

				bool missingValue = false;
				float tocompensate=225.0f;

				// Rows alternate between genTex06 and genTex05 according to IsOdd(j).
				if ( IsOdd ( j ) ) {
					GUI.DrawTexture ( reuseablerect2, genTex06 );
				} else {
					GUI.DrawTexture ( reuseablerect2, genTex05 );
				}
				
				// The name column starts 37 px in and is 225 px wide.
				Rect reuseablerect = reuseablerect2;
				reuseablerect.x += 37.0f;
				reuseablerect.width = 225.0f;
				// Rows with zero or negative minutes draw no player; only the first such row at
				// index 0 shows "No data collected yet", so an empty table shows the message once.
				if ( ui.dataTable[ i ].dataRow[ j ].floatdata[ 1 ] <= 0.0f ) {
					if ( j == 0 ) {
						GUI.Label ( reuseablerect, getLocalisedString("No data collected yet"), "customStyle6" );
					}
				} else {

					bool displayvalue = true;
					// A value of zero or below is hidden as well, unless the table has
					// selectedRow2 set to 1, as the team of the week does.
					if ( ui.dataTable[ i ].dataRow[ j ].floatdata[ 0 ] <= 0.0f ) {
						displayvalue = false;
					}

					if ( ui.dataTable[ i ].selectedRow2 == 1 ) {
						displayvalue = true;
					}

					if ( displayvalue == true ) {
						// The name is first name and surname joined by a space; in the team of the
						// week the first name already carries the position prefix.
						GUI.Label ( reuseablerect, ui.dataTable[ i ].dataRow[ j ].stringdata[ 0 ] + " " + ui.dataTable[ i ].dataRow[ j ].stringdata[ 1 ], "customStyle6" );

						// With the row starting at x = 0, the name sits at 37, the value at 37 +
						// 225 + 100 = 362 with width 52, and the flag at 362 + 52 + 100 = 514.
						reuseablerect.x += reuseablerect.width + 100.0f;
						reuseablerect.width = 52.0f;
						// The value is formatted with the row's own format string from
						// stringdata[2], F1 or N0.
						GUI.Label ( reuseablerect, ui.dataTable[ i ].dataRow[ j ].floatdata[ 0 ].ToString ( ui.dataTable[ i ].dataRow[ j ].stringdata[ 2 ] ), "customStyle6" );

						reuseablerect.x += reuseablerect.width + 100.0f;
						// The flag square's side is _MIN_MARKET_VIEW_FACTOR times the 30 px row
						// height, centred vertically in the row.
						reuseablerect.width = _MIN_MARKET_VIEW_FACTOR * reuseablerect2.height;
						reuseablerect.height = reuseablerect.width;
						reuseablerect.y = reuseablerect2.y + 0.5f * reuseablerect2.height - 0.5f * reuseablerect.height;
					
						int teamstableindexhit = -1;

						// The row's teamid (intdata[1]) is looked up in the league's team rows;
						// teamstableindexhit stays -1 when the player's team is not in this
						// league.
						for ( int k8 = 0; k8 < ui.dataTable[ displayTeamsIndex ].numrows; k8++ ) {
							if ( ui.dataTable[ i ].dataRow[ j ].intdata[ 1 ] == ui.dataTable[ displayTeamsIndex ].dataRow[ k8 ].intdata[ 0 ] ) {
								teamstableindexhit = k8;
								break;
							}
						}

						// A logo, when loaded, is drawn in place of the flag; a player whose team
						// was not found gets no picture.
						if ( teamstableindexhit > -1 ) {
							imageTexToUse = 0;
							if ( ui.dataTable[ displayTeamsIndex ].dataRow[ teamstableindexhit ].textures[ 1 ] != null ) {
								imageTexToUse = 1;
							}

							// want this behind the border

							GUI.DrawTexture( reuseablerect, ui.dataTable[ displayTeamsIndex ].dataRow[ teamstableindexhit ].textures[ imageTexToUse ] );

							// flagBorderTex is drawn over flags only, not over logos.
							if (imageTexToUse == 0){
								GUI.DrawTexture( reuseablerect, flagBorderTex );
							}
						}

						// Players whose team is not among the league's teams are labelled with the
						// localised "Free Agent"; others get city and name joined by a space.
						string teamdesc2 = getLocalisedString("Free Agent");
						if ( teamstableindexhit > -1 ) {
							teamdesc2 = ui.dataTable[ displayTeamsIndex ].dataRow[ teamstableindexhit ].stringdata[ 0 ] + " " + ui.dataTable[ displayTeamsIndex ].dataRow[ teamstableindexhit ].stringdata[ 1 ];
						}
						// The team text starts _ABS_WEIGHT_TRAIN_EFFECT_RANGE past the flag, is
						// 125 px wide and takes the full row height again.
						reuseablerect.x += reuseablerect.width + _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
						reuseablerect.width = 125;
						reuseablerect.y = reuseablerect2.y;
						reuseablerect.height = reuseablerect2.height;
						GUI.Label ( reuseablerect, teamdesc2, "customStyle6" );
					}
				}

				// Every row, filled or not, ends with a 1 px red line on its bottom edge.
				reuseablerect = reuseablerect2;
				reuseablerect.height = 1.0f;
				reuseablerect.y = reuseablerect2.y + reuseablerect2.height - reuseablerect.height;
				GUI.DrawTexture ( reuseablerect, redTex );
				
				// The next row starts one row height below the current one.
				if ( missingValue == false ){
					reuseablerect2.y = reuseablerect2.y + reuseablerect2.height;			
				}else{
					reuseablerect2.y = reuseablerect2.y + reuseablerect2.height + tocompensate;
				}
			}

			// The next header bar is placed directly below the last row of the expanded table.
			ui.temprect.y = reuseablerect2.y;
		}
	}


	//---------------------------------
	// FOOTER

	ui.uiTotContentRect.height = ui.temprect.y;
	// The content height is set from where the list ended, then DrawFooter draws below it and
	// returns the final height used by the next pass's scroll view.
	ui.uiTotContentRect.height = DrawFooter ( ui.uiTotContentRect.height );
	// The footer shine is drawn 72.75 px above the final content height.
	DrawFooterShine ( ui.uiTotContentRect.height - 72.75f );

	// The scroll view is closed before the popup logic so nothing below is drawn inside it.
	GUI.EndScrollView ();
	

	//---------------------------------
	// CUSTOM POPUPS
	
	if ( ( ui.currState != ui.requestedState ) || ( ui.inGameCustPopUpRequested == true ) ) {
		// Acts only while no popup dialogue is open, so a state change or popup requested while
		// one is showing waits until it closes.
		if ( ui.popupDialogueEnabled == false ) {
			// Adopting the requested state and setting initialiseState means the next pass of that
			// state starts with initialiseState true, which is what triggers a load like the one
			// at the top of this method.
			ui.currState = ui.requestedState;
			ui.initialiseState = true;

			// A custom popup request is consumed here: the flag is cleared so the popup opens only
			// once.
			if ( ui.inGameCustPopUpRequested == true) {
				ui.inGameCustPopUpRequested = false;

				// The popup is enabled with ui.popupID 37 and initialisePopUp set, so its own
				// setup runs on its first pass.
				ui.popupDialogueEnabled = true;
				ui.initialisePopUp = true;
				ui.popupID = 37;

				// The count-up timer restarts at 0 when the popup opens.
				ui.uiCountUpTimer = 0;

				// initialiseState is cleared again, so no state load runs on the next pass even
				// though currState was just assigned.
				ui.initialiseState = false;
			}
			
		}
	}
}

}

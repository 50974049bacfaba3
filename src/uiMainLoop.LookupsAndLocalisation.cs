public partial class uiMainLoop : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Finds the match a team plays in a given season and round, home or away. Only the first
    /// returned row is read, so if more than one match fits, the database's row order decides. With
    /// no row, or a blank value, the result stays -1.
    /// </summary>
    private int getMatchIDFromTeamIDSeasonAndRound(int teamid, int season, int round) {
        string query;
        System.Collections.ArrayList result, row;
        int matchid = -1;
        query = "SELECT matchID FROM matchschedule WHERE (hometeamID = " + teamid.ToString() + " OR awayteamID = " + teamid.ToString() + ") AND seasonnum = " + season.ToString() + " AND roundnum = " + round.ToString() + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            // The blank check keeps Convert.ToInt32 from running on an empty string, which would
            // throw a FormatException; the same guard appears in the lookups below.
            if (row[0].ToString() != string.Empty) {
                matchid =  System.Convert.ToInt32(row[0].ToString());
            }
        }
        return matchid;
    }
    /// <summary>
    /// A missing player and a blank injurytype both return 0, so 0 also stands for "no data".
    /// </summary>
    private int get_player_injurytype(int playerid) {
        string query;
        System.Collections.ArrayList result, row;
        int injurytype = 0;
        query = "SELECT injurytype FROM players WHERE playerid = " + playerid.ToString() + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                injurytype = System.Convert.ToInt32(row[0].ToString());
            }
        }
        return injurytype;
    }
    /// <summary>
    /// Returns an empty string when the player or the stored file name is missing, so callers have
    /// to treat empty as "no image".
    /// </summary>
    private string get_player_image_file_name(int playerid) {
        string query;
        System.Collections.ArrayList result, row;
        string playerImageFilename = string.Empty;
        query = "SELECT player_image_file FROM players WHERE playerid = " + playerid.ToString() + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                playerImageFilename = row[0].ToString();
            }
        }
        return playerImageFilename;
    }
    private void setLanguage(string language) {
        // Both fields are replaced before either file is read. If a read throws, lastSetLanguage
        // already names the new language while the dictionary stays empty, and every lookup then
        // falls back to its input text.
        this.ui.lastSetLanguage = language;
        this.ui.localisationDictionary = new System.Collections.Generic.Dictionary<string, string>();
        string baseLocalisationFilepath = UnityEngine.Application.dataPath + "/../";
        baseLocalisationFilepath += "/custdata/localisation_english.txt";
        string overwriteLocalisationFilepath = UnityEngine.Application.dataPath + "/../";
        overwriteLocalisationFilepath = overwriteLocalisationFilepath + "/custdata/localisation_" + language + ".txt";
        // The English file supplies the keys and the language file the values, matched purely by
        // line position. ReadAllLines throws if either file is missing, and nothing here catches
        // that.
        string[] baseStrings = System.IO.File.ReadAllLines(baseLocalisationFilepath);
        string[] overwriteStrings = System.IO.File.ReadAllLines(overwriteLocalisationFilepath);
        for (int stringToLocalise = 0; stringToLocalise < baseStrings.Length; stringToLocalise++) {
            if (stringToLocalise < overwriteStrings.Length) {
                if (baseStrings[stringToLocalise].Trim() != string.Empty) {
                    // Dictionary.Add throws on a repeated key, so each non-blank English line must
                    // be unique after trimming. Calling this with "english" maps every line to
                    // itself.
                    this.ui.localisationDictionary.Add(baseStrings[stringToLocalise].Trim(), overwriteStrings[stringToLocalise].Trim());
                }
            }
        }
    }
    /// <summary>
    /// Returns the text unchanged when it has no entry, so untranslated strings still display. The
    /// key must match the trimmed English line exactly, including case.
    /// </summary>
    private string getLocalisedString(string stringToLocalise) {
        string localisedString = stringToLocalise;
        if (this.ui.localisationDictionary.ContainsKey(stringToLocalise)) {
            localisedString = this.ui.localisationDictionary[stringToLocalise];
        }
        return localisedString;
    }
    public void saveDebugLocalisationList() {
    }
    /// <summary>
    /// Returns an empty string when the team row or its team_logo_file value is missing.
    /// </summary>
    private string getTeamLogoFile(int teamid) {
        string logofile = string.Empty;
        string query;
        System.Collections.ArrayList result, row;
        query = "SELECT team_logo_file FROM teams WHERE teamid = " + teamid.ToString() + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                logofile = row[0].ToString();
            }
        }
        return logofile;
    }
    /// <summary>
    /// Works in two steps, match to league and then league to logo file, with each step keeping its
    /// default when nothing is found.
    /// </summary>
    private string determinLeaguelogostring(int matchid) {
        string query;
        System.Collections.ArrayList result, row;
        string leaguelogostring = string.Empty;
        int leagueID = 0;
        query = "SELECT leagueID FROM matchschedule WHERE matchID = " + matchid.ToString() + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                leagueID = System.Convert.ToInt32(row[0].ToString());
            }
        }
        // If the match was not found, leagueID is still 0 and this query looks up league 0. The
        // result is then whatever that row holds, or empty if there is no such row.
        query = "SELECT league_logo_file FROM leaguedetials WHERE leagueID = " + leagueID.ToString() + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                leaguelogostring = row[0].ToString();
            }
        }
        return leaguelogostring;
    }

	/// <summary>
	/// Decides all moves first and applies them afterwards. For each league with promotion, teams
	/// from its grand final move up, and the same number of bottom-ranked teams from the target
	/// league move down. Each promoted team swaps league, conference and division with the
	/// relegated team at the same list index.
	/// </summary>
	private void carryOutPromotionRelegation()
	{
		string query;
		System.Collections.ArrayList result, row, leagueResult, leagueRow;
        
        System.Collections.Generic.List<int> teamsPromotingTeamIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsPromotingNEWTeamLeagueIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsPromotingNEWTeamConferenceIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsPromotingNEWTeamDivisionIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsRelegatingTeamIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsRelegatingNEWTeamLeagueIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsRelegatingNEWTeamConferenceIDList = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> teamsRelegatingNEWTeamDivisionIDList = new System.Collections.Generic.List<int>();
		// Every league is read; leagues whose num_teams_to_promote is 0 or less are passed over
		// inside the loop.
		query = "SELECT leagueID, promotes_to_leagueID, num_teams_to_promote FROM leaguedetials;";
        leagueResult = new System.Collections.ArrayList();
        leagueResult = ui.db.BasicQueryReturnArrayList(query);
        // go through each league and work out what teams should get promoted/relegated
        if (leagueResult.Count > 0)
        {
            for(int i = 0;i < leagueResult.Count;i++)
            {
                leagueRow = new System.Collections.ArrayList();
                leagueRow = (System.Collections.ArrayList) leagueResult[i];
                int leagueID = System.Convert.ToInt32(leagueRow[0].ToString());
                int promotes_to_leagueID = System.Convert.ToInt32(leagueRow[1].ToString());
                int num_teams_to_promote = System.Convert.ToInt32(leagueRow[2].ToString());
                if(num_teams_to_promote > 0)
                {
                    // No more than two teams move per league, because only the two grand-final
                    // teams can be promoted; a stored value of 5 behaves like 2.
                    if(num_teams_to_promote > 2) { num_teams_to_promote = 2; }
                    // Uses the played matchtype 3 match of the league's current season, which is
                    // the grand final by this method's own comment. If that final has not been
                    // played yet, this league promotes and relegates nobody, since the relegation
                    // query below runs only inside this branch.
                    query = "SELECT hometeamID, awayteamID, hometeam_score, awayteam_score, winnerifdrawid FROM matchschedule WHERE leagueID = " + leagueID.ToString() + " AND seasonnum = " + getCurrentSeasonOfLeague(leagueID) + " AND played = 1 AND matchtype = 3 LIMIT 1;";
                    result = new System.Collections.ArrayList();
                    result = ui.db.BasicQueryReturnArrayList(query);
                    if (result.Count > 0)
                    {
                        row = new System.Collections.ArrayList();
                        row = (System.Collections.ArrayList) result[0];
                        // add the 1st and 2nd team in the grand final
                        int homeTeamID = System.Convert.ToInt32(row[0].ToString());
                        int awayTeamID = System.Convert.ToInt32(row[1].ToString());
                        int homeTeamScore = System.Convert.ToInt32(row[2].ToString());
                        int awayTeamScore = System.Convert.ToInt32(row[3].ToString());
                        int winnerIfDrawTeamID = System.Convert.ToInt32(row[4].ToString());
                        // With two places, both finalists go up whatever the score, home team
                        // first.
                        if(num_teams_to_promote == 2)
                        {
                            teamsPromotingTeamIDList.Add(homeTeamID);
                            teamsPromotingNEWTeamLeagueIDList.Add(getTeamLeagueID(homeTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            teamsPromotingNEWTeamConferenceIDList.Add(getTeamConferenceID(homeTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            teamsPromotingNEWTeamDivisionIDList.Add(getTeamDivisionID(homeTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            teamsPromotingTeamIDList.Add(awayTeamID);
                            teamsPromotingNEWTeamLeagueIDList.Add(getTeamLeagueID(awayTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            teamsPromotingNEWTeamConferenceIDList.Add(getTeamConferenceID(awayTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            teamsPromotingNEWTeamDivisionIDList.Add(getTeamDivisionID(awayTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                        }
                        // With one place, the home team goes up unless the away team scored more,
                        // or the scores are level and winnerifdrawid names the away team. For
                        // example, at 20 to 20 with winnerifdrawid equal to the away id, the away
                        // team is promoted.
                        if(num_teams_to_promote == 1)
                        {
                            bool addHomeTeam = true;
                            if(awayTeamScore > homeTeamScore) { addHomeTeam = false; }
                            if(awayTeamScore == homeTeamScore && winnerIfDrawTeamID == awayTeamID) { addHomeTeam = false; }
                            if(addHomeTeam == true)
                            {
                                teamsPromotingTeamIDList.Add(homeTeamID);
                                teamsPromotingNEWTeamLeagueIDList.Add(getTeamLeagueID(homeTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                                teamsPromotingNEWTeamConferenceIDList.Add(getTeamConferenceID(homeTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                                teamsPromotingNEWTeamDivisionIDList.Add(getTeamDivisionID(homeTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            }
                            else
                            {
                                teamsPromotingTeamIDList.Add(awayTeamID);
                                teamsPromotingNEWTeamLeagueIDList.Add(getTeamLeagueID(awayTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                                teamsPromotingNEWTeamConferenceIDList.Add(getTeamConferenceID(awayTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                                teamsPromotingNEWTeamDivisionIDList.Add(getTeamDivisionID(awayTeamID)); // do not modify this now - the modification is carried out after all lists are filled
                            }
                        }
                        // Ranks the target league by competition points, then wins, then points
                        // difference, then bonus points, then teamid ascending. This puts the
                        // weakest team last.
                        query = "SELECT teamid FROM teams WHERE leagueID = " + promotes_to_leagueID.ToString() + " ORDER BY rd_rbn_comppts DESC, rd_rbn_wins DESC, rd_rbn_ptsfor - rd_rbn_ptsagainst DESC, rd_rbn_bonuspts DESC, teamid;";
                        result = new System.Collections.ArrayList();
                        result = ui.db.BasicQueryReturnArrayList(query);
                        if (result.Count > 0)
                        {
                            for(int j = 0;j < result.Count;j++)
                            {
                                row = new System.Collections.ArrayList();
                                row = (System.Collections.ArrayList) result[j];
                                int teamID = System.Convert.ToInt32(row[0].ToString());
                                // Takes the last num_teams_to_promote rows. For example, with 10
                                // teams and 2 places, j = 8 (10 - 8 = 2) and j = 9 (10 - 9 = 1)
                                // are added, weaker team last. Promoting and relegating lists
                                // therefore grow by the same count per league as long as the
                                // target league has at least that many teams.
                                if ((result.Count - j) <= num_teams_to_promote)
                                {
                                    teamsRelegatingTeamIDList.Add(teamID);
                                    teamsRelegatingNEWTeamLeagueIDList.Add(getTeamLeagueID(teamID)); // do not modify this now - the modification is carried out after all lists are filled
                                    teamsRelegatingNEWTeamConferenceIDList.Add(getTeamConferenceID(teamID)); // do not modify this now - the modification is carried out after all lists are filled
                                    teamsRelegatingNEWTeamDivisionIDList.Add(getTeamDivisionID(teamID)); // do not modify this now - the modification is carried out after all lists are filled
                                }
                            }
                        }
                    }
                }
            }
        }
        // now actually carry out the promotion/relegation
        for(int i = 0;i < teamsPromotingTeamIDList.Count;i++)
        {
            // The promoted team takes the relegated team's recorded league, conference and
            // division, and the next update does the reverse. Both sets were recorded before any
            // update ran, so the first update does not change what the second one writes.
            query = "UPDATE teams SET leagueID = " + teamsRelegatingNEWTeamLeagueIDList[i].ToString() + ", conferenceID = " + teamsRelegatingNEWTeamConferenceIDList[i].ToString() + ", divisionID = " + teamsRelegatingNEWTeamDivisionIDList[i].ToString() + " WHERE teamid = " + teamsPromotingTeamIDList[i].ToString() + ";";
            row = new System.Collections.ArrayList();
            row = ui.db.BasicQueryReturnArrayList(query);
            query = "UPDATE teams SET leagueID = " + teamsPromotingNEWTeamLeagueIDList[i].ToString() + ", conferenceID = " + teamsPromotingNEWTeamConferenceIDList[i].ToString() + ", divisionID = " + teamsPromotingNEWTeamDivisionIDList[i].ToString() + " WHERE teamid = " + teamsRelegatingTeamIDList[i].ToString() + ";";
            row = new System.Collections.ArrayList();
            row = ui.db.BasicQueryReturnArrayList(query);
            // if the user coaches one of these teams, add a message and bonus/reward
            if(ui.userTeamID == teamsPromotingTeamIDList[i])
            {
                // Only the user's team gets an inbox message. Promotion also books a 500000
                // transaction, dated by the season and round of the league held in
                // ui.userLeagueID; relegation costs nothing here.
                string messagesubject = "Promotion";
                string messagetext = "Hi Coach,\n\nCongratulations on earning promotion.\n\nWe know a lot of hard work has been put in to achieve this goal. There is a great feeling around the club that we can continue to push on to further glory.\n\nGood luck for the season ahead.\n\nRegards,\n\nThe Board";
                insertInboxMessage(messagesubject, messagetext);
                insertFinancialTransaction(ui.userTeamID, getCurrentSeasonOfLeague(ui.userLeagueID), getCurrentRoundOfLeague(ui.userLeagueID), "Promotion bonus", "Promotion bonus", 500000f);
            }
            if(ui.userTeamID == teamsRelegatingTeamIDList[i])
            {
                string messagesubject = "Relegation";
                string messagetext = "Hi Coach,\n\nEveryone at the club is very dissapointed with our recent relegation, as I am sure you are.\n\nLets put this behind us and get this club back to former glory.\n\nGood luck for the season ahead.\n\nRegards,\n\nThe Board";
                insertInboxMessage(messagesubject, messagetext);
            }
        }
    }
    
    /// <summary>
    /// Returns the earliest start_week over all leagues, or 1 when the table is empty or the value
    /// is blank.
    /// </summary>
    private int getFirstLeagueStartWeek()
	{
		string query;
		System.Collections.ArrayList result, row;
		int startweek = 1;
		query = "SELECT start_week FROM leaguedetials ORDER BY start_week ASC LIMIT 1;";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0)
        {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                startweek = System.Convert.ToInt32(row[0].ToString());
            }
        }
        return startweek;  
    }
    
    /// <summary>
    /// A league counts as active only between its start week and its grand final. Both checks run
    /// every time, even when the first has already returned false.
    /// </summary>
    private bool isLeagueActive(int leagueID)
    {
        bool active = true;
        // if start week of the league is ahead of the current week, it is not active
        if (getCurrentWeekOfFranchise() < getStartWeekOfLeague(leagueID))
        {
            active = false;
        }
        // if the league's grand final has been played in the current season, it is not active
        string query;
        // Any played matchtype 3 match in the league's current season makes the league inactive
        // until seasonnum moves on.
        query = "SELECT matchID FROM matchschedule WHERE matchtype = 3 AND played = 1 AND leagueID = " + leagueID.ToString() + " AND seasonnum = " + getCurrentSeasonOfLeague(leagueID).ToString() + ";";
        System.Collections.ArrayList result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0)
        {
            active = false;
        }
        return active;
    }
    
    /// <summary>
    /// Reads only the first row of franchisedetials; with no row or a blank value the week is 1.
    /// </summary>
    private int getCurrentWeekOfFranchise()
	{
		string query;
		System.Collections.ArrayList result, row;
		int currentWeek = 1;
		query = "SELECT currentweek FROM franchisedetials;";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0)
        {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                currentWeek = System.Convert.ToInt32(row[0].ToString());
            }
        }
        return currentWeek;
    }

    /// <summary>
    /// playerid is an int, so concatenating it directly gives the same digits as ToString(); this
    /// holds for the name lookups below as well.
    /// </summary>
    private string get_player_firstname(int playerid) {
        string query;
        System.Collections.ArrayList result, row;
        string firstname = string.Empty;
        query = "SELECT firstname FROM players WHERE playerid = " + playerid + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                firstname = row[0].ToString();
            }
        }
        return firstname;
    }
    private string get_player_surname(int playerid) {
        string query;
        System.Collections.ArrayList result, row;
        string surname = string.Empty;
        query = "SELECT surname FROM players WHERE playerid = " + playerid + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                surname = row[0].ToString();
            }
        }
        return surname;
    }
    private string getTeamCity(int teamid) {
        string query;
        System.Collections.ArrayList result, row;
        string teamCity = string.Empty;
        query = "SELECT teamcity FROM teams WHERE teamid = " + teamid + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                teamCity = row[0].ToString();
            }
        }
        return teamCity;
    }
    
    private string getTeamName(int teamid) {
        string query;
        System.Collections.ArrayList result, row;
        string teamName = string.Empty;
        query = "SELECT teamname FROM teams WHERE teamid = " + teamid + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                teamName = row[0].ToString();
            }
        }
        return teamName;
    }
    
    /// <summary>
    /// Same lookup as getTeamCity, read from trainingteams instead of teams, so the same teamid can
    /// give a different city here.
    /// </summary>
    private string getTrainingTeamCity(int teamid) {
        string query;
        System.Collections.ArrayList result, row;
        string teamCity = string.Empty;
        query = "SELECT teamcity FROM trainingteams WHERE teamid = " + teamid + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                teamCity = row[0].ToString();
            }
        }
        return teamCity;
    }
    
    private string getTrainingTeamName(int teamid) {
        string query;
        System.Collections.ArrayList result, row;
        string teamName = string.Empty;
        query = "SELECT teamname FROM trainingteams WHERE teamid = " + teamid + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                teamName = row[0].ToString();
            }
        }
        return teamName;
    }
    
    /// <summary>
    /// The local is named currentWeek but holds the league's start week; it defaults to 1 when the
    /// league is missing.
    /// </summary>
    private int getStartWeekOfLeague(int leagueID) {
        string query;
        System.Collections.ArrayList result, row;
        int currentWeek = 1;
        query = "SELECT start_week FROM leaguedetials WHERE leagueID = " + leagueID + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                currentWeek = System.Convert.ToInt32(row[0].ToString());
            }
        }
        return currentWeek;
    }
    
    private int getOffseasonWeeksOfLeague(int leagueID) {
        int offSeasonweeks = 30;
        // Subtracts the weeks elapsed since the league started from 52. For example, at franchise
        // week 40 with start week 10, 52 - 30 = 22. The result goes negative once more than 52
        // weeks have passed.
        offSeasonweeks = (52 - ( getCurrentWeekOfFranchise() - getStartWeekOfLeague(leagueID)));
        return offSeasonweeks;
    }
    /// <summary>
    /// Defaults to round 1 when the league row or value is missing; getCurrentSeasonOfLeague below
    /// does the same for the season.
    /// </summary>
    private int getCurrentRoundOfLeague(int leagueID) {
        string query;
        System.Collections.ArrayList result, row;
        int currentRound = 1;
        query = "SELECT roundnum FROM leaguedetials WHERE leagueID = " + leagueID + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                currentRound = System.Convert.ToInt32(row[0].ToString());
            }
        }
        return currentRound;
    }
    
    private int getCurrentSeasonOfLeague(int leagueID) {
        string query;
        System.Collections.ArrayList result, row;
        int currentSeason = 1;
        query = "SELECT seasonnum FROM leaguedetials WHERE leagueID = " + leagueID + ";";
        result = new System.Collections.ArrayList();
        result = ui.db.BasicQueryReturnArrayList(query);
        if (result.Count > 0) {
            row = new System.Collections.ArrayList();
            row = (System.Collections.ArrayList) result[0];
            if (row[0].ToString() != string.Empty) {
                currentSeason = System.Convert.ToInt32(row[0].ToString());
            }
        }
        return currentSeason;
    }
    
    /// <summary>
    /// Sends each unsubmitted wager as an INSERT to the general query script, one request at a
    /// time, trying each wager up to three times. When all succeed the slip is emptied and the
    /// submitted list is fetched. On the first wager that still fails, later wagers are not sent,
    /// those already sent are removed, and the status becomes "error".
    /// </summary>
    private System.Collections.IEnumerator COROUTINEsubmitUnsubmittedWagers()
    {
        ui.submittedWagersStatusString = "processing";
        bool generalQueryError = false;
        int numGenQueryAttempts = 3;
        int numWagersDone = 0;
        string phpScriptURL = string.Empty;
        string generalqueryscript = string.Empty;
		string query = "SELECT generalqueryscript FROM franchisedetials;";
		System.Collections.ArrayList result = new System.Collections.ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);
		if (result.Count > 0)
		{
			// When franchisedetials has several rows, the last row's script URL wins.
			for(int i = 0;i < result.Count;i++)
			{
				System.Collections.ArrayList row = new System.Collections.ArrayList();
				row = (System.Collections.ArrayList) result[i];
		        generalqueryscript = row[0].ToString();
			}
		}
		// The GC.Collect and yield pairs here and below spread the work over frames so the
		// interface keeps updating while wagers are sent.
		System.GC.Collect();
		yield return null;
		for(int i = 0;i < ui.unsubmittedWagersTable.numWagers;i++)
		{
		    // Once one wager has failed, the rest are skipped. A wager of zero or fewer dollars is
		    // never sent, but it is still counted as done below and leaves the slip with the
		    // others.
		    if (generalQueryError == false && ui.unsubmittedWagersTable.wagers[i].wageredDollars > 0.0f)
			{
		        for (int x = 0;x < numGenQueryAttempts;x++)
				{
                    // Cleared at the start of each attempt, so only the last of the three attempts
                    // decides whether the wager failed.
                    generalQueryError = false;
                    // make the call to general db call
                    phpScriptURL = generalqueryscript;
                    UnityEngine.WWWForm postForm = new UnityEngine.WWWForm();
					// An INSERT returns no columns, so the list holds one empty entry and
					// selectString comes out empty.
					string[] selectColumns = new string[] {""};
                    string selectString = string.Empty;
                    for(int y = 0;y < selectColumns.Length;y++)
                    {
                        if(y == (selectColumns.Length - 1))
                        {
                            selectString = selectString + selectColumns[y];
                        }
                        else
                        {
                            selectString = selectString + selectColumns[y] + ",";
                        }
                    }
                    // Doubling single quotes keeps them inside the SQL string literal, so O'Neil
                    // is sent as O''Neil. A null value concatenates as nothing, which gives ''.
                    string wagerType = ui.unsubmittedWagersTable.wagers[i].wagerType == null ? null : ui.unsubmittedWagersTable.wagers[i].wagerType.Replace("'", "''");
                    string wagerDisplayString = ui.unsubmittedWagersTable.wagers[i].wagerDisplayString == null ? null : ui.unsubmittedWagersTable.wagers[i].wagerDisplayString.Replace("'", "''");
                    // Floats use the invariant culture so the decimal mark is always a point: 12.5
                    // stays "12.5" and not "12,5" under a comma locale, which would add an extra
                    // value to the VALUES list.
                    query = "INSERT INTO submittedwagers (coachid, gameid, matchid, seasonnum, roundnum, wagerType, wageredOnPlayerid, wageredOnTeamid, wageredOnAdditionalInt, wagerOnAdditionalFloat, wageredDollars, wageredPriceOffered, wagerStatus, wagerDisplayString) VALUES (" + ui.unsubmittedWagersTable.wagers[i].coachid.ToString() + "," + ui.unsubmittedWagersTable.wagers[i].gameid.ToString()  + "," + ui.unsubmittedWagersTable.wagers[i].matchid.ToString()  + "," + ui.unsubmittedWagersTable.wagers[i].seasonnum.ToString()  + "," + ui.unsubmittedWagersTable.wagers[i].roundnum.ToString()  + ",'" + wagerType + "'," + ui.unsubmittedWagersTable.wagers[i].wageredOnPlayerid.ToString()  + "," + ui.unsubmittedWagersTable.wagers[i].wageredOnTeamid.ToString()  + "," + ui.unsubmittedWagersTable.wagers[i].wageredOnAdditionalInt.ToString()  + "," + ui.unsubmittedWagersTable.wagers[i].wagerOnAdditionalFloat.ToString(System.Globalization.CultureInfo.InvariantCulture)  + "," + ui.unsubmittedWagersTable.wagers[i].wageredDollars.ToString(System.Globalization.CultureInfo.InvariantCulture)  + "," + ui.unsubmittedWagersTable.wagers[i].wageredPriceOffered.ToString(System.Globalization.CultureInfo.InvariantCulture)  + "," + ui.unsubmittedWagersTable.wagers[i].wagerStatus.ToString()  + ",'" + wagerDisplayString + "');";
                    postForm.AddField("query", query);
                    // The hash is computed over the exact query text posted in the "query" field,
                    // so changing the query after this line would make the two fields disagree.
                    postForm.AddField("saltedhashedquery", Md5Sum (query + _LIVE_GAME_SALT));
                    postForm.AddField("selectcolumns", selectString);
                    UnityEngine.WWW getresults = new UnityEngine.WWW(phpScriptURL,postForm);
                    // Yielding the WWW object suspends the coroutine until the request finishes.
                    yield return getresults;
                    System.Collections.ArrayList liveResult = new System.Collections.ArrayList();
                    // Success depends only on the transport error being null. A reply without
                    // ";;;" still counts as success and is not parsed.
                    if (getresults.error == null)
                    {
                        string returnedstring = getresults.text;
                        if(returnedstring.Contains(";;;"))
                        {
                        string [] stringSeparators = new string[] {";;;"};
                        string[] results = returnedstring.Split(stringSeparators, System.StringSplitOptions.None);
                        int totalPiecesOfData = 0;
                        int totRows = 1;
                        // Counts the data pieces before the "##totresults##" marker and reads the
                        // piece after the marker as the row count.
                        for(int y = 0;y < results.Length;y++)
                        {
                            if(results[y] != "##totresults##")
                            {
                                totalPiecesOfData = totalPiecesOfData + 1;
                            }
                            else
                            {
                                totRows = System.Convert.ToInt32(results[y+1]);
                                break;
                            }
                        }
                        int dataPiecesPerRow = 1;
                        if(totRows > 0)
                        {
                            // Splits the pieces evenly into rows. For example, 6 pieces and 2 rows
                            // give 3 per row. With a row count of 0, each piece becomes its own
                            // row.
                            dataPiecesPerRow = totalPiecesOfData/totRows;
                        }
                        int currRowIndex = 0;
                        int dataAssignedThisRow = 0;
                        System.Collections.ArrayList currRow = new System.Collections.ArrayList();
                        for(int y = 0;y < results.Length; y++)
                        {
                            if (y == 0)
                            {
                                // Only the first piece has its newlines removed, since that is
                                // where the reply text begins.
                                results[y] = results[y].Replace ("\n", string.Empty);
                            }
                            if(results[y] != "##totresults##")
                            {
                                currRow.Add(results[y]);
                                dataAssignedThisRow = dataAssignedThisRow + 1;
                                if(dataAssignedThisRow >= dataPiecesPerRow)
                                {
                                    dataAssignedThisRow = 0;
                                    liveResult.Add(currRow);
                                    currRow = new System.Collections.ArrayList();
                                    currRowIndex++;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        }
                    }
                    else
                    {
                        // A failed attempt falls through to the GC and yield below and is tried
                        // again, until numGenQueryAttempts is used up.
                        generalQueryError = true;
                    }
                    // The first successful attempt ends the retry loop, so a wager is posted at
                    // most once after a success.
                    if (generalQueryError == false)
                    {
                        break;
                    }
			        System.GC.Collect();
                    yield return null;
                }
                System.GC.Collect();
                yield return null;
            }
            if (generalQueryError == false)
            {
                // Records how many slots, counted from the front, are finished. For example, if
                // wager index 2 fails, this stays 2 from the last success.
                numWagersDone = i + 1;
            }
            System.GC.Collect();
            yield return null;
        }
        if (generalQueryError == false)
        {
					// Only the count is reset, so the old slot contents remain but sit beyond
					// numWagers.
					ui.unsubmittedWagersTable.numWagers = 0;
                    StartCoroutine(COROUTINEgetSubmittedWagers());
        }
        else
        {
            // the wagers already sent leave the slip, so a retry sends only the failed one and the rest
            System.Array.Copy(ui.unsubmittedWagersTable.wagers, numWagersDone, ui.unsubmittedWagersTable.wagers, 0, ui.unsubmittedWagersTable.numWagers - numWagersDone);
            // Continuing the example with 5 wagers and a failure at index 2: slots 2 to 4 move to
            // 0 to 2 and numWagers becomes 3, with the failed wager first.
            ui.unsubmittedWagersTable.numWagers = ui.unsubmittedWagersTable.numWagers - numWagersDone;
            ui.submittedWagersStatusString = "error";
        }
    }
}

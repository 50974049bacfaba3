/*
 * Fills the home screen's scroll lists (injured players, tournament and own-team top players, pool
 * standings) from the shared ui player and data tables, and turns menu button clicks into a
 * requested UI state. Each list method first hides its numbered panels, then fills and shows one
 * panel per data row. It stops early when the scene runs out of panels. Team logos come from the
 * "teamdetials" data table, matched on its first int column. Button handlers only set
 * ui.requestedState, except play-match, which first checks the database for an unplayed fixture
 * and otherwise opens a popup.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;


public partial class uiMainLoop : MonoBehaviour {

	//************* CONSTANTS **************


	///////////////////////////////////////////////////////////////////////////
	// public variables visibile in the Inspector:
	///////////////////////////////////////////////////////////////////////////
	
	public void populateSquadHealthInjuryList()
	{
		// The injury list always reads player table 0, while the top-player lists read tables
		// offset by the dropdown index.
		int playerTableID = 0;
		// clear old panels first:
		for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++)
        {
			// Panels are numbered from 1, so loop index i maps to Panel(i+1). GameObject.Find
			// returns only active objects, so this loop ends at the first panel that is absent or
			// already inactive, or after _MIN_TOT_FREE_AGENTS panels.
			string panelStr = "UI/Canvas1/HomePanelRWC95/InjuredPlayersPanel/Scroll View/Viewport/Content/Panel"+(i+1).ToString();
			GameObject panel = GameObject.Find(panelStr);
			if(panel != null)
				panel.SetActive(false);
			else
				break; //we have cleared all our inactive player panels
		}
		
		//repopulate player rows:
		for (int i = 0; i < ui.playerTable[playerTableID].numPlayers; i++)
		{
			// The fill loop uses the same naming. It breaks when a panel is not found, so players
			// beyond the available panels are not shown.
			string panelStr = "UI/Canvas1/HomePanelRWC95/InjuredPlayersPanel/Scroll View/Viewport/Content/Panel"+(i+1).ToString();
			GameObject panel = GameObject.Find(panelStr);
			if(panel != null) 
			{
				//set our panel text visibile, and set its text values
				GameObject.Find(panelStr+"/AvatarImage").GetComponent<Image>().sprite = Sprite.Create(ui.playerTable[playerTableID].players[i].player_avatar, new Rect(0, 0, ui.playerTable[playerTableID].players[i].player_avatar.width, ui.playerTable[playerTableID].players[i].player_avatar.height), new Vector2(0.5f, 0.5f));
				// The first and last names are joined with one space.
				GameObject.Find(panelStr+"/PlayerNameText").GetComponent<Text>().text = ui.playerTable[playerTableID].players[i].firstname + " " + ui.playerTable[playerTableID].players[i].lastname;
				
				// prefposID is first mapped to a fixed key, then passed through localisation, so
				// the shown position follows the current language.
				string posStr = getLocalisedString(getHardCodedPrefPosString(ui.playerTable[playerTableID].players[i].prefposID));
				GameObject.Find(panelStr+"/PrefPosText").GetComponent<Text>().text = posStr;
				
				//injurytype 0=none
				string injuryStr = getLocalisedString("Healthy");
				// Only injurytype 1, 2 and 3 change the text, to 90%, 85% and 75% capacity. For
				// example, type 2 gives "Niggling injury:\nPerformance capacity 85%" in localised
				// words. Any other positive type keeps the "Healthy" text set above.
				if(ui.playerTable[playerTableID].players[i].injurytype>0)
				{
					if(ui.playerTable[playerTableID].players[i].injurytype==1)
					{
						injuryStr = getLocalisedString("Niggling injury")+":\n"+getLocalisedString("Performance capacity")+" 90%";
					}
					if(ui.playerTable[playerTableID].players[i].injurytype==2)
					{
						injuryStr = getLocalisedString("Niggling injury")+":\n"+getLocalisedString("Performance capacity")+" 85%";
					}
					if(ui.playerTable[playerTableID].players[i].injurytype==3)
					{
						injuryStr = getLocalisedString("Niggling injury")+":\n"+getLocalisedString("Performance capacity")+" 75%";
					}
				}
				GameObject.Find(panelStr+"/InjuryTypeText").GetComponent<Text>().text = injuryStr;
				
				// Reset so that healthy players get an empty duration line rather than the injury
				// text from above.
				injuryStr = string.Empty;
				//injuryweeksremaining
				if(ui.playerTable[playerTableID].players[i].injurytype>0)
				{
					// For example, with 3 weeks remaining this reads "Rest required for full
					// recovery:\n3 game(s)", in localised words.
					injuryStr = getLocalisedString("Rest required for full recovery")+":\n"+ui.playerTable[playerTableID].players[i].injuryweeksremaining.ToString()+" "+getLocalisedString("game(s)");
				}
				GameObject.Find(panelStr+"/InjuryDurationText").GetComponent<Text>().text = injuryStr;
				
				//injurytype 0=none, otherwise set our image visible to true
				if(ui.playerTable[playerTableID].players[i].injurytype>0) 
				{
					// The injury icon is set in both branches because the same panels are reused
					// on each call and may still show the previous player's state.
					GameObject.Find(panelStr+"/AvatarImage/InjuryImage").SetActive(true);
				}
				else 
				{
					GameObject.Find(panelStr+"/AvatarImage/InjuryImage").SetActive(false);
				}
				
				//set our panel text visibile
				panel.SetActive(true);
			}
			else
				break;
		}
	}
	
	/// <summary>
	/// The dropdown index picks both the player table (5 + index) and the stat shown: 0 PTS, 1 TR,
	/// 2 A, 3 T. For example, index 2 reads table 7 and shows its A values.
	/// </summary>
	public void allTeamTopPlayersDropDownChanged(int index)
	{
		int playerTableID = 5;
		// clear old panels first:
		for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++)
        {
			string panelStr = "UI/Canvas1/HomePanelRWC95/TournamentTopPlayersPanel/Scroll View/Viewport/Content/Panel"+(i+1).ToString();
			GameObject panel = GameObject.Find(panelStr);
			if(panel != null)
				panel.SetActive(false);
			else
				break; //we have cleared all our inactive player panels
		}
		
		//repopulate player rows:
		for (int i = 0; i < ui.playerTable[playerTableID+index].numPlayers; i++)
		{
			string panelStr = "UI/Canvas1/HomePanelRWC95/TournamentTopPlayersPanel/Scroll View/Viewport/Content/Panel"+(i+1).ToString();
			GameObject panel = GameObject.Find(panelStr);
			if(panel != null) 
			{
				//set our team logo image
				for(int dataTableID=0;dataTableID<ui.dataTable.Length;dataTableID++)
				{
					// The logo lookup compares the table name with the exact string "teamdetials".
					// It finds the row whose intdata[0] equals the player's leagueTeamID and
					// builds a full-size sprite from textures[1]. The break leaves only the row
					// loop. If no row matches, the reused panel keeps its old logo.
					if(ui.dataTable[dataTableID].name=="teamdetials")
					{
						for(int dataRowID=0;dataRowID<ui.dataTable[dataTableID].dataRow.Length;dataRowID++)
						{
							if(ui.dataTable[dataTableID].dataRow[dataRowID].intdata[0]==ui.playerTable[playerTableID+index].players[i].leagueTeamID)
							{
								GameObject.Find(panelStr+"/TeamLogoImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[dataTableID].dataRow[dataRowID].textures[1], new Rect(0, 0, ui.dataTable[dataTableID].dataRow[dataRowID].textures[1].width, ui.dataTable[dataTableID].dataRow[dataRowID].textures[1].height), new Vector2(0.5f, 0.5f));
								break;
							}
						}
					}
				}
				
				//set our panel text visibile, and set its text values
				GameObject.Find(panelStr+"/PlayerNameText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].firstname + " " + ui.playerTable[playerTableID+index].players[i].lastname;
				
				//set our stat value for the selected type
				if(index==0)
				{
					// An index outside 0 to 3 leaves StatValueText unchanged from the panel's
					// previous use.
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.PTS.ToString();
				}
				if(index==1)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.TR.ToString();
				}
				if(index==2)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.A.ToString();
				}
				if(index==3)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.T.ToString();
				}
				
				//set our panel text visibile
				panel.SetActive(true);
			}
			else
				break;
		}
	}
	
	/// <summary>
	/// Works the same way as the tournament list, but reads player table 1 + index, so indices 0 to
	/// 3 read tables 1 to 4. It fills YourTeamTopPlayersPanel.
	/// </summary>
	public void ownTeamTopPlayersDropDownChanged(int index)
	{
		int playerTableID = 1;
		// clear old panels first:
		for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++)
        {
			string panelStr = "UI/Canvas1/HomePanelRWC95/YourTeamTopPlayersPanel/Scroll View/Viewport/Content/Panel"+(i+1).ToString();
			GameObject panel = GameObject.Find(panelStr);
			if(panel != null)
				panel.SetActive(false);
			else
				break; //we have cleared all our inactive player panels
		}
		
		//repopulate player rows:
		for (int i = 0; i < ui.playerTable[playerTableID+index].numPlayers; i++)
		{
			string panelStr = "UI/Canvas1/HomePanelRWC95/YourTeamTopPlayersPanel/Scroll View/Viewport/Content/Panel"+(i+1).ToString();
			GameObject panel = GameObject.Find(panelStr);
			if(panel != null) 
			{
				//set our team logo image
				for(int dataTableID=0;dataTableID<ui.dataTable.Length;dataTableID++)
				{
					// Same logo lookup as in the tournament list, keyed on the player's
					// leagueTeamID.
					if(ui.dataTable[dataTableID].name=="teamdetials")
					{
						for(int dataRowID=0;dataRowID<ui.dataTable[dataTableID].dataRow.Length;dataRowID++)
						{
							if(ui.dataTable[dataTableID].dataRow[dataRowID].intdata[0]==ui.playerTable[playerTableID+index].players[i].leagueTeamID)
							{
								GameObject.Find(panelStr+"/TeamLogoImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[dataTableID].dataRow[dataRowID].textures[1], new Rect(0, 0, ui.dataTable[dataTableID].dataRow[dataRowID].textures[1].width, ui.dataTable[dataTableID].dataRow[dataRowID].textures[1].height), new Vector2(0.5f, 0.5f));
								break;
							}
						}
					}
				}
				
				//set our panel text visibile, and set its text values
				GameObject.Find(panelStr+"/PlayerNameText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].firstname + " " + ui.playerTable[playerTableID+index].players[i].lastname;
				
				//set our stat value for the selected type
				if(index==0)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.PTS.ToString();
				}
				if(index==1)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.TR.ToString();
				}
				if(index==2)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.A.ToString();
				}
				if(index==3)
				{
					GameObject.Find(panelStr+"/StatValueText").GetComponent<Text>().text = ui.playerTable[playerTableID+index].players[i].statsCurrSeason.T.ToString();
				}
				
				//set our panel text visibile
				panel.SetActive(true);
			}
			else
				break;
		}
	}
	
	/// <summary>
	/// The title text is copied from the label of the selected dropdown option. The index is then
	/// used as an offset from the first data table named "standings", so the pool tables must sit
	/// next to each other in ui.dataTable.
	/// </summary>
	public void poolsDropDownChanged(int index)
	{
		Dropdown dD = GameObject.Find("UI/Canvas1/HomePanelRWC95/PoolsPanel/TitlePanel/Dropdown").GetComponent<Dropdown>();
		GameObject.Find("UI/Canvas1/HomePanelRWC95/PoolsPanel/TitlePanel/TableNameText").GetComponent<Text>().text = dD.options[index].text;
		
		// -1 marks that no "standings" table was found. The search stops at the first match.
		int dataTableStartID = -1;
		for(int dataTableID=0;dataTableID<ui.dataTable.Length;dataTableID++)
		{
			if(ui.dataTable[dataTableID].name=="standings")
			{
				dataTableStartID = dataTableID;
				break;
			}
		}
		// clear old rows first:
		for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i++)
        {
			string rowStr = "UI/Canvas1/HomePanelRWC95/PoolsPanel/TeamRow"+(i+1).ToString();
			GameObject row = GameObject.Find(rowStr);
			if(row != null)
				row.SetActive(false);
			else
				break; //we have cleared all our inactive rows
		}
		//repopulate team rows:
		for (int i = 0; i < ui.dataTable[dataTableStartID+index].dataRow.Length; i++)
		{
			string rowStr = "UI/Canvas1/HomePanelRWC95/PoolsPanel/TeamRow"+(i+1).ToString();
			GameObject row = GameObject.Find(rowStr);
			if(row != null) 
			{
				//set our team logo image
				for(int dataTableID=0;dataTableID<ui.dataTable.Length;dataTableID++)
				{
					if(ui.dataTable[dataTableID].name=="teamdetials")
					{
						for(int dataRowID=0;dataRowID<ui.dataTable[dataTableID].dataRow.Length;dataRowID++)
						{
							// Each standings row carries its team ID in intdata[0], which is
							// matched against the first int column of "teamdetials" to pick the
							// logo.
							if(ui.dataTable[dataTableID].dataRow[dataRowID].intdata[0]==ui.dataTable[dataTableStartID+index].dataRow[i].intdata[0])
							{
								GameObject.Find(rowStr+"/LogoImage").GetComponent<Image>().sprite = Sprite.Create(ui.dataTable[dataTableID].dataRow[dataRowID].textures[1], new Rect(0, 0, ui.dataTable[dataTableID].dataRow[dataRowID].textures[1].width, ui.dataTable[dataTableID].dataRow[dataRowID].textures[1].height), new Vector2(0.5f, 0.5f));
								break;
							}
						}
					}
				}
				
				//set our row text visibile, and set its text values
				GameObject.Find(rowStr+"/TeamNameText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[0];
				// Column 0 holds the team name. Columns 1 to 9 fill played, wins, losses, draws,
				// for, against, plus-minus, bonus points and competition points, in that order,
				// and are shown as stored strings.
				GameObject.Find(rowStr+"/PlayedText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[1];
				GameObject.Find(rowStr+"/WinsText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[2];
				GameObject.Find(rowStr+"/LossesText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[3];
				GameObject.Find(rowStr+"/DrawsText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[4];
				GameObject.Find(rowStr+"/ForText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[5];
				GameObject.Find(rowStr+"/AgainstText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[6];
				GameObject.Find(rowStr+"/PlusMinusText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[7];
				GameObject.Find(rowStr+"/BonusPointText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[8];
				GameObject.Find(rowStr+"/CompPointsText").GetComponent<Text>().text = ui.dataTable[dataTableStartID+index].dataRow[i].stringdata[9];
				
				//set our panel visible
				row.SetActive(true);
			}
			else
				break;//we have populated all our active rows
		}
	}

	/// <summary>
	/// Each menu handler only records the wanted state in ui.requestedState. It does not switch
	/// screens itself.
	/// </summary>
	public void homeClicked()
	{
		ui.requestedState = uiState.home;
	}
	
	public void inboxClicked()
	{
		ui.requestedState = uiState.inbox;
	}
	
	public void fixturesClicked()
	{
		// The fixtures and squad buttons both request uiState.selection.
		ui.requestedState = uiState.selection;
	}
	
	public void squadClicked()
	{
		ui.requestedState = uiState.selection;
	}
	
	public void teamStatsClicked()
	{
		ui.requestedState = uiState.statsteam;
	}
	
	public void playerStatsClicked()
	{
		ui.requestedState = uiState.statsplayer;
	}
	
	public void leagueLeadersClicked()
	{
		ui.requestedState = uiState.statsleaders;
	}
	
	public void ingameOptionsClicked()
	{
		// Logs each click of the options button before requesting the options state.
		Debug.Log("ingameOptionsClicked()");
		ui.requestedState = uiState.options;
	}
	
	public void playMatchClicked()
	{
		// The user's league is looked up first, because the current round and season are kept per
		// league.
		int leagueID = getTeamLeagueID(ui.userTeamID);
		int roundnum = getCurrentRoundOfLeague(leagueID);
		int seasonnum = getCurrentSeasonOfLeague(leagueID);
		
		//get our matchID and check that our next match is in progress:
		string sqlite3_query = "SELECT matchID FROM matchschedule WHERE leagueID = "+leagueID.ToString()+" AND (hometeamID = "+ui.userTeamID.ToString()+" OR awayteamID = "+ui.userTeamID.ToString()+") AND seasonnum = "+seasonnum.ToString()+" AND roundnum = "+roundnum.ToString()+" AND played = 0 ORDER BY matchID LIMIT 1;";
        // The empty list is replaced straight away by the query result. Only the row count is
        // used: one unplayed match for the user team, home or away, in the current season and
        // round.
        ArrayList returnList = new ArrayList();
        returnList = ui.db.BasicQueryReturnArrayList(sqlite3_query);
    	// With such a match found, the request is for the match state. Otherwise the popup path
    	// below runs.
    	if(returnList.Count > 0)
    	{
    		//if so, then run the game:
            ui.requestedState = uiState.matchcomp;
    	}
    	else
    	{
    		//open our error popup:
    		ui.popupInputString = string.Empty;
    		// The popup is opened by setting these fields together: empty input, dialogue enabled,
    		// an initialise request, popup 20 and a timer reset to zero.
    		ui.popupDialogueEnabled = true;
    		ui.initialisePopUp = true;
    		ui.popupID = 20;
    		ui.uiCountUpTimer = 0.0f;
    	}
	}
	
	
}

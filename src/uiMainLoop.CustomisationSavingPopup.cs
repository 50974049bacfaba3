/*
 * Writes the user's custom roster edits back to the database while a progress popup is on screen,
 * and is meant to be called again on every UI frame while that popup is active.
 * DrawCustSavingPopup turns the elapsed UI timer into a progress fraction from 0 to 1 and drives
 * the slider with it. As the fraction passes fixed thresholds, the method runs a fixed sequence of
 * stages, with ui.popupIteration recording which stage comes next. Each write stage finds one
 * named table in ui.popupDataTable and runs one UPDATE per row inside a single transaction,
 * covering leagues, conferences, divisions, teams, coaches and then jerseys. A later stage starts
 * the player-saving coroutine, and the final stage closes the popup and returns the UI to the main
 * menu.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Globalization;
using Ionic.Zip;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class uiMainLoop : MonoBehaviour {

/// <summary>
/// Doubles each single quote so the text stays inside its quoted SQL literal; for example, O'Brien
/// becomes O''Brien, which SQL reads back as a single apostrophe. A null value returns null, and C#
/// string concatenation treats null as empty, so a null field is written as ''.
/// </summary>
string SqlEscape(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}

/// <summary>
/// Does a small, bounded amount of work per call and keeps its position in ui.popupIteration
/// between calls. It relies on ui.uiCountUpTimer growing between calls, because the timer alone
/// moves the progress fraction and opens each stage.
/// </summary>
void DrawCustSavingPopup()
	{
		// Runs once each time the popup is switched to, before any stage logic, so that a fresh
		// save always starts at stage 0 with an empty message and an empty bar.
		if (ui.initialisePopUp) //  if initialisation is needed (because popup has been changed)
		{
			ui.initialisePopUp = false;
			// Without this reset, leftover state from an earlier run of the popup would make the
			// stage checks below skip or repeat work.
			ui.popupIteration = 0;
			
			// set name text, and clear target text, slider and slider fill
			
			string RootUIname = "UI/Canvas2/CustSavingPopup"; 
			
			Text MessageText = (Text)GameObject.Find(RootUIname+"/MainPanel/MessageText").GetComponent("Text");
			MessageText.text = string.Empty;
			
			Slider PopupSlider = (Slider)GameObject.Find(RootUIname+"/ProgressBarSlider").GetComponent("Slider");
			PopupSlider.value = 0.0f;
			
			// Shows the popup root only after its message text and slider have been cleared, so no
			// stale values appear.
			enableThisPopUp (RootUIname);
		} // end initialise popUp


		// Looked up and assigned again on every call, so whatever text the initialisation step
		// cleared is replaced on the very first frame.
		string customRosterupdateText = getLocalisedString ("Updating Custom Roster");
		string RootUIname2 = "UI/Canvas2/CustSavingPopup"; 
		
		// this should be english for now, but, for later inportation of text 
		Text MessageText2 = (Text)GameObject.Find(RootUIname2+"/MainPanel/MessageText").GetComponent("Text");
		MessageText2.text = customRosterupdateText;
		
		// Maps elapsed time onto the 0–1 slider range, so the bar fills in 7.5 units of the timer.
		// For example, a timer of 3.0 gives 0.4, and any timer of 7.5 or more is clamped to
		// exactly 1.0.
		float PopupIterationF = ui.uiCountUpTimer / 7.5f;
		if(PopupIterationF > 1.0f)
		{
			PopupIterationF = 1.0f;
		}

		Slider PopupSlider2 = (Slider)GameObject.Find(RootUIname2+"/ProgressBarSlider").GetComponent("Slider");
		PopupSlider2.value = PopupIterationF;
		
		// The stages are plain sequential ifs, not else-ifs, so one call can run several of them
		// in a row. If the first call already sees a fraction of 0.45, stages 0 to 3 all run in
		// that same call, because each stage raises popupIteration before the next check is made.
		if(ui.popupIteration == 0 && PopupIterationF > 0.1f)
		{
			// Defaults to index 0, so if no table has the wanted name, the first table in
			// ui.popupDataTable is used instead.
			int datatablei = 0;
			
			for(int idx=0;idx<ui.popupDataTable.Length; idx++)
			{
				if(ui.popupDataTable[idx].name == "allcomps")
				{
					datatablei = idx;
					break;
				}
			} // finsished finding index

			// All rows of this table are written in one transaction that is committed after the
			// loop. If a query throws, neither the commit nor the popupIteration increment is
			// reached, and the next call enters this stage again.
			ui.db.BeginTransaction();
			for (int i = 0; i< ui.popupDataTable[datatablei].numrows; i++)
			{
				// In this table, stringdata[0] holds the new name and intdata[0] holds the
				// leagueID that selects the row. Integers are concatenated directly, while text
				// goes through SqlEscape and is wrapped in quotes.
				string sql = "UPDATE leaguedetials SET name = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[0]) + "' " +
					"WHERE leagueID = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[0]+ ";";
				
				ArrayList Columns = new ArrayList();
				Columns = ui.db.BasicQueryReturnArrayList(sql);
				
			}
			ui.db.CommitTransaction ();
			// Moves on to the next stage so this one never runs twice, even though the fraction
			// stays above 0.1 on every later call.
			ui.popupIteration += 1;
		} // end if
		
		
		// Stage 1 opens at a fraction above 0.2, which is a timer of 1.5. It updates conference
		// names from the "allconferences" table.
		if(ui.popupIteration == 1 && PopupIterationF > 0.2f)
		{
			int datatablei = 0;
			
			for (int idx=0;idx<ui.popupDataTable.Length; idx++)
			{
				if(ui.popupDataTable[idx].name == "allconferences")
				{
					datatablei = idx;
					break;
				}
			} // finsished finding index

			ui.db.BeginTransaction();
			for (int i = 0; i< ui.popupDataTable[datatablei].numrows; i++)
			{
				// Conferences are keyed by two values, intdata[0] as leagueID and intdata[1] as
				// conferenceID, so a conference number is only unique within its league.
				string sql = "UPDATE conferencenames SET name = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[0]) + "' " +
					"WHERE leagueID = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[0] + " AND conferenceID = "+
						ui.popupDataTable[datatablei].dataRow[i].intdata[1] + ";";
				
				ArrayList Columns = new ArrayList();
				Columns = ui.db.BasicQueryReturnArrayList(sql);
				
			}
			ui.db.CommitTransaction (); 
			ui.popupIteration += 1;
		} // end if
		
		// Stage 2 opens at a fraction above 0.3 and updates division names from the "alldivisions"
		// table.
		if(ui.popupIteration == 2 && PopupIterationF > 0.3f)
		{
			int datatablei = 0;
			
			for (int idx=0;idx<ui.popupDataTable.Length; idx++)
			{
				if(ui.popupDataTable[idx].name == "alldivisions")
				{
					datatablei = idx;
					break;
				}
			} // finsished finding index


			ui.db.BeginTransaction();
			for (int i = 0; i< ui.popupDataTable[datatablei].numrows; i++)
			{
				// Divisions use a three-part key of league, conference and division, taken from
				// intdata[0], intdata[1] and intdata[2].
				string sql = "UPDATE divisionnames SET name = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[0]) + "' " +
					"WHERE leagueID = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[0] + " AND conferenceID = "+
						ui.popupDataTable[datatablei].dataRow[i].intdata[1] +  " AND divisionID = "+
						ui.popupDataTable[datatablei].dataRow[i].intdata[2] +  ";";
				
				ArrayList Columns = new ArrayList();
				Columns = ui.db.BasicQueryReturnArrayList(sql);
				
			}

			ui.db.CommitTransaction (); 
			ui.popupIteration += 1;
		} // end if
		
		// Stage 3 writes team details from the "displayteams" table. Stage 4 reads the same table
		// again, because each team row also carries its coach's fields.
		if(ui.popupIteration == 3 && PopupIterationF > 0.4f)
		{
			int datatablei = 0;
			
			for (int idx=0;idx<ui.popupDataTable.Length; idx++)
			{
				if(ui.popupDataTable[idx].name == "displayteams")
				{
					datatablei = idx;
					break;
				}
			} // finsished finding index
			
			ui.db.BeginTransaction();
			for (int i = 0; i< ui.popupDataTable[datatablei].numrows; i++)
			{
				// Floats are formatted with the invariant culture so the decimal separator is
				// always a dot. Under a culture that writes 0.5 as "0,5", the extra comma would
				// break the comma-separated SET list.
				IFormatProvider inv = CultureInfo.InvariantCulture;
				// Each team row mixes three arrays. Text comes from stringdata slots 0, 1, 6 and
				// 9; facility levels and flag settings come from intdata slots 4–11, 14, 15 and
				// 16; funds and the three flag colours come from floatdata slots 5–14; and
				// intdata[0] is the teamid. Changing the layout of these rows means changing these
				// indices too.
				string sql = "UPDATE teams SET teamcity = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[0]) + "', " +// TEMASTRING id=0
                                               "teamname = '" + SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[1]) + "', " +// TEMASTRING id=1
											   "stad_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[4] + ", "+
											   "members_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[5] + ", "+
											   "training_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[6] + ", "+
											   "gym_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[7]+ ", "+
											   "scouting_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[8]+ ", "+
											   "academy_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[9]+ ", "+
											   "medical_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[10]+ ", "+
											   "marketing_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[11]+ ", "+
											   "nutrition_level = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[16]+ ", "+
											   "init_funds = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[5].ToString(inv)+ ", "+
											   "country = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[6]) + "', " + // TEMASTRING id=6
											   "flagstyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[14]+ ", "+
											   "flagfromfile = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[15]+ ", "+
											   "flagfile = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[9]) + "', " + // TEMASTRING id=9
											    "flagPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[6].ToString(inv)+ ", "+
											   "flagPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[7].ToString(inv)+ ", "+
											   "flagPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[8].ToString(inv)+ ", "+
												"flagSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[9].ToString(inv)+ ", "+
											   "flagSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[10].ToString(inv)+ ", "+
											   "flagSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[11].ToString(inv)+ ", "+
											  	"flagTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[12].ToString(inv)+ ", "+
											   "flagTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[13].ToString(inv)+ ", "+
											   "flagTertB	 = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[14].ToString(inv)+ 
						" WHERE teamid = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[0] + ";";
				
				ArrayList Columns = new ArrayList();
				Columns = ui.db.BasicQueryReturnArrayList(sql);
				
			}

			ui.db.CommitTransaction (); 
			ui.popupIteration += 1;
		} // end if
		
		
		
		// Stage 4 opens at a fraction above 0.5 and writes coach names from the same team rows
		// used in stage 3.
		if(ui.popupIteration == 4 && PopupIterationF > 0.5f)
		{
			int datatablei = 0;
			
			for (int idx=0;idx<ui.popupDataTable.Length; idx++)
			{
				if(ui.popupDataTable[idx].name == "displayteams")
				{
					datatablei = idx;
					break;
				}
			} // finsished finding index
			
			ui.db.BeginTransaction();
			for (int i = 0; i< ui.popupDataTable[datatablei].numrows; i++)
			{
				// The coach's first name and surname are in stringdata[7] and stringdata[8], and
				// the coach row is selected by intdata[13] rather than by the team's own id.
				string sql = "UPDATE coaches SET firstname = '" +  SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[7]) + "', "+ // TEMASTRING id=7
                                      "surname = '" + SqlEscape(ui.popupDataTable[datatablei].dataRow[i].stringdata[8]) + "' "+ // TEMASTRING id=8
						 "WHERE coachid = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[13] + ";";
				
				ArrayList Columns = new ArrayList();
				Columns = ui.db.BasicQueryReturnArrayList(sql);
				
			}
			ui.db.CommitTransaction (); 
			ui.popupIteration += 1;
		} // end if
		
		// Stage 5 opens at a fraction above 0.6 and writes the full kit colours and styles from
		// the "alljerseys" table.
		if(ui.popupIteration == 5 && PopupIterationF > 0.6f)
		{
			int datatablei = 0;
			
			for (int idx=0;idx<ui.popupDataTable.Length; idx++)
			{
				if(ui.popupDataTable[idx].name == "alljerseys")
				{
					datatablei = idx;
					break;
				}
			} // finsished finding index
			
			ui.db.BeginTransaction();
			for (int i = 0; i< ui.popupDataTable[datatablei].numrows; i++)
			{
				
				// Uses the invariant culture for the same reason as in the team stage: a locale
				// decimal comma would split one value into two in the SET list.
				IFormatProvider inv = CultureInfo.InvariantCulture;
				// Style numbers come from intdata slots 3 to 16, in order across the kit parts,
				// and colours come from floatdata slots 0 to 110. Colours usually come as primary,
				// secondary and tertiary R,G,B triples, but the waist trim and the sponsor parts
				// list only a primary triple here, with the sponsor secondary and tertiary triples
				// added at the end. Some indices are written as named constants, so changing those
				// constants changes which slot is read. intdata[0] selects the jersey row.
				string sql = "UPDATE jerseys SET jerseyStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[3] + ", "+
													"jerseyPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[0].ToString(inv)+ ", "+
											        "jerseyPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[1].ToString(inv)+ ", "+
											        "jerseyPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[2].ToString(inv)+ ", "+
											        "jerseySecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[3].ToString(inv)+ ", "+
											        "jerseySecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[4].ToString(inv)+ ", "+
					 								"jerseySecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[5].ToString(inv)+ ", "+
											        "jerseyTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[6].ToString(inv)+ ", "+
											        "jerseyTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[7].ToString(inv)+ ", "+
					 								"jerseyTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[8].ToString(inv)+ ", "+
											        "shortsStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[4] + ", "+
					                                "shortsPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[9].ToString(inv)+ ", "+
											        "shortsPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE].ToString(inv)+ ", "+
											        "shortsPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[ 11].ToString(inv)+ ", "+
											        "shortsSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[12].ToString(inv)+ ", "+
											        "shortsSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[13].ToString(inv)+ ", "+
											        "shortsSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[14].ToString(inv)+ ", "+
					                                "shortsTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString(inv)+ ", "+
											        "shortsTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[16].ToString(inv)+ ", "+
											        "shortsTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[17].ToString(inv)+ ", "+
											        "socksStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[5]+ ", "+
											  		"socksPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[18].ToString(inv)+ ", "+
											        "socksPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[19].ToString(inv)+ ", "+
											        "socksPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[20].ToString(inv)+ ", "+
											        "socksSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[21].ToString(inv)+ ", "+
											        "socksSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[_AI_RECRUTMENT_AGE_THRESH].ToString(inv)+ ", "+
					                                "socksSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[23].ToString(inv)+ ", "+
											        "socksTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[24].ToString(inv)+ ", "+
											        "socksTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[25].ToString(inv)+ ", "+
											        "socksTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[26].ToString(inv)+ ", "+
					                                "colarStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[6]+ ", "+
											        "colarPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[27].ToString(inv)+ ", "+
											        "colarPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[28].ToString(inv)+ ", "+
					                         		"colarPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[29].ToString(inv)+ ", "+
											        "colarSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[30].ToString(inv)+ ", "+
					                         		"colarSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[31].ToString(inv)+ ", "+
											        "colarSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[32].ToString(inv)+ ", "+
											        "colarTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[33].ToString(inv)+ ", "+
											        "colarTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[34].ToString(inv)+ ", "+
											        "colarTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[35].ToString(inv)+ ", "+
					                                "sleveStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[7]+ ", "+
											        "slevePrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[36].ToString(inv)+ ", "+
											        "slevePrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[37].ToString(inv)+ ", "+
					                         		"slevePrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[38].ToString(inv)+ ", "+
											        "sleveSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[39].ToString(inv)+ ", "+
					                        		"sleveSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[40].ToString(inv)+ ", "+
											        "sleveSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[41].ToString(inv)+ ", "+
											        "sleveTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[42].ToString(inv)+ ", "+
											        "sleveTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[43].ToString(inv)+ ", "+
											        "sleveTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[44].ToString(inv)+ ", "+
					                                "numberStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[8]+ ", "+
											        "numberPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[45].ToString(inv)+ ", "+
											        "numberPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[46].ToString(inv)+ ", "+
					                         		"numberPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[47].ToString(inv)+ ", "+
											        "numberSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[48].ToString(inv)+ ", "+
					                         		"numberSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[49].ToString(inv)+ ", "+
					                        		"numberSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[_MIN_TOT_FREE_AGENTS].ToString(inv)+ ", "+
											        "numberTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[51].ToString(inv)+ ", "+
											        "numberTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[52].ToString(inv)+ ", "+
											        "numberTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[53].ToString(inv)+ ", "+
					                                "waisttrimStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[9]+ ", "+
											        "waisttrimPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[54].ToString(inv)+ ", "+
											        "waisttrimPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[55].ToString(inv)+ ", "+
					                         		"waisttrimPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[56].ToString(inv)+ ", "+
											        "sponsor_frontStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE]+ ", "+
											        "sponsor_frontPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[57].ToString(inv)+ ", "+
											        "sponsor_frontPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[58].ToString(inv)+ ", "+
											        "sponsor_frontPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[59].ToString(inv)+ ", "+
											        "sponsor_lower_backStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[ 11]+ ", "+
											        "sponsor_lower_backPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[60].ToString(inv)+ ", "+
											        "sponsor_lower_backPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[61].ToString(inv)+ ", "+
											        "sponsor_lower_backPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[62].ToString(inv)+ ", "+
											        "sponsor_upper_backStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[12]+ ", "+
											        "sponsor_upper_backPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[63].ToString(inv)+ ", "+
											        "sponsor_upper_backPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[64].ToString(inv)+ ", "+
											        "sponsor_upper_backPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[65].ToString(inv)+ ", "+
											        "sponsor_shortsStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[13]+ ", "+
											        "sponsor_shortsPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[66].ToString(inv)+ ", "+
											        "sponsor_shortsPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[67].ToString(inv)+ ", "+
											        "sponsor_shortsPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[68].ToString(inv)+ ", "+
											        "otherStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[14]+ ", "+
											        "otherPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[69].ToString(inv)+ ", "+
											        "otherPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[70].ToString(inv)+ ", "+
											        "otherPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[71].ToString(inv)+ ", "+
											        "otherSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[72].ToString(inv)+ ", "+
											        "otherSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[73].ToString(inv)+ ", "+
											        "otherSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[74].ToString(inv)+ ", "+
											        "otherTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[_PLAYERS_IN_DRAFT].ToString(inv)+ ", "+
											        "otherTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[76].ToString(inv)+ ", "+
											        "otherTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[77].ToString(inv)+ ", "+
							        				"sleveSponsorStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[15]+ ", "+
											        "sleveSponsorPrimR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[78].ToString(inv)+ ", "+
											        "sleveSponsorPrimG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[79].ToString(inv)+ ", "+
											        "sleveSponsorPrimB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[80].ToString(inv)+ ", "+
											        "sleveSponsorSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[81].ToString(inv)+ ", "+
											        "sleveSponsorSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[82].ToString(inv)+ ", "+
											        "sleveSponsorSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[83].ToString(inv)+ ", "+
											        "sleveSponsorTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[84].ToString(inv)+ ", "+
											        "sleveSponsorTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[85].ToString(inv)+ ", "+
											        "sleveSponsorTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[86].ToString(inv)+ ", "+
											        "logoStyle = " +  ui.popupDataTable[datatablei].dataRow[i].intdata[16]+ ", "+
											        "sponsor_frontSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[87].ToString(inv)+ ", "+
											        "sponsor_frontSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[88].ToString(inv)+ ", "+
											        "sponsor_frontSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[89].ToString(inv)+ ", "+
											        "sponsor_frontTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[90].ToString(inv)+ ", "+
											        "sponsor_frontTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[91].ToString(inv)+ ", "+
											        "sponsor_frontTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[92].ToString(inv)+ ", "+
											        "sponsor_lower_backSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[93].ToString(inv)+ ", "+
											        "sponsor_lower_backSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[94].ToString(inv)+ ", "+
											        "sponsor_lower_backSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[95].ToString(inv)+ ", "+
											        "sponsor_lower_backTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[96].ToString(inv)+ ", "+
											        "sponsor_lower_backTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[97].ToString(inv)+ ", "+
											        "sponsor_lower_backTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[98].ToString(inv)+ ", "+
											        "sponsor_upper_backSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[99].ToString(inv)+ ", "+
											        "sponsor_upper_backSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[100].ToString(inv)+ ", "+
											        "sponsor_upper_backSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[101].ToString(inv)+ ", "+
											        "sponsor_upper_backTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[102].ToString(inv)+ ", "+
											        "sponsor_upper_backTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[103].ToString(inv)+ ", "+
											        "sponsor_upper_backTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[104].ToString(inv)+ ", "+
											        "sponsor_shortsSecR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[105].ToString(inv)+ ", "+
											        "sponsor_shortsSecG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[106].ToString(inv)+ ", "+
											        "sponsor_shortsSecB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[107].ToString(inv)+ ", "+
											        "sponsor_shortsTertR = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[108].ToString(inv)+ ", "+
											        "sponsor_shortsTertG = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[109].ToString(inv)+ ", "+
													"sponsor_shortsTertB = " +  ui.popupDataTable[datatablei].dataRow[i].floatdata[110].ToString(inv)+
						" WHERE jerseyid = " + ui.popupDataTable[datatablei].dataRow[i].intdata[0] + ";";
						
				
				ArrayList Columns = new ArrayList();
				Columns = ui.db.BasicQueryReturnArrayList(sql);
				
			}
			ui.db.CommitTransaction (); 
			ui.popupIteration += 1;
		} // end if
		
		// Stage 6 writes nothing. It only advances the counter once the fraction passes 0.7, which
		// keeps the later stages in step with their time thresholds.
		if(ui.popupIteration == 6 && PopupIterationF > 0.7f)
		{
			ui.popupIteration += 1;
		} // end if
		
		
		
		// The player save is started as a coroutine, so it runs over later frames alongside this
		// method rather than blocking the current call.
		if(ui.popupIteration == 7 && PopupIterationF > 0.8f)
		{
			bool infoOnly = true;
			// The flag is passed as true, and the increment that follows makes sure the coroutine
			// is started only once, not on every frame above 0.8.
			StartCoroutine(COROUTINEsaveCustPlayers(infoOnly));
				
			ui.popupIteration += 1;
		} // end if
		
		
		
		if (ui.popupIteration == 8 && PopupIterationF > 0.85f)
		{
		}
		
		// This needs popupIteration to equal 9 and the bar to be practically full. The fraction
		// only gets past 0.99 at a timer above 7.425, so the popup stays up for at least that
		// long.
		if (ui.popupIteration == 9 && PopupIterationF > 0.99f)
		{
			ui.popupDialogueEnabled = false;
			// Setting both the current and the requested state to the main menu, and asking for
			// the state to be initialised, makes the main menu set itself up on the next frame.
			ui.currState = uiState.mainMenu;
			ui.requestedState = ui.currState;
			ui.initialiseState = true;
		} // end if
	} // end DrawCustSavingPopup
}

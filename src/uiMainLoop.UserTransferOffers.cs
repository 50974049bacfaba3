/*
 * Draws a centred popup showing another team's offer for a player and returns true in the GUI pass
 * where the user clicks Decline or Accept, so the caller can close it. Decline only deletes the
 * player's transferviewings rows. Accept also clears the player from the selling team's squad
 * slots, stores a snapshot of the player in playersales, moves the player to the offering team
 * with new pay and contract, records a debit for the buyer and a credit for the seller, and posts
 * an inbox message. Database access goes through ui.db, and the player is passed by ref so the new
 * weekly pay is written back to the caller's data.
 */
using UnityEngine;
using System.Collections;
using System;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Unity's GUI.Button is true only in the event where the click happens, so result is false on
	/// every other call and the database work runs once per click.
	/// </summary>
	private bool DrawUserTransferOffers(float top, int offeringTeamID, string offeringTeamCity, string offeringTeamName, float offerAmount, ref playerData player) {
		//player card code contract
		//-record contract
		//-update team players
		//-create sale record
		
		//declare and init key variables
		bool result = false;
		// The popup is 755 wide and 150 * 3.9 = 585 tall, centred in design-space coordinates by
		// subtracting half its size from the half-width and half-height.
		Rect rec = new Rect(ui.popupRect);
		rec.height = 150 * 3.9f;
		rec.width = 755;
		rec.x = 0.5f * ui_design_width - 0.5f * rec.width;
		rec.y = 0.5f * ui_design_height - 0.5f * rec.height;
		Rect headerrec = new Rect();
		Rect rec2 = new Rect();
		Rect rec3 = new Rect();
		string s = string.Empty;
		// Saved before any change so the seller can still be credited in the transaction at the
		// end of the Accept branch.
		int originalTeam = player.leagueTeamID;
		
		GUI.DrawTexture(rec, blackTex);
		headerrec = rec;
		headerrec.height = ui.popupHeaderHeight;
		GUI.DrawTexture(headerrec, genTex10);
		
		// Moves down by the header height, sets height to 1, then steps back up by 1, so the red
		// line sits on the header's last pixel row.
		rec2 = headerrec;
		rec2.y += rec2.height;
		rec2.height = 1;
		rec2.y -= rec2.height;
		GUI.DrawTexture(rec2, redTex);
		
		// The text area starts 5 units below that line and is shifted right by the constant
		// offset.
		headerrec.y = rec2.y + rec2.height + 5;
		headerrec.width = rec.width - _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;	//to allow for injury cross to be drawn separately
		headerrec.x += _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
		headerrec.height = 50;
		//end
		
		//draw texts
		s = getLocalisedString("The following offer has been made to sign this player,") + "\n" + offeringTeamCity + " " + offeringTeamName + " " + floatToCurrencyString(offerAmount, 0 )+ "\n" + getLocalisedString("Selected position") + ": " + intToFieldPosString(player.tempSquadPosInt);
		GUI.Label(headerrec, s, "customStyle15");
		// Second label reuses the same row but is placed 205 units in from the popup's right edge.
		s = player.firstname + " " + player.lastname + "\n" + player.attributes.age.ToString() + " " + getLocalisedString("years") + "  " + player.attributes.height.ToString("F0") + " cm  " + player.attributes.weight.ToString("F0") + " kg  OVR: " + player.ovr.ToString("F0");
		headerrec.x = rec.x + rec.width - 205;
		GUI.Label(headerrec, s, "customStyle15");
		
		// The card is drawn just under the text rows, and the returned rectangle is stored in ui
		// for other code to use.
		ui.playerCardDrawnAtRect = DrawPlayerCard(headerrec.y + headerrec.height + 5, rec.x + 7, ref player, ui.flipPlayerCard, ui.canflipPlayerCard, false, false);
		
		float cancelSaveButtWidthHeight = 40;
		
		// Footer bar: the same width as the popup, 40 tall, aligned to its bottom edge.
		headerrec = rec;
		headerrec.height = cancelSaveButtWidthHeight;
		headerrec.y = (rec.y + rec.height) - headerrec.height;
		GUI.DrawTexture(headerrec, genTex10);

		// A 1-unit red line along the top edge of the footer.
		rec2 = headerrec;
		rec2.height = 1;
		GUI.DrawTexture(rec2, redTex);
		
		
		// Decline is 80 by 25, inset 10 from the footer's left edge and 5 from its top.
		rec2 = headerrec;
		rec2.height = 25;
		rec2.width = 80;
		rec2.x = headerrec.x + 10;
		rec2.y = headerrec.y + 5;
		if ( GUI.Button(rec2, getLocalisedString("Decline"), "customStyle1") ) {
			//hide player card window
			result = true;

			// Removes every viewing row for this player whatever the team, so declining clears all
			// pending interest, not only this offer.
			string query = "DELETE FROM transferviewings WHERE playerid = " + player.ID.ToString() + ";";
			ArrayList dataList = new ArrayList();
			dataList = ui.db.BasicQueryReturnArrayList ( query );
		}
		
		// White 1-unit underline drawn directly below the Decline button.
		rec3 = rec2;
		rec3.y = rec2.y + rec2.height;
		rec3.height = 1;
		GUI.DrawTexture(rec3, whiteTex);
		
		// rec2 keeps its y from the Decline button; only x moves, putting Accept 10 units in from
		// the footer's right edge.
		rec2.height = 25;
		rec2.width = 80;
		rec2.x = headerrec.x + headerrec.width - rec2.width - 10;
		if ( GUI.Button(rec2, getLocalisedString("Accept"), "customStyle1") ) {
			//hide player card window
			result = true;

			//perform transaction activities
			string query = "DELETE FROM transferviewings WHERE playerid = " + player.ID.ToString() + ";";
			ArrayList dataList = new ArrayList();
			dataList = ui.db.BasicQueryReturnArrayList ( query );


			//update the squadselection record to remove the player from any current squad position
			s = string.Empty;
			// Runs one UPDATE per squad column, 23 in all: index 0 is the captain, 1 to 15 the
			// field positions and 16 to 22 the reserves. Each sets the column to 0 only where it
			// holds this player's ID for the selling team, so a player who is both captain and
			// prop1 has both slots cleared.
			for ( int ii = 0; ii <= 22; ii++ ) {
				if (ii==0) { s = "captainID"; }
				if (ii==1) { s = "prop1ID"; }
				if (ii==2) { s = "hookerID"; }
				if (ii==3) { s = "prop3ID"; }
				if (ii==4) { s = "lock4ID"; }
				if (ii==5) { s = "lock5ID"; }
				if (ii==6) { s = "loose6ID"; }
				if (ii==7) { s = "loose7ID"; }
				if (ii==8) { s = "loose8ID"; }
				if (ii==9) { s = "halfbackID"; }
				if (ii==10) { s = "flayhalfID"; }
				if (ii==11) { s = "wing11ID"; }
				if (ii==12) { s = "insidecenterID"; }
				if (ii==13) { s = "outsidecenterID"; }
				if (ii==14) { s = "wing14ID"; }
				if (ii==15) { s = "fullbackID"; }
				if (ii==16) { s = "res1ID"; }
				if (ii==17) { s = "res2ID"; }
				if (ii==18) { s = "res3ID"; }
				if (ii==19) { s = "res4ID"; }
				if (ii==20) { s = "res5ID"; }
				if (ii==21) { s = "res6ID"; }
				if (ii==22) { s = "res7ID"; }
				query = "UPDATE squadselection SET " + s + " = 0 WHERE " + s + " = " + player.ID.ToString() + " AND teamid = " + player.leagueTeamID.ToString() + ";";
				dataList = new ArrayList();
				dataList = ui.db.BasicQueryReturnArrayList ( query );
			}
			
			
			//insert record into playersales
			IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
			// Parallel arrays: fieldsArray[i] names the column that receives valuesArray[i].
			// Adding a column means growing both arrays and filling the same index in each.
			string[] valuesArray = new string[57];
			string[] fieldsArray = new string[57];
			string table = "playersales";
			// saleid is sent as the SQL literal NULL rather than a number.
			valuesArray[0] = "NULL";
			fieldsArray[0] = "saleid";
			// League, season and round all come from the buying team's league.
			valuesArray[1] = getTeamLeagueID( offeringTeamID ).ToString();
			fieldsArray[1] = "leagueid";
			valuesArray[2] = getCurrentSeasonOfLeague( getTeamLeagueID( offeringTeamID ) ).ToString();
			fieldsArray[2] = "seasonnum";
			valuesArray[3] = getCurrentRoundOfLeague( getTeamLeagueID( offeringTeamID ) ).ToString();
			fieldsArray[3] = "roundnum";
			valuesArray[4] = player.ID.ToString();
			fieldsArray[4] = "playerid";
			// Still the seller's ID, because player.leagueTeamID has not been changed at this
			// point.
			valuesArray[5] = player.leagueTeamID.ToString();
			fieldsArray[5] = "listingteamid";
			valuesArray[6] = offeringTeamID.ToString();
			fieldsArray[6] = "viewingteamid";
			valuesArray[7] = 1.ToString();
			fieldsArray[7] = "viewingteamoffercontract";
			valuesArray[8] = offerAmount.ToString(inv);
			fieldsArray[8] = "viewingteamoffervalue";
			// Text values are wrapped in single quotes with embedded quotes doubled, so O'Brien
			// becomes 'O''Brien'; a null name is stored as ''.
			valuesArray[9] = "'" + (player.firstname ?? string.Empty).Replace("'", "''") + "'";
			fieldsArray[9] = "firstname";
			valuesArray[10] = "'" + (player.lastname ?? string.Empty).Replace("'", "''") + "'";
			fieldsArray[10] = "surname";
			valuesArray[11] = player.attributes.age.ToString();
			fieldsArray[11] = "age";
			valuesArray[12] = player.attributes.height.ToString(inv);
			fieldsArray[12] = "height";
			valuesArray[13] = player.attributes.weight.ToString(inv);
			fieldsArray[13] = "weight";
			valuesArray[14] = player.attributes.speed.ToString(inv);
			fieldsArray[14] = "speed";
			valuesArray[15] = player.attributes.acceleration.ToString(inv);
			fieldsArray[15] = "acceleration";
			valuesArray[16] = player.attributes.awareness.ToString(inv);
			fieldsArray[16] = "awareness";
			valuesArray[17] = player.attributes.discipline.ToString(inv);
			fieldsArray[17] = "discipline";
			valuesArray[18] = player.attributes.fitness.ToString(inv);
			fieldsArray[18] = "fitness";
			valuesArray[19] = player.attributes.tackling.ToString(inv);
			fieldsArray[19] = "tackling";
			valuesArray[20] = player.attributes.agility.ToString(inv);
			fieldsArray[20] = "agility";
			valuesArray[21] = player.attributes.elusiveness.ToString(inv);
			fieldsArray[21] = "elusiveness";
			valuesArray[22] = player.attributes.fend.ToString(inv);
			fieldsArray[22] = "fend";
			valuesArray[23] = player.attributes.breaktackle.ToString(inv);
			fieldsArray[23] = "breaktackle";
			valuesArray[24] = player.attributes.strength.ToString(inv);
			fieldsArray[24] = "strength";
			valuesArray[25] = player.attributes.handling.ToString(inv);
			fieldsArray[25] = "handling";
			valuesArray[26] = player.attributes.highball.ToString(inv);
			fieldsArray[26] = "highball";
			valuesArray[27] = player.attributes.lineoutjumping.ToString(inv);
			fieldsArray[27] = "lineoutjumping";
			valuesArray[28] = player.attributes.lineoutthrow.ToString(inv);
			fieldsArray[28] = "lineoutthrow";
			valuesArray[29] = player.attributes.rucking.ToString(inv);
			fieldsArray[29] = "rucking";
			valuesArray[30] = player.attributes.scrummaging.ToString(inv);
			fieldsArray[30] = "scrummaging";
			valuesArray[31] = player.attributes.form.ToString(inv);
			fieldsArray[31] = "form";
			valuesArray[32] = player.attributes.passing.ToString(inv);
			fieldsArray[32] = "passing";
			valuesArray[33] = player.attributes.kicking.ToString(inv);
			fieldsArray[33] = "kicking";
			valuesArray[34] = player.attributes.goalkicking.ToString(inv);
			fieldsArray[34] = "goalkicking";
			valuesArray[35] = player.attributes.finesse.ToString(inv);
			fieldsArray[35] = "finesse";
			valuesArray[36] = player.attributes.injury.ToString(inv);
			fieldsArray[36] = "injury";
			valuesArray[37] = player.attributes.offloads.ToString(inv);
			fieldsArray[37] = "offloads";
			valuesArray[38] = player.attributes.bodyfat.ToString(inv);
			fieldsArray[38] = "bodyfat";
			valuesArray[39] = player.attributes.leadership.ToString(inv);
			fieldsArray[39] = "leadership";
			valuesArray[40] = player.ovr.ToString(inv);
			fieldsArray[40] = "ovr";
			valuesArray[41] = player.emv.ToString(inv);
			fieldsArray[41] = "emv";
			valuesArray[42] = player.reitrementAge.ToString();
			fieldsArray[42] = "retirementage";
			valuesArray[43] = player.prefposID.ToString();
			fieldsArray[43] = "prefposid";
			valuesArray[44] = player.spaceAttackOVR.ToString(inv);
			fieldsArray[44] = "spaceAttackOVR";
			valuesArray[45] = player.powerAttackOVR.ToString(inv);
			fieldsArray[45] = "powerAttackOVR";
			valuesArray[46] = player.defenseOVR.ToString(inv);
			fieldsArray[46] = "defenseOVR";
			valuesArray[47] = player.playmakerOVR.ToString(inv);
			fieldsArray[47] = "playmakerOVR";
			valuesArray[48] = player.superbootOVR.ToString(inv);
			fieldsArray[48] = "superbootOVR";
			valuesArray[49] = player.ruckOVR.ToString(inv);
			fieldsArray[49] = "ruckOVR";
			valuesArray[50] = player.scrumOVR.ToString(inv);
			fieldsArray[50] = "scrumOVR";
			valuesArray[51] = player.lineoutOVR.ToString(inv);
			fieldsArray[51] = "lineoutOVR";
			valuesArray[52] = "'" + (player.country ?? string.Empty).Replace("'", "''") + "'";
			fieldsArray[52] = "country";
			valuesArray[53] = player.uniqueTrainingFracPhysAtt.ToString(inv);
			fieldsArray[53] = "uniqueTrainingFracPhysAtt";
			valuesArray[54] = player.uniqueTrainingFracSkills.ToString(inv);
			fieldsArray[54] = "uniqueTrainingFracSkills";
			valuesArray[55] = player.injurytype.ToString();
			fieldsArray[55] = "injurytype";
			valuesArray[56] = player.injuryweeksremaining.ToString(inv);
			fieldsArray[56] = "injuryweeksremaining";
			
			// Writes the assembled snapshot as one row in playersales.
			ui.db.InsertIntoSpecific ( table, fieldsArray, valuesArray);
			
			// The contract type is set to 1, which gives 6 weeks; the other branches would map
			// types 2, 3 and 4 to 19, 38 and 57 weeks.
			int playerContractType = 1;
			int playerContractLen = 6;
			if ( playerContractType == 1 ) { playerContractLen = 6; }
			if ( playerContractType == 2 ) { playerContractLen = 19; }
			if ( playerContractType == 3 ) { playerContractLen = 38; }
			if ( playerContractType == 4 ) { playerContractLen = 57; }
			
			//update players
			player.weeklypay = calcPlayerWeeklyPay( player.ovr, getTeamScoutingLevel( offeringTeamID ) );
			// Moves the player to the offering team in the players table, clears the transfer
			// listing and focus training flags, and stores the new pay, contract setting and weeks
			// remaining.
			query = "UPDATE players SET listedfortransfer = 0, focustrainingsetting = 0, teamid = " + offeringTeamID.ToString() + ", weeklypay = " + player.weeklypay.ToString(inv) + ", contractrenewsetting = " + playerContractType.ToString() + ", contractweeksremaining = " + playerContractLen.ToString() + " WHERE playerid = " + player.ID.ToString() + ";";
			dataList = new ArrayList();
			dataList = ui.db.BasicQueryReturnArrayList ( query );
			
			//send transactions and inbox message to user team
			insertFinancialTransaction ( 
							offeringTeamID, 
							getCurrentSeasonOfLeague( getTeamLeagueID( offeringTeamID ) ), 
							getCurrentRoundOfLeague( getTeamLeagueID( offeringTeamID ) ), 
		                	"Player acquisition - Transfer market",
		                	"Player Acquisition",
							-offerAmount 
            ); 
            // Mirrors the buyer's debit above: the original team gains offerAmount, dated by the
            // season and round of its own league.
            insertFinancialTransaction ( 
							originalTeam, 
							getCurrentSeasonOfLeague( getTeamLeagueID( originalTeam ) ), 
							getCurrentRoundOfLeague( getTeamLeagueID( originalTeam ) ), 
		                	"Player transfer",
		                	"Player Transfer",
							offerAmount
            ); 
            // Builds a confirmation message naming the player and the new club, then passes it to
            // insertInboxMessage, which takes no team argument.
            string subject = "Player sale";
            string message = "Hi Coach,\n\nJust wanted to confirm the following player has left the club after we agreed to transfer terms with his new club,\n\n"
            		+ player.firstname + " " + player.lastname + " - " + offeringTeamCity + " " + offeringTeamName
            		+ "\n\nIt is always sad to see one of our own depart, but I am sure it is for the benefit of the club in the long term."
            		+ "\n\nRegards,\n\nThe Board";
            insertInboxMessage ( subject, message );
		}
		
		// White underline for the Accept button, drawn on every call whether or not it was
		// clicked.
		rec3 = rec2;
		rec3.y = rec2.y + rec2.height;
		rec3.height = 1;
		GUI.DrawTexture(rec3, whiteTex);
		
		// True only when a button was clicked in this call, which tells the caller to hide the
		// popup.
		return result;
	}

}

/*
 * Holds the facility rules as fixed lookup tables for nine facility names at levels 1 to 5:
 * downgrade cost, upgrade and downgrade time, and weekly upkeep. It also computes stadium and
 * members revenue. requestFacilityUpOrDowngrade reads one facility's row from teams. If no
 * alteration is pending and the level allows a step, it uses these tables to write a timer and a
 * direction. It can also record the cost through insertFinancialTransaction, and in live games it
 * is wrapped in a check and rewrite of the team's stored hash. floatToCurrencyString formats
 * amounts for display.
 */
using System;
using System.Security.Cryptography;
using Ionic.Zip;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityScript.Lang;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Returns the charge for a downgrade, looked up by the level the facility will end at, because
	/// requestFacilityUpOrDowngrade passes the current level minus one. The name must match one of
	/// the nine capitalized names exactly. Any other name, or a level outside 1 to 5, leaves the
	/// result at 0. Example: a Stadium at level 3 going down passes 2 and gets 50000.
	/// </summary>
	float facilityGetDowngradeCost (int facilitylevel, string facilityname)
	{
		// Zero is also what an unknown name or level returns. The name blocks are separate ifs,
		// but the names are distinct, so at most one block assigns.
		float result = 0f;
		if ((facilityname == "Stadium")) {
			if ((facilitylevel == 1)) {
				result = 25000f;
			}
			if ((facilitylevel == 2)) {
				result = 50000f;
			}
			if ((facilitylevel == 3)) {
				result = 500000f;
			}
			if ((facilitylevel == 4)) {
				result = 1000000f;
			}
			if ((facilitylevel == 5)) {
				result = 1000000f;
			}
		}
		if ((facilityname == "Members")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 10000f;
			}
			if ((facilitylevel == 4)) {
				result = 20000f;
			}
			if ((facilitylevel == 5)) {
				result = 20000f;
			}
		}
		if ((facilityname == "Training")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 5000f;
			}
			if ((facilitylevel == 4)) {
				result = 5000f;
			}
			if ((facilitylevel == 5)) {
				result = 5000f;
			}
		}
		if ((facilityname == "Gym")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 10000f;
			}
			if ((facilitylevel == 4)) {
				result = 20000f;
			}
			if ((facilitylevel == 5)) {
				result = 20000f;
			}
		}
		if ((facilityname == "Scouting")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 5000f;
			}
			if ((facilitylevel == 4)) {
				result = 5000f;
			}
			if ((facilitylevel == 5)) {
				result = 5000f;
			}
		}
		if ((facilityname == "Academy")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 5000f;
			}
			if ((facilitylevel == 4)) {
				result = 5000f;
			}
			if ((facilitylevel == 5)) {
				result = 5000f;
			}
		}
		if ((facilityname == "Medical")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 10000f;
			}
			if ((facilitylevel == 4)) {
				result = 10000f;
			}
			if ((facilitylevel == 5)) {
				result = 10000f;
			}
		}
		if ((facilityname == "Marketing")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 5000f;
			}
			if ((facilitylevel == 4)) {
				result = 5000f;
			}
			if ((facilitylevel == 5)) {
				result = 5000f;
			}
		}
		if ((facilityname == "Nutrition")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 5000f;
			}
			if ((facilitylevel == 4)) {
				result = 10000f;
			}
			if ((facilitylevel == 5)) {
				result = 10000f;
			}
		}
		return result;
	}

	/// <summary>
	/// Gives the value stored as the hours remaining for an upgrade, keyed by the level being
	/// reached (current level plus one). An unknown name or level gives 0. Example: a Gym at level
	/// 2 upgrading passes 3 and gets 6.
	/// </summary>
	int facilityGetUpgradeTime (int facilitylevel, string facilityname)
	{
		// If 0 is returned, requestFacilityUpOrDowngrade writes 0 as the remaining time. Its own
		// check reads a value of 0 or less as no alteration pending.
		int result = 0;
		if ((facilityname == "Stadium")) {
			if ((facilitylevel == 1)) {
				result = 10;
			}
			if ((facilitylevel == 2)) {
				result = 12;
			}
			if ((facilitylevel == 3)) {
				result = 18;
			}
			if ((facilitylevel == 4)) {
				result = 24;
			}
			if ((facilitylevel == 5)) {
				result = 30;
			}
		}
		if ((facilityname == "Members")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 4;
			}
			if ((facilitylevel == 4)) {
				result = 4;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Training")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Gym")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 4;
			}
			if ((facilitylevel == 3)) {
				result = 6;
			}
			if ((facilitylevel == 4)) {
				result = 8;
			}
			if ((facilitylevel == 5)) {
				result = 10;
			}
		}
		if ((facilityname == "Scouting")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Academy")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Medical")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 3;
			}
			if ((facilitylevel == 3)) {
				result = 4;
			}
			if ((facilitylevel == 4)) {
				result = 8;
			}
			if ((facilitylevel == 5)) {
				result = 8;
			}
		}
		if ((facilityname == "Marketing")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 4;
			}
			if ((facilitylevel == 3)) {
				result = 4;
			}
			if ((facilitylevel == 4)) {
				result = 4;
			}
			if ((facilitylevel == 5)) {
				result = 8;
			}
		}
		if ((facilityname == "Nutrition")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 3;
			}
			if ((facilitylevel == 3)) {
				result = 4;
			}
			if ((facilitylevel == 4)) {
				result = 8;
			}
			if ((facilitylevel == 5)) {
				result = 8;
			}
		}
		return result;
	}

	/// <summary>
	/// Gives the downgrade duration, keyed by the level being reached (current level minus one).
	/// Example: a Stadium at level 2 going down passes 1 and gets 4. From levels 3 to 5 it passes 2
	/// to 4 and gets 8.
	/// </summary>
	int facilityGetDowngradeTime (int facilitylevel, string facilityname)
	{
		int result = 0;
		if ((facilityname == "Stadium")) {
			if ((facilitylevel == 1)) {
				result = 4;
			}
			if ((facilitylevel == 2)) {
				result = 8;
			}
			if ((facilitylevel == 3)) {
				result = 8;
			}
			if ((facilitylevel == 4)) {
				result = 8;
			}
			if ((facilitylevel == 5)) {
				result = 8;
			}
		}
		if ((facilityname == "Members")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 2;
			}
		}
		if ((facilityname == "Training")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 2;
			}
		}
		if ((facilityname == "Gym")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 4;
			}
			if ((facilitylevel == 4)) {
				result = 4;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Scouting")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 2;
			}
		}
		if ((facilityname == "Academy")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 2;
			}
		}
		if ((facilityname == "Medical")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 4;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Marketing")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		if ((facilityname == "Nutrition")) {
			if ((facilitylevel == 1)) {
				result = 2;
			}
			if ((facilitylevel == 2)) {
				result = 2;
			}
			if ((facilitylevel == 3)) {
				result = 2;
			}
			if ((facilitylevel == 4)) {
				result = 2;
			}
			if ((facilitylevel == 5)) {
				result = 4;
			}
		}
		return result;
	}

	/// <summary>
	/// Computes upkeep over a span as the weekly rate for this name and level times weeks. Unlike
	/// the other tables, the fallback is 5000, so an unknown name or level still costs 5000 per
	/// week. Example: Medical at level 3 over 2 weeks gives 20000 * 2 = 40000, and weeks of 0 gives
	/// 0.
	/// </summary>
	float facilityGetUpkeepCost (int facilitylevel, string facilityname, float weeks)
	{
		float result = 5000f;
		if ((facilityname == "Stadium")) {
			if ((facilitylevel == 1)) {
				result = 2500f;
			}
			if ((facilitylevel == 2)) {
				result = 5000f;
			}
			if ((facilitylevel == 3)) {
				result = 7500f;
			}
			if ((facilitylevel == 4)) {
				result = 15000f;
			}
			if ((facilitylevel == 5)) {
				result = 30000f;
			}
		}
		if ((facilityname == "Members")) {
			if ((facilitylevel == 1)) {
				result = 1000f;
			}
			if ((facilitylevel == 2)) {
				result = 1500f;
			}
			if ((facilitylevel == 3)) {
				result = 2500f;
			}
			if ((facilitylevel == 4)) {
				result = 5000f;
			}
			if ((facilitylevel == 5)) {
				result = 10000f;
			}
		}
		if ((facilityname == "Training")) {
			if ((facilitylevel == 1)) {
				result = 1000f;
			}
			if ((facilitylevel == 2)) {
				result = 2000f;
			}
			if ((facilitylevel == 3)) {
				result = 3000f;
			}
			if ((facilitylevel == 4)) {
				result = 4000f;
			}
			if ((facilitylevel == 5)) {
				result = 5000f;
			}
		}
		if ((facilityname == "Gym")) {
			if ((facilitylevel == 1)) {
				result = 1000f;
			}
			if ((facilitylevel == 2)) {
				result = 2000f;
			}
			if ((facilitylevel == 3)) {
				result = 5000f;
			}
			if ((facilitylevel == 4)) {
				result = 7500f;
			}
			if ((facilitylevel == 5)) {
				result = 10000f;
			}
		}
		if ((facilityname == "Scouting")) {
			if ((facilitylevel == 1)) {
				result = 2000f;
			}
			if ((facilitylevel == 2)) {
				result = 4000f;
			}
			if ((facilitylevel == 3)) {
				result = 6000f;
			}
			if ((facilitylevel == 4)) {
				result = 8000f;
			}
			if ((facilitylevel == 5)) {
				result = 10000f;
			}
		}
		if ((facilityname == "Academy")) {
			if ((facilitylevel == 1)) {
				result = 2000f;
			}
			if ((facilitylevel == 2)) {
				result = 4000f;
			}
			if ((facilitylevel == 3)) {
				result = 6000f;
			}
			if ((facilitylevel == 4)) {
				result = 8000f;
			}
			if ((facilitylevel == 5)) {
				result = 10000f;
			}
		}
		if ((facilityname == "Medical")) {
			if ((facilitylevel == 1)) {
				result = 5000f;
			}
			if ((facilitylevel == 2)) {
				result = 10000f;
			}
			if ((facilitylevel == 3)) {
				result = 20000f;
			}
			if ((facilitylevel == 4)) {
				result = 30000f;
			}
			if ((facilitylevel == 5)) {
				result = 50000f;
			}
		}
		if ((facilityname == "Marketing")) {
			if ((facilitylevel == 1)) {
				result = 1000f;
			}
			if ((facilitylevel == 2)) {
				result = 2000f;
			}
			if ((facilitylevel == 3)) {
				result = 3000f;
			}
			if ((facilitylevel == 4)) {
				result = 4000f;
			}
			if ((facilitylevel == 5)) {
				result = 5000f;
			}
		}
		if ((facilityname == "Nutrition")) {
			if ((facilitylevel == 1)) {
				result = 1000f;
			}
			if ((facilitylevel == 2)) {
				result = 2000f;
			}
			if ((facilitylevel == 3)) {
				result = 3000f;
			}
			if ((facilitylevel == 4)) {
				result = 4500f;
			}
			if ((facilitylevel == 5)) {
				result = 5500f;
			}
		}
		// The scaling comes after every branch, so the default rate is multiplied too. Fractional
		// weeks scale the amount in proportion.
		result *= weeks;
		return result;
	}

	/// <summary>
	/// Ticket income is linear: tickets sold times _TICKET_PRICE, with no level or efficiency
	/// factor here.
	/// </summary>
	float stadiumGetRevenue (int ticketsSold)
	{
		float result = (ticketsSold * uiMainLoop._TICKET_PRICE);
		return result;
	}

	/// <summary>
	/// Multiplies the weekly rate for the members level (1 to 5) by weeks and efficiency. A level
	/// outside that range gives 0 whatever the other arguments are. Example: level 4, 2 weeks and
	/// efficiency 0.5 give 20000 * 2 * 0.5 = 20000.
	/// </summary>
	float membersGetRevenue (int memberslevel, float weeks, float efficiency)
	{
		float result = 0f;
		float revenueweekly = 0f;
		if ((memberslevel == 1)) {
			revenueweekly = 2500f;
		}
		if ((memberslevel == 2)) {
			revenueweekly = 5000f;
		}
		if ((memberslevel == 3)) {
			revenueweekly = 10000f;
		}
		if ((memberslevel == 4)) {
			revenueweekly = 20000f;
		}
		if ((memberslevel == 5)) {
			revenueweekly = 50000f;
		}
		result = revenueweekly * weeks * efficiency;
		return result;
	}

	/// <summary>
	/// Starts a timed up- or downgrade of one facility for one team. The level column itself is not
	/// changed here; only the remaining time and direction are written, and a cost is recorded if
	/// sendfinancialtransaction is true.
	/// </summary>
	void requestFacilityUpOrDowngrade (int teamID, string facility, bool upgrade, bool sendfinancialtransaction)
	{
		string sqlquerystring;
		ArrayList arraylist1;
		ArrayList arraylist2;
		// Set when the stored hash check fails. It stops the hf rewrite at the end, but the
		// alteration below still goes ahead.
		bool inittampertable = false;
		if (ui.isLiveGame) {
			// In live games, the hash from calcTeamHash is compared with the stored hi and hf
			// values, and matching either one passes. If no team row comes back, the check is
			// skipped and the flag stays false.
			string hash = this.calcTeamHash (teamID);
			sqlquerystring = "SELECT hi, hf FROM teams WHERE teamid = " + teamID.ToString() + ";";
			arraylist1 = new ArrayList ();
			arraylist1 = ui.db.BasicQueryReturnArrayList (sqlquerystring);
			if (arraylist1.Count > 0) {
				arraylist2 = new ArrayList ();
				arraylist2 = arraylist1 [0] as ArrayList;
				string hi = arraylist2 [0].ToString ();
				string hf = arraylist2 [1].ToString ();
				if ((hash != hi) && (hash != hf)) {
					inittampertable = true;
					Debug.Log ("teams table tampered");
				}
			}
		}
		int level = -1;
		float timeremainingforupgrade = 1f;
		string facilitytablename = string.Empty;
		// Accepts the capitalized or the all-lowercase name and maps it to the column prefix in
		// teams, where Stadium uses "stad". Any other spelling leaves the prefix empty, and the
		// method skips straight to the hash step.
		if ((facility == "Stadium") || (facility == "stadium")) {
			facilitytablename = "stad";
		}
		if ((facility == "Members") || (facility == "members")) {
			facilitytablename = "members";
		}
		if ((facility == "Training") || (facility == "training")) {
			facilitytablename = "training";
		}
		if ((facility == "Gym") || (facility == "gym")) {
			facilitytablename = "gym";
		}
		if ((facility == "Scouting") || (facility == "scouting")) {
			facilitytablename = "scouting";
		}
		if ((facility == "Academy") || (facility == "academy")) {
			facilitytablename = "academy";
		}
		if ((facility == "Medical") || (facility == "medical")) {
			facilitytablename = "medical";
		}
		if ((facility == "Marketing") || (facility == "marketing")) {
			facilitytablename = "marketing";
		}
		if ((facility == "Nutrition") || (facility == "nutrition")) {
			facilitytablename = "nutrition";
		}
		if (facilitytablename != string.Empty) {
			// The prefix is spliced into the column names, so it must come from the fixed map
			// above. One query reads the facility's level, remaining time and direction.
			sqlquerystring = "SELECT " + facilitytablename + "_level," + facilitytablename + "_alter_time_rem," + facilitytablename + "_alter_direction FROM teams WHERE teamid = " + teamID.ToString() + ";";
			arraylist1 = new ArrayList ();
			arraylist1 = ui.db.BasicQueryReturnArrayList (sqlquerystring);
			if (arraylist1.Count > 0) {
				arraylist2 = new ArrayList ();
				arraylist2 = arraylist1 [0] as ArrayList;
				level = Convert.ToInt32 (arraylist2 [0].ToString ());
				timeremainingforupgrade = Convert.ToSingle (arraylist2 [1].ToString ());
				// A positive remaining time means an alteration is already pending, so a new
				// request is neither queued nor charged.
				if ((timeremainingforupgrade <= 0f)) {
					bool okayfornu = false;
					// Levels are bounded to 1 to 5. A downgrade needs a level above 1 and an
					// upgrade a level below 5, so the target level passed to the tables always
					// lies within 1 to 5.
					if (!upgrade && (level > 1)) {
						okayfornu = true;
					}
					if (upgrade && (level < 5)) {
						okayfornu = true;
					}
					if (okayfornu) {
						// The lookup tables match only capitalized names, so the first letter is
						// uppercased: "gym" becomes "Gym". The name cannot be empty here, because
						// the prefix matched.
						facility = char.ToUpperInvariant (facility [0]) + facility.Substring (1);
						int hours = uiMainLoop._MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
						// The duration is keyed by the target level. Example: a Stadium at level 3
						// upgrading looks up level 4 and gets 24; downgrading, it looks up level 2
						// and gets 8.
						if (upgrade) {
							hours = this.facilityGetUpgradeTime ((level + 1), facility);
						} else {
							hours = this.facilityGetDowngradeTime ((level - 1), facility);
						}
						// Stored as 1 for an upgrade and -1 for a downgrade, next to the timer, to
						// record which way the pending change goes.
						string direction = "1";
						if (!upgrade) {
							direction = "-1";
						}
						// The timer and direction are written in one UPDATE, so they are set
						// together.
						sqlquerystring = "UPDATE teams SET " + facilitytablename + "_alter_time_rem = " + hours.ToString() + ", " + facilitytablename + "_alter_direction = " + direction.ToString() + " WHERE teamid = " + teamID.ToString() + ";";
						arraylist1 = new ArrayList ();
						arraylist1 = ui.db.BasicQueryReturnArrayList (sqlquerystring);
						// When this is false, the timer starts and no transaction is recorded.
						if (sendfinancialtransaction) {
							string detials2 = string.Empty;
							string detials3 = "Facility Alterations";
							// Picks the description text for the transaction; Members is labelled
							// "Members and Merchandising".
							switch (facility) {
							case "Stadium":
								detials2 = "Facility alteration costs - Stadium";
								break;
							case "stadium":
								detials2 = "Facility alteration costs - Stadium";
								break;
							case "Members":
								detials2 = "Facility alteration costs - Members and Merchandising";
								break;
							case "members":
								detials2 = "Facility alteration costs - Members and Merchandising";
								break;
							case "Training":
								detials2 = "Facility alteration costs - Training";
								break;
							case "training":
								detials2 = "Facility alteration costs - Training";
								break;
							case "Gym":
								detials2 = "Facility alteration costs - Gym";
								break;
							case "gym":
								detials2 = "Facility alteration costs - Gym";
								break;
							case "Scouting":
								detials2 = "Facility alteration costs - Scouting";
								break;
							case "scouting":
								detials2 = "Facility alteration costs - Scouting";
								break;
							case "Academy":
								detials2 = "Facility alteration costs - Academy";
								break;
							case "academy":
								detials2 = "Facility alteration costs - Academy";
								break;
							case "Medical":
								detials2 = "Facility alteration costs - Medical";
								break;
							case "medical":
								detials2 = "Facility alteration costs - Medical";
								break;
							case "Marketing":
								detials2 = "Facility alteration costs - Marketing";
								break;
							case "marketing":
								detials2 = "Facility alteration costs - Marketing";
								break;
							case "Nutrition":
								detials2 = "Facility alteration costs - Nutrition";
								break;
							case "nutrition":
								detials2 = "Facility alteration costs - Nutrition";
								break;
							}
							// The cost is also keyed by the target level. Example: a Stadium at
							// level 3 downgrading costs facilityGetDowngradeCost(2, "Stadium") =
							// 50000, recorded as -50000.
							float amount = 0f;
							if (upgrade) {
								amount = this.facilityGetUpgradeCost ((level + 1), facility);
							} else {
								amount = this.facilityGetDowngradeCost ((level - 1), facility);
							}
							// The transaction is stamped with the current season and round of the
							// team's league, found through its league id.
							int leagueid = this.getTeamLeagueID (teamID);
							int season = this.getCurrentSeasonOfLeague (leagueid);
							int round = this.getCurrentRoundOfLeague (leagueid);
							// The amount is negated, so the cost is recorded as an outflow.
							this.insertFinancialTransaction (teamID, season, round, detials2, detials3, -amount);
						}
					}
				}
			}
		}
		// When the check above passed, a hash is computed again after the updates and stored in
		// hf. When it failed, hf is left as it was.
		if (ui.isLiveGame && !inittampertable) {
			string hash = this.calcTeamHash (teamID);
			sqlquerystring = "UPDATE teams SET hf = '" + hash + "' WHERE teamid = " + teamID.ToString() + ";";
			arraylist1 = ui.db.BasicQueryReturnArrayList (sqlquerystring);
		}
	}

	/// <summary>
	/// Builds one row for financialtransactions as column names in cols and SQL literal text in
	/// vals, matched by position, and hands both to InsertIntoSpecific.
	/// </summary>
	void insertFinancialTransaction (int teamid, int season, int round, string detials1, string detials2, float amount)
	{
		string theTable = "financialtransactions";
		UnityScript.Lang.Array cols = new UnityScript.Lang.Array ("fintransid", "teamid", "season", "round", "detials1", "detials2", "amount");
		UnityScript.Lang.Array vals = new UnityScript.Lang.Array ();
		// vals is sized to the seven columns so that every index set below exists.
		vals.length = cols.length;
		// fintransid is given as an unquoted SQL NULL rather than a value.
		vals [0] = "NULL";
		vals [1] = teamid.ToString ();
		vals [2] = season.ToString ();
		vals [3] = round.ToString ();
		// Text is wrapped in single quotes with any quote inside doubled, so Bob's becomes
		// 'Bob''s'. A null string becomes ''.
		vals [4] = "'" + (detials1 ?? string.Empty).Replace ("'", "''") + "'";
		vals [5] = "'" + (detials2 ?? string.Empty).Replace ("'", "''") + "'";
		// The invariant culture keeps a period as the decimal separator, so -2500.5 is written as
		// -2500.5 even where the local separator is a comma.
		vals [6] = amount.ToString (System.Globalization.CultureInfo.InvariantCulture);
		ui.db.InsertIntoSpecific (theTable, cols, vals);
	}

	/// <summary>
	/// Formats with the "C" specifier in the current culture, using the given number of decimals.
	/// For a negative value it formats the absolute value and prefixes "-". The output therefore
	/// always uses a leading minus rather than the culture's negative pattern, which in some
	/// cultures uses parentheses. Example: -1234.5 with 2 decimals under en-US gives "-$1,234.50".
	/// </summary>
	string floatToCurrencyString (float thevalue, int decimalplaces)
	{
		string tempstring = string.Empty;
		tempstring = thevalue.ToString ("C" + decimalplaces.ToString());
		if ((thevalue >= 0)) {
			return tempstring;
		} else {
			return "-" + Mathf.Abs (thevalue).ToString ("C" + decimalplaces.ToString());
		}
	}
}

/*
 * Turns two teams' strategy settings into a fixed-layout CSV table and writes it to disk under the
 * current game folder. The single method reads four rows of float values, a normal and a catch-up
 * row for the home team and the same pair for the away team. Each row is read at absolute indices
 * 0 through 137. Most entries are rounded to whole numbers, and four groups of six entries are
 * mapped to one of three words. Every line is built in memory first and written out only after the
 * last one exists, so a failure while reading the inputs happens before any file is opened.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour {


	/// <summary>
	/// Builds the CSV for one match from four strategy rows and writes it in one pass. Every
	/// tableRow is read the same way: six numeric rows from entries 0–35, four labelled rows from
	/// entries 36–59, then thirteen numeric rows from entries 60–137. That gives 23 rows per input
	/// and 93 lines including the header. Each input must be non-null and hold at least 138 float
	/// entries. Otherwise the first bad access throws and nothing is written. Both team IDs are
	/// copied into their rows as decimal text, unchanged.
	/// </summary>
	private void createStrategyCSV(int homeTeamID, int awayTeamID, tableRow homeTeamStratNormal, tableRow awayTeamStratNormal, 
	                              tableRow homeTeamStratCatchup, tableRow awayTeamStratCatchup){
		// Collects every output line in file order: the header, then home normal, home catch-up,
		// away normal and away catch-up, with 23 rows for each. The file is only opened once this
		// list is complete, so the order of the Add calls below is exactly the order of records on
		// disk.
		List<string> outLines = new List<string>();
		string outString = string.Empty;
	    // Six label slots for one bucketed row. They are numbered 1 to 6, while the loop index
	    // that fills them runs 0 to 5. All sixteen bucketed rows (four per input) share these
	    // slots. Each loop assigns all six slots before its row is joined, so a label from an
	    // earlier group cannot appear in a later row.
	    string backLineLevelPos1 = string.Empty;
	    string backLineLevelPos2 = string.Empty;
	    string backLineLevelPos3 = string.Empty;
	    string backLineLevelPos4 = string.Empty;
	    string backLineLevelPos5 = string.Empty;
	    string backLineLevelPos6 = string.Empty;
	    // Holds the label for the entry currently being bucketed. Despite its name, it also
	    // carries the line-speed and ruck labels, because every bucketing loop reuses it.
	    string backLineLevel = string.Empty;
		// Base offset added to every index read below. It is set to 0 before each of the four
		// blocks, so z + n always reads absolute entry n of the row being processed. Every block
		// therefore starts at the first entry of its own input.
		int z=0;
		// The header has ten columns: team number, team ID, row label, mode (normal or catchup)
		// and six data columns. Every data row below supplies exactly four leading fields plus six
		// values, so each value lines up under one rect column. The rect names are written as
		// plain text and are not parsed here.
		outString = "teamnum,teamid,strategytype1,strategytype2,rect0.22,rect0.4,rect0.6,rect0.78,rect1,rect1.2";
		outLines.Add(outString);
		outString = string.Empty;

		//home team////////////////////////
		z=0;
	    // Pattern used by every numeric row: six consecutive entries, each passed through
	    // Mathf.RoundToInt. That call rounds to the nearest integer and sends exact halves to the
	    // even neighbour. Example: 12.4, 12.5, 13.5, 50.49, 99.6, 0 become 12, 12, 14, 50, 100, 0,
	    // giving 1,<id>,run secure pos,normal,12,12,14,50,100,0. The leading 1 marks the home
	    // team.
	    outString = "1," + homeTeamID.ToString() + ",run secure pos,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 0]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 1]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 2]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 3]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 4]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 5]);
		// Appending right after building keeps file order identical to code order. The next
		// statement overwrites outString, so each row must be added before the next one is built.
		outLines.Add(outString);

	    // Reads entries 6–11. In this first group, the k-th numeric row (counting from 0) starts
	    // at entry 6 × k, so the six rows cover entries 0–35 without gaps or overlap.
	    outString = "1," + homeTeamID.ToString() + ",run gain ground,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 6]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 7]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 8]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 9]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 10]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 11]);
		outLines.Add(outString);

	    // Reads entries 12–17. Because halves go to the even integer, a value of 16.5 here is
	    // written as 16 and 17.5 as 18.
	    outString = "1," + homeTeamID.ToString() + ",def kick touch,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 12]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 13]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 14]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 15]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 16]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 17]);
		outLines.Add(outString);

	    // Reads entries 18–23. Negative inputs round the same way: -0.5 becomes 0 and -1.5 becomes
	    // -2. Any minus sign is written as part of the field.
	    outString = "1," + homeTeamID.ToString() + ",def kick in field,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 18]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 19]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 20]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 21]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 22]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 23]);
		outLines.Add(outString);

	    // Reads entries 24–29. The label contains spaces but no comma, so the row still splits
	    // into exactly ten fields.
	    outString = "1," + homeTeamID.ToString() + ",attacking kick,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 24]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 25]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 26]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 27]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 28]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 29]);
		outLines.Add(outString);

	    // Reads entries 30–35. This is the last numeric row before the bucketed groups, which
	    // start reading at entry 36.
	    outString = "1," + homeTeamID.ToString() + ",drop goal,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 30]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 31]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 32]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 33]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 34]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 35]);
		outLines.Add(outString);

	    //backlinedepth
	    for (int i=0;i<6;i++){		
			// Three-way bucket on entry 36 + i. Below 33.333336 gives flat, below 66.66667 gives
			// standard, and anything else gives deep. Examples: 20 → flat; 33.333336 → standard,
			// because the first test is strict; 66.66667 → deep; 150 → deep. A NaN fails both
			// comparisons and also lands on deep. Only the word is written for these rows, never
			// the number.
			if (homeTeamStratNormal.floatdata[z+36+i]<33.333336f)
				backLineLevel = "flat";
			else if(homeTeamStratNormal.floatdata[z+36+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "deep";
	
			// For each i, exactly one of these six tests matches, which moves the label into the
			// matching 1-based slot: i = 0 fills slot 1 and i = 5 fills slot 6.
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Joins the six depth labels in slot order. Example: entries 36–41 of 10, 40, 70,
		// 33.333336, 66, 90 end the row with flat,standard,deep,standard,standard,deep.
		outString = "1," + homeTeamID.ToString() + ",backlinedepth,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		// Added after the six numeric rows, so depth is the seventh record of the home normal
		// block.
		outLines.Add(outString);

	    //linespeed
	    for (int i=0;i<6;i++){			
			// The line-speed group reads entries 42–47. It uses the same two cut points as depth
			// but the words slow, standard and fast. All six slots are overwritten before the row
			// below is joined.
			if (homeTeamStratNormal.floatdata[z+42+i]<33.333336f)
				backLineLevel = "slow";
			else if(homeTeamStratNormal.floatdata[z+42+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "fast";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 42–47 of 0, 34, 67, 100, 33, 66.7 give
		// slow,standard,fast,fast,slow,fast. A value of 33 falls below the first cut point, and
		// 66.7 is at or above the second.
		outString = "1," + homeTeamID.ToString() + ",linespeed,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //attack with or without ball
	    for (int i=0;i<6;i++){			
			// Entries 48–53 are mapped to low, medium or high using the same cut points. The label
			// written for this row is rucknumattack.
			if (homeTeamStratNormal.floatdata[z+48+i]<33.333336f)
				backLineLevel = "low";
			else if(homeTeamStratNormal.floatdata[z+48+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 48–53 of 5, 95, 50, 66.66667, 33.3, 80 give
		// low,high,medium,high,low,high.
		outString = "1," + homeTeamID.ToString() + ",rucknumattack,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //defend with or without ball
	    for (int i=0;i<6;i++){			
			// Entries 54–59 are mapped with the same low, medium and high buckets and written
			// under rucknumdef. This is the last bucketed group of the block, so numeric reading
			// resumes at entry 60.
			if (homeTeamStratNormal.floatdata[z+54+i]<33.333336f)
				backLineLevel = "low";
			else if(homeTeamStratNormal.floatdata[z+54+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 54–59 all equal to 50 give medium in every slot. Entries all equal to 0
		// give low in every slot.
		outString = "1," + homeTeamID.ToString() + ",rucknumdef,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

		//other options
		outString = string.Empty;	

	    // Numeric rows resume at entry 60. The three kick-return rows cover entries 60–77, six
	    // each, and are rounded exactly like the first group.
	    outString = "1," + homeTeamID.ToString() + ",kick return run,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 60]) + "," + 
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 61]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 62]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 63]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 64]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 65]);
		outLines.Add(outString);

	    // Reads entries 66–71. Example: 44.5 rounds to 44 and 45.5 to 46, because halves go to the
	    // even neighbour.
	    outString = "1," + homeTeamID.ToString() + ",kick return attacking kick,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 66]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 67]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 68]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 69]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 70]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 71]);
		outLines.Add(outString);

	    // Reads entries 72–77, the last kick-return row.
	    outString = "1," + homeTeamID.ToString() + ",kick return defensive kick,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 72]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 73]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 74]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 75]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 76]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 77]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // The four penalty rows cover entries 78–101. This first one reads entries 78–83.
	    outString = "1," + homeTeamID.ToString() + ",penalty kick touch,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 78]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 79]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 80]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 81]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 82]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 83]);
		outLines.Add(outString);

	    // Reads entries 84–89.
	    outString = "1," + homeTeamID.ToString() + ",penalty kick goal,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 84]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 85]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 86]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 87]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 88]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 89]);
		outLines.Add(outString);

	    // Reads entries 90–95.
	    outString = "1," + homeTeamID.ToString() + ",penalty tap kick,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 90]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 91]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 92]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 93]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 94]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 95]);
		outLines.Add(outString);

	    // Reads entries 96–101, the last penalty row.
	    outString = "1," + homeTeamID.ToString() + ",penalty scrum,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 96]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 97]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 98]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 99]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 100]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 101]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // The three kickoff rows cover entries 102–119. This one reads entries 102–107.
	    outString = "1," + homeTeamID.ToString() + ",kickoff short,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 102]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 103]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 104]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 105]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 106]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 107]);
		outLines.Add(outString);

	    // Reads entries 108–113.
	    outString = "1," + homeTeamID.ToString() + ",kickoff medium,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 108]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 109]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 110]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 111]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 112]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 113]);
		outLines.Add(outString);

	    // Reads entries 114–119.
	    outString = "1," + homeTeamID.ToString() + ",kickoff long,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 114]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 115]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 116]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 117]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 118]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 119]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // The three dropout rows cover entries 120–137. This one reads entries 120–125.
	    outString = "1," + homeTeamID.ToString() + ",dropout short,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 120]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 121]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 122]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 123]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 124]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 125]);
		outLines.Add(outString);

	    // Reads entries 126–131.
	    outString = "1," + homeTeamID.ToString() + ",dropout medium,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 126]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 127]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 128]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 129]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 130]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 131]);
		outLines.Add(outString);

	    // Reads entries 132–137. Entry 137 is the highest index read from any input, so each
	    // floatdata needs at least 138 entries. A shorter one throws while this row is being
	    // built, before any file is opened.
	    outString = "1," + homeTeamID.ToString() + ",dropout long,normal," + Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 132]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 133]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 134]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 135]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 136]) + "," +
	    Mathf.RoundToInt(homeTeamStratNormal.floatdata[z + 137]);
		// The last home normal record. The home normal block now contributes 23 lines after the
		// header.
		outLines.Add(outString);




		outString = string.Empty;	
		//run with ball positions
		z = 0;
	    // Catch-up block for the home team. It uses the same 23-row layout and index map as the
	    // normal block, reads from homeTeamStratCatchup, and writes catchup in the mode column.
	    // The team number stays 1, so the two home blocks differ only in that fourth field.
	    outString = "1," + homeTeamID.ToString() + ",run secure pos,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 0]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 1]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 2]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 3]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 4]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 5]);
		outLines.Add(outString);

	    // Reads entries 6–11 of the catch-up row. Example: 0.5 becomes 0, 1.5 becomes 2 and 2.5
	    // becomes 2.
	    outString = "1," + homeTeamID.ToString() + ",run gain ground,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 6]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 7]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 8]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 9]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 10]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 11]);
		outLines.Add(outString);

	    // Reads entries 12–17 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",def kick touch,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 12]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 13]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 14]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 15]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 16]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 17]);
		outLines.Add(outString);

	    // Reads entries 18–23 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",def kick in field,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 18]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 19]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 20]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 21]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 22]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 23]);
		outLines.Add(outString);

	    // Reads entries 24–29 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",attacking kick,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 24]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 25]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 26]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 27]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 28]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 29]);
		outLines.Add(outString);

	    // Reads entries 30–35, the last numeric row before the catch-up bucketed groups.
	    outString = "1," + homeTeamID.ToString() + ",drop goal,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 30]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 31]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 32]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 33]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 34]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 35]);
		outLines.Add(outString);

	    //backlinedepth
	    for (int i=0;i<6;i++){		
			// Depth bucketing for catch-up, entries 36–41, with the same cut points as the normal
			// block. Example: 33.33 → flat and 66.6 → standard, since both fall just below their
			// cut points.
			if (homeTeamStratCatchup.floatdata[z+36+i]<33.333336f)
				backLineLevel = "flat";
			else if(homeTeamStratCatchup.floatdata[z+36+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "deep";
	
			// The slots still hold labels from the home normal rucknumdef row. They are replaced
			// here one by one, and all six are set before the row below is built.
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 36–41 of 100, 0, 50, 70, 30, 60 give
		// deep,flat,standard,deep,flat,standard.
		outString = "1," + homeTeamID.ToString() + ",backlinedepth,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


	    //linespeed
	    for (int i=0;i<6;i++){			
			// Line-speed bucketing for catch-up, entries 42–47, with the words slow, standard and
			// fast.
			if (homeTeamStratCatchup.floatdata[z+42+i]<33.333336f)
				backLineLevel = "slow";
			else if(homeTeamStratCatchup.floatdata[z+42+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "fast";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: six entries of 66.66667 each give fast in every slot, because the second test
		// is strict.
		outString = "1," + homeTeamID.ToString() + ",linespeed,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //attack with or without ball
	    for (int i=0;i<6;i++){			
			// Catch-up ruck attack group, entries 48–53, mapped to low, medium or high.
			if (homeTeamStratCatchup.floatdata[z+48+i]<33.333336f)
				backLineLevel = "low";
			else if(homeTeamStratCatchup.floatdata[z+48+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "1," + homeTeamID.ToString() + ",rucknumattack,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //defend with or without ball
	    for (int i=0;i<6;i++){			
			// Catch-up ruck defence group, entries 54–59, the last bucketed group of this block.
			if (homeTeamStratCatchup.floatdata[z+54+i]<33.333336f)
				backLineLevel = "low";
			else if(homeTeamStratCatchup.floatdata[z+54+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 54–59 of 33.333336, 33.3, 66.66667, 66.6, 0, 100 give
		// medium,low,high,medium,low,high.
		outString = "1," + homeTeamID.ToString() + ",rucknumdef,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


		//other options
		outString = string.Empty;	

	    // Catch-up kick-return rows cover entries 60–77, starting here with entries 60–65.
	    outString = "1," + homeTeamID.ToString() + ",kick return run,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 60]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 61]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 62]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 63]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 64]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 65]);
		outLines.Add(outString);

	    // Reads entries 66–71 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",kick return attacking kick,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 66]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 67]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 68]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 69]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 70]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 71]);
		outLines.Add(outString);

	    // Reads entries 72–77 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",kick return defensive kick,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 72]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 73]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 74]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 75]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 76]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 77]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Catch-up penalty rows cover entries 78–101, starting with entries 78–83.
	    outString = "1," + homeTeamID.ToString() + ",penalty kick touch,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 78]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 79]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 80]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 81]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 82]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 83]);
		outLines.Add(outString);

	    // Reads entries 84–89 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",penalty kick goal,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 84]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 85]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 86]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 87]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 88]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 89]);
		outLines.Add(outString);

	    // Reads entries 90–95 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",penalty tap kick,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 90]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 91]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 92]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 93]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 94]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 95]);
		outLines.Add(outString);

	    // Reads entries 96–101 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",penalty scrum,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 96]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 97]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 98]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 99]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 100]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 101]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Catch-up kickoff rows cover entries 102–119, starting with entries 102–107.
	    outString = "1," + homeTeamID.ToString() + ",kickoff short,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 102]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 103]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 104]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 105]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 106]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 107]);
		outLines.Add(outString);

	    // Reads entries 108–113 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",kickoff medium,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 108]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 109]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 110]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 111]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 112]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 113]);
		outLines.Add(outString);

	    // Reads entries 114–119 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",kickoff long,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 114]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 115]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 116]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 117]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 118]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 119]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Catch-up dropout rows cover entries 120–137, starting with entries 120–125.
	    outString = "1," + homeTeamID.ToString() + ",dropout short,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 120]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 121]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 122]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 123]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 124]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 125]);
		outLines.Add(outString);

	    // Reads entries 126–131 of the catch-up row.
	    outString = "1," + homeTeamID.ToString() + ",dropout medium,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 126]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 127]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 128]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 129]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 130]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 131]);
		outLines.Add(outString);

	    // Reads entries 132–137. The home catch-up row also needs at least 138 entries.
	    outString = "1," + homeTeamID.ToString() + ",dropout long,catchup," + Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 132]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 133]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 134]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 135]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 136]) + "," +
	    Mathf.RoundToInt(homeTeamStratCatchup.floatdata[z + 137]);
		// Closes the home half. With the header, the list now holds 47 lines.
		outLines.Add(outString);




		//away team

		//run with ball positions
		outString = string.Empty;	
		// Reset so the away reads start at entry 0 of the away row, using the same index map as
		// the home blocks.
		z = 0;
	    // Away normal block. The leading field becomes 2 and the ID column takes awayTeamID.
	    // Otherwise the layout matches the home normal block, reading awayTeamStratNormal at
	    // entries 0–137. Example: entries 0–5 of 3.5, 4.5, 10, 10.51, 0.49, 88 give
	    // 4,4,10,11,0,88.
	    outString = "2," + awayTeamID.ToString() + ",run secure pos,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 0]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 1]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 2]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 3]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 4]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 5]);
		outLines.Add(outString);

	    // Reads entries 6–11 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",run gain ground,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 6]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 7]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 8]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 9]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 10]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 11]);
		outLines.Add(outString);

	    // Reads entries 12–17 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",def kick touch,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 12]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 13]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 14]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 15]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 16]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 17]);
		outLines.Add(outString);

	    // Reads entries 18–23 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",def kick in field,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 18]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 19]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 20]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 21]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 22]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 23]);
		outLines.Add(outString);

	    // Reads entries 24–29 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",attacking kick,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 24]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 25]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 26]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 27]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 28]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 29]);
		outLines.Add(outString);

	    // Reads entries 30–35 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",drop goal,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 30]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 31]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 32]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 33]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 34]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 35]);
		outLines.Add(outString);

	    //backlinedepth
	    for (int i=0;i<6;i++){		
			// Away depth bucketing, entries 36–41. The flat, standard and deep cut points are the
			// same as for the home team.
			if (awayTeamStratNormal.floatdata[z+36+i]<33.333336f)
				backLineLevel = "flat";
			else if(awayTeamStratNormal.floatdata[z+36+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "deep";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 36–41 of 0, 0, 50, 50, 99, 99 give
		// flat,flat,standard,standard,deep,deep.
		outString = "2," + awayTeamID.ToString() + ",backlinedepth,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


	    //linespeed
	    for (int i=0;i<6;i++){			
			// Away line-speed bucketing, entries 42–47, with the words slow, standard and fast.
			if (awayTeamStratNormal.floatdata[z+42+i]<33.333336f)
				backLineLevel = "slow";
			else if(awayTeamStratNormal.floatdata[z+42+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "fast";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "2," + awayTeamID.ToString() + ",linespeed,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


	    //attack with or without ball
	    for (int i=0;i<6;i++){			
			// Away ruck attack bucketing, entries 48–53, with the words low, medium and high.
			if (awayTeamStratNormal.floatdata[z+48+i]<33.333336f)
				backLineLevel = "low";
			else if(awayTeamStratNormal.floatdata[z+48+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "2," + awayTeamID.ToString() + ",rucknumattack,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //defend with or without ball
	    for (int i=0;i<6;i++){			
			// Away ruck defence bucketing, entries 54–59. After this, numeric reads resume at
			// entry 60.
			if (awayTeamStratNormal.floatdata[z+54+i]<33.333336f)
				backLineLevel = "low";
			else if(awayTeamStratNormal.floatdata[z+54+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "2," + awayTeamID.ToString() + ",rucknumdef,normal," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


		//other options
		outString = string.Empty;	

	    // Away kick-return rows cover entries 60–77, starting with entries 60–65.
	    outString = "2," + awayTeamID.ToString() + ",kick return run,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 60]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 61]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 62]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 63]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 64]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 65]);
		outLines.Add(outString);

	    // Reads entries 66–71 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",kick return attacking kick,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 66]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 67]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 68]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 69]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 70]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 71]);
		outLines.Add(outString);

	    // Reads entries 72–77 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",kick return defensive kick,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 72]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 73]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 74]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 75]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 76]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 77]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Away penalty rows cover entries 78–101, starting with entries 78–83.
	    outString = "2," + awayTeamID.ToString() + ",penalty kick touch,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 78]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 79]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 80]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 81]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 82]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 83]);
		outLines.Add(outString);

	    // Reads entries 84–89 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",penalty kick goal,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 84]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 85]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 86]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 87]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 88]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 89]);
		outLines.Add(outString);

	    // Reads entries 90–95 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",penalty tap kick,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 90]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 91]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 92]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 93]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 94]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 95]);
		outLines.Add(outString);

	    // Reads entries 96–101 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",penalty scrum,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 96]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 97]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 98]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 99]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 100]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 101]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Away kickoff rows cover entries 102–119, starting with entries 102–107.
	    outString = "2," + awayTeamID.ToString() + ",kickoff short,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 102]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 103]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 104]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 105]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 106]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 107]);
		outLines.Add(outString);

	    // Reads entries 108–113 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",kickoff medium,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 108]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 109]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 110]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 111]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 112]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 113]);
		outLines.Add(outString);

	    // Reads entries 114–119 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",kickoff long,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 114]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 115]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 116]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 117]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 118]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 119]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Away dropout rows cover entries 120–137, starting with entries 120–125.
	    outString = "2," + awayTeamID.ToString() + ",dropout short,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 120]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 121]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 122]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 123]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 124]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 125]);
		outLines.Add(outString);

	    // Reads entries 126–131 of the away normal row.
	    outString = "2," + awayTeamID.ToString() + ",dropout medium,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 126]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 127]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 128]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 129]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 130]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 131]);
		outLines.Add(outString);

	    // Reads entries 132–137. The away normal row also needs at least 138 entries.
	    outString = "2," + awayTeamID.ToString() + ",dropout long,normal," + Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 132]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 133]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 134]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 135]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 136]) + "," +
	    Mathf.RoundToInt(awayTeamStratNormal.floatdata[z + 137]);
		outLines.Add(outString);




		outString = string.Empty;	
		//run with ball positions
		z = 0;
	    // Away catch-up block, the last of the four. It reads awayTeamStratCatchup with the same
	    // index map and writes team number 2 and mode catchup.
	    outString = "2," + awayTeamID.ToString() + ",run secure pos,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 0]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 1]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 2]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 3]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 4]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 5]);
		outLines.Add(outString);

	    // Reads entries 6–11 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",run gain ground,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 6]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 7]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 8]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 9]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 10]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 11]);
		outLines.Add(outString);

	    // Reads entries 12–17 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",def kick touch,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 12]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 13]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 14]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 15]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 16]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 17]);
		outLines.Add(outString);

	    // Reads entries 18–23 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",def kick in field,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 18]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 19]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 20]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 21]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 22]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 23]);
		outLines.Add(outString);

	    // Reads entries 24–29 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",attacking kick,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 24]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 25]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 26]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 27]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 28]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 29]);
		outLines.Add(outString);

	    // Reads entries 30–35 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",drop goal,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 30]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 31]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 32]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 33]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 34]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 35]);
		outLines.Add(outString);

	    //backlinedepth
	    for (int i=0;i<6;i++){		
			// Away catch-up depth bucketing, entries 36–41. As elsewhere, a NaN entry falls
			// through both tests and is written as deep.
			if (awayTeamStratCatchup.floatdata[z+36+i]<33.333336f)
				backLineLevel = "flat";
			else if(awayTeamStratCatchup.floatdata[z+36+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "deep";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		// Example: entries 36–41 of 33.333336, 33.333336, 33.333336, 66.66667, 66.66667, 66.66667
		// give standard three times, then deep three times.
		outString = "2," + awayTeamID.ToString() + ",backlinedepth,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


	    //linespeed
	    for (int i=0;i<6;i++){			
			// Away catch-up line-speed bucketing, entries 42–47.
			if (awayTeamStratCatchup.floatdata[z+42+i]<33.333336f)
				backLineLevel = "slow";
			else if(awayTeamStratCatchup.floatdata[z+42+i]<66.66667f)
				backLineLevel = "standard";
			else
				backLineLevel = "fast";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "2," + awayTeamID.ToString() + ",linespeed,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //attack with or without ball
	    for (int i=0;i<6;i++){			
			// Away catch-up ruck attack bucketing, entries 48–53.
			if (awayTeamStratCatchup.floatdata[z+48+i]<33.333336f)
				backLineLevel = "low";
			else if(awayTeamStratCatchup.floatdata[z+48+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "2," + awayTeamID.ToString() + ",rucknumattack,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);

	    //defend with or without ball
	    for (int i=0;i<6;i++){			
			// Away catch-up ruck defence bucketing, entries 54–59. This is the sixteenth and last
			// bucketed row written.
			if (awayTeamStratCatchup.floatdata[z+54+i]<33.333336f)
				backLineLevel = "low";
			else if(awayTeamStratCatchup.floatdata[z+54+i]<66.66667f)
				backLineLevel = "medium";
			else
				backLineLevel = "high";
	
			if (i==0) backLineLevelPos1 = backLineLevel;
			if (i==1) backLineLevelPos2 = backLineLevel;
			if (i==2) backLineLevelPos3 = backLineLevel;
			if (i==3) backLineLevelPos4 = backLineLevel;
			if (i==4) backLineLevelPos5 = backLineLevel;
			if (i==5) backLineLevelPos6 = backLineLevel;
		}
		outString = "2," + awayTeamID.ToString() + ",rucknumdef,catchup," + backLineLevelPos1 + "," + backLineLevelPos2 + "," + 
		backLineLevelPos3 + "," + backLineLevelPos4 + "," + backLineLevelPos5 + "," + backLineLevelPos6;
		outLines.Add(outString);


		//other options
		outString = string.Empty;	

	    // Away catch-up kick-return rows cover entries 60–77, starting with entries 60–65.
	    outString = "2," + awayTeamID.ToString() + ",kick return run,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 60]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 61]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 62]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 63]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 64]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 65]);
		outLines.Add(outString);

	    // Reads entries 66–71 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",kick return attacking kick,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 66]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 67]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 68]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 69]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 70]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 71]);
		outLines.Add(outString);

	    // Reads entries 72–77 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",kick return defensive kick,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 72]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 73]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 74]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 75]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 76]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 77]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Away catch-up penalty rows cover entries 78–101, starting with entries 78–83.
	    outString = "2," + awayTeamID.ToString() + ",penalty kick touch,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 78]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 79]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 80]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 81]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 82]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 83]);
		outLines.Add(outString);

	    // Reads entries 84–89 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",penalty kick goal,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 84]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 85]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 86]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 87]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 88]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 89]);
		outLines.Add(outString);

	    // Reads entries 90–95 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",penalty tap kick,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 90]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 91]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 92]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 93]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 94]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 95]);
		outLines.Add(outString);

	    // Reads entries 96–101 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",penalty scrum,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 96]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 97]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 98]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 99]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 100]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 101]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Away catch-up kickoff rows cover entries 102–119, starting with entries 102–107.
	    outString = "2," + awayTeamID.ToString() + ",kickoff short,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 102]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 103]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 104]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 105]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 106]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 107]);
		outLines.Add(outString);

	    // Reads entries 108–113 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",kickoff medium,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 108]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 109]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 110]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 111]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 112]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 113]);
		outLines.Add(outString);

	    // Reads entries 114–119 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",kickoff long,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 114]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 115]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 116]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 117]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 118]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 119]);
		outLines.Add(outString);

		outString = string.Empty;	
	    // Away catch-up dropout rows cover entries 120–137, starting with entries 120–125.
	    outString = "2," + awayTeamID.ToString() + ",dropout short,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 120]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 121]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 122]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 123]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 124]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 125]);
		outLines.Add(outString);

	    // Reads entries 126–131 of the away catch-up row.
	    outString = "2," + awayTeamID.ToString() + ",dropout medium,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 126]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 127]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 128]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 129]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 130]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 131]);
		outLines.Add(outString);

	    // Reads entries 132–137. This is the final record, so the list now holds 93 lines: 1
	    // header plus 4 × 23.
	    outString = "2," + awayTeamID.ToString() + ",dropout long,catchup," + Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 132]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 133]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 134]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 135]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 136]) + "," +
	    Mathf.RoundToInt(awayTeamStratCatchup.floatdata[z + 137]);
		// After this add, every input has been fully read, so any index or null failure would
		// already have thrown before the writer below is created.
		outLines.Add(outString);

		// Opens the output only now, after all lines exist. The path is ui.currGamePath followed
		// by /engineinput/fieldstrat.csv. A StreamWriter built from a path alone creates the file
		// or replaces an existing one, writes UTF-8 text, and throws if the engineinput folder
		// does not exist.
		TextWriter tw = new StreamWriter(ui.currGamePath + "/engineinput/fieldstrat.csv");
		// Writes the lines in list order. WriteLine appends the platform newline after each one,
		// so the file holds exactly one CSV record per list entry.
		foreach (string s in outLines)
			tw.WriteLine(s);
		// Close flushes the buffered text to disk and releases the file. Without it, the last
		// lines could stay in the buffer and the file would remain open.
		tw.Close();
	}

}

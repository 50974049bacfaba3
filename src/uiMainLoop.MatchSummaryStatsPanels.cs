/*
 * Fills two match-summary popups from the shared ui.popupDataTable, which both methods search by
 * entry name to find the home and away team stats, player stats and logos.
 * matchScoreSummaryStatsClickedUI builds scorer lists for each side. It walks each side's player
 * rows and appends every player with a positive count to a comma-separated line for that score
 * type, then writes the lines into the panel. matchSummaryStatsClickedUI lays out thirteen team
 * stat rows, each showing both raw values and two bars filled by each side's share of the total.
 * Each method calls enableThisPopUp on its panel before any GameObject.Find lookup, localises
 * labels with getLocalisedString and colours the sides with viewerMainLoop.getTeamUIColorFromName.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;
 
public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// This value is also the number of player rows read per side in
	/// matchScoreSummaryStatsClickedUI.
	/// </summary>
	/// <summary>
	/// Besides its name, this value serves as intdata index 10, and with 38 added as index 48, in
	/// both summary methods.
	/// </summary>

	

	//specific UI controls below this
	

	public void matchScoreSummaryStatsClickedUI(){
	// Every GameObject.Find below appends a child path to this root. Find only returns active
	// objects, so a renamed or inactive child gives null and the GetComponent call after it
	// throws.
	string panel = "UI/Canvas2/MatchScoreSummaryPanel";
	enableThisPopUp(panel);
	int thref = -1;
	// Linear search by name that keeps the first match; the five searches after it repeat the
	// pattern for the other entries. If a name is absent the index stays -1 and the first
	// ui.popupDataTable access with it throws, so all six entries must exist before this popup is
	// opened.
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="hometeamteamstats"){
			thref = tindex;
			break;
		}
	}
	
	int tawref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="awayteamteamstats"){
			tawref = tindex;
			break;
		}
	}
	
	int hplayerssref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="hometeamplayerstats"){
			hplayerssref = tindex;
			break;
		}
	}
	
	int aplayerssref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="awayteamplayerstats"){
			aplayerssref = tindex;
			break;
		}
	}
	
	int hltpref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="hometeamlogo"){
			hltpref = tindex;
			break;
		}
	}
	int altpref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="awayteamlogo"){
			altpref = tindex;
			break;
		}
	}
	
	Texture2D ltp;
	int lb=0;
	// Texture slot 1 is used when it is set, otherwise slot 0, so dataRow[0].textures needs at
	// least two slots even when only slot 0 holds a logo.
	if(ui.popupDataTable[hltpref].dataRow[0].textures[1]!=null){
		lb=1;
	}
	ltp = ui.popupDataTable[hltpref].dataRow[0].textures[lb];
	lb=0;
	if(ui.popupDataTable[altpref].dataRow[0].textures[1]!=null){
		lb=1;
	}
	Texture2D atp = ui.popupDataTable[altpref].dataRow[0].textures[lb];
	
	// Team rows hold the team name in stringdata[0] and the second name part in stringdata[1]. The
	// team name alone is also the key for the colour lookup below.
	string homename = ui.popupDataTable[thref].dataRow[0].stringdata[0];
	string homemascotname = ui.popupDataTable[thref].dataRow[0].stringdata[1];
	
	string awayname = ui.popupDataTable[tawref].dataRow[0].stringdata[0];
	string awaymascotname = ui.popupDataTable[tawref].dataRow[0].stringdata[1];

	GameObject.Find(panel+"/TitleText").GetComponent<Text>().text = getLocalisedString("Match Score Summary");
	
	GameObject.Find(panel+"/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
	GameObject.Find(panel+"/PreviousButton/Text").GetComponent<Text>().text = getLocalisedString("Previous");
	
	// A new sprite covering the whole texture with a centred pivot is built on every call.
	GameObject.Find(panel+"/HomeTeamColorImage/TeamImage").GetComponent<Image>().sprite = Sprite.Create(ltp, new Rect(0,0,ltp.width,ltp.height), new Vector2(0.5f,0.5f));
	
	GameObject.Find(panel+"/HomeTeamColorImage/TeamImage/TeamNameText").GetComponent<Text>().text = homename+" "+homemascotname;
	
	// intdata[0] of a team row is the value shown as the score.
	GameObject.Find(panel+"/HomeTeamColorImage/TeamImage/ScoreText").GetComponent<Text>().text = ui.popupDataTable[thref].dataRow[0].intdata[0].ToString();
	
	Color unicol = GameObject.Find(panel+"/HomeTeamColorImage").GetComponent<Image>().color;
	// The colour read on the line above is replaced here. Alpha is then forced to 1 so the side's
	// panel is opaque whatever the lookup returns.
	unicol = viewerMainLoop.getTeamUIColorFromName(homename);
	unicol.a=1.0f;
	GameObject.Find(panel+"/HomeTeamColorImage").GetComponent<Image>().color = unicol;
	
	GameObject.Find(panel+"/HomeTeamColorImage/TriesRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Tries:");
	GameObject.Find(panel+"/HomeTeamColorImage/ConversionsRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Conversions:");
	GameObject.Find(panel+"/HomeTeamColorImage/PenaltyGoalsRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Penalties:");
	GameObject.Find(panel+"/HomeTeamColorImage/DropGoalsRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Dropgoals:");
	
	// Values are blanked here and only filled after both sides' player rows have been read.
	GameObject.Find(panel+"/HomeTeamColorImage/TriesRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/HomeTeamColorImage/ConversionsRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/HomeTeamColorImage/PenaltyGoalsRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/HomeTeamColorImage/DropGoalsRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	
	GameObject.Find(panel+"/AwayTeamColorImage/TeamImage").GetComponent<Image>().sprite = Sprite.Create(atp, new Rect(0,0,atp.width,atp.height), new Vector2(0.5f,0.5f));
	
	GameObject.Find(panel+"/AwayTeamColorImage/TeamImage/TeamNameText").GetComponent<Text>().text = awayname+" "+awaymascotname;
	
	GameObject.Find(panel+"/AwayTeamColorImage/TeamImage/ScoreText").GetComponent<Text>().text = ui.popupDataTable[tawref].dataRow[0].intdata[0].ToString();
	
	unicol = GameObject.Find(panel+"/AwayTeamColorImage").GetComponent<Image>().color;
	unicol = viewerMainLoop.getTeamUIColorFromName(awayname);
	unicol.a=1.0f;
	GameObject.Find(panel+"/AwayTeamColorImage").GetComponent<Image>().color = unicol;
	
	GameObject.Find(panel+"/AwayTeamColorImage/TriesRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Tries:");
	GameObject.Find(panel+"/AwayTeamColorImage/ConversionsRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Conversions:");
	GameObject.Find(panel+"/AwayTeamColorImage/PenaltyGoalsRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Penalties:");
	GameObject.Find(panel+"/AwayTeamColorImage/DropGoalsRowImage/LabelText").GetComponent<Text>().text = getLocalisedString("Dropgoals:");
	
	GameObject.Find(panel+"/AwayTeamColorImage/TriesRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/AwayTeamColorImage/ConversionsRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/AwayTeamColorImage/PenaltyGoalsRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/AwayTeamColorImage/DropGoalsRowImage/ValuesText").GetComponent<Text>().text = string.Empty;
	
	// Only english and french set the Conversions label size (16 and 12). Any other language keeps
	// the size the label already has, including a size left by an earlier call.
	if (ui.lastSetLanguage == "english") {
		GameObject.Find(panel+"/HomeTeamColorImage/ConversionsRowImage/LabelText").GetComponent<Text>().fontSize = 16;
		GameObject.Find(panel+"/AwayTeamColorImage/ConversionsRowImage/LabelText").GetComponent<Text>().fontSize = 16;
	}
	
	if (ui.lastSetLanguage == "french") {
		GameObject.Find(panel+"/HomeTeamColorImage/ConversionsRowImage/LabelText").GetComponent<Text>().fontSize = 12;
		GameObject.Find(panel+"/AwayTeamColorImage/ConversionsRowImage/LabelText").GetComponent<Text>().fontSize = 12;
	}
	
	// The man-of-the-match texts are always cleared; nothing in this method fills them.
	GameObject.Find(panel+"/HomeTeamColorImage/ManOfTheMatchTitleText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/HomeTeamColorImage/ManOfTheMatchNameText").GetComponent<Text>().text = string.Empty;
	
	GameObject.Find(panel+"/AwayTeamColorImage/ManOfTheMatchTitleText").GetComponent<Text>().text = string.Empty;
	GameObject.Find(panel+"/AwayTeamColorImage/ManOfTheMatchNameText").GetComponent<Text>().text = string.Empty;
	
	string line1_1 = string.Empty;
	string line2_1 = string.Empty;
	string line3_1 = string.Empty;
	string line4_1 = string.Empty;
		
	string line1_2 = string.Empty;
	string line2_2 = string.Empty;
	string line3_2 = string.Empty;
	string line4_2 = string.Empty;
	
	// Side 0 reads the home entries and side 1 the away entries. Both sides read the same number
	// of rows, so each player stats entry needs at least that many dataRow items.
	for(int side=0;side<2;side++){
		for(int i = 0; i< _AI_RECRUTMENT_AGE_THRESH; i++){
		this.name = string.Empty;
		int st = 0;
		int pd = 0;
		
		if(side==0){
		 st = thref;
		 pd = hplayerssref;
		}
		
		if(side==1){
		 st = tawref;
		 pd = aplayerssref;
		}
		
		// The short name is the first character of stringdata[0], then ". ", then stringdata[1];
		// for example "X" and "Y" give "X. Y". An empty stringdata[0] throws here. The result is
		// kept in this.name and reused by every append below.
		this.name = ui.popupDataTable[pd].dataRow[i].stringdata[0][0]+". "+ui.popupDataTable[pd].dataRow[i].stringdata[1];
		
		if(side==0){
		
			// intdata[6] of a player row is the tries count. Each player with a positive count
			// adds "X. Y (2)", with ", " placed only between entries, so the first entry has no
			// leading separator.
			if(ui.popupDataTable[pd].dataRow[i].intdata[6]>0){
				if(line1_1==string.Empty){
					line1_1 = this.name+" ("+ui.popupDataTable[pd].dataRow[i].intdata[6].ToString()+")";	
				}else{
					line1_1 = line1_1+", "+this.name+" ("+ui.popupDataTable[pd].dataRow[i].intdata[6].ToString()+")";
				}
			}
			
			// intdata[12] over intdata[9] is written as made/attempts; for example intdata[12]=2
			// and intdata[9]=3 gives "X. Y 2/3". Players with zero in intdata[9] are left out of
			// this line.
			if(ui.popupDataTable[pd].dataRow[i].intdata[9]>0){
				if(line4_1==string.Empty){
					line4_1 = this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[12].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[9].ToString();
				}else{
					line4_1 = line4_1+", "+this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[12].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[9].ToString();
				}
			}
			
			// Same made/attempts format with intdata[13] over intdata[10]; this line ends up in
			// the drop goals row.
			if(ui.popupDataTable[pd].dataRow[i].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE]>0){
				if(line2_1==string.Empty){
					line2_1 = this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[13].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[10].ToString();
				}else{
					line2_1 = line2_1+", "+this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[13].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[10].ToString();
				}
			}
			
			// intdata[14] over intdata[11]; this line ends up in the conversions row.
			if(ui.popupDataTable[pd].dataRow[i].intdata[11]>0){
				if(line3_1==string.Empty){
					line3_1 = this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[14].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[11].ToString();
				}else{
					line3_1 = line3_1+", "+this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[14].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[11].ToString();
				}
			}
			
		}
		// The away branch runs the same four tests as the home branch, writing into the _2 lines.
		if(side==1){
			if(ui.popupDataTable[pd].dataRow[i].intdata[6]>0){
				if(line1_2==string.Empty){
					line1_2 = this.name+" ("+ui.popupDataTable[pd].dataRow[i].intdata[6].ToString()+")";	
				}else{
					line1_2 = line1_2+", "+this.name+" ("+ui.popupDataTable[pd].dataRow[i].intdata[6].ToString()+")";
				}
			}
			
			if(ui.popupDataTable[pd].dataRow[i].intdata[9]>0){
				if(line4_2==string.Empty){
					line4_2 = this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[12].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[9].ToString();
				}else{
					line4_2 = line4_2+", "+this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[12].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[9].ToString();
				}
			}
			
			if(ui.popupDataTable[pd].dataRow[i].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE]>0){
				if(line2_2==string.Empty){
					line2_2 = this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[13].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[10].ToString();
				}else{
					line2_2 = line2_2+", "+this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[13].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[10].ToString();
				}
			}
			
			if(ui.popupDataTable[pd].dataRow[i].intdata[11]>0){
				if(line3_2==string.Empty){
					line3_2 = this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[14].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[11].ToString();
				}else{
					line3_2 = line3_2+", "+this.name+" "+ui.popupDataTable[pd].dataRow[i].intdata[14].ToString()+"/"+ui.popupDataTable[pd].dataRow[i].intdata[11].ToString();
				}
			}
		}
		}
	}
	
	// Line variables are numbered by scan order, not by row: line3 goes to Conversions, line4 to
	// Penalty goals and line2 to Drop goals.
	GameObject.Find(panel+"/HomeTeamColorImage/TriesRowImage/ValuesText").GetComponent<Text>().text = line1_1;
	GameObject.Find(panel+"/HomeTeamColorImage/ConversionsRowImage/ValuesText").GetComponent<Text>().text = line3_1;
	GameObject.Find(panel+"/HomeTeamColorImage/PenaltyGoalsRowImage/ValuesText").GetComponent<Text>().text = line4_1;
	GameObject.Find(panel+"/HomeTeamColorImage/DropGoalsRowImage/ValuesText").GetComponent<Text>().text = line2_1;
	
	GameObject.Find(panel+"/AwayTeamColorImage/TriesRowImage/ValuesText").GetComponent<Text>().text = line1_2;
	GameObject.Find(panel+"/AwayTeamColorImage/ConversionsRowImage/ValuesText").GetComponent<Text>().text = line3_2;
	GameObject.Find(panel+"/AwayTeamColorImage/PenaltyGoalsRowImage/ValuesText").GetComponent<Text>().text = line4_2;
	GameObject.Find(panel+"/AwayTeamColorImage/DropGoalsRowImage/ValuesText").GetComponent<Text>().text = line2_2;
	
	}
	
	
	public void matchSummaryStatsClickedUI(){
	// Same root-path rule as the score summary: every child looked up below must exist and be
	// active.
	string panel = "UI/Canvas2/MatchSummaryPanel";
	enableThisPopUp(panel);
	// Same six name searches as matchScoreSummaryStatsClickedUI, with the same throw on first use
	// when an entry is absent.
	int thref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="hometeamteamstats"){
			thref = tindex;
			break;
		}
	}
	
	int tawref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="awayteamteamstats"){
			tawref = tindex;
			break;
		}
	}
	
	int hplayerssref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="hometeamplayerstats"){
			hplayerssref = tindex;
			break;
		}
	}
	
	int aplayerssref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="awayteamplayerstats"){
			aplayerssref = tindex;
			break;
		}
	}
	
	int hltpref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="hometeamlogo"){
			hltpref = tindex;
			break;
		}
	}
	int altpref = -1;
	for(int tindex=0; tindex<ui.popupDataTable.Length; tindex++){
		if(ui.popupDataTable[tindex].name=="awayteamlogo"){
			altpref = tindex;
			break;
		}
	}
	
	// The logo choice prefers slot 1 over slot 0, as in the score summary.
	Texture2D ltp;
	int lb=0;
	if(ui.popupDataTable[hltpref].dataRow[0].textures[1]!=null){
		lb=1;
	}
	ltp = ui.popupDataTable[hltpref].dataRow[0].textures[lb];
	lb=0;
	if(ui.popupDataTable[altpref].dataRow[0].textures[1]!=null){
		lb=1;
	}
	Texture2D atp = ui.popupDataTable[altpref].dataRow[0].textures[lb];
	
	string homename = ui.popupDataTable[thref].dataRow[0].stringdata[0];
	string homemascotname = ui.popupDataTable[thref].dataRow[0].stringdata[1];
	
	string awayname = ui.popupDataTable[tawref].dataRow[0].stringdata[0];
	string awaymascotname = ui.popupDataTable[tawref].dataRow[0].stringdata[1];

	GameObject.Find(panel+"/TitleText").GetComponent<Text>().text = getLocalisedString("Match Summary");
	
	GameObject.Find(panel+"/NextButton/Text").GetComponent<Text>().text = getLocalisedString("Next");
	
	GameObject.Find(panel+"/HomeTeamImage").GetComponent<Image>().sprite = Sprite.Create(ltp, new Rect(0,0,ltp.width,ltp.height), new Vector2(0.5f,0.5f));
	
	GameObject.Find(panel+"/HomeTeamImage/TeamNameText").GetComponent<Text>().text = homename+" "+homemascotname;
	
	GameObject.Find(panel+"/HomeTeamImage/TeamScoreText").GetComponent<Text>().text = ui.popupDataTable[thref].dataRow[0].intdata[0].ToString();
	
	GameObject.Find(panel+"/AwayTeamImage").GetComponent<Image>().sprite = Sprite.Create(atp, new Rect(0,0,atp.width,atp.height), new Vector2(0.5f,0.5f));
	
	GameObject.Find(panel+"/AwayTeamImage/TeamNameText").GetComponent<Text>().text = awayname+" "+awaymascotname;
	
	GameObject.Find(panel+"/AwayTeamImage/TeamScoreText").GetComponent<Text>().text = ui.popupDataTable[tawref].dataRow[0].intdata[0].ToString();
	
	// The panel must contain children StatText1 to StatText13, each with
	// bgImage/HomeMaskImage/ColorImage and bgImage/AwayMaskImage/ColorImage.
	for(int i = 0; i < 13; i++){
		Color unicol = GameObject.Find(panel+"/StatText"+(i+1).ToString()+"/bgImage/HomeMaskImage/ColorImage").GetComponent<Image>().color;
		unicol = viewerMainLoop.getTeamUIColorFromName(homename);
		// 0xc8/255 is 200/255, about 0.78, so these bar colours are partly transparent, unlike the
		// opaque panels of the score summary.
		unicol.a=0xc8/255.0f;
		GameObject.Find(panel+"/StatText"+(i+1).ToString()+"/bgImage/HomeMaskImage/ColorImage").GetComponent<Image>().color = unicol;
		
		unicol = GameObject.Find(panel+"/StatText"+(i+1).ToString()+"/bgImage/AwayMaskImage/ColorImage").GetComponent<Image>().color;
		unicol = viewerMainLoop.getTeamUIColorFromName(awayname);
		unicol.a=0xc8/255.0f;
		GameObject.Find(panel+"/StatText"+(i+1).ToString()+"/bgImage/AwayMaskImage/ColorImage").GetComponent<Image>().color = unicol;
	}
	
	// Both values carry over between iterations, but every index from 0 to 12 sets them first, so
	// no row shows the previous row's numbers.
	float hstat = 0;
	float astat = 0;
	
	for(int index=0;index<13;index++){
		string statref = "/StatText"+(index+1).ToString();
		
		//tries
		if(index==0){
			// Team rows index stats differently from player rows: team tries are intdata[11] here,
			// while player tries are intdata[6] in the score summary.
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[11];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[11];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Tries");
		}
		
		//possession
		if(index==1){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[3];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[3];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Possession");
		}
		
		//territory
		if(index==2){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[4];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[4];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Territory");
		}
		
		//tackles
		if(index==3){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[9];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[9];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Tackles");
		}
		
		//missedtackles
		if(index==4){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Missed Tackles");
		}
		
		//offloads
		if(index==5){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[20];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[20];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Offloads");
		}
		
		//handlingerrors
		if(index==6){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[38];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[38];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Handling Errors");
		}
		
		//penconceded
		if(index==7){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[34];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[34];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Penalties Conceded");
		}
		
		//turnovers won
		if(index==8){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[21];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[21];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Turnovers Won");
		}
		
		//lineouts awarded
		if(index==9){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[40];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[40];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Lineouts Awarded");
		}
		
		//lineouts stolen
		if(index==10){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE+38];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE+38];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Lineouts Stolen");
		}
		
		//scrums awarded
		if(index==11){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[43];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[43];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Scrums Awarded");
		}
		
		//time in redzone
		if(index==12){
			hstat = ui.popupDataTable[thref].dataRow[0].intdata[5];
			astat = ui.popupDataTable[tawref].dataRow[0].intdata[5];
			GameObject.Find(panel+statref).GetComponent<Text>().text = getLocalisedString("Time in Redzone");
		}
		
		// "F0" prints with no decimals; the values come from ints, so nothing is lost.
		GameObject.Find(panel+statref+"/bgImage/HomeTeamValueText").GetComponent<Text>().text = hstat.ToString("F0");
		GameObject.Find(panel+statref+"/bgImage/AwayTeamValueText").GetComponent<Text>().text = astat.ToString("F0");
		
		if(index==12){
				// The redzone row replaces the number just written with a clock string built from
				// the rounded seconds. The raw seconds still drive the bars below.
				GameObject.Find(panel+statref+"/bgImage/HomeTeamValueText").GetComponent<Text>().text = viewerMainLoop.secondsToClockString(Mathf.RoundToInt(hstat));
				GameObject.Find(panel+statref+"/bgImage/AwayTeamValueText").GetComponent<Text>().text = viewerMainLoop.secondsToClockString(Mathf.RoundToInt(astat));
		}
			
			// Converts the pair to shares of their total: home 6 and away 2 give 0.75 and 0.25.
			// When both are 0, each side gets 0.5, so the row shows two equal bars instead of
			// dividing by zero.
			float tot = hstat+astat;
			
			if(tot>0){
				hstat = hstat/tot;
				astat = astat/tot;
			}else{
				hstat = 0.5f;
				astat = 0.5f;
			}
		
		// Each share loses 0.005 and is clamped at 0, so 0.75 and 0.25 become 0.745 and 0.245, and
		// a zero share stays 0. For non-negative stats the two fills add up to at most 0.99.
		hstat = hstat-0.005f;
		astat = astat-0.005f;
		if(hstat<0){
			hstat=0;
		}
		if(astat<0){
			astat=0;
		}
		
		// Image.fillAmount works in the 0 to 1 range, which the steps above keep for non-negative
		// stats.
		GameObject.Find(panel+statref+"/bgImage/HomeMaskImage").GetComponent<Image>().fillAmount = hstat;
		GameObject.Find(panel+statref+"/bgImage/AwayMaskImage").GetComponent<Image>().fillAmount = astat;
		
	}
	
	}

}

using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Random=UnityEngine.Random;
public partial class uiMainLoop : MonoBehaviour
{
private void DrawInitNewSeasonPopup()
{
    if(ui.initialisePopUp==true)
    {
        ui.initialisePopUp = false;
        ui.popupIteration = 0;


        //collect data before hand...................
        string qs = "SELECT leagueID FROM leaguedetials ORDER BY leagueID;";
        ArrayList al = new ArrayList();
        ArrayList row;

        al = ui.db.BasicQueryReturnArrayList(qs);
        if(al.Count>0)
        {
            ui.scheduleGenAndChecks = new scheduleGenAndChecks[al.Count];
            for (int reccy = 0; reccy < al.Count; reccy++) {
                row = new ArrayList();
                row = (ArrayList)al[reccy];
                ui.scheduleGenAndChecks[reccy].leagueid = System.Convert.ToInt32(row[0].ToString());
                ui.scheduleGenAndChecks[reccy].started = false;
                ui.scheduleGenAndChecks[reccy].complete = false;
            }
        }
        for (int reccy = 0; reccy < ui.scheduleGenAndChecks.Length; reccy++)
        {
            qs = "SELECT matchID FROM matchschedule WHERE leagueID = " + ui.scheduleGenAndChecks[reccy].leagueid.ToString() + " AND seasonnum = 1;";
            al = new ArrayList();

            al = ui.db.BasicQueryReturnArrayList(qs);
            if(al.Count>0)
            {
                ui.scheduleGenAndChecks[reccy].started = true;
                ui.scheduleGenAndChecks[reccy].complete = true;
            }
        }



        qs = "UPDATE matchschedule SET fullsim =  0;";
	    al = new ArrayList();
	    al = ui.db.BasicQueryReturnArrayList(qs);

        qs = "UPDATE matchschedule SET fullsim =  1 WHERE hometeamID = " + ui.userTeamID.ToString() + ";";
	    al = new ArrayList();
	    al = ui.db.BasicQueryReturnArrayList(qs);

        qs = "UPDATE matchschedule SET fullsim =  1 WHERE awayteamID = " + ui.userTeamID.ToString() + ";";
	    al = new ArrayList();
	    al = ui.db.BasicQueryReturnArrayList(qs);
        //...............
        ui.rolloverDetialsString = string.Empty;
        ui.seasoninitmaxtime = 70.0f;//seconds
        ui.seasoninitmaxtimeINIT = ui.seasoninitmaxtime;
        bool all_complete = true;



        for (int reccy = 0; reccy < ui.scheduleGenAndChecks.Length; reccy++)
        {
            if(ui.scheduleGenAndChecks[reccy].started == false || ui.scheduleGenAndChecks[reccy].complete == false)
            {
                all_complete = false;
            }
        }

        #if UNITY_ANDROID || UNITY_IPHONE || UNITY_WEBGL                
        {
            ui.seasoninitmaxtime = 40.0f;//seconds
            ui.seasoninitmaxtimeINIT = ui.seasoninitmaxtime;
        }
        #endif

        #if UNITY_STANDALONE_OSX || UNITY_STANDALONE_LINUX
        {
            ui.seasoninitmaxtime = 50.0f;//seconds
            ui.seasoninitmaxtimeINIT = ui.seasoninitmaxtime;
        }
        #endif

        #if UNITY_STANDALONE_WIN
        {
            ui.seasoninitmaxtime = 60.0f;//seconds
            ui.seasoninitmaxtimeINIT = ui.seasoninitmaxtime;
        }
        #endif

        string NAME;
        NAME = "UI/Canvas2/InitNewSeasonPopup";
        GameObject.Find(NAME + "/MainPanel/MessageText").GetComponent<Text>().text = string.Empty;
        GameObject.Find(NAME + "/ProgressBarSlider").GetComponent<Slider>().value = 0;    

        enableThisPopUp(NAME);
    }




    /*****************************    UPDATE LOOP   *************************/

    string NAME2;
    NAME2 = "UI/Canvas2/InitNewSeasonPopup";
    //.................
    string str = getLocalisedString("Initialising Season");
    if(ui.rolloverDetialsString != string.Empty)
    {
        str = str + " - " + getLocalisedString(ui.rolloverDetialsString);
    }
    GameObject.Find(NAME2 + "/MainPanel/MessageText").GetComponent<Text>().text = str;
    float val = ui.uiCountUpTimer/ui.seasoninitmaxtime;
    if(val>1)
    {
        val = 1f;
    }
    GameObject.Find(NAME2 + "/ProgressBarSlider").GetComponent<Slider>().value = val;
   //...............
    if(ui.popupIteration==0&&val>0.02f)
    {
        ui.rolloverDetialsString = "Generating and Checking Schedule";

        bool all_complete = true;
        for (int reccy = 0; reccy < ui.scheduleGenAndChecks.Length; reccy++)
        {
            if(ui.scheduleGenAndChecks[reccy].complete == false)
            {
                all_complete = false;
            }
        }

        for (int reccy = 0; reccy < ui.scheduleGenAndChecks.Length; reccy++)
        {
            bool start_it = false;
            if(reccy==0 && ui.scheduleGenAndChecks[reccy].started == false)
            {
                start_it = true;
            }
            if(reccy>0 && ui.scheduleGenAndChecks[reccy-1].started == true && ui.scheduleGenAndChecks[reccy-1].complete == true && ui.scheduleGenAndChecks[reccy].started == false)
            {
                start_it = true;
            }
            if(start_it==true)
            {
                ui.scheduleGenAndChecks[reccy].started = true;
                StartCoroutine(COROUTINEgenerateLeagueSchedule(1,getCompStructure(ui.scheduleGenAndChecks[reccy].leagueid),getCurrFranchiseHalfLength(),ui.scheduleGenAndChecks[reccy].leagueid,true));
                break;
            }
        }

        if(all_complete)
        {
            ui.popupIteration++;
        }
    }
    //..............
    if(ui.popupIteration==1&&val>0.2f)
    {
        if(ui.updateTransferListings == false)
        {
            val = 0.4f;
	        ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            ui.popupIteration++;
        }else{
            ui.rolloverDetialsString = "Updating Transfer Listings";

            //player - team table generator
            int tmp_num_teams = 0;
            string qs;

            qs = "SELECT teamid, leagueID FROM teams;";
            ArrayList al = new ArrayList();
            al = ui.db.BasicQueryReturnArrayList(qs);    
            if(al.Count>0)
            {
                int teams_index = tmp_num_teams;
                ui.popupDataTable[teams_index].name = "allteams";
                ui.popupDataTable[teams_index].numrows = al.Count;
                ui.popupDataTable[teams_index].selectedRow = 0;
                ui.popupDataTable[teams_index].dataRow = new tableRow[ui.popupDataTable[teams_index].numrows];//ok
                ArrayList row;
                for (int trows = 0; trows < al.Count; trows++)
                {
                    row = new ArrayList();
                    row =(ArrayList)al[trows];
                    ui.popupDataTable[teams_index].dataRow[trows].intdata = new int[2];
                    ui.popupDataTable[teams_index].dataRow[trows].intdata[0] = System.Convert.ToInt32(row[0].ToString());
                    ui.popupDataTable[teams_index].dataRow[trows].intdata[1] = System.Convert.ToInt32(row[1].ToString());
                }


                for(int trows = 0; trows<ui.popupDataTable[teams_index].numrows; trows++)
                {
                    bool cont = true;
                    if(ui.popupDataTable[teams_index].dataRow[trows].intdata[0] == ui.userTeamID)
                    {
                        cont = false;
                    }
                    if(cont)
                    {
                        qs = "SELECT playerid, teamid, firstname, surname, trycelebration,age, height, weight, speed, acceleration, awareness, discipline, fitness,tackling, agility, elusiveness, fend, breaktackle, strength, handling,highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form,passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership,ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT,tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT,highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT,passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer FROM players WHERE teamid = " + ui.popupDataTable[teams_index].dataRow[trows].intdata[0].ToString() + " ORDER BY ovr DESC;";
                        al = new ArrayList();
                        al = ui.db.BasicQueryReturnArrayList(qs);
                        if(al.Count>0)
                        {
                            int trows_table = tmp_num_teams;
                            ui.popupPlayerTable[trows_table].numPlayers = al.Count;
                            ui.popupPlayerTable[trows_table].players = new playerData[ui.popupPlayerTable[trows_table].numPlayers];//ok
                            for(int trows_player = 0; trows_player<ui.popupPlayerTable[trows_table].numPlayers; trows_player++)
                            {
                                row = new ArrayList();
                                row = (ArrayList)al[trows_player];
                                ui.popupPlayerTable[trows_table].players[trows_player].ID = System.Convert.ToInt32(row[0].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].firstname = row[2].ToString();
                                ui.popupPlayerTable[trows_table].players[trows_player].lastname = row[3].ToString();
                                ui.popupPlayerTable[trows_table].players[trows_player].trycelebration = System.Convert.ToInt32(row[4].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.age = System.Convert.ToInt32(row[5].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.height = System.Convert.ToSingle(row[6].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.weight = System.Convert.ToSingle(row[7].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.speed = System.Convert.ToSingle(row[8].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.acceleration = System.Convert.ToSingle(row[9].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.awareness = System.Convert.ToSingle(row[10].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.discipline = System.Convert.ToSingle(row[11].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.fitness = System.Convert.ToSingle(row[12].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.tackling = System.Convert.ToSingle(row[13].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.agility = System.Convert.ToSingle(row[14].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.elusiveness = System.Convert.ToSingle(row[15].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.fend = System.Convert.ToSingle(row[16].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.breaktackle = System.Convert.ToSingle(row[17].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.strength = System.Convert.ToSingle(row[18].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.handling = System.Convert.ToSingle(row[19].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.highball = System.Convert.ToSingle(row[20].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.lineoutjumping = System.Convert.ToSingle(row[21].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.lineoutthrow = System.Convert.ToSingle(row[22].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.rucking = System.Convert.ToSingle(row[23].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.scrummaging = System.Convert.ToSingle(row[24].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.form = System.Convert.ToSingle(row[25].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.passing = System.Convert.ToSingle(row[26].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.kicking = System.Convert.ToSingle(row[27].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.goalkicking = System.Convert.ToSingle(row[28].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.finesse = System.Convert.ToSingle(row[29].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.injury = System.Convert.ToSingle(row[30].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.offloads = System.Convert.ToSingle(row[31].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.bodyfat = System.Convert.ToSingle(row[32].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributes.leadership = System.Convert.ToSingle(row[33].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.age = System.Convert.ToInt32(row[34].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.height = System.Convert.ToSingle(row[35].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.weight = System.Convert.ToSingle(row[36].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.speed = System.Convert.ToSingle(row[37].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.acceleration = System.Convert.ToSingle(row[38].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.awareness = System.Convert.ToSingle(row[39].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.discipline = System.Convert.ToSingle(row[40].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.fitness = System.Convert.ToSingle(row[41].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.tackling = System.Convert.ToSingle(row[42].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.agility = System.Convert.ToSingle(row[43].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.elusiveness = System.Convert.ToSingle(row[44].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.fend = System.Convert.ToSingle(row[45].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.breaktackle = System.Convert.ToSingle(row[46].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.strength = System.Convert.ToSingle(row[47].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.handling = System.Convert.ToSingle(row[48].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.highball = System.Convert.ToSingle(row[49].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.lineoutjumping = System.Convert.ToSingle(row[50].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.lineoutthrow = System.Convert.ToSingle(row[51].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.rucking = System.Convert.ToSingle(row[52].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.scrummaging = System.Convert.ToSingle(row[53].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.form = System.Convert.ToSingle(row[54].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.passing = System.Convert.ToSingle(row[55].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.kicking = System.Convert.ToSingle(row[56].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.goalkicking = System.Convert.ToSingle(row[57].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.finesse = System.Convert.ToSingle(row[58].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.injury = System.Convert.ToSingle(row[59].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.offloads = System.Convert.ToSingle(row[60].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.bodyfat = System.Convert.ToSingle(row[61].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].attributesInit.leadership = System.Convert.ToSingle(row[62].ToString());

                                ui.popupPlayerTable[trows_table].players[trows_player].ovr = System.Convert.ToSingle(row[63].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].emv = System.Convert.ToSingle(row[64].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].country = row[65].ToString();
                                ui.popupPlayerTable[trows_table].players[trows_player].reitrementAge = System.Convert.ToInt32(row[66].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].prefposID = System.Convert.ToInt32(row[67].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].contractrenewsetting = System.Convert.ToInt32(row[68].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].contractweeksremaining = System.Convert.ToInt32(row[69].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].physicaltrainingsetting = System.Convert.ToInt32(row[70].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].skilltrainingsetting = System.Convert.ToInt32(row[71].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].focustrainingsetting = System.Convert.ToInt32(row[72].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].weighttrainingsetting = System.Convert.ToInt32(row[73].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].weeklypay = System.Convert.ToSingle(row[74].ToString());
                                ui.popupPlayerTable[trows_table].players[trows_player].listedfortransfer = System.Convert.ToInt32(row[75].ToString());
                            }

                            int[] listed_for_transfer = new int[ui.popupPlayerTable[trows_table].numPlayers];
                            for(int trows_player = 0; trows_player<ui.popupPlayerTable[trows_table].numPlayers; trows_player++)
                            {
                                listed_for_transfer[trows_player] = ui.popupPlayerTable[trows_table].players[trows_player].listedfortransfer;
                            }

                            setWhoToSell(ref ui.popupPlayerTable[trows_table], 0);

                            //........update database - transaction - listedfortransfer
                            ui.db.BeginTransaction();
                            for(int trows_player = 0; trows_player<ui.popupPlayerTable[trows_table].numPlayers; trows_player++)
                            {
                                if(ui.popupPlayerTable[trows_table].players[trows_player].listedfortransfer != listed_for_transfer[trows_player])
                                {
                                    qs = "UPDATE players SET listedfortransfer = " + ui.popupPlayerTable[trows_table].players[trows_player].listedfortransfer.ToString() + " WHERE playerid = " + ui.popupPlayerTable[trows_table].players[trows_player].ID.ToString();
                                    al = new ArrayList();
                                    al = ui.db.BasicQueryReturnArrayList(qs);
                                }
                            }
                            ui.db.CommitTransaction();
                            //........
                        }
                    }
                }
            }

            ui.popupIteration++;
        }
    }


    if(ui.popupIteration==2&&val>0.4f)
	{
        if(ui.generateTransferViewings == false)
        {
            val = 0.5f;
	        ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            ui.popupIteration += 2;
        }else{
            bool mawsi_use_only_selected_teams = true;
            StartCoroutine(COROUTINEgenerateNewTransferViewings(mawsi_use_only_selected_teams,false));

            ui.popupIteration++;
            ui.rolloverDetialsString = "Generating Transfer Viewings";
        }
    }
    
    if(ui.popupIteration==3&&val>0.45f)
    {

    }


    if(ui.popupIteration==4&&val>0.5f)
    {
        if(ui.updateFreeAgents == false)
        {
            val = 0.6f;
	        ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            ui.popupIteration += 2;
        }else{
            bool ufa_rt = true;
            StartCoroutine(COROUTINEupdateFreeAgents(ufa_rt,_MIN_TOT_FREE_AGENTS,false));
            ui.rolloverDetialsString = "Updating Free Agents";
            ui.popupIteration++;
        }
    }

    if(ui.popupIteration==5&&val>_HOUSE_FRACTIONAL_GAIN)
    {

    }

    if(ui.popupIteration==6&&val>0.6f)
    {
        if(ui.generateFreeAgentViewings == false)
        {
            val = 0.7f;
	        ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            ui.popupIteration += 2;
        }else{
            bool gfav_rt = true;
            StartCoroutine(COROUTINEgenerateNewFreeAgentViewings(gfav_rt));
            ui.popupIteration++;
            ui.rolloverDetialsString = "Generating Free Agent Viewings";
        }
    }

    if(ui.popupIteration==7&&val>0.65f)
    {

    }

    if(ui.popupIteration==8&&val>0.7f)
    {
        if(ui.generateYouthPlayerDraft == false)
        {
            val = 0.8f;
	        ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            ui.popupIteration += 2;
        }else{
            bool encph_rt = true;
            StartCoroutine(COROUTINEgenerateNewPlayerDraft(encph_rt,_PLAYERS_IN_DRAFT));
            ui.popupIteration++;
            ui.rolloverDetialsString = "Generating Youth Player Draft";
        }
    }

    if(ui.popupIteration==9&&val>0.75f)
    {

    }
    //.............
    if(ui.latenessCheckTimer<=0)
	{
		ui.latenessCheckTimer = 1f;
        if(val>0.8f && ui.popupIteration<_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE)//only do this if we are taking too long - to catch time outs that have been missed.
        {
            float addTime = 3.0f;
            if((ui.seasoninitmaxtime-ui.seasoninitmaxtimeINIT)<=200.0f)
            {
                ui.seasoninitmaxtime += addTime;
	            ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            }
        }
	}
    //...............

    if(ui.popupIteration==_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE&&val>0.8f)
    {
        if(ui.generateYouthPlayerViewings == false)
        {
            val = _MIN_MARKET_VIEW_FACTOR;
	        ui.uiCountUpTimer = val*ui.seasoninitmaxtime;
            ui.popupIteration += 2;
        }else{
            bool eny_receipt_required = true;
            StartCoroutine(COROUTINEgenerateDraftPlayerViewings(eny_receipt_required));
            ui.popupIteration++;
            ui.rolloverDetialsString = "Generating Youth Player Viewings";
        }
    }

    if(ui.popupIteration==11&&val>0.85f)
    {

    }

    if(ui.popupIteration==12&&val>_MIN_MARKET_VIEW_FACTOR)
    {
        if(ui.currSeasonNum==1)
        {
            string qs = string.Empty;
            qs = "SELECT presetinboxmsgid, subject, body FROM presetinboxmessages WHERE presetmsgtype = 1 ORDER BY RANDOM() LIMIT 1;";
            ArrayList al = new ArrayList();
            al = ui.db.BasicQueryReturnArrayList(qs);
            ArrayList row = new ArrayList();
            row = (ArrayList)al[0];
            int pim_presetid = System.Convert.ToInt32(row[0].ToString());
            string pim_subject = row[1].ToString();
            string pim_body = row[2].ToString();

            insertInboxMessage(pim_subject,pim_body);
        }

        ui.popupIteration++;
    }
    
    if(ui.popupIteration==13&&val>0.99f)
	{
        if(ui.isStudentVersion == false)
        {
            disableAllPopups();
            ui.popupDialogueEnabled = false;
            ui.currState = uiState.home;
            ui.requestedState = ui.currState;
            ui.initialiseState = true;
        }else{
            ui.popupDialogueEnabled = true;
            ui.initialisePopUp = true;//if not already done
            ui.popupID = (int)uiPopupList.turnEnd;
            ui.uiCountUpTimer = 0.0f;
        }
	}
}
}

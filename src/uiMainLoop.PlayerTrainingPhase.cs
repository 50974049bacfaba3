/*
 * Runs one weekly step of player upkeep as a Unity coroutine, in two parts switched by
 * ui.updatePlayerInjuries and ui.updatePlayerTraining. The injury part shortens each injured
 * player's remaining recovery time, unless he took the field in his team's current-round match. It
 * writes all of these changes in one batched transaction and sends the user team mail about
 * recoveries. The training part loads each team's facility levels and money, picks which teams
 * train on this pass, and loads each chosen squad into ui.popupPlayerTable[0]. It then runs the
 * training routines and writes the results back in a second batched transaction per team. Frames
 * are yielded between the heavy steps.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System;

public partial class uiMainLoop : MonoBehaviour
{
  /// <summary>
  /// Reads go through the shared ui.db object. Each write batch goes through its own dbAccess
  /// connection on the current save's GameDB. weeksElapsed only drives injury recovery; training
  /// always runs with the fixed 1.0f passed to carryOutTraining. The userTeamID argument decides
  /// which team is exempt from random skipping and from automatic setting changes, while the
  /// recovery mail compares against ui.userTeamID. incpopUpIterOnCompletion only controls the
  /// counter step at the very end, after both parts have run.
  /// </summary>
  IEnumerator doPlayerTrainingPhase( int userTeamID, float weeksElapsed, bool incpopUpIterOnCompletion )
  {
    string query = string.Empty;
    System.Collections.ArrayList dataList = new System.Collections.ArrayList();
    // Injury pass. Only players whose injurytype is above 0 are read, so a player with injurytype
    // 0 keeps whatever injuryweeksremaining value he has stored.
    if ( ui.updatePlayerInjuries == true )
    {
      //injured players need to be checked and days passed updated if necessary 
      int[] playerIDArray = new int[1];
      // A -1 in slot 0 marks "no injured players". If the query returns no rows, these one-slot
      // arrays survive unchanged, and the check further down skips the whole update and mail step.
      playerIDArray[0] = -1;
      int[] teamIDArray  = new int[1];
      float[] weekRecoveryRemainingArray = new float[1];
      // The column order here fixes the positions 0, 1 and 2 read in the copy loop below: player
      // id, team id and weeks remaining.
      query = "SELECT playerid, teamid, injuryweeksremaining  FROM players WHERE injurytype > 0;";
      dataList = new System.Collections.ArrayList();
      dataList = ui.db.BasicQueryReturnArrayList(query);
      if ( dataList.Count > 0 )
      {
        // All three arrays are resized to the row count, replacing the one-slot sentinel arrays.
        // Index i then refers to the same player row in each of them, and the later loops rely on
        // that pairing.
        playerIDArray = new int[dataList.Count];
        teamIDArray  = new int[dataList.Count];
        weekRecoveryRemainingArray = new float[dataList.Count];
        // Each row is an inner ArrayList of cells in SELECT order.
        for ( int i = 0; i < dataList.Count; i++ )
        {
          System.Collections.ArrayList innerList = new System.Collections.ArrayList();
          innerList = (System.Collections.ArrayList)dataList[i];
          // Every cell is turned into a string and parsed. A NULL or non-numeric cell makes
          // Convert throw, which stops the coroutine before any write happens.
          playerIDArray[i] = System.Convert.ToInt32( innerList[0].ToString() );
          teamIDArray[i] = System.Convert.ToInt32( innerList[1].ToString() );
          weekRecoveryRemainingArray[i] = System.Convert.ToSingle( innerList[2].ToString() );
        }
      }
      // This is true whenever the query returned at least one row, because a real player id
      // replaces the sentinel, unless that first id is itself -1.
      if ( playerIDArray[0] != -1 )
      {
        // All statements for this pass go into one string wrapped in BEGIN TRANSACTION and COMMIT.
        // They are sent to the database in a single call and applied together.
        var sb = new System.Text.StringBuilder();        
        sb.Append("BEGIN TRANSACTION;");
        // This loops over every injured player found above. Each player adds at most one UPDATE to
        // the batch, and a player who played adds none.
        for ( int i = 0; i < playerIDArray.Length; i++ )
         { 
          // League, season and round are looked up per player from his team's id. Injured players
          // can belong to teams in different leagues, each at its own point in its calendar.
          int leagueIdx = getTeamLeagueID( teamIDArray[i] );
          int currSeason = getCurrentSeasonOfLeague(leagueIdx);
          int currRound = getCurrentRoundOfLeague(leagueIdx);
          int matchID = -1;
          // matchID is the team's fixture for its league's current season and round. Whatever id
          // the helper returns is used in the next query as is; if it matches no match, that query
          // finds no rows.
          matchID = getMatchIDFromTeamIDSeasonAndRound( teamIDArray[i], currSeason, currRound );
          // Checks whether this player has a performance row with time played in that match. The
          // ids are appended as integers, so no quoting is needed.
          query = "SELECT playerid FROM matchplayerperformances WHERE matchid = " + matchID.ToString() + " AND playerid = " + playerIDArray[i].ToString() + " AND timeplayed > 0;";
          dataList = new System.Collections.ArrayList();
          dataList = ui.db.BasicQueryReturnArrayList(query);         
          // A player who played in the current-round match gets no statement and keeps his stored
          // weeks, so recovery only runs down while he is not playing. Example: with 2.0 weeks
          // left and 20 minutes played this round, he is still at 2.0 after this pass.
          if ( dataList.Count <= 0 ) //not out on a match, forecast date
          {
            // Example: 1.5 weeks left and weeksElapsed of 1.0 gives 0.5, which is written back as
            // still injured. 0.75 weeks left gives -0.25, which the next step clamps to 0.
            weekRecoveryRemainingArray[i] = weekRecoveryRemainingArray[i] - weeksElapsed;
            if ( weekRecoveryRemainingArray[i] < 0.0f )
            {
              // Clamping keeps negative remaining time out of the table. It also leaves the array
              // at exactly 0 for recovered players, which both the branch below and the mail loop
              // test for.
              weekRecoveryRemainingArray[i] = 0.0f;
            }
            //if over 0, then update, if not, player has recovered from injury
            if ( weekRecoveryRemainingArray[i] > 0.0f )
            {              
              // The player is still injured, so only the remaining time is stored.
              // InvariantCulture is used so the decimal separator in the SQL text is always a dot,
              // whatever the system locale.
              sb.Append("UPDATE players ");
              sb.Append("SET ");
              sb.Append("injuryweeksremaining = ");
              sb.Append(weekRecoveryRemainingArray[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
              sb.Append(" ");
              sb.Append("WHERE playerid = ");
              sb.Append(playerIDArray[i]);
              sb.Append(";");
            }
            else
            {
              // The player has recovered, so both the remaining weeks and the injury type are
              // reset to 0. He then no longer matches the injurytype > 0 query on later passes and
              // is not visited again.
              sb.Append("UPDATE players ");
              sb.Append("SET ");
              sb.Append("injuryweeksremaining = ");
              sb.Append("0");
              sb.Append(", ");              
              sb.Append("injurytype = ");
              sb.Append("0");
              sb.Append(" ");
              sb.Append("WHERE playerid = ");
              sb.Append(playerIDArray[i]);
              sb.Append(";");
            }
          }            
         }//end for
         // COMMIT closes the batch. If every injured player played this round, the batch holds
         // just the two transaction keywords and changes nothing.
         sb.Append("COMMIT;");
        // Writes use a separate dbAccess opened on the current save's GameDB and closed straight
        // after. They do not use the ui.db object that served the reads above.
        dbAccess dbScript = new dbAccess();
        dbScript.OpenDB("" + ui.currGamePath + "" + "" + "GameDB");
        dbScript.BasicQueryNoReturn( sb.ToString() );
        dbScript.CloseDB();
        dbScript = null;
        // The connection object is dropped and a full collection is forced before the frame yield.
        System.GC.Collect();
        // yield return null hands control back to Unity until the next frame. This splits the long
        // database work so the game keeps running between steps.
        yield return null;//give game engine a chance to function
        // The mail loop runs only after the commit, so every message describes a recovery that is
        // already stored.
        for ( int i = 0; i < playerIDArray.Length; i++ )
        {
          // Reads the values left by the first loop. Recovered players are at 0, while players
          // skipped because they played keep the value read from the database. The team test uses
          // ui.userTeamID, so recoveries on other teams send no mail.
          if ( weekRecoveryRemainingArray[i] <= 0.0f && teamIDArray[i] == ui.userTeamID )
          {
            //inform the user team about the recovery from injury
            string subject = "Injury recovery";
            // The name is built from two further lookups per recovered player. The rest of the
            // text is fixed.
            string body = "Hi Coach,\n\nThe following player has fully recovered from injury,\n\n" + get_player_firstname( playerIDArray[i] ) + " " +  get_player_surname( playerIDArray[i] ) + "\n\nLook forward to seeing him getting involved again.";
            // One inbox message is added per recovered player of the user team, so three such
            // recoveries on one pass give three separate messages.
            insertInboxMessage( subject, body );
          }
        }
      }//end if
    }
    // This yield between the injury and training parts is taken even when the injury part is
    // switched off.
    yield return null;//give game engine a chance to function
    // Training pass. Team-level inputs are loaded for all teams first, each team's balance is then
    // computed, and only then is each team considered in turn.
    if ( ui.updatePlayerTraining == true )
    {    
      // The column order sets the slots used below. teamid, training_level, gym_level,
      // maxfocustrainers and nutrition_level go to intdata[0] to [4]. focustrainbalancethresh,
      // init_funds and financialtarget go to floatdata[0] to [2].
      query = "SELECT teamid, training_level, gym_level, focustrainbalancethresh, maxfocustrainers, init_funds, financialtarget, nutrition_level FROM teams;";
      dataList = new System.Collections.ArrayList();
      dataList = ui.db.BasicQueryReturnArrayList(query);
      // With no teams, numRows stays 0 and dataRow stays null. Both later loops then do nothing
      // and the training part ends without a yield of its own.
      int numRows = 0;
      tableRow[] dataRow = null;
      if ( dataList.Count > 0 )
      {
        // numRows bounds both the balance loop and the training loop, which index dataRow with the
        // same i.
        numRows = dataList.Count;
        dataRow = new tableRow[numRows];
        for ( int i = 0; i < numRows; i++ )
        {
          System.Collections.ArrayList innerList = new System.Collections.ArrayList();
          innerList = (System.Collections.ArrayList)dataList[i];
          // Each row gets five int slots and three float slots. The assignments below do not
          // follow slot order, so a SELECT position and its slot must always be changed together.
          dataRow[i].intdata = new int[5];
          dataRow[i].floatdata = new float[3];
          dataRow[i].intdata[0] = System.Convert.ToInt32( innerList[0].ToString() );
          dataRow[i].intdata[1] = System.Convert.ToInt32( innerList[1].ToString() );
          dataRow[i].intdata[2] = System.Convert.ToInt32( innerList[2].ToString() );
          dataRow[i].floatdata[0] = System.Convert.ToSingle( innerList[3].ToString() );
          dataRow[i].intdata[3] = System.Convert.ToInt32( innerList[4].ToString() );
          dataRow[i].floatdata[1] = System.Convert.ToSingle( innerList[5].ToString() );
          dataRow[i].floatdata[2] = System.Convert.ToSingle( innerList[6].ToString() );
          dataRow[i].intdata[4] = System.Convert.ToInt32( innerList[7].ToString() );
        }
        // One yield after all team rows are copied.
        yield return null;//give game engine a chance to function
      }
      // Turns init_funds into a current balance by adding the sum of all of the team's financial
      // transactions, one query per team.
      for ( int i = 0; i < numRows; i++ )
      {
        query = "SELECT SUM(amount) FROM financialtransactions WHERE teamid = " + dataRow[i].intdata[0].ToString() + ";";
        dataList = new System.Collections.ArrayList();
        dataList = ui.db.BasicQueryReturnArrayList(query);
        if ( dataList.Count > 0 )
        {
          System.Collections.ArrayList innerList = new System.Collections.ArrayList();
          innerList = (System.Collections.ArrayList)dataList[0];
          // SQL SUM gives NULL when no rows match, and this check skips a result with no value. A
          // team without transactions keeps its balance at init_funds, and the float parse is
          // never reached.
          if ( innerList[0].ToString() != string.Empty )
          {
            // Example: an init_funds of 500000 with transactions of +200000 and -350000 gives
            // floatdata[1] = 350000. That figure is the balance handed to setFocusTraining and
            // carryOutTraining.
            dataRow[i].floatdata[1] = dataRow[i].floatdata[1] + System.Convert.ToSingle( innerList[0].ToString() );
          }
        }
      }
      
      // Per-team training loop. The first yield separates it from the balance queries.
      if ( numRows > 0 )
      {
        yield return null;//give game engine a chance to function
        for ( int i = 0; i < numRows; i++ )
        {
          //-----------------------------------------------
          bool bypassTeam = false;
          //bypass training for teams in inactive leagues and also bypass AI teams most of the time after the first round
          int leagueIdx = getTeamLeagueID(dataRow[i].intdata[0]);
          // Teams whose league is not active are never trained here, whether they are the user
          // team or not.
          if ( isLeagueActive(leagueIdx) == false )
          {
            bypassTeam = true;               
          }
          // The random skip applies only to teams other than userTeamID in active leagues. The
          // user team always trains when its league is active.
          if ( bypassTeam == false && dataRow[i].intdata[0] != userTeamID )
          {      
            // Season and round are only read for these AI teams, to spot the first round of the
            // first season.
            int currSeason = getCurrentSeasonOfLeague(leagueIdx);
            int currRound = getCurrentRoundOfLeague(leagueIdx);
            // In season 1, round 1, every AI team in an active league trains. The empty branch
            // only serves to avoid the random draw in that round.
            if ( currSeason == 1 && currRound == 1 )
            {
            
            }
            else
            {
              // For ints, RandomRange excludes the upper bound, so the draw runs from 1 to 1000.
              // Values 1 to 749 skip the team, which is 749 of 1000 outcomes. An AI team therefore
              // trains on roughly one pass in four.
              if ( UnityEngine.Random.RandomRange(1,1001) < 750 ) // 75% chance
              {
                bypassTeam = true;
              }
            }
          }
          // Only teams that passed both checks reach the squad load, the training calls and the
          // write.
          if ( bypassTeam == false )
          {
            //-----------------------------------------------
            query = "SELECT playerid, teamid, firstname, surname, trycelebration," +                    
                    "age, height, weight, speed, acceleration, awareness, discipline, fitness," +
                    "tackling, agility, elusiveness, fend, breaktackle, strength, handling," +
                    "highball, lineoutjumping, lineoutthrow, rucking, scrummaging, form," +
                    "passing, kicking, goalkicking, finesse, injury, offloads, bodyfat, leadership," +
                    "ageINIT, heightINIT, weightINIT, speedINIT, accelerationINIT, awarenessINIT, disciplineINIT, fitnessINIT," +
                    "tacklingINIT, agilityINIT, elusivenessINIT, fendINIT, breaktackleINIT, strengthINIT, handlingINIT," +
                    "highballINIT, lineoutjumpingINIT, lineoutthrowINIT, ruckingINIT, scrummagingINIT, formINIT," +
                    "passingINIT, kickingINIT, goalkickingINIT, finesseINIT, injuryINIT, offloadsINIT, bodyfatINIT, leadershipINIT, ovr, emv, " +
                    "country, retirementage, prefposid, contractrenewsetting, contractweeksremaining, physicaltrainingsetting, skilltrainingsetting, focustrainingsetting, weighttrainingsetting, weeklypay, listedfortransfer, " +
                    "spaceAttackOVR, powerAttackOVR, defenseOVR, playmakerOVR, superbootOVR, ruckOVR, scrumOVR, lineoutOVR, " +
                    "skinColor, baseNum, face, lips, lipsPosVert, ears, eyeColor, eyes, eyesPosVert, eyebrows, nose, nosePosVert, hasHair, hairColor, hair, wrinkles, stubble, beard, " +
                    "curr_seas_P, curr_seas_MIN, curr_seas_CR, curr_seas_RM, curr_seas_DB, curr_seas_T, curr_seas_TM, curr_seas_TA, curr_seas_PO, curr_seas_PT, curr_seas_IT, curr_seas_FP, curr_seas_O, curr_seas_RJ, curr_seas_RJQ, curr_seas_TF, curr_seas_TC, curr_seas_PF, curr_seas_PC, curr_seas_HE, curr_seas_CS, curr_seas_CA, curr_seas_PS, curr_seas_PA, curr_seas_DG, curr_seas_TR, curr_seas_A, curr_seas_PTS, curr_seas_LJA, curr_seas_LJD, curr_seas_LTA, curr_seas_LTD, curr_seas_LCA, curr_seas_LCD, curr_seas_LHA, curr_seas_LHD, curr_seas_LTO, curr_seas_LT, curr_seas_NS, curr_seas_SPA, curr_seas_SPD, curr_seas_PR, " +
                    "all_seas_P, all_seas_MIN, all_seas_CR, all_seas_RM, all_seas_DB, all_seas_T, all_seas_TM, all_seas_TA, all_seas_PO, all_seas_PT, all_seas_IT, all_seas_FP, all_seas_O, all_seas_RJ, all_seas_RJQ, all_seas_TF, all_seas_TC, all_seas_PF, all_seas_PC, all_seas_HE, all_seas_CS, all_seas_CA, all_seas_PS, all_seas_PA, all_seas_DG, all_seas_TR, all_seas_A, all_seas_PTS, all_seas_LJA, all_seas_LJD, all_seas_LTA, all_seas_LTD, all_seas_LCA, all_seas_LCD, all_seas_LHA, all_seas_LHD, all_seas_LTO, all_seas_LT, all_seas_NS, all_seas_SPA, all_seas_SPD, all_seas_PR, " +
                    "international_P, international_MIN, international_CR, international_RM, international_DB, international_T, international_TM, international_TA, international_PO, international_PT, international_IT, international_FP, international_O, international_RJ, international_RJQ, international_TF, international_TC, international_PF, international_PC, international_HE, international_CS, international_CA, international_PS, international_PA, international_DG, international_TR, international_A, international_PTS, international_LJA, international_LJD, international_LTA, international_LTD, international_LCA, international_LCD, international_LHA, international_LHD, international_LTO, international_LT, international_NS, international_SPA, international_SPD, international_PR, " +
                    "singlegamehigh_P, singlegamehigh_MIN, singlegamehigh_CR, singlegamehigh_RM, singlegamehigh_DB, singlegamehigh_T, singlegamehigh_TM, singlegamehigh_TA, singlegamehigh_PO, singlegamehigh_PT, singlegamehigh_IT, singlegamehigh_FP, singlegamehigh_O, singlegamehigh_RJ, singlegamehigh_RJQ, singlegamehigh_TF, singlegamehigh_TC, singlegamehigh_PF, singlegamehigh_PC, singlegamehigh_HE, singlegamehigh_CS, singlegamehigh_CA, singlegamehigh_PS, singlegamehigh_PA, singlegamehigh_DG, singlegamehigh_TR, singlegamehigh_A, singlegamehigh_PTS, singlegamehigh_LJA, singlegamehigh_LJD, singlegamehigh_LTA, singlegamehigh_LTD, singlegamehigh_LCA, singlegamehigh_LCD, singlegamehigh_LHA, singlegamehigh_LHD, singlegamehigh_LTO, singlegamehigh_LT, singlegamehigh_NS, singlegamehigh_SPA, singlegamehigh_SPD, singlegamehigh_PR, " +
                    "uniqueTrainingFracPhysAtt, uniqueTrainingFracSkills, injurytype, injuryweeksremaining" +
                    " " +
                    "FROM players WHERE teamid = " + dataRow[i].intdata[0].ToString() + ";";
            // The SELECT above lists 274 columns, which the loader reads by position from 0 to
            // 273. Adding, removing or moving a column shifts every later position used in the
            // assignments below. The team id is the only value put into the WHERE clause.
            dataList = new System.Collections.ArrayList();
            dataList = ui.db.BasicQueryReturnArrayList(query);
            // Slot 0 of ui.popupPlayerTable is used as scratch space. Each trained team's squad
            // overwrites the one before it, so anything else reading that slot afterwards sees the
            // last team handled here.
            int popupPlayerTableIndex = 0;
            // The player array is sized to the row count. A team with no players gets an empty
            // array and skips loading, training and writing, but it still yields a frame below.
            ui.popupPlayerTable[popupPlayerTableIndex].numPlayers = dataList.Count;
            ui.popupPlayerTable[popupPlayerTableIndex].players = new playerData[ui.popupPlayerTable[popupPlayerTableIndex].numPlayers];
            if ( dataList.Count > 0 )
            {
              ui.popupPlayerTable[popupPlayerTableIndex].numPlayers = dataList.Count;
              ui.popupPlayerTable[popupPlayerTableIndex].players = new playerData[ui.popupPlayerTable[popupPlayerTableIndex].numPlayers];          
              // Copies each row into a playerData entry. Whole-number fields use ToInt32 and
              // ratings and measures use ToSingle. Most stat counters use ToUInt16, which throws
              // on a value below 0 or above 65535. In every stat group, RM is read as Int32 and PR
              // as Single.
              for ( int j = 0; j < ui.popupPlayerTable[popupPlayerTableIndex].numPlayers; j++ )
              {
                System.Collections.ArrayList innerList = new System.Collections.ArrayList();
                innerList = (System.Collections.ArrayList)dataList[j];
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].ID = System.Convert.ToInt32( innerList[0].ToString() );
                // leagueTeamID holds the teamid column. Because of the WHERE clause it equals this
                // team's own id for every player in the squad.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueTeamID = System.Convert.ToInt32( innerList[1].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].firstname = innerList[2].ToString();
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].lastname = innerList[3].ToString();
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].trycelebration = System.Convert.ToInt32( innerList[4].ToString() );
                // Positions 5 to 33 are the current attributes. Positions 34 to 62 are the
                // matching INIT values in the same field order.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.age = System.Convert.ToInt32( innerList[5].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.height = System.Convert.ToSingle( innerList[6].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.weight = System.Convert.ToSingle( innerList[7].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.speed = System.Convert.ToSingle( innerList[8].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.acceleration = System.Convert.ToSingle( innerList[9].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.awareness = System.Convert.ToSingle( innerList[10].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.discipline = System.Convert.ToSingle( innerList[11].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.fitness = System.Convert.ToSingle( innerList[12].ToString() );                                
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.tackling = System.Convert.ToSingle( innerList[13].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.agility = System.Convert.ToSingle( innerList[14].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.elusiveness = System.Convert.ToSingle( innerList[15].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.fend = System.Convert.ToSingle( innerList[16].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.breaktackle = System.Convert.ToSingle( innerList[17].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.strength = System.Convert.ToSingle( innerList[18].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.handling = System.Convert.ToSingle( innerList[19].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.highball = System.Convert.ToSingle( innerList[20].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.lineoutjumping = System.Convert.ToSingle( innerList[21].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.lineoutthrow = System.Convert.ToSingle( innerList[22].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.rucking = System.Convert.ToSingle( innerList[23].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.scrummaging = System.Convert.ToSingle( innerList[24].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.form = System.Convert.ToSingle( innerList[25].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.passing = System.Convert.ToSingle( innerList[26].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.kicking = System.Convert.ToSingle( innerList[27].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.goalkicking = System.Convert.ToSingle( innerList[28].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.finesse = System.Convert.ToSingle( innerList[29].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.injury = System.Convert.ToSingle( innerList[30].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.offloads = System.Convert.ToSingle( innerList[31].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.bodyfat = System.Convert.ToSingle( innerList[32].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.leadership = System.Convert.ToSingle( innerList[33].ToString() );
                // The INIT set mirrors the current set 29 positions later; for example, speed is
                // read from 8 and speedINIT from 37.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.age = System.Convert.ToInt32( innerList[34].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.height = System.Convert.ToSingle( innerList[35].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.weight = System.Convert.ToSingle( innerList[36].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.speed = System.Convert.ToSingle( innerList[37].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.acceleration = System.Convert.ToSingle( innerList[38].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.awareness = System.Convert.ToSingle( innerList[39].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.discipline = System.Convert.ToSingle( innerList[40].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.fitness = System.Convert.ToSingle( innerList[41].ToString() );                                
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.tackling = System.Convert.ToSingle( innerList[42].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.agility = System.Convert.ToSingle( innerList[43].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.elusiveness = System.Convert.ToSingle( innerList[44].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.fend = System.Convert.ToSingle( innerList[45].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.breaktackle = System.Convert.ToSingle( innerList[46].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.strength = System.Convert.ToSingle( innerList[47].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.handling = System.Convert.ToSingle( innerList[48].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.highball = System.Convert.ToSingle( innerList[49].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.lineoutjumping = System.Convert.ToSingle( innerList[50].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.lineoutthrow = System.Convert.ToSingle( innerList[51].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.rucking = System.Convert.ToSingle( innerList[52].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.scrummaging = System.Convert.ToSingle( innerList[53].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.form = System.Convert.ToSingle( innerList[54].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.passing = System.Convert.ToSingle( innerList[55].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.kicking = System.Convert.ToSingle( innerList[56].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.goalkicking = System.Convert.ToSingle( innerList[57].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.finesse = System.Convert.ToSingle( innerList[58].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.injury = System.Convert.ToSingle( innerList[59].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.offloads = System.Convert.ToSingle( innerList[60].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.bodyfat = System.Convert.ToSingle( innerList[61].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributesInit.leadership = System.Convert.ToSingle( innerList[62].ToString() );
                // Positions 63 to 83 hold the overall rating, emv, country, retirement age,
                // preferred position, contract fields, the four training settings, pay, the
                // transfer flag and the eight role ratings.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].ovr = System.Convert.ToSingle( innerList[63].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].emv = System.Convert.ToSingle( innerList[64].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].country = innerList[65].ToString();
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].reitrementAge = System.Convert.ToInt32( innerList[66].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].prefposID = System.Convert.ToInt32( innerList[67].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].contractrenewsetting = System.Convert.ToInt32( innerList[68].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].contractweeksremaining = System.Convert.ToInt32( innerList[69].ToString() );
                // The four training settings loaded here decide which attribute columns the save
                // step writes. They may be changed by the three set calls before that happens.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting = System.Convert.ToInt32( innerList[70].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting = System.Convert.ToInt32( innerList[71].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].focustrainingsetting = System.Convert.ToInt32( innerList[72].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].weighttrainingsetting = System.Convert.ToInt32( innerList[73].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].weeklypay = System.Convert.ToSingle( innerList[74].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].listedfortransfer = System.Convert.ToInt32( innerList[75].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].spaceAttackOVR = System.Convert.ToSingle( innerList[76].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].powerAttackOVR = System.Convert.ToSingle( innerList[77].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].defenseOVR = System.Convert.ToSingle( innerList[78].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].playmakerOVR = System.Convert.ToSingle( innerList[79].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].superbootOVR = System.Convert.ToSingle( innerList[80].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].ruckOVR = System.Convert.ToSingle( innerList[81].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].scrumOVR = System.Convert.ToSingle( innerList[82].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].lineoutOVR = System.Convert.ToSingle( innerList[83].ToString() );
                // Positions 84 to 101 are appearance values. They are loaded so the entry is
                // complete, but this method never writes them back.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.skinColor = System.Convert.ToInt32( innerList[84].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.baseNum = System.Convert.ToInt32( innerList[85].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.face = System.Convert.ToInt32( innerList[86].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.lips = System.Convert.ToInt32( innerList[87].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.lipsPosVert = System.Convert.ToSingle( innerList[88].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.ears = System.Convert.ToInt32( innerList[89].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.eyeColor = System.Convert.ToInt32( innerList[90].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.eyes = System.Convert.ToInt32( innerList[91].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.eyesPosVert = System.Convert.ToSingle( innerList[92].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.eyebrows = System.Convert.ToInt32( innerList[93].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.nose = System.Convert.ToInt32( innerList[94].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.nosePosVert = System.Convert.ToSingle( innerList[95].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.hasHair = System.Convert.ToInt32( innerList[96].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.hairColor = System.Convert.ToInt32( innerList[97].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.hair = System.Convert.ToInt32( innerList[98].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.wrinkles = System.Convert.ToInt32( innerList[99].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.stubble = System.Convert.ToInt32( innerList[100].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].appearance.beard = System.Convert.ToInt32( innerList[101].ToString() );
                // Four stat groups of 42 values follow, each in the same field order. Current
                // season is 102 to 143, all seasons 144 to 185, international 186 to 227 and
                // single-game highs 228 to 269.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.P = System.Convert.ToUInt16( innerList[102].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.MIN = System.Convert.ToUInt16( innerList[103].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.CR = System.Convert.ToUInt16( innerList[104].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.RM = System.Convert.ToInt32( innerList[105].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.DB = System.Convert.ToUInt16( innerList[106].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.T = System.Convert.ToUInt16( innerList[107].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.TM = System.Convert.ToUInt16( innerList[108].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.TA = System.Convert.ToUInt16( innerList[109].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PO = System.Convert.ToUInt16( innerList[110].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PT = System.Convert.ToUInt16( innerList[111].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.IT = System.Convert.ToUInt16( innerList[112].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.FP = System.Convert.ToUInt16( innerList[113].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.O = System.Convert.ToUInt16( innerList[114].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.RJ = System.Convert.ToUInt16( innerList[115].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.RJQ = System.Convert.ToUInt16( innerList[116].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.TF = System.Convert.ToUInt16( innerList[117].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.TC = System.Convert.ToUInt16( innerList[118].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PF = System.Convert.ToUInt16( innerList[119].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PC = System.Convert.ToUInt16( innerList[120].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.HE = System.Convert.ToUInt16( innerList[121].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.CS = System.Convert.ToUInt16( innerList[122].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.CA = System.Convert.ToUInt16( innerList[123].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PS = System.Convert.ToUInt16( innerList[124].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PA = System.Convert.ToUInt16( innerList[125].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.DG = System.Convert.ToUInt16( innerList[126].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.TR = System.Convert.ToUInt16( innerList[127].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.A = System.Convert.ToUInt16( innerList[128].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PTS = System.Convert.ToUInt16( innerList[129].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LJA = System.Convert.ToUInt16( innerList[130].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LJD = System.Convert.ToUInt16( innerList[131].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LTA = System.Convert.ToUInt16( innerList[132].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LTD = System.Convert.ToUInt16( innerList[133].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LCA = System.Convert.ToUInt16( innerList[134].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LCD = System.Convert.ToUInt16( innerList[135].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LHA = System.Convert.ToUInt16( innerList[136].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LHD = System.Convert.ToUInt16( innerList[137].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LTO = System.Convert.ToUInt16( innerList[138].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.LT = System.Convert.ToUInt16( innerList[139].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.NS = System.Convert.ToUInt16( innerList[140].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.SPA = System.Convert.ToUInt16( innerList[141].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.SPD = System.Convert.ToUInt16( innerList[142].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsCurrSeason.PR = System.Convert.ToSingle( innerList[143].ToString() );
                // All-seasons group: each field sits 42 places after its current-season
                // counterpart, for example P at 102 and at 144.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.P = System.Convert.ToUInt16( innerList[144].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.MIN = System.Convert.ToUInt16( innerList[145].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.CR = System.Convert.ToUInt16( innerList[146].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.RM = System.Convert.ToInt32( innerList[147].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.DB = System.Convert.ToUInt16( innerList[148].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.T = System.Convert.ToUInt16( innerList[149].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.TM = System.Convert.ToUInt16( innerList[150].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.TA = System.Convert.ToUInt16( innerList[151].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PO = System.Convert.ToUInt16( innerList[152].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PT = System.Convert.ToUInt16( innerList[153].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.IT = System.Convert.ToUInt16( innerList[154].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.FP = System.Convert.ToUInt16( innerList[155].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.O = System.Convert.ToUInt16( innerList[156].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.RJ = System.Convert.ToUInt16( innerList[157].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.RJQ = System.Convert.ToUInt16( innerList[158].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.TF = System.Convert.ToUInt16( innerList[159].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.TC = System.Convert.ToUInt16( innerList[160].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PF = System.Convert.ToUInt16( innerList[161].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PC = System.Convert.ToUInt16( innerList[162].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.HE = System.Convert.ToUInt16( innerList[163].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.CS = System.Convert.ToUInt16( innerList[164].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.CA = System.Convert.ToUInt16( innerList[165].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PS = System.Convert.ToUInt16( innerList[166].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PA = System.Convert.ToUInt16( innerList[167].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.DG = System.Convert.ToUInt16( innerList[168].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.TR = System.Convert.ToUInt16( innerList[169].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.A = System.Convert.ToUInt16( innerList[170].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PTS = System.Convert.ToUInt16( innerList[171].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LJA = System.Convert.ToUInt16( innerList[172].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LJD = System.Convert.ToUInt16( innerList[173].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LTA = System.Convert.ToUInt16( innerList[174].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LTD = System.Convert.ToUInt16( innerList[175].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LCA = System.Convert.ToUInt16( innerList[176].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LCD = System.Convert.ToUInt16( innerList[177].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LHA = System.Convert.ToUInt16( innerList[178].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LHD = System.Convert.ToUInt16( innerList[179].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LTO = System.Convert.ToUInt16( innerList[180].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.LT = System.Convert.ToUInt16( innerList[181].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.NS = System.Convert.ToUInt16( innerList[182].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.SPA = System.Convert.ToUInt16( innerList[183].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.SPD = System.Convert.ToUInt16( innerList[184].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsAllSeasons.PR = System.Convert.ToSingle( innerList[185].ToString() );
                // International group, 84 places after the current-season fields.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.P = System.Convert.ToUInt16( innerList[186].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.MIN = System.Convert.ToUInt16( innerList[187].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.CR = System.Convert.ToUInt16( innerList[188].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.RM = System.Convert.ToInt32( innerList[189].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.DB = System.Convert.ToUInt16( innerList[190].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.T = System.Convert.ToUInt16( innerList[191].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.TM = System.Convert.ToUInt16( innerList[192].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.TA = System.Convert.ToUInt16( innerList[193].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PO = System.Convert.ToUInt16( innerList[194].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PT = System.Convert.ToUInt16( innerList[195].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.IT = System.Convert.ToUInt16( innerList[196].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.FP = System.Convert.ToUInt16( innerList[197].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.O = System.Convert.ToUInt16( innerList[198].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.RJ = System.Convert.ToUInt16( innerList[199].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.RJQ = System.Convert.ToUInt16( innerList[200].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.TF = System.Convert.ToUInt16( innerList[201].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.TC = System.Convert.ToUInt16( innerList[202].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PF = System.Convert.ToUInt16( innerList[203].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PC = System.Convert.ToUInt16( innerList[204].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.HE = System.Convert.ToUInt16( innerList[205].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.CS = System.Convert.ToUInt16( innerList[206].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.CA = System.Convert.ToUInt16( innerList[207].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PS = System.Convert.ToUInt16( innerList[208].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PA = System.Convert.ToUInt16( innerList[209].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.DG = System.Convert.ToUInt16( innerList[210].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.TR = System.Convert.ToUInt16( innerList[211].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.A = System.Convert.ToUInt16( innerList[212].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PTS = System.Convert.ToUInt16( innerList[213].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LJA = System.Convert.ToUInt16( innerList[214].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LJD = System.Convert.ToUInt16( innerList[215].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LTA = System.Convert.ToUInt16( innerList[216].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LTD = System.Convert.ToUInt16( innerList[217].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LCA = System.Convert.ToUInt16( innerList[218].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LCD = System.Convert.ToUInt16( innerList[219].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LHA = System.Convert.ToUInt16( innerList[220].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LHD = System.Convert.ToUInt16( innerList[221].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LTO = System.Convert.ToUInt16( innerList[222].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.LT = System.Convert.ToUInt16( innerList[223].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.NS = System.Convert.ToUInt16( innerList[224].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.SPA = System.Convert.ToUInt16( innerList[225].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.SPD = System.Convert.ToUInt16( innerList[226].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsInternational.PR = System.Convert.ToSingle( innerList[227].ToString() );
                // Single-game highs, 126 places after the current-season fields.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.P = System.Convert.ToUInt16( innerList[228].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.MIN = System.Convert.ToUInt16( innerList[229].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.CR = System.Convert.ToUInt16( innerList[230].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.RM = System.Convert.ToInt32( innerList[231].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.DB = System.Convert.ToUInt16( innerList[232].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.T = System.Convert.ToUInt16( innerList[233].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.TM = System.Convert.ToUInt16( innerList[234].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.TA = System.Convert.ToUInt16( innerList[235].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PO = System.Convert.ToUInt16( innerList[236].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PT = System.Convert.ToUInt16( innerList[237].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.IT = System.Convert.ToUInt16( innerList[238].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.FP = System.Convert.ToUInt16( innerList[239].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.O = System.Convert.ToUInt16( innerList[240].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.RJ = System.Convert.ToUInt16( innerList[241].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.RJQ = System.Convert.ToUInt16( innerList[242].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.TF = System.Convert.ToUInt16( innerList[243].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.TC = System.Convert.ToUInt16( innerList[244].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PF = System.Convert.ToUInt16( innerList[245].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PC = System.Convert.ToUInt16( innerList[246].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.HE = System.Convert.ToUInt16( innerList[247].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.CS = System.Convert.ToUInt16( innerList[248].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.CA = System.Convert.ToUInt16( innerList[249].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PS = System.Convert.ToUInt16( innerList[250].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PA = System.Convert.ToUInt16( innerList[251].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.DG = System.Convert.ToUInt16( innerList[252].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.TR = System.Convert.ToUInt16( innerList[253].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.A = System.Convert.ToUInt16( innerList[254].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PTS = System.Convert.ToUInt16( innerList[255].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LJA = System.Convert.ToUInt16( innerList[256].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LJD = System.Convert.ToUInt16( innerList[257].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LTA = System.Convert.ToUInt16( innerList[258].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LTD = System.Convert.ToUInt16( innerList[259].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LCA = System.Convert.ToUInt16( innerList[260].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LCD = System.Convert.ToUInt16( innerList[261].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LHA = System.Convert.ToUInt16( innerList[262].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LHD = System.Convert.ToUInt16( innerList[263].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LTO = System.Convert.ToUInt16( innerList[264].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.LT = System.Convert.ToUInt16( innerList[265].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.NS = System.Convert.ToUInt16( innerList[266].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.SPA = System.Convert.ToUInt16( innerList[267].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.SPD = System.Convert.ToUInt16( innerList[268].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].statsSingleGameHigh.PR = System.Convert.ToSingle( innerList[269].ToString() );
                // Positions 270 to 273 are the training fractions and the injury state. The injury
                // state already includes this call's injury updates, because that batch was
                // committed before this query ran.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].uniqueTrainingFracPhysAtt = System.Convert.ToSingle( innerList[270].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].uniqueTrainingFracSkills = System.Convert.ToSingle( innerList[271].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].injurytype = System.Convert.ToInt32( innerList[272].ToString() );
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].injuryweeksremaining = System.Convert.ToSingle( innerList[273].ToString() );
                // The two scratch arrays start every load as five zeros, so nothing carries over
                // from a previous team in the shared slot.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].tempintarray1 = new int[5];
                for ( int k = 0; k < ui.popupPlayerTable[popupPlayerTableIndex].players[j].tempintarray1.Length; k++ )
                {
                  ui.popupPlayerTable[popupPlayerTableIndex].players[j].tempintarray1[k] = 0;
                }
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].tempintarray2 = new int[5];
                for ( int k = 0; k < ui.popupPlayerTable[popupPlayerTableIndex].players[j].tempintarray2.Length; k++ )
                {
                  ui.popupPlayerTable[popupPlayerTableIndex].players[j].tempintarray2[k] = 0;
                }     
                // City and name default to empty strings. They stay empty for a leagueTeamID of 0
                // or less, or when the teams lookup finds no row.
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueteamcity = string.Empty;
                ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueteamname = string.Empty;
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueTeamID > 0 )
                {                 
                  // One extra query is made per player. Every player here has the team's own id,
                  // so a 30-man squad makes 30 identical lookups for the same city and name.
                  string query2 =  "SELECT teamcity, teamname FROM teams WHERE teamid = " + ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueTeamID.ToString() + ";";
                  System.Collections.ArrayList innerList2 = new System.Collections.ArrayList();
                  innerList2 = ui.db.BasicQueryReturnArrayList(query2);
                  if ( innerList2.Count > 0 )
                  {
                    System.Collections.ArrayList innerList3 = new System.Collections.ArrayList();
                    innerList3 = (System.Collections.ArrayList)innerList2[0];
                    ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueteamcity = innerList3[0].ToString();
                    ui.popupPlayerTable[popupPlayerTableIndex].players[j].leagueteamname = innerList3[1].ToString();
                  }
                }
              }//end for
              // isUserTeam compares with the userTeamID argument. It chooses the setting path
              // below and is also passed to carryOutTraining.
              bool isUserTeam = false;
              if ( dataRow[i].intdata[0] == userTeamID )
              {
                isUserTeam = true;
              }
              // Setting selection is skipped only for the user team while ui.autoManageUserTeam is
              // false, so the user's own training choices stay as loaded. AI teams and an
              // auto-managed user team get settings chosen by the three set calls.
              bool doTrainingFacilityAccountingCalculations = true;
              if ( isUserTeam && ui.autoManageUserTeam == false )
              {
                doTrainingFacilityAccountingCalculations = false;
              }
              if ( doTrainingFacilityAccountingCalculations )
              {
                // Call order is general settings first, then weight, then focus, each working on
                // the whole squad by ref. setFocusTraining gets the balance and financialtarget by
                // value. It may change the team's focustrainbalancethresh and maxfocustrainers
                // through its ref arguments, and the save step writes those back.
                setGeneralTraining( ref ui.popupPlayerTable[popupPlayerTableIndex], 1 ); 
                setWeightTraining( ref ui.popupPlayerTable[popupPlayerTableIndex] );                            
                setFocusTraining( ref ui.popupPlayerTable[popupPlayerTableIndex], dataRow[i].floatdata[1], ref dataRow[i].floatdata[0], ref dataRow[i].intdata[3], dataRow[i].floatdata[2] );
              }
              // Training runs for every team that reaches this point, including the user team,
              // whether or not settings were chosen above. It gets one unit of time, the training,
              // gym and nutrition levels, the balance, the team id, the user flag and two fixed
              // flags.
              carryOutTraining( ref ui.popupPlayerTable[popupPlayerTableIndex], 1.0f, dataRow[i].intdata[1], dataRow[i].intdata[2], dataRow[i].intdata[4], dataRow[i].floatdata[1], dataRow[i].intdata[0], isUserTeam, true, false );
              // OVR and EMV values are recomputed after training, so the values saved below match
              // the changed attributes.
              setPlayerOVRsAndEMV( ref ui.popupPlayerTable[popupPlayerTableIndex] );//adjust the OVRs and EMVs from the training 
              //and save updated attributes
              var sb = new System.Text.StringBuilder();       
              // Second batch: one teams UPDATE plus one players UPDATE per squad member, all in
              // one transaction sent in a single call.
              sb.Append("BEGIN TRANSACTION;");
              // Writes back the focus threshold and max focus trainers. For a user team that is
              // not auto-managed, setFocusTraining did not run, so the values written are the ones
              // loaded.
              sb.Append("UPDATE teams ");
              sb.Append("SET ");
              sb.Append("focustrainbalancethresh = ");
              sb.Append(dataRow[i].floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture));
              sb.Append(", ");
              sb.Append("maxfocustrainers = ");
              sb.Append(dataRow[i].intdata[3]);
              sb.Append(" ");
              sb.Append("WHERE teamid = ");
              sb.Append(dataRow[i].intdata[0]);
              sb.Append(";");
              // Each player UPDATE writes only some columns. weight, bodyfat, ratings, training
              // settings and the previous-gain fields are always written. Of the trainable
              // attributes, only the one matching physicaltrainingsetting and the one matching
              // skilltrainingsetting are saved; other attribute values held in memory are not.
              for ( int j = 0; j < ui.popupPlayerTable[popupPlayerTableIndex].numPlayers; j++ )
              {      
                sb.Append("UPDATE players ");
                sb.Append("SET ");
                sb.Append("weight = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.weight.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");  
                // Physical codes handled here are 1 speed, 2 acceleration, 5 fitness, 7 agility,
                // 11 strength and 23 injury. Any other physicaltrainingsetting value adds no
                // physical attribute column.
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting == 1 )
                {
                  // Every fragment ends in a comma and space because another column always
                  // follows. The list closes with skillpreviousgainSetting and a space, so the SET
                  // list stays valid for any combination of settings.
                  sb.Append("speed = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.speed.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting == 2 )
                {
                  sb.Append("acceleration = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.acceleration.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                                
                // Skill codes handled are 3 awareness, 4 discipline, 6 tackling, 8 elusiveness, 9
                // fend, 10 breaktackle, 12 to 22 handling through finesse, 24 offloads and 26
                // leadership.
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 3 )
                {
                  sb.Append("awareness = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.awareness.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 4 )
                {
                  sb.Append("discipline = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.discipline.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                // Example: physicaltrainingsetting 5 and skilltrainingsetting 6 give SET weight,
                // fitness, tackling, bodyfat, ovr and the remaining fixed columns. Speed,
                // acceleration and the other attributes stay as stored.
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting == 5 )
                {
                  sb.Append("fitness = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.fitness.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }                 
                                
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 6 )
                {
                  sb.Append("tackling = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.tackling.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting == 7 )
                {
                  sb.Append("agility = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.agility.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 8 )
                {
                  sb.Append("elusiveness = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.elusiveness.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                                
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 9 )
                {
                  sb.Append("fend = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.fend.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 10 )
                {
                  sb.Append("breaktackle = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.breaktackle.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting == 11 )
                {
                  sb.Append("strength = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.strength.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }                 
                                
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 12 )
                {
                  sb.Append("handling = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.handling.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 13 )
                {
                  sb.Append("highball = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.highball.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 14 )
                {
                  sb.Append("lineoutjumping = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.lineoutjumping.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 15 )
                {
                  sb.Append("lineoutthrow = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.lineoutthrow.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                                
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 16 )
                {
                  sb.Append("rucking = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.rucking.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 17 )
                {
                  sb.Append("scrummaging = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.scrummaging.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 18 )
                {
                  sb.Append("form = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.form.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 19 )
                {
                  sb.Append("passing = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.passing.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                                
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 20 )
                {
                  sb.Append("kicking = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.kicking.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 21 )
                {
                  sb.Append("goalkicking = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.goalkicking.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 22 )
                {
                  sb.Append("finesse = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.finesse.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                                                
                // Code 23 is the only physical code among the high skill codes; it saves the
                // injury attribute.
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting == 23 )
                {
                  sb.Append("injury = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.injury.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 24 )
                {
                  sb.Append("offloads = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.offloads.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                 
                // bodyfat is written for every player whatever the settings, and no skill code 25
                // is handled.
                sb.Append("bodyfat = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.bodyfat.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                
                if ( ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting == 26 )
                {
                  sb.Append("leadership = ");
                  sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].attributes.leadership.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sb.Append(", ");
                }
                                                
                // ovr and emv come from setPlayerOVRsAndEMV just above.
                sb.Append("ovr = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].ovr.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("emv = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].emv.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");

                // The settings are saved back so that choices made by the set calls carry over to
                // the next pass.
                sb.Append("physicaltrainingsetting = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicaltrainingsetting);
                sb.Append(", ");
                sb.Append("skilltrainingsetting = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].skilltrainingsetting);
                sb.Append(", ");
                sb.Append("focustrainingsetting = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].focustrainingsetting);
                sb.Append(", ");
                sb.Append("weighttrainingsetting = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].weighttrainingsetting);
                sb.Append(", ");

                // The eight role ratings are written as they stand in memory after training and
                // the recalculation.
                sb.Append("spaceAttackOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].spaceAttackOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("powerAttackOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].powerAttackOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("defenseOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].defenseOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("playmakerOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].playmakerOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("superbootOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].superbootOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("ruckOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].ruckOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("scrumOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].scrumOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("lineoutOVR = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].lineoutOVR.ToString(System.Globalization.CultureInfo.InvariantCulture));  
                sb.Append(", ");
                                
                // These four fields are not filled by the loader above. The values written come
                // from the training calls, or are the defaults of the newly allocated player
                // array.
                sb.Append("physicalpreviousgain = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicalpreviousgain.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("physicalpreviousgainSetting = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].physicalpreviousgainSetting);
                sb.Append(", ");
                sb.Append("skillpreviousgain = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].skillpreviousgain.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append("skillpreviousgainSetting = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].skillpreviousgainSetting);
                sb.Append(" ");
                                
                // The player id selects the row, so each UPDATE changes one player.
                sb.Append("WHERE playerid = ");
                sb.Append(ui.popupPlayerTable[popupPlayerTableIndex].players[j].ID);
                sb.Append(";");                
              }//end for each player name
              // The batch is written through a new dbAccess on the same GameDB path, opened and
              // closed in the same way as in the injury part.
              sb.Append("COMMIT;");
              dbAccess dbScript = new dbAccess();
              dbScript.OpenDB("" + ui.currGamePath + "" + "" + "GameDB");
              dbScript.BasicQueryNoReturn( sb.ToString() );
              dbScript.CloseDB();
              dbScript = null;
              System.GC.Collect();
            }
            // One frame yield per trained team, including teams with an empty squad. Skipped teams
            // cost no frame.
            yield return null;//give game engine a chance to function
          }//end if bypass team
        }//end for every single team
      }//end if numRows > 0
    }//end update training
    // ui.popupIteration is advanced only when the caller asks for it, and only after both parts
    // have finished.
    if ( incpopUpIterOnCompletion == true )
    {
      ui.popupIteration++;
    }
    // A final yield, so the coroutine ends on the frame after the counter step.
    yield return null;
  }//end del

}

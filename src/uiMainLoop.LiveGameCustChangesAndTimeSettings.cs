using System;
using System.Collections;
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour
{
	private IEnumerator COROUTINEpostInGameCustChangesToLiveGameDB( string generalqueryscript ){

		string phpScriptURL = string.Empty; // php-Skript-URL/primary DB url
		string[] selectColumns = new string[]{string.Empty}; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
		string selectString = string.Empty;
		bool generaliseQueryError = true;

		string query = "SELECT teamid, teamcity, teamname, flagstyle, flagfromfile, flagfile, flagPrimR, flagPrimG, flagPrimB, flagSecR, flagSecG, flagSecB, flagTertR, flagTertG, flagTertB, hi, hf FROM teams WHERE teamid = " + ui.userTeamID.ToString() + ";";
		ArrayList result = new ArrayList();
		result = ui.db.BasicQueryReturnArrayList( query );
		
		string teamid = string.Empty;
		string teamcity = string.Empty;
		string teamname = string.Empty;
		string flagstyle = string.Empty;
		string flagfromfile = string.Empty;
		string flagfile = string.Empty;
		
		string flagPrimR = string.Empty;
		string flagPrimG = string.Empty;
		string flagPrimB = string.Empty;
		
		string flagSecR = string.Empty;
		string flagSecG = string.Empty;
		string flagSecB = string.Empty;
		
		string flagTertR = string.Empty;
		string flagTertG = string.Empty;
		string flagTertB = string.Empty;
		
		string hi = string.Empty;
		string hf = string.Empty;
	
		if( result.Count > 0 ){
			for( int i = 0; i < result.Count; i++ ){
			
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)result[0];
				
				teamid = thisrow[0].ToString();
				teamcity = thisrow[1].ToString();
				teamname = thisrow[2].ToString();
				flagstyle = thisrow[3].ToString();
				flagfromfile = thisrow[4].ToString();
				flagfile = thisrow[5].ToString();
				
				flagPrimR = Convert.ToString(thisrow[6], System.Globalization.CultureInfo.InvariantCulture);
				flagPrimG = Convert.ToString(thisrow[7], System.Globalization.CultureInfo.InvariantCulture);
				flagPrimB = Convert.ToString(thisrow[8], System.Globalization.CultureInfo.InvariantCulture);
				
				flagSecR = Convert.ToString(thisrow[9], System.Globalization.CultureInfo.InvariantCulture);
				flagSecG = Convert.ToString(thisrow[10], System.Globalization.CultureInfo.InvariantCulture);
				flagSecB = Convert.ToString(thisrow[11], System.Globalization.CultureInfo.InvariantCulture);
				
				flagTertR = Convert.ToString(thisrow[12], System.Globalization.CultureInfo.InvariantCulture);
				flagTertG = Convert.ToString(thisrow[13], System.Globalization.CultureInfo.InvariantCulture);
				flagTertB = Convert.ToString(thisrow[14], System.Globalization.CultureInfo.InvariantCulture);
				
				hi = thisrow[15].ToString();
				hf = thisrow[16].ToString();
			}
		}

		System.GC.Collect();
		
		yield return null;

		bool tamper = false;
		string temphash = string.Empty;
		temphash = teamid != string.Empty ? calcTeamHash( Convert.ToInt32(teamid) ) : string.Empty;
		if( temphash != hi && temphash != hf ){
			tamper = true;
		}

		// send the query to server
		if( teamid != string.Empty && ! tamper ){

			phpScriptURL = generalqueryscript;
			
			WWWForm postForm = new WWWForm();
			
			selectColumns = new string[]{""}; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
			
			selectString = string.Empty;

			for( int a = 0; a < selectColumns.Length; a++ ){
				
				if( a == selectColumns.Length - 1 ){
					selectString += selectColumns[a];
				} else{
					selectString += selectColumns[a] + ",";
				}
			}
			
			query = "UPDATE teams SET teamid = " + teamid + ",teamcity = '" + escapeSqlString( teamcity ) + "',teamname = '" + escapeSqlString( teamname ) + "',flagstyle = " + flagstyle + ",flagfromfile = " + flagfromfile + ",flagfile = '" + escapeSqlString( flagfile ) + "',flagPrimR = " + flagPrimR + ",flagPrimG = " + flagPrimG + ",flagPrimB = " + flagPrimB + ",flagSecR = " + flagSecR + ",flagSecG = " + flagSecG + ",flagSecB = " + flagSecB + ",flagTertR = " + flagTertR + ",flagTertG = " + flagTertG + ",flagTertB = " + flagTertB + " WHERE teamid = " + teamid + ";";
			UnityEngine.Debug.Log(query);

			postForm.AddField("query",query );
			postForm.AddField("saltedhashedquery",Md5Sum( query + _LIVE_GAME_SALT ) );
			postForm.AddField("selectcolumns",selectString );
			
			WWW getresults = new WWW( phpScriptURL,postForm );
			
			yield return getresults;
			ArrayList liveResult = new ArrayList();
			if( getresults.error != null ){ 
				
				UnityEngine.Debug.Log( getresults.text );
				generaliseQueryError = true;
				
			}else{
				
				UnityEngine.Debug.Log( "returntext.." + getresults.text );
				string returnedstring = getresults.text;
				
				if( returnedstring.Contains(";;;") ){
					
					string[] stringSeparators = new string[] { ";;;" };
					string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
					
					int totRows = 1;
					int totalPiecesOfData = 0;
					for( int a = 0; a < split.Length; a++ ){
						if( split[a] != "##totresults##" ){
							totalPiecesOfData ++;
						}else{
							totRows = Convert.ToInt32( split[a + 1] );
							a = split.Length + 1;
						}
					}
					
					int dataPiecesPerRow = 1;
					if( totRows > 0 ){
						dataPiecesPerRow = totalPiecesOfData / ( totRows );
					}
					UnityEngine.Debug.Log( "dataPiecesPerRow " + dataPiecesPerRow );
					
					int currRowIndex = 0;
					int dataAssignedThisRow = 0;
					ArrayList currRow = new ArrayList();
					for( int a = 0; a < split.Length; a++ ){
						
						if( a == 0 ){
							split[a] = split[a].Replace("\n","");
						}
						
						UnityEngine.Debug.Log( "x" + a + " " + split[a] );
						if( split[a] != "##totresults##" ){
							currRow.Add( split[a] );
							dataAssignedThisRow++;
							UnityEngine.Debug.Log( "y" + a );
							if( dataAssignedThisRow >= dataPiecesPerRow ){
								UnityEngine.Debug.Log( "z" + a );
								
								// we have got all the data for this column so clear for next column and 
								// save whole column to result set
								dataAssignedThisRow = 0;
								liveResult.Add( currRow );
								currRow = new ArrayList();
								currRowIndex++;
							}
						}else{
							// break out of the loop as we have reached the number of returned rows
							a = split.Length + 1;
						}
					}
				}
			}
		}

		query = "SELECT coachid, firstname, surname, country, age FROM coaches WHERE coachid = " + getCoachID( ui.userTeamID ).ToString() + ";";
		result = new ArrayList();
		result = ui.db.BasicQueryReturnArrayList( query );
		
		string coachid = string.Empty;
		string firstname = string.Empty;
		string surname = string.Empty;
		string country = string.Empty;
		string age = string.Empty;
	
		if( result.Count > 0 ){
			for( int i = 0; i < result.Count; i++ ){
			
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)result[0];
				
				coachid = thisrow[0].ToString();
				firstname = thisrow[1].ToString();
				surname = thisrow[2].ToString();
				country = thisrow[3].ToString();
				age = thisrow[4].ToString();
				
			}
		}

		System.GC.Collect();
		
		yield return null;


		// Coaches table updates
		// send the query to server
		if( coachid != string.Empty ){

			phpScriptURL = generalqueryscript;
			
			WWWForm postForm = new WWWForm();
			
			selectColumns = new string[]{""}; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
			selectString = string.Empty;

			for( int a = 0; a < selectColumns.Length; a++ ){
				
				if( a == selectColumns.Length - 1 ){
					selectString += selectColumns[a];
				} else{
					selectString += selectColumns[a] + ",";
				}
			}
			
			query = "UPDATE coaches SET firstname = '" + escapeSqlString( firstname ) + "', surname = '" + escapeSqlString( surname ) + "', country = '" + escapeSqlString( country ) + "', age = " + age + " WHERE coachid = " + coachid + ";";
			UnityEngine.Debug.Log( query );

			postForm.AddField("query",query );
			postForm.AddField("saltedhashedquery",Md5Sum( query  + _LIVE_GAME_SALT ) );
			postForm.AddField("selectcolumns",selectString );
			
			WWW getresults = new WWW( phpScriptURL,postForm );
			
			yield return getresults;
			ArrayList liveResult = new ArrayList();
			if( getresults.error != null ){ 
				
				UnityEngine.Debug.Log( getresults.text );
				generaliseQueryError = true;
				
			}else{
				
				UnityEngine.Debug.Log( "returntext.." + getresults.text );
				string returnedstring = getresults.text;
				
				if( returnedstring.Contains(";;;") ){
					
					string[] stringSeparators = new string[] { ";;;" };
					string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
					
					int totRows = 1;
					int totalPiecesOfData = 0;
					for( int a = 0; a < split.Length; a++ ){
						if( split[a] != "##totresults##" ){
							totalPiecesOfData ++;
						}else{
							totRows = Convert.ToInt32( split[a + 1] );
							a = split.Length + 1;
						}
					}
					
					int dataPiecesPerRow = 1;
					if( totRows > 0 ){
						dataPiecesPerRow = totalPiecesOfData / ( totRows );
					}
					UnityEngine.Debug.Log( "dataPiecesPerRow " + dataPiecesPerRow );
					
					int currRowIndex = 0;
					int dataAssignedThisRow = 0;
					ArrayList currRow = new ArrayList();
					for( int a = 0; a < split.Length; a++ ){
						
						if( a == 0 ){
							split[a] = split[a].Replace("\n","");
						}
						
						UnityEngine.Debug.Log( "x" + a + " " + split[a] );
						if( split[a] != "##totresults##" ){
							currRow.Add( split[a] );
							dataAssignedThisRow++;
							UnityEngine.Debug.Log( "y" + a );
							if( dataAssignedThisRow >= dataPiecesPerRow ){
								UnityEngine.Debug.Log( "z" + a );
								
								// we have got all the data for this column so clear for next column and 
								// save whole column to result set
								dataAssignedThisRow = 0;
								liveResult.Add( currRow );
								currRow = new ArrayList();
								currRowIndex++;
							}
						}else{
							// break out of the loop as we have reached the number of returned rows
							a = split.Length + 1;
						}
					}
				}
			}
		}
	}
	private IEnumerator COROUTINEgetTimeSettingsFromLiveDB( int gameid, int seasonnum, int roundnum, string generalqueryscript, string secondssinceepochscript ){

		bool generalQueryError = false;
		int numGenQueryAttempts = 3; // how many attempts should be made if error on postback, regardless of whether it could be data error or connection/timeout/etc error

		string phpScriptURL = string.Empty; // php-Skript-URL/primary DB url
		
		bool secondsSinceEpochQueryError = false;
		double secondsSinceEpoch = 0;
		phpScriptURL = secondssinceepochscript;
		WWWForm postForm = new WWWForm();
		
		postForm.AddField("nothing","0" );
		WWW getresults = new WWW( phpScriptURL,postForm );
		
		yield return getresults;
		
		
		if( getresults.error != null ){
			
			UnityEngine.Debug.Log( getresults.text );
			secondsSinceEpochQueryError = true;
			
		}else{
			
			string returnedstring = getresults.text;
			returnedstring = returnedstring.Replace("\n","");
			secondsSinceEpoch = Convert.ToDouble( returnedstring );
		}


		// get the squad strategy sampling, games available and rollover times from the Live Game DB
		for( int x = 0; x < numGenQueryAttempts; x++ ){
		
			generalQueryError = false; // Setting this to true will force a remote DB query retry

			phpScriptURL = generalqueryscript;
			
			postForm = new WWWForm();
			
			string[] selectColumns = new string[]{ "squadstratsampleminute", "gamesavailableminute", "rolloverminutestart", "rolloverminuteend" }; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
			string selectString = string.Empty;
			for( int a = 0; a < selectColumns.Length; a++ ){
				
				if( a == selectColumns.Length - 1 ){
					selectString += selectColumns[a];
				} else{
					selectString += selectColumns[a] + ",";
				}
			}
			
			string query = "SELECT " + selectString + " FROM timesettings WHERE gameid = " + gameid.ToString() + " AND seasonnum = " + seasonnum.ToString() + " AND roundnum = " + roundnum.ToString() + ";"; // for select 
			
			postForm.AddField("query",query );
			postForm.AddField("saltedhashedquery",Md5Sum( query + _LIVE_GAME_SALT ) );
			postForm.AddField("selectcolumns",selectString );
			
			getresults = new WWW( phpScriptURL,postForm );
			
			yield return getresults;
			UnityEngine.Debug.Log( getresults.text );
			ArrayList liveResult = new ArrayList();
			if( getresults.error != null ){ 
				
				generalQueryError = true; // retry query until it succeeds up to numGenQueryAttempts
				
			}else{
				
				string returnedstring = getresults.text;
				
				if( returnedstring.Contains(";;;") ){
					
					string[] stringSeparators = new string[] { ";;;" };
					string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
					
					int totRows = 1;
					int totalPiecesOfData = 0;
					for( int a = 0; a < split.Length; a++ ){
						if( split[a] != "##totresults##" ){
							totalPiecesOfData ++;
						}else{
							totRows = Convert.ToInt32( split[a + 1] );
							a = split.Length + 1;
						}
					}
					
					int dataPiecesPerRow = 1;
					if( totRows > 0 ){
						dataPiecesPerRow = totalPiecesOfData / ( totRows );
					}
					
					int currRowIndex = 0;
					int dataAssignedThisRow = 0;
					ArrayList currRow = new ArrayList();
					for( int a = 0; a < split.Length; a++ ){
						
						if( a == 0 ){
							split[a] = split[a].Replace("\n","");
						}
						
						if( split[a] != "##totresults##" ){
							currRow.Add( split[a] );
							dataAssignedThisRow++;
							if( dataAssignedThisRow >= dataPiecesPerRow ){
								
								// we have got all the data for this column so clear for next column and 
								// save whole column to result set
								dataAssignedThisRow = 0;
								liveResult.Add( currRow );
								currRow = new ArrayList();
								currRowIndex++;
							}
						}else{
							// break out of the loop as we have reached the number of returned rows
							a = split.Length + 1;
						}
					}
				}
			}
			
			if( ! generalQueryError ){
				if( liveResult.Count > 0 ){
					for( int i = 0; i < liveResult.Count; i++ ){
						
						ArrayList thisrow = new ArrayList();
						thisrow = (ArrayList)liveResult[i];
						
						ui.minutesToSquadStratSampling = Convert.ToSingle( thisrow[0].ToString() ) - Convert.ToSingle( secondsSinceEpoch / 60 );
						ui.minutesToGamesAvailable = Convert.ToSingle( thisrow[1].ToString() ) - Convert.ToSingle( secondsSinceEpoch / 60 );
						
						ui.minutesToRollover = Convert.ToSingle( thisrow[2].ToString() ) - Convert.ToSingle( secondsSinceEpoch / 60 );
						ui.minutesLengthRollover = Convert.ToSingle( thisrow[3].ToString() ) - Convert.ToSingle( thisrow[2].ToString() );
					}
				}

				// break out of the loop
				break;
			}
		}




		// get the franchise licence expiry and wagering balance from the Live Game DB
		if( ! secondsSinceEpochQueryError && ! generalQueryError ){
			for( int x = 0; x < numGenQueryAttempts; x++ ){
			
				generalQueryError = false; // Setting this to true will force a remote DB query retry

				phpScriptURL = generalqueryscript;
				
				postForm = new WWWForm();
				
				string[] selectColumns = new string[]{ "minutepaidupto", "wageringbalance" }; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
				string selectString = string.Empty;
				for( int a = 0; a < selectColumns.Length; a++ ){
					
					if( a == selectColumns.Length - 1 ){
						selectString += selectColumns[a];
					} else{
						selectString += selectColumns[a] + ",";
					}
				}
				
				string query = "SELECT " + selectString + " FROM coaches WHERE coachid = " + ui.userCoachID.ToString() + ";"; // for select 
				
				postForm.AddField("query",query );
				postForm.AddField("saltedhashedquery",Md5Sum( query + _LIVE_GAME_SALT ) );
				postForm.AddField("selectcolumns",selectString );
				
				getresults = new WWW( phpScriptURL,postForm );
				
				yield return getresults;
				UnityEngine.Debug.Log( getresults.text );
				ArrayList liveResult = new ArrayList();
				if( getresults.error != null ){ 
					
					generalQueryError = true; // retry query until it succeeds up to numGenQueryAttempts
					
				}else{
					
					string returnedstring = getresults.text;
					
					if( returnedstring.Contains(";;;") ){
						
						string[] stringSeparators = new string[] { ";;;" };
						string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
						
						int totRows = 1;
						int totalPiecesOfData = 0;
						for( int a = 0; a < split.Length; a++ ){
							if( split[a] != "##totresults##" ){
								totalPiecesOfData ++;
							}else{
								totRows = Convert.ToInt32( split[a + 1] );
								a = split.Length + 1;
							}
						}
						
						int dataPiecesPerRow = 1;
						if( totRows > 0 ){
							dataPiecesPerRow = totalPiecesOfData / ( totRows );
						}
						
						int currRowIndex = 0;
						int dataAssignedThisRow = 0;
						ArrayList currRow = new ArrayList();
						for( int a = 0; a < split.Length; a++ ){
							
							if( a == 0 ){
								split[a] = split[a].Replace("\n","");
							}
							
							if( split[a] != "##totresults##" ){
								currRow.Add( split[a] );
								dataAssignedThisRow++;
								if( dataAssignedThisRow >= dataPiecesPerRow ){
									
									// we have got all the data for this column so clear for next column and 
									// save whole column to result set
									dataAssignedThisRow = 0;
									liveResult.Add( currRow );
									currRow = new ArrayList();
									currRowIndex++;
								}
							}else{
								// break out of the loop as we have reached the number of returned rows
								a = split.Length + 1;
							}
						}
					}
				}
				
				if( ! generalQueryError ){
					if( liveResult.Count > 0 ){
						for( int i = 0; i < liveResult.Count; i++ ){
							
							ArrayList thisrow = new ArrayList();
							thisrow = (ArrayList)liveResult[i];
							
							ui.minutesToFranchiseLicenseExpiry = Convert.ToSingle( thisrow[0].ToString() ) - Convert.ToSingle( secondsSinceEpoch / 60 );
							ui.wageringbalance = Convert.ToSingle( thisrow[1].ToString() );
							
						}
					}

					// break out of the loop
					break;
				}
			}
		}


		// get the total donations over the last 30 days
		if( ! secondsSinceEpochQueryError && ! generalQueryError ){
			for( int x = 0; x < numGenQueryAttempts; x++ ){
			
				generalQueryError = false; // Setting this to true will force a remote DB query retry
				
				phpScriptURL = generalqueryscript;
				
				postForm = new WWWForm();
				
				string[] selectColumns = new string[]{ "lastdonationminute" }; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
				string selectString = string.Empty;
				for( int a = 0; a < selectColumns.Length; a++ ){
					
					if( a == selectColumns.Length - 1 ){
						selectString += selectColumns[a];
					} else{
						selectString += selectColumns[a] + ",";
					}
				}
				
				string query = "SELECT " + selectString + " FROM coaches WHERE lastdonationminute > " + ( secondsSinceEpoch / 60 - 44640 ).ToString("F0") + ";"; // for select all managers who donated to our find and came to the game in the last 30 days - 44640 = 31 days * 24 hours * 60 minutes
				
				postForm.AddField("query",query );
				postForm.AddField("saltedhashedquery",Md5Sum( query + _LIVE_GAME_SALT ) );
				postForm.AddField("selectcolumns",selectString );
				
				getresults = new WWW( phpScriptURL,postForm );
				
				yield return getresults;
				UnityEngine.Debug.Log( getresults.text );
				ArrayList liveResult = new ArrayList();
				if( getresults.error != null ){ 
					
					generalQueryError = true; // retry query until it succeeds up to numGenQueryAttempts
					
				}else{
					
					string returnedstring = getresults.text;
					
					if( returnedstring.Contains(";;;") ){
						
						string[] stringSeparators = new string[] { ";;;" };
						string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
						
						int totRows = 1;
						int totalPiecesOfData = 0;
						for( int a = 0; a < split.Length; a++ ){
							if( split[a] != "##totresults##" ){
								totalPiecesOfData ++;
							}else{
								totRows = Convert.ToInt32( split[a + 1] );
								a = split.Length + 1;
							}
						}
						
						int dataPiecesPerRow = 1;
						if( totRows > 0 ){
							dataPiecesPerRow = totalPiecesOfData / ( totRows );
						}
						
						int currRowIndex = 0;
						int dataAssignedThisRow = 0;
						ArrayList currRow = new ArrayList();
						for( int a = 0; a < split.Length; a++ ){
							
							if( a == 0 ){
								split[a] = split[a].Replace("\n","");
							}
							
							if( split[a] != "##totresults##" ){
								currRow.Add( split[a] );
								dataAssignedThisRow++;
								if( dataAssignedThisRow >= dataPiecesPerRow ){
									
									// we have got all the data for this column so clear for next column and 
									// save whole column to result set
									dataAssignedThisRow = 0;
									liveResult.Add( currRow );
									currRow = new ArrayList();
									currRowIndex++;
								}
							}else{
								// break out of the loop as we have reached the number of returned rows
								a = split.Length + 1;
							}
						}
					}
				}
				
				if( ! generalQueryError ){
					if( liveResult.Count > 0 ){
						ui.totDonationsLast30Days = liveResult.Count; // the length of liveResult will ber the total number of managers who donated to your find and came to a game in the last 30 days
					} else{
						ui.totDonationsLast30Days = 0;
					}

					// break out of the loop
					break;
				}
			}
		}
		
		

		// get whether this manager has donated or not
		if( ! secondsSinceEpochQueryError && ! generalQueryError ){
			for( int x = 0; x < numGenQueryAttempts; x++ ){
			
				generalQueryError = false; // Setting this to true will force a remote DB query retry
				
				phpScriptURL = generalqueryscript;
				
				postForm = new WWWForm();
				
				string[] selectColumns = new string[]{ "lastdonationminute" }; // columns to be selected out of database and hydrated into object - items may be populated from stats and dyn data
				string selectString = string.Empty;
				for( int a = 0; a < selectColumns.Length; a++ ){
					
					if( a == selectColumns.Length - 1 ){
						selectString += selectColumns[a];
					} else{
						selectString += selectColumns[a] + ",";
					}
				}
				
				string query = "SELECT " + selectString + " FROM coaches WHERE lastdonationminute > 0 AND coachid = " + ui.userCoachID.ToString() + ";"; // for select this managers last donation date
				
				postForm.AddField("query",query );
				postForm.AddField("saltedhashedquery",Md5Sum( query + _LIVE_GAME_SALT ) );
				postForm.AddField("selectcolumns",selectString );
				
				getresults = new WWW( phpScriptURL,postForm );
				
				yield return getresults;
				UnityEngine.Debug.Log( getresults.text );
				ArrayList liveResult = new ArrayList();
				if( getresults.error != null ){ 
					
					generalQueryError = true; // retry query until it succeeds up to numGenQueryAttempts
					
				}else{
					
					string returnedstring = getresults.text;
					
					if( returnedstring.Contains(";;;") ){
						
						string[] stringSeparators = new string[] { ";;;" };
						string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
						
						int totRows = 1;
						int totalPiecesOfData = 0;
						for( int a = 0; a < split.Length; a++ ){
							if( split[a] != "##totresults##" ){
								totalPiecesOfData ++;
							}else{
								totRows = Convert.ToInt32( split[a + 1] );
								a = split.Length + 1;
							}
						}
						
						int dataPiecesPerRow = 1;
						if( totRows > 0 ){
							dataPiecesPerRow = totalPiecesOfData / ( totRows );
						}
						
						int currRowIndex = 0;
						int dataAssignedThisRow = 0;
						ArrayList currRow = new ArrayList();
						for( int a = 0; a < split.Length; a++ ){
							
							if( a == 0 ){
								split[a] = split[a].Replace("\n","");
							}
							
							if( split[a] != "##totresults##" ){
								currRow.Add( split[a] );
								dataAssignedThisRow++;
								if( dataAssignedThisRow >= dataPiecesPerRow ){
									
									// we have got all the data for this column so clear for next column and 
									// save whole column to result set
									dataAssignedThisRow = 0;
									liveResult.Add( currRow );
									currRow = new ArrayList();
									currRowIndex++;
								}
							}else{
								// break out of the loop as we have reached the number of returned rows
								a = split.Length + 1;
							}
						}
					}
				}
				
				if( ! generalQueryError ){
					if( liveResult.Count > 0 ){
						ui.loggedInManagerHasDonated = true;
					} else{
						ui.loggedInManagerHasDonated = false;
					}

					// break out of the loop
					break;
				}
			}
		}

		if( secondsSinceEpochQueryError || generalQueryError ){
			// retry in 5 seconds
			ui.updateGRMTimeSettingsTimer = 5.0f;
		} else {
			// mark this as being initialised so that future timesettings updates don't need to do a post back to server
			ui.GRMTimeSettingsInitialised = true;
		}
	}

	// escapes a text value for use inside a quoted SQL string literal
	private static string escapeSqlString( string value ){
		if( value == null ){
			return value;
		}
		return value.Replace("\\","\\\\").Replace("'","''");
	}
}

/*
 * Handles file-browser results, fetches and settles the signed-in coach's wagers, and fills the
 * team-name table. OpenFile decompresses a chosen gzip file into a fixed text file and loads scene
 * 1; the other selection handlers only build a message. Fade restarts FadeAlpha, which shows
 * UFBmessage and then fades and clears it. COROUTINEgetSubmittedWagers reads a script URL from the
 * local database and posts hashed SQL text to it, up to three attempts per request. It loads this
 * season's wagers into ui.submittedWagersTable, then settles pending ones (status -1) by marking
 * them 0 and deducting their total from the wagering balance, both remotely and locally.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using Ionic.Zip;
using Ionic.Zlib;
using System.Security.Cryptography;
using System.Globalization;

public partial class uiMainLoop : MonoBehaviour
{
#region FileBrowser Samples Code

    /// <summary>
    /// Writes the decompressed file to custdata/engine/output/game_loadedFromFileGame.txt,
    /// replacing any earlier copy because the output uses FileMode.Create.
    /// </summary>
    private void OpenFile( string pathToFile )
    {
        
        int pathNameLength = pathToFile.LastIndexOf(UFBpathChar);

        string pathToFile2 = pathToFile;

        // Starts the message fade before the work, but leaves UFBmessage unchanged, so whatever
        // message was already set is what fades.
        Fade();

        string loadedFromFileGameName="loadedFromFileGame";

        // The two parts join with a doubled slash, for example
        // ".../Data/..//custdata/engine/output/game_loadedFromFileGame"; ".txt" is added only when
        // the output stream is opened.
        string pathToPut = Application.dataPath + "/../";
        pathToPut = pathToPut + "/custdata/engine/output/game_" + loadedFromFileGameName;
        
        // decompress
        using (System.IO.FileStream inFile = new FileStream(pathToFile2, FileMode.Open, FileAccess.Read) )
        using (GZipStream compStream = new GZipStream(inFile, CompressionMode.Decompress))
            using ( FileStream output = new FileStream(pathToPut+".txt", System.IO.FileMode.Create, FileAccess.Write ) ) {
            {
                // Copies in 4096-byte chunks until Read returns 0 at the end of the decompressed
                // data; only the n bytes read are written, so a short final chunk adds no padding.
                byte[] buffer = new byte[4096];
                int n;

                while ((n = compStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    output.Write(buffer,0,n);
                }
            }
                
        }
        // These helper files are written after the using blocks have closed, so the decompressed
        // text file is complete on disk before scene 1 is loaded.
        createFileIDTextFileForLoadedFromFileGame(loadedFromFileGameName);
        createUIVolumeLevelTextFile();
        createUIDifficultyLevelTextFile();
        
        Application.LoadLevel(1);
        
    }
    
    private void OpenFiles( string[] pathsToFiles )
    {
        UFBmessage = "You selected these files:\n";
        for( int i = 0; i < pathsToFiles.Length; i++ )
        {
            // LastIndexOf returns -1 when the path has no UFBpathChar, so the whole string is
            // kept. Example: "C:/a/b.sav" with '/' gives index 4, and Substring(5, 10-4-1) gives
            // "b.sav".
            int pathNameLength = pathsToFiles[i].LastIndexOf(UFBpathChar);
            UFBmessage += pathsToFiles[i].Substring( pathNameLength+1, pathsToFiles[i].Length - pathNameLength - 1 ) + "\n";
        }
        
        Fade();
    }
    
    private void OpenFolder( string pathToFolder )
    {
        UFBmessage = "You selected folder: " + pathToFolder;
        
        Fade();
    }
    
    private void Fade()
    {
        // Stopping a FadeAlpha that is already running restarts the five-second hold, so quick
        // repeated selections don't run two fades on UFBalpha at once. Stop and start both use the
        // string name, which StopCoroutine(string) needs in order to find the coroutine.
        StopCoroutine( "FadeAlpha" );
        StartCoroutine( "FadeAlpha" );
    }
    
    private IEnumerator FadeAlpha()
    {
        UFBalpha = 1f;
        yield return new WaitForSeconds( 5f );
        UFBalpha = 1f;
        // After the five-second hold, alpha drops by deltaTime/4 each frame, reaching 0 in about
        // four seconds. Only then is the message cleared.
        while( UFBalpha > 0f )
        {
            yield return null;
            UFBalpha -= Time.deltaTime / 4f;
        }
        UFBmessage = string.Empty;
    }


#endregion

    /// <summary>
    /// Computes (2 - i - p) / p and raises it to at least minOfferPrice. A p of 0 or less is
    /// replaced by 0.01 to avoid dividing by zero. Example: p=0.5 and i=0.1 give 1.4/0.5 = 2.8.
    /// With p=0.95 and i=0.1 the result is 1.0, which a minOfferPrice of 1.05 lifts to 1.05.
    /// </summary>
    private float getPriceFromProbability(float p, float i, float minOfferPrice)
    {
        float price = 1f;
        float moddedProb = p;
        if (moddedProb <= 0f)
        {
            moddedProb = 0.01f;
        }
        price = (((2f - (i)) - moddedProb) / moddedProb);
        if (price < minOfferPrice)
        {
            price = minOfferPrice;
        }
        return price;
    }

	IEnumerator COROUTINEgetSubmittedWagers()
	{
		// Setting "processing" and zeroing numWagers means the table reads as empty until a
		// successful fetch fills it.
		ui.submittedWagersStatusString = "processing";
		ui.submittedWagersTable.numWagers = 0;

		bool generalQueryError = false;
		int numGenQueryAttempts = 3;

		string phpScriptURL = string.Empty;
		string generalqueryscript = string.Empty;

		string query = "SELECT generalqueryscript FROM franchisedetials;";
		ArrayList result = new ArrayList();
		result = ui.db.BasicQueryReturnArrayList(query);

		if (result.Count>0)
		{
			// Each row overwrites generalqueryscript, so the last row wins. With no rows the URL
			// stays empty.
			for(int i=0; i<result.Count; i++)
			{
				ArrayList thisrow = new ArrayList();
				thisrow = (ArrayList)result[i];

				generalqueryscript = thisrow[0].ToString();
			}
		}

		System.GC.Collect();
		// Yields one frame before the first network request.
		yield return null;

		// Up to three attempts; a successful attempt breaks out. A failed one collects garbage,
		// waits a frame and retries.
		for(int x=0; x<numGenQueryAttempts; x++)
		{
			generalQueryError = false;

			phpScriptURL = generalqueryscript;

			WWWForm postForm = new WWWForm();

			string[] selectColumns = new string[]{
				"coachid", "gameid", "matchid", "seasonnum", "roundnum", "wagerType", "wageredOnPlayerid", "wageredOnTeamid", "wageredOnAdditionalInt", "wagerOnAdditionalFloat", "wageredDollars", "wageredPriceOffered", "wagerStatus", "wagerDisplayString"
			};
			string selectString = string.Empty;
			// Joins the names with commas and no trailing comma. The parsing below reads fields by
			// position, so this order must match the indices 0 to 13 used when filling wagers.
			for(int i=0; i<selectColumns.Length; i++)
			{
				if (i == (selectColumns.Length-1)) selectString = selectString + selectColumns[i];
				else selectString = selectString + selectColumns[i] + ",";
			}

			query = "SELECT " + selectString + " FROM submittedwagers WHERE coachid = " + ui.userCoachID.ToString()
				+ " AND seasonnum = " + ui.currSeasonNum.ToString()
				+ " ORDER BY seasonnum DESC, roundnum DESC, wagerDisplayString;";
			postForm.AddField("query", query);
			// The hash covers the exact query text posted in the same form, so both must come from
			// the same string.
			postForm.AddField( "saltedhashedquery", Md5Sum(query+_LIVE_GAME_SALT) );
			postForm.AddField("selectcolumns", selectString );

			// Post the URL to the site and create a download object to get the result.
			var getresults = new WWW(phpScriptURL, postForm);
			// Yielding the WWW object suspends the coroutine until the request finishes.
			yield return getresults;

			ArrayList liveResult = new ArrayList();
			// Only a null error counts as success. A reply without ";;;" is still success but
			// yields no rows, so numWagers ends at 0.
			if (!(getresults.error != null))
			{
				string returnedstring = getresults.text;
				
				if (returnedstring.Contains(";;;"))
				{

				string[] stringSeparators = new string[] {";;;"};
				string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);

				// First pass: counts fields up to the "##totresults##" marker and reads the row
				// count from the token after it. Example: 28 fields, then the marker and "2", give
				// 14 fields per row. Without the marker totRows stays 1 and all fields form one
				// row. A count of 0 leaves 1 field per row.
				int totRows = 1;
				int totalPiecesOfData = 0;
				for (int i=0; i<split.Length; i++)
				{
					if (split[i]!="##totresults##")
					{
						totalPiecesOfData++;
					}
					else
					{
						totRows = Convert.ToInt32(split[i+1]);
						break;
					}
				}
				int dataPiecesPerRow = 1;
				if (totRows>0)
					dataPiecesPerRow = totalPiecesOfData/totRows;
				
				int currRowIndex = 0;
				int dataAssignedThisRow = 0;
				ArrayList currRow = new ArrayList();
				// Second pass: groups fields into rows of dataPiecesPerRow and stops at the
				// marker. A newline is stripped from the first field only. Fields left over after
				// the last full row are never added.
				for (int i=0; i<split.Length; i++)
				{
					if (i==0)
					{
						split[i] = split[i].Replace("\n", "");
					}
					if (split[i]!="##totresults##")
					{
						currRow.Add(split[i]);
						dataAssignedThisRow++;
						if (dataAssignedThisRow>=dataPiecesPerRow)
						{
							dataAssignedThisRow=0;
							liveResult.Add(currRow);
							
							currRow = new ArrayList();
							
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
				generalQueryError = true;
			}

			if (!generalQueryError)
			{
				// numWagers is set even when zero. The array is only reallocated for a positive
				// count, so loops bounded by numWagers ignore any older array.
				ui.submittedWagersTable.numWagers = liveResult.Count;
				
				if (liveResult.Count>0)
				{
					ui.submittedWagersTable.wagers = new wagerData[ui.submittedWagersTable.numWagers];
					for(int i=0; i<liveResult.Count; i++)
					{
						ArrayList thisrow = new ArrayList();
						thisrow = (ArrayList)liveResult[i];
						
						// Fields map by position to selectColumns. Integers use Convert.ToInt32
						// and floats are parsed with the invariant culture, so "2.5" works on any
						// locale. A field that isn't a number throws, which ends the coroutine
						// with the status still "processing".
						ui.submittedWagersTable.wagers[i].coachid = Convert.ToInt32(thisrow[0].ToString());
						ui.submittedWagersTable.wagers[i].gameid = Convert.ToInt32(thisrow[1].ToString());
						ui.submittedWagersTable.wagers[i].matchid = Convert.ToInt32(thisrow[2].ToString());
						ui.submittedWagersTable.wagers[i].seasonnum = Convert.ToInt32(thisrow[3].ToString());
						ui.submittedWagersTable.wagers[i].roundnum = Convert.ToInt32(thisrow[4].ToString());
						ui.submittedWagersTable.wagers[i].wagerType = thisrow[5].ToString();
						ui.submittedWagersTable.wagers[i].wageredOnPlayerid = Convert.ToInt32(thisrow[6].ToString());
						ui.submittedWagersTable.wagers[i].wageredOnTeamid = Convert.ToInt32(thisrow[7].ToString());
						ui.submittedWagersTable.wagers[i].wageredOnAdditionalInt = Convert.ToInt32(thisrow[8].ToString());
						ui.submittedWagersTable.wagers[i].wagerOnAdditionalFloat = float.Parse(thisrow[9].ToString(), CultureInfo.InvariantCulture);
						ui.submittedWagersTable.wagers[i].wageredDollars = float.Parse(thisrow[10].ToString(), CultureInfo.InvariantCulture);
						ui.submittedWagersTable.wagers[i].wageredPriceOffered = float.Parse(thisrow[11].ToString(), CultureInfo.InvariantCulture);
						ui.submittedWagersTable.wagers[i].wagerStatus = Convert.ToInt32(thisrow[12].ToString());
						ui.submittedWagersTable.wagers[i].wagerDisplayString = thisrow[13].ToString();
					}
				}
				
				break;
			}
			
			System.GC.Collect(); yield return null;
		}

		System.GC.Collect(); yield return null;
		if (!generalQueryError && (ui.submittedWagersTable.numWagers > 0))
		{
			// Totals the stakes still pending (status -1). Example: pending wagers of 10 and 5.5
			// give toPay 15.5.
			float toPay = 0;
			for(int i=0; i<ui.submittedWagersTable.numWagers; i++)
			{
				if (ui.submittedWagersTable.wagers[i].wagerStatus == -1)
					toPay = toPay + ui.submittedWagersTable.wagers[i].wageredDollars;
			}

			if (toPay>0)
			{
				// Settling runs only when something is owed. This loop and the next use the same
				// three-attempt retry as the fetch.
				for (int q=0; q<numGenQueryAttempts; q++)
				{
					generalQueryError = false;

					phpScriptURL = generalqueryscript;
					
					WWWForm postForm = new WWWForm();
					
					// A single empty column name gives an empty selectString, so selectcolumns is
					// posted empty for this UPDATE.
					string[] selectColumns = new string[]{
						""
					};
					string selectString = string.Empty;
					for(int i=0; i<selectColumns.Length; i++)
					{
						if (i == (selectColumns.Length-1)) selectString = selectString + selectColumns[i];
						else selectString = selectString + selectColumns[i] + ",";
					}
					
					// Limiting the update to wagerStatus = -1 touches only the pending rows that
					// were counted into toPay.
					query = "UPDATE submittedwagers SET wagerStatus = 0 WHERE wagerStatus = -1 AND coachid = " + ui.userCoachID.ToString() + " AND seasonnum = " + ui.currSeasonNum.ToString() + ";";
					postForm.AddField("query", query);
					postForm.AddField( "saltedhashedquery", Md5Sum(query+_LIVE_GAME_SALT) );
					postForm.AddField("selectcolumns", selectString );
					
					// Post the URL to the site and create a download object to get the result.
					var getresults = new WWW(phpScriptURL, postForm);
					yield return getresults;
					
					ArrayList liveResult = new ArrayList();
					if (!(getresults.error != null))
					{
						string returnedstring = getresults.text;
						
						if (returnedstring.Contains(";;;"))
						{
							
							string[] stringSeparators = new string[] {";;;"};
							string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
							
							int totRows = 1;
							int totalPiecesOfData = 0;
							for (int i=0; i<split.Length; i++)
							{
								if (split[i]!="##totresults##")
								{
									totalPiecesOfData++;
								}
								else
								{
									totRows = Convert.ToInt32(split[i+1]);
									break;
								}
							}
							int dataPiecesPerRow = 1;
							if (totRows>0)
								dataPiecesPerRow = totalPiecesOfData/totRows;
							
							int currRowIndex = 0;
							int dataAssignedThisRow = 0;
							ArrayList currRow = new ArrayList();
							for (int i=0; i<split.Length; i++)
							{
								if (i==0)
								{
									split[i] = split[i].Replace("\n", "");
								}
								if (split[i]!="##totresults##")
								{
									currRow.Add(split[i]);
									dataAssignedThisRow++;
									if (dataAssignedThisRow>=dataPiecesPerRow)
									{
										dataAssignedThisRow=0;
										liveResult.Add(currRow);
										
										currRow = new ArrayList();
										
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
						generalQueryError = true;
					}
					
					// On success the local table is updated to match, so a later total of status
					// -1 wagers here is 0.
					if (!generalQueryError)
					{
						
						for(int i=0; i<ui.submittedWagersTable.numWagers; i++)
						{
							if (ui.submittedWagersTable.wagers[i].wagerStatus == -1) ui.submittedWagersTable.wagers[i].wagerStatus = 0;
						}
						break;
					}
					
					System.GC.Collect(); yield return null;
				}

				// The balance is charged only after the status update succeeded, so the amount
				// deducted equals the wagers just moved from -1 to 0.
				if (!generalQueryError)
				{
					for (int q=0; q<numGenQueryAttempts; q++)
					{
						generalQueryError = false;
						
						phpScriptURL = generalqueryscript;
						
						WWWForm postForm = new WWWForm();
						
						string[] selectColumns = new string[]{
							""
						};
						string selectString = string.Empty;
						for(int i=0; i<selectColumns.Length; i++)
						{
							if (i == (selectColumns.Length-1)) selectString = selectString + selectColumns[i];
							else selectString = selectString + selectColumns[i] + ",";
						}
						
						// InvariantCulture keeps a '.' decimal separator, so 15.5 goes into the
						// SQL as "15.5" and not "15,5" on some locales. The subtraction is done
						// inside the UPDATE.
						query = "UPDATE coaches SET wageringbalance = wageringbalance - " + toPay.ToString(CultureInfo.InvariantCulture) + " WHERE coachid = " + ui.userCoachID.ToString() + ";";
						postForm.AddField("query", query);
						postForm.AddField( "saltedhashedquery", Md5Sum(query+_LIVE_GAME_SALT) );
						postForm.AddField("selectcolumns", selectString );
						
						// Post the URL to the site and create a download object to get the result.
						var getresults = new WWW(phpScriptURL, postForm);
						yield return getresults;
						
						ArrayList liveResult = new ArrayList();
						if (!(getresults.error != null))
						{
							string returnedstring = getresults.text;
							
							if (returnedstring.Contains(";;;"))
							{
								
								string[] stringSeparators = new string[] {";;;"};
								string[] split = returnedstring.Split(stringSeparators, StringSplitOptions.None);
								
								int totRows = 1;
								int totalPiecesOfData = 0;
								for (int i=0; i<split.Length; i++)
								{
									if (split[i]!="##totresults##")
									{
										totalPiecesOfData++;
									}
									else
									{
										totRows = Convert.ToInt32(split[i+1]);
										break;
									}
								}
								int dataPiecesPerRow = 1;
								if (totRows>0)
									dataPiecesPerRow = totalPiecesOfData/totRows;
								
								int currRowIndex = 0;
								int dataAssignedThisRow = 0;
								ArrayList currRow = new ArrayList();
								for (int i=0; i<split.Length; i++)
								{
									if (i==0)
									{
										split[i] = split[i].Replace("\n", "");
									}
									if (split[i]!="##totresults##")
									{
										currRow.Add(split[i]);
										dataAssignedThisRow++;
										if (dataAssignedThisRow>=dataPiecesPerRow)
										{
											dataAssignedThisRow=0;
											liveResult.Add(currRow);
											
											currRow = new ArrayList();
											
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
							generalQueryError = true;
						}
						
						if (!generalQueryError)
						{
							// The cached balance is reduced only after the server accepted the
							// deduction.
							ui.wageringbalance = ui.wageringbalance - toPay;
							break;
						}
						
						System.GC.Collect(); yield return null;
					}
				}
			}

		}

		// Reports the outcome of the last request made. Having no wagers, or nothing pending,
		// still ends in "ok".
		if (!generalQueryError)
		{
			ui.submittedWagersStatusString = "ok";
		}
		else
		{
			ui.submittedWagersStatusString = "error";
		}
	}

/// <summary>
/// Fills exactly 131 slots in listing order, so each name's index is its position here. Inserting a
/// name shifts every later index, and adding one more needs the array size raised. Names are stored
/// exactly as written, including the trailing space in "Strike ".
/// </summary>
private void initTeamNames()
{
    ui.teamnames = new string[131];
    int under = 0;
    ui.teamnames[under]="Aces"; under++;
    ui.teamnames[under]="Avalanche"; under++;
    ui.teamnames[under]="Aztecs"; under++;
    ui.teamnames[under]="Barbarians"; under++;
    ui.teamnames[under]="Barracudas"; under++;
    ui.teamnames[under]="Bigfoot"; under++;
    ui.teamnames[under]="Blitz"; under++;
    ui.teamnames[under]="Blizzard"; under++;
    ui.teamnames[under]="Blues"; under++;
    ui.teamnames[under]="Boars"; under++;
    ui.teamnames[under]="Bombers"; under++;
    ui.teamnames[under]="Buddha"; under++;
    ui.teamnames[under]="Bulls"; under++;
    ui.teamnames[under]="Butchers"; under++;
    ui.teamnames[under]="Capitals"; under++;
    ui.teamnames[under]="Celtics"; under++;
    ui.teamnames[under]="Chainsaws"; under++;
    ui.teamnames[under]="Chupracabra"; under++;
    ui.teamnames[under]="Claw"; under++;
    ui.teamnames[under]="Cobras"; under++;
    ui.teamnames[under]="Commandos"; under++;
    ui.teamnames[under]="Crocs"; under++;
    ui.teamnames[under]="Demons"; under++;
    ui.teamnames[under]="Dingo"; under++;
    ui.teamnames[under]="Dolphins"; under++;
    ui.teamnames[under]="Droids"; under++;
    ui.teamnames[under]="Dwarfs"; under++;
    ui.teamnames[under]="Eskimos"; under++;
    ui.teamnames[under]="Fangs"; under++;
    ui.teamnames[under]="Fear"; under++;
    ui.teamnames[under]="Fighting Irish"; under++;
    ui.teamnames[under]="Fire"; under++;
    ui.teamnames[under]="Flaming Galahs"; under++;
    ui.teamnames[under]="Force"; under++;
    ui.teamnames[under]="Freeze"; under++;
    ui.teamnames[under]="Galaxy"; under++;
    ui.teamnames[under]="Gators"; under++;
    ui.teamnames[under]="Giants"; under++;
    ui.teamnames[under]="Glaciers"; under++;
    ui.teamnames[under]="Gorillas"; under++;
    ui.teamnames[under]="Governors"; under++;
    ui.teamnames[under]="Grizzlies"; under++;
	ui.teamnames[under]="Hammerheads"; under++;
    ui.teamnames[under]="Hillbillys"; under++;
    ui.teamnames[under]="Hippos"; under++;
    ui.teamnames[under]="Hogs"; under++;
    ui.teamnames[under]="Hornets"; under++;
    ui.teamnames[under]="Hound Dogs"; under++;
    ui.teamnames[under]="Hurricanes"; under++;
    ui.teamnames[under]="Ice"; under++;
    ui.teamnames[under]="Incas"; under++;
    ui.teamnames[under]="Indians"; under++;
    ui.teamnames[under]="Infantry"; under++;
    ui.teamnames[under]="Invaders"; under++;
    ui.teamnames[under]="Invasion"; under++;
    ui.teamnames[under]="Irish"; under++;
    ui.teamnames[under]="Islanders"; under++;
    ui.teamnames[under]="Kamikaze"; under++;
    ui.teamnames[under]="Katipo"; under++;
    ui.teamnames[under]="Keas"; under++;
    ui.teamnames[under]="Leprechauns"; under++;
    ui.teamnames[under]="Lions"; under++;
	ui.teamnames[under]="Looters"; under++;
    ui.teamnames[under]="Lords"; under++;
    ui.teamnames[under]="Mammoths"; under++;
    ui.teamnames[under]="Massacre"; under++;
    ui.teamnames[under]="Merlins"; under++;
    ui.teamnames[under]="Miners"; under++;
    ui.teamnames[under]="Mojo"; under++;
    ui.teamnames[under]="Mongols"; under++;
    ui.teamnames[under]="Moose"; under++;
    ui.teamnames[under]="Mounties"; under++;
    ui.teamnames[under]="Mutiny"; under++;
    ui.teamnames[under]="Ninjas"; under++;
    ui.teamnames[under]="Orcas"; under++;
    ui.teamnames[under]="Panthers"; under++;
    ui.teamnames[under]="Patriots"; under++;
    ui.teamnames[under]="Piranhas"; under++;
    ui.teamnames[under]="Pirates"; under++;
    ui.teamnames[under]="Polecats"; under++;
    ui.teamnames[under]="Possums"; under++;
    ui.teamnames[under]="Presidents"; under++;
    ui.teamnames[under]="Pride"; under++;
    ui.teamnames[under]="Psycho"; under++;
    ui.teamnames[under]="Pythons"; under++;
    ui.teamnames[under]="Rabbitohs"; under++;
    ui.teamnames[under]="Raiders"; under++;
    ui.teamnames[under]="Rams"; under++;
    ui.teamnames[under]="Raptors"; under++;
    ui.teamnames[under]="Razor Backs"; under++;
    ui.teamnames[under]="Rebels"; under++;
    ui.teamnames[under]="Red Backs"; under++;
    ui.teamnames[under]="Rednecks"; under++;
    ui.teamnames[under]="Reds"; under++;
    
    ui.teamnames[under]="Riot"; under++;
    ui.teamnames[under]="Rockets"; under++;
    ui.teamnames[under]="Samurai"; under++;
    ui.teamnames[under]="Senators"; under++;
    ui.teamnames[under]="Serpents"; under++;
    ui.teamnames[under]="Sharks"; under++;
    ui.teamnames[under]="Silver backs"; under++;
    ui.teamnames[under]="Snipers"; under++;
    ui.teamnames[under]="Spartans"; under++;
    ui.teamnames[under]="Stags"; under++;
    ui.teamnames[under]="Stampede"; under++;
    ui.teamnames[under]="Stars"; under++;
    ui.teamnames[under]="Stealth"; under++;
    ui.teamnames[under]="Strike "; under++;
    ui.teamnames[under]="Strikers"; under++;
    ui.teamnames[under]="Summit"; under++;
    ui.teamnames[under]="Tanks"; under++;
    ui.teamnames[under]="Tigers"; under++;
    ui.teamnames[under]="Tomahawks"; under++;
    ui.teamnames[under]="Torque"; under++;
    ui.teamnames[under]="Troopers"; under++;
    ui.teamnames[under]="Venom"; under++;
    ui.teamnames[under]="Vermin"; under++;
    ui.teamnames[under]="Vikings"; under++;
    ui.teamnames[under]="Vipers"; under++;
    ui.teamnames[under]="Vortex"; under++;
    ui.teamnames[under]="Werewolves"; under++;
    
    ui.teamnames[under]="Warlocks"; under++;
    ui.teamnames[under]="Wasps"; under++;
    ui.teamnames[under]="Weka"; under++;
    ui.teamnames[under]="Wetas"; under++;
    ui.teamnames[under]="Wind"; under++;
    ui.teamnames[under]="Wings"; under++;
    ui.teamnames[under]="Wizards"; under++;
    ui.teamnames[under]="Yankees"; under++;
    ui.teamnames[under]="Yetis"; under++;
    ui.teamnames[under]="Zulu"; under++;
}
}

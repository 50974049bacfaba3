using UnityEngine;
using System.Collections;
using System;
using Ionic.Zip;
using Ionic;
using Ionic.Zlib;
using System.IO;

public partial class uiMainLoop : MonoBehaviour
{
	//<summary>
	//Returns true if the value is odd
	//</summary>
	public static bool IsOdd(int value)
	{
		// C# % keeps the sign of the dividend, so a negative odd value gives -1 here, which still
		// counts as odd.
		return value % 2 != 0;
	}
	/// <summary>
	/// Draws one 185x105 match card each IMGUI pass. A score of -1 means no score, and scores show
	/// only when resultsvisible is 1. Buttons depend on whether the game is live, played (1 or 0)
	/// and the current round. The advance button is still drawn on a blank panel.
	/// </summary>
	void drawMatchDisplayPanel(float x, float y, string titlePanelString, ref Texture2D hometeamFlag, string homeTeamCity, string homeTeamName, int homeTeamScore, ref Texture2D awayteamFlag, string awayTeamCity, string awayTeamName, int awayTeamScore, bool drawBlankPanel, ref int played, ref int resultsvisible, ref int viewing, ref int fullsim, int matchroundnum, int matchid, int hometeamid, int awayteamid, bool drawAdvanceToNextRoundbtn, 
	string hometeamusername, string awayteamusername,
	bool canDownloadOrViewThisMatch, bool matchDownloaded, string compressedFileName, string compressedFileNameAndLocalPath,
	bool overlay_hometeamFlag, bool overlay_awayteamFlag)
	{
		Rect tempRect;
		tempRect = new Rect();
		tempRect.x=x;
		tempRect.y=y;
		tempRect.width=185;
		tempRect.height=105;
		GUI.Box(tempRect,GUIContent.none,"customStyle23");
		Rect panelCorner=tempRect;
		
		//draw titlepanel
		//set location for text offsetboundary
		tempRect.height=23;
		GUI.Box(tempRect,GUIContent.none,"customStyle24");
		tempRect.x=tempRect.x+5;
		GUI.Label(tempRect,titlePanelString,"customStyle5");

		if(drawBlankPanel==false)
		{
			//offset flag and draw
			tempRect.y=tempRect.y+tempRect.height+5;
			tempRect.width=32;
			tempRect.height=tempRect.width;
			GUI.DrawTexture(tempRect,hometeamFlag);
			if(overlay_hometeamFlag==true)
			{
				GUI.DrawTexture(tempRect,flagBorderTex);
			}

			//offset text panel and draw
			tempRect.x=tempRect.x+tempRect.width+5;
			tempRect.height=15;
			tempRect.width=100;
			GUI.Label(tempRect,homeTeamCity,"customStyle5");
			tempRect.y=tempRect.y+tempRect.height;
			GUI.Label(tempRect,homeTeamName,"customStyle5");

			//offset score frame and draw
			tempRect.width=_TICKET_PRICE;
			tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			if(homeTeamScore!=-1 && resultsvisible==1)
			{
				GUI.Label(tempRect,homeTeamScore.ToString(),"customStyle5");
			}

			//offset red bar
			tempRect.y=tempRect.y+tempRect.height+4;
			tempRect.x=panelCorner.x+3;
			tempRect.height=1;
			tempRect.width=panelCorner.width-6;
			GUI.DrawTexture(tempRect,redTex);
			
			//offset flag and draw
			tempRect.x=panelCorner.x+5;
			tempRect.y=tempRect.y+tempRect.height+3;
			tempRect.width=32;
			tempRect.height=tempRect.width;
			GUI.DrawTexture(tempRect,awayteamFlag);
			if(overlay_awayteamFlag==true)
			{
				GUI.DrawTexture(tempRect,flagBorderTex);
			}
			
			//offset text panel and draw
			tempRect.x=tempRect.x+tempRect.width+5;
			tempRect.height=15;
			tempRect.width=100;
			GUI.Label(tempRect,awayTeamCity,"customStyle5");
			tempRect.y=tempRect.y+tempRect.height;
			GUI.Label(tempRect,awayTeamName,"customStyle5");
			
			//offset score frame and draw
			tempRect.width=_TICKET_PRICE;
			tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-_INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			if(awayTeamScore!=-1 && resultsvisible==1)
			{
				GUI.Label(tempRect,awayTeamScore.ToString(),"customStyle5");
			}
			// The stats button needs both scores, but it does not depend on resultsvisible.
			if(homeTeamScore!=-1 && awayTeamScore!=-1)
			{
				tempRect.width=15;
				tempRect.height=tempRect.width;
				tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-2.5f;
				tempRect.y=panelCorner.y+panelCorner.height-tempRect.height-2.5f;
				if(GUI.Button(tempRect,iconsTex[_AI_RECRUTMENT_AGE_THRESH],"customStyle22"))
				{
					ui.popupInputString=string.Empty;
					ui.popupDialogueEnabled=true;
					ui.initialisePopUp=true;
					ui.popupID=24;//stats summary
					ui.uiCountUpTimer=0;
					ui.popupStatsMatchID=matchid;
				}
			}
			if(ui.isLiveGame==false && played==1)
			{
				//offset result button if allowed and draw based on position in ui
				tempRect.width=77;
				tempRect.height=15.5f;
				tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-7.5f;
				tempRect.y=panelCorner.y+38f;
				// The check on resultsvisible comes first, so once results are shown the button is
				// not drawn at all. The new value is written back through the ref and to
				// matchschedule in the same click, so the caller sees it this frame.
				if(resultsvisible==0 && GUI.Button(tempRect,getLocalisedString("Show result"),"customStyle7"))
				{
					resultsvisible=1;
					
					//update matchschedule
					string queryStringB="UPDATE matchschedule SET resultsvisible = "+resultsvisible.ToString()+" WHERE matchID = "+matchid.ToString()+";";
					ArrayList databack2=new ArrayList();
					databack2=ui.db.BasicQueryReturnArrayList(queryStringB);
				}
	
				//do the same for 'watch match' button
				tempRect.width=90;
				tempRect.height=15.5f;
				tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-5f;
				tempRect.y=panelCorner.y+3;
				if(fullsim==1 && GUI.Button(tempRect,getLocalisedString("Watch match"),"customStyle7a"))
				{
					//update matchschedule, so that when we come back we see completed game
					string queryStringA="UPDATE matchschedule SET resultsvisible = 1,  viewing = 1 WHERE matchID = "+matchid.ToString()+";";
					ArrayList databack1=new ArrayList();
					databack1=ui.db.BasicQueryReturnArrayList(queryStringA);

					//get franchise gameid
					int franchisegameid=101;
					queryStringA="SELECT gameid FROM franchisedetials;";
					databack1=new ArrayList();
					databack1=ui.db.BasicQueryReturnArrayList(queryStringA);
					if(databack1.Count>0)
					{
						ArrayList subarray1=new ArrayList();
						subarray1=(ArrayList)databack1[0];
						franchisegameid=System.Convert.ToInt32(subarray1[0].ToString());
					}
					
					// Both files must be written into engineinput before they are copied. The
					// copies overwrite whatever an earlier replay left in internetinit.
					createFileIDTextFile(franchisegameid,matchid,false);
					createGamePathTextFile(ui.currGamePath,ui.currGamePath);
					
					//the visual sim needs fileID.txt and gamepath.txt to find the match to replay
					
					System.IO.File.Copy(ui.currGamePath+"engineinput/fileID.txt",ui.custDataPath+"engine/csvinput/internetinit/fileID.txt",true);
					System.IO.File.Copy(ui.currGamePath+"engineinput/gamepath.txt",ui.custDataPath+"engine/csvinput/internetinit/gamepath.txt",true);
					
					createUIVolumeLevelTextFile();
					createUIDifficultyLevelTextFile();

					//start the visual sim
					Application.LoadLevel(1);
				}
			}

			//if this match hasnt been played, add a sim button
			if(ui.isLiveGame==false && played==0 && matchroundnum==ui.currRoundNum && ui.userLeagueID==ui.currLeagueID)
			{
				//sim
				tempRect.width=70;
				tempRect.height=15.5f;
				tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-5f;
				tempRect.y=panelCorner.y+42f;
				bool doSimOption=false;
				bool doFull3DSimOption=false;
				if(GUI.Button(tempRect,getLocalisedString("Sim"),"customStyle7"))
				{
					doSimOption=true;
				}
				//3D sim
				tempRect.width=70;
				tempRect.height=15.5f;
				tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-5f;
				tempRect.y=panelCorner.y+78f;
				if(GUI.Button(tempRect,getLocalisedString("3D Sim"),"customStyle7"))
				{
					doFull3DSimOption=true;
				}
				// Both buttons are drawn before either is handled, so each frame draws both.
				// Either click runs the same setup, with 3D only changing the Full3D flag.
				if(doSimOption || doFull3DSimOption)
				{
					// The to-be-simmed arrays are parallel and indexed by arrpos. They are
					// replaced by fresh one-element arrays, so only this match is queued.
					int arrlength=1;
					int arrpos=0;
					ui.toBeSimmedMatchIDs=new int[arrlength];
					//to be simmed is a temporary variable
					ui.toBeSimmedFull3D=new bool [arrlength];
					ui.toBeSimmedIsUserGame=new bool [arrlength];
					ui.toBeSimmedSquadNumHT=new int [arrlength];
					ui.toBeSimmedSquadNumAT=new int [arrlength];
					ui.toBeSimmedStratNumHT=new int [arrlength];
					ui.toBeSimmedStratNumAT=new int [arrlength];
					ui.toBeSimmedStratNumCatchupHT=new int [arrlength];
					ui.toBeSimmedStratNumCatchupAT=new int [arrlength];
					ui.toBeSimmedJerseyNumHT=new int[arrlength];
					ui.toBeSimmedJerseyNumAT=new int[arrlength];

					ui.toBeSimmedMatchIDs[arrpos]=matchid;
					ui.toBeSimmedFull3D[arrpos]=false;

					if(doFull3DSimOption)
					{
						ui.toBeSimmedFull3D[arrpos]=true;
					}

					ui.toBeSimmedIsUserGame[arrpos]=false;
					if(hometeamid==ui.userTeamID || awayteamid==ui.userTeamID)
					{
						ui.toBeSimmedIsUserGame[arrpos]=true;
					}
					// A value of 1 stays as the default when a team's row is missing from the
					// teams table.
					ui.toBeSimmedSquadNumHT[arrpos]=1;
					ui.toBeSimmedSquadNumAT[arrpos]=1;
					ui.toBeSimmedStratNumHT[arrpos]=1;
					ui.toBeSimmedStratNumAT[arrpos]=1;
					ui.toBeSimmedStratNumCatchupHT[arrpos]=1;
					ui.toBeSimmedStratNumCatchupAT[arrpos]=1;

					//find num for HT
					string queryString="SELECT selected_squad_num FROM teams WHERE teamid = "+hometeamid.ToString();
					ArrayList databack=new ArrayList();
					databack=ui.db.BasicQueryReturnArrayList(queryString);
					ArrayList subarray1;
					if(databack.Count>0)
					{
						subarray1=new ArrayList();
						subarray1=(ArrayList)databack[0];
						ui.toBeSimmedSquadNumHT[arrpos]=System.Convert.ToInt32(subarray1[0].ToString());
					}

					//find num for AT
					queryString="SELECT selected_squad_num FROM teams WHERE teamid = "+awayteamid.ToString();
					databack=new ArrayList();
					databack=ui.db.BasicQueryReturnArrayList(queryString);
					if(databack.Count>0)
					{
						subarray1=new ArrayList();
						subarray1=(ArrayList)databack[0];
						ui.toBeSimmedSquadNumAT[arrpos]=System.Convert.ToInt32(subarray1[0].ToString());
					}
					
					//find advantage strat num for HT
					queryString="SELECT selected_strat_num FROM teams WHERE teamid = "+hometeamid.ToString();
					databack=new ArrayList();
					databack=ui.db.BasicQueryReturnArrayList(queryString);
					if(databack.Count>0)
					{
						subarray1=new ArrayList();
						subarray1=(ArrayList)databack[0];
						ui.toBeSimmedStratNumHT[arrpos]=System.Convert.ToInt32(subarray1[0].ToString());
					}
					
					//find advantage strat num for AT
					queryString="SELECT selected_strat_num FROM teams WHERE teamid = "+awayteamid.ToString();
					databack=new ArrayList();
					databack=ui.db.BasicQueryReturnArrayList(queryString);
					if(databack.Count>0)
					{
						subarray1=new ArrayList();
						subarray1=(ArrayList)databack[0];
						ui.toBeSimmedStratNumAT[arrpos]=System.Convert.ToInt32(subarray1[0].ToString());
					}
					
					//find catchup strategy num for HT
					queryString="SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+hometeamid.ToString();
					databack=new ArrayList();
					databack=ui.db.BasicQueryReturnArrayList(queryString);
					if(databack.Count>0)
					{
						subarray1=new ArrayList();
						subarray1=(ArrayList)databack[0];
						ui.toBeSimmedStratNumCatchupHT[arrpos]=System.Convert.ToInt32(subarray1[0].ToString());
					}
					
					//find catchup strategy num for AT
					queryString="SELECT selected_strat_num_catchup FROM teams WHERE teamid = "+awayteamid.ToString();
					databack=new ArrayList();
					databack=ui.db.BasicQueryReturnArrayList(queryString);
					if(databack.Count>0)
					{
						subarray1=new ArrayList();
						subarray1=(ArrayList)databack[0];
						ui.toBeSimmedStratNumCatchupAT[arrpos]=System.Convert.ToInt32(subarray1[0].ToString());
					}
					// The home side always gets jersey 1 and the away side jersey 2.
					ui.toBeSimmedJerseyNumHT[arrpos]=1;
					ui.toBeSimmedJerseyNumAT[arrpos]=2;
					
					ui.toBeSimmedRedirectUserGame=true;
					
					ui.popupInputString=string.Empty;
					ui.popupDialogueEnabled=true;
					ui.initialisePopUp=true;
					ui.uiCountUpTimer=0;
					ui.popupID=16;//'simming game'						
					ui.friendly_hometeamDBpathAndName=string.Empty;
					ui.friendly_awayteamDBpathAndName=string.Empty;
				}
			}
			//if it is a live game
			if(ui.isLiveGame==true)
			{
				//Download
				//offset result button if allowed and draw based on position in ui
				tempRect.width=77.5f;
				tempRect.height=15.5f;
				tempRect.x=panelCorner.x+panelCorner.width-tempRect.width-5f;
				tempRect.y=panelCorner.y+1f;
				if(canDownloadOrViewThisMatch==true)
				{
					if(matchDownloaded==false)
					{
						if(GUI.Button(tempRect,getLocalisedString("Download"),"customStyle7"))
						{
							//reset variables for download progress results
							ui.GRMliveMatchDownloadStatusString=string.Empty;
							ui.generalPopupProgressFrac=0f;
							ui.generalPopupProgressString=string.Empty;
							ui.popupDialogueEnabled=true;
							ui.initialisePopUp=true;
							ui.popupID=34;//downloading match popup 
							ui.uiCountUpTimer=0;

							string downloadURL = "http://matchfiles.example/adminupload/"+compressedFileName;
							string resourceFile = string.Empty;
							// The downloaded file goes under custdata, one folder above
							// Application.dataPath.
							resourceFile = Application.dataPath + "/../";
							resourceFile = resourceFile + "/custdata/engine/output/"+compressedFileName; //this is the file from downloaded from internet
							Debug.Log(downloadURL);
							// The match id is recorded before the download starts.
							ui.GRMliveLastDownloadMatchID=matchid;
							DownloadGRMliveMatchFile(downloadURL,resourceFile);
						}
					}
					else
					{
						//watch match
						if(GUI.Button(tempRect,getLocalisedString("Watch match"),"customStyle7"))
						{
							//check if file exists
							if(System.IO.File.Exists(compressedFileNameAndLocalPath+".txt")==false)
							{
								string compressFileName=compressedFileNameAndLocalPath;

								using (FileStream compressedFileStream = new FileStream(compressFileName, FileMode.Open, FileAccess.Read))
						        {
									using (GZipStream decompressionStream = new GZipStream(compressedFileStream, CompressionMode.Decompress))
						            {    
										using (FileStream outputFileStream = new FileStream(compressedFileNameAndLocalPath+".txt", FileMode.Create, FileAccess.Write))
						                {
				                            byte[] buffer = new byte[4096];
											    int read;

											    // Copies in 4096-byte chunks until Read returns 0 at
											    // the end of the stream.
											    while ((read = decompressionStream.Read(buffer, 0, buffer.Length)) != 0)
											    {
											        outputFileStream.Write(buffer, 0, read);
											    }
						                }
						            }
						        }
							}

							//update match, so that user can come back any time and watch that match
							string queryStringA="UPDATE matchschedule SET viewing = 1 WHERE matchID = "+matchid.ToString()+";";	
							ArrayList databack1=new ArrayList();
							databack1=ui.db.BasicQueryReturnArrayList(queryStringA);

							//get franchise gameid
							int franchisegameid=101;
							queryStringA="SELECT gameid FROM franchisedetials;";
							databack1=new ArrayList();
							databack1=ui.db.BasicQueryReturnArrayList(queryStringA);
							if(databack1.Count>0)
							{
								ArrayList subarray1=new ArrayList();
								subarray1=(ArrayList)databack1[0];
								franchisegameid=System.Convert.ToInt32(subarray1[0].ToString());
							}
							
							createFileIDTextFile(franchisegameid,matchid,false);
							createGamePathTextFile(ui.currGamePath,ui.currGamePath);
							
							//the visual sim needs fileID.txt and gamepath.txt to find the match to replay
							
							System.IO.File.Copy(ui.currGamePath+"engineinput/fileID.txt",ui.custDataPath+"engine/csvinput/internetinit/fileID.txt",true);
							System.IO.File.Copy(ui.currGamePath+"engineinput/gamepath.txt",ui.custDataPath+"engine/csvinput/internetinit/gamepath.txt",true);
							
							createUIVolumeLevelTextFile();
							createUIDifficultyLevelTextFile();

							//start the visual sim
							Application.LoadLevel(1);
						}	
						
					}
				}
			}
		}

		if(drawAdvanceToNextRoundbtn==true)
		{
			// Starts from the full panel rect and centres a 152-wide button. For example, x is
			// panel.x + 92.5 - 76 = panel.x + 16.5.
			tempRect=panelCorner;
			tempRect.height=15.5f;
			tempRect.width = 152;
			tempRect.x=panelCorner.x + 0.5f*panelCorner.width - 0.5f*tempRect.width;
			tempRect.y=panelCorner.y+35f;
			if(ui.isLiveGame==false)
			{
				if(GUI.Button(tempRect,getLocalisedString("Advance to next round"),"customStyle78"))
				{
					ui.popupInputString=string.Empty;
					ui.popupDialogueEnabled=true;
					ui.initialisePopUp=true;
					ui.popupID=18;//'advance current round'
					ui.uiCountUpTimer=0;
				}
			}
		}
	}
	/// <summary>
	/// Changes origimage itself and returns the same texture, so every user of it sees the new
	/// alpha. GetPixels needs a readable texture, and Apply re-uploads every pixel on each call.
	/// </summary>
	Texture2D	setImageAlpha(float alphavalue,ref Texture2D origimage)
	{
		Texture2D t=origimage;
		Color[] c = t.GetPixels();
		for (int i = 0 ; i <c.Length ; i++)
		{
			c[i].a=alphavalue;
		}
		t.SetPixels(c);
		t.Apply();  
		return t;
	}
	/// <summary>
	/// Draws a 55-high footer at top and returns its bottom edge (top + 55) for the next element.
	/// </summary>
	float DrawFooter(float top)
	{
		Rect boundaryUI=new Rect(ui.uiRect.x,top,ui.uiRect.width,55);
		float boundaryFooterBottom=boundaryUI.y+boundaryUI.height;
		Rect wtf=boundaryUI;
		wtf.width=ui_design_width;
		// Centres the design-width background on the scaled ui. For example, a design width of
		// 1280 over a ui width of 1024 gives x = -128.
		wtf.x=0-0.5f*(ui_design_width-boundaryUI.width);
		//the ui is scaled, so the footer background is drawn at the design width
		GUI.DrawTexture(wtf,genTex35);
		Rect section1=boundaryUI;
		section1.height=3f;
		GUI.DrawTexture(section1,whiteTex);
		section1.width=315f;
		section1.height=27.5f;
		section1.x=ui.uiRect.x + ui.uiRect.width - section1.width - 10f;
		// Places the 315 x 27.5 label 10 in from the right and bottom edges, which puts y at top +
		// 17.5.
		section1.y=boundaryFooterBottom - section1.height - 10f;
		GUI.Label(section1,getLocalisedString("Copyright")+" Example Games Co (2018)","customStyle6");
		return boundaryFooterBottom;
	}


	/// <summary>
	/// Draw  star grid, to fill number of stars up to total 
	/// </summary>
	Rect DrawStarGrid(float left, float top, int fillStars, int totStars, float totWidth)
	{
		Rect r;
		r = new Rect();
		//set total width, then shrink each star to correct square width
		r.width=totWidth;
		// Each star gets an equal share of totWidth, and 5% of that share becomes the gap. For
		// example, a width of 100 with 5 stars gives slots of 20, a gap of 1 and stars of 19 by
		// 19. With totStars of zero the size is not finite, no star is drawn and the returned
		// width is 0.
		r.width=r.width/System.Convert.ToSingle(totStars);
		float spacer=0.05f*r.width;
		r.width=r.width-spacer;
		//make square - static, it doesnt change
		r.height = r.width;
		//set static size to left and top ofstar grid
		r.x=left;
		r.y=top;
		//loop over stars along a single row
		for (int i=1;i<=totStars;i++)
		{
			//draw background faded star
			GUI.DrawTexture(r,starBGTex);
			//depending on the star number, fill if star is available
			if(i<=fillStars)
			{
				//draw star
				GUI.DrawTexture(r,starTex);
			}
			//offset exact width each time after a star is drawn as boundary
			r.x=r.x+r.width+spacer;
		}
		//outout boundary box, but make sure we return to left and top origin for whole grid
		r.width=r.x-left;
		r.x=left;
		r.y=top;
		//now the calling function can use the local copy with the drawn on stars
		return r;
	}
}

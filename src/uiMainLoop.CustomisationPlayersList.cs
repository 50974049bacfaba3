/*
 * Fills the customisation popup's player grid and its single-player editor from the shared `ui`
 * tables, and toggles the model-rotation flag. `populateCustPlayers` finds the team, player and
 * preferred-position tables by name and hides every slot in the scrolling grid. It then fills
 * slots in row order with the players whose league team matches the selected team row, and wires
 * each edit button to `custSelectedPlayerTabClicked` with that player's array index.
 * `populateCustSelectedPlayer` takes the player table's `selectedRow` as an index into its players
 * array, writes that player's names, body figures, position, overall rating and skill sliders into
 * the editor, and binds the sixteen avatar plus/minus buttons. Both methods recompute and store
 * the overall rating and avatar texture of each player they show, and both hide all three popup
 * panels before showing only their own.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class uiMainLoop : MonoBehaviour
{
	
    /* Toggle Rotation */
	public void pausePlayPlayerUIRotation(bool forceRotation)
	{
	    // With `forceRotation` set, rotation is switched on whatever its current state; otherwise
	    // the flag flips, so two unforced calls in a row restore the original state.
	    if (forceRotation)
	      ui.rotateUIPlayerModels = true;
        else
	      ui.rotateUIPlayerModels = !ui.rotateUIPlayerModels;

        // The label names the action the button will take next: while models rotate it reads
        // "Pause", and while they are still it reads "Rotate".
        if (ui.rotateUIPlayerModels == true)
	      GameObject.Find("UI/Canvas2/CustomisationPopup/TeamsImage/RotatePlayerButton/Text").GetComponent<Text>().text = getLocalisedString("Pause");
	    else
          GameObject.Find("UI/Canvas2/CustomisationPopup/TeamsImage/RotatePlayerButton/Text").GetComponent<Text>().text = getLocalisedString("Rotate");
    }

    /* ---------- Customisation functions ---------- */
	/* Populate Custom Players */
    public void populateCustPlayers()
    {
        // All three panels are hidden first so that only the players panel, which is re-shown at
        // the end of this method, is left visible.
        GameObject.Find("UI/Canvas2/CustomisationPopup/TeamsImage").SetActive(false);
		GameObject.Find("UI/Canvas2/CustomisationPopup/PlayersImage").SetActive(false);
		GameObject.Find("UI/Canvas2/CustomisationPopup/SelectedPlayerImage").SetActive(false);
		
        // Every slot path below is built from this root, so renaming the panel in the scene means
        // changing this string and the matching root in `populateCustSelectedPlayer`.
        string parentObjName = "UI/Canvas2/CustomisationPopup/PlayersImage";

		/* Find data table */
		int dataTableIndex=0;
        // The team table index defaults to 0 when no table is named "displayteams", so the first
        // data table is used in that case, unlike the two lookups below which start at -1.
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
		    if(ui.popupDataTable[i].name == "displayteams")
			{
                 dataTableIndex = i;
				 break;
            }
        }
		
		/* Find player table */
		int playerTableIndex=-1;
        // `playerTableIndex` stays -1 when no table is named "displayplayers"; every later access
        // to the player table indexes with it directly.
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
		    if(ui.popupPlayerTable[i].name == "displayplayers")
			{
                 playerTableIndex = i;
				 break;
            }
        }
		
		/* Find pref pos table */
		int prefPosDataTableIndex=-1;
        // The preferred-position table is optional here: -1 means no position text is written, as
        // checked before the lookup further down.
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
		    if(ui.popupDataTable[i].name == "preferredpositions")
			{
                 prefPosDataTableIndex = i;
				 break;
            }
        }

		/* Deactivate all UI elements (Panel includes empty padding) */
		int numOfpanelElems=0;

        // Visits Panel1, Panel2 and so on until a panel path is not found or
        // `_MIN_TOT_FREE_AGENTS` panels have been checked, hiding each panel and every slot inside
        // it so that slots left over from an earlier team are cleared.
        for (int i = 0; i < _MIN_TOT_FREE_AGENTS; i ++)
        {
		    // Panel and slot numbers in the scene are 1-based, hence `i+1` and `j+1`.
		    string objectPath = parentObjName + "/Scroll View/Viewport/Content/Panel" + (i+1);
			GameObject panelObj = GameObject.Find(objectPath);
			if(panelObj!=null)
			{
              // The panel is switched on before its slots are searched and switched off again
              // after, so each panel ends this loop hidden.
              panelObj.SetActive(true);
			  /* Deactivate Children */
              for (int j=0; j < _MIN_TOT_FREE_AGENTS ; j++)
              {
			     objectPath = parentObjName + "/Scroll View/Viewport/Content/Panel" + (i+1) + "/PlayerImage" + (j+1);
			     GameObject playerObj = GameObject.Find(objectPath);
			     if(playerObj!=null)
			     {
                    playerObj.SetActive(false);
					// The count is overwritten for every panel scanned, so it ends as the number
					// of consecutive PlayerImage slots in the last panel found, and that figure is
					// used as the row width for all rows below.
					numOfpanelElems = j+1;
			     }
			     else
				   break;
			  }
			  
			  // Panels are only re-shown in the fill loop when a player is placed in them, so rows
			  // with no players stay hidden.
			  panelObj.SetActive(false);
			}
			else
			  break;
        }
       
	    // Slot cursor, 1-based: `rowId` picks the panel and `playerInRowId` the slot inside it.
	    int rowId = 1;
		int playerInRowId = 1;
        /* Populate UI elems */
        for (int i = 0; i < ui.popupPlayerTable[playerTableIndex].players.Length; i++)
        {
		   // A player is listed only when their `leagueTeamID` equals the first integer column of
		   // the currently selected row in the team table; all other players are skipped without
		   // moving the slot cursor.
		   if(ui.popupPlayerTable[playerTableIndex].players[i].leagueTeamID == ui.popupDataTable[dataTableIndex].dataRow[ui.popupDataTable[dataTableIndex].selectedRow].intdata[0])
           {		  
		     // If there are more matching players than slots in the scene, the slot lookup fails
		     // and the `else` branch below ends the loop, so the extra players are not shown.
		     string objectPath = parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId;
		     GameObject playerObj = GameObject.Find(objectPath);
		     // Here the panel holding the slot is made visible again; the slot itself is activated
		     // only after all of its fields are written.
		     if(playerObj!=null)
		     {
		       /* Activate Panel */
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId).SetActive(true);

		       // `ToString("F0")` on the height and weight below prints whole numbers, e.g. a
		       // height of 182.4 shows as "Height: 182 cm".
		       GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/NameText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[i].firstname + " " + ui.popupPlayerTable[playerTableIndex].players[i].lastname;
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/HeightText").GetComponent<Text>().text = getLocalisedString("Height") + ": " + ui.popupPlayerTable[playerTableIndex].players[i].attributes.height.ToString("F0") + " cm";
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/WeightText").GetComponent<Text>().text = getLocalisedString("Weight") + ": " + ui.popupPlayerTable[playerTableIndex].players[i].attributes.weight.ToString("F0") + " kg";
		       // The overall rating is recalculated and written back into the shared player table
		       // each time the grid is filled, so the stored `ovr` matches the current attributes
		       // before it is shown.
		       ui.popupPlayerTable[playerTableIndex].players[i].ovr = calcPlayerOVR(ref ui.popupPlayerTable[playerTableIndex].players[i]);
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/OverallText").GetComponent<Text>().text = getLocalisedString("Overall") + ": " + ui.popupPlayerTable[playerTableIndex].players[i].ovr.ToString("F0");
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/PrefPosText1").GetComponent<Text>().text = getLocalisedString("Position") + ": ";
               
			   // When no position table exists, `PrefPosText2` is left with whatever text it held
			   // before.
			   if(prefPosDataTableIndex>-1)
			   {
			      string prefPosStr = string.Empty;
			      /* Find preferred position from the lookup table */
                  for (int j = 0; j < ui.popupDataTable[prefPosDataTableIndex].dataRow.Length; j++)
                  {
		             // The position is matched on the first integer column of each lookup row; if
		             // no row matches, `prefPosStr` stays empty and an empty string is passed to
		             // `getLocalisedString`.
		             if(ui.popupDataTable[prefPosDataTableIndex].dataRow[j].intdata[0] == ui.popupPlayerTable[playerTableIndex].players[i].prefposID)
					 {
                       prefPosStr = ui.popupDataTable[prefPosDataTableIndex].dataRow[j].stringdata[0];
					   break;
					 }
		          }				   

                  // The position name taken from the lookup table is itself used as the
                  // localisation key.
                  GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/PrefPosText2").GetComponent<Text>().text = getLocalisedString(prefPosStr);		
               }				   
			   
			   // Slots are reused on every call, so old listeners are removed first; without this,
			   // one click would open every player that had occupied this slot before.
			   GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/EditButton").GetComponent<Button>().onClick.RemoveAllListeners();
			   // A per-iteration copy is captured because a lambda closing over the `for` variable
			   // `i` would see its final value when clicked. The value passed is the index in the
			   // full players array, not the slot position; e.g. the third listed player may be at
			   // index 17.
			   int plId = i;
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/EditButton").GetComponent<Button>().onClick.AddListener(() => { custSelectedPlayerTabClicked(plId); });
			   

               // A stored image under `playerimages/150x150/` is preferred; only when none loads
               // for `player_image_file` is an avatar texture generated. Either result is kept on
               // the player record.
               if(Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[playerTableIndex].players[i].player_image_file)!=null)
                   ui.popupPlayerTable[playerTableIndex].players[i].player_avatar = Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[playerTableIndex].players[i].player_image_file) as Texture2D;
               else
                 /* Generate avatar */
                 ui.popupPlayerTable[playerTableIndex].players[i].player_avatar = GenerateAvatarTexNew(ui.popupPlayerTable[playerTableIndex].players[i]);
               // The sprite covers the whole texture with a centred pivot, so avatars of any size
               // fill the image component.
               GameObject.Find(parentObjName + "/Scroll View/Viewport/Content/Panel" + rowId + "/PlayerImage" + playerInRowId + "/AvatarImage").GetComponent<Image>().sprite = Sprite.Create(ui.popupPlayerTable[playerTableIndex].players[i].player_avatar, new Rect(0, 0, ui.popupPlayerTable[playerTableIndex].players[i].player_avatar.width, ui.popupPlayerTable[playerTableIndex].players[i].player_avatar.height), new Vector2(0.5f, 0.5f)); 				   

		       // The slot is activated only after all of its fields are set.
		       playerObj.SetActive(true);

		       // Advances the cursor; e.g. with `numOfpanelElems` = 3 the slots fill as (1,1),
		       // (1,2), (1,3), then wrap to (2,1).
		       playerInRowId = playerInRowId +1;

		       // When `numOfpanelElems` is 0 because no slots were found, the first comparison
		       // wraps after a single player and every later row lookup fails, which ends the
		       // loop.
		       if(playerInRowId > numOfpanelElems)
		       {
                 playerInRowId = 1;
                 rowId = rowId + 1;				 
		       }			   
		    }
		    else
               break;
          }
		}
		
		// The players panel is shown last, after every slot has been prepared.
		GameObject.Find(parentObjName).SetActive(true);
    }
	
	/* Populate Custom Selected Player */
	public void populateCustSelectedPlayer()
	{
       // Hides all three popup panels, as the grid method does, so that only the editor is visible
       // once it is re-shown at the end.
       GameObject.Find("UI/Canvas2/CustomisationPopup/TeamsImage").SetActive(false);
	   GameObject.Find("UI/Canvas2/CustomisationPopup/PlayersImage").SetActive(false);
	   GameObject.Find("UI/Canvas2/CustomisationPopup/SelectedPlayerImage").SetActive(false);
		
	   string parentObjName = "UI/Canvas2/CustomisationPopup/SelectedPlayerImage";

		/* Find data table */
		int dataTableIndex=0;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
		    if(ui.popupDataTable[i].name == "displayteams")
			{
                 dataTableIndex = i;
				 break;
            }
        }
		
		/* Find player table */
		int playerTableIndex=-1;
        // Same table lookups as in `populateCustPlayers`. In this method the position table index
        // is used without a -1 check, so a "preferredpositions" table is expected to exist.
        for (int i = 0; i < ui.popupPlayerTable.Length; i++)
        {
		    if(ui.popupPlayerTable[i].name == "displayplayers")
			{
                 playerTableIndex = i;
				 break;
            }
        }
		
		/* Find pref pos table */
		int prefPosDataTableIndex=-1;
        for (int i = 0; i < ui.popupDataTable.Length; i++)
        {
		    if(ui.popupDataTable[i].name == "preferredpositions")
			{
                 prefPosDataTableIndex = i;
				 break;
            }
        }
		
		/* Get player */
		int plId = ui.popupPlayerTable[playerTableIndex].selectedRow;
		/* Get Avatar */
        if(Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[playerTableIndex].players[plId].player_image_file)!=null)
           ui.popupPlayerTable[playerTableIndex].players[plId].player_avatar = Resources.Load("playerimages/150x150/" + ui.popupPlayerTable[playerTableIndex].players[plId].player_image_file) as Texture2D;
        else
           /* Generate avatar */
           ui.popupPlayerTable[playerTableIndex].players[plId].player_avatar = GenerateAvatarTexNew(ui.popupPlayerTable[playerTableIndex].players[plId]);
        // Loads or generates the avatar exactly as the grid does, keeps it on the player record,
        // and shows it as a sprite covering the whole texture.
        GameObject.Find(parentObjName + "/AvatarImage").GetComponent<Image>().sprite = Sprite.Create(ui.popupPlayerTable[playerTableIndex].players[plId].player_avatar, new Rect(0, 0, ui.popupPlayerTable[playerTableIndex].players[plId].player_avatar.width, ui.popupPlayerTable[playerTableIndex].players[plId].player_avatar.height), new Vector2(0.5f, 0.5f)); 				   

        /* Set UI */
		GameObject.Find(parentObjName + "/FirstNameInputField/LabelText").GetComponent<Text>().text = getLocalisedString("Firstname");
		// The input fields are given the stored names; reading edited text back into the player is
		// not done in this method.
		GameObject.Find(parentObjName + "/FirstNameInputField").GetComponent<InputField>().text = ui.popupPlayerTable[playerTableIndex].players[plId].firstname;

		GameObject.Find(parentObjName + "/LastNameInputField/LabelText").GetComponent<Text>().text = getLocalisedString("Lastname");
		GameObject.Find(parentObjName + "/LastNameInputField").GetComponent<InputField>().text = ui.popupPlayerTable[playerTableIndex].players[plId].lastname;


	    GameObject.Find(parentObjName + "/AgeToggleText/LabelText").GetComponent<Text>().text = getLocalisedString("Age");
	    // Age is shown with default number formatting, while height and weight below use "F0" and
	    // so show no decimals.
	    GameObject.Find(parentObjName + "/AgeToggleText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.age.ToString();
		    
	    GameObject.Find(parentObjName + "/HeightToggleText/LabelText").GetComponent<Text>().text = getLocalisedString("Height");
	    GameObject.Find(parentObjName + "/HeightToggleText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.height.ToString("F0") + " cm";

	    GameObject.Find(parentObjName + "/WeightToggleText/LabelText").GetComponent<Text>().text = getLocalisedString("Weight");  
	    GameObject.Find(parentObjName + "/WeightToggleText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.weight.ToString("F0") + " kg";

		// Same position lookup as in the grid: first row whose first integer column equals
		// `prefposID`, else an empty string.
		string prefPosStr = string.Empty;
        for (int i = 0; i < ui.popupDataTable[prefPosDataTableIndex].dataRow.Length; i++)
        {
		  if(ui.popupDataTable[prefPosDataTableIndex].dataRow[i].intdata[0] == ui.popupPlayerTable[playerTableIndex].players[plId].prefposID)
		  {
            prefPosStr = ui.popupDataTable[prefPosDataTableIndex].dataRow[i].stringdata[0];
		    break;
		  }
		}
        GameObject.Find(parentObjName + "/PrefPosToggleText/LabelText").GetComponent<Text>().text = getLocalisedString("Preferred position");  
	    // As in the grid, the position string found in the table is passed to `getLocalisedString`
	    // as its key.
	    GameObject.Find(parentObjName + "/PrefPosToggleText").GetComponent<Text>().text = getLocalisedString(prefPosStr);
		    
	    GameObject.Find(parentObjName + "/OvrBgImage/TitleText").GetComponent<Text>().text = getLocalisedString("Overall Rating");
        // Recomputed and stored again so that the editor shows a rating based on the attributes as
        // they are now.
        ui.popupPlayerTable[playerTableIndex].players[plId].ovr = calcPlayerOVR(ref ui.popupPlayerTable[playerTableIndex].players[plId]);
	    GameObject.Find(parentObjName + "/OvrBgImage/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].ovr.ToString("F0");
	    // The rating is treated as a percentage for the bar; e.g. an overall of 75 gives a fill of
	    // 0.75.
	    GameObject.Find(parentObjName + "/OvrBgImage/FillImage").GetComponent<Image>().fillAmount = ui.popupPlayerTable[playerTableIndex].players[plId].ovr/100.0f;
		
		/* Avatar accessories */
       for (int i = 1; i <= 16; i++)
       {
			  /* Plus */
		      GameObject.Find(parentObjName + "/avatarToggle" + i + "/TogglePlusButton").GetComponent<Button>().onClick.RemoveAllListeners();
			  // Fresh locals are captured for each button so that every closure keeps its own
			  // toggle number (1 to 16) and step; capturing `i` would give all of them the loop's
			  // final value.
			  int k = i;
			  int m = 1;
              // The plus button of toggle `k` calls `updateCustAvatarToggles` with step +1; its
              // listeners are cleared first so repeated opens of the editor do not stack calls.
              GameObject.Find(parentObjName + "/avatarToggle" + i + "/TogglePlusButton").GetComponent<Button>().onClick.AddListener(() => { updateCustAvatarToggles(k,m); });
	          
			  /* Minus */
		      GameObject.Find(parentObjName + "/avatarToggle" + i + "/ToggleMinusButton").GetComponent<Button>().onClick.RemoveAllListeners();
			  // The minus button uses the same toggle number with step -1.
			  int p1 = i;
			  int m1 = -1;
              GameObject.Find(parentObjName + "/avatarToggle" + i + "/ToggleMinusButton").GetComponent<Button>().onClick.AddListener(() => { updateCustAvatarToggles(p1,m1); });
		}

        // Each skill below follows one pattern: a localised label, a value text rounded by "F0"
        // (e.g. 67.8 shows as "68"), and the slider set to the unrounded value.
        GameObject.Find(parentObjName + "/SpeedSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Speed");
		GameObject.Find(parentObjName + "/SpeedSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.speed.ToString("F0");
		// The slider is given the raw attribute, so its range has to fit the attribute scale set
		// in the scene.
		GameObject.Find(parentObjName + "/SpeedSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.speed;

        GameObject.Find(parentObjName + "/AccelerationSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Acceleration");
		GameObject.Find(parentObjName + "/AccelerationSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.acceleration.ToString("F0");
		GameObject.Find(parentObjName + "/AccelerationSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.acceleration;

        GameObject.Find(parentObjName + "/FitnessSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Fitness");
		GameObject.Find(parentObjName + "/FitnessSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.fitness.ToString("F0");
		GameObject.Find(parentObjName + "/FitnessSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.fitness;

        GameObject.Find(parentObjName + "/AgilitySlider/LabelText").GetComponent<Text>().text = getLocalisedString("Agility");
		GameObject.Find(parentObjName + "/AgilitySlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.agility.ToString("F0");
		GameObject.Find(parentObjName + "/AgilitySlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.agility;

        GameObject.Find(parentObjName + "/StrengthSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Strength");
		GameObject.Find(parentObjName + "/StrengthSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.strength.ToString("F0");
		GameObject.Find(parentObjName + "/StrengthSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.strength;

        GameObject.Find(parentObjName + "/InjurySlider/LabelText").GetComponent<Text>().text = getLocalisedString("Injury");
		GameObject.Find(parentObjName + "/InjurySlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.injury.ToString("F0");
		GameObject.Find(parentObjName + "/InjurySlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.injury;

        GameObject.Find(parentObjName + "/AwarenessSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Awareness");
		GameObject.Find(parentObjName + "/AwarenessSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.awareness.ToString("F0");
		GameObject.Find(parentObjName + "/AwarenessSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.awareness;

        GameObject.Find(parentObjName + "/DisciplineSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Discipline");
		GameObject.Find(parentObjName + "/DisciplineSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.discipline.ToString("F0");
		GameObject.Find(parentObjName + "/DisciplineSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.discipline;

        GameObject.Find(parentObjName + "/TacklingSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Tackling");
		GameObject.Find(parentObjName + "/TacklingSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.tackling.ToString("F0");
		GameObject.Find(parentObjName + "/TacklingSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.tackling;

        GameObject.Find(parentObjName + "/ElusivenessSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Elusiveness");
		GameObject.Find(parentObjName + "/ElusivenessSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.elusiveness.ToString("F0");
		GameObject.Find(parentObjName + "/ElusivenessSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.elusiveness;

        GameObject.Find(parentObjName + "/FendingSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Fending");
		GameObject.Find(parentObjName + "/FendingSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.fend.ToString("F0");
		GameObject.Find(parentObjName + "/FendingSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.fend;

        GameObject.Find(parentObjName + "/BreaktackleSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Break Tackle");
		GameObject.Find(parentObjName + "/BreaktackleSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.breaktackle.ToString("F0");
		GameObject.Find(parentObjName + "/BreaktackleSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.breaktackle;

        GameObject.Find(parentObjName + "/HandlingSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Handling");
		GameObject.Find(parentObjName + "/HandlingSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.handling.ToString("F0");
		GameObject.Find(parentObjName + "/HandlingSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.handling;

        GameObject.Find(parentObjName + "/HighballSlider/LabelText").GetComponent<Text>().text = getLocalisedString("High ball");
		GameObject.Find(parentObjName + "/HighballSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.highball.ToString("F0");
		GameObject.Find(parentObjName + "/HighballSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.highball;

        GameObject.Find(parentObjName + "/LOJumpSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Lineout jump");
		GameObject.Find(parentObjName + "/LOJumpSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.lineoutjumping.ToString("F0");
		GameObject.Find(parentObjName + "/LOJumpSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.lineoutjumping;

        GameObject.Find(parentObjName + "/LOThrowSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Lineout Throw");
		GameObject.Find(parentObjName + "/LOThrowSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.lineoutthrow.ToString("F0");
		GameObject.Find(parentObjName + "/LOThrowSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.lineoutthrow;

        GameObject.Find(parentObjName + "/RuckSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Ruck");
		GameObject.Find(parentObjName + "/RuckSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.rucking.ToString("F0");
		GameObject.Find(parentObjName + "/RuckSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.rucking;

        GameObject.Find(parentObjName + "/ScrumSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Scrum");
		GameObject.Find(parentObjName + "/ScrumSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.scrummaging.ToString("F0");
		GameObject.Find(parentObjName + "/ScrumSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.scrummaging;

        GameObject.Find(parentObjName + "/PassingSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Passing");
		GameObject.Find(parentObjName + "/PassingSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.passing.ToString("F0");
		GameObject.Find(parentObjName + "/PassingSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.passing;

        GameObject.Find(parentObjName + "/KickingSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Kicking");
		GameObject.Find(parentObjName + "/KickingSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.kicking.ToString("F0");
		GameObject.Find(parentObjName + "/KickingSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.kicking;

        GameObject.Find(parentObjName + "/GoalKickingSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Goal Kick");
		GameObject.Find(parentObjName + "/GoalKickingSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.goalkicking.ToString("F0");
		GameObject.Find(parentObjName + "/GoalKickingSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.goalkicking;

        GameObject.Find(parentObjName + "/FinesseSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Finesse");
		GameObject.Find(parentObjName + "/FinesseSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.finesse.ToString("F0");
		GameObject.Find(parentObjName + "/FinesseSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.finesse;

        GameObject.Find(parentObjName + "/OffloadsSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Offloads");
		GameObject.Find(parentObjName + "/OffloadsSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.offloads.ToString("F0");
		GameObject.Find(parentObjName + "/OffloadsSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.offloads;

        GameObject.Find(parentObjName + "/LeadershipSlider/LabelText").GetComponent<Text>().text = getLocalisedString("Leadership");
		GameObject.Find(parentObjName + "/LeadershipSlider/ValueText").GetComponent<Text>().text = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.leadership.ToString("F0");
		GameObject.Find(parentObjName + "/LeadershipSlider").GetComponent<Slider>().value = ui.popupPlayerTable[playerTableIndex].players[plId].attributes.leadership;

        // Called with toggle 0 and step 0, values that none of the sixteen buttons pass, after
        // every field is filled and before the panel is shown.
        updateCustAvatarToggles(0,0);

		// The editor panel is shown only once all of its fields, sliders and button listeners are
		// set.
		GameObject.Find(parentObjName).SetActive(true);		
	}

}

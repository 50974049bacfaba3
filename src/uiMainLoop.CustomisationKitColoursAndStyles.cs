/*
 * Lets the user customise a kit in a popup: picking kit colours from a colour image and stepping
 * through numbered style variants for each kit item. Every method looks up two entries of
 * ui.popupDataTable by name on each call. The "alljerseys" table has a selected row that holds the
 * kit being edited, with RGB floats in floatdata and style numbers in intdata. The
 * "jerseyitemselect" table has a selectedRow that says which kit item is active. Each style toggle
 * writes its own item number into that selectedRow, so the toggle pressed last decides which
 * floatdata slots the next colour pick overwrites. Value changes raise ui.popupUpdate3DTextures as
 * a flag for other code.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop
{

/// <summary>
/// Samples the colour under the mouse from colorpickerTex and stores its RGB in one of up to three
/// colour triples of the kit being edited. colorPicker (1, 2 or 3) picks both the RawImage that is
/// measured and the triple that is written.
/// </summary>
public void custJerseyColorPickerClicked(int colorPicker)
{

// i is how many pickers the active item accepts. j, k and l are the floatdata start indices of its
// first, second and third RGB triples. A value of -1 means no mapping, and that blocks the write
// further down.
int i = -1;

int j = -1;
int k = -1;
int l = -1;
// p falls back to table 0 when no table is named alljerseys.
int p = 0;

for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			p = c;
			break;
		}
	}

// q stays -1 if no table is named jerseyitemselect, and the first selectedRow read below then
// throws IndexOutOfRangeException.
int q = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			q = d;
			break;
		}
	}

    
// Rows 0 to 5 place three consecutive triples, nine floats per item; for example row 2 gives j =
// 18, k = 21, l = 24.
if (ui.popupDataTable[q].selectedRow == 0)
{
    i = 3;
    j = 0;
    k = j + 3;
    l = k + 3;
}

if (ui.popupDataTable[q].selectedRow == 1)
{
    i = 3;
    j = 9;
    k = j + 3;
    l = k + 3;
}

if (ui.popupDataTable[q].selectedRow == 2)
{
    i = 3;
    j = 18;
    k = j + 3;
    l = k + 3;
}

if (ui.popupDataTable[q].selectedRow == 3)
{
    i = 3;
    j = 27;
    k = j + 3;
    l = k + 3;
}

if (ui.popupDataTable[q].selectedRow == 4)
{
    i = 3;
    j = 36;
    k = j + 3;
    l = k + 3;
}

if (ui.popupDataTable[q].selectedRow == 5)
{
    i = 3;
    j = 45;
    k = j + 3;
    l = k + 3;
}

// Row 6 accepts one colour only (i = 1), so pickers 2 and 3 never write for it, and its k and l
// are set but not read.
if (ui.popupDataTable[q].selectedRow == 6)
{
    i = 1;
    j = 54;
    k = j + 3;
    l = k + 3;
}
    
// Rows 7 to 10 keep their first triple in the 57..66 run and their second and third in a block
// from 87 upward, six floats per item; for example row 9 gives j = 63, k = 99, l = 102.
if (ui.popupDataTable[q].selectedRow == 7)
{
    i = 3;
    j = 57;
    k = 87;
    l = k + 3;
}
    
if (ui.popupDataTable[q].selectedRow == 8)
{
    i = 3;
    j = 60;
    k = 93;
    l = k + 3;
}

if (ui.popupDataTable[q].selectedRow == 9)
{
    i = 3;
    j = 63;
    k = 99;
    l = k + 3;
}
    
if (ui.popupDataTable[q].selectedRow == 10)
{
    i = 3;
    j = 66;
    k = 105;
    l = k + 3;
}

// Row 11 uses the triples at 78, 81 and 84, after the 69..77 block that rows 12 and 13 use.
if (ui.popupDataTable[q].selectedRow == 11)
{
    i = 3;
    j = 78;
    k = j + 3;
    l = k + 3;
}

// Row 12 sets i = 0, so the guard below skips sampling and writing altogether, and the update flag
// is not raised.
if (ui.popupDataTable[q].selectedRow == 12)
{
    i = 0;
    j = 69;
    k = j + 3;
    l = k + 3;
}

// Row 13 uses the same 69, 72 and 75 triples as row 12 but accepts all three pickers.
if (ui.popupDataTable[q].selectedRow == 13)
{
    i = 3;
    j = 69;
    k = j + 3;
    l = k + 3;
}

// A selectedRow outside 0 to 13 leaves i and j at -1, and then the click does nothing.
if (i >= 1 && j >= 0)
{  

int     whichColor = colorPicker;


Vector3    mousePos = Input.mousePosition;

// The picker image is found by a path that embeds the picker number, so colorPicker 2 looks for
// ColorPicker2RawImage.
string    objName = "UI/Canvas2/CustomisationPopup/TeamsImage/ColorPicker" + colorPicker.ToString() + "RawImage";

// sizeDelta is taken as the image's size in screen pixels, both here and in the corner sum below.
float     width    =  GameObject.Find(objName).GetComponent<RectTransform>().sizeDelta.x;
float     height    =  GameObject.Find(objName).GetComponent<RectTransform>().sizeDelta.y;

Debug.Log("width " +  width);
Debug.Log("height " +  height);
// With a null camera, WorldToScreenPoint returns the rect's world position as screen coordinates,
// which fits a screen-space overlay canvas.
Vector2     worldSpaceOrigin = RectTransformUtility.WorldToScreenPoint(null, GameObject.Find(objName).GetComponent<RectTransform>().position);

Vector2     controlSpaceOrigin;
    // The code takes that position as the image centre and steps back half the size to reach the
    // bottom-left corner in screen pixels.
    controlSpaceOrigin.x = worldSpaceOrigin.x - width * 0.5f;
    controlSpaceOrigin.y = worldSpaceOrigin.y - height * 0.5f;

Vector2     localMousePos;
    // Normalises the mouse to 0..1 across the image. Example: centre (500, 300), size 200 x 200
    // and mouse (550, 350) give corner (400, 200) and local (0.75, 0.75).
    localMousePos.x = (mousePos.x - controlSpaceOrigin.x) / width;
    localMousePos.y = (mousePos.y - controlSpaceOrigin.y) / height;

    // Maps the image onto a 256 x 256 pixel grid of colorpickerTex, so the example above samples
    // pixel (192, 192).
    localMousePos.x = 256*localMousePos.x;
    localMousePos.y = 256*localMousePos.y;

// FloorToInt turns the scaled position into whole pixel indices before sampling. Only r, g and b
// of the result are stored; alpha is dropped.
Color myColor = colorpickerTex.GetPixel(Mathf.FloorToInt(localMousePos.x), Mathf.FloorToInt(localMousePos.y));

    // Pickers numbered above i are ignored, so for row 6 only picker 1 has any effect.
    if (whichColor <= i)
    {
        if (whichColor == 1)
        {
          // Writes into the selected row of the alljerseys table: picker 1 fills
          // floatdata[j..j+2], picker 2 fills [k..k+2] and picker 3 fills [l..l+2].
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[j] = myColor.r;
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[j+1] = myColor.g;			
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[j+2] = myColor.b;			
        }
        else if (whichColor == 2)
        {
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[k] = myColor.r;
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[k+1] = myColor.g;			
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[k+2] = myColor.b;			
        }
        else if (whichColor == 3)
        {
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[l] = myColor.r;
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[l+1] = myColor.g;			
          ui.popupDataTable[p].dataRow[ui.popupDataTable[p].selectedRow].floatdata[l+2] = myColor.b;			
        }
    }

    // Raised for every click that passed the guard above, including one from a picker numbered
    // above i that wrote nothing.
    ui.popupUpdate3DTextures = true;
}
}

/// <summary>
/// Deactivates the HighlightImage child of each style toggle label on the TeamsImage panel. Each
/// style toggle method below calls this just before it highlights itself.
/// </summary>
public void disableAllCustJerseyHighlightImages()
{
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage"; 
    // GameObject.Find returns null when no active object matches a path, and SetActive on that
    // null throws, so each of these fourteen paths has to resolve at call time.
    GameObject.Find(panelString + "/JerseyStyleToggleText/HighlightImage").SetActive(false);        
    GameObject.Find(panelString + "/ShortsStyleToggleText/HighlightImage").SetActive(false);       
    GameObject.Find(panelString + "/SocksStyleToggleText/HighlightImage").SetActive(false);       
    GameObject.Find(panelString + "/ColarStyleToggleText/HighlightImage").SetActive(false);        
    GameObject.Find(panelString + "/SleevesStyleToggleText/HighlightImage").SetActive(false);      
    GameObject.Find(panelString + "/NumberStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/WaistTrimStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/FrontSponsorStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/LowBackSponsorStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/UpperBackSponsorStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/ShortsSponsorStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/SleeveSponsorStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/LogoStyleToggleText/HighlightImage").SetActive(false); 
    GameObject.Find(panelString + "/OtherStyleToggleText/HighlightImage").SetActive(false); 
}

/// <summary>
/// Steps the jersey style down (deltaToggle -1) or up (+1) within 1..79, kept in intdata[3] of the
/// kit being edited, then refreshes the toggle label and the highlight. Any other deltaToggle, such
/// as 0, only refreshes the display and leaves the flag alone.
/// </summary>
public void updateCustJerseyStyleToggle(int deltaToggle)
{
    // which_col is the intdata column for this item's style, and rowval is the jerseyitemselect
    // row for jerseys. named_anim_type, when true, switches the clamps and the label to a
    // zero-based range.
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 0;

    which_col = 3;
    max_styles = 79;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/JerseyStyleToggleText";
    
  // atable defaults to 0 if alljerseys is missing.
  int atable = 0;
  
  for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}

// jtable stays -1 if jerseyitemselect is missing, and the selectedRow assignment below then
// throws.
int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}

    // Makes jerseys the active item, so a colour pick after this writes the row 0 triples at
    // floatdata 0, 3 and 6.
    ui.popupDataTable[jtable].selectedRow = rowval; // 0, jerseys, 1. shorts, 2. socks, 3. collars ...
    
    // Each direction clamps only its own bound. Decrementing clamps the floor, so 1 - 1 = 0 is
    // raised back to 1, while a stored 100 would only drop to 99.
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
          // The style cell belongs to the alljerseys row that is currently selected, not to
          // rowval; rowval only selects the row for the label.
          ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;

          if (!named_anim_type)
          {
            if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
          }
          else
          {
            if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
          }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            // Incrementing clamps the ceiling, so 79 + 1 = 80 is pulled back to max_styles 79.
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;

            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
  // Read after clamping. With deltaToggle 0 nothing is clamped, so the stored value is shown as it
  // is.
  style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
  // The category name is the localised first string of the jerseyitemselect row for this item.
  string catString = getLocalisedString( ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    // The label is the name, a space, the localised "Style", two spaces, then value/max; style 5
    // shows "<name> <Style>  5/79". The zero-based branch shows value + 1.
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString + " " +getLocalisedString("Style") + "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString + " " +getLocalisedString("Style") + "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    // Clears every highlight before turning on this toggle's own child, so this toggle ends up the
    // only one highlighted.
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}

/// <summary>
/// Same flow as the jersey toggle, for shorts: jerseyitemselect row 1, style column intdata[4],
/// styles 1..33.
/// </summary>
public void updateCustShortsStyleToggle(int deltaToggle)
{
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 1;

    which_col = 4;
    max_styles = 33;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/ShortsStyleToggleText";
    
  int atable = 0;
  
    
for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}
int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}
    
    // Selecting row 1 points later colour picks at floatdata 9, 12 and 15.
    ui.popupDataTable[jtable].selectedRow = rowval; // 0, jerseys, 1. shorts, 2. socks, 3. collars ...
    
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
            // Style values are per kit: this changes only the alljerseys row that is selected at
            // the moment.
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;

            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;

            if (!named_anim_type)
            {
              // At 33, one more step gives 34, which is clamped back to 33.
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
    style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
  // The label row is rowval 1 in jerseyitemselect, which is the same row just selected.
  string catString = getLocalisedString(ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style") + "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}

/// <summary>
/// Same flow for socks: jerseyitemselect row 2, style column intdata[5], styles 1..33.
/// </summary>
public void updateCustSocksStyleToggle(int deltaToggle)
{
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 2;
    
    which_col = 5;
    max_styles = 33;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/SocksStyleToggleText";
    
      int atable = 0;
  
  for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}
	
 int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}


    // Selecting row 2 points later colour picks at floatdata 18, 21 and 24.
    ui.popupDataTable[jtable].selectedRow = rowval; // 0, jerseys, 1. shorts, 2. socks, 3. collars ...
    
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;

            if (!named_anim_type)
            {
              // Floor of 1: the decrement never leaves a zero or negative sock style.
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;

            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
    // Shown as style/33, for example "<name> <Style>  12/33".
    style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
  string catString = getLocalisedString(ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}

/// <summary>
/// Same flow for collars: jerseyitemselect row 3, style column intdata[6], styles 1..13.
/// </summary>
public void updateCustColarStyleToggle(int deltaToggle)
{
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 3;
    
    which_col = 6;
    max_styles = 13;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/ColarStyleToggleText";
    
  int atable = 0;
  
    
for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}
    
int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}

    // Selecting row 3 points later colour picks at floatdata 27, 30 and 33.
    ui.popupDataTable[jtable].selectedRow = rowval;// 0, jerseys, 1. shorts, 2. socks, 3. collars ...
       
    
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
           ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;

            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;
            if (!named_anim_type)
            {
              // At 13, one more step gives 14, which is clamped back to 13.
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
    style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
  string catString = getLocalisedString(ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style") + "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}

/// <summary>
/// Same flow for sleeves: jerseyitemselect row 4, style column intdata[7], styles 1..7.
/// </summary>
public void updateCustSleevesStyleToggle(int deltaToggle)
{
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 4;
    
    which_col = 7;
    max_styles = 7;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/SleevesStyleToggleText";

 int atable = 0;
  
  for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}
	
int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}

    
    // Selecting row 4 points later colour picks at floatdata 36, 39 and 42.
    ui.popupDataTable[jtable].selectedRow = rowval; // 0, jerseys, 1. shorts, 2. socks, 3. collars ...
    
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;
           
            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;

            if (!named_anim_type)
            {
              // At 7, one more step gives 8, which is clamped back to 7.
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
     style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
  string catString = getLocalisedString(ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style") + "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}

/// <summary>
/// Same flow for the number: jerseyitemselect row 5, style column intdata[8], styles 1..2.
/// </summary>
public void updateCustNumberStyleToggle(int deltaToggle)
{
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 5;
    
    which_col = 8;
    max_styles = 2;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/NumberStyleToggleText";

int atable = 0;
  
  for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}
	
int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}


    // Selecting row 5 points later colour picks at floatdata 45, 48 and 51.
    ui.popupDataTable[jtable].selectedRow = rowval; // 0, jerseys, 1. shorts, 2. socks, 3. collars, 5. number ...
    
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;

            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            // With max_styles 2, a step up from 1 gives 2 and a step from 2 stays at 2, so the
            // value ends up 1 or 2 whenever it changes.
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;
            
            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
    style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
  string catString = getLocalisedString(ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    // Shown as "1/2" or "2/2" after any change.
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString+" " + getLocalisedString("Style") + "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}

/// <summary>
/// Waist trim uses jerseyitemselect row 6 and style column intdata[9], and it is the one toggle
/// here on the zero-based range, with stored values 0..1.
/// </summary>
public void updateCustWaistTrimStyleToggle(int deltaToggle)
{
    int style = 1;
    int max_styles = 1;

    int which_col = -1;
    bool named_anim_type = false;
    int rowval = 6;
    
    which_col = 9;
    max_styles = 2;
    
    string panelString = "UI/Canvas2/CustomisationPopup/TeamsImage/WaistTrimStyleToggleText";
    // Set before any clamp or label code runs, so every branch below takes its zero-based side.
    named_anim_type = true;
    
int atable = 0;
  
  for(int c = 0; c < ui.popupDataTable.Length;c++)
	{
	  if (ui.popupDataTable[c].name == "alljerseys")
		{
			atable = c;
			break;
		}
	}

int jtable = -1;

for(int d = 0; d < ui.popupDataTable.Length;d++)
	{
	  if (ui.popupDataTable[d].name == "jerseyitemselect")
		{
			jtable = d;
			break;
		}
	}

    // Row 6 accepts one colour only in the colour picker's table, so after this only picker 1
    // writes, to floatdata 54..56.
    ui.popupDataTable[jtable].selectedRow = rowval; // 0, jerseys, 1. shorts, 2. socks, 3. collars, 5. number ...
    
    if (deltaToggle == -1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] -= 1;

            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 1; // ignore default 
            }
            else
            {
              // Zero-based floor: 0 - 1 = -1 is raised back to 0.
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] < 0)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = 0;
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
    
    if (deltaToggle == 1)
    {
        if (which_col >= 0)
        {
            ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] += 1;
            if (!named_anim_type)
            {
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles; // ignore default 
            }
            else
            {
              // The ceiling is max_styles - 1, so 1 + 1 = 2 is pulled back to 1.
              if (ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] > max_styles-1)
                  ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col] = max_styles-1; 
            }
        }
        
        ui.popupUpdate3DTextures = true;
    }
        
    style = ui.popupDataTable[atable].dataRow[ui.popupDataTable[atable].selectedRow].intdata[which_col];
                
    string catString = getLocalisedString(ui.popupDataTable[jtable].dataRow[rowval].stringdata[0]);
                    
    // The display adds one to the stored value, so a stored 0 reads "1/2" and a stored 1 reads
    // "2/2".
    if (!named_anim_type)
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style") + "  " + style.ToString() + "/" + max_styles.ToString();
    else
        GameObject.Find(panelString).GetComponent<Text>().text = catString +" "+ getLocalisedString("Style")+ "  " + (style+1).ToString() + "/" + max_styles.ToString();
        
    // Moves the highlight to the waist trim toggle, as the other toggles do for themselves.
    disableAllCustJerseyHighlightImages();
    GameObject.Find(panelString + "/HighlightImage").SetActive(true);            
}
}

/*
 * Lets the customisation popup step each jersey decoration style (front, low-back, upper-back,
 * shorts and sleeve sponsors, logo and "other") up or down, switch between home and away jerseys,
 * and cycle the displayed team. All of it reads and writes shared rows in ui.popupDataTable,
 * finding tables by name ("alljerseys", "jerseyitemselect", "homeawayjerseyselect",
 * "displayteams") on every call rather than caching their indexes. Each style method clamps one
 * integer column of the currently selected "alljerseys" row, rewrites its label and moves the
 * highlight to that label. A change sets ui.popupUpdate3DTextures so the jersey textures are
 * rebuilt later. The home/away toggle picks a new jersey row and then calls every style method
 * with 0 so all labels show that jersey's values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Steps the front sponsor style by deltaToggle: -1 decrements, 1 increments, and any other
	/// value (0 in practice) changes nothing and only redraws the label and highlight. The same
	/// pattern repeats below for the other sponsor, logo and other items, differing only in the
	/// settings block.
	/// </summary>
	public void updateCustFrontSponsorStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int frontsponsor = 7;
		string textobjectname = "";
		
		// Settings for this item: column 10 of the jersey row holds the style, and there are 11
		// styles. Zero-based means the stored value runs 0..maxvalue-1 and is shown one higher.
		toggleindex = 10;
		maxvalue = 11;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/FrontSponsorStyleToggleText";
		zerobased = true;
		
		// Each table is found by its name, taking the first match. juid starts at 0, so table 0 is
		// used if no table is named "alljerseys".
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Marks row 7 of the item table as the item being edited. The same row's first string
		// supplies the label's item name further down.
		ui.popupDataTable[jiid].selectedRow = frontsponsor;
		
		// Decrement path. The lower clamp depends on zerobased: one-based values stop at 1,
		// zero-based values stop at 0.
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				// The column is written into whichever "alljerseys" row is currently selected.
				// Changing that selection first, as the home/away toggle does, redirects every
				// edit to the other jersey.
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					// Clamp for the zero-based case. For example, a stored 0 stepped down becomes
					// -1 and is set back to 0, so repeated presses stay on the first style.
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			// The texture-rebuild flag is raised only on an actual step of -1 or 1. A call with 0
			// leaves it untouched, so a label refresh does not force a rebuild.
			ui.popupUpdate3DTextures = true;
		}
		
		// Increment path. The upper bound is maxvalue for one-based values and maxvalue-1 for
		// zero-based ones.
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					// Example with maxvalue 11: a stored 10 stepped up becomes 11, which is above
					// 10, so it is set back to 10 and the style list does not wrap.
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		// Read after clamping so the label always reflects the stored value, including when
		// deltaToggle was 0.
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		// The item name comes from the item table row and is passed through getLocalisedString
		// before " Style" and the counter are appended.
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[frontsponsor].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			// Zero-based values are shown one higher so the counter reads 1..maxvalue. For
			// example, stored 0 shows "1/11" and stored 10 shows "11/11".
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// All jersey highlight images are cleared first, then this label's child "HighlightImage"
		// is switched on. Reversing the order would clear the one just enabled.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Same step-and-clamp as the front sponsor method, applied to the low-back sponsor (item row
	/// 8).
	/// </summary>
	public void updateCustLowBackSponsorStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int lowbacksponsor = 8;
		string textobjectname = "";
		
		// Column 11 holds the style and there are 4 styles. Zero-based storage therefore allows
		// 0..3, shown as "1/4" through "4/4"; stepping up from 3 stays at 3.
		toggleindex = 11;
		maxvalue = 4;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/LowBackSponsorStyleToggleText";
		zerobased = true;
		
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Selects item row 8 as the item being edited; that row also provides the label's item
		// name.
		ui.popupDataTable[jiid].selectedRow = lowbacksponsor;
		
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		// The clamped value is read back for display, even when no step was taken.
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[lowbacksponsor].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st+ " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// The highlight moves to the low-back label after all others are cleared.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Same pattern for the upper-back sponsor (item row 9).
	/// </summary>
	public void updateCustUpperBackSponsorStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int upperbacksponsor = 9;
		string textobjectname = "";
		
		// Column 12 holds the style and there are 5 styles. Stored values run 0..4 and show as
		// 1/5..5/5; for example, stored 4 stepped up stays 4 and displays "5/5".
		toggleindex = 12;
		maxvalue = 5;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/UpperBackSponsorStyleToggleText";
		zerobased = true;
		
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Item row 9 becomes the selected item and is also the source of the label's name.
		ui.popupDataTable[jiid].selectedRow = upperbacksponsor;
		
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[upperbacksponsor].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st+ " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// The highlight moves to the upper-back label.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Same pattern for the shorts sponsor (item row 10).
	/// </summary>
	public void updateCustShortsSponsorStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int shortssponsor = 10;
		string textobjectname = "";
		
		// Column 13 holds the style and there are 3 styles. Values run 0..2 and display as
		// 1/3..3/3; stored 0 stepped down stays 0 and shows "1/3".
		toggleindex = 13;
		maxvalue = 3;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/ShortsSponsorStyleToggleText";
		zerobased = true;
		
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Item row 10 is the selected item and supplies the label's name.
		ui.popupDataTable[jiid].selectedRow = shortssponsor;
		
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[shortssponsor].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st+ " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// The highlight moves to the shorts sponsor label.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Same pattern for the sleeve sponsor (item row 11).
	/// </summary>
	public void updateCustSleeveSponsorStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int sleevesponsor = 11;
		string textobjectname = "";
		
		// The style lives in column 15 (column 14 is used by the "other" item below), with 5
		// styles stored as 0..4.
		toggleindex = 15;
		maxvalue = 5;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/SleeveSponsorStyleToggleText";
		zerobased = true;
		
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Item row 11 is the selected item and supplies the label's name.
		ui.popupDataTable[jiid].selectedRow = sleevesponsor;
		
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[sleevesponsor].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st+ " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// The highlight moves to the sleeve sponsor label.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Same pattern for the logo (item row 12), which has the largest range in this file.
	/// </summary>
	public void updateCustLogoStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int logo = 12;
		string textobjectname = "";
		
		// Column 16 holds the style and there are 54 styles. Stored values run 0..53; for example,
		// stored 53 stepped up stays 53 and displays "54/54".
		toggleindex = 16;
		maxvalue = 54;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/LogoStyleToggleText";
		zerobased = true;
		
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Item row 12 is the selected item and supplies the label's name.
		ui.popupDataTable[jiid].selectedRow = logo;
		
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[logo].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st+ " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// The highlight moves to the logo label.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Same pattern for the "other" item (item row 13).
	/// </summary>
	public void updateCustOtherStyleToggle(int deltaToggle) {
		int t = 1;
		int maxvalue = 1;
		int toggleindex = -1;
		bool zerobased = false;
		int other = 13;
		string textobjectname = "";
		
		// Column 14 holds the style and there are 25 styles, stored 0..24 and shown as
		// 1/25..25/25.
		toggleindex = 14;
		maxvalue = 25;
		textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage/OtherStyleToggleText";
		zerobased = true;
		
		int juid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				juid = i;
				break;
			}
		}
		int jiid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="jerseyitemselect") {
				jiid = i;
				break;
			}
		}
		
		// Item row 13 is the selected item and supplies the label's name.
		ui.popupDataTable[jiid].selectedRow = other;
		
		if (deltaToggle == -1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] - 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 1;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]<0) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = 0;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		if (deltaToggle == 1) {
			if (toggleindex>=0) {
				ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] + 1;
				if (!zerobased) {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue;
					}
				} else {
					if (ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex]>maxvalue-1) {
						ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex] = maxvalue-1;
					}
				}
			}
			
			ui.popupUpdate3DTextures = true;
		}
		
		t = ui.popupDataTable[juid].dataRow[ui.popupDataTable[juid].selectedRow].intdata[toggleindex];
		
		string st = getLocalisedString(ui.popupDataTable[jiid].dataRow[other].stringdata[0]);
		if (!zerobased) {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st + " " + getLocalisedString("Style") + "  " + t.ToString() + "/" + maxvalue.ToString();
		} else {
			GameObject.Find(textobjectname).GetComponent<Text>().text = st+ " " + getLocalisedString("Style") + "  " + (t+1).ToString() + "/" + maxvalue.ToString();
		}

		// The highlight moves to the "other" label.
		disableAllCustJerseyHighlightImages();
		GameObject.Find(textobjectname+"/HighlightImage").SetActive(true);
		
		return;
	}
	

	/// <summary>
	/// Switches between the home and away jersey of the displayed team, selects the matching
	/// "alljerseys" row, then refreshes every style label from that row.
	/// </summary>
	public void updateCustHomeAwayToggle(int deltaToggle) {
		int ajuid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="homeawayjerseyselect") {
				ajuid = i;
				break;
			}
		}
		// Both -1 and 1 flip selectedRow between 0 and 1, since there are only two choices. Any
		// other delta leaves the choice as it is but still runs the rest of the method.
		if (deltaToggle == -1) {
			if (ui.popupDataTable[ajuid].selectedRow==0) {
				ui.popupDataTable[ajuid].selectedRow = 1;
			} else {
				ui.popupDataTable[ajuid].selectedRow = 0;
			}
			ui.popupUpdate3DTextures = true;
		}
		if (deltaToggle == 1) {
			if (ui.popupDataTable[ajuid].selectedRow==0) {
				ui.popupDataTable[ajuid].selectedRow = 1;
			} else {
				ui.popupDataTable[ajuid].selectedRow = 0;
			}
			ui.popupUpdate3DTextures = true;
		}	
		
		string textobjectname = "UI/Canvas2/CustomisationPopup/TeamsImage";

		// The row's own string is used as-is, while only the word "Jersey" passes through
		// getLocalisedString.
		GameObject.Find(textobjectname+"/HomeAwayToggleText").GetComponent<Text>().text = ui.popupDataTable[ajuid].dataRow[ui.popupDataTable[ajuid].selectedRow].stringdata[0] + " " + getLocalisedString("Jersey");
		
		int iid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="alljerseys") {
				iid = i;
				break;
			}
		}

		int cid = -1;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="displayteams") {
				cid = i;
				break;
			}
		}

		// Searches "alljerseys" for the first row whose column 1 equals column 0 of the selected
		// "displayteams" row and whose column 2 is 1 for home (choice 0) or 2 for away. If nothing
		// matches, the previous jersey row stays selected.
		bool fnd = false;
		if (ui.popupDataTable[ajuid].selectedRow==0) {
			for (int i=0; i<ui.popupDataTable[iid].dataRow.Length; i++) {
				if ((ui.popupDataTable[iid].dataRow[i].intdata[1]==ui.popupDataTable[cid].dataRow[ui.popupDataTable[cid].selectedRow].intdata[0]) && (ui.popupDataTable[iid].dataRow[i].intdata[2]==1)) {
					ui.popupDataTable[iid].selectedRow = i;
					fnd = true;
					break;
				}
			}
		} else {
			for (int i=0; i<ui.popupDataTable[iid].dataRow.Length; i++) {
				if ((ui.popupDataTable[iid].dataRow[i].intdata[1]==ui.popupDataTable[cid].dataRow[ui.popupDataTable[cid].selectedRow].intdata[0]) && (ui.popupDataTable[iid].dataRow[i].intdata[2]==2)) {
					ui.popupDataTable[iid].selectedRow = i;
					fnd = true;
					break;
				}
			}
		}

		// Each style method is called with 0, so it only re-reads the newly selected jersey row,
		// rewrites its label and moves the highlight. These calls neither change values nor raise
		// the rebuild flag themselves.
		updateCustShortsStyleToggle(0);
		updateCustSocksStyleToggle(0);
		updateCustColarStyleToggle(0);
		updateCustSleevesStyleToggle(0);

		updateCustNumberStyleToggle(0);

		updateCustWaistTrimStyleToggle(0);

		updateCustFrontSponsorStyleToggle(0);
		updateCustLowBackSponsorStyleToggle(0);
		updateCustUpperBackSponsorStyleToggle(0);
		updateCustShortsSponsorStyleToggle(0);
		updateCustSleeveSponsorStyleToggle(0);

		updateCustLogoStyleToggle(0);
		updateCustOtherStyleToggle(0);

		// Called last, so the highlight left on screen after the refresh belongs to the label this
		// call sets, assuming it moves the highlight the way the methods above do.
		updateCustJerseyStyleToggle(0);

		return;
	}	


	/// <summary>
	/// Moves the "displayteams" selection by deltaIndex and wraps at both ends, then rebuilds the
	/// team view.
	/// </summary>
	public void custTeamToggleClicked(int deltaIndex) {
		int cid = 0;
		for (int i=0; i<ui.popupDataTable.Length; i++) {
			if (ui.popupDataTable[i].name=="displayteams") {
				cid = i;
				break;
			}
		}
		// Any result below 0 jumps to the last row and any result above numrows-1 jumps to row 0.
		// For example, with numrows 5, row 4 plus 1 gives 5 and becomes 0, and row 0 minus 1 gives
		// -1 and becomes 4.
		ui.popupDataTable[cid].selectedRow = ui.popupDataTable[cid].selectedRow + deltaIndex;
		if (ui.popupDataTable[cid].selectedRow<0) {
			ui.popupDataTable[cid].selectedRow = ui.popupDataTable[cid].numrows-1;
		}
		if (ui.popupDataTable[cid].selectedRow>ui.popupDataTable[cid].numrows-1) {
			ui.popupDataTable[cid].selectedRow=0;
		} 
		
		// popoulateCustTeam runs after the index is wrapped, so it only ever sees a row between 0
		// and numrows-1.
		popoulateCustTeam();
		return;
	}	
	
}

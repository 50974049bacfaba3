using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	// A training match is set up on the match screen, as a competition match is.
	void MatchTrainingScreen() {
		MatchCompScreen();
	}

	void MatchTrainingScreenLiveGame() {
		MatchTrainingScreen();
	}

	int TableIndexFromTableName(string tableName) {
		for (int i = 0; i < ui.dataTable.Length; i++) {
			if (ui.dataTable[i].name == tableName) {
				return i;
			}
		}
		return -1;
	}

	// A gives 26 and Z gives 1, so a descending sort lists surnames from A to Z; anything else gives 0.
	int getCharValueHighALowZ(char c) {
		char upper = char.ToUpperInvariant(c);
		if (upper < 'A' || upper > 'Z') {
			return 0;
		}
		return 'Z' - upper + 1;
	}

	// The in-game customisation edits the same tables as the roster customisation and saves them the
	// same way, then goes back to the screen it was opened from.
	void DrawInGameCustSavingPopup() {
		uiState returnState = ui.currState;
		DrawCustSavingPopup();
		if (ui.popupDialogueEnabled == false) {
			ui.currState = returnState;
			ui.requestedState = returnState;
		}
	}
}

using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	void MatchTrainingScreen() { throw new NotImplementedException("issue 2"); }
	void MatchTrainingScreenLiveGame() { throw new NotImplementedException("issue 2"); }
	int TableIndexFromTableName(string tableName) { throw new NotImplementedException("issue 2"); }
	int getCharValueHighALowZ(char c) { throw new NotImplementedException("issue 2"); }
	void DrawInGameCustSavingPopup() { throw new NotImplementedException("issue 2"); }
}

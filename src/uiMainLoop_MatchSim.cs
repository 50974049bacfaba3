using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	void DrawSimNonUserGamesPopup(int[] matchIDs, bool[] full3D, bool redirectUserGame, bool[] isUserGame, int[] squadNumHT, int[] squadNumAT, int[] stratNumHT, int[] stratNumAT, int[] stratNumCatchupHT, int[] stratNumCatchupAT, int[] jerseyNumHT, int[] jerseyNumAT) { throw new NotImplementedException("issue 7"); }
	void DrawImportMatchDataPopup(bool redirectUserGame) { throw new NotImplementedException("issue 7"); }
}

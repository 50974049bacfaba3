using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	IEnumerator COROUTINEgenerateLeagueSchedule(int season, int compStructure, int halfLength, int leagueID, bool incpopUpIterOnCompletion) { throw new NotImplementedException("issue 5"); }
	int getCompStructure(int leagueID) { throw new NotImplementedException("issue 5"); }
	int getCurrFranchiseDifficulty() { throw new NotImplementedException("issue 5"); }
	void setCurrFranchiseDifficulty(int difficulty) { throw new NotImplementedException("issue 5"); }
	int getCurrFranchiseHalfLength() { throw new NotImplementedException("issue 5"); }
	void setCurrFranchiseHalfLength(int halfLength) { throw new NotImplementedException("issue 5"); }
}

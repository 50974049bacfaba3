using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	int getCoachID(int teamID) { throw new NotImplementedException("issue 9"); }
	string getCoachUsername(int coachID) { throw new NotImplementedException("issue 9"); }
	int getMatchTypeFromRoundNum(int roundNum) { throw new NotImplementedException("issue 9"); }
}

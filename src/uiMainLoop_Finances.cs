using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	float getOfferValue(playerData player, float marketFactor) { throw new NotImplementedException("issue 8"); }
	float getTeamFinancialBalance(int teamID) { throw new NotImplementedException("issue 8"); }
	int getTeamScoutingLevel(int teamID) { throw new NotImplementedException("issue 8"); }
}

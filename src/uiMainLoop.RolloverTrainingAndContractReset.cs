using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	
	// Used to run the week's training: injuries count down by weeksElapsed, then tiredness and condition are updated.
	IEnumerator COROUTINEupdateTraining(bool incpopUpIterOnCompletion, int userTeamID, float weeksElapsed) {
		yield return StartCoroutine(doPlayerTrainingPhase(userTeamID, weeksElapsed, incpopUpIterOnCompletion));
	}
	
	void simpleContractUpdate() {
		// With no WHERE clause, every player row is reset.
		string sqlCommand3 = "UPDATE players SET contractrenewsetting = 1, "
			+ "contractweeksremaining = 6;";
		ArrayList result3 = ui.db.BasicQueryReturnArrayList(sqlCommand3);
	}
}

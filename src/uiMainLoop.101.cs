using UnityEngine;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	
	// Used to iterate round the training and update tiredness and condition.
	IEnumerator COROUTINEupdateTraining(bool incpopUpIterOnCompletion, int userTeamID, float weeksElapsed) {
		// One cycle per day, truncated: 1.5 weeks gives 10 cycles, and under a seventh of a week
		// gives none.
		int numTrainingCycles = (int) (7*weeksElapsed);
		for(int i=0; i<numTrainingCycles; i++) {
			StartCoroutine(doPlayerTrainingPhase(userTeamID, weeksElapsed, incpopUpIterOnCompletion));
			// Pausing only on even cycles spreads the work across frames.
			if(i%2==0) {
				yield return new WaitForSeconds(0.2f);
			}
		}
		yield return 0f;
	}
	
	void simpleContractUpdate() {
		// With no WHERE clause, every player row is reset.
		string sqlCommand3 = "UPDATE players SET contractrenewsetting = 1, "
			+ "contractweeksremaining = 6;";
		ArrayList result3 = ui.db.BasicQueryReturnArrayList(sqlCommand3);
	}
}

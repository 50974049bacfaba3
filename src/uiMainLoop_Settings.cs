using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	void createDefaultDifficultyTextFile(int difficulty) { throw new NotImplementedException("issue 3"); }
	void createDefaultHalfLengthTextFile(int halfLength) { throw new NotImplementedException("issue 3"); }
	int getDefaultDifficultyFromTextFile() { throw new NotImplementedException("issue 4"); }
	int getDefaultHalfLengthFromTextFile() { throw new NotImplementedException("issue 4"); }
	void createLastLanguageTextFile(string language) { throw new NotImplementedException("issue 4"); }
	string getLastLanguageFromTextFile() { throw new NotImplementedException("issue 3"); }
	void createUIVolumeLevelTextFile() { throw new NotImplementedException("issue 4"); }
	void setVolumeLevelFromTextFile(string path) { throw new NotImplementedException("issue 3"); }
	void createUIDifficultyLevelTextFile() { throw new NotImplementedException("issue 4"); }
}

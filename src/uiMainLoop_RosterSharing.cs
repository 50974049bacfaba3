using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	IEnumerator COROUTINEuploadRosterDB(string dbPath, string url, string rosterName, string creator, string description) { throw new NotImplementedException("issue 11"); }
	IEnumerator COROUTINEgetRosterDetials(string url, int resultsPerPage, string orderBy, string searchString, string pageNum) { throw new NotImplementedException("issue 11"); }
	void DownloadRosterDBFile(string url, string localPath) { throw new NotImplementedException("issue 11"); }
	string createFriendlyDBToUpload(string rosterName, string creator, string description) { throw new NotImplementedException("issue 11"); }
}

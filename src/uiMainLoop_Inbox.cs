using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	void updateEmails(int page) { throw new NotImplementedException("issue 9"); }
	void updateSelectedMessageText() { throw new NotImplementedException("issue 9"); }
	public void pageChangeClicked(int pageChange) { throw new NotImplementedException("issue 9"); }
	IEnumerator COROUTINEupdateEmailsFromLiveDB(int page) { throw new NotImplementedException("issue 9"); }
	public void emailMessageClicked(int tableIndex, int rowIndex) { throw new NotImplementedException("issue 9"); }
	public void emailDeleteMessageClicked(int tableIndex, int rowIndex) { throw new NotImplementedException("issue 9"); }
	int getUnreadEmailCount() { throw new NotImplementedException("issue 9"); }
}

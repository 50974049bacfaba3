/*
 * Adds three private methods to the partial uiMainLoop class; each body is empty, so calls ignore
 * both arguments.
 */
using UnityEngine;
using Ionic.Zip;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {

	private void createNewDBFrenchLeague(string pathAndName, bool genFirstSeasonSchedule ) 
	{ }

	private void createNewDB_RWC19(string pathAndName, bool genFirstSeasonSchedule ) 
	{ }

	private void createNewDB_RWC95(string pathAndName, bool genFirstSeasonSchedule ) 
	{ }

}

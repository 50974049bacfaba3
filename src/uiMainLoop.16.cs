using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zip;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;


public partial class uiMainLoop : MonoBehaviour {
	private void copyGameFiles(string fromPath, string toPath) {
		// fromPath and toPath are joined to names without a separator, so both must end with one.
		// Nothing is copied unless GameDB and images exist.
		if (Directory.Exists (fromPath) && (File.Exists (fromPath + "GameDB") && Directory.Exists (fromPath + "images"))) {
			if (Directory.Exists (toPath)) {
				// Any existing destination is wiped first, so the copy fully replaces it.
				Directory.Delete (toPath, true);
			}
			Directory.CreateDirectory (toPath);
			File.Copy(fromPath + "GameDB", toPath + "GameDB");

			Directory.CreateDirectory(toPath +"images");
			DirectoryInfo di = new DirectoryInfo(fromPath + "images");
			FileInfo[] rgFiles = di.GetFiles();
			// Only top-level files are copied; subfolders are skipped.
			foreach (FileInfo fi in rgFiles) {
				string targetPath = Path.Combine (toPath + "images", fi.Name);
				fi.CopyTo (targetPath, false);
			}
			Directory.CreateDirectory(toPath + "engineinput");
		}
	}

	private static string sqlText(object value) {
		return value == null ? "" : value.ToString().Replace("'", "''");
	}

	IEnumerator COROUTINEgenerateLeaguePlayoffSchedule(bool incpopUpIterOnCompletion,int halflength) {
		// Each pair j<k is scheduled once, so 4 teams give 6 matches.
		for (int k = halflength-1; k >= 0; k--) {
			for (int j = k-1; j >= 0; j--) {
				bool home = Random.Range(0,2) == 0;
				if (home) {
					SqlOps.SQLinsert ("INSERT INTO matches VALUES (" + matchadd + ",'" + sqlText(name) + "','" + sqlText(seasonname.text) + "','" + sqlText(playoffteams[j]) + "','" + sqlText(playoffteams[k]) + "',-1,-1," + myECweek.ToString() + ")");
					playoffschedules[1] = playoffschedules[1] + 1;
				} else {
					SqlOps.SQLinsert ("INSERT INTO matches VALUES (" + matchadd + ",'" + sqlText(name) + "','" + sqlText(seasonname.text) + "','" + sqlText(playoffteams[k]) + "','" + sqlText(playoffteams[j]) + "',-1,-1," + myECweek.ToString() + ")");
					playoffschedules[0] = playoffschedules[0] + 1;
				}
				matchadd++;
				if (incpopUpIterOnCompletion) {
					updateSubPopup ();
				}
				// Yields one frame per match.
				yield return null;
			}
		}
		yield break;
	}
}

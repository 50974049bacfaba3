/*
 * Rebuilds a target folder as a copy of a game folder's GameDB file and images folder, plus an
 * empty engineinput folder, and escapes text for SQL.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zip;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;


public partial class uiMainLoop : MonoBehaviour {
	private void copyGameFiles(string fromPath, string toPath) {
		// Paths are concatenated, so each needs a trailing separator; a source without GameDB or
		// images is skipped.
		if (Directory.Exists (fromPath) && (File.Exists (fromPath + "GameDB") && Directory.Exists (fromPath + "images"))) {
			if (Directory.Exists (toPath)) {
				Directory.Delete (toPath, true);
			}
			Directory.CreateDirectory (toPath);
			File.Copy(fromPath + "GameDB", toPath + "GameDB");

			Directory.CreateDirectory(toPath +"images");
			DirectoryInfo di = new DirectoryInfo(fromPath + "images");
			FileInfo[] rgFiles = di.GetFiles();
			foreach (FileInfo fi in rgFiles) {
				string targetPath = Path.Combine (toPath + "images", fi.Name);
				fi.CopyTo (targetPath, false);
			}
			Directory.CreateDirectory(toPath + "engineinput");
		}
	}

	private static string sqlText(object value) {
		// Doubles single quotes, so it's becomes it''s; null gives an empty string.
		return value == null ? "" : value.ToString().Replace("'", "''");
	}
}

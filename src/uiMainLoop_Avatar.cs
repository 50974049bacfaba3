using UnityEngine;
using System;
using System.Collections;

public partial class uiMainLoop : MonoBehaviour {
	Texture2D GenerateAvatarTexNew(playerData player) { throw new NotImplementedException("issue 9"); }
	Texture2D OverlayJerseyNum(ref Texture2D jerseyTex, int numberStyle, int number, Color primary, Color secondary, Color tertiary) { throw new NotImplementedException("issue 10"); }
	string Md5Sum(string text) { throw new NotImplementedException("issue 10"); }
}

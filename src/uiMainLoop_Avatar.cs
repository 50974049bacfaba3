using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

public partial class uiMainLoop : MonoBehaviour {

	// A vertical offset of 1 (eyesPosVert, nosePosVert, lipsPosVert run -1..1) moves that feature this many pixels up.
	const int _AVATAR_FEATURE_MAX_SHIFT = 4;

	/// <summary>
	/// Builds the 150x150 portrait of a player who has no bundled image. The layers are painted in
	/// order: base (skin), face, ears, wrinkles, eyes, eyebrows, nose, lips, stubble, beard, hair,
	/// headgear. Each layer covers what lies beneath by its own alpha, in its own colours; the
	/// headgear masks take the player's headgear colours instead.
	/// </summary>
	Texture2D GenerateAvatarTexNew(playerData player) {
		int textureSize = 150;
		playerAppearance look = player.appearance;
		string skin = "skin" + look.skinColor.ToString();
		string hairColour = "_colour" + look.hairColor.ToString();
		int eyesShift = Mathf.RoundToInt(look.eyesPosVert * _AVATAR_FEATURE_MAX_SHIFT);
		int noseShift = Mathf.RoundToInt(look.nosePosVert * _AVATAR_FEATURE_MAX_SHIFT);
		int lipsShift = Mathf.RoundToInt(look.lipsPosVert * _AVATAR_FEATURE_MAX_SHIFT);

		// Starts fully transparent, so the portrait shows over whatever background it is drawn on.
		Color[] texPix = new Color[textureSize * textureSize];
		paintAvatarLayer(texPix, textureSize, "avatarbases/" + skin + "_base" + look.baseNum.ToString(), 0, Color.white);
		paintAvatarLayer(texPix, textureSize, "avatarcreation/faces/" + skin + "_face" + look.face.ToString(), 0, Color.white);
		paintAvatarLayer(texPix, textureSize, "avatarcreation/ears/" + skin + "_ears" + look.ears.ToString(), 0, Color.white);
		if (look.wrinkles > 0) {
			paintAvatarLayer(texPix, textureSize, "avatarcreation/wrinkles/wrinkles" + look.wrinkles.ToString(), 0, Color.white);
		}
		paintAvatarLayer(texPix, textureSize, "avatarcreation/eyes/eyes" + look.eyes.ToString() + "_colour" + look.eyeColor.ToString(), eyesShift, Color.white);
		paintAvatarLayer(texPix, textureSize, "avatarcreation/eyebrows/eyebrows" + look.eyebrows.ToString() + hairColour, eyesShift, Color.white);
		paintAvatarLayer(texPix, textureSize, "avatarcreation/noses/" + skin + "_nose" + look.nose.ToString(), noseShift, Color.white);
		paintAvatarLayer(texPix, textureSize, "avatarcreation/lips/lips" + look.lips.ToString(), lipsShift, Color.white);
		if (look.stubble > 0) {
			paintAvatarLayer(texPix, textureSize, "avatarcreation/stubble/stubble" + look.stubble.ToString() + hairColour, 0, Color.white);
		}
		if (look.beard > 0) {
			paintAvatarLayer(texPix, textureSize, "avatarcreation/beards/beard" + look.beard.ToString() + hairColour, 0, Color.white);
		}
		// hasHair 0 keeps the four shaved styles, any other value the eight full styles.
		if (look.hasHair == 0) {
			paintAvatarLayer(texPix, textureSize, "avatarcreation/hair/shaved" + look.hair.ToString() + hairColour, 0, Color.white);
		} else {
			paintAvatarLayer(texPix, textureSize, "avatarcreation/hair/hair" + look.hair.ToString() + hairColour, 0, Color.white);
		}
		if (look.headgear > 0) {
			paintAvatarLayer(texPix, textureSize, "avatarcreation/headgear/headgear_primary", 0, new Color(look.headgearPrimR, look.headgearPrimG, look.headgearPrimB, 1f));
			paintAvatarLayer(texPix, textureSize, "avatarcreation/headgear/headgear_secondary", 0, new Color(look.headgearSecR, look.headgearSecG, look.headgearSecB, 1f));
		}

		Texture2D output = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, false);
		output.SetPixels(texPix);
		output.Apply();
		return output;
	}

	// Paints one layer over texPix (size x size), scaled from the layer's own size and moved up by
	// shift pixels. The layer colour is multiplied by tint (white keeps the art's own colours).
	void paintAvatarLayer(Color[] texPix, int size, string path, int shift, Color tint) {
		Texture2D layer = Resources.Load(path) as Texture2D;
		Color[] layerPix = layer.GetPixels();
		for (int y = 0; y < size; y++) {
			int srcY = y - shift;
			if (srcY < 0 || srcY >= size) {
				continue;
			}
			int layerRow = (srcY * layer.height / size) * layer.width;
			for (int x = 0; x < size; x++) {
				Color layerColour = layerPix[layerRow + x * layer.width / size];
				if (layerColour.a > 0f) {
					int i = y * size + x;
					float alpha = Mathf.Max(texPix[i].a, layerColour.a);
					texPix[i] = Color.Lerp(texPix[i], layerColour * tint, layerColour.a);
					texPix[i].a = alpha;
				}
			}
		}
	}

	/// <summary>
	/// Paints the shirt number onto a kit made by GenerateJersey and returns the same texture. The
	/// masks are kit-sized like GenerateJersey's, one per digit place ("single" for 0-9, "left" and
	/// "right" for 10-99) and per colour: the tertiary outline first, then the secondary outline,
	/// then the primary fill on top.
	/// </summary>
	Texture2D OverlayJerseyNum(ref Texture2D jerseyTex, int number, int numberStyle, Color primary, Color secondary, Color tertiary) {
		Color[] texPix = jerseyTex.GetPixels();
		string folder = "jerseycreation/numberstyles/style" + numberStyle.ToString() + "/";
		string[] digitMasks;
		if (number < 10) {
			digitMasks = new string[] { folder + "single_" + number.ToString() };
		} else {
			digitMasks = new string[] { folder + "left_" + ((number / 10) % 10).ToString(), folder + "right_" + (number % 10).ToString() };
		}
		for (int d = 0; d < digitMasks.Length; d++) {
			paintJerseyNumMask(texPix, digitMasks[d] + "_tertiary", tertiary);
			paintJerseyNumMask(texPix, digitMasks[d] + "_secondary", secondary);
			paintJerseyNumMask(texPix, digitMasks[d], primary);
		}
		jerseyTex.SetPixels(texPix);
		jerseyTex.Apply();
		return jerseyTex;
	}

	// Same blend as GenerateJersey's layers: the mask's alpha is the weight toward the colour.
	void paintJerseyNumMask(Color[] texPix, string path, Color decalColor) {
		Texture2D mask = Resources.Load(path) as Texture2D;
		Color[] maskPix = mask.GetPixels();
		for (int i = 0; i < texPix.Length; ++i) {
			if (maskPix[i].a > 0f) {
				texPix[i] = Color.Lerp(texPix[i], decalColor, maskPix[i].a);
				texPix[i].a = 1f;
			}
		}
	}

	// MD5 of the UTF-8 text as 32 lower-case hex digits, the form the live database scripts check.
	string Md5Sum(string text) {
		byte[] hashBytes;
		using (MD5 md5 = MD5.Create()) {
			hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
		}
		StringBuilder hashString = new StringBuilder();
		for (int i = 0; i < hashBytes.Length; i++) {
			hashString.Append(hashBytes[i].ToString("x2"));
		}
		return hashString.ToString();
	}
}

/*
 * Composites one 256 by 256 kit texture from a stack of alpha masks loaded out of the Resources
 * folder. One static method reads the base image into a pixel array. It then runs a long series of
 * identical blend passes over that array: each pass picks a mask path from a style number, loads
 * the mask and lerps the chosen colour into every pixel the mask covers. The only shared state is
 * a few locals that every pass reuses (the path string, the current colour, the mask pixels and
 * the threshold), so each section must set them before its loop. The order of the passes decides
 * what ends up on top, and the finished array is copied into a new texture that is returned to the
 * caller.
 */
using UnityEngine;


/// <summary>
/// The only member is a static method, so generating a kit needs neither an instance of this
/// component nor any scene state.
/// </summary>
public partial class uiMainLoop : MonoBehaviour {

  /// <summary>
  /// Builds one kit texture by painting layers over the base_all image in a fixed order: jersey,
  /// shorts, socks, collar, sleeve trim, waist trim, other details, front, lower back, upper back,
  /// shorts and sleeve sponsors, crest, then wrinkle and shadow shading. Each later layer covers
  /// the earlier ones wherever its mask has alpha. Every mask must load as a readable Texture2D
  /// with at least as many pixels as base_all, because it is read at the same index as the base.
  /// Many arguments are Colors next to each other, and the sponsor, collar and sleeve secondary and
  /// tertiary colours come after logoStyle, so a caller that swaps two of them still compiles and
  /// just paints the wrong colour.
  /// </summary>
  public static Texture2D GenerateJersey(int jerseyStyle,Color jerseyRGBPrim,Color jerseyRGBSec,Color jerseyRGBTert,int shortStyle,Color shortRGBPrim,Color shortRGBSec,Color shortRGBTert,int sockStyle,Color sockRGBPrim,Color sockRGBSec,Color sockRGBTert,Color colarRGBPrim,Color sleveRGBPrim,int waisttrimStyle,Color waisttrimRGBPrim,int sponsor_frontStyle,Color sponsor_frontRGBPrim,int sponsor_lower_backStyle,Color sponsor_lower_backRGBPrim,int sponsor_upper_backStyle,Color sponsor_upper_backRGBPrim,int sponsor_shortsStyle,Color sponsor_shortsRGBPrim,int otherStyle,Color otherRGBPrim,Color otherRGBSec,Color otherRGBTert,int sleveSponsorStyle,Color sleveSponsorRGBPrim,Color sleveSponsorRGBSec,Color sleveSponsorRGBTert,int logoStyle,
    Color sponsor_frontRGBSec,
    Color sponsor_frontRGBTert,
    Color sponsor_lower_backRGBSec,
    Color sponsor_lower_backRGBTert,
    Color sponsor_upper_backRGBSec,
    Color sponsor_upper_backRGBTert,
    Color sponsor_shortsRGBSec,
    Color sponsor_shortsRGBTert,
    Color colarRGBSec,
    Color colarRGBTert,
    int colarStyle,
    Color sleveRGBSec,
    Color sleveRGBTert,
    int sleveStyle) 
    {
      
    // This sets the output size. It has to match the pixel count of base_all for the SetPixels
    // call at the end to line up.
    int textureSize = 256;
    
    
    Texture2D tex = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, false);
    Texture2D tmp_tex = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, false);
    // tempStr is the single path variable that every section writes before it loads a mask. Each
    // section resets it before its style checks, either to a default mask or to empty. Because of
    // that reset, a path left over from the previous section is never loaded again when no style
    // branch matches.
    string tempStr;
		Color[] texPix = tex.GetPixels();


    Color[] tmpTex = tex.GetPixels();
    Destroy(tex);
    Destroy(tmp_tex);
    
    // From here on, every layer paints into texPix, the pixel array read from this base. The
    // result reaches a texture only through SetPixels on the new output, so the loaded base asset
    // is left unchanged.
    tex = Resources.Load("jerseycreation/base_all") as Texture2D;
    // The size of this array sets the loop bound for every layer. The array is also handed whole
    // to SetPixels on the 256 by 256 output, so base_all is expected to hold 256 x 256 = 65536
    // pixels.
    texPix = tex.GetPixels();
    // jersey code
    tempStr = "jerseycreation/jerseystyles/base_plain";
    // The plain mask gives the jersey area its primary colour before any pattern, so every style
    // has a filled base to draw on.
    Color decalColor = jerseyRGBPrim;
    // Resources.Load takes a path relative to a Resources folder with no file extension, and
    // returns null when nothing is found there. With the as cast, a missing or non-texture asset
    // gives null here, and the GetPixels call on the next line then throws.
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    // GetPixels returns the mask's pixels in the same order as texPix: row by row, starting at the
    // bottom-left. That shared order is what lets index i name the same texel in both arrays. It
    // only holds when the mask has the base's width. A 512-wide mask would put its index 256 at
    // (256,0), while the base's index 256 is (0,1), so the layer would be shifted.
    tmpTex = tmp_tex.GetPixels();
    // Zero means any mask pixel with even slight alpha takes part in the blend.
    float alphaThresh = 0.0f;
    // decalAlpha carries the current pixel's mask alpha into the blend. It is declared once and
    // reused by every pass, so the value it holds between passes means nothing.
    float decalAlpha;
    // A mask's alpha is the blend weight toward the layer colour, so a soft mask edge gives a soft
    // colour edge. For example, a white base (1,1,1) under a red colour (1,0,0) at mask alpha 0.25
    // becomes (1,0.75,0.75), and at alpha 1 the pixel is fully replaced.
    for (int i = 0; i < texPix.Length; ++i) {
      // The test is strict, so only pixels whose mask alpha is exactly zero are skipped. Skipped
      // pixels keep their current colour and alpha, so a pixel no layer touches keeps the alpha
      // that base_all gave it.
      if (tmpTex[i].a > alphaThresh) {
        // Only the mask's alpha matters in the coloured passes. Its red, green and blue are
        // ignored, so a mask can be drawn in any colour as long as its transparency is right.
        decalAlpha = tmpTex[i].a;
        // Lerp works channel by channel as current + (colour - current) * alpha. For example, a
        // channel at 0.4 moving toward a colour channel of 1 at mask alpha 0.5 ends at 0.7.
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        // Color.Lerp also blends alpha, so a partial mask would leave the pixel partly
        // transparent. Forcing alpha to 1 keeps every painted pixel opaque in the output.
        texPix[i].a = 1f;
      }
    }
    
    // Starts empty so that single-mask jersey styles skip the tertiary pass.
    string tempStr_sec = string.Empty;    
    // style code
    tempStr = "jerseycreation/jerseystyles/modern";
    // A jerseyStyle of 0, or any number without a branch, keeps the modern default set just above,
    // which is the same mask as style 1. It also leaves tempStr_sec empty, so the jersey gets one
    // secondary pattern and no tertiary pattern.
    if (jerseyStyle == 1)      { tempStr = "jerseycreation/jerseystyles/modern"; }
    if (jerseyStyle == 2)      { tempStr = "jerseycreation/jerseystyles/modern2"; }
    if (jerseyStyle == 3)      { tempStr = "jerseycreation/jerseystyles/wc_style"; }
    if (jerseyStyle == 4)      { tempStr = "jerseycreation/jerseystyles/back_shoulder_stripe"; }
    if (jerseyStyle == 5)      { tempStr = "jerseycreation/jerseystyles/diagonal"; }
    if (jerseyStyle == 6)      { tempStr = "jerseycreation/jerseystyles/modern_lines_patch"; }
    if (jerseyStyle == 7)      { tempStr = "jerseycreation/jerseystyles/modern_stripe"; }
    if (jerseyStyle == 8)      { tempStr = "jerseycreation/jerseystyles/old_stripe"; }
    if (jerseyStyle == 9)      { tempStr = "jerseycreation/jerseystyles/shoulders"; }
    // Each test compares jerseyStyle with a different constant, so at most one branch can match.
    // The mix of if and else-if in this chain therefore picks the same paths as a single chain
    // would. Styles that set tempStr_sec use two masks: tempStr is painted in the secondary colour
    // and tempStr_sec in the tertiary colour.
    if (jerseyStyle == 10)      { 
        // In a two-mask style, this mask takes jerseyRGBSec and its partner takes jerseyRGBTert.
        // Swapping the two paths would swap which colour lands on top wherever the masks overlap.
        tempStr = "jerseycreation/jerseystyles/50_50_modern_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/50_50_modern_tertiary";
    }
    else if (jerseyStyle == 11)      { 
        tempStr = "jerseycreation/jerseystyles/50_50_oldschool_seconary"; 
        tempStr_sec = "jerseycreation/jerseystyles/50_50_oldschool_tertiary";
    }
    else if (jerseyStyle == 12)      { 
        tempStr = "jerseycreation/jerseystyles/50_50_gradient_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/50_50_gradient_tertiary";
    }
    else if (jerseyStyle == 13)      { 
        tempStr = "jerseycreation/jerseystyles/shoulder_stripe_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/shoulder_stripe_tertiary";
    }
    // Styles 14 and 15 each use one mask. Since each pass blends a single colour, a smooth change
    // of colour across the jersey can only come from graded alpha inside that mask.
    if (jerseyStyle == 14)      { tempStr = "jerseycreation/jerseystyles/shoulders_gradient"; }
    if (jerseyStyle == 15)      { tempStr = "jerseycreation/jerseystyles/wc_style_gradient"; }
    
    if (jerseyStyle == 16)      { 
        tempStr = "jerseycreation/jerseystyles/half_stripe_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/half_stripe_tertiary";
    }
    else if (jerseyStyle == 17)      { 
        tempStr = "jerseycreation/jerseystyles/hard_line_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/hard_line_tertiary";
    }
    else if (jerseyStyle == 18)      { 
        tempStr = "jerseycreation/jerseystyles/soft_line_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/soft_line_tertiary";
    }
    else if (jerseyStyle == 19)      { 
        tempStr = "jerseycreation/jerseystyles/squares_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/squares_tertiary";
    }
    else if (jerseyStyle == 20)      { 
        tempStr = "jerseycreation/jerseystyles/thin_lines_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/thin_lines_tertiary";
    }
    else if (jerseyStyle == 21)      { 
        tempStr = "jerseycreation/jerseystyles/Agen_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/Agen_away_tertiary";
    }
    // A new style number must not reuse an existing constant. In this mix of plain if and else-if,
    // a repeated number in a later plain if would overwrite an earlier branch's tempStr but leave
    // that branch's tempStr_sec set, pairing two unrelated masks.
    if (jerseyStyle == 22)      { tempStr = "jerseycreation/jerseystyles/Agen_home"; }
    if (jerseyStyle == 23)      { tempStr = "jerseycreation/jerseystyles/Aurlllac_H_A"; }
    else if (jerseyStyle == 24)      { 
        tempStr = "jerseycreation/jerseystyles/bayonne_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/bayonne_away_tertiary";
    }
    if (jerseyStyle == 25)      { tempStr = "jerseycreation/jerseystyles/bayonne_home"; }
    else if (jerseyStyle == 26)      { 
        tempStr = "jerseycreation/jerseystyles/beziers_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/beziers_away_tertiary";
    }
    else if (jerseyStyle == 27)      { 
        tempStr = "jerseycreation/jerseystyles/beziers_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/beziers_home_tertiary";
    }
    if (jerseyStyle == 28)      { tempStr = "jerseycreation/jerseystyles/biarritz_away"; }
    else if (jerseyStyle == 29)      { 
        tempStr = "jerseycreation/jerseystyles/biarritz_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/biarritz_home_tertiary";
    }
    else if (jerseyStyle == 30)      { 
        tempStr = "jerseycreation/jerseystyles/bordeux_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/bordeux_away_tertiary";
    }
    else if (jerseyStyle == 31)      { 
        tempStr = "jerseycreation/jerseystyles/Bordeux_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/Bordeux_home_tertiary";
    }
    else if (jerseyStyle == 32)      { 
        tempStr = "jerseycreation/jerseystyles/brive_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/brive_away_tertiary";
    }
    else if (jerseyStyle == 33)      { 
        tempStr = "jerseycreation/jerseystyles/brive_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/brive_home_tertiary";
    }
    else if (jerseyStyle == 34)      { 
        tempStr = "jerseycreation/jerseystyles/carcassone_away_secondary";
        tempStr_sec = "jerseycreation/jerseystyles/carcassone_away_tertiary";
    }
    else if (jerseyStyle == 35)      { 
        tempStr = "jerseycreation/jerseystyles/carcassone_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/carcassone_home_tertiary";
    }
    else if (jerseyStyle == 36)      { 
        tempStr = "jerseycreation/jerseystyles/castres_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/castres__home_tertiary";
    }
    // Style 37 sets only a secondary path, so it paints one pattern. tempStr_sec keeps the empty
    // value it was given before the chain, because no other branch matched.
    if (jerseyStyle == 37)      { tempStr = "jerseycreation/jerseystyles/castre_away_secondary"; }
    else if (jerseyStyle == 38)      { 
        tempStr = "jerseycreation/jerseystyles/charente_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/charente_away_tertiary";
    }
    else if (jerseyStyle == 39)      { 
        tempStr = "jerseycreation/jerseystyles/charente_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/charente_home_tertiary";
    }
    else if (jerseyStyle == 40)      { 
        tempStr = "jerseycreation/jerseystyles/clermont_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/clermont_home__tertiary";
    }
    if (jerseyStyle == 41)      { tempStr = "jerseycreation/jerseystyles/colmiers_away"; }
    if (jerseyStyle == 42)      { tempStr = "jerseycreation/jerseystyles/colmiers_home"; }
    else if (jerseyStyle == 43)      { 
        tempStr = "jerseycreation/jerseystyles/dax_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/dax_away_tertiary";
    }
    if (jerseyStyle == 44)      { tempStr = "jerseycreation/jerseystyles/dax_home"; }
    else if (jerseyStyle == 45)      { 
        tempStr = "jerseycreation/jerseystyles/grenoble_away_secondary";
        tempStr_sec = "jerseycreation/jerseystyles/grenoble_away_tertiary";
    }
    else if (jerseyStyle == 46)      { 
        tempStr = "jerseycreation/jerseystyles/grenoble_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/grenoble_home_tertiary";
    }
    else if (jerseyStyle == 47)      { 
        tempStr = "jerseycreation/jerseystyles/Lyon_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/Lyon_away_tertiary";
    }
    else if (jerseyStyle == 48)      { 
        tempStr = "jerseycreation/jerseystyles/Lyon_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/Lyon_home_tertiary";
    }
    else if (jerseyStyle == 49)      { 
        tempStr = "jerseycreation/jerseystyles/massy_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/massy_away_tertiary";
    }
    else if (jerseyStyle == 50)      { 
        tempStr = "jerseycreation/jerseystyles/massy_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/massy_home_tertiary";
    }
    else if (jerseyStyle == 51)      { 
        tempStr = "jerseycreation/jerseystyles/montauban_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/montauban_away_tertiary";
    }
    if (jerseyStyle == 52)      { tempStr = "jerseycreation/jerseystyles/montauban_home"; }
    if (jerseyStyle == 53)      { tempStr = "jerseycreation/jerseystyles/montpellier_away"; }
    if (jerseyStyle == 54)      { tempStr = "jerseycreation/jerseystyles/montpellier_home"; }
    else if (jerseyStyle == 55)      { 
        tempStr = "jerseycreation/jerseystyles/narbonne_H_A_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/narbonne_H_A_tertiary";
    }
    if (jerseyStyle == 56)      { tempStr = "jerseycreation/jerseystyles/nevers_away"; }
    if (jerseyStyle == 57)      { tempStr = "jerseycreation/jerseystyles/nevers_home"; }
    else if (jerseyStyle == 58)      { 
        tempStr = "jerseycreation/jerseystyles/oyonnax_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/oyonnax_away_tertiary";
    }
    else if (jerseyStyle == 59)      { 
        tempStr = "jerseycreation/jerseystyles/oyonnax_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/oyonnax_home_tertiary";
    }
    else if (jerseyStyle == 60)      { 
        tempStr = "jerseycreation/jerseystyles/paris_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/paris_away_tertiary";
    }
    else if (jerseyStyle == 61)      { 
        tempStr = "jerseycreation/jerseystyles/Paris_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/Paris_home_tertiary";
    }
    else if (jerseyStyle == 62)      { 
        tempStr = "jerseycreation/jerseystyles/pau_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/pau_away_tertiary";
    }
    else if (jerseyStyle == 63)      { 
        tempStr = "jerseycreation/jerseystyles/pau_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/pau_home_tertiary";
    }
    // Styles 64 and 72 are single-mask styles, unlike the styles just after them, so jerseyRGBTert
    // has no effect for them.
    if (jerseyStyle == 64)      { tempStr = "jerseycreation/jerseystyles/perpignan_away_secondary"; }
    else if (jerseyStyle == 65)      { 
        tempStr = "jerseycreation/jerseystyles/perpignan_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/perpignan_home_tertiary";
    }
    if (jerseyStyle == 66)      { tempStr = "jerseycreation/jerseystyles/racing_away"; }
    if (jerseyStyle == 67)      { tempStr = "jerseycreation/jerseystyles/racing_home"; }
    else if (jerseyStyle == 68)      { 
        tempStr = "jerseycreation/jerseystyles/stade_montois_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/stade_montois_away_tertiary";
    }
    else if (jerseyStyle == 69)      { 
        tempStr = "jerseycreation/jerseystyles/stade_montois_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/stade_montois_home_tertiary";
    }
    else if (jerseyStyle == 70)      { 
        tempStr = "jerseycreation/jerseystyles/stade_rochelais_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/stade_rochelais_away_tertiary";
    }
    else if (jerseyStyle == 71)      { 
        tempStr = "jerseycreation/jerseystyles/stade_rochelais_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/stade_rochelais_home_tertiary";
    }
    if (jerseyStyle == 72)      { tempStr = "jerseycreation/jerseystyles/toulon_away_secondary"; }
    else if (jerseyStyle == 73)      { 
        tempStr = "jerseycreation/jerseystyles/toulon_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/toulon_home_tertiary";
    }
    else if (jerseyStyle == 74)      { 
        tempStr = "jerseycreation/jerseystyles/toulouse_away_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/toulouse_away_tertiary";
    }
    else if (jerseyStyle == 75)      { 
        tempStr = "jerseycreation/jerseystyles/toulouse_home_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/toulouse_home_tertiary";
    }
    if (jerseyStyle == 76)      { tempStr = "jerseycreation/jerseystyles/vannes_away_secondary"; }
    if (jerseyStyle == 77)      { tempStr = "jerseycreation/jerseystyles/vannes_home_secondary"; }
    else if (jerseyStyle == 78)      { 
        // Style 78 loads the same two masks as style 20, so the two numbers give the same jersey
        // pattern.
        tempStr = "jerseycreation/jerseystyles/thin_lines_secondary"; 
        tempStr_sec = "jerseycreation/jerseystyles/thin_lines_tertiary";
    }
    else if (jerseyStyle == 79)      { 
        // Style 79 is the highest jersey number with a branch. Any larger number falls back to the
        // modern mask set before the chain.
        tempStr = "jerseycreation/jerseystyles/clermont_away_sec";
        tempStr_sec = "jerseycreation/jerseystyles/clermont_away_tert";
    }


    // The secondary pattern is painted over the primary fill, so the primary colour only shows
    // where the pattern mask is transparent or partly transparent.
    decalColor = jerseyRGBSec;
    // At this point tempStr holds the default, a single-mask path, or the secondary half of a
    // pair. The tertiary path waits in tempStr_sec until after this pass.
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    // alphaThresh is set again before every loop. To change the threshold for one layer, edit only
    // that layer's assignment; the other layers keep 0.
    alphaThresh = 0.0f;
    // Every layer in the file repeats this same loop body, with only decalColor and the mask
    // changing. A change to the blend rule must be copied into every pass to keep the layers
    // consistent.
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }

    // Only styles that set tempStr_sec get a tertiary pass. The tertiary mask is painted after the
    // secondary mask, so it wins wherever the two overlap.
    if (tempStr_sec != string.Empty) {
        // Copying tempStr_sec into tempStr lets this load line match the other passes. The shorts
        // section overwrites tempStr next, so nothing later depends on the value set here.
        tempStr = tempStr_sec;
        decalColor = jerseyRGBTert;
        tmp_tex = Resources.Load(tempStr) as Texture2D;
        tmpTex = tmp_tex.GetPixels();
        alphaThresh = 0.0f;
        for (int i = 0; i < texPix.Length; ++i) {
            if (tmpTex[i].a > alphaThresh) {
                decalAlpha = tmpTex[i].a;
                texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
                texPix[i].a = 1f;
            }
        }
    }
    
    // short code
    tempStr = "jerseycreation/shortstyles/base_plain";
    // The shorts are painted after the jersey, so where the two masks overlap, the shorts colour
    // wins.
    decalColor = shortRGBPrim;
    // The shorts base mask is loaded for every call. shortStyle only selects the patterns painted
    // on top of it.
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }

    // A shortStyle without a branch, 0 included, falls back to this first pattern, so every call
    // paints some secondary pattern on the shorts.
    tempStr = "jerseycreation/shortstyles/double_thin";
    // These ifs are independent rather than chained, which works only because each one compares
    // with a different number. The last matching assignment wins, so a duplicated number would
    // quietly take the later path.
    if (shortStyle == 1)      { tempStr = "jerseycreation/shortstyles/double_thin"; }
    if (shortStyle == 2)      { tempStr = "jerseycreation/shortstyles/modern2"; }
    if (shortStyle == 3)      { tempStr = "jerseycreation/shortstyles/single_thick"; }
    if (shortStyle == 4)      { tempStr = "jerseycreation/shortstyles/single_thin"; }
    if (shortStyle == 5)      { tempStr = "jerseycreation/shortstyles/triple_thin"; }
    if (shortStyle == 6)      { tempStr = "jerseycreation/shortstyles/wc_style"; }

    if (shortStyle == 7)      { tempStr = "jerseycreation/shortstyles/agen_shorts"; }
    if (shortStyle == 8)      { tempStr = "jerseycreation/shortstyles/bayonne_shorts"; }
    // Styles 9, 13, 19 and 28 load a secondary mask here and are paired with a tertiary mask in a
    // later block. When a style is added, the two shorts chains have to be kept in step.
    if (shortStyle == 9)      { tempStr = "jerseycreation/shortstyles/beziers_shorts_secondary"; }
    if (shortStyle == 10)      { tempStr = "jerseycreation/shortstyles/bordeaux_shorts"; }
    if (shortStyle == 11)      { tempStr = "jerseycreation/shortstyles/brive_shorts"; }
    if (shortStyle == 12)      { tempStr = "jerseycreation/shortstyles/castres_shorts"; }
    if (shortStyle == 13)      { tempStr = "jerseycreation/shortstyles/charente_shorts_secondary"; }
    if (shortStyle == 14)      { tempStr = "jerseycreation/shortstyles/colmiers_A_shorts"; }
    if (shortStyle == 15)      { tempStr = "jerseycreation/shortstyles/colmiers_H_shorts"; }
    if (shortStyle == 16)      { tempStr = "jerseycreation/shortstyles/grenoble_shorts"; }
    if (shortStyle == 17)      { tempStr = "jerseycreation/shortstyles/Lyon_A_shorts"; }
    if (shortStyle == 18)      { tempStr = "jerseycreation/shortstyles/Lyon_H_shorts"; }
    if (shortStyle == 19)      { tempStr = "jerseycreation/shortstyles/massy_shorts_secondary"; }
    if (shortStyle == 20)      { tempStr = "jerseycreation/shortstyles/montauban_shorts"; }
    if (shortStyle == 21)      { tempStr = "jerseycreation/shortstyles/narbonne_shorts"; }
    if (shortStyle == 22)      { tempStr = "jerseycreation/shortstyles/Paris_shorts"; }
    if (shortStyle == 23)      { tempStr = "jerseycreation/shortstyles/perpignan_shorts"; }
    if (shortStyle == 24)      { tempStr = "jerseycreation/shortstyles/tolouse_shorts"; }
    if (shortStyle == 25)      { tempStr = "jerseycreation/shortstyles/vannes_shorts"; }
    if (shortStyle == 26)      { tempStr = "jerseycreation/shortstyles/agen_H_shorts"; }
    if (shortStyle == 27)      { tempStr = "jerseycreation/shortstyles/bayonne_A_shorts"; }
    if (shortStyle == 28)      { tempStr = "jerseycreation/shortstyles/Biarritz_shorts_sec"; }
    if (shortStyle == 29)      { tempStr = "jerseycreation/shortstyles/clermont_A_shorts"; }
    if (shortStyle == 30)      { tempStr = "jerseycreation/shortstyles/Pau_A_shorts"; }
    if (shortStyle == 31)      { tempStr = "jerseycreation/shortstyles/Pau_H_shorts"; }
    if (shortStyle == 32)      { tempStr = "jerseycreation/shortstyles/Tolouse_A_shorts"; }
    if (shortStyle == 33)      { tempStr = "jerseycreation/shortstyles/toulon_H_shorts"; }
    // shortRGBSec colours whichever pattern was picked above, including the double_thin fallback
    // used for unmapped styles.
    decalColor = shortRGBSec;
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    // This pass runs for every shortStyle, because the chain above always leaves a path. Only the
    // tertiary shorts pass further down can be skipped.
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }
    
    
    // Cleared first, so only styles 9, 13, 19 and 28 get a tertiary shorts pass. Every other
    // value, including unmapped ones, skips it.
    tempStr = string.Empty;
    // To give a shorts style a tertiary layer, replace its empty assignment in this block with a
    // mask path. The secondary mask chosen for the same number in the block above is then painted
    // beneath it.
    if (shortStyle == 1)      { tempStr = string.Empty; }
    if (shortStyle == 2)      { tempStr = string.Empty; }
    if (shortStyle == 3)      { tempStr = string.Empty; }
    if (shortStyle == 4)      { tempStr = string.Empty; }
    if (shortStyle == 5)      { tempStr = string.Empty; }
    if (shortStyle == 6)      { tempStr = string.Empty; }

    if (shortStyle == 7)      { tempStr = string.Empty; }
    if (shortStyle == 8)      { tempStr = string.Empty; }
    // For style 9, the tertiary mask is painted after the secondary one. Where both masks have
    // alpha, shortRGBTert is the colour that remains.
    if (shortStyle == 9)      { tempStr = "jerseycreation/shortstyles/beziers_shorts_tert"; }
    if (shortStyle == 10)      { tempStr = string.Empty; }
    if (shortStyle == 11)      { tempStr = string.Empty; }
    if (shortStyle == 12)      { tempStr = string.Empty; }
    if (shortStyle == 13)      { tempStr = "jerseycreation/shortstyles/charente_shorts_tertiary"; }
    if (shortStyle == 14)      { tempStr = string.Empty; }
    if (shortStyle == 15)      { tempStr = string.Empty; }
    if (shortStyle == 16)      { tempStr = string.Empty; }
    if (shortStyle == 17)      { tempStr = string.Empty; }
    if (shortStyle == 18)      { tempStr = string.Empty; }
    if (shortStyle == 19)      { tempStr = "jerseycreation/shortstyles/massy_shorts_tertiary"; }
    if (shortStyle == 20)      { tempStr = string.Empty; }
    if (shortStyle == 21)      { tempStr = string.Empty; }
    if (shortStyle == 22)      { tempStr = string.Empty; }
    if (shortStyle == 23)      { tempStr = string.Empty; }
    if (shortStyle == 24)      { tempStr = string.Empty; }
    if (shortStyle == 25)      { tempStr = string.Empty; }
    if (shortStyle == 26)      { tempStr = string.Empty; }
    if (shortStyle == 27)      { tempStr = string.Empty; }
    if (shortStyle == 28)      { tempStr = "jerseycreation/shortstyles/Biarritz_shorts_tert"; }
    if (shortStyle == 29)      { tempStr = string.Empty; }
    if (shortStyle == 30)      { tempStr = string.Empty; }
    if (shortStyle == 31)      { tempStr = string.Empty; }
    if (shortStyle == 32)      { tempStr = string.Empty; }
    if (shortStyle == 33)      { tempStr = string.Empty; }
    // The colour is set before the empty check. It is unused when the pass is skipped, because the
    // next pass sets its own colour first.
    decalColor = shortRGBTert;
    // This empty check is what makes the layer optional. It skips the load entirely, so styles
    // without a tertiary layer need no mask asset for it.
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    
    
    
    // sock code
    tempStr = "jerseycreation/sockstyles/base_plain";
    // The sock fill goes on after the shorts and before the sock pattern, following the same
    // base-then-pattern rule as the jersey and shorts.
    decalColor = sockRGBPrim;
    // Like the jersey and shorts bases, this mask is loaded on every call, so the sock area always
    // receives sockRGBPrim before any pattern.
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }
    
    // A sockStyle without a branch falls back to this first pattern, so every call paints a
    // secondary sock pattern.
    tempStr = "jerseycreation/sockstyles/double_thick";
    // As with the shorts, each number has its own independent if, so at most one of these
    // assignments takes effect. Numbers outside 1 to 33 keep the double_thick default.
    if (sockStyle == 1)      { tempStr = "jerseycreation/sockstyles/double_thick"; }
    if (sockStyle == 2)      { tempStr = "jerseycreation/sockstyles/double_thin"; }
    if (sockStyle == 3)      { tempStr = "jerseycreation/sockstyles/top_thick"; }
    if (sockStyle == 4)      { tempStr = "jerseycreation/sockstyles/triple_thin"; }
    if (sockStyle == 5)      { tempStr = "jerseycreation/sockstyles/wc_style"; }
    
    if (sockStyle == 6)      { tempStr = "jerseycreation/sockstyles/beziers_socks"; }
    // Sock styles 1 to 6, 11, 12, 17, 20, 21, 25, 27, 31 and 33 stop at two colours. Every other
    // number from 7 to 32 is paired with a tertiary mask in the block after the next pass.
    if (sockStyle == 7)      { tempStr = "jerseycreation/sockstyles/Bordeux_A_socks_secondary"; }
    if (sockStyle == 8)      { tempStr = "jerseycreation/sockstyles/castre_socks_secondary"; }
    if (sockStyle == 9)      { tempStr = "jerseycreation/sockstyles/charente_socks_secondary"; }
    if (sockStyle == 10)      { tempStr = "jerseycreation/sockstyles/colmiers_A_socks_secondary"; }
    if (sockStyle == 11)      { tempStr = "jerseycreation/sockstyles/colmiers_H_socks"; }
    if (sockStyle == 12)      { tempStr = "jerseycreation/sockstyles/massy_socks"; }
    if (sockStyle == 13)      { tempStr = "jerseycreation/sockstyles/montauban_A_socks_secondary"; }
    if (sockStyle == 14)      { tempStr = "jerseycreation/sockstyles/montauban_H_socks_secondary"; }
    if (sockStyle == 15)      { tempStr = "jerseycreation/sockstyles/montellier_H_socks_secondary"; }
    if (sockStyle == 16)      { tempStr = "jerseycreation/sockstyles/montpellier_A_socks_secondary"; }
    if (sockStyle == 17)      { tempStr = "jerseycreation/sockstyles/narbonne_socks"; }
    if (sockStyle == 18)      { tempStr = "jerseycreation/sockstyles/perpignan_A_socks_secondary"; }
    if (sockStyle == 19)      { tempStr = "jerseycreation/sockstyles/perpignan_H_socks_secondary"; }
    if (sockStyle == 20)      { tempStr = "jerseycreation/sockstyles/racing_socks"; }
    if (sockStyle == 21)      { tempStr = "jerseycreation/sockstyles/vannes_socks"; }
    if (sockStyle == 22)      { tempStr = "jerseycreation/sockstyles/Angouleme_A_socks_sec"; }
    if (sockStyle == 23)      { tempStr = "jerseycreation/sockstyles/bayonne_socks_sec"; }
    if (sockStyle == 24)      { tempStr = "jerseycreation/sockstyles/Bordeux_H_socks_sec"; }
    if (sockStyle == 25)      { tempStr = "jerseycreation/sockstyles/clermont_socks"; }
    if (sockStyle == 26)      { tempStr = "jerseycreation/sockstyles/mont_A_sec"; }
    if (sockStyle == 27)      { tempStr = "jerseycreation/sockstyles/oyonnax_socks"; }
    if (sockStyle == 28)      { tempStr = "jerseycreation/sockstyles/Paris_socks_sec"; }
    if (sockStyle == 29)      { tempStr = "jerseycreation/sockstyles/stade_rochais_A_socks_sec"; }
    if (sockStyle == 30)      { tempStr = "jerseycreation/sockstyles/stade_rochelais_H_socks_sec"; }
    if (sockStyle == 31)      { tempStr = "jerseycreation/sockstyles/SU_Agen_H_socks"; }
    if (sockStyle == 32)      { tempStr = "jerseycreation/sockstyles/tolouse_sec"; }
    if (sockStyle == 33)      { tempStr = "jerseycreation/sockstyles/toulon_H_socks"; }
    // sockRGBSec is painted over the plain sock fill. Where this mask is fully opaque, the primary
    // sock colour is gone; where it is half transparent, the two colours mix evenly.
    decalColor = sockRGBSec;
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }
    
    // Cleared first, so only the sock styles mapped to a tertiary mask get a third sock layer.
    // Unmapped values get none.
    tempStr = string.Empty;
    if (sockStyle == 1)      { tempStr = string.Empty; }
    if (sockStyle == 2)      { tempStr = string.Empty; }
    if (sockStyle == 3)      { tempStr = string.Empty; }
    if (sockStyle == 4)      { tempStr = string.Empty; }
    if (sockStyle == 5)      { tempStr = string.Empty; }
    
    if (sockStyle == 6)      { tempStr = string.Empty; }
    // Sock style 7 pairs a secondary and a tertiary mask. The tertiary mask is drawn last, so it
    // wins over the secondary wherever the two overlap.
    if (sockStyle == 7)      { tempStr = "jerseycreation/sockstyles/Bordeux_A_socks_tertiary"; }
    if (sockStyle == 8)      { tempStr = "jerseycreation/sockstyles/castres_socks_tertiary"; }
    if (sockStyle == 9)      { tempStr = "jerseycreation/sockstyles/charente_socks_tertiary"; }
    if (sockStyle == 10)      { tempStr = "jerseycreation/sockstyles/colmiers_A_socks_tertiary"; }
    if (sockStyle == 11)      { tempStr = string.Empty; }
    if (sockStyle == 12)      { tempStr = string.Empty; }
    if (sockStyle == 13)      { tempStr = "jerseycreation/sockstyles/montauban_A_socks_tertiary"; }
    if (sockStyle == 14)      { tempStr = "jerseycreation/sockstyles/montauban_H_socks_tertiary"; }
    if (sockStyle == 15)      { tempStr = "jerseycreation/sockstyles/montellier_H_socs_tertiary"; }
    if (sockStyle == 16)      { tempStr = "jerseycreation/sockstyles/montpellier_A_socks_tertiary"; }
    if (sockStyle == 17)      { tempStr = string.Empty; }
    if (sockStyle == 18)      { tempStr = "jerseycreation/sockstyles/perpignan_A_socks_tertiary"; }
    if (sockStyle == 19)      { tempStr = "jerseycreation/sockstyles/perpignan_H_socks_tertiary"; }
    if (sockStyle == 20)      { tempStr = string.Empty; }
    if (sockStyle == 21)      { tempStr = string.Empty; }
    if (sockStyle == 22)      { tempStr = "jerseycreation/sockstyles/Angouleme_A_socks_tert"; }
    if (sockStyle == 23)      { tempStr = "jerseycreation/sockstyles/bayonne_socks_tert"; }
    if (sockStyle == 24)      { tempStr = "jerseycreation/sockstyles/Bordeux_H_socks_tert"; }
    if (sockStyle == 25)      { tempStr = string.Empty; }
    if (sockStyle == 26)      { tempStr = "jerseycreation/sockstyles/mont_A_tert"; }
    if (sockStyle == 27)      { tempStr = string.Empty; }
    if (sockStyle == 28)      { tempStr = "jerseycreation/sockstyles/Paris_socks_tert"; }
    if (sockStyle == 29)      { tempStr = "jerseycreation/sockstyles/stade_rochelais_A_socks_tert"; }
    if (sockStyle == 30)      { tempStr = "jerseycreation/sockstyles/stade_rochelais_H_socks_tert"; }
    if (sockStyle == 31)      { tempStr = string.Empty; }
    if (sockStyle == 32)      { tempStr = "jerseycreation/sockstyles/tolouse_tert"; }
    if (sockStyle == 33)      { tempStr = string.Empty; }
    decalColor = sockRGBTert;
    // Because this pass is skipped on empty, sockRGBTert is ignored for two-colour sock styles.
    // Callers may pass any colour there for those styles.
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    // colar code
    tempStr = "jerseycreation/colar/colar";
    // Each collar style maps to its own primary mask. Unmapped values fall back to the plain
    // collar, so a collar layer is always painted in the primary colour.
    if (colarStyle == 1)      { tempStr = "jerseycreation/colar/colar"; }
    // The collar masks are painted after all the body layers. Wherever a collar mask has alpha,
    // the collar colour covers the jersey, shorts and sock colours.
    if (colarStyle == 2)      { tempStr = "jerseycreation/colar/colar_back_line_base"; }
    if (colarStyle == 3)      { tempStr = "jerseycreation/colar/colar_square_tag_base"; }
    if (colarStyle == 4)      { tempStr = "jerseycreation/colar/colar_thick_circle_base"; }
    if (colarStyle == 5)      { tempStr = "jerseycreation/colar/colar_thin_circle_base"; }
    if (colarStyle == 6)      { tempStr = "jerseycreation/colar/racing_base"; }
    if (colarStyle == 7)      { tempStr = "jerseycreation/colar/colar_Alt2_base"; }
    if (colarStyle == 8)      { tempStr = "jerseycreation/colar/f_colar"; }
    if (colarStyle == 9)      { tempStr = "jerseycreation/colar/modern_base"; }
    if (colarStyle == 10)      { tempStr = "jerseycreation/colar/SA_colar_base"; }
    if (colarStyle == 11)      { tempStr = "jerseycreation/colar/Thick_colar"; }
    if (colarStyle == 12)      { tempStr = "jerseycreation/colar/Thick_colar_base"; }
    if (colarStyle == 13)      { tempStr = "jerseycreation/colar/v_neck_colar"; }
    // colarRGBPrim is always used, because this first collar block never leaves tempStr empty.
    decalColor = colarRGBPrim;
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }

    // Only collar styles 2, 6, 7, 9, 10 and 12 add a secondary mask. The others keep the single
    // primary layer.
    tempStr = string.Empty;
    if (colarStyle == 1)      { tempStr = string.Empty; }
    // Style 2 pairs colar_back_line_base from the previous block with this secondary mask. The
    // base and secondary masks are looked up separately, so each collar number must point at two
    // masks that belong together.
    if (colarStyle == 2)      { tempStr = "jerseycreation/colar/colar_back_line_secondary"; }
    if (colarStyle == 3)      { tempStr = string.Empty; }
    if (colarStyle == 4)      { tempStr = string.Empty; }
    if (colarStyle == 5)      { tempStr = string.Empty; }
    if (colarStyle == 6)      { tempStr = "jerseycreation/colar/racing_secondary"; }
    if (colarStyle == 7)      { tempStr = "jerseycreation/colar/colar_Alt2_secondary"; }
    if (colarStyle == 8)      { tempStr = string.Empty; }
    if (colarStyle == 9)      { tempStr = "jerseycreation/colar/modern_secondary"; }
    if (colarStyle == 10)      { tempStr = "jerseycreation/colar/SA_colar_secondary"; }
    if (colarStyle == 11)      { tempStr = string.Empty; }
    if (colarStyle == 12)      { tempStr = "jerseycreation/colar/Thick_colar_secondary"; }
    if (colarStyle == 13)      { tempStr = string.Empty; }
    // The colour is set before the check, as in the other optional passes. When this pass is
    // skipped, the collar tertiary block sets decalColor again before its own loop.
    decalColor = colarRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    // Only collar style 6 has a tertiary mask, so colarRGBTert affects the result only for that
    // style.
    tempStr = string.Empty;
    // Numbers 7 to 13 have no branch in this chain; they rely on the reset just above to stay
    // empty.
    if (colarStyle == 1)      { tempStr = string.Empty; }
    if (colarStyle == 2)      { tempStr = string.Empty; }
    if (colarStyle == 3)      { tempStr = string.Empty; }
    if (colarStyle == 4)      { tempStr = string.Empty; }
    if (colarStyle == 5)      { tempStr = string.Empty; }
    // The third collar layer is painted over both racing_base and racing_secondary, so it is the
    // colour seen wherever all three collar masks overlap.
    if (colarStyle == 6)      { tempStr = "jerseycreation/colar/racing_tertiary"; }
    decalColor = colarRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    // sleeve code
    tempStr = "jerseycreation/sleevetrim/sleeve_trim";
    // Sleeve trim is always painted. Unmapped sleveStyle values fall back to the plain trim mask.
    if (sleveStyle == 1)      { tempStr = "jerseycreation/sleevetrim/sleeve_trim"; }
    // Sleeve trim comes after the collar. Where a sleeve mask and a collar mask both have alpha,
    // the sleeve colour is the one that remains.
    if (sleveStyle == 2)      { tempStr = "jerseycreation/sleevetrim/biarritz_sleaves_primary"; }
    if (sleveStyle == 3)      { tempStr = "jerseycreation/sleevetrim/carcassone_sleeves_primary"; }
    if (sleveStyle == 4)      { tempStr = "jerseycreation/sleevetrim/castres_sleeves_primary"; }
    if (sleveStyle == 5)      { tempStr = "jerseycreation/sleevetrim/mid_stripe_sleeves_primary"; }
    if (sleveStyle == 6)      { tempStr = "jerseycreation/sleevetrim/Pau_sleeves_primary"; }
    if (sleveStyle == 7)      { tempStr = "jerseycreation/sleevetrim/Vannes_sleeves_primary"; }
    // sleveRGBPrim paints whichever sleeve mask was chosen. For unmapped numbers that is the plain
    // sleeve_trim mask, the same one style 1 uses.
    decalColor = sleveRGBPrim;
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
        decalAlpha = tmpTex[i].a;
        texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
        texPix[i].a = 1f;
      }
    }
    
    // Only sleeve styles 2 and 3 have a secondary mask painted in sleveRGBSec.
    tempStr = string.Empty;
    if (sleveStyle == 1)      { tempStr = string.Empty; }
    // Styles 2 and 3 pair their primary sleeve mask from the block above with a secondary mask
    // here. To give another sleeve style two colours, add its path to this block.
    if (sleveStyle == 2)      { tempStr = "jerseycreation/sleevetrim/biarritz_sleeves_secondary"; }
    if (sleveStyle == 3)      { tempStr = "jerseycreation/sleevetrim/carcassone_sleeves_sec"; }
    if (sleveStyle == 4)      { tempStr = string.Empty; }
    if (sleveStyle == 5)      { tempStr = string.Empty; }
    if (sleveStyle == 6)      { tempStr = string.Empty; }
    if (sleveStyle == 7)      { tempStr = string.Empty; }
    decalColor = sleveRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    tempStr = string.Empty;
    if (sleveStyle == 1)      { tempStr = string.Empty; }
    if (sleveStyle == 2)      { tempStr = string.Empty; }
    if (sleveStyle == 3)      { tempStr = string.Empty; }
    if (sleveStyle == 4)      { tempStr = string.Empty; }
    if (sleveStyle == 5)      { tempStr = string.Empty; }
    if (sleveStyle == 6)      { tempStr = string.Empty; }
    if (sleveStyle == 7)      { tempStr = string.Empty; }
    decalColor = sleveRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    // waisttrim code
    tempStr = string.Empty;
    // Waist trim is optional. 1 paints the trim, and 0 or any other value leaves the waist as it
    // is.
    if (waisttrimStyle == 0)      { tempStr = string.Empty; }
    if (waisttrimStyle == 1)      { tempStr = "jerseycreation/waisttrim/waist_trim"; }
    // waisttrimRGBPrim has an effect only for style 1. For every other value, the check below
    // skips both the load and the loop.
    decalColor = waisttrimRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    // other style
    tempStr = string.Empty;
    // Other details are optional. 0 or an unmapped value skips all three passes in this section.
    if (otherStyle == 0)    { tempStr = string.Empty; }
    // The primary detail masks are painted after the waist trim and before any sponsor. Sponsors
    // and the crest therefore cover these details wherever they overlap.
    if (otherStyle == 1) { tempStr = "jerseycreation/otherstyles/agen_primary"; }
    if (otherStyle == 2) { tempStr = "jerseycreation/otherstyles/bayonne_H_primary"; }
    if (otherStyle == 3) { tempStr = "jerseycreation/otherstyles/bordeux_away_primary"; }
    if (otherStyle == 4) { tempStr = "jerseycreation/otherstyles/bordeux_home_primary"; }
    if (otherStyle == 5) { tempStr = "jerseycreation/otherstyles/charente_home_other_primary"; }
    if (otherStyle == 6) { tempStr = "jerseycreation/otherstyles/oyonnax_other_primary"; }
    if (otherStyle == 7) { tempStr = "jerseycreation/otherstyles/Paris_H_primary"; }
    if (otherStyle == 8) { tempStr = "jerseycreation/otherstyles/perpignan_primary"; }
    if (otherStyle == 9) { tempStr = "jerseycreation/otherstyles/racing_92_primary"; }
    if (otherStyle == 10) { tempStr = "jerseycreation/otherstyles/seams_1_primary"; }
    if (otherStyle == 11) { tempStr = "jerseycreation/otherstyles/seams_2_primary"; }
    if (otherStyle == 12) { tempStr = "jerseycreation/otherstyles/seams_3_primary"; }
    if (otherStyle == 13) { tempStr = "jerseycreation/otherstyles/seams_4_primary"; }
    if (otherStyle == 14) { tempStr = "jerseycreation/otherstyles/seams_5_primary"; }
    if (otherStyle == 15) { tempStr = "jerseycreation/otherstyles/shoudler_stripe_2_primary"; }
    if (otherStyle == 16) { tempStr = "jerseycreation/otherstyles/shoulder_stripe_1_primary"; }
    if (otherStyle == 17) { tempStr = "jerseycreation/otherstyles/square_back_1_primary"; }
    if (otherStyle == 18) { tempStr = "jerseycreation/otherstyles/square_back_2_primary"; }
    if (otherStyle == 19) { tempStr = "jerseycreation/otherstyles/Stade_Rochelais_primary"; }
    if (otherStyle == 20) { tempStr = "jerseycreation/otherstyles/stripe_back_primary"; }
    if (otherStyle == 21) { tempStr = "jerseycreation/otherstyles/Pau_H_primary"; }
    if (otherStyle == 22) { tempStr = "jerseycreation/otherstyles/narbonne_other_primary"; }
    if (otherStyle == 23) { tempStr = "jerseycreation/otherstyles/seams_6_primary"; }
    if (otherStyle == 24) { tempStr = "jerseycreation/otherstyles/tolouse_primary"; }
    // otherRGBPrim is used only when one of styles 1 to 24 chose a mask above.
    decalColor = otherRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    // The secondary detail masks exist only for styles 2, 5, 7, 8, 9 and 24. These passes run
    // after the primary detail pass, so they cover it where they overlap.
    tempStr = string.Empty;
    if (otherStyle == 0)    { tempStr = string.Empty; }
    if (otherStyle == 1) { tempStr = string.Empty; }
    // For each style listed here, the primary detail mask from the previous block has already been
    // painted. This block only adds a second layer on top of it.
    if (otherStyle == 2) { tempStr = "jerseycreation/otherstyles/bayonne_H_secondary"; }
    if (otherStyle == 3) { tempStr = string.Empty; }
    if (otherStyle == 4) { tempStr = string.Empty; }
    if (otherStyle == 5) { tempStr = "jerseycreation/otherstyles/charente_home_other_secondary"; }
    if (otherStyle == 6) { tempStr = string.Empty; }
    if (otherStyle == 7) { tempStr = "jerseycreation/otherstyles/Paris_H_secondary"; }
    if (otherStyle == 8) { tempStr = "jerseycreation/otherstyles/perpignan_secondary"; }
    if (otherStyle == 9) { tempStr = "jerseycreation/otherstyles/racing_92_secondary"; }
    if (otherStyle == 10) { tempStr = string.Empty; }
    if (otherStyle == 11) { tempStr = string.Empty; }
    if (otherStyle == 12) { tempStr = string.Empty; }
    if (otherStyle == 13) { tempStr = string.Empty; }
    if (otherStyle == 14) { tempStr = string.Empty; }
    if (otherStyle == 15) { tempStr = string.Empty; }
    if (otherStyle == 16) { tempStr = string.Empty; }
    if (otherStyle == 17) { tempStr = string.Empty; }
    if (otherStyle == 18) { tempStr = string.Empty; }
    if (otherStyle == 19) { tempStr = string.Empty; }
    if (otherStyle == 20) { tempStr = string.Empty; }
    if (otherStyle == 21) { tempStr = string.Empty; }
    if (otherStyle == 22) { tempStr = string.Empty; }
    if (otherStyle == 23) { tempStr = string.Empty; }
    if (otherStyle == 24) { tempStr = "jerseycreation/otherstyles/tolouse_secondary"; }
    decalColor = otherRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    // Only styles 8 and 9 reach this tertiary pass. For every other value, tempStr stays empty and
    // the pass is skipped.
    tempStr = string.Empty;
    if (otherStyle == 0)    { tempStr = string.Empty; }
    if (otherStyle == 1) { tempStr = string.Empty; }
    if (otherStyle == 2) { tempStr = string.Empty; }
    if (otherStyle == 3) { tempStr = string.Empty; }
    if (otherStyle == 4) { tempStr = string.Empty; }
    if (otherStyle == 5) { tempStr = string.Empty; }
    if (otherStyle == 6) { tempStr = string.Empty; }
    if (otherStyle == 7) { tempStr = string.Empty; }
    // With this layer, styles 8 and 9 end up with three stacked detail layers, each covering the
    // one before it wherever their alphas overlap.
    if (otherStyle == 8) { tempStr = "jerseycreation/otherstyles/perpignan_tertiary"; }
    if (otherStyle == 9) { tempStr = "jerseycreation/otherstyles/racing_92_tertiary"; }
    if (otherStyle == 10) { tempStr = string.Empty; }
    if (otherStyle == 11) { tempStr = string.Empty; }
    if (otherStyle == 12) { tempStr = string.Empty; }
    if (otherStyle == 13) { tempStr = string.Empty; }
    if (otherStyle == 14) { tempStr = string.Empty; }
    if (otherStyle == 15) { tempStr = string.Empty; }
    if (otherStyle == 16) { tempStr = string.Empty; }
    if (otherStyle == 17) { tempStr = string.Empty; }
    if (otherStyle == 18) { tempStr = string.Empty; }
    if (otherStyle == 19) { tempStr = string.Empty; }
    if (otherStyle == 20) { tempStr = string.Empty; }
    if (otherStyle == 21) { tempStr = string.Empty; }
    // Values 22 to 24 have no branch in this chain. The reset above already leaves tempStr empty
    // for them, so they get no tertiary detail layer.
    decalColor = otherRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
        
 
  // sponsor_front code
    tempStr = string.Empty;
    // The front sponsor is optional. 0 or an unmapped value leaves the front without a panel, and
    // then its secondary and tertiary passes also skip, since their maps give empty for the same
    // values.
    if (sponsor_frontStyle == 0) { tempStr = string.Empty; }
    // Style 1 loads the plain front panel. Styles 2 to 10 load the base of a multi-part panel
    // whose other parts come from the next two blocks.
    if (sponsor_frontStyle == 1) { tempStr = "jerseycreation/advertising/front"; }
    if (sponsor_frontStyle == 2) { tempStr = "jerseycreation/advertising/Lyon_front_base"; }
    if (sponsor_frontStyle == 3) { tempStr = "jerseycreation/advertising/oval_1_front_base"; }
    if (sponsor_frontStyle == 4) { tempStr = "jerseycreation/advertising/oval_2_front_base"; }
    if (sponsor_frontStyle == 5) { tempStr = "jerseycreation/advertising/oval_3_front_base"; }
    if (sponsor_frontStyle == 6) { tempStr = "jerseycreation/advertising/plain_front_base"; }
    if (sponsor_frontStyle == 7) { tempStr = "jerseycreation/advertising/racing_front_base"; }
    if (sponsor_frontStyle == 8) { tempStr = "jerseycreation/advertising/square_1_front_base"; }
    if (sponsor_frontStyle == 9) { tempStr = "jerseycreation/advertising/square_2_front_base"; }
    if (sponsor_frontStyle == 10) { tempStr = "jerseycreation/advertising/square_3_front_base"; }
    // All three front passes read the same style number. The base, secondary and tertiary masks
    // chosen for one number must therefore line up as one design.
    decalColor = sponsor_frontRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    // Style 1 is a single-colour panel. Styles 2 to 10 add a secondary mask on top of the panel
    // base.
    tempStr = string.Empty;
    if (sponsor_frontStyle == 0) { tempStr = string.Empty; }
    if (sponsor_frontStyle == 1) { tempStr = string.Empty; }
    if (sponsor_frontStyle == 2) { tempStr = "jerseycreation/advertising/Lyon_front_secondary"; }
    if (sponsor_frontStyle == 3) { tempStr = "jerseycreation/advertising/oval_1_front_secondary"; }
    if (sponsor_frontStyle == 4) { tempStr = "jerseycreation/advertising/oval_2_front_secondary"; }
    if (sponsor_frontStyle == 5) { tempStr = "jerseycreation/advertising/oval_3_front_secondary"; }
    if (sponsor_frontStyle == 6) { tempStr = "jerseycreation/advertising/plain_front_secondary"; }
    if (sponsor_frontStyle == 7) { tempStr = "jerseycreation/advertising/racing_front_secondary"; }
    if (sponsor_frontStyle == 8) { tempStr = "jerseycreation/advertising/square_1_front_secondary"; }
    if (sponsor_frontStyle == 9) { tempStr = "jerseycreation/advertising/square_2_front_secondary"; }
    if (sponsor_frontStyle == 10) { tempStr = "jerseycreation/advertising/square_3_front_secondary"; }
    // Where the secondary front mask is opaque, it fully hides the panel's base colour. The base
    // colour remains only around the secondary shape, or mixes with it at soft edges.
    decalColor = sponsor_frontRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    // Styles 6 and 8 stop at two colours. The remaining styles from 2 up get a tertiary mask
    // painted last.
    tempStr = string.Empty;
    if (sponsor_frontStyle == 0) { tempStr = string.Empty; }
    if (sponsor_frontStyle == 1) { tempStr = string.Empty; }
    if (sponsor_frontStyle == 2) { tempStr = "jerseycreation/advertising/Lyon_front_tertiary"; }
    if (sponsor_frontStyle == 3) { tempStr = "jerseycreation/advertising/oval_1_front_tertiary"; }
    if (sponsor_frontStyle == 4) { tempStr = "jerseycreation/advertising/oval_2_front_tertiary"; }
    if (sponsor_frontStyle == 5) { tempStr = "jerseycreation/advertising/oval_3_front_tertiary"; }
    if (sponsor_frontStyle == 6) { tempStr = string.Empty; }
    if (sponsor_frontStyle == 7) { tempStr = "jerseycreation/advertising/racing_front_tertiary"; }
    if (sponsor_frontStyle == 8) { tempStr = string.Empty; }
    if (sponsor_frontStyle == 9) { tempStr = "jerseycreation/advertising/square_2_front_tertiary"; }
    if (sponsor_frontStyle == 10) { tempStr = "jerseycreation/advertising/square_3_front_tertiary"; }
    // The colour is set even for styles 0, 1, 6 and 8, where the check below skips the pass and
    // the colour goes unused.
    decalColor = sponsor_frontRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    // sponsor_lower_back code
    tempStr = string.Empty;
    // The lower-back sponsor is optional. 0 or an unmapped value skips it, and only styles 2 and 3
    // get a secondary mask.
    if (sponsor_lower_backStyle == 0) { tempStr = string.Empty; }
    // The lower-back section follows the same base-then-secondary pattern as the front panel, but
    // with its own style number and colours.
    if (sponsor_lower_backStyle == 1) { tempStr = "jerseycreation/advertising/lower_back"; }
    if (sponsor_lower_backStyle == 2) { tempStr = "jerseycreation/advertising/oval_low_back_base"; }
    if (sponsor_lower_backStyle == 3) { tempStr = "jerseycreation/advertising/square_low_back_base"; }
    decalColor = sponsor_lower_backRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sponsor_lower_backStyle == 0) { tempStr = string.Empty; }
    if (sponsor_lower_backStyle == 1) { tempStr = string.Empty; }
    // Styles 2 and 3 pair their base mask with this secondary mask. Style 1 stays a single-colour
    // panel.
    if (sponsor_lower_backStyle == 2) { tempStr = "jerseycreation/advertising/oval_low_back_secondary"; }
    if (sponsor_lower_backStyle == 3) { tempStr = "jerseycreation/advertising/square_low_back_secondary"; }
    decalColor = sponsor_lower_backRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sponsor_lower_backStyle == 0) { tempStr = string.Empty; }
    if (sponsor_lower_backStyle == 1) { tempStr = string.Empty; }
    if (sponsor_lower_backStyle == 2) { tempStr = string.Empty; }
    if (sponsor_lower_backStyle == 3) { tempStr = string.Empty; }
    decalColor = sponsor_lower_backRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    // sponsor_upper_back code
    tempStr = string.Empty;
    // The upper-back sponsor is optional. 0 or an unmapped value skips it, and only styles 2 and 4
    // get a secondary mask.
    if (sponsor_upper_backStyle == 0) { tempStr = string.Empty; }
    // Upper-back panels are painted after the lower-back ones, so the upper-back colour wins
    // anywhere the two masks overlap.
    if (sponsor_upper_backStyle == 1) { tempStr = "jerseycreation/advertising/upper_back"; }
    if (sponsor_upper_backStyle == 2) { tempStr = "jerseycreation/advertising/oval_high_back_base"; }
    // Style 3 has a base mask here but no secondary branch below, so it paints in a single colour.
    if (sponsor_upper_backStyle == 3) { tempStr = "jerseycreation/advertising/racing_high_base"; }
    if (sponsor_upper_backStyle == 4) { tempStr = "jerseycreation/advertising/square_high_back_base"; }
    decalColor = sponsor_upper_backRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sponsor_upper_backStyle == 0) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 1) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 2) { tempStr = "jerseycreation/advertising/oval_high_back_secondary"; }
    if (sponsor_upper_backStyle == 3) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 4) { tempStr = "jerseycreation/advertising/square_high_back_secondary"; }
    decalColor = sponsor_upper_backRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    
    tempStr = string.Empty;
    if (sponsor_upper_backStyle == 0) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 1) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 2) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 3) { tempStr = string.Empty; }
    if (sponsor_upper_backStyle == 4) { tempStr = string.Empty; }
    decalColor = sponsor_upper_backRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }
    
    // sponsor_shorts code
    tempStr = string.Empty;
    // The shorts sponsor is optional, and only style 2 adds a secondary mask. It is painted after
    // the shorts colours, so it sits on top of them.
    if (sponsor_shortsStyle == 0) { tempStr = string.Empty; }
    // These sponsor masks are separate from the shorts style masks. A shorts pattern painted
    // earlier stays visible only where these masks are transparent.
    if (sponsor_shortsStyle == 1) { tempStr = "jerseycreation/advertising/shorts"; }
    if (sponsor_shortsStyle == 2) { tempStr = "jerseycreation/advertising/shorts_large_base"; }
    // sponsor_shortsRGBPrim is the panel colour for both style 1 and style 2.
    decalColor = sponsor_shortsRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sponsor_shortsStyle == 0) { tempStr = string.Empty; }
    if (sponsor_shortsStyle == 1) { tempStr = string.Empty; }
    // Style 2 is the only shorts sponsor with a second colour, so sponsor_shortsRGBSec has no
    // effect for style 1.
    if (sponsor_shortsStyle == 2) { tempStr = "jerseycreation/advertising/shorts_large_secondary"; }
    decalColor = sponsor_shortsRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sponsor_shortsStyle == 0) { tempStr = string.Empty; }
    if (sponsor_shortsStyle == 1) { tempStr = string.Empty; }
    if (sponsor_shortsStyle == 2) { tempStr = string.Empty; }
    decalColor = sponsor_shortsRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    
    // sleeve_sponsor code
    tempStr = string.Empty;
    // The sleeve sponsor is optional. Every style from 1 to 4 has both a base mask and a secondary
    // mask.
    if (sleveSponsorStyle == 0) { tempStr = string.Empty; }
    // The shoulder sponsor is painted after all the other sponsor panels and before the crest. For
    // each style, its base mask goes down first and its secondary mask on top.
    if (sleveSponsorStyle == 1) { tempStr = "jerseycreation/advertising/large_shoulder_base"; }
    if (sleveSponsorStyle == 2) { tempStr = "jerseycreation/advertising/mixed_shoulder_1_base"; }
    if (sleveSponsorStyle == 3) { tempStr = "jerseycreation/advertising/mixed_shoulder_2_base"; }
    if (sleveSponsorStyle == 4) { tempStr = "jerseycreation/advertising/small_shoulder_base"; }
    decalColor = sleveSponsorRGBPrim;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sleveSponsorStyle == 0) { tempStr = string.Empty; }
    // Unlike the other sponsor sections, every sleeve sponsor style has a secondary branch, so
    // sleveSponsorRGBSec matters whenever the style is 1 to 4.
    if (sleveSponsorStyle == 1) { tempStr = "jerseycreation/advertising/large_shoulder_secondary"; }
    if (sleveSponsorStyle == 2) { tempStr = "jerseycreation/advertising/mixed_shoulder_1_secondary"; }
    if (sleveSponsorStyle == 3) { tempStr = "jerseycreation/advertising/mixed_shoulder_2_secondary"; }
    if (sleveSponsorStyle == 4) { tempStr = "jerseycreation/advertising/small_shoulder_secondary"; }
    decalColor = sleveSponsorRGBSec;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
      if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }

    tempStr = string.Empty;
    if (sleveSponsorStyle == 0) { tempStr = string.Empty; }
    if (sleveSponsorStyle == 1) { tempStr = string.Empty; }
    if (sleveSponsorStyle == 2) { tempStr = string.Empty; }
    if (sleveSponsorStyle == 3) { tempStr = string.Empty; }
    if (sleveSponsorStyle == 4) { tempStr = string.Empty; }
    decalColor = sleveSponsorRGBTert;
    if (tempStr != string.Empty) {
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          texPix[i] = Color.Lerp(texPix[i], decalColor, decalAlpha);
          texPix[i].a = 1f;
        }
      }
    }


    //logo code
     tempStr = string.Empty;
     // The crest is optional. 0 or an unmapped value leaves no crest.
     if (logoStyle == 0) { tempStr = string.Empty; }
     // Crest numbers run from 1 to 53 as independent ifs. A crest mask carries its own colours, so
     // this layer takes no caller colour, and decalColor is left as the previous pass set it.
     if (logoStyle == 1) { tempStr = "jerseycreation/logos/Agen_away_logo"; }
     if (logoStyle == 2) { tempStr = "jerseycreation/logos/Agen_home_logo"; }
     if (logoStyle == 3) { tempStr = "jerseycreation/logos/Aurillac_away_logo"; }
     if (logoStyle == 4) { tempStr = "jerseycreation/logos/Aurillac_home_logo"; }
     if (logoStyle == 5) { tempStr = "jerseycreation/logos/bayonne_away_logo"; }
     if (logoStyle == 6) { tempStr = "jerseycreation/logos/bayonne_home_logo"; }
     if (logoStyle == 7) { tempStr = "jerseycreation/logos/beziers_away_logo"; }
     if (logoStyle == 8) { tempStr = "jerseycreation/logos/beziers_home_logo"; }
     if (logoStyle == 9) { tempStr = "jerseycreation/logos/biarritz_home_logo"; }
     if (logoStyle == 10) { tempStr = "jerseycreation/logos/Bordeux_H_A_logo"; }
     if (logoStyle == 11) { tempStr = "jerseycreation/logos/Brive_H_A_logo"; }
     if (logoStyle == 12) { tempStr = "jerseycreation/logos/carcassone_home_logo"; }
     if (logoStyle == 13) { tempStr = "jerseycreation/logos/castres_H_A_logo"; }
     if (logoStyle == 14) { tempStr = "jerseycreation/logos/clermont_H_A_logo"; }
     if (logoStyle == 15) { tempStr = "jerseycreation/logos/colmiers_away_logo"; }
     if (logoStyle == 16) { tempStr = "jerseycreation/logos/colmiers_home_logo"; }
     if (logoStyle == 17) { tempStr = "jerseycreation/logos/Dax_home_logo"; }
     if (logoStyle == 18) { tempStr = "jerseycreation/logos/grenoble_away_logo"; }
     if (logoStyle == 19) { tempStr = "jerseycreation/logos/grenoble_home_logo"; }
     if (logoStyle == 20) { tempStr = "jerseycreation/logos/Lyon_away_logo"; }
     if (logoStyle == 21) { tempStr = "jerseycreation/logos/Lyon_home_logo"; }
     if (logoStyle == 22) { tempStr = "jerseycreation/logos/massy_away_logo"; }
     if (logoStyle == 23) { tempStr = "jerseycreation/logos/massy_home_logo"; }
     if (logoStyle == 24) { tempStr = "jerseycreation/logos/montauban_away_logo"; }
     if (logoStyle == 25) { tempStr = "jerseycreation/logos/montauban_home_logo"; }
     if (logoStyle == 26) { tempStr = "jerseycreation/logos/montpellier_away_logo"; }
     if (logoStyle == 27) { tempStr = "jerseycreation/logos/montpellier_home_logo"; }
     if (logoStyle == 28) { tempStr = "jerseycreation/logos/narbonne_away_logo"; }
     if (logoStyle == 29) { tempStr = "jerseycreation/logos/narbonne_home_logo"; }
     if (logoStyle == 30) { tempStr = "jerseycreation/logos/nevers_H_A_logo"; }
     if (logoStyle == 31) { tempStr = "jerseycreation/logos/oyonnax_away_logo"; }
     if (logoStyle == 32) { tempStr = "jerseycreation/logos/oyonnax_home_logo"; }
     if (logoStyle == 33) { tempStr = "jerseycreation/logos/Paris_away_logo"; }
     if (logoStyle == 34) { tempStr = "jerseycreation/logos/Paris_home_logo"; }
     if (logoStyle == 35) { tempStr = "jerseycreation/logos/Pau_H_A_logo"; }
     if (logoStyle == 36) { tempStr = "jerseycreation/logos/perpignan_away_logo"; }
     if (logoStyle == 37) { tempStr = "jerseycreation/logos/perpignan_home_logo"; }
     if (logoStyle == 38) { tempStr = "jerseycreation/logos/racing_away_logo"; }
     if (logoStyle == 39) { tempStr = "jerseycreation/logos/racing_home_logo"; }
     if (logoStyle == 40) { tempStr = "jerseycreation/logos/SA_charente_away_logo"; }
     if (logoStyle == 41) { tempStr = "jerseycreation/logos/SA_charente_home_logo"; }
     if (logoStyle == 42) { tempStr = "jerseycreation/logos/stade_montois_home_logo"; }
     if (logoStyle == 43) { tempStr = "jerseycreation/logos/stade_Rochelais_H_A_logo"; }
     if (logoStyle == 44) { tempStr = "jerseycreation/logos/tolouse_away_logo"; }
     if (logoStyle == 45) { tempStr = "jerseycreation/logos/tolouse_home_logo"; }
     if (logoStyle == 46) { tempStr = "jerseycreation/logos/toulon_away_logo"; }
     if (logoStyle == 47) { tempStr = "jerseycreation/logos/toulon_home_logo"; }
     if (logoStyle == 48) { tempStr = "jerseycreation/logos/Vannes_away_logo"; }
     if (logoStyle == 49) { tempStr = "jerseycreation/logos/Vannes_home_logo"; }
     // Style 50 loads its image from the advertising folder, not the logos folder.
     if (logoStyle == 50) { tempStr = "jerseycreation/advertising/shield"; }
     // Past 50 the numbering no longer follows the order of the names, so a crest's number must be
     // read from this chain rather than inferred from the name.
     if (logoStyle == 51) { tempStr = "jerseycreation/logos/Brive_away_logo"; }
     if (logoStyle == 52) { tempStr = "jerseycreation/logos/carcassone_away_logo"; }
     if (logoStyle == 53) { tempStr = "jerseycreation/logos/stade_montois_away_logo"; }

    // The crest pass comes after every sponsor layer, so the crest is drawn on top of any panel it
    // overlaps.
    if (tempStr != string.Empty) {
      // Unlike the coloured layers, this pass uses every channel of the mask, not only its alpha,
      // so the crest texture must hold its final colours.
      tmp_tex = Resources.Load(tempStr) as Texture2D;
      tmpTex = tmp_tex.GetPixels();
      alphaThresh = 0.0f;
      for (int i = 0; i < texPix.Length; ++i) {
        // A crest pixel with alpha 0 is skipped like any other mask pixel, so the transparent
        // space around the crest leaves the sponsor and body colours untouched.
        if (tmpTex[i].a > alphaThresh) {
          decalAlpha = tmpTex[i].a;
          // The crest is blended with the mask's own pixel colour rather than a caller colour, so
          // the crest artwork appears as drawn. Its alpha still sets how strongly it covers the
          // layers beneath it.
          texPix[i] = Color.Lerp(texPix[i], tmpTex[i], decalAlpha);
          // Every pixel is forced opaque here, as in every pass. For example, a crest pixel
          // (1,1,1) at alpha 0.5 over blue (0,0,1) gives (0.5,0.5,1), with alpha then reset to 1.
          texPix[i].a = 1f;
        }
      }
    }

    //Shadow and wrinkle layers

    tempStr = "jerseycreation/wrinkle_layer";
    // The wrinkle layer is loaded on every call, whatever styles were chosen, so this asset must
    // always be present.
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
            // For example, a wrinkle pixel (0.2,0.2,0.2) at alpha 0.3 over white gives 1 + (0.2 -
            // 1) * 0.3 = 0.76 per channel, a light grey crease. The same pixel over red (1,0,0)
            // gives (0.76,0.06,0.06).
            decalAlpha = tmpTex[i].a;
            // Like the crest, the shading uses the layer's own colours. Its alpha controls how
            // much each shading pixel tints what lies underneath.
            texPix[i] = Color.Lerp(texPix[i], tmpTex[i], decalAlpha);
            texPix[i].a = 1f;
        }
    }

    // Shadow is the last layer, applied after the wrinkles. Its tint therefore falls on everything
    // beneath it, including the crest and the sponsor panels.
    tempStr = "jerseycreation/shadow_layer";
    tmp_tex = Resources.Load(tempStr) as Texture2D;
    tmpTex = tmp_tex.GetPixels();
    alphaThresh = 0.0f;
    for (int i = 0; i < texPix.Length; ++i) {
        if (tmpTex[i].a > alphaThresh) {
            decalAlpha = tmpTex[i].a;
            // A shadow pixel darker than the kit colour lowers it only as far as the shadow's
            // alpha allows. At alpha 1, the shadow colour would replace the kit colour outright.
            texPix[i] = Color.Lerp(texPix[i], tmpTex[i], decalAlpha);
            texPix[i].a = 1f;
        }
    }

    // A fresh texture is made for each call, so the caller owns it. Runtime textures are not freed
    // by garbage collection and must be destroyed when they are replaced.
    Texture2D output = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, false);
    // SetPixels fills the texture row by row from the bottom-left corner, which is the same order
    // GetPixels used for the base. This keeps every layer in place.
    output.SetPixels(texPix);
    // Apply uploads the pixels to the GPU. Without it, the returned texture would render with its
    // initial contents rather than the composed kit.
    output.Apply();

    // The returned texture is independent of base_all and of every mask. The caller can keep,
    // change or destroy it without affecting later calls.
    return output;
  }
}

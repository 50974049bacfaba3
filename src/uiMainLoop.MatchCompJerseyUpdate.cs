/*
 * Rebuilds the preview jersey texture for one of two teams on the match-comparison page, using the
 * currently selected row of a data table, and puts it on a preview model. The method reads pattern
 * selectors and RGB colour triples from that row and passes them to GenerateJersey to build a base
 * texture. It then passes that texture through OverlayJerseyNum, with number and star colours read
 * from the same row. The team flag picks both the shared field that holds the result (uiJerseyTex1
 * or uiJerseyTex2) and the scene object whose second material shows it. The two steps must run in
 * that order, because the overlay works on the generated texture.
 */
using System;
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour
{


    /// <summary>
    /// Takes a table index and a team flag; 0 means the first preview, and any other value,
    /// including negatives, means the second. Preconditions: jerseytableIndex must be a valid index
    /// into ui.dataTable, and that table's selectedRow must index an existing row. That row needs
    /// at least 17 entries in intdata and 111 in floatdata, because offsets up to intdata[16] and
    /// floatdata[110] are read. Shorter arrays throw IndexOutOfRangeException partway through,
    /// after the old texture field has already been cleared.
    /// </summary>
    public void forceJerseyUpdateMatchCompPage(int jerseytableIndex, int teamint)
    {
        // Logs both arguments on every call, so each refresh appears once in the console.
        Debug.Log("forceJerseyUpdateMatchCompPage : jerseytableIndex " + jerseytableIndex + " teamint " + teamint);

        // Drops this class's reference to the chosen team's old texture before asking Unity to
        // unload unused assets; while the field still held it, that texture would count as in use.
        // The other team's texture field is left as it is.
        if (teamint == 0)
        {
            uiJerseyTex1 = null;
        }
        else
        {
            uiJerseyTex2 = null;
        }
        // UnloadUnusedAssets starts an asynchronous operation that is not awaited here, so the
        // generation below goes ahead at once.
        Resources.UnloadUnusedAssets();

        // Every value below comes from the same row,
        // ui.dataTable[jerseytableIndex].dataRow[selectedRow]. selectedRow is read again on each
        // access, so the whole read assumes it does not change during the call. Integer settings
        // sit at intdata[3] through intdata[16], and colours are consecutive RGB triples in
        // floatdata.
        int _fran_pattern = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[3];
        // Each colour takes three consecutive floats as red, green and blue and sets alpha to 1,
        // so any alpha stored in the table is never used. For example, floatdata[0..2] of 0.2,
        // 0.4, 0.6 gives Color(0.2, 0.4, 0.6, 1).
        Color _Color0 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[0], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[1], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[2], 1f);
        Color _Color1 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[3], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[4], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[5], 1f);
        Color _Color2 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[6], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[7], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[8], 1f);
        int _sphere_pattern = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[4];
        Color _Color3 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[9], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[10], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[11], 1f);
        Color _Color4 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[12], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[13], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[14], 1f);
        Color _Color5 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[15], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[16], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[17], 1f);
        int _stripe_pattern = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[5];
        Color _Color6 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[18], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[19], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[20], 1f);
        Color _Color7 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[21], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[22], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[23], 1f);
        Color _Color8 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[24], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[25], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[26], 1f);
        Color _Color9 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[27], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[28], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[29], 1f);
        // The variable numbers do not follow the float offsets: _Color10 reads floatdata[36..38],
        // while _Color11 and _Color12 read the earlier triples at 30..35. When changing the
        // layout, match each variable by its offsets, not by its name.
        Color _Color10 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[36], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[37], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[38], 1f);
        Color _Color11 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[30], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[31], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[32], 1f);
        Color _Color12 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[33], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[34], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[35], 1f);
        int _hasSphereStripeDesign = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[6];
        // floatdata 39..44 feed _Color13 and _Color14. The block at 45..53 is skipped here and
        // read after generation for the number and star colours, and reading resumes at 54 with
        // _Color15.
        Color _Color13 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[39], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[40], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[41], 1f);
        Color _Color14 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[42], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[43], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[44], 1f);
        int _dohalfsleeves = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[7];
        // This value comes from intdata[9] and goes into GenerateJersey. The number drawn by the
        // overlay below is a separate value read from intdata[8].
        int _jerseyNum = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[9];
        Color _Color15 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[54], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[55], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[56], 1f);
        int _stars = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[10];
        Color _Color16 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[57], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[58], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[59], 1f);
        // The three wire values are read in the order intdata[11], [12], [13] into wire2, wire3
        // and wire1. Each is passed paired with the colour read right after it.
        int wire2 = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[11];
        Color _Color17 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[60], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[61], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[62], 1f);
        int wire3 = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[12];
        Color _Color18 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[63], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[64], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[65], 1f);
        int wire1 = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[13];
        Color _Color19 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[66], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[67], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[68], 1f);
        int numwires = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[14];
        Color _Color20 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[69], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[70], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[71], 1f);
        Color _Color21 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[72], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[73], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[74], 1f);
        Color _Color22 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[75], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[76], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[77], 1f);
        // intdata[15] and intdata[16] are read between the colour triples at 75..80 and 81..83.
        // Like the other integers, they are passed on without any range check in this method.
        int NLshoulderWrap = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[15];
        Color _Color23 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[78], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[79], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[80], 1f);
        int numInterceptingInsertLinesLength = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[16];
        Color _Color24 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[81], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[82], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[83], 1f);
        Color _Color25 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[84], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[85], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[86], 1f);
        Color _Color26 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[87], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[88], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[89], 1f);
        Color _Color27 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[90], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[91], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[92], 1f);
        Color _Color28 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[93], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[94], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[95], 1f);
        Color _Color29 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[96], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[97], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[98], 1f);
        Color _Color30 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[99], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[100], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[101], 1f);
        Color _Color31 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[102], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[103], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[104], 1f);
        Color _Color32 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[105], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[106], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[107], 1f);
        Color _Color33 = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[108], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[109], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[110], 1f);

        // Both branches pass the same 47 arguments; only the field that stores the result differs.
        // The argument order is not the read order: _Color11 and _Color12 go in after _Color33,
        // next to _hasSphereStripeDesign, _Color13, _Color14 and _dohalfsleeves. Positions here
        // must follow GenerateJersey's parameter list, not the order of the reads above.
        if (teamint == 0)
        {
            uiJerseyTex1 = GenerateJersey(_fran_pattern, _Color0, _Color1, _Color2, _sphere_pattern, _Color3, _Color4, _Color5, _stripe_pattern, _Color6, _Color7, _Color8, _Color9, _Color10, _jerseyNum, _Color15, _stars, _Color16, wire2, _Color17, wire3, _Color18, wire1, _Color19, numwires, _Color20, _Color21, _Color22, NLshoulderWrap, _Color23, _Color24, _Color25, numInterceptingInsertLinesLength, _Color26, _Color27, _Color28, _Color29, _Color30, _Color31, _Color32, _Color33, _Color11, _Color12, _hasSphereStripeDesign, _Color13, _Color14, _dohalfsleeves);
        }
        else
        {
            uiJerseyTex2 = GenerateJersey(_fran_pattern, _Color0, _Color1, _Color2, _sphere_pattern, _Color3, _Color4, _Color5, _stripe_pattern, _Color6, _Color7, _Color8, _Color9, _Color10, _jerseyNum, _Color15, _stars, _Color16, wire2, _Color17, wire3, _Color18, wire1, _Color19, numwires, _Color20, _Color21, _Color22, NLshoulderWrap, _Color23, _Color24, _Color25, numInterceptingInsertLinesLength, _Color26, _Color27, _Color28, _Color29, _Color30, _Color31, _Color32, _Color33, _Color11, _Color12, _hasSphereStripeDesign, _Color13, _Color14, _dohalfsleeves);
        }

        // Read after generation: intdata[8] is the number to draw, floatdata[45..47] its outline
        // colour, [48..50] its fill, and [51..53] the star colour.
        int jerseyNum = ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].intdata[8];
        Color numOutlineColor = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[45], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[46], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[47], 1f);
        Color numFillColor = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[48], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[49], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[50], 1f);
        Color starColor = new Color(ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[51], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[52], ui.dataTable[jerseytableIndex].dataRow[ui.dataTable[jerseytableIndex].selectedRow].floatdata[53], 1f);
        // The team flag is tested a third time with the same rule. Team 0 always pairs
        // uiJerseyTex1 with uinormalplayer, and any other value pairs uiJerseyTex2 with
        // uinormalplayer2.
        if (teamint == 0)
        {
            // OverlayJerseyNum receives the field by ref, and its return value is also stored back
            // into that field, so whatever texture it returns is the one shown. The 10 is passed
            // as a fixed literal.
            uiJerseyTex1 = OverlayJerseyNum(ref uiJerseyTex1, 10, jerseyNum, numOutlineColor, numFillColor, starColor);
            // GameObject.Find looks the object up by hierarchy path on every call. It returns null
            // if the object is absent or inactive, and then GetComponent throws. The texture goes
            // into material slot 1, so the renderer needs at least two materials. Reading
            // Renderer.materials gives this renderer its own material instances, so other objects
            // that share the original material keep their texture.
            GameObject.Find("uinormalplayer/Box01").GetComponent<Renderer>().materials[1].mainTexture = uiJerseyTex1;
        }
        else
        {
            uiJerseyTex2 = OverlayJerseyNum(ref uiJerseyTex2, 10, jerseyNum, numOutlineColor, numFillColor, starColor);
            // Works like the first-team branch, but for the second preview object. If
            // uinormalplayer2 cannot be found, the second texture has already been generated and
            // stored in uiJerseyTex2 before the lookup throws.
            GameObject.Find("uinormalplayer2/Box01").GetComponent<Renderer>().materials[1].mainTexture = uiJerseyTex2;
        }

        // Nothing is returned; callers see the result only through uiJerseyTex1 or uiJerseyTex2
        // and the preview material.
        return;
    }

}

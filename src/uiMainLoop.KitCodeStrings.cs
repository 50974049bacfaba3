/*
 * Turns a kit part's style index and colours into slash-separated text codes, one helper per part,
 * each returning a fresh string built from its arguments alone with no shared state. Every colour
 * is written as its r, g, b and a channels, in that order, each formatted "F4", so each value has
 * four decimal places. The three-colour parts produce thirteen fields (style, then primary,
 * secondary and tertiary RGBA), the waist trim produces five, and the logo only its style number.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{


    /// <summary>
    /// Builds the shortest coloured code: the style followed by one RGBA group, giving five fields.
    /// </summary>
    private string GenerateWaisttrimString(int waisttrimStyle, Color waisttrimRGBPrim)
    {
        string waisttrimColourCode = string.Empty;
        // For example, style 3 with Color(1, 0.5, 0, 1) gives "3/1.0000/0.5000/0.0000/1.0000".
        // "F4" rounds each channel to four decimals, so 0.12345 becomes "0.1235", and a value read
        // back can differ from the input by up to 0.00005. The decimal separator comes from the
        // current culture, so a reader splitting on "/" has to parse the numbers under that same
        // culture.
        waisttrimColourCode = waisttrimStyle.ToString() + "/" + waisttrimRGBPrim.r.ToString("F4") + "/" + waisttrimRGBPrim.g.ToString("F4") + "/" + waisttrimRGBPrim.b.ToString("F4") +
            "/" + waisttrimRGBPrim.a.ToString("F4");
        return waisttrimColourCode;
    }
    /// <summary>
    /// Writes the style and then three RGBA groups, so a reader finds the primary colour in fields
    /// 1 to 4, the secondary in 5 to 8 and the tertiary in 9 to 12.
    /// </summary>
    private string GenerateSponsor_frontString(int sponsor_frontStyle, Color sponsor_frontRGBPrim, Color sponsor_frontRGBSec, Color sponsor_frontRGBTert)
    {
        string sponsor_frontColourCode = string.Empty;
        // Channels are not clamped here, so a component outside 0 to 1 is written as it stands,
        // for example 1.2 as "1.2000" and -0.1 as "-0.1000".
        sponsor_frontColourCode = sponsor_frontStyle.ToString() + "/" + sponsor_frontRGBPrim.r.ToString("F4") + "/" + sponsor_frontRGBPrim.g.ToString("F4") + "/" + sponsor_frontRGBPrim.b.ToString("F4") +
            "/" + sponsor_frontRGBPrim.a.ToString("F4") +
            "/" + sponsor_frontRGBSec.r.ToString("F4") + "/" + sponsor_frontRGBSec.g.ToString("F4") + "/" + sponsor_frontRGBSec.b.ToString("F4") + "/" + sponsor_frontRGBSec.a.ToString("F4") +
            "/" + sponsor_frontRGBTert.r.ToString("F4") + "/" + sponsor_frontRGBTert.g.ToString("F4") + "/" + sponsor_frontRGBTert.b.ToString("F4") + "/" + sponsor_frontRGBTert.a.ToString("F4");
        return sponsor_frontColourCode;
    }
    /// <summary>
    /// Uses the same thirteen-field layout as the front sponsor code; only the argument names
    /// differ.
    /// </summary>
    private string GenerateSponsor_lower_backString(int sponsor_lower_backStyle, Color sponsor_lower_backRGBPrim, Color sponsor_lower_backRGBSec, Color sponsor_lower_backRGBTert)
    {
        string sponsor_lower_backColourCode = string.Empty;
        sponsor_lower_backColourCode = sponsor_lower_backStyle.ToString() + "/" + sponsor_lower_backRGBPrim.r.ToString("F4") + "/" + sponsor_lower_backRGBPrim.g.ToString("F4") + "/" + sponsor_lower_backRGBPrim.b.ToString("F4") +
            "/" + sponsor_lower_backRGBPrim.a.ToString("F4") +
            "/" + sponsor_lower_backRGBSec.r.ToString("F4") + "/" + sponsor_lower_backRGBSec.g.ToString("F4") + "/" + sponsor_lower_backRGBSec.b.ToString("F4") + "/" + sponsor_lower_backRGBSec.a.ToString("F4") +
            "/" + sponsor_lower_backRGBTert.r.ToString("F4") + "/" + sponsor_lower_backRGBTert.g.ToString("F4") + "/" + sponsor_lower_backRGBTert.b.ToString("F4") + "/" + sponsor_lower_backRGBTert.a.ToString("F4");
        return sponsor_lower_backColourCode;
    }
    /// <summary>
    /// Uses the same style-plus-three-RGBA layout, so parsing code written for one sponsor position
    /// reads this one unchanged.
    /// </summary>
    private string GenerateSponsor_upper_backString(int sponsor_upper_backStyle, Color sponsor_upper_backRGBPrim, Color sponsor_upper_backRGBSec, Color sponsor_upper_backRGBTert)
    {
        string sponsor_upper_backColourCode = string.Empty;
        sponsor_upper_backColourCode = sponsor_upper_backStyle.ToString() + "/" + sponsor_upper_backRGBPrim.r.ToString("F4") + "/" + sponsor_upper_backRGBPrim.g.ToString("F4") + "/" + sponsor_upper_backRGBPrim.b.ToString("F4") +
            "/" + sponsor_upper_backRGBPrim.a.ToString("F4") +
            "/" + sponsor_upper_backRGBSec.r.ToString("F4") + "/" + sponsor_upper_backRGBSec.g.ToString("F4") + "/" + sponsor_upper_backRGBSec.b.ToString("F4") + "/" + sponsor_upper_backRGBSec.a.ToString("F4") +
            "/" + sponsor_upper_backRGBTert.r.ToString("F4") + "/" + sponsor_upper_backRGBTert.g.ToString("F4") + "/" + sponsor_upper_backRGBTert.b.ToString("F4") + "/" + sponsor_upper_backRGBTert.a.ToString("F4");
        return sponsor_upper_backColourCode;
    }
    /// <summary>
    /// Uses the same thirteen-field layout as the other sponsor codes, with the style in field 0.
    /// </summary>
    private string GenerateSponsor_shortsString(int sponsor_shortsStyle, Color sponsor_shortsRGBPrim, Color sponsor_shortsRGBSec, Color sponsor_shortsRGBTert)
    {
        string sponsor_shortsColourCode = string.Empty;
        sponsor_shortsColourCode = sponsor_shortsStyle.ToString() + "/" + sponsor_shortsRGBPrim.r.ToString("F4") + "/" + sponsor_shortsRGBPrim.g.ToString("F4") + "/" + sponsor_shortsRGBPrim.b.ToString("F4") +
            "/" + sponsor_shortsRGBPrim.a.ToString("F4") +
            "/" + sponsor_shortsRGBSec.r.ToString("F4") + "/" + sponsor_shortsRGBSec.g.ToString("F4") + "/" + sponsor_shortsRGBSec.b.ToString("F4") + "/" + sponsor_shortsRGBSec.a.ToString("F4") +
            "/" + sponsor_shortsRGBTert.r.ToString("F4") + "/" + sponsor_shortsRGBTert.g.ToString("F4") + "/" + sponsor_shortsRGBTert.b.ToString("F4") + "/" + sponsor_shortsRGBTert.a.ToString("F4");
        return sponsor_shortsColourCode;
    }
    /// <summary>
    /// Returns thirteen fields like the other three-colour parts. With style 0 and three opaque
    /// black colours the result is "0/0.0000/0.0000/0.0000/1.0000" followed by that same four-value
    /// group two more times.
    /// </summary>
    private string GenerateOther_jerseyString(int otherStyle, Color otherRGBPrim, Color otherRGBSec, Color otherRGBTert)
    {

        string otherColourCode = string.Empty;
        otherColourCode = otherStyle.ToString() + "/" + otherRGBPrim.r.ToString("F4") + "/" + otherRGBPrim.g.ToString("F4") + "/" + otherRGBPrim.b.ToString("F4") +
            "/" + otherRGBPrim.a.ToString("F4") +
            "/" + otherRGBSec.r.ToString("F4") + "/" + otherRGBSec.g.ToString("F4") + "/" + otherRGBSec.b.ToString("F4") + "/" + otherRGBSec.a.ToString("F4") +
            "/" + otherRGBTert.r.ToString("F4") + "/" + otherRGBTert.g.ToString("F4") + "/" + otherRGBTert.b.ToString("F4") + "/" + otherRGBTert.a.ToString("F4");

        return otherColourCode;
    }

    /// <summary>
    /// Uses the same style-plus-three-RGBA layout as the other sponsor positions.
    /// </summary>
    private string GenerateSleveSponsorString(int sleveSponsorStyle, Color sleveSponsorRGBPrim, Color sleveSponsorRGBSec, Color sleveSponsorRGBTert)
    {
        string sleveSponsorColourCode = string.Empty;
        sleveSponsorColourCode = sleveSponsorStyle.ToString() + "/" + sleveSponsorRGBPrim.r.ToString("F4") + "/" + sleveSponsorRGBPrim.g.ToString("F4") + "/" + sleveSponsorRGBPrim.b.ToString("F4") +
            "/" + sleveSponsorRGBPrim.a.ToString("F4") +
            "/" + sleveSponsorRGBSec.r.ToString("F4") + "/" + sleveSponsorRGBSec.g.ToString("F4") + "/" + sleveSponsorRGBSec.b.ToString("F4") + "/" + sleveSponsorRGBSec.a.ToString("F4") +
            "/" + sleveSponsorRGBTert.r.ToString("F4") + "/" + sleveSponsorRGBTert.g.ToString("F4") + "/" + sleveSponsorRGBTert.b.ToString("F4") + "/" + sleveSponsorRGBTert.a.ToString("F4");
        return sleveSponsorColourCode;
    }
    /// <summary>
    /// Takes no colour, so the result is the style number alone with no separator. For example, 7
    /// gives "7" and -1 gives "-1".
    /// </summary>
    private string GenerateJerseyLogoString(int logoStyle)
    {
        string logoCode = string.Empty;
        // Integer ToString writes digits and at most a leading minus sign, so the result never
        // contains a "/".
        logoCode = logoStyle.ToString();
        return logoCode;
    }
    /// <summary>
    /// Uses the same thirteen-field layout as the jersey body, with the number's style in field 0.
    /// </summary>
    private string GenerateJerseyNumberString(int jerseyNumberStyle, Color jerseyNumberRGBPrim, Color jerseyNumberRGBSec, Color jerseyNumberRGBTert)
    {
        string jerseyNumberColourCode = string.Empty;
        jerseyNumberColourCode = jerseyNumberStyle.ToString() + "/" + jerseyNumberRGBPrim.r.ToString("F4") + "/" + jerseyNumberRGBPrim.g.ToString("F4") + "/" + jerseyNumberRGBPrim.b.ToString("F4") +
            "/" + jerseyNumberRGBPrim.a.ToString("F4") +
            "/" + jerseyNumberRGBSec.r.ToString("F4") + "/" + jerseyNumberRGBSec.g.ToString("F4") + "/" + jerseyNumberRGBSec.b.ToString("F4") + "/" + jerseyNumberRGBSec.a.ToString("F4") +
            "/" + jerseyNumberRGBTert.r.ToString("F4") + "/" + jerseyNumberRGBTert.g.ToString("F4") + "/" + jerseyNumberRGBTert.b.ToString("F4") + "/" + jerseyNumberRGBTert.a.ToString("F4");
        return jerseyNumberColourCode;
    }
    /// <summary>
    /// Writes the jersey body's style and its three colours in primary, secondary, tertiary order.
    /// Swapping two colour arguments swaps their field groups in the output without any error.
    /// </summary>
    private string GenerateJerseyString(int jerseyStyle, Color jerseyRGBPrim, Color jerseyRGBSec, Color jerseyRGBTert)
    {
        string jerseyColourCode = string.Empty;
        // The field order is fixed by this concatenation, so any change to it also has to be made
        // wherever these codes are split and read back.
        jerseyColourCode = jerseyStyle.ToString() + "/" + jerseyRGBPrim.r.ToString("F4") + "/" + jerseyRGBPrim.g.ToString("F4") + "/" + jerseyRGBPrim.b.ToString("F4") +
            "/" + jerseyRGBPrim.a.ToString("F4") +
            "/" + jerseyRGBSec.r.ToString("F4") + "/" + jerseyRGBSec.g.ToString("F4") + "/" + jerseyRGBSec.b.ToString("F4") + "/" + jerseyRGBSec.a.ToString("F4") +
            "/" + jerseyRGBTert.r.ToString("F4") + "/" + jerseyRGBTert.g.ToString("F4") + "/" + jerseyRGBTert.b.ToString("F4") + "/" + jerseyRGBTert.a.ToString("F4");
        return jerseyColourCode;
    }
}

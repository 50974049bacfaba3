/*
 * Turns one playerData into two flat encodings, and neither method changes the player or any
 * shared state. wireInPlayerDBDataRow writes each player field as text into a fixed slot of a
 * string array, in SQL literal form. The array is sized from ui.allplayercolnames so that it lines
 * up, index for index, with those column names. Text fields are passed through escapeSqlText and
 * wrapped in quotes, and fractional values are formatted with the invariant culture.
 * getEngineAppearanceString starts from a fixed letter template and overwrites a few positions
 * from the player's appearance fields. Both methods read the same appearance fields but encode
 * them differently, so one can change without the other.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Builds one row of text values, index for index with ui.allplayercolnames. That array must
    /// have at least 298 entries, since slots 0 to 297 are written; fewer throws
    /// IndexOutOfRangeException, and any extra entries are left null. Moving or inserting a column
    /// means shifting every later index here and in the column list together.
    /// </summary>
    private string[] wireInPlayerDBDataRow(playerData theplayer, int teamid)
    {
        // Each assignment below picks its column by index alone, with no lookup by name. The
        // array's length, and so which columns exist, comes entirely from the column list.
        string[] adExpr = new string[ui.allplayercolnames.Length];
        // Values formatted with this provider always use '.' as the decimal point, whatever the
        // machine's locale. Under a comma-decimal locale, a height of 1.85 would otherwise become
        // "1,85" and would no longer be a single numeric literal.
        System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
        // The bare SQL keyword with no quotes, unlike the text columns.
        adExpr[0] = "NULL";
        // The team comes from the argument and not from theplayer, so the caller decides which
        // team this row is written under.
        adExpr[1] = teamid.ToString();
        // Text columns get their quotes here and numeric columns stay bare. A null name joins as
        // an empty string in C#, so the slot becomes '' rather than NULL.
        adExpr[2] = "'" + escapeSqlText(theplayer.firstname) + "'";
        // Takes the same escape-then-quote path as firstname. The quotes are added after
        // escapeSqlText returns, so they themselves are never passed to it.
        adExpr[3] = "'" + escapeSqlText(theplayer.lastname) + "'";
        // Written with the default ToString(). In this row only the calls that pass inv are pinned
        // to the invariant format.
        adExpr[4] = theplayer.trycelebration.ToString();
        // Slots 5 to 33 hold the current attributes in a fixed order. Slots 34 to 62 copy them in
        // that same order, so a reorder here must be mirrored in the copy block.
        adExpr[5] = theplayer.attributes.age.ToString();
        // Height is the first value written with inv. From here to slot 33 every attribute gets
        // the fixed decimal format.
        adExpr[6] = theplayer.attributes.height.ToString(inv);
        adExpr[7] = theplayer.attributes.weight.ToString(inv);
        adExpr[8] = theplayer.attributes.speed.ToString(inv);
        adExpr[9] = theplayer.attributes.acceleration.ToString(inv);
        adExpr[10] = theplayer.attributes.awareness.ToString(inv);
        adExpr[11] = theplayer.attributes.discipline.ToString(inv);
        adExpr[12] = theplayer.attributes.fitness.ToString(inv);
        adExpr[13] = theplayer.attributes.tackling.ToString(inv);
        adExpr[14] = theplayer.attributes.agility.ToString(inv);
        adExpr[15] = theplayer.attributes.elusiveness.ToString(inv);
        // Slots 34 to 62 reuse the strings already built for slots 5 to 33, so the initial columns
        // always equal the current values at the time this row is built. This block must stay
        // after the one that fills 5 to 33; moved earlier, it would copy nulls.
        adExpr[16] = theplayer.attributes.fend.ToString(inv);
        adExpr[17] = theplayer.attributes.breaktackle.ToString(inv);
        adExpr[18] = theplayer.attributes.strength.ToString(inv);
        adExpr[19] = theplayer.attributes.handling.ToString(inv);
        adExpr[20] = theplayer.attributes.highball.ToString(inv);
        adExpr[21] = theplayer.attributes.lineoutjumping.ToString(inv);
        adExpr[22] = theplayer.attributes.lineoutthrow.ToString(inv);
        adExpr[23] = theplayer.attributes.rucking.ToString(inv);
        adExpr[24] = theplayer.attributes.scrummaging.ToString(inv);
        adExpr[25] = theplayer.attributes.form.ToString(inv);
        adExpr[26] = theplayer.attributes.passing.ToString(inv);
        adExpr[27] = theplayer.attributes.kicking.ToString(inv);
        adExpr[28] = theplayer.attributes.goalkicking.ToString(inv);
        adExpr[29] = theplayer.attributes.finesse.ToString(inv);
        // This attribute slot is separate from injurytype and injuryweeksremaining, which are
        // written at the end of the row.
        adExpr[30] = theplayer.attributes.injury.ToString(inv);
        adExpr[31] = theplayer.attributes.offloads.ToString(inv);
        adExpr[32] = theplayer.attributes.bodyfat.ToString(inv);
        adExpr[33] = theplayer.attributes.leadership.ToString(inv);
        // Slot n + 29 takes the very same string as slot n, for n from 5 to 33. For example, 5 +
        // 29 = 34 for age, and 33 + 29 = 62 for leadership.
        adExpr[34] = adExpr[5]; //age initial
        adExpr[35] = adExpr[6]; //ht initial
        adExpr[36] = adExpr[7]; //wt initial
        adExpr[37] = adExpr[8]; //speed initial
        adExpr[38] = adExpr[9]; //accel initial
        adExpr[39] = adExpr[10]; //awareness initial
        adExpr[40] = adExpr[11]; //discipline initial
        adExpr[41] = adExpr[12]; //fitness initial
        adExpr[42] = adExpr[13]; //tackling initial
        adExpr[43] = adExpr[14]; //agility initial
        adExpr[44] = adExpr[15]; //elusiveness initial
        adExpr[45] = adExpr[16]; //fend initial
        adExpr[46] = adExpr[17]; //breaktackle initial
        adExpr[47] = adExpr[18]; //strength initial
        adExpr[48] = adExpr[19]; //handling initial
        adExpr[49] = adExpr[20]; //highball initial
        adExpr[50] = adExpr[21]; //lineoutjump initial
        adExpr[51] = adExpr[22]; //lineoutthrow initial
        adExpr[52] = adExpr[23]; //rucking initial
        adExpr[53] = adExpr[24]; //scrum initial
        adExpr[54] = adExpr[25]; //form initial
        adExpr[55] = adExpr[26]; //pass initial
        adExpr[56] = adExpr[27]; //kick initial
        adExpr[57] = adExpr[28]; //goalkick initial
        adExpr[58] = adExpr[29]; //finesse initial
        adExpr[59] = adExpr[30]; //injury initial
        adExpr[60] = adExpr[31]; //offload initial
        adExpr[61] = adExpr[32]; //bodyfat initial
        adExpr[62] = adExpr[33]; //leadership initial
        // From here to slot 83 each slot is one field read straight from theplayer rather than
        // from attributes.
        adExpr[63] = theplayer.ovr.ToString(inv);
        adExpr[64] = theplayer.emv.ToString(inv);
        // Country is quoted like the names. Slots 2, 3, 65 and 295 are the only quoted columns in
        // the row, and slot 0 is a bare keyword.
        adExpr[65] = "'" + escapeSqlText(theplayer.country) + "'";
        adExpr[66] = theplayer.reitrementAge.ToString();
        adExpr[67] = theplayer.prefposID.ToString();
        // The contract and training settings in slots 68 to 73 use the default ToString(), unlike
        // the fractional pay value at slot 74.
        adExpr[68] = theplayer.contractrenewsetting.ToString();
        adExpr[69] = theplayer.contractweeksremaining.ToString();
        adExpr[70] = theplayer.physicaltrainingsetting.ToString();
        adExpr[71] = theplayer.skilltrainingsetting.ToString();
        adExpr[72] = theplayer.focustrainingsetting.ToString();
        adExpr[73] = theplayer.weighttrainingsetting.ToString();
        adExpr[74] = theplayer.weeklypay.ToString(inv);
        adExpr[75] = theplayer.listedfortransfer.ToString();
        // The eight ...OVR values fill slots 76 to 83, all with inv. The appearance block starts
        // right after, at 84.
        adExpr[76] = theplayer.spaceAttackOVR.ToString(inv);
        adExpr[77] = theplayer.powerAttackOVR.ToString(inv);
        adExpr[78] = theplayer.defenseOVR.ToString(inv);
        adExpr[79] = theplayer.playmakerOVR.ToString(inv);
        adExpr[80] = theplayer.superbootOVR.ToString(inv);
        adExpr[81] = theplayer.ruckOVR.ToString(inv);
        adExpr[82] = theplayer.scrumOVR.ToString(inv);
        adExpr[83] = theplayer.lineoutOVR.ToString(inv);
        // The four statistic blocks (102 to 145, 146 to 189, 190 to 233, 234 to 277) each hold the
        // same 44 fields in the same order, so a field sits at the same offset from its block
        // start, e.g. T is at 107, 151, 195 and 239. A new statistic has to go into all four
        // blocks.
        adExpr[84] = theplayer.appearance.skinColor.ToString();
        // Slots 84 to 101 store each appearance field as its own number. getEngineAppearanceString
        // reads some of the same fields but reduces beard, headgear and the tapes to on or off.
        // Only the three vertical positions at 88, 92 and 95 use inv.
        adExpr[85] = theplayer.appearance.baseNum.ToString();
        adExpr[86] = theplayer.appearance.face.ToString();
        adExpr[87] = theplayer.appearance.lips.ToString();
        adExpr[88] = theplayer.appearance.lipsPosVert.ToString(inv);
        adExpr[89] = theplayer.appearance.ears.ToString();
        adExpr[90] = theplayer.appearance.eyeColor.ToString();
        adExpr[91] = theplayer.appearance.eyes.ToString();
        adExpr[92] = theplayer.appearance.eyesPosVert.ToString(inv);
        adExpr[93] = theplayer.appearance.eyebrows.ToString();
        adExpr[94] = theplayer.appearance.nose.ToString();
        adExpr[95] = theplayer.appearance.nosePosVert.ToString(inv);
        adExpr[96] = theplayer.appearance.hasHair.ToString();
        adExpr[97] = theplayer.appearance.hairColor.ToString();
        adExpr[98] = theplayer.appearance.hair.ToString();
        adExpr[99] = theplayer.appearance.wrinkles.ToString();
        adExpr[100] = theplayer.appearance.stubble.ToString();
        adExpr[101] = theplayer.appearance.beard.ToString();
        // The current-season block starts at 102. Field k (0 to 43) sits at 102 + k, 146 + k, 190
        // + k and 234 + k. For example, PR at k = 41 lands in 143, 187, 231 and 275.
        adExpr[102] = theplayer.statsCurrSeason.P.ToString();
        adExpr[103] = theplayer.statsCurrSeason.MIN.ToString();
        adExpr[104] = theplayer.statsCurrSeason.CR.ToString();
        adExpr[105] = theplayer.statsCurrSeason.RM.ToString();
        adExpr[106] = theplayer.statsCurrSeason.DB.ToString();
        adExpr[107] = theplayer.statsCurrSeason.T.ToString();
        adExpr[108] = theplayer.statsCurrSeason.TM.ToString();
        adExpr[109] = theplayer.statsCurrSeason.TA.ToString();
        adExpr[110] = theplayer.statsCurrSeason.PO.ToString();
        adExpr[111] = theplayer.statsCurrSeason.PT.ToString();
        adExpr[112] = theplayer.statsCurrSeason.IT.ToString();
        adExpr[113] = theplayer.statsCurrSeason.FP.ToString();
        adExpr[114] = theplayer.statsCurrSeason.O.ToString();
        adExpr[115] = theplayer.statsCurrSeason.RJ.ToString();
        adExpr[116] = theplayer.statsCurrSeason.RJQ.ToString();
        adExpr[117] = theplayer.statsCurrSeason.TF.ToString();
        adExpr[118] = theplayer.statsCurrSeason.TC.ToString();
        adExpr[119] = theplayer.statsCurrSeason.PF.ToString();
        adExpr[120] = theplayer.statsCurrSeason.PC.ToString();
        adExpr[121] = theplayer.statsCurrSeason.HE.ToString();
        adExpr[122] = theplayer.statsCurrSeason.CS.ToString();
        adExpr[123] = theplayer.statsCurrSeason.CA.ToString();
        adExpr[124] = theplayer.statsCurrSeason.PS.ToString();
        adExpr[125] = theplayer.statsCurrSeason.PA.ToString();
        adExpr[126] = theplayer.statsCurrSeason.DG.ToString();
        adExpr[127] = theplayer.statsCurrSeason.TR.ToString();
        adExpr[128] = theplayer.statsCurrSeason.A.ToString();
        adExpr[129] = theplayer.statsCurrSeason.PTS.ToString();
        adExpr[130] = theplayer.statsCurrSeason.LJA.ToString();
        adExpr[131] = theplayer.statsCurrSeason.LJD.ToString();
        adExpr[132] = theplayer.statsCurrSeason.LTA.ToString();
        adExpr[133] = theplayer.statsCurrSeason.LTD.ToString();
        adExpr[134] = theplayer.statsCurrSeason.LCA.ToString();
        adExpr[135] = theplayer.statsCurrSeason.LCD.ToString();
        adExpr[136] = theplayer.statsCurrSeason.LHA.ToString();
        adExpr[137] = theplayer.statsCurrSeason.LHD.ToString();
        adExpr[138] = theplayer.statsCurrSeason.LTO.ToString();
        adExpr[139] = theplayer.statsCurrSeason.LT.ToString();
        adExpr[140] = theplayer.statsCurrSeason.NS.ToString();
        adExpr[141] = theplayer.statsCurrSeason.SPA.ToString();
        adExpr[142] = theplayer.statsCurrSeason.SPD.ToString();
        // In every block PR and PRraw are the only statistics formatted with inv; all the others
        // use the default ToString().
        adExpr[143] = theplayer.statsCurrSeason.PR.ToString(inv);
        adExpr[144] = theplayer.statsCurrSeason.DGA.ToString();
        adExpr[145] = theplayer.statsCurrSeason.PRraw.ToString(inv);
        // The all-seasons block starts at 146, which is 102 + 44, straight after the
        // current-season block ends at 145.
        adExpr[146] = theplayer.statsAllSeasons.P.ToString();
        adExpr[147] = theplayer.statsAllSeasons.MIN.ToString();
        adExpr[148] = theplayer.statsAllSeasons.CR.ToString();
        adExpr[149] = theplayer.statsAllSeasons.RM.ToString();
        adExpr[150] = theplayer.statsAllSeasons.DB.ToString();
        adExpr[151] = theplayer.statsAllSeasons.T.ToString();
        adExpr[152] = theplayer.statsAllSeasons.TM.ToString();
        adExpr[153] = theplayer.statsAllSeasons.TA.ToString();
        adExpr[154] = theplayer.statsAllSeasons.PO.ToString();
        adExpr[155] = theplayer.statsAllSeasons.PT.ToString();
        adExpr[156] = theplayer.statsAllSeasons.IT.ToString();
        adExpr[157] = theplayer.statsAllSeasons.FP.ToString();
        adExpr[158] = theplayer.statsAllSeasons.O.ToString();
        adExpr[159] = theplayer.statsAllSeasons.RJ.ToString();
        adExpr[160] = theplayer.statsAllSeasons.RJQ.ToString();
        adExpr[161] = theplayer.statsAllSeasons.TF.ToString();
        adExpr[162] = theplayer.statsAllSeasons.TC.ToString();
        adExpr[163] = theplayer.statsAllSeasons.PF.ToString();
        adExpr[164] = theplayer.statsAllSeasons.PC.ToString();
        adExpr[165] = theplayer.statsAllSeasons.HE.ToString();
        adExpr[166] = theplayer.statsAllSeasons.CS.ToString();
        adExpr[167] = theplayer.statsAllSeasons.CA.ToString();
        adExpr[168] = theplayer.statsAllSeasons.PS.ToString();
        adExpr[169] = theplayer.statsAllSeasons.PA.ToString();
        adExpr[170] = theplayer.statsAllSeasons.DG.ToString();
        adExpr[171] = theplayer.statsAllSeasons.TR.ToString();
        adExpr[172] = theplayer.statsAllSeasons.A.ToString();
        adExpr[173] = theplayer.statsAllSeasons.PTS.ToString();
        adExpr[174] = theplayer.statsAllSeasons.LJA.ToString();
        adExpr[175] = theplayer.statsAllSeasons.LJD.ToString();
        adExpr[176] = theplayer.statsAllSeasons.LTA.ToString();
        adExpr[177] = theplayer.statsAllSeasons.LTD.ToString();
        adExpr[178] = theplayer.statsAllSeasons.LCA.ToString();
        adExpr[179] = theplayer.statsAllSeasons.LCD.ToString();
        adExpr[180] = theplayer.statsAllSeasons.LHA.ToString();
        adExpr[181] = theplayer.statsAllSeasons.LHD.ToString();
        adExpr[182] = theplayer.statsAllSeasons.LTO.ToString();
        adExpr[183] = theplayer.statsAllSeasons.LT.ToString();
        adExpr[184] = theplayer.statsAllSeasons.NS.ToString();
        adExpr[185] = theplayer.statsAllSeasons.SPA.ToString();
        adExpr[186] = theplayer.statsAllSeasons.SPD.ToString();
        adExpr[187] = theplayer.statsAllSeasons.PR.ToString(inv);
        adExpr[188] = theplayer.statsAllSeasons.DGA.ToString();
        adExpr[189] = theplayer.statsAllSeasons.PRraw.ToString(inv);
        // The international block starts at 190, which is 146 + 44, and keeps the same field
        // order.
        adExpr[190] = theplayer.statsInternational.P.ToString();
        adExpr[191] = theplayer.statsInternational.MIN.ToString();
        adExpr[192] = theplayer.statsInternational.CR.ToString();
        adExpr[193] = theplayer.statsInternational.RM.ToString();
        adExpr[194] = theplayer.statsInternational.DB.ToString();
        adExpr[195] = theplayer.statsInternational.T.ToString();
        adExpr[196] = theplayer.statsInternational.TM.ToString();
        adExpr[197] = theplayer.statsInternational.TA.ToString();
        adExpr[198] = theplayer.statsInternational.PO.ToString();
        adExpr[199] = theplayer.statsInternational.PT.ToString();
        adExpr[200] = theplayer.statsInternational.IT.ToString();
        adExpr[201] = theplayer.statsInternational.FP.ToString();
        adExpr[202] = theplayer.statsInternational.O.ToString();
        adExpr[203] = theplayer.statsInternational.RJ.ToString();
        adExpr[204] = theplayer.statsInternational.RJQ.ToString();
        adExpr[205] = theplayer.statsInternational.TF.ToString();
        adExpr[206] = theplayer.statsInternational.TC.ToString();
        adExpr[207] = theplayer.statsInternational.PF.ToString();
        adExpr[208] = theplayer.statsInternational.PC.ToString();
        adExpr[209] = theplayer.statsInternational.HE.ToString();
        adExpr[210] = theplayer.statsInternational.CS.ToString();
        adExpr[211] = theplayer.statsInternational.CA.ToString();
        adExpr[212] = theplayer.statsInternational.PS.ToString();
        adExpr[213] = theplayer.statsInternational.PA.ToString();
        adExpr[214] = theplayer.statsInternational.DG.ToString();
        adExpr[215] = theplayer.statsInternational.TR.ToString();
        adExpr[216] = theplayer.statsInternational.A.ToString();
        adExpr[217] = theplayer.statsInternational.PTS.ToString();
        adExpr[218] = theplayer.statsInternational.LJA.ToString();
        adExpr[219] = theplayer.statsInternational.LJD.ToString();
        adExpr[220] = theplayer.statsInternational.LTA.ToString();
        adExpr[221] = theplayer.statsInternational.LTD.ToString();
        adExpr[222] = theplayer.statsInternational.LCA.ToString();
        adExpr[223] = theplayer.statsInternational.LCD.ToString();
        adExpr[224] = theplayer.statsInternational.LHA.ToString();
        adExpr[225] = theplayer.statsInternational.LHD.ToString();
        adExpr[226] = theplayer.statsInternational.LTO.ToString();
        adExpr[227] = theplayer.statsInternational.LT.ToString();
        adExpr[228] = theplayer.statsInternational.NS.ToString();
        adExpr[229] = theplayer.statsInternational.SPA.ToString();
        adExpr[230] = theplayer.statsInternational.SPD.ToString();
        adExpr[231] = theplayer.statsInternational.PR.ToString(inv);
        adExpr[232] = theplayer.statsInternational.DGA.ToString();
        adExpr[233] = theplayer.statsInternational.PRraw.ToString(inv);
        // The single-game-high block starts at 234, which is 190 + 44, and ends at 277, which is
        // 234 + 43.
        adExpr[234] = theplayer.statsSingleGameHigh.P.ToString();
        adExpr[235] = theplayer.statsSingleGameHigh.MIN.ToString();
        adExpr[236] = theplayer.statsSingleGameHigh.CR.ToString();
        adExpr[237] = theplayer.statsSingleGameHigh.RM.ToString();
        adExpr[238] = theplayer.statsSingleGameHigh.DB.ToString();
        adExpr[239] = theplayer.statsSingleGameHigh.T.ToString();
        adExpr[240] = theplayer.statsSingleGameHigh.TM.ToString();
        adExpr[241] = theplayer.statsSingleGameHigh.TA.ToString();
        adExpr[242] = theplayer.statsSingleGameHigh.PO.ToString();
        adExpr[243] = theplayer.statsSingleGameHigh.PT.ToString();
        adExpr[244] = theplayer.statsSingleGameHigh.IT.ToString();
        adExpr[245] = theplayer.statsSingleGameHigh.FP.ToString();
        adExpr[246] = theplayer.statsSingleGameHigh.O.ToString();
        adExpr[247] = theplayer.statsSingleGameHigh.RJ.ToString();
        adExpr[248] = theplayer.statsSingleGameHigh.RJQ.ToString();
        adExpr[249] = theplayer.statsSingleGameHigh.TF.ToString();
        adExpr[250] = theplayer.statsSingleGameHigh.TC.ToString();
        adExpr[251] = theplayer.statsSingleGameHigh.PF.ToString();
        adExpr[252] = theplayer.statsSingleGameHigh.PC.ToString();
        adExpr[253] = theplayer.statsSingleGameHigh.HE.ToString();
        adExpr[254] = theplayer.statsSingleGameHigh.CS.ToString();
        adExpr[255] = theplayer.statsSingleGameHigh.CA.ToString();
        adExpr[256] = theplayer.statsSingleGameHigh.PS.ToString();
        adExpr[257] = theplayer.statsSingleGameHigh.PA.ToString();
        adExpr[258] = theplayer.statsSingleGameHigh.DG.ToString();
        adExpr[259] = theplayer.statsSingleGameHigh.TR.ToString();
        adExpr[260] = theplayer.statsSingleGameHigh.A.ToString();
        adExpr[261] = theplayer.statsSingleGameHigh.PTS.ToString();
        adExpr[262] = theplayer.statsSingleGameHigh.LJA.ToString();
        adExpr[263] = theplayer.statsSingleGameHigh.LJD.ToString();
        adExpr[264] = theplayer.statsSingleGameHigh.LTA.ToString();
        adExpr[265] = theplayer.statsSingleGameHigh.LTD.ToString();
        adExpr[266] = theplayer.statsSingleGameHigh.LCA.ToString();
        // Slots 282 to 284 and 285 to 287 both read headgearPrimR, headgearPrimG and
        // headgearPrimB, so the two triples always hold the same numbers.
        adExpr[267] = theplayer.statsSingleGameHigh.LCD.ToString();
        adExpr[268] = theplayer.statsSingleGameHigh.LHA.ToString();
        adExpr[269] = theplayer.statsSingleGameHigh.LHD.ToString();
        adExpr[270] = theplayer.statsSingleGameHigh.LTO.ToString();
        adExpr[271] = theplayer.statsSingleGameHigh.LT.ToString();
        adExpr[272] = theplayer.statsSingleGameHigh.NS.ToString();
        adExpr[273] = theplayer.statsSingleGameHigh.SPA.ToString();
        adExpr[274] = theplayer.statsSingleGameHigh.SPD.ToString();
        adExpr[275] = theplayer.statsSingleGameHigh.PR.ToString(inv);
        adExpr[276] = theplayer.statsSingleGameHigh.DGA.ToString();
        adExpr[277] = theplayer.statsSingleGameHigh.PRraw.ToString(inv);
        // The last two columns, 296 and 297, hold the injury kind and the weeks left. Anything
        // added after them has to extend ui.allplayercolnames as well.
        adExpr[278] = theplayer.uniqueTrainingFracPhysAtt.ToString(inv);
        // Slots 278 and 279 are the two training fractions, both formatted with inv.
        adExpr[279] = theplayer.uniqueTrainingFracSkills.ToString(inv);
        // seasonOfRetirement is a separate field from the retirement age at slot 66, and both are
        // written.
        adExpr[280] = theplayer.seasonOfRetirement.ToString();
        // Headgear is stored here as its full number. The appearance string keeps only whether it
        // is zero.
        adExpr[281] = theplayer.appearance.headgear.ToString();
        // The three headgear colour components use inv, so fractional values keep a '.' decimal
        // point.
        adExpr[282] = theplayer.appearance.headgearPrimR.ToString(inv);
        adExpr[283] = theplayer.appearance.headgearPrimG.ToString(inv);
        adExpr[284] = theplayer.appearance.headgearPrimB.ToString(inv);
        adExpr[285] = theplayer.appearance.headgearPrimR.ToString(inv);
        adExpr[286] = theplayer.appearance.headgearPrimG.ToString(inv);
        adExpr[287] = theplayer.appearance.headgearPrimB.ToString(inv);
        // The tapes are stored as their full numbers here; the appearance string reduces each to
        // on or off.
        adExpr[288] = theplayer.appearance.wristtape.ToString();
        adExpr[289] = theplayer.appearance.legtape.ToString();
        adExpr[290] = theplayer.transferminofferaccept.ToString(inv);
        // Each previous gain uses inv and is followed by its setting with the default format, as
        // the pairs 291/292 and 293/294.
        adExpr[291] = theplayer.physicalpreviousgain.ToString(inv);
        adExpr[292] = theplayer.physicalpreviousgainSetting.ToString();
        adExpr[293] = theplayer.skillpreviousgain.ToString(inv);
        adExpr[294] = theplayer.skillpreviousgainSetting.ToString();
        // The image file name is the last quoted text column and takes the same escape-then-quote
        // path as the names.
        adExpr[295] = "'" + escapeSqlText(theplayer.player_image_file) + "'";
        // injurytype uses the default format and injuryweeksremaining uses inv, matching how the
        // two fields are written elsewhere in the row.
        adExpr[296] = theplayer.injurytype.ToString();
        adExpr[297] = theplayer.injuryweeksremaining.ToString(inv);
        // A new array is built on every call, so the caller owns it and may change it without
        // affecting later rows.
        return adExpr;
    }

    /// <summary>
    /// Returns a letter code with one character per appearance slot. Only slots 0 to 3 and 19 to 21
    /// can change from the template; every other slot always keeps its template letter.
    /// </summary>
    private string getEngineAppearanceString(playerData thePlayer)
    {
        //inner workings: each letter corresponds to a given part and variation of the appearance spreadsheet.

        string tmpstr = "aaaazzzzzzzzzzzzzzzaaazzzzzzzz";
        // A string can't be edited in place, so the template is copied to a char array, changed by
        // index and turned back into a string at the end. The literal tmpstr started from is
        // itself never changed, so every call begins from the same defaults.
        char[] htet = tmpstr.ToCharArray();

        // A skinColor outside 1 to 4 leaves the template 'a', so it reads the same as skinColor 1.
        if (thePlayer.appearance.skinColor == 1){ htet[0] = 'a'; }
        // These are separate ifs rather than else-if. At most one can match, because skinColor
        // holds a single value, so their order doesn't change the result.
        if (thePlayer.appearance.skinColor == 2){ htet[0] = 'b'; }
        if (thePlayer.appearance.skinColor == 3){ htet[0] = 'c'; }
        if (thePlayer.appearance.skinColor == 4){ htet[0] = 'd'; }

        // A hairColor outside 1 to 4 leaves the template 'a', so it reads the same as hairColor 1.
        if (thePlayer.appearance.hairColor == 1){ htet[1] = 'a'; }
        // Slot 1 is set even when hasHair is 0, so a bald player still carries a hair-colour
        // letter.
        if (thePlayer.appearance.hairColor == 2){ htet[1] = 'b'; }
        if (thePlayer.appearance.hairColor == 3){ htet[1] = 'c'; }
        if (thePlayer.appearance.hairColor == 4){ htet[1] = 'd'; }

        // Only exactly 0 counts as bald; any other value, negatives included, goes to the
        // hair-style branch.
        if (thePlayer.appearance.hasHair == 0){ htet[2] = 'a'; }
        else
        {
            // Default for a haired player, so a hair value outside 1 to 8 reads the same as style
            // 1. For example, hasHair 1 with hair 4 gives 'e'.
            htet[2] = 'b';
            // Hair style n maps to the letter n places after 'a', giving 'b' to 'i' for styles 1
            // to 8. The check for 1 only repeats the default 'b' set just above.
            if (thePlayer.appearance.hair == 1){ htet[2] = 'b'; }
            if (thePlayer.appearance.hair == 2){ htet[2] = 'c'; }
            if (thePlayer.appearance.hair == 3){ htet[2] = 'd'; }
            if (thePlayer.appearance.hair == 4){ htet[2] = 'e'; }
            if (thePlayer.appearance.hair == 5){ htet[2] = 'f'; }
            if (thePlayer.appearance.hair == 6){ htet[2] = 'g'; }
            if (thePlayer.appearance.hair == 7){ htet[2] = 'h'; }
            if (thePlayer.appearance.hair == 8){ htet[2] = 'i'; }
        }

        // Beard, headgear and both tapes are reduced to on or off: 0 gives 'a' and any non-zero
        // value gives 'b', so a style number stored in these fields doesn't reach the code.
        if (thePlayer.appearance.beard == 0){ htet[3] = 'a'; }
        else { htet[3] = 'b'; }

        // For example, skinColor 3, hairColor 1, hasHair 1, hair 4, beard 0, headgear 2 and no
        // tape gives "caea" in slots 0 to 3 and "baa" in slots 19 to 21.
        if (thePlayer.appearance.headgear == 0){ htet[19] = 'a'; }
        else { htet[19] = 'b'; }

        // Wrist tape sets slot 20 from zero versus non-zero alone.
        if (thePlayer.appearance.wristtape == 0){ htet[20] = 'a'; }
        else { htet[20] = 'b'; }

        // Leg tape sets slot 21 the same way. This is the last slot the method changes, and the
        // rest keep their template letters.
        if (thePlayer.appearance.legtape == 0){ htet[21] = 'a'; }
        else { htet[21] = 'b'; }

        // Builds the result from the edited array. The returned code always has the same length as
        // the template, since no letter is added or removed.
        tmpstr = new string(htet);
        return tmpstr;
    }
}

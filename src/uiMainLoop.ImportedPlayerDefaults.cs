/*
 * Supplies fixed default body measurements and randomly picked appearance values, all of type
 * altSoftPlayerConversion. The three getGeneral methods return constants, while each getRand
 * method keeps a default unless a first roll succeeds, then picks uniformly among its options. All
 * draws use Unity's shared global Random state.
 */
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour {
	/// <summary>
	/// The identifier is not read, so every caller gets 25; height and weight below follow the same
	/// pattern.
	/// </summary>
	private int getGeneralAgeForUnknownPlayer( altSoftPlayerConversion	indentifier ) {
		int		returnVal	= 25;
		return returnVal;
	}
	private float getGeneralHeightForUnknownPlayer( altSoftPlayerConversion	indentifier ) {
		float		returnVal	= 190.0f;
		return returnVal;
	}
	private float getGeneralWeightForUnknownPlayer( altSoftPlayerConversion	indentifier ) {
		float		returnVal	= 100.0f;
		return returnVal;
	}
	private altSoftPlayerConversion getRandSkin() {
		altSoftPlayerConversion		gotSkin	= altSoftPlayerConversion.SKIN_White;
		// RandomRange(1, 1001) yields 1 to 1000, so values 1 to 499 pass: a 499 in 1000 chance to
		// re-roll, otherwise the default stays.
		if( Random.RandomRange( 1, 1001 ) < 500 ) {
			// Integer Range excludes its upper bound, giving 1 to 4. White can come back from this
			// roll too, so its overall chance is slightly above half.
			int		range1to4	= Random.Range( 1, 5 );
			if( range1to4 == 1 ) {
				gotSkin = altSoftPlayerConversion.SKIN_White;
			}
			if( range1to4 == 2 ) {
				gotSkin = altSoftPlayerConversion.SKIN_Tan;
			}
			if( range1to4 == 3 ) {
				gotSkin = altSoftPlayerConversion.SKIN_Brown;
			}
			if( range1to4 == 4 ) {
				gotSkin = altSoftPlayerConversion.SKIN_Black;
			}
		}
		return gotSkin;
	}
	private altSoftPlayerConversion getRandHair() {
		altSoftPlayerConversion		gotHair	= altSoftPlayerConversion.HAIR_Brown;
		if( Random.RandomRange( 1, 1001 ) < 500 ) {
			// Brown is both the default and option 3.
			int		range1to5 = Random.Range( 1, 6 );
			if( range1to5 == 1 ) {
				gotHair = altSoftPlayerConversion.HAIR_Bald;
			}
			if( range1to5 == 2 ) {
				gotHair = altSoftPlayerConversion.HAIR_Black;
			}
			if( range1to5 == 3 ) {
				gotHair = altSoftPlayerConversion.HAIR_Brown;
			}
			if( range1to5 == 4 ) {
				gotHair = altSoftPlayerConversion.HAIR_Blonde;
			}
			if( range1to5 == 5 ) {
				gotHair = altSoftPlayerConversion.HAIR_Ginger;
			}
		}
		return gotHair;
	}
	private altSoftPlayerConversion getRandBeard() {
		altSoftPlayerConversion		gotBeard	= altSoftPlayerConversion.BEARD_NoBeard;
		if( Random.RandomRange( 1, 1001 ) < 500 ) {
			int		range1to5 = Random.Range( 1, 6 );
			if( range1to5 == 1 ) {
				gotBeard = altSoftPlayerConversion.BEARD_NoBeard;
			}
			if( range1to5 == 2 ) {
				gotBeard = altSoftPlayerConversion.BEARD_Brown;
			}
			if( range1to5 == 3 ) {
				gotBeard = altSoftPlayerConversion.BEARD_Black;
			}
			if( range1to5 == 4 ) {
				gotBeard = altSoftPlayerConversion.BEARD_Blonde;
			}
			if( range1to5 == 5 ) {
				gotBeard = altSoftPlayerConversion.BEARD_Ginger;
			}
		}
		return gotBeard;
	}
	private altSoftPlayerConversion getRandHeadgear() {
		altSoftPlayerConversion		gotHeadgear	= altSoftPlayerConversion.HEADGEAR_None;
		// The threshold is _MIN_TOT_FREE_AGENTS, so the chance of Standard is its value minus one
		// in 1000; for example, 100 gives 99 in 1000.
		if( Random.RandomRange( 1, 1001 ) < _MIN_TOT_FREE_AGENTS ) {
			gotHeadgear = altSoftPlayerConversion.HEADGEAR_Standard;
		}
		return gotHeadgear;
	}
}

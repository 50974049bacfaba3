/*
 * Weakens an injured player's attributes by multiplying each one by one of two factors, chosen by
 * injury type and optionally made harsher. Physical traits and the injury attribute use one
 * factor; skill and technique traits use the other.
 */
using UnityEngine;
using UnityEngine.UI;
using Ionic.Zip;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

public partial class uiMainLoop : MonoBehaviour {

	private void adjustPlayerDataForInjury(ref playerData thePlayer, int injurytype,
		bool increasedInjuryHarshness) {
		// An injury type of zero or below leaves the player unchanged. Types above 3 keep both
		// factors at 1, so they change nothing unless harshness is on.
		if (injurytype > 0) {
			float factor 	 = 1f;
			float handlingf	 = 1f;
			if (injurytype == 1) {
				factor 		= 0.95f;
				handlingf 	= 0.975f;		
			}
			if (injurytype == 2) {
				factor 		= 0.85f;
				// Type 2 takes its skill multiplier from _MIN_MARKET_VIEW_FACTOR instead of a
				// literal.
				handlingf 	= _MIN_MARKET_VIEW_FACTOR;		
			}
			
			if (injurytype == 3) {
				factor 		= 0.75f;
				handlingf 	= 0.8f;
			}

			// Harshness scales both factors by a further 0.8. For example, type 3 gives factor
			// 0.75 × 0.8 = 0.6 and handlingf 0.8 × 0.8 = 0.64, so a speed of 80 drops to 48.
			if (increasedInjuryHarshness) {
				factor 		= 0.8f * factor;
				handlingf	= 0.8f * handlingf;
			}

			// Speed, acceleration, fitness, agility, strength and injury use factor; every other
			// attribute here uses handlingf.
			thePlayer.attributes.speed = thePlayer.attributes.speed * factor;
			thePlayer.attributes.acceleration = thePlayer.attributes.acceleration * factor;

			thePlayer.attributes.awareness = thePlayer.attributes.awareness * handlingf;
			thePlayer.attributes.discipline = thePlayer.attributes.discipline * handlingf;
			thePlayer.attributes.fitness = thePlayer.attributes.fitness * factor;
			thePlayer.attributes.tackling = thePlayer.attributes.tackling * handlingf;
			
			thePlayer.attributes.agility = thePlayer.attributes.agility * factor;
			thePlayer.attributes.elusiveness = thePlayer.attributes.elusiveness * handlingf;
			thePlayer.attributes.fend = thePlayer.attributes.fend * handlingf;
			thePlayer.attributes.breaktackle = thePlayer.attributes.breaktackle * handlingf;
			
			thePlayer.attributes.strength = thePlayer.attributes.strength * factor;
			thePlayer.attributes.handling = thePlayer.attributes.handling * handlingf;
			
			thePlayer.attributes.highball = thePlayer.attributes.highball * handlingf;
			thePlayer.attributes.lineoutjumping = thePlayer.attributes.lineoutjumping * handlingf;
			thePlayer.attributes.lineoutthrow = thePlayer.attributes.lineoutthrow * handlingf;
			thePlayer.attributes.rucking = thePlayer.attributes.rucking * handlingf;
			thePlayer.attributes.scrummaging = thePlayer.attributes.scrummaging * handlingf;
			
			thePlayer.attributes.passing = thePlayer.attributes.passing * handlingf;
			thePlayer.attributes.kicking = thePlayer.attributes.kicking * handlingf;
			thePlayer.attributes.goalkicking = thePlayer.attributes.goalkicking * handlingf;
			thePlayer.attributes.finesse = thePlayer.attributes.finesse * handlingf;
			
			thePlayer.attributes.injury = thePlayer.attributes.injury * factor;
			thePlayer.attributes.offloads = thePlayer.attributes.offloads * handlingf;
		}
	}	
}

/*
 * Builds one rugby player from an external record given as altSoftPlayerConversion codes plus raw
 * numbers, and can insert it into the players table. The method starts from a genPlayer result,
 * rebuilds the first and last name from the full name, and can scramble or replace either name. It
 * then clamps age, height and weight and maps the nationality, position and appearance codes onto
 * the game's numeric values. Attributes are interpolated from a quality index inside per-position
 * ranges, then get random jitter, optional age, weight and height adjustments, a leadership bonus
 * for a fixed name list, and clamping to 1..99. Ratings, market value and pay are computed last
 * because they read the finished attributes, and the row is written through dbAccess only when
 * addPlayerToDB is set.
 */
using UnityEngine;
using System;

public partial class uiMainLoop : MonoBehaviour{

	/// <summary>
	/// Each code argument is tested by a chain of independent if statements rather than else-if, so
	/// every test runs even after a match. An unmatched code is only logged, and the value
	/// genPlayer produced stays in place. The player object is local to this method, so unless
	/// addPlayerToDB is set nothing here stores it. When the matching alter flag is set,
	/// alterFirstNameSettings and alterSurnameSettings choose the rewrite. Any value runs one vowel
	/// swap. 2 adds a second vowel swap, 3 adds that plus a consonant swap, 4 swaps in a random
	/// name with the same initial, and 5 asks for a similar name.
	/// </summary>
	private void genAltSoftwarePlayer(string fullname, int teamid, int age, float height, float weight, altSoftPlayerConversion countryIdentifier, altSoftPlayerConversion prefPosInedtfier1, altSoftPlayerConversion prefPosIdentifier2, altSoftPlayerConversion calibreIdentifier, float quality,int teamid2, string imageFile, altSoftPlayerConversion skinColorIdentifier, altSoftPlayerConversion hairColorIdentifier, altSoftPlayerConversion beardIdentifier, bool addPlayerToDB, altSoftPlayerConversion hairstyle, altSoftPlayerConversion headgear, string pathAndName, bool includeAgeEffects, bool includeWeightEffects, bool includeHeightEffects, bool forcePhotoToNone, bool alterFirstName, bool alterSurname, bool assignRandomName, int alterFirstNameSettings, int alterSurnameSettings) {
	
		playerData thePlayer = new playerData ();
		// genPlayer, called with fixed arguments, supplies the base player that this method edits.
		// Any field left untouched below keeps what genPlayer produced, as does any field whose
		// code goes unmatched. The playerData created on the line above is replaced by this
		// result.
		thePlayer = genPlayer ("New Zealand", 18, 180, 0.5f,70,70,70,false,0,0.5f);
		// With forcePhotoToNone the image name becomes the literal "none" whatever file was
		// passed. It is copied onto the player near the end of the method, after all the attribute
		// work.
		if (forcePhotoToNone) {
			imageFile = "none";
		}

		// Commas are stripped before splitting, so "Aaa, Bbb" gives the tokens Aaa and Bbb rather
		// than "Aaa,". The cleaned fullname is also what the range-check log messages print and
		// what the leadership name list near the end compares against.
		fullname = fullname.Replace (",", string.Empty);
		// Apostrophes become backticks. The leadership list near the end spells its names in this
		// backtick form, so an entry there has to use the backtick to match.
		fullname = fullname.Replace ("'", "`");

		// Split with no arguments splits on whitespace, and repeated spaces produce empty tokens
		// that are kept. An empty fullname yields one empty token, so the first name becomes an
		// empty string and the surname stays as genPlayer set it.
		string[] names = fullname.Split ();
		if (names.Length > 0) {
			// The first token is always the first name. A one-word full name changes only the
			// first name and leaves genPlayer's surname in place.
			thePlayer.firstname = names [0];
			if (names.Length > 1) {
				// The surname is cleared before rebuilding, so no part of the genPlayer surname is
				// carried into a multi-word name.
				thePlayer.lastname = string.Empty;
				// All tokens after the first form the surname, joined by single spaces. "Aaa Bbb
				// Ccc" gives firstname Aaa and lastname "Bbb Ccc".
				for (int i = 1; i < names.Length; i++) {
					if (i == 1) {
						thePlayer.lastname = names [i];

					} else {
						thePlayer.lastname = thePlayer.lastname + " " + names[i];
					}

				}
					

			
				
			}


		}
	


		// First-name rewrite. chars is the working copy that each pass edits in place, and each
		// pass sets altered. The final decision at the end of this block uses whatever altered was
		// last set to, so the order of the passes decides the outcome.
		if (alterFirstName) {
			bool altered = false;
			char[] chars = thePlayer.firstname.ToCharArray ();
			// The first pass scans backwards from the last character and changes only the first
			// lowercase vowel it meets. It maps a to u, e, i and o to a, and u to e. For "Marco"
			// the scan meets o first and gives "Marca".
			for (int i = chars.Length-1; i >= 0; i--) {
				// The altered guard on every test stops a letter changed by one test from being
				// changed again by a later test in the same iteration. Without it, a turned into u
				// would then match the u test and become e.
				if (chars [i] == 'a') {
					if (!altered) {
						chars [i] = 'u';
						altered = true;
					}
				}
				if (chars [i] == 'e') {
					if (!altered) {
						chars [i] = 'a';
						altered = true;
					}
				}
				if (chars [i] == 'i') {
					if (!altered) {
						chars [i] = 'a';
						altered = true;
					}
				}
				if (chars [i] == 'o') {
					if (!altered) {
						chars [i] = 'a';
						altered = true;
					}
				}
				if (chars [i] == 'u') {
					if (!altered) {
						chars [i] = 'e';
						altered = true;
					}
				}		
			}
			// y is treated as a vowel only when no other vowel was found, and again only its last
			// occurrence changes, so "Glyn" becomes "Glin". Uppercase letters never match, so a
			// capital initial vowel is never touched by any pass.
			if (!altered) {
				for (int i = chars.Length-1; i >= 0; i--) {
					if (chars [i] == 'y') {
						if (!altered) {
							chars [i] = 'i';
							altered = true;
						}
					}
				}
			}
			// Settings 2 and 3 add a second vowel pass. Because altered is reset here, it now
			// reflects only this pass. If this pass finds nothing, the whole name falls back to a
			// random one at the end, even though the first pass did change a letter.
			if (alterFirstNameSettings == 2 || alterFirstNameSettings == 3) {
				altered= false;
				// A one-character name skips this pass. altered stays false and the random-name
				// fallback applies.
				if (chars.Length > 1) {
					// This pass runs forwards from index 1, so the initial is never touched, and
					// changes the first vowel it meets using the same mapping. Continuing the
					// example, "Marca" becomes "Murca".
					for (int i = 1; i <= chars.Length-1; i++) {
						if (chars [i] == 'a') {
							if (!altered) {
								chars [i] = 'u';
								altered = true;
							}
						}
						if (chars [i] == 'e') {
							if (!altered) {
								chars [i] = 'a';
								altered = true;
							}
						}
						if (chars [i] == 'i') {
							if (!altered) {
								chars [i] = 'a';
								altered = true;
							}
						}
						if (chars [i] == 'o') {
							if (!altered) {
								chars [i] = 'a';
								altered = true;
							}
						}
						if (chars [i] == 'u') {
							if (!altered) {
								chars [i] = 'e';
								altered = true;
							}
						}		
					}
					// As in the first pass, y is only touched when no ordinary vowel was found
					// after the first character.
					if (!altered) {
						for (int i = 1; i <= chars.Length-1; i++) {
							if (chars [i] == 'y') {
								if (!altered) {
									chars [i] = 'i';
									altered = true;
								}
							}
						}
					}
				}
			}
			// Setting 3 adds a consonant pass from the end, with altered reset again. Each listed
			// lowercase consonant has one replacement. k and y are not listed, so a name whose
			// only lowercase consonants are those leaves altered false. Tracing "Murca" backwards:
			// a is not a consonant, then c becomes k, giving "Murka".
			if (alterFirstNameSettings == 3) {
				altered = false;
				for (int i = chars.Length - 1; i >= 0; i--) {
					if (chars [i] == 'b') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'c') {
						if (!altered) {
							chars [i] = 'k';
							altered = true;
						}
					}
					if (chars [i] == 'd') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'f') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'g') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'h') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'j') {
						if (!altered) {
							chars [i] = 'g';
							altered = true;
						}
					}
					if (chars [i] == 'l') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					// m becomes n here, and the n test follows directly. Only the altered guard
					// stops that new n from being turned straight back into m in the same
					// iteration.
					if (chars [i] == 'm') {
						if (!altered) {
							chars [i] = 'n';
							altered = true;
						}
					}
					if (chars [i] == 'n') {
						if (!altered) {
							chars [i] = 'm';
							altered = true;
						}
					}
					if (chars [i] == 'p') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'q') {
						if (!altered) {
							chars [i] = 'c';
							altered = true;
						}
					}
					if (chars [i] == 'r') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 's') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					// s became t in the test just above, so this t test would undo it without the
					// altered guard.
					if (chars [i] == 't') {
						if (!altered) {
							chars [i] = 's';
							altered = true;
						}
					}
					if (chars [i] == 'v') {
						if (!altered) {
							chars [i] = 'f';
							altered = true;
						}
					}
					if (chars [i] == 'w') {
						if (!altered) {
							chars [i] = 'm';
							altered = true;
						}
					}
					if (chars [i] == 'x') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'z') {
						if (!altered) {
							chars [i] = 's';
							altered = true;
						}
					}

				}
			}



			// Setting 4 discards the edited characters and asks for a random first name with the
			// same first letter. altered then records whether a different name came back.
			if (alterFirstNameSettings == 4) {
				// This takes the first character of the parsed first name. The name must have at
				// least one character, or this string constructor throws.
				string firstLetter = new string(thePlayer.firstname.ToCharArray (), 0, 1);
				// thePlayer.country still holds genPlayer's value here, because the nationality
				// mapping runs later in the method. Every name lookup and random-name fallback in
				// the name section therefore uses that country, not the one mapped from
				// countryIdentifier.
				string newFirstName = getRandFirstNameSpecifiedStartingLetter(thePlayer.country, firstLetter);
				Debug.Log ("thePlayer.firstname orig " + thePlayer.firstname);
				Debug.Log ("randname " + newFirstName);
				// If the lookup returns the current name, altered becomes false, and the fallback
				// at the end draws a fully random first name instead.
				if (newFirstName != thePlayer.firstname) {
				
					// chars is re-created at the returned name's length, so the final new
					// string(chars) reproduces exactly that name.
					chars = new char[newFirstName.Length];

					for (int i = 0; i < chars.Length; i++) {
						chars [i] = newFirstName [i];
					}
					Debug.Log ("name " + chars.ToString());
				
					// altered is overwritten here, so for setting 4 the result of the earlier
					// vowel pass no longer decides whether the fallback runs.
					altered = true;
				} else {
					altered = false;
				}
			}

			// Setting 5 first calls getSimilarFirstName with its last argument true. If that
			// returns the current name, it asks again with false. Only a result that differs from
			// the current name counts as altered.
			if (alterFirstNameSettings == 5) {
				string similarFirstname = getSimilarFirstName (thePlayer.firstname,1, thePlayer.country,true);
				if (similarFirstname== thePlayer.firstname) {
					similarFirstname= getSimilarFirstName (thePlayer.firstname,1, thePlayer.country,false);

				}
				if (similarFirstname != thePlayer.firstname) {

					chars = new char[similarFirstname.Length];

					for (int i = 0; i < chars.Length; i++) {
						chars [i] = similarFirstname [i];
					}

					altered = true;
				} else {
					altered = false;
				}


			}



			// Final choice for the first name. A successful rewrite keeps the edited characters;
			// otherwise a random first name is drawn for the country. Under setting 1, for
			// example, a name with no lowercase vowel or y ends up random.
			if (altered) {
				thePlayer.firstname = new string (chars);
			} else {
				thePlayer.firstname = getRandFirstName(thePlayer.country);
			}
		}



		// The surname rewrite follows the same steps as the first-name block above. It is driven
		// by alterSurnameSettings and uses the surname lookups. After a one-word full name, the
		// surname being rewritten is the one genPlayer set.
		if (alterSurname) {
			bool altered = false;
			// A multi-word surname is handled as one character array. The passes therefore run
			// across the spaces, and the backwards scans reach the last word first.
			char[] chars = thePlayer.lastname.ToCharArray ();
			for (int i = chars.Length-1; i >= 0; i--) {
				if (chars [i] == 'a') {
					if (!altered) {
						chars [i] = 'u';
						altered = true;
					}
				}
				if (chars [i] == 'e') {
					if (!altered) {
						chars [i] = 'a';
						altered = true;
					}
				}
				if (chars [i] == 'i') {
					if (!altered) {
						chars [i] = 'a';
						altered = true;
					}
				}
				if (chars [i] == 'o') {
					if (!altered) {
						chars [i] = 'a';
						altered = true;
					}
				}
				if (chars [i] == 'u') {
					if (!altered) {
						chars [i] = 'e';
						altered = true;
					}
				}		
			}
			if (!altered) {
				for (int i = chars.Length-1; i >= 0; i--) {
					if (chars [i] == 'y') {
						if (!altered) {
							chars [i] = 'i';
							altered = true;
						}
					}
				}
			}
			// This is the same second vowel pass as for the first name. Because altered is reset,
			// a surname with no vowel after its first character falls back to a random surname.
			if (alterSurnameSettings == 2 || alterSurnameSettings == 3) {
				altered= false;
				if (chars.Length > 1) {
					for (int i = 1; i <= chars.Length-1; i++) {
						if (chars [i] == 'a') {
							if (!altered) {
								chars [i] = 'u';
								altered = true;
							}
						}
						if (chars [i] == 'e') {
							if (!altered) {
								chars [i] = 'a';
								altered = true;
							}
						}
						if (chars [i] == 'i') {
							if (!altered) {
								chars [i] = 'a';
								altered = true;
							}
						}
						if (chars [i] == 'o') {
							if (!altered) {
								chars [i] = 'a';
								altered = true;
							}
						}
						if (chars [i] == 'u') {
							if (!altered) {
								chars [i] = 'e';
								altered = true;
							}
						}		
					}
					if (!altered) {
						for (int i = 1; i <= chars.Length-1; i++) {
							if (chars [i] == 'y') {
								if (!altered) {
									chars [i] = 'i';
									altered = true;
								}
							}
						}
					}
				}
			}
			// This consonant pass for setting 3 scans back from the end of the whole surname,
			// spaces included, and changes only the first listed consonant it meets.
			if (alterSurnameSettings == 3) {
				altered = false;
				for (int i = chars.Length - 1; i >= 0; i--) {
					if (chars [i] == 'b') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'c') {
						if (!altered) {
							chars [i] = 'k';
							altered = true;
						}
					}
					if (chars [i] == 'd') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'f') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'g') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'h') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'j') {
						if (!altered) {
							chars [i] = 'g';
							altered = true;
						}
					}
					if (chars [i] == 'l') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'm') {
						if (!altered) {
							chars [i] = 'n';
							altered = true;
						}
					}
					if (chars [i] == 'n') {
						if (!altered) {
							chars [i] = 'm';
							altered = true;
						}
					}
					if (chars [i] == 'p') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'q') {
						if (!altered) {
							chars [i] = 'c';
							altered = true;
						}
					}
					if (chars [i] == 'r') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 's') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 't') {
						if (!altered) {
							chars [i] = 's';
							altered = true;
						}
					}
					if (chars [i] == 'v') {
						if (!altered) {
							chars [i] = 'f';
							altered = true;
						}
					}
					if (chars [i] == 'w') {
						if (!altered) {
							chars [i] = 'm';
							altered = true;
						}
					}
					if (chars [i] == 'x') {
						if (!altered) {
							chars [i] = 't';
							altered = true;
						}
					}
					if (chars [i] == 'z') {
						if (!altered) {
							chars [i] = 's';
							altered = true;
						}
					}

				}
			}
			if (alterSurnameSettings == 4) {
				// This needs a non-empty surname, for the same reason as in the first-name
				// version.
				string firstLetter = new string(thePlayer.lastname.ToCharArray (), 0, 1);
				string newLastName = getRandLastnameSpecifiedStartingLetter(thePlayer.country, firstLetter);
				// If the lookup returns the current surname, altered is false, and a fully random
				// surname replaces it at the end.
				if (newLastName != thePlayer.lastname) {

					chars = new char[newLastName.Length];

					for (int i = 0; i < chars.Length; i++) {
						chars [i] = newLastName [i];
					}

					altered = true;
				} else {
					altered = false;
				}
			}
			// This similar-surname lookup uses the same true-then-false retry as the first-name
			// version.
			if (alterSurnameSettings == 5) {
				string similarLastname = getSimilarLastName (thePlayer.lastname,1, thePlayer.country,true);
				if (similarLastname== thePlayer.lastname) {
					similarLastname= getSimilarLastName (thePlayer.lastname,1, thePlayer.country,false);

				}
				if (similarLastname != thePlayer.lastname) {

					chars = new char[similarLastname.Length];

					for (int i = 0; i < chars.Length; i++) {
						chars [i] = similarLastname [i];
					}

					altered = true;
				} else {
					altered = false;
				}


			}
			// Final choice for the surname, using getRandLastname as the fallback, with the same
			// pre-mapping country as the first-name lookups.
			if (altered) {
				thePlayer.lastname = new string (chars);
			} else {
				thePlayer.lastname = getRandLastname(thePlayer.country);
			}
		}
		// assignRandomName runs after both rewrites and replaces both names, so the results of the
		// alter steps are discarded when it is set.
		if (assignRandomName) {
			thePlayer.firstname = getRandFirstName (thePlayer.country);
			thePlayer.lastname = getRandLastname (thePlayer.country);
		}

		// Age is clamped to 17..45 and each clamp writes a log line with the cleaned full name. An
		// input age of 50 is stored as 45.
		thePlayer.attributes.age = age;
		if (thePlayer.attributes.age < 17) {
			thePlayer.attributes.age = 17;
			Debug.Log (fullname + " may have his age incorectly entered");
		}
		if (thePlayer.attributes.age > 45) {
			thePlayer.attributes.age = 45;
			Debug.Log (fullname + " may have his age incorectly entered");
		}
		// The retirement age from genPlayer is raised to age + 1 whenever it is not above the
		// clamped age, so a 45-year-old ends up with at least 46.
		if (thePlayer.reitrementAge <= thePlayer.attributes.age){
			thePlayer.reitrementAge = thePlayer.attributes.age + 1;
		}
		// Height is clamped to 160..215. With the 195 threshold used by the height effects, the
		// largest possible surplus is 20.
		thePlayer.attributes.height = height;
		if (thePlayer.attributes.height < 160) {
			thePlayer.attributes.height = 160;
			Debug.Log (fullname + " may have his height incorectly entered");
		}
		if (thePlayer.attributes.height > 215) {
			thePlayer.attributes.height = 215;
			Debug.Log (fullname + " may have his height incorectly entered");
		}
		// Weight is clamped to 65..160. With the 100 threshold used by the weight effects, the
		// largest possible surplus is 60.
		thePlayer.attributes.weight = weight;
		if (thePlayer.attributes.weight < 65) {
			thePlayer.attributes.weight = 65;
			Debug.Log (fullname + " may have his weight incorectly entered");
		}
		if (thePlayer.attributes.weight > 160) {
			thePlayer.attributes.weight = 160;
			Debug.Log (fullname + " may have his weight incorectly entered");
		}
		// Nationality mapping. Each code picks a fixed index into ui.countries and copies that
		// entry's name, so reordering ui.countries changes which country each code yields. found
		// only drives the log line. An unmatched code leaves genPlayer's country in place.
		bool found = false;
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_France){
			found = true;
			thePlayer.country = ui.countries[17].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Spain){
			found = true;
			thePlayer.country = ui.countries[27].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Tonga){
			found = true;
			thePlayer.country = ui.countries[18].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Australia){
			found = true;
			thePlayer.country = ui.countries[10].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_NewZealand){
			found = true;
			thePlayer.country = ui.countries[0].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_SouthAfrica){
			found = true;
			thePlayer.country = ui.countries[2].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Fiji){
			found = true;
			thePlayer.country = ui.countries[16].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Samoa){
			found = true;
			thePlayer.country = ui.countries[9].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Georgia){
			found = true;
			thePlayer.country = ui.countries[12].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_England){
			found = true;
			thePlayer.country = ui.countries[3].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Tunisia){
			found = true;
			thePlayer.country = ui.countries[28].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Wales){
			found = true;
			// This code's index is the constant _NEW_FRAN_DEFAULT_HALF_LENGTH rather than a
			// literal, so changing that constant also changes the country this code maps to.
			thePlayer.country = ui.countries[_NEW_FRAN_DEFAULT_HALF_LENGTH].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Scotland){
			found = true;
			thePlayer.country = ui.countries[7].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Argentina){
			found = true;
			thePlayer.country = ui.countries[4].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Namibia){
			found = true;
			thePlayer.country = ui.countries[29].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Portugal) {
			found = true;
			thePlayer.country = ui.countries[30].name;
		}
		// Two spellings of this code map to the same entry, index 31. The Belgium test further
		// down does the same for index 33.
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Uraguay || countryIdentifier == altSoftPlayerConversion.NATIONALITY_Uruguay){
			found = true;
			thePlayer.country = ui.countries[31].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Ireland){
			found = true;
			thePlayer.country = ui.countries[1].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Canada){
			found = true;
			thePlayer.country = ui.countries[8].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Italy){
			found = true;
			thePlayer.country = ui.countries[6].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Romania){
			found = true;
			thePlayer.country = ui.countries[5].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_USA){
			found = true;
			thePlayer.country = ui.countries[19].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Columbia) {
			found = true;
			thePlayer.country = ui.countries[32].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Belguim || countryIdentifier == altSoftPlayerConversion.NATIONALITY_Belgium){
			found = true;
			thePlayer.country = ui.countries[33].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Ghana){
			found = true;
			thePlayer.country = ui.countries[34].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_CzechRepublic){
			found = true;
			thePlayer.country = ui.countries[35].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_IvoryCoast){
			found = true;
			thePlayer.country = ui.countries[36].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Senegal){
			found = true;
			thePlayer.country = ui.countries[37].name;
		}

		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Japan) {
			found = true;
			thePlayer.country = ui.countries[14].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Nigeria) {
			found = true;
			thePlayer.country = ui.countries[24].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Russia) {
			found = true;
			thePlayer.country = ui.countries[38].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Serbia) {
			found = true;
			thePlayer.country = ui.countries[39].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_Greece) {
			found = true;
			thePlayer.country = ui.countries[40].name;
		}
		if(countryIdentifier == altSoftPlayerConversion.NATIONALITY_PapuaNewGuinea) {
			found = true;
			thePlayer.country = ui.countries[41].name;
		}
		// The log line prints the unmatched code. The method carries on with genPlayer's country
		// rather than stopping.
		if (!found) {
			Debug.Log ("countryIdentifier not found " + countryIdentifier);
		}

		// Position mapping to prefposID 1..11. Loose-head and tight-head props share 1, and inside
		// centre and utility back share 8, so each pair gets identical attribute ranges below. An
		// unmatched code is logged and prefposID keeps the genPlayer value.
		found = false;
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_LooseHeadProp || prefPosInedtfier1 == altSoftPlayerConversion.POSITION_TightHeadProp){
			found = true;
			thePlayer.prefposID = 1;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_Hooker){
			found = true;
			thePlayer.prefposID = 2;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_Lock){
			found = true;
			thePlayer.prefposID = 3;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_Flanker){
			found = true;
			thePlayer.prefposID = 4;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_Number8){
			found = true;
			thePlayer.prefposID = 5;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_ScrumHalf){
			found = true;
			thePlayer.prefposID = 6;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_FlyHalf){
			found = true;
			thePlayer.prefposID = 7;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_InsideCentre || prefPosInedtfier1 == altSoftPlayerConversion.POSITION_UtilityBack){
			found = true;
			thePlayer.prefposID = 8;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_OutsideCentre){
			found = true;
			thePlayer.prefposID = 9;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_Wing){
			found = true;
			thePlayer.prefposID = 10;
		}
		if(prefPosInedtfier1 == altSoftPlayerConversion.POSITION_FullBack){
			found = true;
			thePlayer.prefposID = 11;
		}
		if (!found) {
			Debug.Log ("prefPosInedtfier1 not found " + prefPosInedtfier1);
		}	


		// useQualityBanding is set to true here, so the random jitter step after the position
		// blocks runs for every player this method builds.
		bool useQualityBanding = true;
		// quality is scaled against 12.75 to give relQualityIndex. Quality 9 gives about 0.706.
		float maxQuality = 12.75f;
		float relQualityIndex = quality / maxQuality;
		// The index is capped at 1, so quality 15 behaves like 12.75. It is not floored: a
		// negative quality gives a negative index, which pushes every interpolated attribute below
		// its range minimum until the final clamp to 1.
		if (relQualityIndex > 1) {
			relQualityIndex = 1;
		}
						
		// These are the defaults for an index at or below 0.4.
		float baseMin = 50;
		float baseMax = 40;

		// Quality bands. The tests are not exclusive, so each later test overwrites the earlier
		// ones and the highest threshold passed wins. Index 0.706 passes 0.7 but not 0.75, giving
		// baseMin 64 and baseMax 68. Exactly 0.5 fails the 0.5 test and stays at 54 and 48.
		if(relQualityIndex > 0.4f){
			baseMin = 52;
			baseMax = 44;
		}
		if(relQualityIndex > 0.45f){
			baseMin = 54;
			baseMax = 48;
		}
		if(relQualityIndex > 0.5f){
			baseMin = 56;
			baseMax = 52;
		}
		if(relQualityIndex > 0.55f){
			baseMin = 58;
			baseMax = 56;
		}
		if(relQualityIndex > 0.6f){
			baseMin = 60;
			baseMax = 60;
		}
		if(relQualityIndex > 0.65f){
			baseMin = 62;
			baseMax = 64;
		}
		if(relQualityIndex > 0.7f){
			baseMin = 64;
			baseMax = 68;
		}
		if(relQualityIndex > 0.75f){
			baseMin = 66;
			baseMax = 72;
		}
		if(relQualityIndex > 0.8f){
			baseMin = 68;
			baseMax = 76;
		}
		if(relQualityIndex > 0.85f){
			baseMin = 70;
			baseMax = 80;
		}
		if(relQualityIndex > 0.9f){
			baseMin = 72;
			baseMax = 84;
		}		
		if(relQualityIndex > 0.95f){
			baseMin = 74;
			baseMax = 88;
		}	
			
			
		// The banded values are only a default. The position blocks below reassign these same
		// fields, so the banded values survive only when prefposID matches none of 1..11. baseMin
		// feeds the physical fields and injury, and baseMax feeds the rest.
		thePlayer.attributes.speed = baseMin;
		thePlayer.attributes.acceleration = baseMin;
		thePlayer.attributes.awareness = baseMax;
		thePlayer.attributes.discipline = baseMax;
		thePlayer.attributes.fitness = baseMin;
		thePlayer.attributes.tackling = baseMax;
		thePlayer.attributes.agility = baseMin;
		thePlayer.attributes.elusiveness = baseMax;
		thePlayer.attributes.fend = baseMax;
		thePlayer.attributes.breaktackle = baseMax;
		thePlayer.attributes.strength = baseMin;
		thePlayer.attributes.handling = baseMax;
		thePlayer.attributes.highball = baseMax;
		thePlayer.attributes.lineoutjumping = baseMax;
		thePlayer.attributes.lineoutthrow = baseMax;
		thePlayer.attributes.rucking = baseMax;
		thePlayer.attributes.scrummaging = baseMax;
		thePlayer.attributes.form = baseMax;
		thePlayer.attributes.passing = baseMax;
		thePlayer.attributes.kicking = baseMax;
		thePlayer.attributes.goalkicking = baseMax;
		thePlayer.attributes.finesse = baseMax;
		thePlayer.attributes.injury = baseMin;
		thePlayer.attributes.offloads = baseMax;
		// bodyfat is a fixed 15 here. Each position block sets it again directly instead of
		// scaling it by quality.
		thePlayer.attributes.bodyfat = 15;
		thePlayer.attributes.leadership = baseMax;

		// baseMinn and baseMaxx are reused for every field in the position blocks. Each attribute
		// is the linear interpolation baseMinn + relQualityIndex * (baseMaxx - baseMinn), giving
		// baseMinn at index 0 and baseMaxx at index 1.
		float baseMinn;
		float baseMaxx;
		//props
		if (thePlayer.prefposID == 1) {
			// Props (prefposID 1). With index 0.706, the speed below is 50 + 0.706 * 30, about
			// 71.2. With the index capped at 1 it is exactly 80.
			baseMinn = 50;
			baseMaxx = 80;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 70;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 95;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 70;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// Some minimums use the constant _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT instead of a
			// literal, here and in the later blocks. Changing that constant shifts every one of
			// those ranges as well.
			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 79;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 50;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 70;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 70;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 65;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// bodyfat takes the same constant directly rather than an interpolated value, as it
			// does for the hooker, flanker and number 8.
			thePlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}


		//hooker
		if (thePlayer.prefposID == 2) {
			// Hooker (2). The ranges are close to the prop's, with slightly higher acceleration,
			// agility and fend.
			baseMinn = 50;
			baseMaxx = 82;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 45;
			baseMaxx = 82;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 70;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 95;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 72;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 25;
			baseMaxx = 62;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 45;
			baseMaxx = 82;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 99;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 79;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 25;
			baseMaxx = 60;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 50;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// The hooker's lineoutthrow runs 40..99, where the prop's runs 20..70. At index 0.5
			// that gives 69.5 against the prop's 45.
			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 75;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 25;
			baseMaxx = 60;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 65;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}

		//lock
		if (thePlayer.prefposID == 3) {
			// Lock (3). Each range here is read the same way, through the interpolation described
			// above.
			baseMinn = 50;
			baseMaxx = 80;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 70;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 95;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 55;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 79;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// The lock's lineoutjumping has a floor of 50, so even a zero index gives 50 before
			// jitter. Index 1 gives 99.
			baseMinn = 50;
			baseMaxx = 99;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 60;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 90;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 70;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 60;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 65;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// Unlike the other forward blocks, the lock's bodyfat is a literal 15 rather than the
			// named constant.
			thePlayer.attributes.bodyfat = 15;

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}

		//flanker
		if (thePlayer.prefposID == 4) {
			// Flanker (4). The number 8 block that follows uses the same ranges except
			// breaktackle, which runs 45..90 there instead of 40..85.
			baseMinn = 55;
			baseMaxx = 85;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 55;
			baseMaxx = 85;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 70;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 95;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 75;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 79;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 70;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// The flanker's lineoutthrow starts as low as 5. At index 0.5 it is 5 + 0.5 * 60 = 35.
			baseMinn = 5;
			baseMaxx = 65;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 99;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 80;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 75;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 25;
			baseMaxx = 70;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 85;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}

		//number8
		if (thePlayer.prefposID == 5) {
			// Number 8 (5). The flanker note above gives the one range that differs.
			baseMinn = 55;
			baseMaxx = 85;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 55;
			baseMaxx = 85;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 70;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 95;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 75;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 45;
			baseMaxx = 90;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 79;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 70;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 5;
			baseMaxx = 65;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 99;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 80;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 75;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 25;
			baseMaxx = 70;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 85;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;

			baseMinn = 40;
			baseMaxx = 85;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}

		//sh
		if (thePlayer.prefposID == 6) {
			// Scrum half (6). bodyfat is a literal 12 for this position.
			baseMinn = 60;
			baseMaxx = 87;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 65;
			baseMaxx = 89;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 90;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 85;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 99;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 85;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 89;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 15;
			baseMaxx = 75;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 15;
			baseMaxx = 70;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 15;
			baseMaxx = 70;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 99;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 60;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// A zero index leaves lineoutjumping and lineoutthrow at 1. A negative jitter then
			// takes them below 1, and the lower clamp near the end lifts them back.
			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 30;
			// scrummaging only spans 20..30 for every back position, so quality moves it by at
			// most 10 points.
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// Passing has a floor of 70 for this position. At index 1 it reaches 99, and a
			// positive jitter can take it past 99 until the upper clamp brings it back.
			baseMinn = 70;
			baseMaxx = 99;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 85;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 75;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 80;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 75;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = 12;

			baseMinn = 30;
			baseMaxx = 80;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}
		//fh
		if (thePlayer.prefposID == 7) {
			// Fly half (7). Kicking and goalkicking both start at 60 and reach 99 and 95, and
			// bodyfat is a literal 20.
			baseMinn = 60;
			baseMaxx = 89;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 89;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 90;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 89;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 89;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 89;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 75;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 70;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 70;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 99;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 30;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 99;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 99;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 95;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 80;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 75;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = 20;

			baseMinn = 20;
			baseMaxx = 79;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}

		//ih,ut
		if (thePlayer.prefposID == 8) {
			// Inside centre and utility back (8) share this block, and bodyfat is 12.
			baseMinn = 65;
			baseMaxx = 89;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 65;
			baseMaxx = 89;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 89;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 90;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 99;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 89;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 89;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 85;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 85;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 80;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 90;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 65;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 30;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 89;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 89;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 85;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 80;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 85;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = 12;

			baseMinn = 20;
			baseMaxx = 79;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}
		//oc
		if (thePlayer.prefposID == 9) {
			// Outside centre (9). goalkicking only spans 60..70 here, and bodyfat is 14.
			baseMinn = 65;
			baseMaxx = 88;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 65;
			baseMaxx = 85;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 85;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 90;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 99;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 80;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 89;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 90;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 90;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 85;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 82;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 30;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 85;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 79;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 60;
			baseMaxx = 70;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 70;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 90;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = 14;

			baseMinn = 20;
			baseMaxx = 80;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}
		//wings
		if (thePlayer.prefposID == 10) {
			// Wing (10). Speed, acceleration and agility reach 98 at index 1, and bodyfat is 20.
			baseMinn = 65;
			baseMaxx = 98;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 65;
			baseMaxx = 98;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 89;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 90;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 89;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 98;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 98;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 85;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// Fend, breaktackle, strength, highball and rucking all start at the named constant
			// for this position.
			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 85;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 80;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 79;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 89;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 60;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 30;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 79;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 89;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 79;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 90;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 75;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = 20;

			baseMinn = 20;
			baseMaxx = 69;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}
		//fb
		if (thePlayer.prefposID == 11) {
			// Full back (11). Pace matches the wing's. Highball and tackling both span 40..99, and
			// bodyfat is 20.
			baseMinn = 65;
			baseMaxx = 98;
			thePlayer.attributes.speed = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 65;
			baseMaxx = 98;
			thePlayer.attributes.acceleration = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 99;
			thePlayer.attributes.awareness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 90;
			thePlayer.attributes.discipline = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.fitness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.tackling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 98;
			thePlayer.attributes.agility = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 98;
			thePlayer.attributes.elusiveness = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 85;
			thePlayer.attributes.fend = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 79;
			thePlayer.attributes.breaktackle = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 80;
			thePlayer.attributes.strength = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 30;
			baseMaxx = 99;
			thePlayer.attributes.handling = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			// The full back's highball floor of 40 is the highest floor for highball in any block.
			baseMinn = 40;
			baseMaxx = 99;
			thePlayer.attributes.highball = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutjumping = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 1;
			baseMaxx = 40;
			thePlayer.attributes.lineoutthrow = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
			baseMaxx = 70;
			thePlayer.attributes.rucking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 30;
			thePlayer.attributes.scrummaging = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.form = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 89;
			thePlayer.attributes.passing = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 89;
			thePlayer.attributes.kicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 50;
			baseMaxx = 82;
			thePlayer.attributes.goalkicking = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 35;
			baseMaxx = 80;
			thePlayer.attributes.finesse = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 40;
			baseMaxx = 80;
			thePlayer.attributes.injury = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			baseMinn = 20;
			baseMaxx = 75;
			thePlayer.attributes.offloads = baseMinn + relQualityIndex * (baseMaxx - baseMinn);

			thePlayer.attributes.bodyfat = 20;

			baseMinn = 20;
			baseMaxx = 79;
			thePlayer.attributes.leadership = baseMinn + relQualityIndex * (baseMaxx - baseMinn);
		}

		if (useQualityBanding) {
			// Each field gets an independent float offset from UnityEngine.Random.Range(-2f, 2f),
			// so two players built from identical input still differ slightly. bodyfat is not
			// jittered.
			thePlayer.attributes.speed += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.acceleration += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.awareness += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.discipline += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.fitness += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.tackling += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.agility += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.elusiveness += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.fend += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.breaktackle += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.strength += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.handling += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.highball += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.lineoutjumping += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.lineoutthrow += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.rucking += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.scrummaging += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.form += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.passing += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.kicking += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.goalkicking += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.finesse += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.injury += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.offloads += UnityEngine.Random.Range (-2f, 2f);
			thePlayer.attributes.leadership += UnityEngine.Random.Range (-2f, 2f);
		}

		//apply age and weight effects
		//old age
		float ageThreshold = 28;
		// Age effects apply only above 28. For each field the effect is multiplier * (age - 28),
		// capped at 15, then added with the sign in directionMult. A 34-year-old loses 6.6 speed
		// (1.1 * 6), 6 acceleration and 12 injury (2 * 6), and gains 9 awareness (1.5 * 6) and 4.5
		// leadership.
		if ((includeAgeEffects) && (thePlayer.attributes.age > ageThreshold)) {
			// directionMult, multiplier and max are set again before every field, so each field's
			// effect depends only on its own three values.
			float directionMult = 1;
			float multiplier = 0;
			float max = 0;
			float effect = 0;
			directionMult = -1;
			multiplier = 1.1f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			// The cap limits only the size of the effect, and the effect is always positive
			// because the if only admits ages above 28. With age clamped to 45 the largest surplus
			// is 17, so speed would lose 18.7 before capping and loses 15.
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.speed += effect * directionMult;
			directionMult = -1;
			multiplier = 1f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.acceleration += effect * directionMult;
			directionMult = 1;
			multiplier = 1.5f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			// Awareness is raised by age at 1.5 per year over 28, and it reaches the cap of 15 at
			// age 38.
			thePlayer.attributes.awareness += effect * directionMult;
			directionMult = -1;
			// A zero multiplier makes the effect zero whatever the sign. Fields such as discipline
			// and fitness are therefore unchanged by age, and only fields with a non-zero
			// multiplier move.
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.discipline += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.fitness += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.tackling += effect * directionMult;
			directionMult = -1;
			multiplier = 1f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.agility += effect * directionMult;
			directionMult = -1;
			// Elusiveness uses the constant _MAX_MARKET_VIEW_FACTOR as its multiplier, so its age
			// loss follows that constant's value and is still capped at 15.
			multiplier = _MAX_MARKET_VIEW_FACTOR;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.elusiveness += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.fend += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.breaktackle += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.strength += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.handling += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.highball += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.lineoutjumping += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.lineoutthrow += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.rucking += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.scrummaging += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.form += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.passing += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.kicking += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.goalkicking += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.finesse += effect * directionMult;
			directionMult = -1;
			multiplier = 2f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			// Injury has the steepest age slope, 2 per year. It loses 14 at age 35 and hits the
			// cap of 15 from age 36.
			thePlayer.attributes.injury += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.offloads += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.bodyfat += effect * directionMult;
			directionMult = 1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.age - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			// Leadership and awareness are the only fields that age raises.
			thePlayer.attributes.leadership += effect * directionMult;
		}
		//apply weight effects if required		
		ageThreshold = 100;
		//if player is heavier
		if ((includeWeightEffects) && (thePlayer.attributes.weight > ageThreshold)) {
			// Weight effects reuse ageThreshold, now 100, as the weight threshold. For each field
			// the effect is multiplier * (weight - 100), capped at 15. A weight of 120 (surplus
			// 20) loses 5 speed, 5 acceleration, 10 agility and 15 elusiveness. It gains 10
			// tackling, 10 fend, 15 breaktackle, 10 rucking and 5 strength.
			float directionMult = 1;
			float multiplier = 0;
			float max = 0;
			float effect = 0;


			directionMult = -1;
			multiplier = 0.25f;
			max = 15;
			// The surplus is always positive here because the if only admits weights over 100.
			// Only the upper side of the effect needs capping.
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.speed += effect * directionMult;
			directionMult = -1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.acceleration += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.awareness += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.discipline += effect * directionMult;
			directionMult = -1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.fitness += effect * directionMult;
			directionMult = 1;
			multiplier = 0.5f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			// Heavier players gain in tackling, fend, breaktackle, strength, rucking, scrummaging,
			// offloads and leadership. Every other field with a non-zero multiplier falls.
			thePlayer.attributes.tackling += effect * directionMult;
			directionMult = -1;
			multiplier = 0.5f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.agility += effect * directionMult;
			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.elusiveness += effect * directionMult;
			directionMult = 1;
			multiplier = 0.5f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.fend += effect * directionMult;
			directionMult = 1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.breaktackle += effect * directionMult;
			directionMult = 1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.strength += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.handling += effect * directionMult;
			directionMult = -1;
			// Highball has multiplier 1, so it hits the cap of 15 once weight passes 115.
			multiplier = 1f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.highball += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.lineoutjumping += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.lineoutthrow += effect * directionMult;
			directionMult = 1;
			multiplier = 0.5f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.rucking += effect * directionMult;
			directionMult = 1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.scrummaging += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.form += effect * directionMult;
			directionMult = -1;
			multiplier = 0.2f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.passing += effect * directionMult;
			directionMult = -1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.kicking += effect * directionMult;
			directionMult = -1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.goalkicking += effect * directionMult;
			directionMult = -1;
			multiplier = 0.5f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.finesse += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.injury += effect * directionMult;
			directionMult = 1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.offloads += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.bodyfat += effect * directionMult;
			directionMult = 1;
			multiplier = 0.25f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.weight - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.leadership += effect * directionMult;
		}

		//apply height effects if required		
		ageThreshold =195;
		// Height effects above 195 use slope 0.75 on every non-zero field. With height clamped to
		// 215 the surplus is at most 20, so the effect never exceeds the cap of 15. A height of
		// 205 gives 7.5: speed, acceleration, agility, kicking, goalkicking and finesse fall by
		// 7.5, and strength and leadership rise by 7.5.
		if ((includeHeightEffects) && (thePlayer.attributes.height > ageThreshold)) {
			float directionMult = 1;
			float multiplier = 0;
			float max = 0;
			float effect = 0;


			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.speed += effect * directionMult;
			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.acceleration += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.awareness += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.discipline += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.fitness += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.tackling += effect * directionMult;
			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.agility += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.elusiveness += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.fend += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.breaktackle += effect * directionMult;
			directionMult = 1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			// Strength and leadership are the only fields that extra height raises.
			thePlayer.attributes.strength += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.handling += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.highball += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.lineoutjumping += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.lineoutthrow += effect * directionMult;

			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.rucking += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.scrummaging += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.form += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.passing += effect * directionMult;
			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.kicking += effect * directionMult;
			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.goalkicking += effect * directionMult;
			directionMult = -1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.finesse += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.injury += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.offloads += effect * directionMult;
			directionMult = -1;
			multiplier = 0f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.bodyfat += effect * directionMult;
			directionMult = 1;
			multiplier = 0.75f;
			max = 15;
			effect = multiplier * (thePlayer.attributes.height - ageThreshold);
			if (effect > max) {
				effect = max;
			}
			thePlayer.attributes.leadership += effect * directionMult;
		}
		// A fixed list of full names gets a leadership bonus. The comparison is exact and
		// case-sensitive against the cleaned fullname, so names appear here with the backtick form
		// produced at the top. A name that reached this method with different spacing or case does
		// not match.
		if ((fullname == "Antoine Erbani") || (fullname == "Baptiste Serin") || (fullname == "Julien Le-Devedec") || (fullname == "Rodrigo Capo-Ortega") ||
		    (fullname == "Damien Chouly") || (fullname == "Julien Puricelli") || (fullname == "Fulgence Ouedraogo") || (fullname == "Phoenix Battye") ||
		    (fullname == "Julien Fumat") || (fullname == "Dimitri Szarzewski") || (fullname == "Jason Eaton") || (fullname == "Sergio Parisse") ||
		    (fullname == "Mathieu Bastareaud") || (fullname == "Iosefa Tekori") || (fullname == "Romain Briatte") || (fullname == "Jean Monribot") ||
		    (fullname == "Fran�ois Ramoneda") || (fullname == "Alban Placines") || (fullname == "Julien Seron") || (fullname == "Aur�lien B�co") ||
		    (fullname == "Guillaume Devade") || (fullname == "Steven Setephano") || (fullname == "Christophe Desassi") || (fullname == "Julien Tastet") ||
		    (fullname == "Pierrick Esclauze") || (fullname == "Coenradd Basson") || (fullname == "Victor Paquet") || (fullname == "Clement Payen") ||
		    (fullname == "Matt Garvey") || (fullname == "Jack Yeandle") || (fullname == "Willi Heinz") || (fullname == "James Horwill") ||
		    (fullname == "Tom Youngs") || (fullname == "Will Welch") || (fullname == "Dylan Hartley") || (fullname == "Will Addison") ||
		    (fullname == "Brad Barritt") || (fullname == "Joe Launchbury") || (fullname == "Chris Pennell") || (fullname == "Franco van der Merwe") ||
		    (fullname == "Dean Budd") || (fullname == "Gethin Jenkins") || (fullname == "Francois Venter") || (fullname == "John Muldoon") ||
		    (fullname == "Cory Hill") || (fullname == "Stuart McInally") || (fullname == "Isa Nacewa") || (fullname == "Peter O`Mahony") ||
		    (fullname == "Alun Wyn Jones") || (fullname == "Steff Evans") || (fullname == "Mike Willemse") || (fullname == "Rory Best") ||
		    (fullname == "George Biagi") || (fullname == "Ryan Wilson")) {
			// The bonus is added before the 99 cap below, so it cannot lift leadership past 99. It
			// can only raise a value that is already near the top up to the cap.
			thePlayer.attributes.leadership += 15f;
		}

		// Upper clamp to 99 for every skill, after all bonuses and effects. bodyfat is not clamped
		// here or in the lower clamp.
		if (thePlayer.attributes.speed > 99) {
			thePlayer.attributes.speed = 99;
		}
		if (thePlayer.attributes.acceleration > 99) {
			thePlayer.attributes.acceleration = 99;
		}
		if (thePlayer.attributes.awareness > 99) {
			thePlayer.attributes.awareness = 99;
		}
		if (thePlayer.attributes.discipline > 99) {
			thePlayer.attributes.discipline = 99;
		}
		if (thePlayer.attributes.fitness > 99) {
			thePlayer.attributes.fitness = 99;
		}
		if (thePlayer.attributes.tackling > 99) {
			thePlayer.attributes.tackling = 99;
		}
		if (thePlayer.attributes.agility > 99) {
			thePlayer.attributes.agility = 99;
		}
		if (thePlayer.attributes.elusiveness > 99) {
			thePlayer.attributes.elusiveness = 99;
		}
		if (thePlayer.attributes.fend > 99) {
			thePlayer.attributes.fend = 99;
		}
		if (thePlayer.attributes.breaktackle > 99) {
			thePlayer.attributes.breaktackle = 99;
		}
		if (thePlayer.attributes.strength > 99) {
			thePlayer.attributes.strength = 99;
		}
		if (thePlayer.attributes.handling > 99) {
			thePlayer.attributes.handling = 99;
		}
		if (thePlayer.attributes.highball > 99) {
			thePlayer.attributes.highball = 99;
		}
		if (thePlayer.attributes.lineoutjumping > 99) {
			thePlayer.attributes.lineoutjumping = 99;
		}
		if (thePlayer.attributes.lineoutthrow > 99) {
			thePlayer.attributes.lineoutthrow = 99;
		}
		if (thePlayer.attributes.rucking > 99) {
			thePlayer.attributes.rucking = 99;
		}
		if (thePlayer.attributes.scrummaging > 99) {
			thePlayer.attributes.scrummaging = 99;
		}
		if (thePlayer.attributes.form > 99) {
			thePlayer.attributes.form = 99;
		}
		if (thePlayer.attributes.passing > 99) {
			thePlayer.attributes.passing = 99;
		}
		if (thePlayer.attributes.kicking > 99) {
			thePlayer.attributes.kicking = 99;
		}
		if (thePlayer.attributes.goalkicking > 99) {
			thePlayer.attributes.goalkicking = 99;
		}
		if (thePlayer.attributes.finesse > 99) {
			thePlayer.attributes.finesse = 99;
		}
		if (thePlayer.attributes.injury > 99) {
			thePlayer.attributes.injury = 99;
		}
		if (thePlayer.attributes.offloads > 99) {
			thePlayer.attributes.offloads = 99;
		}
		if (thePlayer.attributes.leadership > 99) {
			thePlayer.attributes.leadership = 99;
		}

		//set min points to 1
		if (thePlayer.attributes.speed < 1) {
			// The lower clamp runs after the upper one. It catches negative quality indexes and
			// large age, weight or height losses, for example a heavy, low-quality player whose
			// elusiveness is driven below zero.
			thePlayer.attributes.speed = 1;
		}
		if (thePlayer.attributes.acceleration < 1) {
			thePlayer.attributes.acceleration = 1;
		}
		if (thePlayer.attributes.awareness < 1) {
			thePlayer.attributes.awareness = 1;
		}
		if (thePlayer.attributes.discipline < 1) {
			thePlayer.attributes.discipline = 1;
		}
		if (thePlayer.attributes.fitness < 1) {
			thePlayer.attributes.fitness = 1;
		}
		if (thePlayer.attributes.tackling < 1) {
			thePlayer.attributes.tackling = 1;
		}
		if (thePlayer.attributes.agility < 1) {
			thePlayer.attributes.agility = 1;
		}
		if (thePlayer.attributes.elusiveness < 1) {
			thePlayer.attributes.elusiveness = 1;
		}
		if (thePlayer.attributes.fend < 1) {
			thePlayer.attributes.fend = 1;
		}
		if (thePlayer.attributes.breaktackle < 1) {
			thePlayer.attributes.breaktackle = 1;
		}
		if (thePlayer.attributes.strength < 1) {
			thePlayer.attributes.strength = 1;
		}
		if (thePlayer.attributes.handling < 1) {
			thePlayer.attributes.handling = 1;
		}
		if (thePlayer.attributes.highball < 1) {
			thePlayer.attributes.highball = 1;
		}
		if (thePlayer.attributes.lineoutjumping < 1) {
			thePlayer.attributes.lineoutjumping = 1;
		}
		if (thePlayer.attributes.lineoutthrow < 1) {
			thePlayer.attributes.lineoutthrow = 1;
		}
		if (thePlayer.attributes.rucking < 1) {
			thePlayer.attributes.rucking = 1;
		}
		if (thePlayer.attributes.scrummaging < 1) {
			thePlayer.attributes.scrummaging = 1;
		}
		if (thePlayer.attributes.form < 1) {
			thePlayer.attributes.form = 1;
		}
		if (thePlayer.attributes.passing < 1) {
			thePlayer.attributes.passing = 1;
		}
		if (thePlayer.attributes.kicking < 1) {
			thePlayer.attributes.kicking = 1;
		}
		if (thePlayer.attributes.goalkicking < 1) {
			thePlayer.attributes.goalkicking = 1;
		}
		if (thePlayer.attributes.finesse < 1) {
			thePlayer.attributes.finesse = 1;
		}
		if (thePlayer.attributes.injury < 1) {
			thePlayer.attributes.injury = 1;
		}
		if (thePlayer.attributes.offloads < 1) {
			thePlayer.attributes.offloads = 1;
		}
		if (thePlayer.attributes.leadership < 1) {
			thePlayer.attributes.leadership = 1;
		}
		// imageFile is either the passed name or "none" from the forcePhotoToNone step at the top.
		thePlayer.player_image_file = imageFile;

		found = false;
		// The skin code maps to skinColor 1..4. An unmatched code leaves genPlayer's skinColor in
		// place.
		if(skinColorIdentifier == altSoftPlayerConversion.SKIN_White){
			found = true;
			thePlayer.appearance.skinColor = 1;
		}
		if(skinColorIdentifier == altSoftPlayerConversion.SKIN_Tan){
			found = true;
			thePlayer.appearance.skinColor = 2;
		}
		if(skinColorIdentifier == altSoftPlayerConversion.SKIN_Brown){
			found = true;
			thePlayer.appearance.skinColor = 3;
		}
		if(skinColorIdentifier == altSoftPlayerConversion.SKIN_Black){
			found = true;
			thePlayer.appearance.skinColor = 4;
		}

		// UnityEngine.Random.Range with int arguments excludes the upper bound. The default draws
		// 1 or 2, skin colours 1, 3 and 4 draw 1..4, and skin colour 2 draws 1..3.
		thePlayer.appearance.baseNum = UnityEngine.Random.Range(1,3);
		if (thePlayer.appearance.skinColor == 1) {
			thePlayer.appearance.baseNum = UnityEngine.Random.Range(1,5);
		}
		if (thePlayer.appearance.skinColor == 2) {
			thePlayer.appearance.baseNum = UnityEngine.Random.Range(1,4);
		}
		if (thePlayer.appearance.skinColor == 3) {
			thePlayer.appearance.baseNum = UnityEngine.Random.Range(1,5);
		}
		if (thePlayer.appearance.skinColor == 4) {
			thePlayer.appearance.baseNum = UnityEngine.Random.Range(1,5);
		}

		// The skin log line comes after baseNum is chosen. An unmatched code still gets a base
		// number, taken from genPlayer's skinColor.
		if (!found) {
			Debug.Log ("skinColorIdentifier not found " + skinColorIdentifier);
		}

		found = false;
		// For a bald code, hasHair is 0, hairColor is 1 and hair is a random 1..4. Each other
		// colour code sets hasHair 1, a hairColor from 1 for black to 4, and a random hair 1..8,
		// which the hairstyle mapping below then replaces.
		if(hairColorIdentifier == altSoftPlayerConversion.HAIR_Bald){
			found = true;
			thePlayer.appearance.hasHair = 0;
			thePlayer.appearance.hairColor = 1;
			thePlayer.appearance.hair = UnityEngine.Random.Range(1,5);
		}
		if(hairColorIdentifier == altSoftPlayerConversion.HAIR_Black){
			found = true;
			thePlayer.appearance.hasHair = 1;
			thePlayer.appearance.hairColor = 1;
			thePlayer.appearance.hair = UnityEngine.Random.Range(1,9);
		}
		if(hairColorIdentifier == altSoftPlayerConversion.HAIR_Brown){
			found = true;
			thePlayer.appearance.hasHair = 1;
			thePlayer.appearance.hairColor = 2;
			thePlayer.appearance.hair = UnityEngine.Random.Range(1,9);
		}
		if(hairColorIdentifier == altSoftPlayerConversion.HAIR_Blonde){
			found = true;
			thePlayer.appearance.hasHair = 1;
			thePlayer.appearance.hairColor = 3;
			thePlayer.appearance.hair = UnityEngine.Random.Range(1,9);
		}
		if(hairColorIdentifier == altSoftPlayerConversion.HAIR_Ginger){
			found = true;
			thePlayer.appearance.hasHair = 1;
			thePlayer.appearance.hairColor = 4;
			thePlayer.appearance.hair = UnityEngine.Random.Range(1,9);
		}
		// An unmatched hair code leaves hasHair, hairColor and hair as genPlayer set them, and
		// that hasHair decides whether the hairstyle mapping below runs.
		if (!found) {
			Debug.Log ("hairColorIdentifier not found " + hairColorIdentifier);
		}
		// Hairstyle codes map to hair 1..8 only when the player has hair, so for a bald player the
		// hairstyle argument is ignored.
		if (thePlayer.appearance.hasHair == 1) {
			found = false;
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_normal){
				found = true;
				thePlayer.appearance.hair = 1;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_normal_long){
				found = true;
				thePlayer.appearance.hair = 2;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_receding){
				found = true;
				thePlayer.appearance.hair = 3;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_receding_long){
				found = true;
				thePlayer.appearance.hair = 4;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_shaved_sides){
				found = true;
				thePlayer.appearance.hair = 5;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_shaved_sides_long){
				found = true;
				thePlayer.appearance.hair = 6;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_mohawk){
				found = true;
				thePlayer.appearance.hair = 7;
			}
			if(hairstyle == altSoftPlayerConversion.HAIRSTYLE_mohawk_long){
				found = true;
				thePlayer.appearance.hair = 8;
			}
			// An unmatched hairstyle keeps whatever hair value was set earlier, either the random
			// draw above or genPlayer's value.
			if (!found) {
				Debug.Log ("hairstyle not found " + hairstyle);
			}
		}
		// Any beard code other than BEARD_NoBeard gives a random beard style 1..6, because the int
		// Range excludes 7.
		if(beardIdentifier == altSoftPlayerConversion.BEARD_NoBeard){
			thePlayer.appearance.beard = 0;
		}else{
			thePlayer.appearance.beard = UnityEngine.Random.Range(1,7);
		}

		found = false;
		// Headgear maps to 0 or 1. Any other code is logged and leaves genPlayer's value.
		if(headgear == altSoftPlayerConversion.HEADGEAR_None){
			found = true;
			thePlayer.appearance.headgear = 0;
		}
		if(headgear == altSoftPlayerConversion.HEADGEAR_Standard){
			found = true;
			thePlayer.appearance.headgear = 1;
		}
		if (!found) {
			Debug.Log ("headgear not found " + headgear);
		}

		// Ratings are computed only after every attribute and appearance step. ovr must come first
		// because the market value and weekly pay calls take it as an argument. calcPlayerOVR
		// receives the player by ref.
		thePlayer.ovr = calcPlayerOVR (ref thePlayer);
		// calcPlayerEMV receives ovr, speed, the age and the age plus one, all read from the
		// finished player.
		thePlayer.emv = calcPlayerEMV (thePlayer.ovr, thePlayer.attributes.speed, thePlayer.attributes.age, thePlayer.attributes.age+1);
		thePlayer.spaceAttackOVR = calcSpaceAttackOVR(thePlayer);
		thePlayer.powerAttackOVR = calcPowerAttackOVR(thePlayer);
		thePlayer.defenseOVR = calcDefenseOVR(thePlayer);
		thePlayer.playmakerOVR = calcPlaymakerOVR(thePlayer);
		thePlayer.superbootOVR = calcSuperbootOVR(thePlayer);
		thePlayer.ruckOVR = calcRuckOVR(thePlayer);
		thePlayer.scrumOVR = calcScrumOVR(thePlayer);
		thePlayer.lineoutOVR = calcLineoutOVR(thePlayer);
		// The second argument to calcPlayerWeeklyPay is a random int 1..5, because the int Range
		// excludes 6.
		thePlayer.weeklypay = calcPlayerWeeklyPay(thePlayer.ovr,UnityEngine.Random.Range(1,6));
		// The database insert is the only place teamid is used in this method. The row is built
		// from the finished player.
		if (addPlayerToDB) {
			// A new dbAccess is opened on pathAndName for each call, so building many players
			// opens the database once per player.
			dbAccess localDB = new dbAccess();
			localDB.OpenDB(pathAndName);

			string dbtable="players";
			// collist is a fresh copy of ui.allplayercolnames in the same order. It is passed side
			// by side with the values from wireInPlayerDBDataRow.
			string[] collist = new string[ui.allplayercolnames.Length];

			for (int i = 0; i < ui.allplayercolnames.Length; i++) {
				collist [i] = ui.allplayercolnames [i];
			}
			string[] vals = wireInPlayerDBDataRow (thePlayer, teamid);
			// The player row is inserted into the players table using that column list and the
			// values built from the finished player.
			localDB.InsertIntoSpecific(dbtable, collist, vals);
		}
	}
}

/*
 * Builds one randomly generated rugby player record from a country, an age and average physical
 * and skill targets, and returns it. It draws the names from the name database, then samples
 * height, weight and every attribute around the supplied averages. When a preferred position is
 * given, those samples are replaced by position-specific values scaled by a quality level, and
 * these are then shifted for age, weight and height and clamped. Once the attributes are final it
 * derives the overall and sub-ratings, contract, training and pay settings, appearance and zeroed
 * statistics. The rating calls near the end read the finished attributes, so any new attribute
 * step has to go before them.
 */
using UnityEngine;
using System;
using System.Collections;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{



	/*** MARK: genPlayer ***/
	private playerData genPlayer (String country, int age, float aveHeightcm, float kgPercm, float aveSpeed, float aveStrength, float aveSkill, Boolean transferable, int prefPosID, float prefPosQuality)
	{
		// Scratch mean reused by each attribute section below before it calls RandSampleNorm.
		// Every section sets it afresh before applying its own multipliers, so no section inherits
		// another's weight or height adjustments.
		float tempF;
		// The injury fields start at zero and nothing later in this method changes them, so a
		// generated player is never created injured. The empty image file name is likewise left as
		// set here.
		playerData newPlayer = new playerData ();
		newPlayer.player_image_file = String.Empty;
		newPlayer.injurytype = 0;
		newPlayer.injuryweeksremaining = 0f;
		
		//Read player names from the names database
		newPlayer.country = country;
		// The first draw ignores country, so a first name exists even when the country-specific
		// query below finds nothing. ORDER BY RANDOM() LIMIT 1 has the database return one random
		// row from the whole table.
		String queryStr = "SELECT name FROM countryfirstnames ORDER BY RANDOM() LIMIT 1;";
		ArrayList tempArrayList = new ArrayList ();
		// The result is a list of rows, and each row is an ArrayList of column values. With one
		// selected column, row[0] is the name. The unfiltered table must hold at least one row,
		// because indexing [0] on an empty ArrayList throws.
		tempArrayList = ui.dbnames.BasicQueryReturnArrayList (queryStr);
		ArrayList row = new ArrayList ();
		row = (ArrayList)tempArrayList [0];
		newPlayer.firstname = row [0].ToString ();
		// Two independent rolls from 1 to 1000 decide whether a country name replaces the
		// fallback. The first keeps the fallback on rolls 1 to 99, and the second allows the swap
		// only on rolls 1 to 899. Worked through, about 0.901 × 0.899 ≈ 81% of players get a
		// country-specific first name, and about 19% keep the name drawn from every country.
		if (UnityEngine.Random.Range (1, 1001) < 100) {
			//do nothing, use name from another country
		} else if (UnityEngine.Random.Range (1, 1001) < 900) {
			//read nation specific first name
			queryStr = "SELECT name FROM countryfirstnames WHERE country = '" + (country ?? string.Empty).Replace ("'", "''") + "' ORDER BY RANDOM() LIMIT 1;";
			tempArrayList = new ArrayList ();
			// The query above doubles each apostrophe in the country name so the whole name stays
			// inside one SQL string literal. A null country is searched as an empty string instead
			// of failing on Replace.
			tempArrayList = ui.dbnames.BasicQueryReturnArrayList (queryStr);
			// Either an empty result or an empty-string name leaves the fallback untouched. At
			// worst, the player keeps the first name from the unfiltered draw.
			if (tempArrayList.Count > 0) {
				row = new ArrayList ();
				row = (ArrayList)tempArrayList [0];
				if (row [0].ToString () != string.Empty) {
					newPlayer.firstname = row [0].ToString ();
				}
			}
		} else {
			//do nothing, use name from another country
		}

		//repeat same for surnames
		queryStr = "SELECT name FROM countrysurnames ORDER BY RANDOM() LIMIT 1;";
		// Surnames use their own fresh rolls, so the first-name and surname choices are
		// independent. A player can end up with a country-specific first name and a surname drawn
		// from any country, or the reverse.
		tempArrayList = new ArrayList ();
		tempArrayList = ui.dbnames.BasicQueryReturnArrayList (queryStr);
		row = new ArrayList ();
		// The same precondition applies here: countrysurnames must hold at least one row, or the
		// [0] index throws before any name is set.
		row = (ArrayList)tempArrayList [0];
		newPlayer.lastname = row [0].ToString ();
		if (UnityEngine.Random.Range (1, 1001) < 100) {
			//do nothing, use name from another country
		} else if (UnityEngine.Random.Range (1, 1001) < 900) {
			//read nation specific last name
			queryStr = "SELECT name FROM countrysurnames WHERE country = '" + (country ?? string.Empty).Replace ("'", "''") + "' ORDER BY RANDOM() LIMIT 1;";
			tempArrayList = new ArrayList ();
			tempArrayList = ui.dbnames.BasicQueryReturnArrayList (queryStr);
			if (tempArrayList.Count > 0) {
				row = new ArrayList ();
				row = (ArrayList)tempArrayList [0];
				if (row [0].ToString () != string.Empty) {
					newPlayer.lastname = row [0].ToString ();
				}
			}
		} else {
			//do nothing, use name from another country
		}
		
		//determine player's retirement age
		newPlayer.attributes.age = age;
		// Integer Range excludes its upper bound, so the base retirement age is 32, 33 or 34.
		newPlayer.reitrementAge = UnityEngine.Random.Range (32, 35);
		// About one player in five (rolls 1 to 199) moves up to 35 or 36. About one in five of
		// those moves again to 37, 38 or 39, which is roughly 4% of all players.
		if (UnityEngine.Random.Range (1, 1001) < 200) {
			newPlayer.reitrementAge = UnityEngine.Random.Range (35, 37);
			if (UnityEngine.Random.Range (1, 1001) < 200) {
				newPlayer.reitrementAge = UnityEngine.Random.Range (37, 40);
			}
		}
		// Forces retirement to come after the current age, so even an older generated player has
		// at least a year left. For example, age 35 with a drawn retirement age of 33 becomes 36.
		if (newPlayer.reitrementAge <= newPlayer.attributes.age) {
			newPlayer.reitrementAge = newPlayer.attributes.age + 1;
		}
		
		//determine appropriate values for the player's attributes
		//height and weight
		newPlayer.attributes.height = RandSampleNorm (aveHeightcm, _ABS_WEIGHT_TRAIN_EFFECT_RANGE, (170f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (200f + Convert.ToSingle (UnityEngine.Random.Range (0, 12))), true, true);
		// The 180 cm split chooses between two weight samplings. Both centre on the average height
		// times kgPercm, not on the height just drawn. The taller group uses the average plus 2
		// cm. With aveHeightcm 185 and kgPercm 0.55, the centre is 101.75 kg below 180 cm and
		// 102.85 kg from 180 cm up.
		if (newPlayer.attributes.height < 180) {
			newPlayer.attributes.weight = RandSampleNorm (aveHeightcm * kgPercm, 5f, (68f + Convert.ToSingle (0)), (152f + Convert.ToSingle (0)), true, true);
		} else {
			// The taller group also gets a wider second argument and a higher third argument, 80
			// plus 0 to 10, against the shorter group's spread of 5 and fixed 68.
			newPlayer.attributes.weight = RandSampleNorm ((aveHeightcm + 2) * kgPercm, _ABS_WEIGHT_TRAIN_EFFECT_RANGE, 80f + UnityEngine.Random.Range (0, 11), (152f + Convert.ToSingle (0)), true, true);
		}
		
		//speed
		tempF = aveSpeed;
		// Each weight or height threshold the player passes multiplies the speed mean by 0.98. The
		// checks stack, because a heavier player also passes every lower threshold. With aveSpeed
		// 75, weight 105 kg and height 192 cm, the 100 kg, 90 kg and 190 cm checks apply, giving
		// 75 × 0.98³ ≈ 70.6. A further factor applies if the
		// _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS weight check passes too.
		if (newPlayer.attributes.weight > _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 110f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 100f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 90f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 200f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 195f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 190f) {
			tempF = tempF * 0.98f;
		}
		// Speed is sampled around the reduced mean. The third argument is a float from 58 to 65,
		// and the fourth is 90 plus a random integer below _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE;
		// both are drawn fresh for this call.
		newPlayer.attributes.speed = RandSampleNorm (tempF, 15f, UnityEngine.Random.Range (58f, 65f), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		// A sample of 90 or more survives only on rolls 900 to 1000, about one time in ten.
		// Otherwise it is pulled back to a random float between 86 and 89, which keeps very fast
		// generated players rare.
		if (newPlayer.attributes.speed >= 90f) {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.attributes.speed = UnityEngine.Random.Range (86f, 89f);
			}
		}
		
		//acceleration
		newPlayer.attributes.acceleration = RandSampleNorm (newPlayer.attributes.speed, 15f, (42f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		// Acceleration is centred on the speed just drawn, not on aveSpeed, so fast players tend
		// to accelerate well. Values of 90 or more are then trimmed to 86 to 89 about nine times
		// in ten, the same rule used for speed.
		if (newPlayer.attributes.acceleration >= 90f) {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.attributes.acceleration = UnityEngine.Random.Range (86f, 89f);
			}
		}

		//all other attributes will be dependent on height and weight
		//taller/heavier players will generally be better at contact skills
		//and slower speed
		//shorter/lighter palyers will generally be better at non-contact
		//skills and faster

		//fitness
		tempF = 70f;
		// Fitness starts from a fixed 70 instead of a caller-supplied average, then takes the same
		// stacked 0.98 penalties as speed. A 112 kg, 201 cm player passes the 110, 100 and 90 kg
		// checks and all three height checks, so the mean is at most 70 × 0.98⁶ ≈ 62.0. It is one
		// factor lower again if the named-constant weight check also passes.
		if (newPlayer.attributes.weight > _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 110f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 100f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 90f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 200f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 195f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 190f) {
			tempF = tempF * 0.98f;
		}
		// Most attributes here use the same randomised argument pattern. The third argument is 42
		// plus 0 to 10 (40 plus 0 to 10 for many skills), and the fourth is 90 plus an integer
		// below _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE. Both are drawn fresh on each call, so two
		// players with equal means can still be sampled against different limits.
		newPlayer.attributes.fitness = RandSampleNorm (tempF, 15f, (42f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//agility
		tempF = 0.5f * (newPlayer.attributes.speed + newPlayer.attributes.acceleration);
		// Agility starts from the mean of the sampled speed and acceleration, so it already
		// carries the speed penalties. The same weight and height penalties are then applied a
		// second time here, making heavy, tall players noticeably less agile than fast.
		if (newPlayer.attributes.weight > _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 110f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 100f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 90f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 200f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 195f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 190f) {
			tempF = tempF * 0.98f;
		}
		// Agility must be drawn after speed and acceleration, which it reads, and before
		// elusiveness, whose mean averages aveSkill with this agility value.
		newPlayer.attributes.agility = RandSampleNorm (tempF, 15f, (42f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//strength
		tempF = aveStrength;
		// Strength moves the other way from speed: each passed threshold multiplies the mean by
		// 1.01. For example, aveStrength 80 with all six literal checks passed becomes 80 × 1.01⁶
		// ≈ 84.9.
		if (newPlayer.attributes.weight > _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.weight > 110f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.weight > 100f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.weight > 90f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.height > 200f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.height > 195f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.height > 190f) {
			tempF = tempF * 1.01f;
		}
		// The mean is capped at 99 before sampling, so the boosts cannot push the centre past the
		// attribute scale. The sampled value itself is not capped by this step.
		if (tempF > 99f) {
			tempF = 99f;
		}
		// Fend, break tackle, offloads and scrummaging all average aveSkill with this strength
		// value, so strength must be drawn before any of them.
		newPlayer.attributes.strength = RandSampleNorm (tempF, 15f, UnityEngine.Random.Range (58f, 65f), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//injury
		tempF = 70f;
		// Injury uses the same fixed 70 start and the same 0.98 penalties as fitness, so heavier
		// and taller players get a lower injury mean.
		if (newPlayer.attributes.weight > _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 110f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 100f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.weight > 90f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 200f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 195f) {
			tempF = tempF * 0.98f;
		}
		if (newPlayer.attributes.height > 190f) {
			tempF = tempF * 0.98f;
		}
		// Injury is the last of the physical samples. None of the skill samples below read it, so
		// it could move without changing them.
		newPlayer.attributes.injury = RandSampleNorm (tempF, 15f, (42f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//awareness
		newPlayer.attributes.awareness = RandSampleNorm (aveSkill, 15f, (32f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		// Awareness gains one point for each year of age above 18 and loses one for each year
		// below. A sample of 60 becomes 67 at age 25 and 59 at age 17. The two checks that follow
		// keep the result between 30 and 99.
		newPlayer.attributes.awareness = newPlayer.attributes.awareness + (Convert.ToSingle (newPlayer.attributes.age) - 18f);
		if (newPlayer.attributes.awareness > 99f) {
			newPlayer.attributes.awareness = 99f;
		}
		if (newPlayer.attributes.awareness < 30f) {
			newPlayer.attributes.awareness = 30f;
		}

		//discipline
		newPlayer.attributes.discipline = RandSampleNorm (aveSkill, 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//tackling
		newPlayer.attributes.tackling = RandSampleNorm (aveSkill, 15f, UnityEngine.Random.Range (58f, 65f), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//elusiveness
		newPlayer.attributes.elusiveness = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.agility), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//fend
		newPlayer.attributes.fend = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.strength), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//break tackle
		newPlayer.attributes.breaktackle = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.strength), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//handling
		newPlayer.attributes.handling = RandSampleNorm (aveSkill, 15f, UnityEngine.Random.Range (58f, 65f), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//highball
		newPlayer.attributes.highball = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.handling), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//lineout jumping
		tempF = aveSkill;
		// Lineout jumping raises aveSkill by 1.01 for each of four height thresholds: 190, 195,
		// 200 and 205 cm. The 205 cm step is used by no other attribute, and weight plays no part.
		// A 203 cm player gets aveSkill × 1.01³.
		if (newPlayer.attributes.height > 205) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.height > 200) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.height > 195) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.height > 190) {
			tempF = tempF * 1.01f;
		}
		if (tempF > 99f) {
			tempF = 99f;
		}
		// Lineout jumping, like awareness, uses a lower third argument of 32 plus 0 to 10, where
		// most skills here use 40 plus 0 to 10.
		newPlayer.attributes.lineoutjumping = RandSampleNorm (tempF, 15f, (32f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//lineout throw
		newPlayer.attributes.lineoutthrow = RandSampleNorm (aveSkill, 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//rucking
		newPlayer.attributes.rucking = RandSampleNorm (aveSkill, 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//scrummaging
		tempF = aveSkill;
		// Scrummaging boosts aveSkill by weight alone, by 1.01 per passed weight threshold, capped
		// at 99. The sampling call then averages that value with strength.
		if (newPlayer.attributes.weight > _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.weight > 110f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.weight > 100f) {
			tempF = tempF * 1.01f;
		}
		if (newPlayer.attributes.weight > 90f) {
			tempF = tempF * 1.01f;
		}
		if (tempF > 99f) {
			tempF = 99f;
		}
		// Averaging with strength lets a strong player scrummage well even with modest skill. For
		// example, a boosted skill of 62 and a strength of 80 centre the sample at 71.
		newPlayer.attributes.scrummaging = RandSampleNorm (0.5f * (tempF + newPlayer.attributes.strength), 15f, (42f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		// Players under 85 kg lose a quarter of the sampled value, with a floor of 30. A sample of
		// 60 becomes 45, and a sample of 36 becomes 27, which is then raised to 30.
		if (newPlayer.attributes.weight < 85f) {
			newPlayer.attributes.scrummaging = 0.75f * newPlayer.attributes.scrummaging;
			if (newPlayer.attributes.scrummaging < 30f) {
				newPlayer.attributes.scrummaging = 30f;
			}
		}
		
		//form
		newPlayer.attributes.form = 99f;
		
		//passing
		newPlayer.attributes.passing = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.handling), 15f, UnityEngine.Random.Range (58f, 65f), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);

		//kicking
		newPlayer.attributes.kicking = RandSampleNorm (aveSkill, 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		
		//goalkicking
		newPlayer.attributes.goalkicking = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.kicking), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		
		//finesse
		newPlayer.attributes.finesse = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.elusiveness), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		
		//offloads
		newPlayer.attributes.offloads = RandSampleNorm (0.5f * (aveSkill + newPlayer.attributes.strength), 15f, (40f + Convert.ToSingle (UnityEngine.Random.Range (0, 11))), (90f + Convert.ToSingle (UnityEngine.Random.Range (0, _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE))), true, true);
		
		//bodyfat
		if (newPlayer.attributes.weight / newPlayer.attributes.height < 0.5f) {
			// Body fat is chosen from the weight-to-height ratio in kg per cm. At 95 kg and 190 cm
			// the ratio is exactly 0.5, which fails the first check and lands in the second band.
			// At 110 kg and 190 cm the ratio is about 0.579, which falls through to the last band.
			newPlayer.attributes.bodyfat = UnityEngine.Random.Range (_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE, 16);
		} else if (newPlayer.attributes.weight / newPlayer.attributes.height < 0.5277778f) {
			// Integer Range excludes its upper bound, so this band yields 12 to 17 and the next
			// one 14 to 22.
			newPlayer.attributes.bodyfat = UnityEngine.Random.Range (12, 18);
		} else if (newPlayer.attributes.weight / newPlayer.attributes.height < 0.5555556f) {
			newPlayer.attributes.bodyfat = UnityEngine.Random.Range (14, 23);
		} else {
			newPlayer.attributes.bodyfat = UnityEngine.Random.Range (_NEW_FRAN_DEFAULT_HALF_LENGTH, 31);
		}
		
		//leadership
		if (UnityEngine.Random.Range (1, 1001) < 700) {
			// About 70% of players (rolls 1 to 699) draw leadership from 20 up to
			// _MIN_TOT_FREE_AGENTS. The rest draw from 20 to 99, since the integer upper bound of
			// 100 is excluded.
			newPlayer.attributes.leadership = UnityEngine.Random.Range (20, _MIN_TOT_FREE_AGENTS);
		} else {
			newPlayer.attributes.leadership = UnityEngine.Random.Range (20, 100);
		}
		
		
		
		//if player has a preferred position, ensure that they meet the physical requirements
		newPlayer.prefposID = 0;
		// A nonzero prefPosID switches on the positional path. Body size is first forced into a
		// range suited to the position, and then every sampled attribute is overwritten. With
		// prefPosID 0, the player keeps the sampled values above and skips the age, weight and
		// height shifts and the 1 to 99 clamps at the end of this block.
		if (prefPosID != 0) {
			newPlayer.prefposID = prefPosID;
			
			
			//physical requirements
			if (newPlayer.prefposID == 1) {
				//prop
				if (newPlayer.attributes.weight <= 95f) {
					// A prop at or under the weight floor is redrawn uniformly between 95 and 105
					// kg, and one 195 cm or taller between 178 and 195 cm. The new sizes replace
					// the sampled ones, so the weight and height shifts later in this block use
					// them, and so do the body-size checks in the variation steps.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 105f);
				}
				if (newPlayer.attributes.height >= 195f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (178f, 195f);
				}
			}
			if (newPlayer.prefposID == 2) {
				//hooker
				if (newPlayer.attributes.weight <= 95f) {
					// Hookers get the same weight floor and height ceiling as props.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 105f);
				}
				if (newPlayer.attributes.height >= 195f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (178f, 195f);
				}
			}
			if (newPlayer.prefposID == 3) {
				//lock
				if (newPlayer.attributes.weight <= 90f) {
					// Locks are pushed the other way. Weights of 90 kg or less are redrawn between
					// 90 and 100, and heights of 195 cm or less between 195 and 201. Every lock
					// therefore ends at least 195 cm tall.
					newPlayer.attributes.weight = UnityEngine.Random.Range (90f, 100f);
				}
				if (newPlayer.attributes.height <= 195f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (195f, 201f);
				}
			}
			if (newPlayer.prefposID == 4) {
				//flanker
				if (newPlayer.attributes.weight <= 90f) {
					// Flankers only get a weight floor; their sampled height is kept whatever it
					// is.
					newPlayer.attributes.weight = UnityEngine.Random.Range (90f, 100f);
				}
			}
			if (newPlayer.prefposID == 5) {
				//no 8
				if (newPlayer.attributes.weight <= 90f) {
					// Number 8 uses the same weight floor as the flanker and also keeps its
					// sampled height.
					newPlayer.attributes.weight = UnityEngine.Random.Range (90f, 100f);
				}
			}
			if (newPlayer.prefposID == 6) {
				//scrumhalf
				if (newPlayer.attributes.weight >= 105f) {
					// Scrumhalves are capped instead of floored. A weight of 105 kg or more is
					// redrawn between 95 and 105 kg, and a height of 190 cm or more between 178
					// and 190 cm. Lighter or shorter players keep their sampled size.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 105f);
				}
				if (newPlayer.attributes.height >= 190f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (178f, 190f);
				}
			}
			if (newPlayer.prefposID == 7) {
				//flyhalf
				if (newPlayer.attributes.weight >= 105f) {
					// Flyhalves have the same 105 kg weight cap as scrumhalves but a looser height
					// cap of 195 cm.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 105f);
				}
				if (newPlayer.attributes.height >= 195f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (178f, 195f);
				}
			}
			if (newPlayer.prefposID == 8) {
				//center
				if (newPlayer.attributes.weight >= 110f) {
					// Centres may weigh up to just under 110 kg before being redrawn into the 95
					// to 110 range.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 110f);
				}
				if (newPlayer.attributes.height >= 195f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (178f, 195f);
				}
			}
			if (newPlayer.prefposID == 9) {
				//wing
				if (newPlayer.attributes.weight >= 130f) {
					// Wings tolerate weights up to just under 130 kg and share the 195 cm height
					// cap with the other backs.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 130f);
				}
				if (newPlayer.attributes.height >= 195f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (178f, 195f);
				}
			}
			// The fullback case is keyed on the constant _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE
			// rather than a literal, so the ID that selects it is whatever that constant holds.
			// Its height cap is 199 cm, redrawn between 185 and 199.
			if (newPlayer.prefposID == _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
				//fullback
				if (newPlayer.attributes.weight >= 130f) {
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, 130f);
				}
				if (newPlayer.attributes.height >= 199f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (185f, 199f);
				}
			}
			if (newPlayer.prefposID == 11) {
				//utility back
				if (newPlayer.attributes.weight >= _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS) {
					// For the utility back, _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS
					// serves both as the weight cap and as the upper end of the redraw. Heights
					// follow the fullback rule.
					newPlayer.attributes.weight = UnityEngine.Random.Range (95f, _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS);
				}
				if (newPlayer.attributes.height >= 199f) {
					newPlayer.attributes.height = UnityEngine.Random.Range (185f, 199f);
				}
			}
			
			
			//do players attributes match positional requirements?
			Boolean randomizeAttributes = true;
			// skillLevel starts from prefPosQuality and is then jittered by up to 0.05 either way,
			// so two players generated with the same quality still differ.
			float skillLevel = prefPosQuality;
			skillLevel = skillLevel + UnityEngine.Random.Range (-0.05f, 0.05f);
			// A single roll from 1 to 1000 grants a bonus. Rolls 1 to 19 add 0.15, rolls 20 to 99
			// add 0.10, rolls 100 to 499 add 0.05, and rolls of 500 or more add nothing, so about
			// half of positional players get some lift. Only an upper cap of 1 follows, with no
			// lower floor. For example, quality 0.6, jitter +0.02 and roll 350 give 0.67.
			int genPlayerAbility = UnityEngine.Random.Range (1, 1001);
			if (genPlayerAbility < 20) {
				skillLevel = skillLevel + 0.15f;
			} else if (genPlayerAbility < 100) {
				skillLevel = skillLevel + 0.1f;
			} else if (genPlayerAbility < 500) {
				skillLevel = skillLevel + 0.05f;
			}
			if (skillLevel > 1f) {
				skillLevel = 1f;
			}
			// minValue and aveValue form a ladder. Each threshold that skillLevel exceeds
			// overwrites both values, so the last threshold passed wins. At skillLevel 0.67 the
			// highest step passed is 0.65, giving 62 and 64; at 0.4 or below the defaults 50 and
			// 40 stay. Two steps are keyed on _HOUSE_FRACTIONAL_GAIN and _MIN_MARKET_VIEW_FACTOR,
			// so the outcome at those steps depends on the constants' values.
			float minValue = 50f;
			float aveValue = 40f;
			if (skillLevel > 0.4f) {
				minValue = 52f;
				aveValue = 44f;
			}
			if (skillLevel > 0.45f) {
				minValue = 54f;
				aveValue = 48f;
			}
			if (skillLevel > 0.5f) {
				minValue = 56f;
				aveValue = 52f;
			}
			if (skillLevel > _HOUSE_FRACTIONAL_GAIN) {
				minValue = 58f;
				aveValue = 56f;
			}
			// Below this step minValue exceeds aveValue. From here up aveValue overtakes it, so
			// attributes fed by aveValue climb faster than those fed by minValue: above 0.95 they
			// are 88 against 74.
			if (skillLevel > 0.6f) {
				minValue = 60f;
				aveValue = 60f;
			}
			if (skillLevel > 0.65f) {
				minValue = 62f;
				aveValue = 64f;
			}
			if (skillLevel > 0.7f) {
				minValue = 64f;
				aveValue = 68f;
			}
			if (skillLevel > 0.75f) {
				minValue = 66f;
				aveValue = 72f;
			}
			if (skillLevel > 0.8f) {
				minValue = 68f;
				aveValue = 76f;
			}
			if (skillLevel > 0.85f) {
				minValue = 70f;
				aveValue = 80f;
			}
			if (skillLevel > _MIN_MARKET_VIEW_FACTOR) {
				minValue = 72f;
				aveValue = 84f;
			}
			if (skillLevel > 0.95f) {
				minValue = 74f;
				aveValue = 88f;
			}
			// These flat values are the positional baseline. Physical traits and injury take
			// minValue; skills, form and leadership take aveValue; body fat is 15. Each block
			// below, for IDs 1 to 9, the fullback constant and 11, rewrites all of these fields.
			// The baseline survives only for a nonzero ID that none of those blocks matches.
			newPlayer.attributes.speed = minValue;
			newPlayer.attributes.acceleration = minValue;
			newPlayer.attributes.awareness = aveValue;
			newPlayer.attributes.discipline = aveValue;
			newPlayer.attributes.fitness = minValue;
			newPlayer.attributes.tackling = aveValue;
			newPlayer.attributes.agility = minValue;
			newPlayer.attributes.elusiveness = aveValue;
			newPlayer.attributes.fend = aveValue;
			newPlayer.attributes.breaktackle = aveValue;
			newPlayer.attributes.strength = minValue;
			newPlayer.attributes.handling = aveValue;
			newPlayer.attributes.highball = aveValue;
			newPlayer.attributes.lineoutjumping = aveValue;
			newPlayer.attributes.lineoutthrow = aveValue;
			newPlayer.attributes.rucking = aveValue;
			newPlayer.attributes.scrummaging = aveValue;
			newPlayer.attributes.form = aveValue;
			newPlayer.attributes.passing = aveValue;
			newPlayer.attributes.kicking = aveValue;
			newPlayer.attributes.goalkicking = aveValue;
			newPlayer.attributes.finesse = aveValue;
			newPlayer.attributes.injury = minValue;
			newPlayer.attributes.offloads = aveValue;
			newPlayer.attributes.bodyfat = 15f;
			newPlayer.attributes.leadership = aveValue;
			
			Boolean addVariationIn = true;
			// addVariationIn starts as a coin flip, with rolls 1 to 499 turning it off. The
			// scrumhalf block uses this flip directly, the prop block ignores it, and every other
			// block replaces it with a weight test.
			if (UnityEngine.Random.RandomRange (1, 1001) < 500) {
				addVariationIn = false;
			}
			// When a block applies its variation, physical attributes move by the first amount and
			// skill attributes by the second. Each branch either adds or subtracts an amount from
			// a given attribute, so a player is shifted wholly toward one build rather than a mix.
			float variationAmt = 3f;
			float variationAmt2 = 5f;
			
			if (newPlayer.prefposID == 1) {
				//prop
				//adjust based on player physical stats
				
				float playerTotalSpeed = 50f;
				float playerMaxSpeed = 80f;
				// Every positional attribute is a straight line from a base at skillLevel 0 to a
				// ceiling at skillLevel 1: base + skillLevel × (ceiling − base). playerTotalSpeed
				// and playerMaxSpeed are simply those two endpoints, reused for every attribute,
				// not speeds. For a prop with skillLevel 0.67, speed is 50 + 0.67 × 30 = 70.1.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				// Prop awareness spans 40 to 99, one of the widest ranges here, so it separates
				// strong and weak props sharply. At skillLevel 0.67 it is 40 + 0.67 × 59 ≈ 79.5.
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 95f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				// Some bases come from named constants such as
				// _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT, _TICKET_PRICE and
				// _ABS_WEIGHT_TRAIN_EFFECT_RANGE. Their values set the low end for weak players in
				// the same way the literal bases do, so changing one of them moves the attribute
				// for every position that uses it.
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 50f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				// Prop strength and scrummaging both run 40 to 99, so at skillLevel 1 they reach
				// 99 before the weight bonus and the final clamp bring them back to 99.
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 65f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				// Body fat is set directly here rather than interpolated, so it does not vary with
				// skill. The jitter and clamps skip body fat, and its age, weight and height rates
				// are all zero, so every positional player leaves with the body fat their block
				// sets.
				newPlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				// The prop block ends without a variation step, so props get no build-based shift,
				// only the shared ±2 jitter later on.
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
			}
			
			if (newPlayer.prefposID == 2) {
				//hooker
				
				float playerTotalSpeed = 50f;
				float playerMaxSpeed = 82f;
				// Hooker ranges mostly mirror the prop's, but they start a little higher for
				// speed, acceleration, agility and fend.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 45f;
				playerMaxSpeed = 82f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 95f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 72f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _TICKET_PRICE;
				playerMaxSpeed = 62f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 45f;
				playerMaxSpeed = 82f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _TICKET_PRICE;
				playerMaxSpeed = 60f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 50f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				// Hooker lineout throw runs from 40 up to 99, far above the prop's ceiling of 70.
				// At skillLevel 0.67 it is about 79.5.
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _TICKET_PRICE;
				playerMaxSpeed = 60f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 65f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 107f) {
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				// Hookers over 107 kg lean to the power build and lighter ones to the mobile
				// build. About one hooker in ten (rolls 1 to 99) gets the opposite build to the
				// one their weight suggests.
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// The power build trades 3 points of acceleration and agility for 3 of strength,
				// and 5 points of elusiveness for 5 each of tackling, fend, break tackle,
				// scrummaging and offloads. The else branch applies the exact mirror. Nothing
				// clamps here, so a value can pass 99 or fall below 1 until the clamps at the end.
				if (addVariationIn) {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 3) {
				//lock
				
				float playerTotalSpeed = 50f;
				float playerMaxSpeed = 80f;
				// Lock ranges are built around lineout jumping, which runs 50 to 99. Scrummaging
				// tops out at 85 and strength at 90, both below the prop's 99.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 95f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 55f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 60f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 60f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 65f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				// Lock body fat is a literal 15, the same as the positional baseline.
				newPlayer.attributes.bodyfat = 15f;
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 115) {
					// Locks need more than 115 kg for the power build, the highest weight
					// threshold of any position. About one in ten is flipped by the roll below.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// For locks, the power build also costs 5 points each of high ball, lineout
				// jumping and passing, and adds 5 to rucking and scrummaging. The else branch
				// reverses each shift. Agility is untouched in both branches.
				if (addVariationIn) {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.highball = newPlayer.attributes.highball - variationAmt2;
					newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping - variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking + variationAmt2;
					newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + variationAmt2;
					
					newPlayer.attributes.passing = newPlayer.attributes.passing - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.highball = newPlayer.attributes.highball + variationAmt2;
					newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping + variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking - variationAmt2;
					newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging - variationAmt2;
					
					newPlayer.attributes.passing = newPlayer.attributes.passing + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 4) {
				//flanker
				
				float playerTotalSpeed = 55f;
				float playerMaxSpeed = 85f;
				// Flanker speed and acceleration both run 55 to 85 and rucking 50 to 99, while
				// lineout throw starts from a base of just 5.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 55f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 95f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 5f;
				playerMaxSpeed = 65f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _TICKET_PRICE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 104) {
					// Flankers over 104 kg take the heavier build unless the one-in-ten flip
					// reverses it.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// The flanker's heavier build differs from the other positions' pattern. It lowers
				// tackling and rucking while raising discipline, fend, break tackle, lineout
				// jumping, scrummaging and offloads, and leaves strength alone. The else branch
				// reverses every sign.
				if (addVariationIn) {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					
					newPlayer.attributes.discipline = newPlayer.attributes.discipline + variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping + variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking - variationAmt2;
					newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					
					newPlayer.attributes.discipline = newPlayer.attributes.discipline - variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping - variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking + variationAmt2;
					newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 5) {
				//no 8
				
				float playerTotalSpeed = 55f;
				float playerMaxSpeed = 85f;
				// Number 8 ranges match the flanker's except for break tackle, which runs 45 to 90
				// instead of 40 to 85.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 55f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 95f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 45f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 5f;
				playerMaxSpeed = 65f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _TICKET_PRICE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 110) {
					// Number 8 players over 110 kg take the heavier build, with the same
					// one-in-ten flip.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// Number 8 variation moves speed as well as acceleration and agility. A
				// power-build number 8 loses 3 on all three movement traits and gains 3 strength,
				// plus the usual 5-point contact shifts.
				if (addVariationIn) {
					newPlayer.attributes.speed = newPlayer.attributes.speed - variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.speed = newPlayer.attributes.speed + variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 6) {
				//scrumhalf
				
				float playerTotalSpeed = 60f;
				float playerMaxSpeed = 87f;
				// Scrumhalf ranges favour passing (70 to 99), handling (50 to 99) and acceleration
				// (65 to 89). Lineout jumping and throw run only 1 to 40, and strength only 15 to
				// 70.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 65f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 89f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 15f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 15f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 15f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 60f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 30f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 70f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 75f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 75f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				// Scrumhalf body fat is fixed at 12, the same as the centre's.
				newPlayer.attributes.bodyfat = 12f;
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				


				//add positional variation
				if (addVariationIn) {
					// Scrumhalves skip the weight test, so the coin flip made before the position
					// blocks decides the build on its own, about half each way. The true branch
					// adds awareness, high ball and kicking along with the contact skills and
					// costs rucking.
					newPlayer.attributes.speed = newPlayer.attributes.speed - variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness + variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.highball = newPlayer.attributes.highball + variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking - variationAmt2;
					
					newPlayer.attributes.kicking = newPlayer.attributes.kicking + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.speed = newPlayer.attributes.speed + variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness - variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.highball = newPlayer.attributes.highball - variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking + variationAmt2;
					
					newPlayer.attributes.kicking = newPlayer.attributes.kicking - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 7) {
				//flyhalf
				
				float playerTotalSpeed = 60f;
				float playerMaxSpeed = 89f;
				// Flyhalf ranges peak on handling, passing and kicking (60 to 99) and goalkicking
				// (60 to 95), with awareness also reaching 99.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 89f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 89f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 75f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 70f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 30f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 95f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 75f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 79f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 89) {
					// Flyhalves over 89 kg take the heavier build, the lowest weight threshold of
					// all the positions.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// The heavier flyhalf gains agility together with strength, unlike the forwards.
				// It gives up awareness, handling, high ball, passing and kicking, and gains
				// tackling, elusiveness, break tackle, finesse and offloads. The else branch
				// reverses each shift.
				if (addVariationIn) {
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness - variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.handling = newPlayer.attributes.handling - variationAmt2;
					newPlayer.attributes.highball = newPlayer.attributes.highball - variationAmt2;
					
					newPlayer.attributes.passing = newPlayer.attributes.passing - variationAmt2;
					newPlayer.attributes.kicking = newPlayer.attributes.kicking - variationAmt2;
					newPlayer.attributes.finesse = newPlayer.attributes.finesse + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness + variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.handling = newPlayer.attributes.handling + variationAmt2;
					newPlayer.attributes.highball = newPlayer.attributes.highball + variationAmt2;
					
					newPlayer.attributes.passing = newPlayer.attributes.passing + variationAmt2;
					newPlayer.attributes.kicking = newPlayer.attributes.kicking + variationAmt2;
					newPlayer.attributes.finesse = newPlayer.attributes.finesse - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 8) {
				//center
				
				float playerTotalSpeed = 65f;
				float playerMaxSpeed = 89f;
				// Centre speed and acceleration run 65 to 89, tackling reaches 99, and handling
				// tops out at 90.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 65f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 99f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 89f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 85f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 85f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 80f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 65f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 30f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 85f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = 12f;
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 79f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 97) {
					// Centres over 97 kg take the heavier build.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// Centre variation leaves speed, acceleration and agility untouched and changes
				// only strength among the physical traits. The heavier build trades awareness,
				// elusiveness, handling, passing, kicking and finesse for tackling, fend, break
				// tackle, rucking and offloads.
				if (addVariationIn) {
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness - variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.handling = newPlayer.attributes.handling - variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking + variationAmt2;
					
					newPlayer.attributes.passing = newPlayer.attributes.passing - variationAmt2;
					newPlayer.attributes.kicking = newPlayer.attributes.kicking - variationAmt2;
					newPlayer.attributes.finesse = newPlayer.attributes.finesse - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness + variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.handling = newPlayer.attributes.handling + variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking - variationAmt2;
					
					newPlayer.attributes.passing = newPlayer.attributes.passing + variationAmt2;
					newPlayer.attributes.kicking = newPlayer.attributes.kicking + variationAmt2;
					newPlayer.attributes.finesse = newPlayer.attributes.finesse + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 9) {
				//wing
				
				float playerTotalSpeed = 65f;
				float playerMaxSpeed = 88f;
				// Wing speed runs 65 to 88 and elusiveness up to 89. Fend and break tackle reach
				// 90, the highest among the backs.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 65f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 99f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 89f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 90f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 90f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 85f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 82f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 30f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 85f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 60f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 70f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 90f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				// Wing body fat is fixed at 14.
				newPlayer.attributes.bodyfat = 14f;
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 80f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 95) {
					// Wings over 95 kg take the heavier build, the same threshold the fullback
					// uses.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// The heavier wing loses 3 on speed, acceleration and agility and 5 on elusiveness
				// and finesse. It gains 3 strength and 5 each on tackling, fend, break tackle,
				// rucking and offloads.
				if (addVariationIn) {
					newPlayer.attributes.speed = newPlayer.attributes.speed - variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking + variationAmt2;
					
					newPlayer.attributes.finesse = newPlayer.attributes.finesse - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.speed = newPlayer.attributes.speed + variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.rucking = newPlayer.attributes.rucking - variationAmt2;
					
					newPlayer.attributes.finesse = newPlayer.attributes.finesse + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
				//fullback
				
				float playerTotalSpeed = 65f;
				float playerMaxSpeed = 98f;
				// Fullback speed, acceleration and agility reach 98, the highest physical ceilings
				// of any position; only the utility back matches them.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 65f;
				playerMaxSpeed = 98f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 98f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 98f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 85f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 85f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 80f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 89f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 60f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 30f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 79f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 75f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 69f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				
				
				//add positional variation
				if (newPlayer.attributes.weight > 95) {
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// Fullback variation follows the wing's pattern, but with awareness in place of
				// rucking: the heavier build loses 5 awareness and leaves rucking alone.
				if (addVariationIn) {
					newPlayer.attributes.speed = newPlayer.attributes.speed - variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness - variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.finesse = newPlayer.attributes.finesse - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				} else {
					newPlayer.attributes.speed = newPlayer.attributes.speed + variationAmt;
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness + variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				}
			}
			
			if (newPlayer.prefposID == 11) {
				//utility back
				
				float playerTotalSpeed = 65f;
				float playerMaxSpeed = 98f;
				// Utility back ranges spread widely across skills: handling 30 to 99, high ball
				// and tackling 40 to 99, and passing and kicking up to 89.
				newPlayer.attributes.speed = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 65f;
				playerMaxSpeed = 98f;
				newPlayer.attributes.acceleration = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.awareness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 90f;
				newPlayer.attributes.discipline = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.fitness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.tackling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 98f;
				newPlayer.attributes.agility = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 98f;
				newPlayer.attributes.elusiveness = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 85f;
				newPlayer.attributes.fend = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 79f;
				newPlayer.attributes.breaktackle = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 80f;
				newPlayer.attributes.strength = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 30f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.handling = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 99f;
				newPlayer.attributes.highball = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutjumping = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 1f;
				playerMaxSpeed = 40f;
				newPlayer.attributes.lineoutthrow = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
				playerMaxSpeed = 70f;
				newPlayer.attributes.rucking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 30f;
				newPlayer.attributes.scrummaging = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.form = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.passing = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 89f;
				newPlayer.attributes.kicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 50f;
				playerMaxSpeed = 82f;
				newPlayer.attributes.goalkicking = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 35f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.finesse = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = 40f;
				playerMaxSpeed = 80f;
				newPlayer.attributes.injury = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 75f;
				newPlayer.attributes.offloads = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				
				newPlayer.attributes.bodyfat = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				
				playerTotalSpeed = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
				playerMaxSpeed = 79f;
				newPlayer.attributes.leadership = playerTotalSpeed + skillLevel * (playerMaxSpeed - playerTotalSpeed);
				


				//add positional variation
				if (newPlayer.attributes.weight > 90) {
					// Utility backs over 90 kg take the heavier build.
					addVariationIn = true;
				} else {
					addVariationIn = false;
				}
				if (UnityEngine.Random.RandomRange (1, 1001) < 100) {
					//flip attribute variation sometimes
					addVariationIn = !addVariationIn;
				}
				// Here the true branch lowers offloads, unlike the true branch of every other
				// block, which raises them. It also raises high ball, rucking and kicking while
				// lowering awareness, passing and finesse.
				if (addVariationIn) {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration - variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility - variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength + variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness - variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling + variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness - variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend + variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + variationAmt2;
					
					newPlayer.attributes.highball = newPlayer.attributes.highball + variationAmt2;
					newPlayer.attributes.rucking = newPlayer.attributes.rucking + variationAmt2;
					newPlayer.attributes.passing = newPlayer.attributes.passing - variationAmt2;
					newPlayer.attributes.kicking = newPlayer.attributes.kicking + variationAmt2;
					newPlayer.attributes.finesse = newPlayer.attributes.finesse - variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads - variationAmt2;
				} else {
					newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + variationAmt;
					newPlayer.attributes.agility = newPlayer.attributes.agility + variationAmt;
					newPlayer.attributes.strength = newPlayer.attributes.strength - variationAmt;
					
					newPlayer.attributes.awareness = newPlayer.attributes.awareness + variationAmt2;
					newPlayer.attributes.tackling = newPlayer.attributes.tackling - variationAmt2;
					newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + variationAmt2;
					newPlayer.attributes.fend = newPlayer.attributes.fend - variationAmt2;
					newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle - variationAmt2;
					
					newPlayer.attributes.highball = newPlayer.attributes.highball - variationAmt2;
					newPlayer.attributes.rucking = newPlayer.attributes.rucking - variationAmt2;
					newPlayer.attributes.passing = newPlayer.attributes.passing + variationAmt2;
					newPlayer.attributes.kicking = newPlayer.attributes.kicking - variationAmt2;
					newPlayer.attributes.finesse = newPlayer.attributes.finesse + variationAmt2;
					
					newPlayer.attributes.offloads = newPlayer.attributes.offloads + variationAmt2;
				}
			}
			
			//add a little bit of random variation in along all metrics
			if (randomizeAttributes) {
				// randomizeAttributes is set to true above and nothing changes it, so every
				// positional player gets an independent uniform nudge of −2 to +2 on each
				// attribute except body fat.
				newPlayer.attributes.speed = newPlayer.attributes.speed + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.awareness = newPlayer.attributes.awareness + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.discipline = newPlayer.attributes.discipline + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.fitness = newPlayer.attributes.fitness + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.tackling = newPlayer.attributes.tackling + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.agility = newPlayer.attributes.agility + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.fend = newPlayer.attributes.fend + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.strength = newPlayer.attributes.strength + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.handling = newPlayer.attributes.handling + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.highball = newPlayer.attributes.highball + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.lineoutthrow = newPlayer.attributes.lineoutthrow + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.rucking = newPlayer.attributes.rucking + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.form = newPlayer.attributes.form + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.passing = newPlayer.attributes.passing + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.kicking = newPlayer.attributes.kicking + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.goalkicking = newPlayer.attributes.goalkicking + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.finesse = newPlayer.attributes.finesse + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.injury = newPlayer.attributes.injury + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.offloads = newPlayer.attributes.offloads + UnityEngine.Random.Range (-2f, 2f);
				newPlayer.attributes.leadership = newPlayer.attributes.leadership + UnityEngine.Random.Range (-2f, 2f);
			}

			//does age affect attributes?
			Single minAge = 28f;
			// Players older than 28 get per-year shifts. Each attribute adds sign × min(rate ×
			// (age − 28), 15). The age, weight and height sections only add amounts, so their
			// order does not change the result; they just have to run after the jitter and before
			// the clamps.
			if (newPlayer.attributes.age > minAge) {
				
				// m1 is the direction (+1 raises, −1 lowers), m2 the points per unit over the
				// threshold, m3 the cap on the total shift and m4 the computed shift. The starting
				// values are overwritten before first use.
				float m1 = 1f;
				float m2 = 0f;
				float m3 = 0f;
				float m4 = 0f;
				
				//speed - reduces with age
				m1 = -1f;
				m2 = 1.1f;
				m3 = 15f;
				// At age 33, speed loses 1.1 × 5 = 5.5. At age 42, the raw shift of 15.4 is held
				// to the 15-point cap.
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.speed = newPlayer.attributes.speed + (m4 * m1);
				
				//acceleration - reduces with age
				m1 = -1f;
				m2 = 1f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + (m4 * m1);
				
				//awareness - improves with age
				m1 = 1f;
				m2 = 1.5f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Awareness rises with age, as leadership does, and reaches the 15-point cap at
				// age 38 (1.5 × 10).
				newPlayer.attributes.awareness = newPlayer.attributes.awareness + (m4 * m1);
				
				//discipline - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Many of these sections, discipline included, use a zero rate, so they compute 0
				// and leave the value unchanged. Setting m2 is all it takes to make such an
				// attribute age.
				newPlayer.attributes.discipline = newPlayer.attributes.discipline + (m4 * m1);
				
				//fitness - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.fitness = newPlayer.attributes.fitness + (m4 * m1);
				
				//tackling - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.tackling = newPlayer.attributes.tackling + (m4 * m1);
				
				//agility - reduces with age
				m1 = -1f;
				m2 = 1f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.agility = newPlayer.attributes.agility + (m4 * m1);
				
				//elusiveness - reduces with age
				m1 = -1f;
				m2 = _MAX_MARKET_VIEW_FACTOR;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// The elusiveness rate comes from _MAX_MARKET_VIEW_FACTOR rather than a literal,
				// so the constant's value sets how fast elusiveness falls with age.
				newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + (m4 * m1);
				
				//fend - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.fend = newPlayer.attributes.fend + (m4 * m1);
				
				//break tackle - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + (m4 * m1);
				
				//strength - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.strength = newPlayer.attributes.strength + (m4 * m1);
				
				//handling - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.handling = newPlayer.attributes.handling + (m4 * m1);
				
				//highball - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.highball = newPlayer.attributes.highball + (m4 * m1);
				
				//lineout jumping - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping + (m4 * m1);
				
				//lineout throw - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.lineoutthrow = newPlayer.attributes.lineoutthrow + (m4 * m1);
				
				//rucking - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.rucking = newPlayer.attributes.rucking + (m4 * m1);
				
				//scrummaging - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + (m4 * m1);
				
				//form - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.form = newPlayer.attributes.form + (m4 * m1);
				
				//passing - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.passing = newPlayer.attributes.passing + (m4 * m1);
				
				//kicking - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.kicking = newPlayer.attributes.kicking + (m4 * m1);
				
				//goalkicking - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.goalkicking = newPlayer.attributes.goalkicking + (m4 * m1);
				
				//finesse - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.finesse = newPlayer.attributes.finesse + (m4 * m1);
				
				//injury - reduces with age
				m1 = -1f;
				m2 = 2f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Injury has the steepest age rate, 2 points a year. It reaches the cap from age
				// 36 (2 × 8 = 16, held at 15); at 35 it loses 14.
				newPlayer.attributes.injury = newPlayer.attributes.injury + (m4 * m1);
				
				//offloads - reduces with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.offloads = newPlayer.attributes.offloads + (m4 * m1);
				
				//bodyfat - reduces (improves) with age
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.bodyfat = newPlayer.attributes.bodyfat + (m4 * m1);
				
				//leadership - improves with age
				m1 = 1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.age - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Leadership rises 0.75 a year and would reach the cap only at age 48.
				newPlayer.attributes.leadership = newPlayer.attributes.leadership + (m4 * m1);
			}
			
			//does weight affect attributes?
			minAge = 100f;
			// minAge is reused as the threshold for weight, so the same capped formula runs on the
			// kilograms over 100. At 112 kg, speed, acceleration and fitness lose 3, tackling
			// gains 6, elusiveness loses 9 and break tackle gains 9.
			if (newPlayer.attributes.weight > minAge) {
				
				float m1 = 1f;
				float m2 = 0f;
				float m3 = 0f;
				float m4 = 0f;
				
				//speed - reduces with weight
				m1 = -1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.speed = newPlayer.attributes.speed + (m4 * m1);
				
				//acceleration - reduces with weight
				m1 = -1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + (m4 * m1);
				
				//awareness - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.awareness = newPlayer.attributes.awareness + (m4 * m1);
				
				//discipline - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.discipline = newPlayer.attributes.discipline + (m4 * m1);
				
				//fitness - reduces with weight
				m1 = -1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.fitness = newPlayer.attributes.fitness + (m4 * m1);
				
				//tackling - improves with weight
				m1 = 1f;
				m2 = 0.5f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Weight raises tackling, fend, break tackle, strength, rucking, scrummaging,
				// offloads and leadership. At a 0.5 rate, tackling reaches the 15-point cap at 130
				// kg.
				newPlayer.attributes.tackling = newPlayer.attributes.tackling + (m4 * m1);
				
				//agility - reduces with weight
				m1 = -1f;
				m2 = 0.5f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.agility = newPlayer.attributes.agility + (m4 * m1);
				
				//elusiveness - reduces with weight
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + (m4 * m1);
				
				//fend - improves with weight
				m1 = 1f;
				m2 = 0.5f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.fend = newPlayer.attributes.fend + (m4 * m1);
				
				//break tackle - improves with weight
				m1 = 1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + (m4 * m1);
				
				//strength - improves with weight
				m1 = 1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.strength = newPlayer.attributes.strength + (m4 * m1);
				
				//handling - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.handling = newPlayer.attributes.handling + (m4 * m1);
				
				//highball - reduces with weight
				m1 = -1f;
				m2 = 1f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// High ball has the steepest weight rate, 1 point per kg, so a 115 kg player
				// already loses the full 15.
				newPlayer.attributes.highball = newPlayer.attributes.highball + (m4 * m1);
				
				//lineout jumping - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping + (m4 * m1);
				
				//lineout throw - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.lineoutthrow = newPlayer.attributes.lineoutthrow + (m4 * m1);
				
				//rucking - improves with weight
				m1 = 1f;
				m2 = 0.5f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.rucking = newPlayer.attributes.rucking + (m4 * m1);
				
				//scrummaging - improves with weight
				m1 = 1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + (m4 * m1);
				
				//form - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.form = newPlayer.attributes.form + (m4 * m1);
				
				//passing - reduces with weight
				m1 = -1f;
				m2 = 0.2f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Passing falls by 0.2 per kg, the gentlest nonzero weight rate here; it would
				// need 75 kg over the threshold to reach the cap.
				newPlayer.attributes.passing = newPlayer.attributes.passing + (m4 * m1);
				
				//kicking - reduces with weight
				m1 = -1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.kicking = newPlayer.attributes.kicking + (m4 * m1);
				
				//goalkicking - reduces with weight
				m1 = -1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.goalkicking = newPlayer.attributes.goalkicking + (m4 * m1);
				
				//finesse - reduces with weight
				m1 = -1f;
				m2 = 0.5f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.finesse = newPlayer.attributes.finesse + (m4 * m1);
				
				//injury - reduces with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.injury = newPlayer.attributes.injury + (m4 * m1);
				
				//offloads - improves with weight
				m1 = 1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.offloads = newPlayer.attributes.offloads + (m4 * m1);
				
				//bodyfat - improves with weight
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.bodyfat = newPlayer.attributes.bodyfat + (m4 * m1);
				
				//leadership - improves with weight
				m1 = 1f;
				m2 = 0.25f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.weight - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.leadership = newPlayer.attributes.leadership + (m4 * m1);
			}
			
			//does height affect attributes?
			minAge = 195f;
			// Height uses the same formula for each centimetre over 195, at a rate of 0.75 for
			// every attribute it changes. At 200 cm, speed, acceleration, agility, kicking,
			// goalkicking and finesse lose 3.75, while strength and leadership gain 3.75. The
			// 15-point cap is reached at 215 cm.
			if (newPlayer.attributes.height > minAge) {
				
				float m1 = 1f;
				float m2 = 0f;
				float m3 = 0f;
				float m4 = 0f;
				
				//speed - reduces with height
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.speed = newPlayer.attributes.speed + (m4 * m1);
				
				//acceleration - reduces with height
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.acceleration = newPlayer.attributes.acceleration + (m4 * m1);
				
				//awareness - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.awareness = newPlayer.attributes.awareness + (m4 * m1);
				
				//discipline - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.discipline = newPlayer.attributes.discipline + (m4 * m1);
				
				//fitness - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.fitness = newPlayer.attributes.fitness + (m4 * m1);
				
				//tackling - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.tackling = newPlayer.attributes.tackling + (m4 * m1);
				
				//agility - reduces with height
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.agility = newPlayer.attributes.agility + (m4 * m1);
				
				//elusiveness - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.elusiveness = newPlayer.attributes.elusiveness + (m4 * m1);
				
				//fend - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.fend = newPlayer.attributes.fend + (m4 * m1);
				
				//break tackle - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.breaktackle = newPlayer.attributes.breaktackle + (m4 * m1);
				
				//strength - improves with height
				m1 = 1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Strength and leadership are the only attributes height raises. A 201 cm lock
				// gains 4.5 strength on top of any weight bonus.
				newPlayer.attributes.strength = newPlayer.attributes.strength + (m4 * m1);
				
				//handling - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.handling = newPlayer.attributes.handling + (m4 * m1);
				
				//highball - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.highball = newPlayer.attributes.highball + (m4 * m1);
				
				//lineout jumping - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				// Lineout jumping has a zero height rate, so on the positional path height leaves
				// it unchanged; only the generic sampling above ties it to height.
				newPlayer.attributes.lineoutjumping = newPlayer.attributes.lineoutjumping + (m4 * m1);
				
				//lineout throw - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.lineoutthrow = newPlayer.attributes.lineoutthrow + (m4 * m1);
				
				//rucking - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.rucking = newPlayer.attributes.rucking + (m4 * m1);
				
				//scrummaging - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.scrummaging = newPlayer.attributes.scrummaging + (m4 * m1);
				
				//form - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.form = newPlayer.attributes.form + (m4 * m1);
				
				//passing - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.passing = newPlayer.attributes.passing + (m4 * m1);
				
				//kicking - reduces with height
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.kicking = newPlayer.attributes.kicking + (m4 * m1);
				
				//goalkicking - reduces with height
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.goalkicking = newPlayer.attributes.goalkicking + (m4 * m1);
				
				//finesse - reduces with height
				m1 = -1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.finesse = newPlayer.attributes.finesse + (m4 * m1);
				
				//injury - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.injury = newPlayer.attributes.injury + (m4 * m1);
				
				//offloads - reduces with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.offloads = newPlayer.attributes.offloads + (m4 * m1);
				
				//bodyfat - improves (reduces) with height
				m1 = -1f;
				m2 = 0f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.bodyfat = newPlayer.attributes.bodyfat + (m4 * m1);
				
				//leadership - improves with height
				m1 = 1f;
				m2 = 0.75f;
				m3 = 15f;
				m4 = m2 * (newPlayer.attributes.height - minAge);
				if (m4 > m3) {
					m4 = m3;
				}
				newPlayer.attributes.leadership = newPlayer.attributes.leadership + (m4 * m1);
			}
			
			
			//keep all attributes at or below 99
			if (newPlayer.attributes.speed > 99f) {
				newPlayer.attributes.speed = 99f;
			}
			if (newPlayer.attributes.acceleration > 99f) {
				newPlayer.attributes.acceleration = 99f;
			}
			if (newPlayer.attributes.awareness > 99f) {
				newPlayer.attributes.awareness = 99f;
			}
			if (newPlayer.attributes.discipline > 99f) {
				newPlayer.attributes.discipline = 99f;
			}
			if (newPlayer.attributes.fitness > 99f) {
				newPlayer.attributes.fitness = 99f;
			}
			if (newPlayer.attributes.tackling > 99f) {
				newPlayer.attributes.tackling = 99f;
			}
			if (newPlayer.attributes.agility > 99f) {
				newPlayer.attributes.agility = 99f;
			}
			if (newPlayer.attributes.elusiveness > 99f) {
				newPlayer.attributes.elusiveness = 99f;
			}
			if (newPlayer.attributes.fend > 99f) {
				newPlayer.attributes.fend = 99f;
			}
			if (newPlayer.attributes.breaktackle > 99f) {
				newPlayer.attributes.breaktackle = 99f;
			}
			if (newPlayer.attributes.strength > 99f) {
				newPlayer.attributes.strength = 99f;
			}
			if (newPlayer.attributes.handling > 99f) {
				newPlayer.attributes.handling = 99f;
			}
			if (newPlayer.attributes.highball > 99f) {
				newPlayer.attributes.highball = 99f;
			}
			if (newPlayer.attributes.lineoutjumping > 99f) {
				newPlayer.attributes.lineoutjumping = 99f;
			}
			if (newPlayer.attributes.lineoutthrow > 99f) {
				newPlayer.attributes.lineoutthrow = 99f;
			}
			if (newPlayer.attributes.rucking > 99f) {
				newPlayer.attributes.rucking = 99f;
			}
			if (newPlayer.attributes.scrummaging > 99f) {
				newPlayer.attributes.scrummaging = 99f;
			}
			if (newPlayer.attributes.form > 99f) {
				newPlayer.attributes.form = 99f;
			}
			if (newPlayer.attributes.passing > 99f) {
				newPlayer.attributes.passing = 99f;
			}
			if (newPlayer.attributes.kicking > 99f) {
				newPlayer.attributes.kicking = 99f;
			}
			if (newPlayer.attributes.goalkicking > 99f) {
				newPlayer.attributes.goalkicking = 99f;
			}
			if (newPlayer.attributes.finesse > 99f) {
				newPlayer.attributes.finesse = 99f;
			}
			if (newPlayer.attributes.injury > 99f) {
				newPlayer.attributes.injury = 99f;
			}
			if (newPlayer.attributes.offloads > 99f) {
				newPlayer.attributes.offloads = 99f;
			}
			if (newPlayer.attributes.leadership > 99f) {
				newPlayer.attributes.leadership = 99f;
			}
			
			//and, keep these attributes over 1 in value
			if (newPlayer.attributes.speed < 1f) {
				// The lower clamp matters most for backs' lineout values, whose base is 1. At
				// skillLevel 0 a lineout throw starts at 1, a −2 jitter takes it to −1, and this
				// raises it back to 1.
				newPlayer.attributes.speed = 1f;
			}
			if (newPlayer.attributes.acceleration < 1f) {
				newPlayer.attributes.acceleration = 1f;
			}
			if (newPlayer.attributes.awareness < 1f) {
				newPlayer.attributes.awareness = 1f;
			}
			if (newPlayer.attributes.discipline < 1f) {
				newPlayer.attributes.discipline = 1f;
			}
			if (newPlayer.attributes.fitness < 1f) {
				newPlayer.attributes.fitness = 1f;
			}
			if (newPlayer.attributes.tackling < 1f) {
				newPlayer.attributes.tackling = 1f;
			}
			if (newPlayer.attributes.agility < 1f) {
				newPlayer.attributes.agility = 1f;
			}
			if (newPlayer.attributes.elusiveness < 1f) {
				newPlayer.attributes.elusiveness = 1f;
			}
			if (newPlayer.attributes.fend < 1f) {
				newPlayer.attributes.fend = 1f;
			}
			if (newPlayer.attributes.breaktackle < 1f) {
				newPlayer.attributes.breaktackle = 1f;
			}
			if (newPlayer.attributes.strength < 1f) {
				newPlayer.attributes.strength = 1f;
			}
			if (newPlayer.attributes.handling < 1f) {
				newPlayer.attributes.handling = 1f;
			}
			if (newPlayer.attributes.highball < 1f) {
				newPlayer.attributes.highball = 1f;
			}
			if (newPlayer.attributes.lineoutjumping < 1f) {
				newPlayer.attributes.lineoutjumping = 1f;
			}
			if (newPlayer.attributes.lineoutthrow < 1f) {
				newPlayer.attributes.lineoutthrow = 1f;
			}
			if (newPlayer.attributes.rucking < 1f) {
				newPlayer.attributes.rucking = 1f;
			}
			if (newPlayer.attributes.scrummaging < 1f) {
				newPlayer.attributes.scrummaging = 1f;
			}
			if (newPlayer.attributes.form < 1f) {
				newPlayer.attributes.form = 1f;
			}
			if (newPlayer.attributes.passing < 1f) {
				newPlayer.attributes.passing = 1f;
			}
			if (newPlayer.attributes.kicking < 1f) {
				newPlayer.attributes.kicking = 1f;
			}
			if (newPlayer.attributes.goalkicking < 1f) {
				newPlayer.attributes.goalkicking = 1f;
			}
			if (newPlayer.attributes.finesse < 1f) {
				newPlayer.attributes.finesse = 1f;
			}
			if (newPlayer.attributes.injury < 1f) {
				newPlayer.attributes.injury = 1f;
			}
			if (newPlayer.attributes.offloads < 1f) {
				newPlayer.attributes.offloads = 1f;
			}
			if (newPlayer.attributes.leadership < 1f) {
				newPlayer.attributes.leadership = 1f;
			}
		}
		
		//calculate overall quality of player
		newPlayer.ovr = calcPlayerOVR (ref newPlayer);
		// calcPlayerOVR receives the record by reference, and its result becomes ovr. ovr, speed,
		// age and age + 1 then go to calcPlayerEMV. Both calls need the final attributes, so they
		// must stay after every attribute step above.
		newPlayer.emv = calcPlayerEMV (newPlayer.ovr, newPlayer.attributes.speed, newPlayer.attributes.age, newPlayer.attributes.age + 1);
		
		//calculate sub-OVR for different game skills
		newPlayer.spaceAttackOVR = calcSpaceAttackOVR (newPlayer);
		// The eight sub-ratings are computed once from the finished record and are not recomputed
		// later in this method, so changing an attribute after this point would leave them out of
		// step with it.
		newPlayer.powerAttackOVR = calcPowerAttackOVR (newPlayer);
		newPlayer.defenseOVR = calcDefenseOVR (newPlayer);
		newPlayer.playmakerOVR = calcPlaymakerOVR (newPlayer);
		newPlayer.superbootOVR = calcSuperbootOVR (newPlayer);
		newPlayer.ruckOVR = calcRuckOVR (newPlayer);
		newPlayer.scrumOVR = calcScrumOVR (newPlayer);
		newPlayer.lineoutOVR = calcLineoutOVR (newPlayer);
		
		// Integer Range excludes 17, so the celebration number is 2 to 16.
		newPlayer.trycelebration = UnityEngine.Random.Range (2, 17);
		
		newPlayer.contractrenewsetting = 1;
		// A new contract has 12 to 24 weeks left, with the renew setting at 1.
		newPlayer.contractweeksremaining = UnityEngine.Random.Range (12, 25);
		
		// The four training settings are first zeroed, then physical is set to 1 and skill to 6.
		// The record leaves with physical 1, skill 6, and focus and weight at 0.
		newPlayer.physicaltrainingsetting = 0;
		newPlayer.skilltrainingsetting = 0;
		newPlayer.focustrainingsetting = 0;
		newPlayer.weighttrainingsetting = 0;
		newPlayer.physicaltrainingsetting = 1;
		newPlayer.skilltrainingsetting = 6;
		
		//each player will have a unique 'extra experience' amount for physical and skill attributes
		//done to make sure that two players with very similar attribute values don't gain + lose attributes the same
		newPlayer.uniqueTrainingFracPhysAtt = UnityEngine.Random.Range(0.25f,0.99f);
		// Both fractions are uniform floats from 0.25 to 0.99.
		newPlayer.uniqueTrainingFracSkills = UnityEngine.Random.Range(0.25f,0.99f);

		// seasonOfRetirement starts at 0; the retirement age chosen earlier is held separately in
		// reitrementAge.
		newPlayer.seasonOfRetirement = 0;
		
		// Weekly pay depends on the overall rating and on a random integer from 1 to 5, so this
		// call must follow the rating call.
		newPlayer.weeklypay = calcPlayerWeeklyPay (newPlayer.ovr, UnityEngine.Random.Range (1, 6));
		
		//sets the minimum transfer fee that the player can be transfered for
		newPlayer.transferminofferaccept = 100000f;
		
		// The previous-gain fields start at zero, so a new player has no training history.
		newPlayer.physicalpreviousgain = 0f;
		newPlayer.physicalpreviousgainSetting = 0;
		newPlayer.skillpreviousgain = 0f;
		newPlayer.skillpreviousgainSetting = 0;
		
		newPlayer.listedfortransfer = 0;
		// transferable becomes 1 or 0 in listedfortransfer, so a transferable player is listed
		// from the start.
		if (transferable) {
			newPlayer.listedfortransfer = 1;
		}
		
		//set player graphic variables
		newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
		// baseNum's range depends on skin colour: 1 to 3 for colour 2 and 1 to 4 for the other
		// colours. This uniform skin colour is kept for countries without a block below, and when
		// a country block's skip roll hits.
		newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
		
		//average appearance
		if (newPlayer.appearance.skinColor == 1) {
			newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
		}
		if (newPlayer.appearance.skinColor == 2) {
			newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
		}
		if (newPlayer.appearance.skinColor == 3) {
			newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
		}
		if (newPlayer.appearance.skinColor == 4) {
			newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
		}
		
		// Headgear is off, but its primary colour channels are still drawn uniformly from 0 to 1.
		newPlayer.appearance.headgear = 0;
		newPlayer.appearance.headgearPrimR = UnityEngine.Random.Range (0f, 1f);
		newPlayer.appearance.headgearPrimG = UnityEngine.Random.Range (0f, 1f);
		newPlayer.appearance.headgearPrimB = UnityEngine.Random.Range (0f, 1f);
		newPlayer.appearance.headgearPrimR = UnityEngine.Random.Range (0f, 1f);
		newPlayer.appearance.headgearPrimG = UnityEngine.Random.Range (0f, 1f);
		newPlayer.appearance.headgearPrimB = UnityEngine.Random.Range (0f, 1f);
		
		// Wrist tape and leg tape are independent, each present on about 35% of players (rolls 1
		// to 349).
		if (UnityEngine.Random.Range (1, 1001) < 350) {
			newPlayer.appearance.wristtape = 1;
		} else {
			newPlayer.appearance.wristtape = 0;
		}
		if (UnityEngine.Random.Range (1, 1001) < 350) {
			newPlayer.appearance.legtape = 1;
		} else {
			newPlayer.appearance.legtape = 0;
		}
		
		//countries
		if (country == "New Zealand") {
			// Each country block redraws skin colour for about nine players in ten (rolls 1 to
			// 899) and leaves the uniform draw for the rest. Countries must match the string
			// exactly, case included. The first Range inside each block is replaced by the
			// weighted choice that follows. For New Zealand, rolls 1 to 599 give colour 1, and the
			// rest split about evenly between 2 and 3.
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 600) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					// New Zealand players with colour 3 get baseNum 4 on about half of rolls (1 to
					// 499), and otherwise 1 to 4.
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.baseNum = 4;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Ireland gives colour 1 on about 90% of redraws and splits the rest evenly between 2 and
		// 3. baseNum follows the general mapping.
		if (country == "Ireland") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// South Africa uses colour 1 on about 85% of redraws, with the rest split between 3 and 4;
		// colour 2 never comes from this block.
		if (country == "South Africa") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 850) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 3;
					} else {
						newPlayer.appearance.skinColor = 4;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// England uses the same 90/5/5 split as Ireland.
		if (country == "England") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Argentina gives about 90% colour 1; of the remainder, about 80% get colour 2 and 20%
		// colour 3. Romania and Italy below use the same weights.
		if (country == "Argentina") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 800) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Romania repeats Argentina's weights.
		if (country == "Romania") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 800) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Italy repeats Argentina's weights as well.
		if (country == "Italy") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 800) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Scotland follows the Ireland pattern: about 90% colour 1 and the rest split evenly
		// between 2 and 3.
		if (country == "Scotland") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Canada has a three-level split. About 70% get colour 1, then about a third of the rest
		// get colour 2, and the remainder is shared evenly between 3 and 4. USA below uses the
		// same weights.
		if (country == "Canada") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 700) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 333) {
						newPlayer.appearance.skinColor = 2;
					} else {
						if (UnityEngine.Random.Range (1, 1001) < 500) {
							newPlayer.appearance.skinColor = 3;
						} else {
							newPlayer.appearance.skinColor = 4;
						}
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		if (country == "Samoa") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				// Samoa's first two thresholds are _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE and
				// _MIN_TOT_FREE_AGENTS, so its weights depend on those constants. Colour 3 players
				// get baseNum 4 on about 95% of rolls. Tonga below uses the same scheme.
				if (UnityEngine.Random.Range (1, 1001) < _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < _MIN_TOT_FREE_AGENTS) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					if (UnityEngine.Random.Range (1, 1001) < 950) {
						newPlayer.appearance.baseNum = 4;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Australia uses New Zealand's weights, including the half chance of baseNum 4 for colour
		// 3.
		if (country == "Australia") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 600) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.baseNum = 4;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// The Cayman Islands use the same 60/20/20 split as Australia, without the baseNum 4
		// preference.
		if (country == "Cayman Islands") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 600) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Georgia follows the Ireland pattern.
		if (country == "Georgia") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Sri Lanka never yields colour 1 on a redraw. About 10% get colour 2, about 9% colour 3,
		// and about 81% colour 4 (0.901 × 0.901). Fiji below uses the same weights.
		if (country == "Sri Lanka") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 100) {
					newPlayer.appearance.skinColor = 2;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 100) {
						newPlayer.appearance.skinColor = 3;
					} else {
						newPlayer.appearance.skinColor = 4;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		if (country == "Japan") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				// Japan's threshold for colour 1 is _MIN_TOT_FREE_AGENTS. Players with colour 2 or
				// 3 get baseNum 3 on about 75% of rolls. Chinese Taipei and Hong Kong below use
				// the same scheme.
				if (UnityEngine.Random.Range (1, 1001) < _MIN_TOT_FREE_AGENTS) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
					if (UnityEngine.Random.Range (1, 1001) < 750) {
						newPlayer.appearance.baseNum = 3;
					}
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					if (UnityEngine.Random.Range (1, 1001) < 750) {
						newPlayer.appearance.baseNum = 3;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Wales follows the Ireland pattern.
		if (country == "Wales") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 900) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Fiji repeats Sri Lanka's weights, again with no colour 1 on a redraw.
		if (country == "Fiji") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 100) {
					newPlayer.appearance.skinColor = 2;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 100) {
						newPlayer.appearance.skinColor = 3;
					} else {
						newPlayer.appearance.skinColor = 4;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// France gives about 80% colour 1 and splits the rest evenly between 3 and 4.
		if (country == "France") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 800) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 3;
					} else {
						newPlayer.appearance.skinColor = 4;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Tonga repeats Samoa's constant thresholds and its 95% chance of baseNum 4 for colour 3.
		if (country == "Tonga") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < _MIN_TOT_FREE_AGENTS) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					if (UnityEngine.Random.Range (1, 1001) < 950) {
						newPlayer.appearance.baseNum = 4;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// USA repeats Canada's three-level split.
		if (country == "USA") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 700) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 333) {
						newPlayer.appearance.skinColor = 2;
					} else {
						if (UnityEngine.Random.Range (1, 1001) < 500) {
							newPlayer.appearance.skinColor = 3;
						} else {
							newPlayer.appearance.skinColor = 4;
						}
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Chinese Taipei repeats Japan's scheme.
		if (country == "Chinese Taipei") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range(1, 1001) < _MIN_TOT_FREE_AGENTS) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range(1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
					if (UnityEngine.Random.Range(1, 1001) < 750) {
						newPlayer.appearance.baseNum = 3;
					}
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					if (UnityEngine.Random.Range(1, 1001) < 750) {
						newPlayer.appearance.baseNum = 3;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Hong Kong repeats Japan's scheme as well.
		if (country == "Hong Kong") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range(1, 1001) < _MIN_TOT_FREE_AGENTS) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range(1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
					if (UnityEngine.Random.Range(1, 1001) < 750) {
						newPlayer.appearance.baseNum = 3;
					}
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
					if (UnityEngine.Random.Range(1, 1001) < 750) {
						newPlayer.appearance.baseNum = 3;
					}
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Venezuela gives about 70% colour 1 and splits the rest evenly between 2 and 3. Monaco
		// and Morocco below share these weights.
		if (country == "Venezuela") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 700) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Monaco repeats Venezuela's weights.
		if (country == "Monaco") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 700) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Nigeria favours colour 4 at about 70% of redraws and splits the rest between 2 and 3.
		if (country == "Nigeria") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 700) {
					newPlayer.appearance.skinColor = 4;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		// Morocco repeats Venezuela's weights.
		if (country == "Morocco") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				if (UnityEngine.Random.Range (1, 1001) < 700) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range (1, 1001) < 500) {
						newPlayer.appearance.skinColor = 2;
					} else {
						newPlayer.appearance.skinColor = 3;
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		if (country == "Solomon Islands") {
			if (UnityEngine.Random.Range (1, 1001) < 900) {
				newPlayer.appearance.skinColor = UnityEngine.Random.Range (1, 5);
				// The Solomon Islands use _MIN_TOT_FREE_AGENTS as the colour 1 threshold. About
				// 10% of the rest get colour 2, and the remainder is split evenly between 3 and 4.
				if (UnityEngine.Random.Range(1, 1001) < _MIN_TOT_FREE_AGENTS) {
					newPlayer.appearance.skinColor = 1;
				} else {
					if (UnityEngine.Random.Range(1, 1001) < 100) {
						newPlayer.appearance.skinColor = 2;
					} else {
						if (UnityEngine.Random.Range(1, 1001) < 500) {
							newPlayer.appearance.skinColor = 3;
						} else {
							newPlayer.appearance.skinColor = 4;
						}
					}
				}
				newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 3);
				if (newPlayer.appearance.skinColor == 1) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 2) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 4);
				}
				if (newPlayer.appearance.skinColor == 3) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
				if (newPlayer.appearance.skinColor == 4) {
					newPlayer.appearance.baseNum = UnityEngine.Random.Range (1, 5);
				}
			}
		}
		
		// Integer Range excludes its upper bound, so face is 1 or 2, lips 1 to 18, ears and eye
		// colour 1 to 3, and eyes, eyebrows and nose 1 to 6. The three vertical offsets are floats
		// from −1 to 1.
		newPlayer.appearance.face = UnityEngine.Random.Range (1, 3);
		newPlayer.appearance.lips = UnityEngine.Random.Range (1, 19);
		newPlayer.appearance.lipsPosVert = UnityEngine.Random.Range (-1f, 1f);
		newPlayer.appearance.ears = UnityEngine.Random.Range (1, 4);
		newPlayer.appearance.eyeColor = UnityEngine.Random.Range (1, 4);
		newPlayer.appearance.eyes = UnityEngine.Random.Range (1, 7);
		newPlayer.appearance.eyesPosVert = UnityEngine.Random.Range (-1f, 1f);
		newPlayer.appearance.eyebrows = UnityEngine.Random.Range (1, 7);
		newPlayer.appearance.nose = UnityEngine.Random.Range (1, 7);
		newPlayer.appearance.nosePosVert = UnityEngine.Random.Range (-1f, 1f);
		// About 10% of players (rolls 1 to 99) are drawn without hair.
		if (UnityEngine.Random.Range (1, 1001) < 100) {
			newPlayer.appearance.hasHair = 0;
		} else {
			newPlayer.appearance.hasHair = 1;
		}
		newPlayer.appearance.hairColor = UnityEngine.Random.Range (1, 5);
		// One roll picks hair colour by band, replacing the uniform draw on the line before. Rolls
		// 1 to 249 give 1 (about 25%), 250 to 699 give 2 (45%), 700 to 899 give 3 (20%), and 900
		// to 1000 give 4 (about 10%).
		int randomRange = UnityEngine.Random.Range (1, 1001);
		if (randomRange < 250) {
			newPlayer.appearance.hairColor = 1;
		}
		if (randomRange >= 250 && randomRange < 700) {
			newPlayer.appearance.hairColor = 2;
		}
		if (randomRange >= 700 && randomRange < 900) {
			newPlayer.appearance.hairColor = 3;
		}
		if (randomRange >= 900) {
			newPlayer.appearance.hairColor = 4;
		}
		newPlayer.appearance.hair = UnityEngine.Random.Range (1, 9);
		// Hairless players take a hair style from the narrower 1 to 4 range instead of 1 to 8.
		if (newPlayer.appearance.hasHair == 0) {
			newPlayer.appearance.hair = UnityEngine.Random.Range (1, 5);
		}
		newPlayer.appearance.wrinkles = 1;
		newPlayer.appearance.stubble = UnityEngine.Random.Range (1, 4);
		// Stubble is drawn from 1 to 3 and then cleared to 0 on about half of players (rolls 1 to
		// 499).
		if (UnityEngine.Random.Range (1, 1001) < 500) {
			newPlayer.appearance.stubble = 0;
		}
		newPlayer.appearance.beard = UnityEngine.Random.Range (1, 7);
		// A beard is drawn from 1 to 6 and then cleared on about 75% of players, so roughly one
		// player in four has a beard.
		if (UnityEngine.Random.Range (1, 1001) < 750) {
			newPlayer.appearance.beard = 0;
		}
		
		// Every current-season statistic starts at zero; PR and PRraw take float zeros and the
		// rest integer zeros.
		newPlayer.statsCurrSeason.P = 0;
		newPlayer.statsCurrSeason.MIN = 0;
		newPlayer.statsCurrSeason.CR = 0;
		newPlayer.statsCurrSeason.RM = 0;
		newPlayer.statsCurrSeason.DB = 0;
		newPlayer.statsCurrSeason.T = 0;
		newPlayer.statsCurrSeason.TM = 0;
		newPlayer.statsCurrSeason.TA = 0;
		newPlayer.statsCurrSeason.PO = 0;
		newPlayer.statsCurrSeason.PT = 0;
		newPlayer.statsCurrSeason.IT = 0;
		newPlayer.statsCurrSeason.FP = 0;
		newPlayer.statsCurrSeason.O = 0;
		newPlayer.statsCurrSeason.RJ = 0;
		newPlayer.statsCurrSeason.RJQ = 0;
		newPlayer.statsCurrSeason.TF = 0;
		newPlayer.statsCurrSeason.TC = 0;
		newPlayer.statsCurrSeason.PF = 0;
		newPlayer.statsCurrSeason.PC = 0;
		newPlayer.statsCurrSeason.HE = 0;
		newPlayer.statsCurrSeason.CS = 0;
		newPlayer.statsCurrSeason.CA = 0;
		newPlayer.statsCurrSeason.PS = 0;
		newPlayer.statsCurrSeason.PA = 0;
		newPlayer.statsCurrSeason.DG = 0;
		newPlayer.statsCurrSeason.TR = 0;
		newPlayer.statsCurrSeason.A = 0;
		newPlayer.statsCurrSeason.PTS = 0;
		newPlayer.statsCurrSeason.LJA = 0;
		newPlayer.statsCurrSeason.LJD = 0;
		newPlayer.statsCurrSeason.LTA = 0;
		newPlayer.statsCurrSeason.LTD = 0;
		newPlayer.statsCurrSeason.LCA = 0;
		newPlayer.statsCurrSeason.LCD = 0;
		newPlayer.statsCurrSeason.LHA = 0;
		newPlayer.statsCurrSeason.LHD = 0;
		newPlayer.statsCurrSeason.LTO = 0;
		newPlayer.statsCurrSeason.LT = 0;
		newPlayer.statsCurrSeason.NS = 0;
		newPlayer.statsCurrSeason.SPA = 0;
		newPlayer.statsCurrSeason.SPD = 0;
		newPlayer.statsCurrSeason.PR = 0f;
		newPlayer.statsCurrSeason.DGA = 0;
		newPlayer.statsCurrSeason.PRraw = 0f;
		// The all-seasons, international and single-game-high records are assigned from this
		// zeroed record, so they all start at zero too.
		newPlayer.statsAllSeasons = newPlayer.statsCurrSeason;
		newPlayer.statsInternational = newPlayer.statsCurrSeason;
		newPlayer.statsSingleGameHigh = newPlayer.statsCurrSeason;
		
		return newPlayer;
	}
}

/*
 * Turns a player's attributes into role ratings on a 0–99 scale, and adds squad, inbox and
 * facility helpers. Each rating method sums weighted attributes and divides by the same weights
 * applied to 99, which gives a weighted mean on the 99 scale. Height and weight are first rescaled
 * so that 210 and 120 map to 99. Role-specific multipliers then raise or lower the mean, and a
 * clamp at 99 sits before or after them depending on the method. The helpers find a player's squad
 * slot in the database, label a slot number, write an inbox row unless in a live game, and look up
 * fixed upgrade costs.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Rates a player for power attack. Speed and acceleration carry the heaviest weights, followed
	/// by weight, strength, fend and break-tackle. Speed or strength above 85 adds stacked bonus
	/// multipliers before the weighted mean is applied, so each bonus scales the rating itself, and
	/// the clamp afterwards keeps the result at or below 99.
	/// </summary>
	private float
		calcPowerAttackOVR(playerData thePlayer)
		{
			// Starts at 1 because it first collects the bonus factors and is only multiplied by
			// the weighted mean at the end.
			float a = 1;

			// Rescaling divisors: height and weight are multiplied by 99 and divided by these, so
			// 210 and 120 map to exactly 99. For example, a weight of 90 becomes 99 × 90 / 120 =
			// 74.25 before its weight factor applies.
			float p_Height = 210;
			float p_Weight = 120;

			// Top of the rating scale. Both the normalising denominator and the final clamp use
			// it, so changing it rescales every rating here.
			float ScaleMax = 99f;

			// Per-attribute weights: each multiplies its attribute in po1 and 99 in po2. A zero
			// drops that attribute entirely, and only the ratios between the non-zero weights
			// shape the result.
			float v_weightHeight = 0f;
			float v_weight = 1f;
			float v_height = 1f;
			float v_speed = 2.5f;
			float v_accel = 2f;
			float v_fitness = 0.1f;
			float v_agility = 0.75f;
			float v_strength = 1f;
			float v_injury = 0f;
			float v_awareness = 0.1f;
			float v_discipline = 0f;
			float v_tackling = 0f;
			float v_elusiveness = 0.25f;
			float v_fend = 1f;
			float v_breaktackle = 1f;
			float v_handling = 0.1f;
			float v_highball = 0f;
			float v_lo_jump = 0f;
			float v_lo_throw = 0f;
			float v_rucking = 0f;
			float v_scrum = 0f;
			float v_passing = 0f;
			float v_kicking = 0f;
			float v_goalkicking = 0f;
			float v_finesse = 0f;
			float v_offloads = 0.25f;
			float v_leadership = 0f;

			// Weighted sum of the player's attributes. Only height and weight are rescaled; every
			// other attribute is read as it stands, so the result is on the 99 scale only when
			// those attributes are.
			float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
					v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
					v_speed * thePlayer.attributes.speed +
					v_accel * thePlayer.attributes.acceleration +
					v_fitness * thePlayer.attributes.fitness +
					v_agility * thePlayer.attributes.agility +
					v_strength * thePlayer.attributes.strength +
					v_injury * thePlayer.attributes.injury +
					v_awareness * thePlayer.attributes.awareness +
					v_discipline * thePlayer.attributes.discipline +
					v_tackling * thePlayer.attributes.tackling +
					v_elusiveness * thePlayer.attributes.elusiveness +
					v_fend * thePlayer.attributes.fend +
					v_breaktackle * thePlayer.attributes.breaktackle +
					v_handling * thePlayer.attributes.handling +
					v_highball * thePlayer.attributes.highball +
					v_lo_jump * thePlayer.attributes.lineoutjumping +
					v_lo_throw * thePlayer.attributes.lineoutthrow +
					v_rucking * thePlayer.attributes.rucking +
					v_scrum * thePlayer.attributes.scrummaging +
					v_passing * thePlayer.attributes.passing +
					v_kicking * thePlayer.attributes.kicking +
					v_goalkicking * thePlayer.attributes.goalkicking +
					v_finesse * thePlayer.attributes.finesse +
					v_offloads * thePlayer.attributes.offloads +
					v_leadership * thePlayer.attributes.leadership;
		
		
			// The same weights applied to 99 in every slot, which equals the sum of the weights
			// times 99. ScaleMax × po1 / po2 therefore reduces to po1 divided by the sum of the
			// weights, a weighted mean. The weights must not all be zero, or this division gives
			// NaN or infinity.
			float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;

			// Bonuses stack because the checks are not else-chained. Speed 96 passes all three and
			// multiplies by 1.03 × 1.02 × 1.01 ≈ 1.061, while speed 88 gets only 1.01.
			if(thePlayer.attributes.speed > 95){a*=1.03f;}
			if(thePlayer.attributes.speed > 90){a*=1.02f;}
			if(thePlayer.attributes.speed > 85){a*=1.01f;}
			// Strength bonuses stack the same way on top of the speed ones. Speed 92 with strength
			// 88 gives 1.02 × 1.01 × 1.02 ≈ 1.051.
			if(thePlayer.attributes.strength > 95){a*=1.04f;}
			if(thePlayer.attributes.strength > 90){a*=1.03f;}
			if(thePlayer.attributes.strength > 85){a*=1.02f;}



			// Worked case with every attribute 80, weight 100 and no bonuses: po1 = 82.5 + 9.05 ×
			// 80 = 806.5 and po2 = 994.95, so a = 99 × 806.5 / 994.95 ≈ 80.25.
			a *= ScaleMax * po1 / po2;

			// The clamp is needed because the rescaled height or weight goes above 99 past 210 cm
			// or 120 kg, and the bonuses or any attribute above 99 do the same. Power attack
			// weights sum to 10.05, and speed plus acceleration carry 4.5 of that.
			if(a > ScaleMax){a = ScaleMax;}

			return a;
		}


	/// <summary>
	/// Rates tackling defence. Tackling weighs 2, speed and acceleration 1 each, and fitness,
	/// agility, awareness, strength and weight smaller amounts. No bonuses or penalties apply, so
	/// the result is just the weighted mean clamped to 99.
	/// </summary>
	private float	
		calcDefenseOVR(playerData thePlayer)
		{
		// This 1 is overwritten by the plain assignment further down, not multiplied as in the
		// power-attack method.
		float a = 1;
			
			float p_Height = 210;
			float p_Weight = 120;

			float ScaleMax = 99f;

			// The non-zero weights sum to 4.95, so po2 is 490.05 and the rating equals po1 / 4.95.
			float v_weightHeight = 0;
			float v_weight = 0.1f;
			float v_height = 1f;
			float v_speed = 1f;
			float v_accel = 1f;
			float v_fitness = 0.25f;
			float v_agility = 0.25f;
			float v_strength = 0.1f;
			float v_injury = 0f;
			float v_awareness = 0.25f;
			float v_discipline = 0f;
			float v_tackling = 2f;
			float v_elusiveness = 0f;
			float v_fend = 0f;
			float v_breaktackle = 0f;
			float v_handling = 0f;
			float v_highball = 0f;
			float v_lo_jump = 0f;
			float v_lo_throw = 0f;
			float v_rucking = 0f;
			float v_scrum = 0f;
			float v_passing = 0f;
			float v_kicking = 0f;
			float v_goalkicking = 0f;
			float v_finesse = 0f;
			float v_offloads = 0f;
			float v_leadership = 0f;

			// Same weighted sum as in the other rating methods; only the weights above differ.
			float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
					v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
					v_speed * thePlayer.attributes.speed +
					v_accel * thePlayer.attributes.acceleration +
					v_fitness * thePlayer.attributes.fitness +
					v_agility * thePlayer.attributes.agility +
					v_strength * thePlayer.attributes.strength +
					v_injury * thePlayer.attributes.injury +
					v_awareness * thePlayer.attributes.awareness +
					v_discipline * thePlayer.attributes.discipline +
					v_tackling * thePlayer.attributes.tackling +
					v_elusiveness * thePlayer.attributes.elusiveness +
					v_fend * thePlayer.attributes.fend +
					v_breaktackle * thePlayer.attributes.breaktackle +
					v_handling * thePlayer.attributes.handling +
					v_highball * thePlayer.attributes.highball +
					v_lo_jump * thePlayer.attributes.lineoutjumping +
					v_lo_throw * thePlayer.attributes.lineoutthrow +
					v_rucking * thePlayer.attributes.rucking +
					v_scrum * thePlayer.attributes.scrummaging +
					v_passing * thePlayer.attributes.passing +
					v_kicking * thePlayer.attributes.kicking +
					v_goalkicking * thePlayer.attributes.goalkicking +
					v_finesse * thePlayer.attributes.finesse +
					v_offloads * thePlayer.attributes.offloads +
					v_leadership * thePlayer.attributes.leadership;
		
		
			float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;


			// Example: tackling 90, weight 90 and every other weighted attribute 70 give po1 =
			// 7.425 + 140 + 52.5 + 7 + 180 = 386.925, so a ≈ 78.17.
			a = ScaleMax * po1 / po2;

			if(a > ScaleMax){a = ScaleMax;}

			return a;
		}

	/// <summary>
	/// Rates a playmaker mainly from speed, acceleration, handling, passing and kicking, with
	/// smaller agility, elusiveness and other terms. It then cuts the rating for any passing value
	/// below 95.
	/// </summary>
	private float calcPlaymakerOVR(playerData thePlayer)
	{
		float a = 1;

		float p_Height = 210;
		float p_Weight = 120;	
		
		float ScaleMax = 99f;
		
		// The non-zero weights sum to 6.25, so the weighted mean here is po1 / 6.25.
		float v_weightHeight = 0f;
		float v_weight = 0f;
		float v_height = 1f; 
		float v_speed = 1f;
		float v_accel = 1f;
		float v_fitness = 0.25f;
		float v_agility = 0.5f; 
		float v_strength = 0.1f; 
		float v_injury = 0f;
		float v_awareness = 0.25f; 
		float v_discipline = 0f;
		float v_tackling = 0.1f;
		float v_elusiveness = 0.5f; 
		float v_fend = 0f; 
		float v_breaktackle = 0.1f; 
		float v_handling = 0.75f; 
		float v_highball = 0f; 
		float v_lo_jump = 0f; 
		float v_lo_throw = 0f; 
		float v_rucking = 0f;
		float v_scrum = 0f;
		float v_passing = 0.75f; 
		float v_kicking = 0.75f;
		float v_goalkicking = 0f; 
		float v_finesse = 0.1f;
		float v_offloads = 0.1f;
		float v_leadership = 0f;
		
		float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
				v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
				v_speed * thePlayer.attributes.speed +
				v_accel * thePlayer.attributes.acceleration +
				v_fitness * thePlayer.attributes.fitness +
				v_agility * thePlayer.attributes.agility +
				v_strength * thePlayer.attributes.strength +
				v_injury * thePlayer.attributes.injury +
				v_awareness * thePlayer.attributes.awareness +
				v_discipline * thePlayer.attributes.discipline +
				v_tackling * thePlayer.attributes.tackling +
				v_elusiveness * thePlayer.attributes.elusiveness +
				v_fend * thePlayer.attributes.fend +
				v_breaktackle * thePlayer.attributes.breaktackle +
				v_handling * thePlayer.attributes.handling +
				v_highball * thePlayer.attributes.highball +
				v_lo_jump * thePlayer.attributes.lineoutjumping +
				v_lo_throw * thePlayer.attributes.lineoutthrow +
				v_rucking * thePlayer.attributes.rucking +
				v_scrum * thePlayer.attributes.scrummaging +
				v_passing * thePlayer.attributes.passing +
				v_kicking * thePlayer.attributes.kicking +
				v_goalkicking * thePlayer.attributes.goalkicking +
				v_finesse * thePlayer.attributes.finesse +
				v_offloads * thePlayer.attributes.offloads +
				v_leadership * thePlayer.attributes.leadership;


		float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;
		

		a = ScaleMax * po1 / po2;

		// The clamp runs before the passing penalties, so they act on a value of at most 99. A
		// passer at 94 therefore tops out at 99 × 0.99 = 98.01.
		if(a > ScaleMax){a = ScaleMax;}




		// Penalties stack as thresholds are crossed. Passing 88 gives 0.99 × 0.97 ≈ 0.960, and
		// passing 84 adds 0.95 for ≈ 0.912.
		if(thePlayer.attributes.passing < 95){a*= 0.99f;}
		if(thePlayer.attributes.passing < 90){a*= 0.97f;}
		if(thePlayer.attributes.passing < 85){a*= 0.95f;}
		// Below 80 the rating is also multiplied by _MIN_MARKET_VIEW_FACTOR, and below 75 by it a
		// second time.
		if(thePlayer.attributes.passing < 80){a*= _MIN_MARKET_VIEW_FACTOR;}
		if(thePlayer.attributes.passing < 75){a*= _MIN_MARKET_VIEW_FACTOR;}

		return a;
	}

	/// <summary>
	/// Rates a specialist kicker almost wholly from kicking and goal-kicking, with small awareness
	/// and finesse terms. Unlike the playmaker method, the kicking penalties are gathered into a
	/// before the weighted mean is applied, and the clamp comes last.
	/// </summary>
	private float calcSuperbootOVR(playerData thePlayer)
	{
		float a = 1;
		
		float p_Height = 210;
		float p_Weight = 120;	

		float ScaleMax = 99f;
		
		// Non-zero weights: awareness 0.2, kicking 2, goal-kicking 1.5 and finesse 0.1, summing to
		// 3.8.
		float v_weightHeight = 0;
		float v_weight = 0;
		float v_height = 0; 
		float v_speed = 0;
		float v_accel = 0;
		float v_fitness = 0;
		float v_agility = 0; 
		float v_strength = 0; 
		float v_injury = 0;
		float v_awareness = 0.2f; 
		float v_discipline = 0;
		float v_tackling = 0;
		float v_elusiveness = 0; 
		float v_fend = 0; 
		float v_breaktackle = 0; 
		float v_handling = 0; 
		float v_highball = 0; 
		float v_lo_jump = 0; 
		float v_lo_throw = 0; 
		float v_rucking = 0;
		float v_scrum = 0;
		float v_passing = 0; 
		float v_kicking = 2f;
		float v_goalkicking = 1.5f; 
		float v_finesse = 0.1f;
		float v_offloads = 0;
		float v_leadership = 0;
		
		float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
				v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
				v_speed * thePlayer.attributes.speed +
				v_accel * thePlayer.attributes.acceleration +
				v_fitness * thePlayer.attributes.fitness +
				v_agility * thePlayer.attributes.agility +
				v_strength * thePlayer.attributes.strength +
				v_injury * thePlayer.attributes.injury +
				v_awareness * thePlayer.attributes.awareness +
				v_discipline * thePlayer.attributes.discipline +
				v_tackling * thePlayer.attributes.tackling +
				v_elusiveness * thePlayer.attributes.elusiveness +
				v_fend * thePlayer.attributes.fend +
				v_breaktackle * thePlayer.attributes.breaktackle +
				v_handling * thePlayer.attributes.handling +
				v_highball * thePlayer.attributes.highball +
				v_lo_jump * thePlayer.attributes.lineoutjumping +
				v_lo_throw * thePlayer.attributes.lineoutthrow +
				v_rucking * thePlayer.attributes.rucking +
				v_scrum * thePlayer.attributes.scrummaging +
				v_passing * thePlayer.attributes.passing +
				v_kicking * thePlayer.attributes.kicking +
				v_goalkicking * thePlayer.attributes.goalkicking +
				v_finesse * thePlayer.attributes.finesse +
				v_offloads * thePlayer.attributes.offloads +
				v_leadership * thePlayer.attributes.leadership;


		float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;

		// a is still 1 here, so these checks build a penalty factor. Kicking 88 gives 0.99 × 0.95
		// = 0.9405, and kicking 82 adds another 0.95 for ≈ 0.893.
		if(thePlayer.attributes.kicking < 95){a*= 0.99f;}
		if(thePlayer.attributes.kicking < 90){a*= 0.95f;}
		if(thePlayer.attributes.kicking < 85){a*= 0.95f;}
		// Below 80 the factor also takes _MIN_MARKET_VIEW_FACTOR, but only once, unlike the two
		// steps in the playmaker method.
		if(thePlayer.attributes.kicking < 80){a*= _MIN_MARKET_VIEW_FACTOR;}




		// Example: kicking 92, goal-kicking 90, awareness 80 and finesse 70 give po1 = 16 + 184 +
		// 135 + 7 = 342. That is a mean of 342 / 3.8 = 90, and with the 0.99 penalty a = 89.1.
		a *= ScaleMax * po1 / po2;
		
		if(a > ScaleMax){a = ScaleMax;}
		
		return a;
	}

	/// <summary>
	/// Rates rucking. Rucking weighs 2, acceleration 1.5 and speed 1, with fitness, agility,
	/// awareness and weight adding small amounts, for a weight sum of 5.05. Strength carries no
	/// weight here, and no modifiers follow the clamp.
	/// </summary>
	private float calcRuckOVR(playerData thePlayer)
	{
		float a = 1;
		
		float p_Height = 210;
		float p_Weight = 120;	

		float ScaleMax = 99f;
		
		float v_weightHeight = 0;
		float v_weight = 0.1f;
		float v_height = 1f; 
		float v_speed = 1f;
		float v_accel = 1.5f;
		float v_fitness = 0.25f; 
		float v_agility = 0.1f; 
		float v_strength = 0f; 
		float v_injury = 0;
		float v_awareness = 0.1f; 
		float v_discipline = 0;
		float v_tackling = 0;
		float v_elusiveness = 0; 
		float v_fend = 0; 
		float v_breaktackle = 0; 
		float v_handling = 0; 
		float v_highball = 0; 
		float v_lo_jump = 0; 
		float v_lo_throw = 0; 
		float v_rucking = 2f;
		float v_scrum = 0;
		float v_passing = 0; 
		float v_kicking = 0;
		float v_goalkicking = 0; 
		float v_finesse = 0;
		float v_offloads = 0;
		float v_leadership = 0;
		
		float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
				v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
				v_speed * thePlayer.attributes.speed +
				v_accel * thePlayer.attributes.acceleration +
				v_fitness * thePlayer.attributes.fitness +
				v_agility * thePlayer.attributes.agility +
				v_strength * thePlayer.attributes.strength +
				v_injury * thePlayer.attributes.injury +
				v_awareness * thePlayer.attributes.awareness +
				v_discipline * thePlayer.attributes.discipline +
				v_tackling * thePlayer.attributes.tackling +
				v_elusiveness * thePlayer.attributes.elusiveness +
				v_fend * thePlayer.attributes.fend +
				v_breaktackle * thePlayer.attributes.breaktackle +
				v_handling * thePlayer.attributes.handling +
				v_highball * thePlayer.attributes.highball +
				v_lo_jump * thePlayer.attributes.lineoutjumping +
				v_lo_throw * thePlayer.attributes.lineoutthrow +
				v_rucking * thePlayer.attributes.rucking +
				v_scrum * thePlayer.attributes.scrummaging +
				v_passing * thePlayer.attributes.passing +
				v_kicking * thePlayer.attributes.kicking +
				v_goalkicking * thePlayer.attributes.goalkicking +
				v_finesse * thePlayer.attributes.finesse +
				v_offloads * thePlayer.attributes.offloads +
				v_leadership * thePlayer.attributes.leadership;

		
		
		float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;
		
		
		// Example: rucking 85, acceleration 80, speed 75, weight 110, and fitness, agility and
		// awareness 70 give po1 = 9.075 + 75 + 120 + 17.5 + 7 + 7 + 170 = 405.575, so a ≈ 80.31.
		a = ScaleMax * po1 / po2;
		
		if(a > ScaleMax){a = ScaleMax;}
		
		return a;
	}

	/// <summary>
	/// Rates scrummaging from rescaled weight, strength and the scrummaging attribute only, then
	/// shrinks the rating for taller players.
	/// </summary>
	private float calcScrumOVR(playerData thePlayer)
	{
		float a = 1;
		
		float p_Height = 210;
		float p_Weight = 120;	

		float ScaleMax = 99f;
		
		float v_weightHeight = 0;
		// Weight enters at 0.75 on the rescaled scale, so with strength 1 and scrum 1 the weights
		// sum to 2.75. A weight of 120 contributes the full 99 × 0.75.
		float v_weight = 0.75f;
		float v_height = 0; 
		float v_speed = 0;
		float v_accel = 0;
		float v_fitness = 0; 
		float v_agility = 0; 
		float v_strength = 1f; 
		float v_injury = 0;
		float v_awareness = 0; 
		float v_discipline = 0;
		float v_tackling = 0;
		float v_elusiveness = 0; 
		float v_fend = 0; 
		float v_breaktackle = 0; 
		float v_handling = 0; 
		float v_highball = 0; 
		float v_lo_jump = 0; 
		float v_lo_throw = 0; 
		float v_rucking = 0;
		float v_scrum = 1f;
		float v_passing = 0; 
		float v_kicking = 0;
		float v_goalkicking = 0; 
		float v_finesse = 0;
		float v_offloads = 0;
		float v_leadership = 0;
		
		float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
				v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
				v_speed * thePlayer.attributes.speed +
				v_accel * thePlayer.attributes.acceleration +
				v_fitness * thePlayer.attributes.fitness +
				v_agility * thePlayer.attributes.agility +
				v_strength * thePlayer.attributes.strength +
				v_injury * thePlayer.attributes.injury +
				v_awareness * thePlayer.attributes.awareness +
				v_discipline * thePlayer.attributes.discipline +
				v_tackling * thePlayer.attributes.tackling +
				v_elusiveness * thePlayer.attributes.elusiveness +
				v_fend * thePlayer.attributes.fend +
				v_breaktackle * thePlayer.attributes.breaktackle +
				v_handling * thePlayer.attributes.handling +
				v_highball * thePlayer.attributes.highball +
				v_lo_jump * thePlayer.attributes.lineoutjumping +
				v_lo_throw * thePlayer.attributes.lineoutthrow +
				v_rucking * thePlayer.attributes.rucking +
				v_scrum * thePlayer.attributes.scrummaging +
				v_passing * thePlayer.attributes.passing +
				v_kicking * thePlayer.attributes.kicking +
				v_goalkicking * thePlayer.attributes.goalkicking +
				v_finesse * thePlayer.attributes.finesse +
				v_offloads * thePlayer.attributes.offloads +
				v_leadership * thePlayer.attributes.leadership;


		float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;
		
		
		// Example: weight 120, strength 90 and scrummaging 90 give po1 = 74.25 + 90 + 90 = 254.25,
		// so a ≈ 92.45.
		a = ScaleMax * po1 / po2;
		
		if(a > ScaleMax){a = ScaleMax;}

		// Height penalties run after the clamp and stack. Height 192 crosses two thresholds for
		// 0.975² ≈ 0.951, turning 92.45 into about 87.89; above 200 all four apply for ≈ 0.858.
		// The tests are strict, so exactly 185 is not penalised.
		if(thePlayer.attributes.height > 185){a*= 0.975f;}
		if(thePlayer.attributes.height > 190){a*= 0.975f;}
		if(thePlayer.attributes.height > 195){a*= 0.95f;}
		if(thePlayer.attributes.height > 200){a*= 0.95f;}
		
		return a;
	}

	/// <summary>
	/// Rates lineout jumping as the plain mean of rescaled height and the lineoutjumping attribute,
	/// then applies steep stacked cuts for heights under 200.
	/// </summary>
	private float calcLineoutOVR(playerData thePlayer)
	{
		float a = 1;
		
		float p_Height = 210;
		float p_Weight = 120;	

			float ScaleMax = 99f;

			// Only this weight and v_lo_jump are non-zero, each 1, so po2 is 198 and a = (99 ×
			// height / 210 + lineoutjumping) / 2.
			float v_weightHeight = 1;
		float v_weight = 0;
		float v_height = 0; 
		float v_speed = 0;
		float v_accel = 0;
		float v_fitness = 0; 
		float v_agility = 0; 
		float v_strength = 0; 
		float v_injury = 0;
		float v_awareness = 0; 
		float v_discipline = 0;
		float v_tackling = 0;
		float v_elusiveness = 0; 
		float v_fend = 0; 
		float v_breaktackle = 0; 
		float v_handling = 0; 
		float v_highball = 0; 
		float v_lo_jump = 1; 
		float v_lo_throw = 0; 
		float v_rucking = 0;
		float v_scrum = 0;
		float v_passing = 0; 
		float v_kicking = 0;
		float v_goalkicking = 0; 
		float v_finesse = 0;
		float v_offloads = 0;
		float v_leadership = 0;
		
		float po1 = v_weightHeight * (ScaleMax * thePlayer.attributes.height / p_Height) +
				v_weight * (ScaleMax * thePlayer.attributes.weight / p_Weight) +
				v_speed * thePlayer.attributes.speed +
				v_accel * thePlayer.attributes.acceleration +
				v_fitness * thePlayer.attributes.fitness +
				v_agility * thePlayer.attributes.agility +
				v_strength * thePlayer.attributes.strength +
				v_injury * thePlayer.attributes.injury +
				v_awareness * thePlayer.attributes.awareness +
				v_discipline * thePlayer.attributes.discipline +
				v_tackling * thePlayer.attributes.tackling +
				v_elusiveness * thePlayer.attributes.elusiveness +
				v_fend * thePlayer.attributes.fend +
				v_breaktackle * thePlayer.attributes.breaktackle +
				v_handling * thePlayer.attributes.handling +
				v_highball * thePlayer.attributes.highball +
				v_lo_jump * thePlayer.attributes.lineoutjumping +
				v_lo_throw * thePlayer.attributes.lineoutthrow +
				v_rucking * thePlayer.attributes.rucking +
				v_scrum * thePlayer.attributes.scrummaging +
				v_passing * thePlayer.attributes.passing +
				v_kicking * thePlayer.attributes.kicking +
				v_goalkicking * thePlayer.attributes.goalkicking +
				v_finesse * thePlayer.attributes.finesse +
				v_offloads * thePlayer.attributes.offloads +
				v_leadership * thePlayer.attributes.leadership;
		
		
		float po2 = v_weightHeight * ScaleMax +
					v_weight * ScaleMax +
					v_speed * ScaleMax +
					v_accel * ScaleMax +
					v_fitness * ScaleMax +
					v_agility * ScaleMax +
					v_strength * ScaleMax +
					v_injury * ScaleMax +
					v_awareness * ScaleMax +
					v_discipline * ScaleMax +
					v_tackling * ScaleMax +
					v_elusiveness * ScaleMax +
					v_fend * ScaleMax +
					v_breaktackle * ScaleMax +
					v_handling * ScaleMax +
					v_highball * ScaleMax +
					v_lo_jump * ScaleMax +
					v_lo_throw * ScaleMax +
					v_rucking * ScaleMax +
					v_scrum * ScaleMax +
					v_passing * ScaleMax +
					v_kicking * ScaleMax +
					v_goalkicking * ScaleMax +
					v_finesse * ScaleMax +
					v_offloads * ScaleMax +
					v_leadership * ScaleMax;





		// Example: height 200 and jumping 90 give (94.29 + 90) / 2 ≈ 92.14. A height of 210 puts
		// exactly 99 into the height term.
		a = ScaleMax * po1 / po2;
		
		if(a > ScaleMax){a = ScaleMax;}





		// Cuts stack as each threshold is crossed. Height 196 is under 200 and 197 but not 195, so
		// 0.97 × 0.95 ≈ 0.922 applies; with jumping 90 that turns 91.2 into about 84.04. A height
		// of 200 or more gets no cut.
		if(thePlayer.attributes.height < 200){a*= 0.97f;}
		if(thePlayer.attributes.height < 197){a*= 0.95f;}
		if(thePlayer.attributes.height < 195){a*= 0.95f;}
		// From here each threshold multiplies by _MIN_MARKET_VIEW_FACTOR again, so a height under
		// 170 collects it six times on top of the first three cuts.
		if(thePlayer.attributes.height < 192){a*= _MIN_MARKET_VIEW_FACTOR;}
		if(thePlayer.attributes.height < 190){a*= _MIN_MARKET_VIEW_FACTOR;}
		if(thePlayer.attributes.height < 185){a*= _MIN_MARKET_VIEW_FACTOR;}
		if(thePlayer.attributes.height < 180){a*= _MIN_MARKET_VIEW_FACTOR;}
		if(thePlayer.attributes.height < 175){a*= _MIN_MARKET_VIEW_FACTOR;}
		if(thePlayer.attributes.height < 170){a*= _MIN_MARKET_VIEW_FACTOR;}

		return a;
	}

	//helper methods

	private int getSquadPosInt(int teamid, int playerid){
		
		// Stays 0 when the team row or its squad-selection row is missing, or when the player sits
		// in none of the scanned slots.
		int result = 0;
		
		string queryline;
		
		// First reads which squad number the team has selected; only the first returned row is
		// used.
		queryline = "SELECT selected_squad_num FROM teams WHERE teamid = " + teamid.ToString() + ";";
		
		ArrayList queryresult = new ArrayList();
		queryresult = ui.db.BasicQueryReturnArrayList(queryline);
		ArrayList thisrow = new ArrayList();
		
		int squadnum = 1;
		
		// With no row for the team, the squad lookup is skipped and 0 is returned.
		if(queryresult.Count > 0){
			thisrow = (ArrayList)queryresult[0];
			squadnum = Convert.ToInt32(thisrow[0].ToString());
			
			dataTable incomingSqdTable = new dataTable();
			
			// Column order matters here. Index 0 is the captain, indices 1–15 are the starting
			// positions and 16–22 the seven reserves. Each index therefore equals the slot number
			// that intToFieldPosString labels.
			queryline = "SELECT captainID, prop1ID, hookerID, prop3ID, lock4ID, lock5ID, loose6ID, loose7ID, loose8ID, halfbackID, flayhalfID, wing11ID, insidecenterID, outsidecenterID, wing14ID, fullbackID, res1ID, res2ID, res3ID, res4ID, res5ID, res6ID, res7ID FROM squadselection WHERE teamid = " + teamid.ToString() + " AND squadnum = " + squadnum.ToString() + "; ";
			
			queryresult = new System.Collections.ArrayList();
			queryresult = ui.db.BasicQueryReturnArrayList(queryline);
			
			// Only the first row for this team and squad number is read; without one the result
			// stays 0.
			if(queryresult.Count > 0){
				incomingSqdTable.numrows = 1;
				incomingSqdTable.selectedRow = 0;
				incomingSqdTable.dataRow = new tableRow[incomingSqdTable.numrows];
			
				thisrow = (ArrayList)queryresult[0];
				
				// The array is sized one past _AI_RECRUTMENT_AGE_THRESH, so that constant is
				// itself a valid index, matching the upper bound of the loop below.
				incomingSqdTable.dataRow[0].intdata = new int[_AI_RECRUTMENT_AGE_THRESH + 1];
				
				// Each cell's text is parsed with Convert.ToInt32, so a cell whose text is not an
				// integer throws here instead of being skipped.
				incomingSqdTable.dataRow[0].intdata[0] = Convert.ToInt32(thisrow[0].ToString());//cp
				incomingSqdTable.dataRow[0].intdata[1] = Convert.ToInt32(thisrow[1].ToString());//pl
				incomingSqdTable.dataRow[0].intdata[2] = Convert.ToInt32(thisrow[2].ToString());//hk
				incomingSqdTable.dataRow[0].intdata[3] = Convert.ToInt32(thisrow[3].ToString());//pr
				incomingSqdTable.dataRow[0].intdata[4] = Convert.ToInt32(thisrow[4].ToString());//l1
				incomingSqdTable.dataRow[0].intdata[5] = Convert.ToInt32(thisrow[5].ToString());//l2
				incomingSqdTable.dataRow[0].intdata[6] = Convert.ToInt32(thisrow[6].ToString());//f1
				incomingSqdTable.dataRow[0].intdata[7] = Convert.ToInt32(thisrow[7].ToString());//f2
				incomingSqdTable.dataRow[0].intdata[8] = Convert.ToInt32(thisrow[8].ToString());//f3
				incomingSqdTable.dataRow[0].intdata[9] = Convert.ToInt32(thisrow[9].ToString());//9
				incomingSqdTable.dataRow[0].intdata[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE] = Convert.ToInt32(thisrow[_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE].ToString());//10
				incomingSqdTable.dataRow[0].intdata[11] = Convert.ToInt32(thisrow[11].ToString());//11
				incomingSqdTable.dataRow[0].intdata[12] = Convert.ToInt32(thisrow[12].ToString());//12
				incomingSqdTable.dataRow[0].intdata[13] = Convert.ToInt32(thisrow[13].ToString());//13
				incomingSqdTable.dataRow[0].intdata[14] = Convert.ToInt32(thisrow[14].ToString());//14
				incomingSqdTable.dataRow[0].intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] = Convert.ToInt32(thisrow[_NEW_FRAN_DEFAULT_HALF_LENGTH].ToString());//15
				incomingSqdTable.dataRow[0].intdata[16] = Convert.ToInt32(thisrow[16].ToString());//r1
				incomingSqdTable.dataRow[0].intdata[17] = Convert.ToInt32(thisrow[17].ToString());//r2
				incomingSqdTable.dataRow[0].intdata[18] = Convert.ToInt32(thisrow[18].ToString());//r3
				incomingSqdTable.dataRow[0].intdata[19] = Convert.ToInt32(thisrow[19].ToString());//r4
				incomingSqdTable.dataRow[0].intdata[20] = Convert.ToInt32(thisrow[20].ToString());//r5
				incomingSqdTable.dataRow[0].intdata[21] = Convert.ToInt32(thisrow[21].ToString());//r6
				incomingSqdTable.dataRow[0].intdata[_AI_RECRUTMENT_AGE_THRESH] = Convert.ToInt32(thisrow[_AI_RECRUTMENT_AGE_THRESH].ToString());//r7
				
				
				// Starting at 1 means the captain column is never matched, so a captain is
				// reported by the slot they play in. There is no break, so if the same id sits in
				// two slots the higher index wins.
				for(int i = 1; i <= _AI_RECRUTMENT_AGE_THRESH; i++){
					if(playerid == incomingSqdTable.dataRow[0].intdata[i]){
						result = i;
					}
				}
			}
		}
		
		return result;
	}

	/// <summary>
	/// Maps a slot number, in the same numbering getSquadPosInt returns, to a localised label such
	/// as "10. Flyhalf" or "18. Reserve (Lock)". 0 and out-of-range numbers keep the localised
	/// "None".
	/// </summary>
	private string intToFieldPosString(int posint){
		
		string theresult = getLocalisedString("None");
		
		// The range check against _AI_RECRUTMENT_AGE_THRESH bounds the switch. Numbers inside that
		// range that no case lists fall to default and keep "None".
		if(posint >= 1 && posint <= _AI_RECRUTMENT_AGE_THRESH){
			switch(posint){
			case 1:
				// Slots 1 and 3 share the Prop label, and 11 and 14 share Wing, so only the number
				// prefix tells them apart.
				theresult = "1. " + getLocalisedString("Prop");
				break;
			case 2:
				theresult = "2. " + getLocalisedString("Hooker");
				break;
			case 3:
				theresult = "3. " + getLocalisedString("Prop");
				break;
			case 4:
				theresult = "4. " + getLocalisedString("Lock");
				break;
			case 5:
				theresult = "5. " + getLocalisedString("Lock");
				break;
			case 6:
				theresult = "6. " + getLocalisedString("Flanker");
				break;
			case 7:
				theresult = "7. " + getLocalisedString("Flanker");
				break;
			case 8:
				theresult = "8. " + getLocalisedString("No 8");
				break;
			case 9:
				theresult = "9. " + getLocalisedString("Halfback");
				break;
			case 10:
				theresult = "10. " + getLocalisedString("Flyhalf");
				break;
			case 11:
				theresult = "11. " + getLocalisedString("Wing");
				break;
			case 12:
				theresult = "12. " + getLocalisedString("Inside Centre");
				break;
			case 13:
				theresult = "13. " + getLocalisedString("Outside Centre");
				break;
			case 14:
				theresult = "14. " + getLocalisedString("Wing");
				break;
			case 15:
				theresult = "15. " + getLocalisedString("Fullback");
				break;
			case 16:
				// Reserve slots 16–22 combine the localised Reserve word with the role they cover,
				// in parentheses.
				theresult = "16. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Prop") + ")";
				break;
			case 17:
				theresult = "17. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Hooker") + ")";
				break;
			case 18:
				theresult = "18. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Lock") + ")";
				break;
			case 19:
				theresult = "19. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Loose Fwd") + ")";
				break;
			case 20:
				theresult = "20. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Half") + ")";
				break;
			case 21:
				theresult = "21. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Centre") + ")";
				break;
			case 22:
				theresult = "22. " + getLocalisedString("Reserve") + " (" + getLocalisedString("Outside back") + ")";
				break;
			default:
				break;
			}
		}
		
		return theresult;
	}

	/// <summary>
	/// Adds an unread inbox message stamped with the user league's current season and round. In a
	/// live game it returns without writing anything.
	/// </summary>
	private void insertInboxMessage(string subject, string body){
		if(!ui.isLiveGame){
			
			string[] cols;
			// cols and values are parallel arrays: values[i] is the SQL text written into cols[i],
			// so the two must change together.
			cols = new string[6];

			cols[0] = "inboxmsgid";
			cols[1] = "unread";
			cols[2] = "subject";
			cols[3] = "body";
			cols[4] = "seasonnum";
			cols[5] = "roundnum";
			
			string[] values;
			values = new string[6];
	
			// Season and round are looked up on every call from ui.userLeagueID, so the message
			// reflects the league's state at the moment of insertion.
			int seasonnum = getCurrentSeasonOfLeague(ui.userLeagueID);
			int roundnum = getCurrentRoundOfLeague(ui.userLeagueID);
			
			values[0] = ("NULL");//client generated number
			// New messages start unread.
			values[1] = ("1");
			// Subject and body become SQL string literals. A null becomes empty text, and each
			// single quote is doubled, so "it's" is written as 'it''s'.
			values[2] = ("'" + (subject ?? "").Replace("'", "''") + "'");
			values[3] = ("'" + (body ?? "").Replace("'", "''") + "'");
			values[4] = (seasonnum.ToString());
			values[5] = (roundnum.ToString());
			
			// Numbers are passed unquoted and text already carries its quotes, so every value
			// reaches InsertIntoSpecific as a ready SQL literal.
			ui.db.InsertIntoSpecific("inboxmessages", cols, values);
		}
	}

	/// <summary>
	/// Looks up a fixed upgrade cost by facility name and level. The name must exactly match one of
	/// nine case-sensitive strings and the level must be 1–5; otherwise the result is 0.
	/// </summary>
	private float facilityGetUpgradeCost(int facilitylevel, string facilityname){
		
		float theCost = 0;
		
		
		
		// The name blocks are not else-chained, but the names are distinct, so at most one block
		// sets the cost. For example, Stadium at level 3 gives 2,000,000.
		if(facilityname == "Stadium"){
			if(facilitylevel == 1){theCost = 500000f;}
			if(facilitylevel == 2){theCost = 1000000f;}
			if(facilitylevel == 3){theCost = 2000000f;}
			if(facilitylevel == 4){theCost = 4000000f;}
			if(facilitylevel == 5){theCost = 8000000f;}
		}
		
		if(facilityname == "Members"){
			if(facilitylevel == 1){theCost = 50000f;}
			if(facilitylevel == 2){theCost = 100000f;}
			if(facilitylevel == 3){theCost = 200000f;}
			if(facilitylevel == 4){theCost = 500000f;}
			if(facilitylevel == 5){theCost = 1000000f;}
		}
		
		if(facilityname == "Training"){
			// Training stays flat at 25,000 for levels 1–3 and 50,000 for levels 4–5. Scouting and
			// Academy below use identical tables.
			if(facilitylevel == 1){theCost = 25000f;}
			if(facilitylevel == 2){theCost = 25000f;}
			if(facilitylevel == 3){theCost = 25000f;}
			if(facilitylevel == 4){theCost = 50000f;}
			if(facilitylevel == 5){theCost = 50000f;}
		}
		
		if(facilityname == "Gym"){
			if(facilitylevel == 1){theCost = 50000f;}
			if(facilitylevel == 2){theCost = 50000f;}
			if(facilitylevel == 3){theCost = 100000f;}
			if(facilitylevel == 4){theCost = 200000f;}
			if(facilitylevel == 5){theCost = 500000f;}
		}
		
		if(facilityname == "Scouting"){
			if(facilitylevel == 1){theCost = 20000f;}
			if(facilitylevel == 2){theCost = 20000f;}
			if(facilitylevel == 3){theCost = 25000f;}
			if(facilitylevel == 4){theCost = 30000f;}
			if(facilitylevel == 5){theCost = 35000f;}
		}
		
		if(facilityname == "Academy"){
			if(facilitylevel == 1){theCost = 20000f;}
			if(facilitylevel == 2){theCost = 20000f;}
			if(facilitylevel == 3){theCost = 25000f;}
			if(facilitylevel == 4){theCost = 30000f;}
			if(facilitylevel == 5){theCost = 35000f;}
		}
		
		if(facilityname == "Medical"){
			if(facilitylevel == 1){theCost = 20000f;}
			if(facilitylevel == 2){theCost = 50000f;}
			if(facilitylevel == 3){theCost = 100000f;}
			if(facilitylevel == 4){theCost = 500000f;}
			if(facilitylevel == 5){theCost = 1000000f;}
		}
		
		if(facilityname == "Marketing"){
			if(facilitylevel == 1){theCost = 20000f;}
			if(facilitylevel == 2){theCost = 30000f;}
			if(facilitylevel == 3){theCost = 50000f;}
			if(facilitylevel == 4){theCost = 75000f;}
			if(facilitylevel == 5){theCost = 100000f;}
		}
		
		if(facilityname == "Nutrition"){
			if(facilitylevel == 1){theCost = 30000f;}
			if(facilitylevel == 2){theCost = 30000f;}
			if(facilitylevel == 3){theCost = 50000f;}
			if(facilitylevel == 4){theCost = 100000f;}
			if(facilitylevel == 5){theCost = 200000f;}
		}
		
		
		
		// 0 is returned for an unknown name and for any level outside 1–5, including 0 itself.
		return theCost;
	}

}

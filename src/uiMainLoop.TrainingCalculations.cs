/*
 * Advances each player's body weight, skills and physical attributes by a number of elapsed weeks,
 * and charges and reports optional focus training. carryOutTraining walks the squad in array
 * order. For each player it first moves weight at a nutrition-dependent rate within a band around
 * the starting weight, then derives weight-based multipliers, then applies at most one physical
 * and one skill drill through trainValue, whose gains shrink as an attribute moves away from its
 * starting value. Focus training adds a linear gain through focusTrainValue and is paid at 5000
 * per player out of a running copy of the team balance, so players earlier in the array are funded
 * first. Trained values are capped at 99, and reaching the cap or running out of focus funds
 * produces inbox messages for the user's team.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public partial class uiMainLoop : MonoBehaviour {


	// FUNCTIONS FOR TRAINING
	private float focusTrainValue(float currValue, float ratePerWeek, float weeksElapsed, float maxValue)
	{
		// Plain linear gain with no taper: the new value is rate times weeks added to the current
		// value. For example, a current value of 70, a rate of 0.75 and 2 weeks give 71.5.
		float newValue = currValue + (ratePerWeek * weeksElapsed) ;

		// Only an upper cap is applied. A negative rate or negative weeks can lower the value
		// without any floor.
		newValue = Mathf.Min(newValue, maxValue) ;

		return newValue ;
	}


	/// <summary>
	/// Linear weight change, clamped into [minValue, maxValue]. The caller passes a band of the
	/// starting weight plus or minus _ABS_WEIGHT_TRAIN_EFFECT_RANGE, so repeated calls can never
	/// push weight outside that band.
	/// </summary>
	private float trainWeight(float currValue, float rateKgPerWeek, float weeksElapsed, float minValue, float maxValue)
	{
		// The sign of rateKgPerWeek sets the direction. The caller passes a negative rate for
		// weight loss and a positive rate for weight gain.
		float newValue = currValue + (rateKgPerWeek * weeksElapsed) ;

		// cap training effect
		newValue = Mathf.Min(newValue, maxValue) ; // must be less than max
		// Max is applied after Min, so if the two limits ever crossed, minValue would win.
		newValue = Mathf.Max(newValue, minValue) ; // must be greater than min

		return newValue ;
	}


	/// <summary>
	/// Integrates dv/dt = k / |v - initValue| in small Euler steps, so the speed of gain falls as
	/// the value moves away from where it started. In continuous form the squared distance from the
	/// start grows by 2k per week. With k = 1.5, a start of 50, a current value of 60 and 1 week,
	/// the distance becomes sqrt(100 + 3), which is about 10.15, so the value ends near 60.15. The
	/// rate is applied with the same positive sign whether the value sits above or below its start.
	/// </summary>
	private float trainValue(float currValue, float k, float initValue, float weeksElapsed, float maxValue)
	{
		// this function determines the new value (i.e. skill or physical value) based on the set weightings and the rate value k, which represents some form of training effectiveness term.

		float newValue = currValue ;
		float diffK ;
		float diffValue ;
		int numiter ;
		int idx ;

		if (weeksElapsed>0.0f)
		{
			// The step count grows by 15 per week, plus _ABS_WEIGHT_TRAIN_EFFECT_RANGE, the same
			// constant that sets the weight band. Convert.ToInt32 rounds to the nearest integer
			// rather than truncating. More steps keep the early, steep part of the curve from
			// overshooting.
			numiter = Convert.ToInt32(15.0f*weeksElapsed+_ABS_WEIGHT_TRAIN_EFFECT_RANGE); // just do more iterations to prevent taper rate due to finite time steps.
			// Spreads the elapsed weeks evenly over the iterations, so the total simulated time
			// always equals weeksElapsed, whatever numiter comes to.
			float timeStep = weeksElapsed / numiter ;

			for (idx=0;idx<numiter;idx++)
			{
				// protect against divide by zero
				diffValue = Mathf.Abs(newValue - initValue) ;
				// The 0.1 floor stops a value sitting exactly at its start from dividing by zero.
				// It also caps the per-week rate at 10k. For example, with k = 1.5 and a step of
				// 0.05 weeks, the first step from the start adds 0.75.
				if (diffValue <= 0.1f) { diffValue = 0.1f; } ;

				// our rate of change will be asymptotically related to where we currently are versus where we started...
				diffK = 0.0f ;
				// The distance is re-read on every iteration, so each step slows the next one.
				// This is what makes the gain taper rather than stay linear.
				diffK = k / diffValue ; // linear taper
				newValue += (diffK*timeStep) ;
			}
		}

		// ensure max cap on training effect
		newValue = Mathf.Min(newValue, maxValue) ;

		// When weeksElapsed is zero or negative, the loop is skipped and only the 99-style cap
		// from maxValue can change the value. There is no lower bound.
		return newValue ;
	}



	/// <summary>
	/// Trains every player in availplayers in place; the ref parameter means the caller's table
	/// sees the changes. The order per player is: weight, then the weight factors, then the regular
	/// drill, then focus training, then the cap message. Later steps read values the earlier ones
	/// just wrote. teamBalance is only read into a local running total. Focus fees reduce that
	/// copy, and they reach the books only through insertFinancialTransaction when
	/// sendEmailandFinancialTrans is set.
	/// </summary>
	private void carryOutTraining(ref playerTable availplayers, float weeksElapsed, int trainingFacilityLevel, int gymFacilityLevel, int nutritionFacilityLevel, float teamBalance, int teamID, bool isUserTeam, bool sendEmailandFinancialTrans, bool trainInjuredPlayers)
	{
		// now get the base skill and physical training factors
		// higher training skill = faster training of skills and attributes
		float skillTrainFactor=0.5f+0.1f*(float)trainingFacilityLevel ;
		// The facility factors scale linearly at 0.1 per level from a base of 0.5. Level 3 gives
		// 0.8, and level 5 gives 1.0.
		float skillTrainRate ;
		float physTrainFactor ;

		// get gym level for gym factor
		float gymFactor=0.5f+0.1f*(float)gymFacilityLevel ;


		// Collects one "first last" line per player whose focus session could not be paid for. An
		// empty string at the end means every requested session was funded.
		string missedFocusTrainingString = string.Empty ;


		bool maxTrainingHit ;

		// now check through players to train up skills and physical attributes
		float weightTrainEffectPerWeek ;
		float remainingTeamBalance ;

		// Running balance shared across the loop. Each funded focus session lowers it, so the
		// affordability check for later players sees what earlier players already spent.
		remainingTeamBalance = teamBalance ;

		// League, round and season are looked up once per call. They are used only to tag the
		// focus-training financial transactions.
		int leagueID = getTeamLeagueID(teamID);
		int round = getCurrentRoundOfLeague(leagueID);
		int season = getCurrentSeasonOfLeague(leagueID);


		// Players are handled strictly in array order. This order decides who gets focus training
		// when funds run short.
		for (int idx=0;idx<availplayers.numPlayers;idx++)
		{
			// Reset for every player, so the cap message below reflects only this player's
			// training in this call.
			maxTrainingHit = false ;

			// only train injured personnel if required (usually this is the non-user teams)
			bool isPlayerTrainable = true ;
			// When trainInjuredPlayers is false, any player with a positive injurytype skips
			// weight, drill and focus training. That player is also never charged or listed as
			// missed.
			if ( !trainInjuredPlayers && (availplayers.players[idx].injurytype>0) ) {
				isPlayerTrainable = false ;
			}


			// WEIGHT TRAINING INFLUENCE

			// get gym weight loss rate - nutrition makes a difference!
			float weightTrainAmountPerWeek = 0.25f ; // kg per week
			// Nutrition levels 1 to 5 map to 0.25, 0.5, 1.0, 1.5 and 2.0 kg per week. Any other
			// level keeps the 0.25 default.
			if (nutritionFacilityLevel==1) { weightTrainAmountPerWeek = 0.25f; }
			if (nutritionFacilityLevel==2) { weightTrainAmountPerWeek = 0.50f; }
			if (nutritionFacilityLevel==3) { weightTrainAmountPerWeek = 1.00f; }
			if (nutritionFacilityLevel==4) { weightTrainAmountPerWeek = 1.50f; }
			if (nutritionFacilityLevel==5) { weightTrainAmountPerWeek = 2.00f; }
			// Setting 1 loses weight and setting 2 gains it, at the same kg-per-week rate. Any
			// other setting leaves weight untouched.
			if (isPlayerTrainable)
			{
				if (availplayers.players[idx].weighttrainingsetting == 1)
				{
					// weight loss per week
					availplayers.players[idx].attributes.weight = trainWeight(availplayers.players[idx].attributes.weight, -weightTrainAmountPerWeek, weeksElapsed, availplayers.players[idx].attributesInit.weight-_ABS_WEIGHT_TRAIN_EFFECT_RANGE, availplayers.players[idx].attributesInit.weight+_ABS_WEIGHT_TRAIN_EFFECT_RANGE) ;
				}
				if (availplayers.players[idx].weighttrainingsetting == 2)
				{
					// weight gain per week
					availplayers.players[idx].attributes.weight = trainWeight(availplayers.players[idx].attributes.weight, weightTrainAmountPerWeek, weeksElapsed, availplayers.players[idx].attributesInit.weight-_ABS_WEIGHT_TRAIN_EFFECT_RANGE, availplayers.players[idx].attributesInit.weight+_ABS_WEIGHT_TRAIN_EFFECT_RANGE) ;
				}
			}


			// get weight influence factors
			float physTrainWeightFactor = 1.0f ;
			float skillTrainWeightFactor = 1.0f ;
			// The factors are computed after this call's weight change, so drills use the updated
			// weight. Separate factors are taken for the physical and skill settings, because the
			// helper is given the setting as well as the initial and current weights.
			physTrainWeightFactor = getWeightBasedTrainingFactor(availplayers.players[idx].attributesInit.weight, availplayers.players[idx].attributes.weight, availplayers.players[idx].physicaltrainingsetting) ;
			skillTrainWeightFactor = getWeightBasedTrainingFactor(availplayers.players[idx].attributesInit.weight, availplayers.players[idx].attributes.weight, availplayers.players[idx].skilltrainingsetting) ;


			// SKILL / ATTRIBUTE TRAINING

			// RESET PROFILE SUMMARY
			availplayers.players[idx].physicalpreviousgainSetting = availplayers.players[idx].physicaltrainingsetting;
			// The gain fields are cleared for every player, including those skipped as
			// untrainable. After each call they show only this call's gain, labelled with the
			// setting that produced it.
			availplayers.players[idx].physicalpreviousgain = 0.0f ;
			availplayers.players[idx].skillpreviousgainSetting = availplayers.players[idx].skilltrainingsetting;
			availplayers.players[idx].skillpreviousgain = 0.0f ;

			// A single int holds the physical setting and another holds the skill setting, so each
			// of the if blocks below matches at most one setting. One physical and one skill
			// attribute can train per call. Physical codes are 1, 2, 5, 7, 11 and 23; skill codes
			// are the rest.
			if (isPlayerTrainable)
			{
				// timers
				if (availplayers.players[idx].physicaltrainingsetting==1)
				{
					// Physical drills use a base of 3 times the player's own physical fraction,
					// the gym factor and the weight factor. For example, a fraction of 1, gym
					// level 2 (0.7) and a weight factor of 1 give k = 2.1.
					physTrainFactor = 3.0f * availplayers.players[idx].uniqueTrainingFracPhysAtt * gymFactor * physTrainWeightFactor ;
					// Every drill block follows the same pattern. It stores the value before
					// training, trains it, then overwrites the field with after minus before, so
					// the field holds the gain for this call.
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.speed ;
					availplayers.players[idx].attributes.speed = trainValue(availplayers.players[idx].attributes.speed, physTrainFactor, availplayers.players[idx].attributesInit.speed, weeksElapsed, 99f) ;
					// The >= 99 test after trainValue's cap of 99 also fires when the attribute
					// was already at 99 before training. The message below therefore repeats on
					// every call while a maxed attribute stays selected.
					if (availplayers.players[idx].attributes.speed>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.speed - availplayers.players[idx].physicalpreviousgain;
				}
				if (availplayers.players[idx].physicaltrainingsetting==2)
				{
					physTrainFactor = 3.0f * availplayers.players[idx].uniqueTrainingFracPhysAtt * gymFactor * physTrainWeightFactor ;
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.acceleration ;
					availplayers.players[idx].attributes.acceleration = trainValue(availplayers.players[idx].attributes.acceleration, physTrainFactor, availplayers.players[idx].attributesInit.acceleration, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.acceleration>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.acceleration - availplayers.players[idx].physicalpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==3)
				{
					// Skill drills use a base of 5 instead of the physical 3, with the
					// training-facility factor in place of the gym factor. For example, a fraction
					// of 1, facility level 3 (0.8) and a weight factor of 1 give k = 4.0.
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.awareness ;
					availplayers.players[idx].attributes.awareness = trainValue(availplayers.players[idx].attributes.awareness, skillTrainRate, availplayers.players[idx].attributesInit.awareness, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.awareness>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.awareness - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==4)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.discipline ;
					availplayers.players[idx].attributes.discipline = trainValue(availplayers.players[idx].attributes.discipline, skillTrainRate, availplayers.players[idx].attributesInit.discipline, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.discipline>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.discipline - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].physicaltrainingsetting==5)
				{
					physTrainFactor = 3.0f * availplayers.players[idx].uniqueTrainingFracPhysAtt * gymFactor * physTrainWeightFactor ;
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.fitness ;
					// Fitness first takes the usual tapering drill gain.
					availplayers.players[idx].attributes.fitness = trainValue(availplayers.players[idx].attributes.fitness, physTrainFactor, availplayers.players[idx].attributesInit.fitness, weeksElapsed, 99f) ;

					// fitness also trains up on its own...
					float physTrainFactorOwn = 5.0f ;
					// Fitness then gets an extra linear gain of 5 times weeks times the gym
					// factor, so it rises even when the tapered gain is tiny. Gym level 2 over 1
					// week adds 3.5.
					availplayers.players[idx].attributes.fitness = availplayers.players[idx].attributes.fitness + (physTrainFactorOwn * weeksElapsed * gymFactor);
					// This second cap is needed because the extra linear gain is added after
					// trainValue has already capped the value.
					if (availplayers.players[idx].attributes.fitness>=99.0f) { availplayers.players[idx].attributes.fitness = 99.0f ; }

					// The recorded gain below covers both the tapered and the linear parts, since
					// before-value was saved ahead of the first step.
					if (availplayers.players[idx].attributes.fitness>=99f) { maxTrainingHit = true ; }

					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.fitness - availplayers.players[idx].physicalpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==6)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.tackling ;
					availplayers.players[idx].attributes.tackling = trainValue(availplayers.players[idx].attributes.tackling, skillTrainRate, availplayers.players[idx].attributesInit.tackling, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.tackling>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.tackling - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].physicaltrainingsetting==7)
				{
					physTrainFactor = 3.0f * availplayers.players[idx].uniqueTrainingFracPhysAtt * gymFactor * physTrainWeightFactor ;
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.agility ;
					availplayers.players[idx].attributes.agility = trainValue(availplayers.players[idx].attributes.agility, physTrainFactor, availplayers.players[idx].attributesInit.agility, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.agility>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.agility - availplayers.players[idx].physicalpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==8)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.elusiveness ;
					availplayers.players[idx].attributes.elusiveness = trainValue(availplayers.players[idx].attributes.elusiveness, skillTrainRate, availplayers.players[idx].attributesInit.elusiveness, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.elusiveness>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.elusiveness - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==9)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.fend ;
					availplayers.players[idx].attributes.fend = trainValue(availplayers.players[idx].attributes.fend, skillTrainRate, availplayers.players[idx].attributesInit.fend, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.fend>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.fend - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==10)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.breaktackle ;
					availplayers.players[idx].attributes.breaktackle = trainValue(availplayers.players[idx].attributes.breaktackle, skillTrainRate, availplayers.players[idx].attributesInit.breaktackle, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.breaktackle>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.breaktackle - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].physicaltrainingsetting==11)
				{
					physTrainFactor = 3.0f * availplayers.players[idx].uniqueTrainingFracPhysAtt * gymFactor * physTrainWeightFactor ;
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.strength ;
					availplayers.players[idx].attributes.strength = trainValue(availplayers.players[idx].attributes.strength, physTrainFactor, availplayers.players[idx].attributesInit.strength, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.strength>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.strength - availplayers.players[idx].physicalpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==12)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.handling ;
					availplayers.players[idx].attributes.handling = trainValue(availplayers.players[idx].attributes.handling, skillTrainRate, availplayers.players[idx].attributesInit.handling, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.handling>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.handling - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==13)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.highball ;
					availplayers.players[idx].attributes.highball = trainValue(availplayers.players[idx].attributes.highball, skillTrainRate, availplayers.players[idx].attributesInit.highball, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.highball>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.highball - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==14)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.lineoutjumping ;
					availplayers.players[idx].attributes.lineoutjumping = trainValue(availplayers.players[idx].attributes.lineoutjumping, skillTrainRate, availplayers.players[idx].attributesInit.lineoutjumping, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.lineoutjumping>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.lineoutjumping - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==15)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.lineoutthrow ;
					availplayers.players[idx].attributes.lineoutthrow = trainValue(availplayers.players[idx].attributes.lineoutthrow, skillTrainRate, availplayers.players[idx].attributesInit.lineoutthrow, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.lineoutthrow>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.lineoutthrow - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==16)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.rucking ;
					availplayers.players[idx].attributes.rucking = trainValue(availplayers.players[idx].attributes.rucking, skillTrainRate, availplayers.players[idx].attributesInit.rucking, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.rucking>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.rucking - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==17)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.scrummaging ;
					availplayers.players[idx].attributes.scrummaging = trainValue(availplayers.players[idx].attributes.scrummaging, skillTrainRate, availplayers.players[idx].attributesInit.scrummaging, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.scrummaging>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.scrummaging - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==18)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.form ;
					availplayers.players[idx].attributes.form = trainValue(availplayers.players[idx].attributes.form, skillTrainRate, availplayers.players[idx].attributesInit.form, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.form>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.form - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==19)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.passing ;
					availplayers.players[idx].attributes.passing = trainValue(availplayers.players[idx].attributes.passing, skillTrainRate, availplayers.players[idx].attributesInit.passing, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.passing>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.passing - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==20)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.kicking ;
					availplayers.players[idx].attributes.kicking = trainValue(availplayers.players[idx].attributes.kicking, skillTrainRate, availplayers.players[idx].attributesInit.kicking, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.kicking>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.kicking - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==21)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.goalkicking ;
					availplayers.players[idx].attributes.goalkicking = trainValue(availplayers.players[idx].attributes.goalkicking, skillTrainRate, availplayers.players[idx].attributesInit.goalkicking, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.goalkicking>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.goalkicking - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==22)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.finesse ;
					availplayers.players[idx].attributes.finesse = trainValue(availplayers.players[idx].attributes.finesse, skillTrainRate, availplayers.players[idx].attributesInit.finesse, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.finesse>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.finesse - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].physicaltrainingsetting==23)
				{
					physTrainFactor = 3.0f * availplayers.players[idx].uniqueTrainingFracPhysAtt * gymFactor * physTrainWeightFactor ;
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.injury ;
					availplayers.players[idx].attributes.injury = trainValue(availplayers.players[idx].attributes.injury, physTrainFactor, availplayers.players[idx].attributesInit.injury, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.injury>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].physicalpreviousgain = availplayers.players[idx].attributes.injury - availplayers.players[idx].physicalpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==24)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.offloads ;
					availplayers.players[idx].attributes.offloads = trainValue(availplayers.players[idx].attributes.offloads, skillTrainRate, availplayers.players[idx].attributesInit.offloads, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.offloads>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.offloads - availplayers.players[idx].skillpreviousgain;
				}
				if (availplayers.players[idx].skilltrainingsetting==26)
				{
					skillTrainRate = 5.0f * availplayers.players[idx].uniqueTrainingFracSkills * skillTrainFactor * skillTrainWeightFactor ;
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.leadership ;
					availplayers.players[idx].attributes.leadership = trainValue(availplayers.players[idx].attributes.leadership, skillTrainRate, availplayers.players[idx].attributesInit.leadership, weeksElapsed, 99f) ;
					if (availplayers.players[idx].attributes.leadership>=99f) { maxTrainingHit = true ; }
					availplayers.players[idx].skillpreviousgain = availplayers.players[idx].attributes.leadership - availplayers.players[idx].skillpreviousgain;
				}


				// ***
				// NOW FOCUS TRAINING
				if (availplayers.players[idx].focustrainingsetting!=0)
				{
					// check we have the finance for this!
					if (remainingTeamBalance > 5000f) // for now focus training is set at $5000 p week!
					{
						// The fee is flat per player per call, whatever weeksElapsed is, and it is
						// taken before the setting is matched to an attribute. The strict > 5000
						// test means a balance of exactly 5000 cannot pay. Starting at 12000, two
						// sessions are paid (leaving 7000, then 2000) and the third player is
						// listed as missed.
						remainingTeamBalance -= 5000f;
						if (sendEmailandFinancialTrans)
						{
							// The ledger entry is written only when sendEmailandFinancialTrans is
							// set, yet the local balance is reduced either way. A run without the
							// flag still rations focus sessions as if they had been paid.
							insertFinancialTransaction(teamID, season, round, "Focus training", "Focus Training", -5000f);
						}

						// update!
						if (availplayers.players[idx].focustrainingsetting==3)
						{
							// The focus gain is linear at 0.75 times the player's skill fraction
							// per week, with no taper. A fraction of 1 over 2 weeks adds 1.5,
							// capped at 99. Focus codes mirror the skill-drill codes.
							availplayers.players[idx].attributes.awareness = focusTrainValue(availplayers.players[idx].attributes.awareness, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.awareness>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==4)
						{
							availplayers.players[idx].attributes.discipline = focusTrainValue(availplayers.players[idx].attributes.discipline, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.discipline>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==6)
						{
							availplayers.players[idx].attributes.tackling = focusTrainValue(availplayers.players[idx].attributes.tackling, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.tackling>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==8)
						{
							availplayers.players[idx].attributes.elusiveness = focusTrainValue(availplayers.players[idx].attributes.elusiveness, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.elusiveness>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==9)
						{
							availplayers.players[idx].attributes.fend = focusTrainValue(availplayers.players[idx].attributes.fend, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.fend>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==10)
						{
							availplayers.players[idx].attributes.breaktackle = focusTrainValue(availplayers.players[idx].attributes.breaktackle, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.breaktackle>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==12)
						{
							availplayers.players[idx].attributes.handling = focusTrainValue(availplayers.players[idx].attributes.handling, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.handling>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==13)
						{
							availplayers.players[idx].attributes.highball = focusTrainValue(availplayers.players[idx].attributes.highball, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.highball>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==14)
						{
							availplayers.players[idx].attributes.lineoutjumping = focusTrainValue(availplayers.players[idx].attributes.lineoutjumping, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.lineoutjumping>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==15)
						{
							availplayers.players[idx].attributes.lineoutthrow = focusTrainValue(availplayers.players[idx].attributes.lineoutthrow, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.lineoutthrow>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==16)
						{
							availplayers.players[idx].attributes.rucking = focusTrainValue(availplayers.players[idx].attributes.rucking, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.rucking>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==17)
						{
							availplayers.players[idx].attributes.scrummaging = focusTrainValue(availplayers.players[idx].attributes.scrummaging, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.scrummaging>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==18)
						{
							availplayers.players[idx].attributes.form = focusTrainValue(availplayers.players[idx].attributes.form, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.form>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==19)
						{
							availplayers.players[idx].attributes.passing = focusTrainValue(availplayers.players[idx].attributes.passing, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.passing>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==20)
						{
							availplayers.players[idx].attributes.kicking = focusTrainValue(availplayers.players[idx].attributes.kicking, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.kicking>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==21)
						{
							availplayers.players[idx].attributes.goalkicking = focusTrainValue(availplayers.players[idx].attributes.goalkicking, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.goalkicking>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==22)
						{
							availplayers.players[idx].attributes.finesse = focusTrainValue(availplayers.players[idx].attributes.finesse, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.finesse>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==24)
						{
							availplayers.players[idx].attributes.offloads = focusTrainValue(availplayers.players[idx].attributes.offloads, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.offloads>=99f) { maxTrainingHit = true ; }
						}
						if (availplayers.players[idx].focustrainingsetting==26)
						{
							availplayers.players[idx].attributes.leadership = focusTrainValue(availplayers.players[idx].attributes.leadership, 0.75f*availplayers.players[idx].uniqueTrainingFracSkills, weeksElapsed, 99f) ;
							if (availplayers.players[idx].attributes.leadership>=99f) { maxTrainingHit = true ; }
						}
					}
					else
					{
						// Only trainable players with a non-zero focus setting reach this line.
						// Each missed name ends with a newline, so the list can be dropped
						// straight into the message body.
						missedFocusTrainingString += availplayers.players[idx].firstname + " " + availplayers.players[idx].lastname + "\n" ;
					}
				}
			}


			// INBOX MESSAGE
			if (maxTrainingHit && isUserTeam)
			{
				// Sent once per player per call for the user's team whenever any trained value
				// reached 99. Unlike the missed-focus message, it is not gated by
				// sendEmailandFinancialTrans.
				string emailSubject = "Training maximum reached" ;
				string emailBody = "Hi Coach,\n\nThe following player has hit the maximum in some of the skills or attributes he is training,\n\n" + availplayers.players[idx].firstname + " " + availplayers.players[idx].lastname + "\n\nThis is great news, but it is time to get him training something else.\n\nRegards,\n\nThe Board";

				insertInboxMessage(emailSubject, emailBody);
			}
		}


		// INBOX MESSAGE - MISSED FOCUSED TRAINING
		if (isUserTeam)
		{
			// The missed-focus message is sent once per call, after all players, listing everyone
			// who missed out. It needs the user's team, at least one missed name, and
			// sendEmailandFinancialTrans.
			if (missedFocusTrainingString!=string.Empty)
			{
				string emailSubject = "Focus training cancelled" ;
				// missedFocusTrainingString already ends in a newline, so the two extra newlines
				// leave a blank gap before the sign-off.
				string emailBody = "Hi Coach,\n\nThere were insufficient funds to pay for all focus training. As a result, sessions for the following players were cancelled,\n\n" + missedFocusTrainingString + "\n\nRegards,\n\nThe Board";

				if (sendEmailandFinancialTrans)
				{
					insertInboxMessage(emailSubject, emailBody);
				}
			}
		}
	}
}

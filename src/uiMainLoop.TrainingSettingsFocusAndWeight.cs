/*
 * Works out how a player's weight change scales training, refreshes each player's overall and role
 * ratings and market value, chooses which players get focus training within the team's budget, and
 * picks a weight-training mode for each player. The methods share no fields beyond the playerTable
 * passed by ref, whose player entries they overwrite in place. setWeightTraining probes
 * getWeightBasedTrainingFactor with weights one full effect range above and below the starting
 * weight. setFocusTraining ranks players by the ovr that setPlayerOVRsAndEMV last stored.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Returns 1 plus a signed effect, so the result stays between 0.5 and 1.5. Exactly 1 comes
	/// back when the weight has moved by 3 or less, or when the setting is outside 1 to 26.
	/// </summary>
	private float getWeightBasedTrainingFactor(float weightInit,float weightCurrent, int trainingSettingInt)
	{
		//by default, all positions are neutral with the response factor of 1.0
		float retVal = 1f;
		
		//if they have significantly more or less than their starting weight, we need to look at what their training settings are set to and modulate total training output
		float weight_effect = 0f;
		// Only the size of the change is tested here; which way it went is decided per setting
		// below.
		float weightDiff = Mathf.Abs(weightCurrent - weightInit);
		if(weightDiff > 3f) //if the weight difference is greater than this, we activate the modifier (around 6.6 lbs)
		{
			float signedWeightDiff = weightCurrent - weightInit;
			float weightDiffAbs = Mathf.Abs(signedWeightDiff);
			float weightEffectScaling = _ABS_WEIGHT_TRAIN_EFFECT_RANGE; //used to set the percentage of weight over/under/equal which will have a 0.2 benefit / 
			// The effect grows in proportion to the change and is capped at the full range. For
			// example, with a range of 10, a 5-unit loss gives a scaling of 0.5, so setting 5
			// yields 1 + 0.5*0.5 = 1.25.
			float weight_scaling = weightDiffAbs / weightEffectScaling;
			if(weight_scaling > 1.0f)
			{
				weight_scaling = 1.0f;
			}
			//warning - this data has to be in sync with trainingSetting arrays
			if(trainingSettingInt == 1) //STRENGTH
			{
				// Settings 1, 2, 5, 7, 8, 13 and 22 favour a lighter player. Settings 6, 9, 10,
				// 11, 16, 17, 23 and 24 favour a heavier one. The remaining settings give zero
				// either way.
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.2f;
				}
				else
				{
					weight_effect = -0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 2) //CARDIO
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.2f;
				}
				else
				{
					weight_effect = -0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 3) //RECOVERY
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 4) //RECOVERY MAX
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 5) //WEIGHT
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.5f;
				}
				else
				{
					weight_effect = -0.5f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 6) //SPEED
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 7) //AGILITY
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.2f;
				}
				else
				{
					weight_effect = -0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 8) //FLEX
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.2f;
				}
				else
				{
					weight_effect = -0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 9) //WEAVING
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 10) //BALANCE
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 11) //FOOD CONTACT
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 12) //DODGING
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 13) //KICKING
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.2f;
				}
				else
				{
					weight_effect = -0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 14) //BREAKAWAY
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 15) //STRIDE
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 16) //RAW POWER
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 17) //DECEL
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 18) //REACTION
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 19) //REC MAX
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = -0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 20) //HANDS
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = -0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 21) //STRENGTH MAX
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = -0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 22) //TACKLING
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0.2f;
				}
				else
				{
					weight_effect = -0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 23) //BREAK TACKLE
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.5f;
				}
				else
				{
					weight_effect = 0.5f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 24) //TOE ACCURACY
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = -0.2f;
				}
				else
				{
					weight_effect = 0.2f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 25) //PASS ACCURACY
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
			if(trainingSettingInt == 26) //LONG KCIK
			{
				if(signedWeightDiff < 0f)
				{
					weight_effect = 0f;
				}
				else
				{
					weight_effect = 0f;
				}
				weight_effect = weight_effect * weight_scaling;
			}
		}
		//now apply the weight_effect as a modifier on the default 1.0 value
		retVal = retVal + weight_effect;
		return(retVal);
	}
	
	/// <summary>
	/// For every player, the overall rating is stored before the market value is computed, because
	/// the EMV call takes that fresh ovr along with speed, current age and age plus one.
	/// </summary>
	void setPlayerOVRsAndEMV(ref playerTable availplayers)
	{
		for(int i=0;i<availplayers.numPlayers;i++)
		{
			availplayers.players[i].ovr = calcPlayerOVR(ref availplayers.players[i]);
			availplayers.players[i].emv = calcPlayerEMV(availplayers.players[i].ovr, 		
				                                            availplayers.players[i].attributes.speed, 
				                                            availplayers.players[i].attributes.age, 
				                                            availplayers.players[i].attributes.age + 1);
			// Each role rating is computed from the whole player entry after ovr has been updated.
			availplayers.players[i].spaceAttackOVR = calcSpaceAttackOVR(availplayers.players[i]);
			availplayers.players[i].powerAttackOVR = calcPowerAttackOVR(availplayers.players[i]);
			availplayers.players[i].defenseOVR = calcDefenseOVR(availplayers.players[i]);
			availplayers.players[i].playmakerOVR = calcPlaymakerOVR(availplayers.players[i]);
			availplayers.players[i].superbootOVR = calcSuperbootOVR(availplayers.players[i]);
			availplayers.players[i].ruckOVR = calcRuckOVR(availplayers.players[i]);
			availplayers.players[i].scrumOVR = calcScrumOVR(availplayers.players[i]);
			availplayers.players[i].lineoutOVR = calcLineoutOVR(availplayers.players[i]);
		}
	}

	/// <summary>
	/// Moves maxFocusTrainers up or down at random against budget thresholds of 5000 per trainer,
	/// then hands focus training to the highest-ranked players. Both maxFocusTrainers and every
	/// player's focustrainingsetting are written back.
	/// </summary>
	void setFocusTraining(ref playerTable availplayers, float teamBalance, ref float focustrainBalanceThresh, ref int maxFocusTrainers, float savingsTarget)
	{
		//adjust the team balance thresh depending on if we can afford it
		if(teamBalance < savingsTarget + 5000f * (float)maxFocusTrainers)
		{
			// Range(1,1001) returns 1 to 1000, so this drop happens with a 749 in 1000 chance. For
			// example, with a savings target of 20000 and 3 trainers, a balance under 35000 may
			// cut the count to 2, but never below 1.
			if(Random.Range(1,1001) < 750)
			{
				maxFocusTrainers = maxFocusTrainers - 1;
			if(maxFocusTrainers < 1)
			{
				maxFocusTrainers = 1;	
			}
			}
		}
		else
		{
			// The count can grow only when the balance also covers one more trainer. With a target
			// of 20000 and 3 trainers, the balance must exceed 40000, and then there is a 499 in
			// 1000 chance.
			if(teamBalance > (savingsTarget + 5000f * ((float)maxFocusTrainers+1f)))
			{
				if(Random.Range(1,1001) < 500)
				{
					maxFocusTrainers = maxFocusTrainers + 1;
					if(maxFocusTrainers > availplayers.numPlayers)
					{
						maxFocusTrainers = availplayers.numPlayers;	
					}
				}
			}
		
		}
		
		// This second adjustment runs on every call, so the count can move by two in a single
		// call. Its lower test uses focustrainBalanceThresh and may bring the count down to 0,
		// while its raise test uses savingsTarget.
		if(teamBalance < (focustrainBalanceThresh + 5000f * (float)maxFocusTrainers))
		{
			if(Random.Range(1,1001) < 500)
			{
				maxFocusTrainers = maxFocusTrainers - 1;
				if(maxFocusTrainers < 0)
				{
					maxFocusTrainers = 0;	
				}
			}
		}
		else
		{
			if(teamBalance > (savingsTarget + 5000f * ((float)maxFocusTrainers+1f)))
			{
				if(Random.Range(1,1001) < 500)
				{
					maxFocusTrainers = maxFocusTrainers + 1;
					if(maxFocusTrainers > availplayers.numPlayers)
					{
						maxFocusTrainers = availplayers.numPlayers;	
					}
				}
			}
		}
		
		// Caps the count at the number of players, since each selection round below picks at most
		// one new player.
		if(maxFocusTrainers > availplayers.numPlayers)
		{
			maxFocusTrainers = availplayers.numPlayers;	
		}

		//reset
		for(int i=0;i<availplayers.numPlayers;i++)
		{
			// Clearing every player first makes zero mean "not yet chosen" for the selection loop.
			availplayers.players[i].focustrainingsetting = 0;
		}
		
		//set
		if((teamBalance > focustrainBalanceThresh) && (maxFocusTrainers > 0))
		{
			// Greedy selection: each round takes the unchosen player with the highest score. A
			// player whose skilltrainingsetting is 0 stays at 0 after being chosen, so that player
			// remains a candidate in later rounds.
			for(int ui = 0; ui < maxFocusTrainers; ui++)
			{
				//find most valuable player
				float mostValuableOVR = -100000f;
				int bestPlayerInd = -1;
				for(int i=0;i<availplayers.numPlayers;i++)
				{
					if(availplayers.players[i].focustrainingsetting == 0)
					{
						// The unique-skill fraction weighs ten times as much per unit as ovr. For
						// example, ovr 70 with 2.0 scores 9, which beats ovr 80 with 0.5, which
						// scores 8.5.
						float ovrTemp = 0.1f * availplayers.players[i].ovr + 1f * availplayers.players[i].uniqueTrainingFracSkills; //PARAM
						if(ovrTemp > mostValuableOVR)
						{
							mostValuableOVR = ovrTemp;
							bestPlayerInd = i;
						}
					}
				}
				// The value -1 remains only when no player is still at zero.
				if(bestPlayerInd != -1)
				{
					availplayers.players[bestPlayerInd].focustrainingsetting = availplayers.players[bestPlayerInd].skilltrainingsetting; //note this corrolation with 26 character trainingsetting array
				}
			}
		}
	}

	/// <summary>
	/// Classifies each player by how their physical and skill settings respond to a full-range
	/// weight gain and to a full-range weight loss.
	/// </summary>
	void setWeightTraining(ref playerTable availplayers)
	{
		for(int i=0;i<availplayers.numPlayers;i++)
		{
			// Both of these probe a gain of exactly the effect range. If that range is 3 or less,
			// the threshold in getWeightBasedTrainingFactor is never passed, every factor is 1,
			// and every player ends up with setting 2.
			float weightTrainLbFac = getWeightBasedTrainingFactor(availplayers.players[i].attributesInit.weight, 
			                                                      availplayers.players[i].attributesInit.weight + _ABS_WEIGHT_TRAIN_EFFECT_RANGE, 
			                                                      availplayers.players[i].physicaltrainingsetting);
			
			float weightTrainLbSklFac = getWeightBasedTrainingFactor(availplayers.players[i].attributesInit.weight, 
			                                                         availplayers.players[i].attributesInit.weight + _ABS_WEIGHT_TRAIN_EFFECT_RANGE, 
			                                                         availplayers.players[i].skilltrainingsetting);
			
			// These two probe a loss of the same size, so the scaling is 1 whenever the range is
			// above 3.
			float weightTrainHbPhyFac =   getWeightBasedTrainingFactor(availplayers.players[i].attributesInit.weight, 
			                                                           availplayers.players[i].attributesInit.weight - _ABS_WEIGHT_TRAIN_EFFECT_RANGE, 
			                                                           availplayers.players[i].physicaltrainingsetting);
			
			float weightTrainHbSklFac = getWeightBasedTrainingFactor(availplayers.players[i].attributesInit.weight, 
			                                                         availplayers.players[i].attributesInit.weight - _ABS_WEIGHT_TRAIN_EFFECT_RANGE, 
			                                                         availplayers.players[i].skilltrainingsetting);
			availplayers.players[i].weighttrainingsetting = 0; //0 = NONE
			// Mode 2 applies when neither setting is penalised by a gain. It cannot clash with
			// mode 1, which needs at least one gain factor below 1.
			if((weightTrainLbFac >= 1f) && (weightTrainLbSklFac >= 1f))
			{
				//2 = HBLB
				availplayers.players[i].weighttrainingsetting = 2;
			}
			// Mode 1 needs a loss to help at least one setting, hurt neither, and a gain to hurt
			// at least one. For example, physical 5 with skill 3 gives loss factors of 1.5 and 1
			// and gain factors of 0.5 and 1, so the result is 1. Physical 1 with skill 6 fails
			// both tests and stays 0.
			if((weightTrainHbPhyFac > 1f) || (weightTrainHbSklFac > 1f))
			{
				//if they have both factors equal or greater than 1
				if((weightTrainHbPhyFac >= 1f) && (weightTrainHbSklFac >= 1f))
				{
					//if they have one factor less than 1
					if((weightTrainLbFac < 1f) || (weightTrainLbSklFac < 1f))
					{
						//1 = HBMW
						availplayers.players[i].weighttrainingsetting = 1;
					}
				}
			}
		}
	}
}

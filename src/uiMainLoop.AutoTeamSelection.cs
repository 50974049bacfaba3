/*
 * Builds a rugby line-up and rates it with weighted attribute sums. selectTeam fills the depth
 * chart one pick at a time, each time taking the remaining eligible player with the highest
 * position fitness. calcPlayerPosFitness gives that fitness as a dot product of the player's
 * attributes with a per-position weight set, and InitSelectionWeights stores those weight sets on
 * ui. calcTeamOVR reuses the same weights to score a chosen team against an idealised benchmark
 * player and turns the ratio into a 1–99 rating, with separate formulas for scrum and lineout.
 * selectCaptainID picks the player with the best blend of leadership and age.
 */
using UnityEngine;
using System.IO; //for the stream writer


public partial class uiMainLoop : MonoBehaviour {

	/// <summary>
	/// Rates the players in selectedTeam slot by slot against a benchmark player who fills the same
	/// slots, and returns 100 times the ratio of the two sums, clamped to 1–99. The options value
	/// picks which slots count and, for 4 and 5, switches to dedicated scrum and lineout formulas.
	/// Slot numbers in the tests below are the 1-based (i+1).
	/// </summary>
	private float calcTeamOVR(playerTable selectedTeam, int options) 
	{	
		// Returned unchanged when no slot is scored, for example when options is outside 1–5 and
		// the benchmark sum stays 0.
		float teamOVR = 50f; //default	
		attributes curAttributes, standardPlayer;	
		float sumOVR, sumStandardOVR; 			
		// Benchmark player with 99 in every rating. Height and weight are reset per slot inside
		// the loop, so the values set here matter only as the starting state.
		standardPlayer.age=18; 
		standardPlayer.height=180.0f; 
		standardPlayer.weight=90.0f; 
		standardPlayer.speed=99f; 
		standardPlayer.acceleration=99f; 
		standardPlayer.awareness=99f; 
		standardPlayer.discipline=99f; 
		standardPlayer.fitness=99f; 
		standardPlayer.tackling=99f; 
		standardPlayer.agility=99f; 
		standardPlayer.elusiveness=99f; 
		standardPlayer.fend=99f; 
		standardPlayer.breaktackle=99f; 
		standardPlayer.strength=99f; 
		standardPlayer.handling=99f; 
		standardPlayer.highball=99f; 
		standardPlayer.lineoutjumping=99f; 
		standardPlayer.lineoutthrow=99f; 
		standardPlayer.rucking=99f; 
		standardPlayer.scrummaging=99f; 
		standardPlayer.form=99f; 
		standardPlayer.passing=99f; 
		standardPlayer.kicking=99f; 
		standardPlayer.goalkicking=99f; 
		standardPlayer.finesse=99f; 
		standardPlayer.injury=99f; 
		standardPlayer.offloads=99f; 
		standardPlayer.bodyfat=15f; 
		standardPlayer.leadership=99f;
		sumOVR=0; 
		sumStandardOVR=0;
		for (int i=0; i<selectedTeam.numPlayers; i++)
		{
			bool checkPos=false;
			// Options 1 and 3 use _NEW_FRAN_DEFAULT_HALF_LENGTH as the upper slot number, 2 and 4
			// both cover slots 1–8, and 5 covers only slots 2, 4 and 5. Each option value matches
			// at most one of these tests.
			if (options==1 && (i+1)<=_NEW_FRAN_DEFAULT_HALF_LENGTH) checkPos=true; //only XV
			if (options==2 && (i+1)<=8) checkPos=true; //only 1st 8
			if (options==3 && (i+1)>=9 && (i+1)<=_NEW_FRAN_DEFAULT_HALF_LENGTH) checkPos=true; //only back 7
			if (options==4 && (i+1)<=8) checkPos=true; //scrum only
			if (options==5 && ((i+1)==2||(i+1)==4||(i+1)==5)) checkPos=true; //lineout only
			if (checkPos)
			{
				float thisPosFitScore=0.0f; 
				float thisPosStandardFitScore=0.0f;			
				// The fullback weights are the fallback for any slot number the chain below does
				// not match.
				curAttributes=ui.fullbackSelWeights; //default selection weights
				if ((i+1)==1)
				{
					curAttributes=ui.propSelWeights; 
				}
				else if ((i+1)==2)
				{
					curAttributes=ui.hookerSelWeights; 
				}
				else if ((i+1)==3)
				{
					curAttributes=ui.propSelWeights; 
				}
				else if ((i+1)==4)
				{
					curAttributes=ui.lockSelWeights; 
				}
				else if ((i+1)==5)
				{
					curAttributes=ui.lockSelWeights;  
				}
				else if ((i+1)==6)
				{
					curAttributes=ui.flankerSelWeights; 			
				}
				else if ((i+1)==7)
				{
					curAttributes=ui.flankerSelWeights; 
				}
				else if ((i+1)==8)
				{
					curAttributes=ui.flankerSelWeights;
				}
				else if ((i+1)==9)
				{
					curAttributes=ui.halfbackSelWeights; 					
				}
				else if ((i+1)==10)
				{
					curAttributes=ui.flyhalfSelWeights; 					
				}
				else if ((i+1)==11)
				{
					curAttributes=ui.wingSelWeights; 					
				}
				else if ((i+1)==12)
				{
					curAttributes=ui.insideCenterSelWeights; 					
				}
				else if ((i+1)==13)
				{
					curAttributes=ui.outsideCenterSelWeights; 					
				}
				else if ((i+1)==14)
				{
					curAttributes=ui.wingSelWeights; 					
				}
				else if ((i+1)==_NEW_FRAN_DEFAULT_HALF_LENGTH)
				{
					curAttributes=ui.fullbackSelWeights; 					
				}
				// An empty slot (ID 0) keeps a score of 0 while its benchmark score is still added
				// below, so each unfilled counted slot pulls the rating down.
				if (selectedTeam.players[i].ID!=0) thisPosFitScore = calcPlayerPosFitness(curAttributes, selectedTeam.players[i].attributes);	//record aggregate 'position fitness' for thsi depth chart slot
				// standardPlayer is reused across iterations, so its height and weight must be
				// reset on every pass before the slot-specific overrides. Slots 4 and 5 get a 200
				// benchmark height.
				standardPlayer.height=180.0f; 
				if ((i+1)==4)
				{
					standardPlayer.height=200.0f;
				}
				if ((i+1)==5)
				{
					standardPlayer.height=200.0f;
				}
				standardPlayer.weight=90.0f; 
				// These tests use the 0-based i rather than (i+1). The second test overrides the
				// first, giving a weight of 110 for i 0–3, 100 for i 4–8 and 90 for the rest.
				if (i<=8)
				{
					standardPlayer.weight=100.0f;
				}
				if (i<=3)
				{
					standardPlayer.weight=110.0f;
				}
				// The benchmark speed is 99, so none of the speed penalties in
				// calcPlayerPosFitness apply to this score.
				thisPosStandardFitScore = calcPlayerPosFitness (curAttributes, standardPlayer); //record aggregate 'position fitness' for this depth chart slot, as if it is filled by the standard top rated player				
				// For scrum and lineout ratings the generic scores above are thrown away and
				// replaced by the formulas below. A slot that none of those formulas covers
				// contributes 0 to both sums.
				if (options==4||options==5)
				{
					thisPosFitScore=0.0f;
					thisPosStandardFitScore=0.0f;
					if (options==4)
					{
						if ((i+1)<=3)
						{
							if (selectedTeam.players[i].ID!=0)
							{
								// Front-row formula. For example, height 185, weight 115,
								// scrummaging 80 and strength 85 give -18.5 + 230 + 320 + 340 =
								// 871.5, with no penalty because the weight is at least 100 and
								// the height is at most 190.
								thisPosFitScore=-0.1f*selectedTeam.players[i].attributes.height+2f*selectedTeam.players[i].attributes.weight+4f*selectedTeam.players[i].attributes.scrummaging+4f*selectedTeam.players[i].attributes.strength; 
								// These penalties multiply together, so a player weighing 97 gets
								// 0.99 × 0.95 = 0.9405 of the score, and one taller than 195
								// likewise gets 0.9405.
								if (selectedTeam.players[i].attributes.weight<100f) thisPosFitScore=0.99f*thisPosFitScore; 
								if (selectedTeam.players[i].attributes.weight<98f) thisPosFitScore=0.95f*thisPosFitScore;
								if (selectedTeam.players[i].attributes.height>190f) thisPosFitScore=0.99f*thisPosFitScore;
								if (selectedTeam.players[i].attributes.height>195f) thisPosFitScore=0.95f*thisPosFitScore;
							}
							// The benchmark score is computed even for an empty slot. For i 0–2 it
							// uses weight 110: -18 + 220 + 396 + 396 = 994.
							thisPosStandardFitScore=-0.1f*standardPlayer.height+2f*standardPlayer.weight+4f*standardPlayer.scrummaging+4f*standardPlayer.strength; 
						}				
						else
						{
							if (selectedTeam.players[i].ID!=0)
							{
								// Slots 4–8 use a formula without the height term, with
								// scrummaging weighted 3 instead of 4.
								thisPosFitScore=2f*selectedTeam.players[i].attributes.weight+3f*selectedTeam.players[i].attributes.scrummaging+4f*selectedTeam.players[i].attributes.strength;
							}
							thisPosStandardFitScore=2f*standardPlayer.weight+3f*standardPlayer.scrummaging+4f*standardPlayer.strength;
							// Locks count for half and the back-row slots 6–8 for a quarter. The
							// same scaling is applied to both the player score and the benchmark
							// score, so it changes each slot's share of the total, not the slot's
							// own ratio.
							if ((i+1)==4||(i+1)==5)
							{
								thisPosFitScore=0.5f*thisPosFitScore;
								thisPosStandardFitScore=0.5f*thisPosStandardFitScore;
							}
							else
							{
								thisPosFitScore=0.25f*thisPosFitScore;
								thisPosStandardFitScore=0.25f*thisPosStandardFitScore;
							}
						}
					}
					if (options==5)
					{
						if ((i+1)==4||(i+1)==5)
						{
							if (selectedTeam.players[i].ID!=0)
							{
								// Lock lineout formula. For example, height 196, jumping 80 and
								// handling 70 give 588 + 400 + 140 = 1128. The benchmark, at
								// height 200, scores 600 + 495 + 198 = 1293.
								thisPosFitScore=3f*selectedTeam.players[i].attributes.height+5f*selectedTeam.players[i].attributes.lineoutjumping+2f*selectedTeam.players[i].attributes.handling; 
								// The height penalties stack. A player of height 184 passes all
								// four tests: 0.95 × 0.95 × 0.9 × 0.9 ≈ 0.731.
								if (selectedTeam.players[i].attributes.height<195f) thisPosFitScore=0.95f*thisPosFitScore;
								if (selectedTeam.players[i].attributes.height<192.5f) thisPosFitScore=0.95f*thisPosFitScore;
								if (selectedTeam.players[i].attributes.height<190f) thisPosFitScore=0.9f*thisPosFitScore;
								if (selectedTeam.players[i].attributes.height<185f) thisPosFitScore=0.9f*thisPosFitScore;
							}
							thisPosStandardFitScore=3f*standardPlayer.height+5f*standardPlayer.lineoutjumping+2f*standardPlayer.handling;
						}
						else 
						{
							// Under option 5 the only other counted slot is 2, which is scored on
							// throwing alone. The benchmark score there is 8 × 99 = 792.
							if (selectedTeam.players[i].ID!=0)
							{
								thisPosFitScore=8f*selectedTeam.players[i].attributes.lineoutthrow;
							}
							thisPosStandardFitScore=8f*standardPlayer.lineoutthrow;
						}
					}							
				}			
				sumOVR += thisPosFitScore; //accumulate for final team OVR calc
				sumStandardOVR += thisPosStandardFitScore;		
			}
		}
		//keep the default if no players were used (avoids division by 0 for sumStandardOVR)
		if (sumStandardOVR!=0f)
		{
			// For example, sums of 4500 and 6000 give 75. The clamp keeps a weak or unusually
			// strong team within 1–99.
			teamOVR = 100.0f*(sumOVR / sumStandardOVR);
			if (teamOVR<1f) teamOVR=1.0f;
			if (teamOVR>99f) teamOVR=99.0f;
		}
		return teamOVR;
	}
	
	/// <summary>
	/// Returns the ID, not the index, of the player with the highest value of 5 × leadership + age.
	/// For example, leadership 80 at age 30 scores 430, which beats leadership 82 at age 19 (429).
	/// </summary>
	private int selectCaptainID(playerTable eligiblePlayers)
	{
		// Starting value below any score that the formula reaches with non-negative inputs.
		float maxSearch = -100000f;
		float thisPosFitScore;
		int maxIndex = 0; //ref. to pool index		
		for (int i=0; i<eligiblePlayers.numPlayers; i++)
		{
			thisPosFitScore = 5*(eligiblePlayers.players[i].attributes.leadership)+1*(eligiblePlayers.players[i].attributes.age);
			// Strict comparison, so on a tie the earlier player in the pool keeps the captaincy.
			if (thisPosFitScore>maxSearch)
			{
				maxIndex = i;
				maxSearch = thisPosFitScore;
			}
		}
		int captainID = eligiblePlayers.players[maxIndex].ID;
		return captainID;
	}

	/// <summary>
	/// Greedy depth-chart fill. Each pick index i names a target slot and a weight set, and the
	/// best-scoring unused eligible player is copied into that slot. Because picks run in a fixed
	/// order, positions picked earlier get first claim on players who fit several positions.
	/// </summary>
	private playerTable selectTeam (playerTable eligiblePlayers, bool excludeThosePastRetireAge, bool considerPrefPos)
	{
		playerTable finalTeam; //this will be the return value of the function - a team from eligiblePlayers which fulfils the best depth chart with regards to position fitness ratings			
		finalTeam = new playerTable();
		// The team size comes from this constant. Every playerSlot assigned below indexes this
		// array, so each must stay below numPlayers.
		finalTeam.numPlayers = _AI_RECRUTMENT_AGE_THRESH; //hmmm
		finalTeam.players = new playerData[finalTeam.numPlayers];
		// ID 0 marks an empty slot. The already-placed check below relies on this, because it
		// compares candidate IDs against every slot.
		for (int i=0; i<finalTeam.numPlayers; i++) finalTeam.players[i].ID=0; //flag all slots empty
		// Assigned here so the variable is definitely assigned. Each mapped pick sets it together
		// with playerSlot, so the weights used always belong to the current pick.
		attributes curAttributes = ui.fullbackSelWeights;
		for (int i=0; i<finalTeam.numPlayers; i++)
		{
			int playerSlot=-1; 
			int bestPrefPos=0; //normal default value from game tables.cs
			int alternatePrefPos=0; //normal default, no alternate
			// Pick i is the selection order and playerSlot is the depth-chart index. The starters
			// are taken first (fullback, both wings, hooker, props, flyhalf, locks, centres,
			// halfback, back row), and the later picks fill the remaining slots. bestPrefPos is
			// the position code that earns the preference bonus when considerPrefPos is set.
			if (i==0) {playerSlot=14; curAttributes=ui.fullbackSelWeights; if (considerPrefPos) bestPrefPos=11; /*fb*/} 
			if (i==1) {playerSlot=_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE; curAttributes=ui.wingSelWeights; if (considerPrefPos) bestPrefPos=_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE; /*wg*/}
			if (i==2) {playerSlot=13; curAttributes=ui.wingSelWeights; if (considerPrefPos) bestPrefPos=_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE; /*wg*/}
			if (i==3) {playerSlot=1; curAttributes=ui.hookerSelWeights; if (considerPrefPos) bestPrefPos=2; /*hk*/}
			if (i==4) {playerSlot=0; curAttributes=ui.propSelWeights; if (considerPrefPos) bestPrefPos=1; /*lp*/}
			if (i==5) {playerSlot=2; curAttributes=ui.propSelWeights; if (considerPrefPos) bestPrefPos=1; /*lp*/}
			if (i==6) {playerSlot=9; curAttributes=ui.flyhalfSelWeights; if (considerPrefPos) bestPrefPos=7; /*fh*/}
			if (i==7) {playerSlot=3; curAttributes=ui.lockSelWeights; if (considerPrefPos) bestPrefPos=3; /*lk*/}
			if (i==8) {playerSlot=4; curAttributes=ui.lockSelWeights; if (considerPrefPos) bestPrefPos=3; /*lk*/}
			if (i==9) {playerSlot=11; curAttributes=ui.insideCenterSelWeights; if (considerPrefPos) bestPrefPos=8; /*ic*/}
			if (i==_MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE) {playerSlot=12; curAttributes=ui.outsideCenterSelWeights; if (considerPrefPos) bestPrefPos=9; /*oc*/}
			if (i==11) {playerSlot=8; curAttributes=ui.halfbackSelWeights; if (considerPrefPos) bestPrefPos=6; /*hb*/}
			if (i==12) {playerSlot=7; curAttributes=ui.flankerSelWeights; if (considerPrefPos) bestPrefPos=5; /*ppf*/}
			if (i==13) {playerSlot=6; curAttributes=ui.flankerSelWeights; if (considerPrefPos) bestPrefPos=4; /*fl*/}
			if (i==14) {playerSlot=5; curAttributes=ui.flankerSelWeights; if (considerPrefPos) bestPrefPos=4; /*fl*/}
			if (i==_NEW_FRAN_DEFAULT_HALF_LENGTH) {playerSlot=21; curAttributes=ui.fullbackSelWeights; if (considerPrefPos) bestPrefPos=11; /*fb*/}
			if (i==16) {playerSlot=16; curAttributes=ui.hookerSelWeights; if (considerPrefPos) bestPrefPos=2; /*hk*/}
			if (i==17) {playerSlot=_NEW_FRAN_DEFAULT_HALF_LENGTH; curAttributes=ui.propSelWeights; if (considerPrefPos) bestPrefPos=1; /*lp*/}
			if (i==18) {playerSlot=19; curAttributes=ui.flyhalfSelWeights; if (considerPrefPos) bestPrefPos=7; /*fh*/}
			if (i==19) {playerSlot=17; curAttributes=ui.lockSelWeights; if (considerPrefPos) bestPrefPos=3; /*lk*/}
			// The two bench picks with an alternatePrefPos treat either code as a strong fit,
			// covering both centre codes and both back-row codes.
			if (i==20) {playerSlot=20; curAttributes=ui.insideCenterSelWeights; if (considerPrefPos) {bestPrefPos=8;alternatePrefPos=9;} /*ic*/}
			if (i==21) {playerSlot=18; curAttributes=ui.flankerSelWeights; if (considerPrefPos) {bestPrefPos=4;alternatePrefPos=5;} /*fl*/}								
			
			// Any pick index not matched above keeps playerSlot at -1, so it is skipped and no
			// slot is filled for it.
			if (playerSlot!=-1) //sanity check
			{
				// A candidate is taken only if its adjusted score exceeds this starting value.
				float maxSearch = -10000.0f;
				float thisPosFitScore;
				int maxIndex = -1;
				
				for (int j=0; j<eligiblePlayers.numPlayers; j++)
				{
					bool notReadyToTest=false;
					// Scans the whole team for every candidate. A candidate whose ID is 0 matches
					// an empty slot, so it is always skipped.
					for (int k=0; k<finalTeam.numPlayers; k++) //ensure not already assessed (or placed) on depth chart
					{
						if (eligiblePlayers.players[j].ID==finalTeam.players[k].ID) notReadyToTest=true;
					}
					// With the flag set, players older than their reitrementAge are never
					// considered. Players exactly at that age stay eligible.
					if (excludeThosePastRetireAge && eligiblePlayers.players[j].attributes.age>eligiblePlayers.players[j].reitrementAge) notReadyToTest=true;
					if (!notReadyToTest)
					{
						thisPosFitScore=calcPlayerPosFitness(curAttributes, eligiblePlayers.players[j].attributes);						

						// A prefposID of 0 leaves the score unadjusted. When considerPrefPos is
						// false, the whole block is skipped for every candidate.
						if (considerPrefPos && eligiblePlayers.players[j].prefposID!=0) //no 'great bonus' for any given eligible player who wants to play in that position, but there is a significant disincentive for the selection of eligible players who do not want to play in the position
						{
							bool fit=false;
							bool fitStrong=false;
							if (eligiblePlayers.players[j].prefposID==bestPrefPos || eligiblePlayers.players[j].prefposID==alternatePrefPos) {fit=true; fitStrong=true;}
							// Position codes 4/5 and 8/9 are treated as neighbours and earn the
							// smaller bonus when one is asked for and the player prefers the
							// other.
							if (bestPrefPos==4 && eligiblePlayers.players[j].prefposID==5) fit=true;
							if (bestPrefPos==5 && eligiblePlayers.players[j].prefposID==4) fit=true;
							if (bestPrefPos==8 && eligiblePlayers.players[j].prefposID==9) fit=true;
							if (bestPrefPos==9 && eligiblePlayers.players[j].prefposID==8) fit=true;

							if (fit)
							{
								// For a raw score of 500: a strong fit gives 562.5, a neighbouring
								// fit 512.5, and a poor fit 475.
								if (fitStrong) thisPosFitScore=1.125f*thisPosFitScore; else thisPosFitScore=1.025f*thisPosFitScore;
							}
							else
							{
								thisPosFitScore=0.95f*thisPosFitScore; //poor fit, apply major disincentive
							}
						}					
						
						// Strict comparison, so ties go to the player who appears earlier in
						// eligiblePlayers.
						if (thisPosFitScore>maxSearch)
						{
							maxSearch=thisPosFitScore;
							maxIndex=j;
						}
					}
				}
				// If every candidate was excluded, the slot keeps ID 0 and reads as empty to
				// calcTeamOVR.
				if (maxIndex!=-1) finalTeam.players[playerSlot] = eligiblePlayers.players[maxIndex];
			}											
		}
		
		return finalTeam;
	}

	/// <summary>
	/// Dot product of the 29 attribute fields with the position weights, followed by stacked
	/// penalties for low speed. The raw values are mixed in scale: height around 180–200 and
	/// ratings up to 99. A lock's height weight of 10 therefore adds about 2000 for height 200,
	/// against at most 297 for a rating weighted 3.
	/// </summary>
	private float calcPlayerPosFitness(attributes selWeights, attributes playerAtt)
	{
		float thisPosFitScore = 0.0f;
		// A weight of 0 removes that attribute from the score. A negative weight, such as the
		// front-row height weight, lowers the score as the attribute rises.
		thisPosFitScore=	selWeights.age*playerAtt.age
						+ selWeights.height*playerAtt.height
						+ selWeights.weight*playerAtt.weight
						+ selWeights.speed*playerAtt.speed
						+ selWeights.acceleration*playerAtt.acceleration
						+ selWeights.awareness*playerAtt.awareness
						+ selWeights.discipline*playerAtt.discipline
						+ selWeights.fitness*playerAtt.fitness
						+ selWeights.tackling*playerAtt.tackling
						+ selWeights.agility*playerAtt.agility
						+ selWeights.elusiveness*playerAtt.elusiveness
						+ selWeights.fend*playerAtt.fend
						+ selWeights.breaktackle*playerAtt.breaktackle
						+ selWeights.strength*playerAtt.strength
						+ selWeights.handling*playerAtt.handling
						+ selWeights.highball*playerAtt.highball
						+ selWeights.lineoutjumping*playerAtt.lineoutjumping
						+ selWeights.lineoutthrow*playerAtt.lineoutthrow
						+ selWeights.rucking*playerAtt.rucking
						+ selWeights.scrummaging*playerAtt.scrummaging
						+ selWeights.form*playerAtt.form
						+ selWeights.passing*playerAtt.passing
						+ selWeights.kicking*playerAtt.kicking
						+ selWeights.goalkicking*playerAtt.goalkicking
						+ selWeights.finesse*playerAtt.finesse
						+ selWeights.injury*playerAtt.injury
						+ selWeights.offloads*playerAtt.offloads
						+ selWeights.bodyfat*playerAtt.bodyfat
						+ selWeights.leadership*playerAtt.leadership;
		// The multipliers compound. Speed 55 gives 0.99 × 0.975 ≈ 0.965 of the sum, and speed 45
		// gives about 0.917. They scale the sum as it stands, so a negative sum would move upward.
		if (playerAtt.speed<70f) thisPosFitScore=0.99f*thisPosFitScore; //penalty for players with speed rated less than 'poor general average' 
		if (playerAtt.speed<60f) thisPosFitScore=0.975f*thisPosFitScore;
		if (playerAtt.speed<50f) thisPosFitScore=0.95f*thisPosFitScore;
		
		return thisPosFitScore;
	}
	
	/// <summary>
	/// Fills every field of each ui weight set used by calcPlayerPosFitness, calcTeamOVR and
	/// selectTeam. Those methods read these fields, so their scores reflect the weights below only
	/// after this has run.
	/// </summary>
	void InitSelectionWeights() //initialise all the position selection attribute weightings
	{
			//prop
			ui.propSelWeights.age = 0;
			// Prop weights lean on strength and scrummaging (3 each) and weight (1.5). The small
			// negative height weight means that, all else equal, the shorter of two props scores
			// higher.
			ui.propSelWeights.height = -0.1f;
			ui.propSelWeights.weight = 1.5f;
			ui.propSelWeights.speed = 0.25f;
			ui.propSelWeights.acceleration = 0.5f;
			ui.propSelWeights.awareness = 0.25f;
			ui.propSelWeights.discipline = 0f;
			ui.propSelWeights.fitness = 0.25f;
			ui.propSelWeights.tackling = 0.5f;
			ui.propSelWeights.agility = 0.25f;
			ui.propSelWeights.elusiveness = 0f;
			ui.propSelWeights.fend = 0.25f;
			ui.propSelWeights.breaktackle = 0.25f;
			ui.propSelWeights.strength = 3;
			ui.propSelWeights.handling = 0.5f;
			ui.propSelWeights.highball = 0;
			ui.propSelWeights.lineoutjumping = 0;
			ui.propSelWeights.lineoutthrow = 0;
			ui.propSelWeights.rucking = 0.5f;
			ui.propSelWeights.scrummaging = 3;
			ui.propSelWeights.form = 0;
			ui.propSelWeights.passing = 0.25f;
			ui.propSelWeights.kicking = 0;
			ui.propSelWeights.goalkicking = 0;
			ui.propSelWeights.finesse = 0;
			ui.propSelWeights.injury = 0;
			ui.propSelWeights.offloads = 0;
			ui.propSelWeights.bodyfat = 0;
			ui.propSelWeights.leadership = 0;
			//hooker
			ui.hookerSelWeights.age = 0;
			// Hooker weights match the prop set apart from a higher weight factor (2.0) and
			// lineout throwing at 3.
			ui.hookerSelWeights.height = -0.1f;
			ui.hookerSelWeights.weight = 2.0f;
			ui.hookerSelWeights.speed = 0.25f;
			ui.hookerSelWeights.acceleration = 0.5f;
			ui.hookerSelWeights.awareness = 0.25f;
			ui.hookerSelWeights.discipline = 0f;
			ui.hookerSelWeights.fitness = 0.25f;
			ui.hookerSelWeights.tackling = 0.5f;
			ui.hookerSelWeights.agility = 0.25f;
			ui.hookerSelWeights.elusiveness = 0f;
			ui.hookerSelWeights.fend = 0.25f;
			ui.hookerSelWeights.breaktackle = 0.25f;
			ui.hookerSelWeights.strength = 3;
			ui.hookerSelWeights.handling = 0.5f;
			ui.hookerSelWeights.highball = 0;
			ui.hookerSelWeights.lineoutjumping = 0;
			ui.hookerSelWeights.lineoutthrow = 3;
			ui.hookerSelWeights.rucking = 0.5f;
			ui.hookerSelWeights.scrummaging = 3;
			ui.hookerSelWeights.form = 0;
			ui.hookerSelWeights.passing = 0.25f;
			ui.hookerSelWeights.kicking = 0;
			ui.hookerSelWeights.goalkicking = 0;
			ui.hookerSelWeights.finesse = 0;
			ui.hookerSelWeights.injury = 0;
			ui.hookerSelWeights.offloads = 0;
			ui.hookerSelWeights.bodyfat = 0;
			ui.hookerSelWeights.leadership = 0;
			//lock
			ui.lockSelWeights.age = 0;
			// The lock height weight of 10 makes height the dominant term for locks. Lineout
			// jumping adds 3 per point.
			ui.lockSelWeights.height = 10;
			ui.lockSelWeights.weight = 1.5f;
			ui.lockSelWeights.speed = 0.25f;
			ui.lockSelWeights.acceleration = 0.5f;
			ui.lockSelWeights.awareness = 0.25f;
			ui.lockSelWeights.discipline = 0f;
			ui.lockSelWeights.fitness = 0.25f;
			ui.lockSelWeights.tackling = 0.5f;
			ui.lockSelWeights.agility = 0.25f;
			ui.lockSelWeights.elusiveness = 0f;
			ui.lockSelWeights.fend = 0.25f;
			ui.lockSelWeights.breaktackle = 0.25f;
			ui.lockSelWeights.strength = 2;
			ui.lockSelWeights.handling = 0.5f;
			ui.lockSelWeights.highball = 0;
			ui.lockSelWeights.lineoutjumping = 3;
			ui.lockSelWeights.lineoutthrow = 0;
			ui.lockSelWeights.rucking = 0.5f;
			ui.lockSelWeights.scrummaging = 2;
			ui.lockSelWeights.form = 0;
			ui.lockSelWeights.passing = 0.25f;
			ui.lockSelWeights.kicking = 0;
			ui.lockSelWeights.goalkicking = 0;
			ui.lockSelWeights.finesse = 0;
			ui.lockSelWeights.injury = 0;
			ui.lockSelWeights.offloads = 0;
			ui.lockSelWeights.bodyfat = 0;
			ui.lockSelWeights.leadership = 0;
			//flanker
			ui.flankerSelWeights.age = 0;
			// Back-row weights spread value across speed, acceleration, fitness and rucking, each
			// at 2 or 3.
			ui.flankerSelWeights.height = 1.0f;
			ui.flankerSelWeights.weight = 1.0f;
			ui.flankerSelWeights.speed = 2;
			ui.flankerSelWeights.acceleration = 3;
			ui.flankerSelWeights.awareness = 0.25f;
			ui.flankerSelWeights.discipline = 0f;
			ui.flankerSelWeights.fitness = 3;
			ui.flankerSelWeights.tackling = 2;
			ui.flankerSelWeights.agility = 0.25f;
			ui.flankerSelWeights.elusiveness = 0f;
			ui.flankerSelWeights.fend = 0.25f;
			ui.flankerSelWeights.breaktackle = 0.25f;
			ui.flankerSelWeights.strength = 2;
			ui.flankerSelWeights.handling = 0.25f;
			ui.flankerSelWeights.highball = 0;
			ui.flankerSelWeights.lineoutjumping = 0;
			ui.flankerSelWeights.lineoutthrow = 0;
			ui.flankerSelWeights.rucking = 3;
			ui.flankerSelWeights.scrummaging = 2;
			ui.flankerSelWeights.form = 0;
			ui.flankerSelWeights.passing = 0.25f;
			ui.flankerSelWeights.kicking = 0;
			ui.flankerSelWeights.goalkicking = 0;
			ui.flankerSelWeights.finesse = 0;
			ui.flankerSelWeights.injury = 0;
			ui.flankerSelWeights.offloads = 0.25f;
			ui.flankerSelWeights.bodyfat = 0;
			ui.flankerSelWeights.leadership = 0;
			//halfback
			ui.halfbackSelWeights.age = 0;
			// Halfback weights favour passing, acceleration and speed, and give height no weight
			// at all.
			ui.halfbackSelWeights.height = 0f;
			ui.halfbackSelWeights.weight = 0.25f;
			ui.halfbackSelWeights.speed = 2.5f;
			ui.halfbackSelWeights.acceleration = 3;
			ui.halfbackSelWeights.awareness = 0.25f;
			ui.halfbackSelWeights.discipline = 0f;
			ui.halfbackSelWeights.fitness = 2;
			ui.halfbackSelWeights.tackling = 2;
			ui.halfbackSelWeights.agility = 0.25f;
			ui.halfbackSelWeights.elusiveness = 0f;
			ui.halfbackSelWeights.fend = 0.25f;
			ui.halfbackSelWeights.breaktackle = 0.25f;
			ui.halfbackSelWeights.strength = 0.25f;
			ui.halfbackSelWeights.handling = 0.5f;
			ui.halfbackSelWeights.highball = 0;
			ui.halfbackSelWeights.lineoutjumping = 0;
			ui.halfbackSelWeights.lineoutthrow = 0;
			ui.halfbackSelWeights.rucking = 0.25f;
			ui.halfbackSelWeights.scrummaging = 0;
			ui.halfbackSelWeights.form = 0;
			ui.halfbackSelWeights.passing = 3;
			ui.halfbackSelWeights.kicking = 0.25f;
			ui.halfbackSelWeights.goalkicking = 0;
			ui.halfbackSelWeights.finesse = 0;
			ui.halfbackSelWeights.injury = 0;
			ui.halfbackSelWeights.offloads = 0.25f;
			ui.halfbackSelWeights.bodyfat = 0;
			ui.halfbackSelWeights.leadership = 0;
			//flyhalf
			ui.flyhalfSelWeights.age = 0;
			// Flyhalf weights put passing and kicking at 3 and ignore height and weight.
			ui.flyhalfSelWeights.height = 0;
			ui.flyhalfSelWeights.weight = 0;
			ui.flyhalfSelWeights.speed = 2.75f;
			ui.flyhalfSelWeights.acceleration = 2.75f;
			ui.flyhalfSelWeights.awareness = 0.5f;
			ui.flyhalfSelWeights.discipline = 0f;
			ui.flyhalfSelWeights.fitness = 0.5f;
			ui.flyhalfSelWeights.tackling = 0.5f;
			ui.flyhalfSelWeights.agility = 0.25f;
			ui.flyhalfSelWeights.elusiveness = 0.25f;
			ui.flyhalfSelWeights.fend = 0.25f;
			ui.flyhalfSelWeights.breaktackle = 0.25f;
			ui.flyhalfSelWeights.strength = 0.25f;
			ui.flyhalfSelWeights.handling = 2;
			ui.flyhalfSelWeights.highball = 0;
			ui.flyhalfSelWeights.lineoutjumping = 0;
			ui.flyhalfSelWeights.lineoutthrow = 0;
			ui.flyhalfSelWeights.rucking = 0f;
			ui.flyhalfSelWeights.scrummaging = 0;
			ui.flyhalfSelWeights.form = 0;
			ui.flyhalfSelWeights.passing = 3;
			ui.flyhalfSelWeights.kicking = 3;
			ui.flyhalfSelWeights.goalkicking = 0;
			ui.flyhalfSelWeights.finesse = 0;
			ui.flyhalfSelWeights.injury = 0;
			ui.flyhalfSelWeights.offloads = 0;
			ui.flyhalfSelWeights.bodyfat = 0;
			ui.flyhalfSelWeights.leadership = 0;
			//insideCenter
			ui.insideCenterSelWeights.age = 0;
			// Inside-centre weights keep passing at 3, one step above the outside-centre value of
			// 2.
			ui.insideCenterSelWeights.height = 1;
			ui.insideCenterSelWeights.weight = 1;
			ui.insideCenterSelWeights.speed = 3;
			ui.insideCenterSelWeights.acceleration = 3;
			ui.insideCenterSelWeights.awareness = 0.5f;
			ui.insideCenterSelWeights.discipline = 0f;
			ui.insideCenterSelWeights.fitness = 0.5f;
			ui.insideCenterSelWeights.tackling = 2;
			ui.insideCenterSelWeights.agility = 0.5f;
			ui.insideCenterSelWeights.elusiveness = 0.5f;
			ui.insideCenterSelWeights.fend = 0.5f;
			ui.insideCenterSelWeights.breaktackle = 0.5f;
			ui.insideCenterSelWeights.strength = 0.5f;
			ui.insideCenterSelWeights.handling = 1.5f;
			ui.insideCenterSelWeights.highball = 0;
			ui.insideCenterSelWeights.lineoutjumping = 0;
			ui.insideCenterSelWeights.lineoutthrow = 0;
			ui.insideCenterSelWeights.rucking = 0f;
			ui.insideCenterSelWeights.scrummaging = 0;
			ui.insideCenterSelWeights.form = 0;
			ui.insideCenterSelWeights.passing = 3;
			ui.insideCenterSelWeights.kicking = 1;
			ui.insideCenterSelWeights.goalkicking = 0;
			ui.insideCenterSelWeights.finesse = 0;
			ui.insideCenterSelWeights.injury = 0;
			ui.insideCenterSelWeights.offloads = 0.25f;
			ui.insideCenterSelWeights.bodyfat = 0;
			ui.insideCenterSelWeights.leadership = 0;
			//outsideCenter
			ui.outsideCenterSelWeights.age = 0;
			// Outside-centre weights trade some passing for extra tackling, fend, break-tackle and
			// strength.
			ui.outsideCenterSelWeights.height = 1.0f;
			ui.outsideCenterSelWeights.weight = 1.0f;
			ui.outsideCenterSelWeights.speed = 3;
			ui.outsideCenterSelWeights.acceleration = 3;
			ui.outsideCenterSelWeights.awareness = 0.5f;
			ui.outsideCenterSelWeights.discipline = 0f;
			ui.outsideCenterSelWeights.fitness = 0.5f;
			ui.outsideCenterSelWeights.tackling = 2.5f;
			ui.outsideCenterSelWeights.agility = 0.5f;
			ui.outsideCenterSelWeights.elusiveness = 0.5f;
			ui.outsideCenterSelWeights.fend = 0.75f;
			ui.outsideCenterSelWeights.breaktackle = 0.75f;
			ui.outsideCenterSelWeights.strength = 0.75f;
			ui.outsideCenterSelWeights.handling = 1.5f;
			ui.outsideCenterSelWeights.highball = 0;
			ui.outsideCenterSelWeights.lineoutjumping = 0;
			ui.outsideCenterSelWeights.lineoutthrow = 0;
			ui.outsideCenterSelWeights.rucking = 0f;
			ui.outsideCenterSelWeights.scrummaging = 0;
			ui.outsideCenterSelWeights.form = 0;
			ui.outsideCenterSelWeights.passing = 2;
			ui.outsideCenterSelWeights.kicking = 0.25f;
			ui.outsideCenterSelWeights.goalkicking = 0;
			ui.outsideCenterSelWeights.finesse = 0;
			ui.outsideCenterSelWeights.injury = 0;
			ui.outsideCenterSelWeights.offloads = 0.5f;
			ui.outsideCenterSelWeights.bodyfat = 0;
			ui.outsideCenterSelWeights.leadership = 0;
			//wing
			ui.wingSelWeights.age = 0;
			// The wing speed weight of 5.5 is the largest speed weight among the positions set
			// here.
			ui.wingSelWeights.height = 1.0f;
			ui.wingSelWeights.weight = 1.0f;
			ui.wingSelWeights.speed = 5.5f;
			ui.wingSelWeights.acceleration = 3.25f;
			ui.wingSelWeights.awareness = 0.5f;
			ui.wingSelWeights.discipline = 0f;
			ui.wingSelWeights.fitness = 0.5f;
			ui.wingSelWeights.tackling = 2;
			ui.wingSelWeights.agility = 0.75f;
			ui.wingSelWeights.elusiveness = 0.75f;
			ui.wingSelWeights.fend = 0.75f;
			ui.wingSelWeights.breaktackle = 0.75f;
			ui.wingSelWeights.strength = 0.75f;
			ui.wingSelWeights.handling = 1;
			ui.wingSelWeights.highball = 0.25f;
			ui.wingSelWeights.lineoutjumping = 0;
			ui.wingSelWeights.lineoutthrow = 0;
			ui.wingSelWeights.rucking = 0f;
			ui.wingSelWeights.scrummaging = 0;
			ui.wingSelWeights.form = 0;
			ui.wingSelWeights.passing = 0.25f;
			ui.wingSelWeights.kicking = 0.5f;
			ui.wingSelWeights.goalkicking = 0;
			ui.wingSelWeights.finesse = 0;
			ui.wingSelWeights.injury = 0;
			ui.wingSelWeights.offloads = 0.25f;
			ui.wingSelWeights.bodyfat = 0;
			ui.wingSelWeights.leadership = 0;
			//fullback
			ui.fullbackSelWeights.age = 0;
			// Fullback is also the fallback weight set in calcTeamOVR. It is the only set with
			// awareness above 0.5 (1.5) and with highball at 1.
			ui.fullbackSelWeights.height = 1.0f;
			ui.fullbackSelWeights.weight = 1.0f;
			ui.fullbackSelWeights.speed = 3.5f;
			ui.fullbackSelWeights.acceleration = 3;
			ui.fullbackSelWeights.awareness = 1.5f;
			ui.fullbackSelWeights.discipline = 0f;
			ui.fullbackSelWeights.fitness = 0.5f;
			ui.fullbackSelWeights.tackling = 2.5f;
			ui.fullbackSelWeights.agility = 1;
			ui.fullbackSelWeights.elusiveness = 0.5f;
			ui.fullbackSelWeights.fend = 0.5f;
			ui.fullbackSelWeights.breaktackle = 0.5f;
			ui.fullbackSelWeights.strength = 0.75f;
			ui.fullbackSelWeights.handling = 1;
			ui.fullbackSelWeights.highball = 1;
			ui.fullbackSelWeights.lineoutjumping = 0;
			ui.fullbackSelWeights.lineoutthrow = 0;
			ui.fullbackSelWeights.rucking = 0f;
			ui.fullbackSelWeights.scrummaging = 0;
			ui.fullbackSelWeights.form = 0;
			ui.fullbackSelWeights.passing = 0.25f;
			ui.fullbackSelWeights.kicking =0.75f;
			ui.fullbackSelWeights.goalkicking = 0;
			ui.fullbackSelWeights.finesse = 0;
			ui.fullbackSelWeights.injury = 0;
			ui.fullbackSelWeights.offloads = 0;
			ui.fullbackSelWeights.bodyfat = 0;
			ui.fullbackSelWeights.leadership = 0;
	}

}

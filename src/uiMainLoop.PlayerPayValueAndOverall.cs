/*
 * Turns a player's attributes into an overall rating, and turns ratings into a weekly wage and a
 * market value. calcPlayerOVR and calcSpaceAttackOVR read a playerData's attributes and build
 * scores on a 0 to 99 scale from weighted averages. calcPlayerWeeklyPay and calcPlayerEMV take a
 * rating as a plain float and stack threshold multipliers on top of a linear or exponential base.
 * None of the four methods calls another, and none writes to the player or to class state; they
 * share only class constants. Only the wage draws random numbers, so it is the only result that
 * can change between calls with equal arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Holds the wage, market value and rating formulas. Several of the public constants below also
/// serve as multipliers inside them.
/// </summary>
public partial class uiMainLoop : MonoBehaviour
{
    /// <summary>
    /// Also the wage added per rating point and the divisor for the overall-rating bonuses.
    /// </summary>

    /// <summary>
    /// Weekly wage is 1000 plus 10 per rating point, raised by stacked tier multipliers, then
    /// scaled by two random factors. Repeated calls with the same input therefore give different
    /// results.
    /// </summary>
    private float calcPlayerWeeklyPay(float ovr, int scoutinglevel)
    {
        // The result is built in place in three passes: the linear base, then each tier multiplier
        // applied to the running value, then one product with the two random factors.
        float toReturn;
        // Nothing clamps ovr, so a rating above 99 still earns the per-point amount, but it gets
        // no tier beyond the one at 98.
        float base_sal = 1000f;
        float inc_ = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;

        // Example: at a rating of 60 no tier applies, so the wage before the random factors is
        // exactly 1000 + 60 * inc_.
        toReturn = base_sal + inc_ * ovr;

        // The tiers compound and use strict greater-than, so a rating of exactly 70 gets no raise.
        // A rating of 99 starts at 1990, and all nine tiers together multiply by about 3.447,
        // giving roughly 6860 before the random factors.
        if (ovr > 70f)
        {
            // Each tier multiplies the running total rather than the base, so a rating of 76 gets
            // 1.05 and then 1.1, about 1.155 in all.
            toReturn = 1.05f * toReturn;
        }

        if (ovr > 75f)
        {
            toReturn = 1.1f * toReturn;
        }

        if (ovr > 80f)
        {
            // _MIN_HOUSE_OFFER_PRICE supplies this 1.15 step, so changing that constant also
            // changes wages above 80.
            toReturn = _MIN_HOUSE_OFFER_PRICE * toReturn;
        }

        if (ovr > 85f)
        {
            // _MAX_MARKET_VIEW_FACTOR supplies this 1.2 step, so changing that constant also
            // changes wages above 85.
            toReturn = _MAX_MARKET_VIEW_FACTOR * toReturn;
        }

        // From just above 90 the product of the fixed tiers so far is 1.05 * 1.1 * 1.25 = 1.44375,
        // further multiplied by the two constant-based steps.
        if (ovr > 90f)
        {
            toReturn = 1.25f * toReturn;
        }

        // This is the largest fixed step. The three 1.1 steps after it each add another ten
        // percent as the rating passes 96, 97 and 98.
        if (ovr > 95f)
        {
            toReturn = 1.3f * toReturn;
        }

        if (ovr > 96f)
        {
            toReturn = 1.1f * toReturn;
        }

        if (ovr > 97f)
        {
            toReturn = 1.1f * toReturn;
        }

        // No tier lies above 98, so ratings of 98.5 and 99 share the same tier product and differ
        // only in the linear part.
        if (ovr > 98f)
        {
            toReturn = 1.1f * toReturn;
        }

        // Scouting levels 2 to 5 draw a float from an inclusive range whose floor drops by 0.02
        // per level. Higher levels can only lower the wage, by up to 8% at level 5. Any other
        // level keeps the factor at 1.
        float scout_factor_ = 1f;
        // The levels use separate equality checks, so at most one matches. Any other level draws
        // nothing from UnityEngine.Random, so such a call takes one value from Unity's shared
        // random sequence instead of two.
        if (scoutinglevel == 2)
        {
            scout_factor_ = UnityEngine.Random.Range(0.98f, 1f);
        }
        if (scoutinglevel == 3)
        {
            scout_factor_ = UnityEngine.Random.Range(0.96f, 1f);
        }
        if (scoutinglevel == 4)
        {
            scout_factor_ = UnityEngine.Random.Range(0.94f, 1f);
        }
        if (scoutinglevel == 5)
        {
            // Together with the spread factor below, level 5 gives a total random scaling from
            // 0.92 * 0.95 = 0.874 up to 1.05.
            scout_factor_ = UnityEngine.Random.Range(0.92f, 1f);
        }

        // The integer overload of Random.Range excludes its upper bound, so this yields 0.95 to
        // 1.05 in steps of 0.01. It applies at every scouting level.
        float uposc_ = System.Convert.ToSingle(UnityEngine.Random.Range(95, 106)) / 100f;

        // Example: a pre-random wage of 2000, with level 5 drawing 0.96 and the spread drawing
        // 1.02, gives 2000 * 1.02 * 0.96 = 1958.4.
        toReturn = toReturn * uposc_ * scout_factor_;

        // The wage is returned as an unrounded float, so fractional amounts such as 1958.4 reach
        // the caller.
        return toReturn;
    }

    /// <summary>
    /// Market value grows exponentially with rating, then is raised for speed and lowered for age.
    /// Rating 80 gives 0.75 * e^5.6, about 203, and rating 90 gives about 408, so every 10 points
    /// roughly doubles it.
    /// </summary>
    private float calcPlayerEMV(float ovr, float speed, int age, int retirementAge)
    {
        // factor_ only scales the curve and is the value at a rating of 0. Exp is always positive
        // and every later multiplier is positive, so any finite rating gives a positive value.
        float factor_ = 0.75f;

        // Each rating point multiplies the value by e^0.07, about 1.0725. Ratings are not clamped,
        // so a rating of 99 gives about 767 and higher inputs keep growing.
        float emv_ = factor_ * Mathf.Exp(0.07f * ovr);

        // Speed tiers compound with strict comparisons. Above 95 all six apply, for a combined
        // factor of about 1.40.
        if (speed > 70f)
        {
            // A speed of exactly 70 gets nothing. A speed of 88 collects the first four steps,
            // 1.01 * 1.02 * 1.04 * 1.08, about 1.157.
            emv_ = 1.01f * emv_;
        }

        if (speed > 75f)
        {
            emv_ = 1.02f * emv_;
        }

        if (speed > 80f)
        {
            emv_ = 1.04f * emv_;
        }
        if (speed > 85f)
        {
            emv_ = 1.08f * emv_;
        }
        if (speed > 90f)
        {
            emv_ = 1.1f * emv_;
        }
        if (speed > 95f)
        {
            emv_ = 1.1f * emv_;
        }

        // Reaching retirementAge replaces the age ladder with a flat quarter of the value; the two
        // branches never combine.
        if (age >= retirementAge)
        {
            // This flat quarter applies whatever the age. With retirementAge 33, a 33-year-old
            // keeps 25%, while a 32-year-old keeps 0.98 * 0.95 * 0.95 * 0.9 * 0.9, about 71.6%.
            emv_ = 0.25f * emv_;
        }
        else
        {
            // Age steps compound from 29 upward, so a 34-year-old below retirement age keeps about
            // 64.5% of the value. If retirementAge is 29 or lower, none of these steps can apply.
            if (age > 28)
            {
                // Ages up to 28 keep the full value. The cumulative share is 98% at 29, 93.1% at
                // 30, 88.4% at 31, 79.6% at 32 and 71.6% at 33.
                emv_ = 0.98f * emv_;
            }

            if (age > 29)
            {
                emv_ = 0.95f * emv_;
            }
            if (age > 30)
            {
                emv_ = 0.95f * emv_;
            }

            if (age > 31)
            {
                emv_ = 0.9f * emv_;
            }

            if (age > 32)
            {
                emv_ = 0.9f * emv_;
            }

            if (age > 33)
            {
                // No step lies beyond this one, so every age from 34 up to retirementAge minus one
                // keeps the same share as a 34-year-old.
                emv_ = 0.9f * emv_;
            }
        }

        // Example: rating 80, speed 88 and age 30 below retirement age give 202.8 * 1.157 * 0.931,
        // about 218.5.
        return emv_;
    }

    /// <summary>
    /// Returns the best of eleven weighted-average ratings, each on a 0 to 99 scale. It then adds
    /// flat bonuses for speed, acceleration, tackling and goalkicking above 70, and clamps the sum
    /// to 99.
    /// </summary>
    private float calcPlayerOVR(ref playerData thePlayer)
    {
        // Starting at 1 sets the floor of the result, since the bonuses only ever add. A NaN
        // profile score fails every comparison and is skipped.
        float curr_max_ = 1f;

        // factor and factor2 divide height and weight in every profile below. A weight of 100
        // becomes 99 * 100 / 120 = 82.5.
        float factor = 210f;
        float factor2 = 120f;
        // scale_factor_ is the top of the rating scale and also the clamp used for each profile
        // score and for the final result.
        float scale_factor_ = 99f;

        float numerator;
        float denominator;

        // In every profile a_ multiplies height, b_ weight, d_ speed, t_ acceleration, c_ fitness,
        // s_ agility, timing1_ strength, timing2_ injury, u_ tackling and f_ elusiveness. The
        // remaining weights multiply the attribute their names match.
        float a_ = 1f;
        float b_ = 2f;
        float d_ = 1.5f;
        float t_ = 1f;
        float c_ = 1f;
        float s_ = 0.75f;
        // In this first profile, weight, strength and scrummaging each weigh 2, the most it gives
        // any attribute. Both lineout weights and goalkicking are 0.
        float timing1_ = 2f;
        float timing2_ = 0.2f;
        float aware1_ = 0.2f;
        float discipline_ = 0.2f;
        float u_ = 1f;
        float f_ = 0.2f;
        float fend_ = 0.5f;
        float break_ = 0.5f;
        float hand_ = 0.75f;
        float high_ball = 0.05f;
        float lineoutjumping_ = 0f;
        float lineoutthrow_ = 0f;
        float ruck_ = 1f;
        float scrum_ = 2f;
        float pass_ = 0.2f;
        float kick_ = 0.05f;
        float goalkick_ = 0f;
        float finesse_ = 0.05f;
        float offload_ = 0.05f;
        float lead_ = 0.05f;

        // Height is scaled by 99/210 and weight by 99/120 so they share the 0 to 99 scale. A
        // height of 210 or a weight of 120 counts like an attribute of 99, and a height of 190
        // counts as about 89.6.
        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        // Each weight is multiplied by 99, so 99 * numerator / denominator reduces to numerator
        // divided by the sum of weights, a plain weighted average in attribute units. With every
        // term at 99 a profile scores exactly 99. The weights must not all be zero, or this is
        // zero.
        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        // Example: this profile's weights sum to 16.25, so the denominator is 1608.75, and a
        // player with every term at 80 scores 80.
        float ovr = scale_factor_ * numerator / denominator;

        // Heights above 210 or weights above 120 can push a term past 99, so this clamp caps each
        // profile score at 99.
        if (ovr > scale_factor_)
        {
            // The cut happens before the comparison, so two profiles that both overflow tie at 99,
            // and the bonuses then start from 99.
            ovr = scale_factor_;
        }

        // Only the highest profile score is kept; which profile produced it is not recorded.
        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Every weight is reassigned in each profile block, so a block that leaves one out
        // silently reuses the previous profile's value. Keep all 26 assignments when adding or
        // editing a profile.
        a_ = 1f;
        // Second profile: like the first but with weight at 1.25, scrummaging at 1.75 and lineout
        // throwing at 2. The weights sum to 17.25, so the denominator is 1707.75.
        b_ = 1.25f;
        d_ = 1.5f;
        t_ = 1f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 2f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 1f;
        f_ = 0.2f;
        fend_ = 0.5f;
        break_ = 0.5f;
        hand_ = 0.75f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        // Lineout throwing here and lineout jumping in the third profile are the only nonzero
        // weights for those two attributes, so each counts in one profile only.
        lineoutthrow_ = 2f;
        ruck_ = 1f;
        scrum_ = 1.75f;
        pass_ = 0.2f;
        kick_ = 0.05f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        // Example: a player with every term at 70 except lineout throwing at 99 scores 70 + 2 * 29
        // / 17.25, about 73.36, here but exactly 70 in the first profile, so this profile sets the
        // maximum.
        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        // The denominator is recomputed for each profile because the weight sums differ, 16.25 in
        // the first profile and 17.25 here. A stale denominator would scale the average wrongly.
        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Third profile: height and lineout jumping both weigh 2, while strength drops to 1.25 and
        // scrummaging to 1.25. The weights sum to 16.75, so the denominator is 1658.25.
        a_ = 2f;
        b_ = 1f;
        d_ = 1.5f;
        t_ = 1f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 1.25f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 1f;
        f_ = 0.2f;
        fend_ = 0.5f;
        break_ = 0.5f;
        hand_ = 0.75f;
        high_ball = 0.05f;
        lineoutjumping_ = 2f;
        lineoutthrow_ = 0f;
        ruck_ = 1f;
        scrum_ = 1.25f;
        pass_ = 0.2f;
        kick_ = 0.05f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        // Example: every term at 70 except the height term and lineout jumping at 99 gives 70 + 4
        // * 29 / 16.75, about 76.93.
        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Fourth profile: rucking and speed weigh 2 each and acceleration 1.5, while scrummaging
        // falls to 0.75 and both lineout weights are 0. The weights sum to 15, so the denominator
        // is 1485.
        a_ = 1f;
        b_ = 1f;
        d_ = 2f;
        t_ = 1.5f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 1f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 1f;
        f_ = 0.2f;
        fend_ = 0.5f;
        break_ = 0.5f;
        hand_ = 0.75f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 2f;
        scrum_ = 0.75f;
        pass_ = 0.2f;
        kick_ = 0.05f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Fifth profile: height and weight almost drop out at 0.2 and 0.5, scrummaging is 0, and
        // speed and tackling weigh 2. The weights sum to 15.15, so the denominator is 1499.85.
        a_ = 0.2f;
        b_ = 0.5f;
        d_ = 2f;
        t_ = 1.5f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 0.75f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 2f;
        f_ = 0.2f;
        fend_ = 0.5f;
        break_ = 0.5f;
        hand_ = 0.75f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 1f;
        scrum_ = 0f;
        // Passing at 2.5 is the heaviest weight here, about 16.5% of the total, against about 1.2%
        // (0.2 of 16.25) in the first profile.
        pass_ = 2.5f;
        kick_ = 0.2f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Sixth profile: kicking at 2.5, passing at 2.25 and handling at 2 together make 6.75 of
        // the 15.25 total, about 44%, while strength falls to 0.25. The denominator is 1509.75.
        a_ = 0.2f;
        b_ = 0.2f;
        d_ = 2f;
        t_ = 1.5f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 0.25f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 1f;
        f_ = 0.2f;
        fend_ = 0.2f;
        break_ = 0.2f;
        hand_ = 2f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 0.2f;
        scrum_ = 0f;
        pass_ = 2.25f;
        // Kicking weighs 0.05 in the first four profiles. Example: every term at 50 except
        // kicking, passing and handling at 90 scores 50 + 6.75 * 40 / 15.25, about 67.7, here.
        kick_ = 2.5f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Seventh profile: speed at 2.25, tackling at 2 and acceleration at 1.75 lead, with
        // passing at 1.75 and handling and kicking at 1.25. The weights sum to 15.75, so the
        // denominator is 1559.25.
        a_ = 0.5f;
        b_ = 0.25f;
        d_ = 2.25f;
        t_ = 1.75f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 0.5f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 2f;
        f_ = 0.5f;
        fend_ = 0.5f;
        break_ = 0.5f;
        hand_ = 1.25f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 0.2f;
        scrum_ = 0f;
        pass_ = 1.75f;
        kick_ = 1.25f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Eighth profile: close to the seventh, but fend, break tackle, strength and height rise
        // to 0.75, handling and passing drop to 1 and 1.5, and kicking falls to 0.5. The weights
        // sum to 15.65, so the denominator is 1549.35.
        a_ = 0.75f;
        b_ = 0.5f;
        d_ = 2.25f;
        t_ = 1.75f;
        c_ = 1f;
        s_ = 0.75f;
        timing1_ = 0.75f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 2f;
        f_ = 0.4f;
        fend_ = 0.75f;
        break_ = 0.75f;
        hand_ = 1f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 0.2f;
        scrum_ = 0f;
        pass_ = 1.5f;
        kick_ = 0.5f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Ninth profile: speed at 3.5 is the heaviest weight in any profile. With acceleration at
        // 2, these two make 5.5 of the 13.25 total, about 42%. Elusiveness rises to 1 and tackling
        // falls to 0.75. The denominator is 1311.75.
        a_ = 0.5f;
        b_ = 0.25f;
        d_ = 3.5f;
        t_ = 2f;
        c_ = 1f;
        s_ = 1f;
        timing1_ = 0.5f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 0.75f;
        f_ = 1f;
        fend_ = 0.25f;
        break_ = 0.25f;
        hand_ = 0.5f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 0.2f;
        scrum_ = 0f;
        pass_ = 0.25f;
        kick_ = 0.5f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        // Example: every term at 70 except speed at 99 scores 70 + 3.5 * 29 / 13.25, about 77.66,
        // here, against about 72.68 in the first profile.
        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Tenth profile: the ninth with elusiveness cut to 0.25, fend and break tackle raised to
        // 1, and strength raised to 0.75. The weights sum to 14.25, so the denominator is 1410.75.
        a_ = 0.5f;
        b_ = 0.25f;
        d_ = 3.5f;
        t_ = 2f;
        c_ = 1f;
        s_ = 1f;
        timing1_ = 0.75f;
        timing2_ = 0.2f;
        aware1_ = 0.2f;
        discipline_ = 0.2f;
        u_ = 0.75f;
        f_ = 0.25f;
        fend_ = 1f;
        break_ = 1f;
        hand_ = 0.5f;
        high_ball = 0.05f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 0.2f;
        scrum_ = 0f;
        pass_ = 0.25f;
        kick_ = 0.5f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Eleventh profile: the only one where high ball weighs more than 0.05, at 0.75, and the
        // only one with awareness above 0.2, at 0.3. Speed, acceleration and tackling lead at
        // 2.75, 2.25 and 2. The denominator is 1549.35.
        a_ = 0.5f;
        b_ = 0.25f;
        d_ = 2.75f;
        t_ = 2.25f;
        c_ = 1f;
        s_ = 1f;
        timing1_ = 0.75f;
        timing2_ = 0.2f;
        aware1_ = 0.3f;
        discipline_ = 0.2f;
        u_ = 2f;
        f_ = 0.5f;
        fend_ = 0.5f;
        break_ = 0.5f;
        hand_ = 0.75f;
        high_ball = 0.75f;
        lineoutjumping_ = 0f;
        lineoutthrow_ = 0f;
        ruck_ = 0.2f;
        scrum_ = 0f;
        pass_ = 0.4f;
        kick_ = 0.7f;
        goalkick_ = 0f;
        finesse_ = 0.05f;
        offload_ = 0.05f;
        lead_ = 0.05f;

        numerator = a_ * (scale_factor_ * thePlayer.attributes.height / factor) + b_ *
            (scale_factor_ * thePlayer.attributes.weight / factor2) + d_ * thePlayer.attributes.speed + t_ *
            thePlayer.attributes.acceleration + c_ * thePlayer.attributes.fitness + s_ * thePlayer.attributes.agility + timing1_ * thePlayer.attributes.strength + timing2_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + u_ * thePlayer.attributes.tackling + f_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lineoutjumping_ *
            thePlayer.attributes.lineoutjumping + lineoutthrow_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ *
            thePlayer.attributes.passing + kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ *
            thePlayer.attributes.offloads + lead_ * thePlayer.attributes.leadership;

        denominator = a_ * scale_factor_ + b_ * scale_factor_ + d_ * scale_factor_ + t_ * scale_factor_ +
            c_ * scale_factor_ + s_ * scale_factor_ + timing1_ * scale_factor_ + timing2_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + u_ * scale_factor_ +
            f_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lineoutjumping_ * scale_factor_ +
            lineoutthrow_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        ovr = scale_factor_ * numerator / denominator;

        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        if (ovr > curr_max_)
        {
            curr_max_ = ovr;
        }

        // Bonuses are added after the best profile is chosen, so they lift whichever profile won.
        // Each is (attribute - 70) / 10 and applies only above 70. Speed 90 and tackling 85 add 2
        // + 1.5 = 3.5.
        float mod = 0f;

        // mod is reused for all four bonuses, but each bonus recomputes it from its own attribute,
        // so no value carries over between them.
        mod = thePlayer.attributes.speed - 70f;
        // _ABS_WEIGHT_TRAIN_EFFECT_RANGE is the divisor for all four bonuses and also the wage per
        // rating point in calcPlayerWeeklyPay. Changing it moves both.
        mod = 1f * mod / _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
        // A zero or negative mod is skipped, so a low attribute never lowers the rating. If the
        // divisor were 0, float division would give infinity for attributes above 70, which passes
        // this test and is later cut to 99.
        if (mod > 0f)
        {
            curr_max_ = curr_max_ + mod;
        }

        mod = thePlayer.attributes.acceleration - 70f;
        mod = 1f * mod / _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
        if (mod > 0f)
        {
            curr_max_ = curr_max_ + mod;
        }

        mod = thePlayer.attributes.tackling - 70f;
        mod = 1f * mod / _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
        if (mod > 0f)
        {
            curr_max_ = curr_max_ + mod;
        }

        // Goalkicking has a weight of 0 in every profile, so this bonus is the only way it affects
        // the overall rating.
        mod = thePlayer.attributes.goalkicking - 70f;
        mod = 1f * mod / _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
        if (mod > 0f)
        {
            curr_max_ = curr_max_ + mod;
        }

        // Final clamp, needed because the bonuses can lift a 99 profile score well above 99.
        if (curr_max_ > scale_factor_)
        {
            // Together with the starting value of 1 and bonuses that only add, this keeps the
            // result between 1 and 99.
            curr_max_ = scale_factor_;
        }

        // The rating is returned unrounded. Nothing in the method writes through the ref
        // parameter.
        return curr_max_;
    }

    /// <summary>
    /// Open-field attacking rating: one weighted average on the 0 to 99 scale. Height, weight,
    /// strength, injury, discipline, tackling, lineout, rucking, scrummaging, goalkicking, offloads
    /// and leadership all carry a weight of 0. Speed and acceleration carry 5 of the 8.3 total
    /// weight, about 60%.
    /// </summary>
    private float calcSpaceAttackOVR(playerData thePlayer)
    {
        // Unlike curr_max_ in calcPlayerOVR, this 1 is not a floor. It starts the speed multiplier
        // and is then multiplied into the average, so all-zero attributes return 0 and negative
        // attributes can return a negative rating.
        float ovr = 1f;

        // factor and factor2 reach the numerator only through h_ and w_, which are 0, so they have
        // no effect unless those weights change.
        float factor = 210f;
        float factor2 = 120f;
        float scale_factor_ = 99f;

        float numerator;
        float denominator;

        float h_ = 0f;
        float w_ = 0f;
        // The single-letter weights mean different attributes here than in calcPlayerOVR: a_ is
        // acceleration rather than height, s_ strength rather than agility, t_ tackling rather
        // than acceleration, and f_ fitness rather than elusiveness. Copying weights between the
        // two methods must follow the attribute, not the name.
        float speed_ = 3f;
        float a_ = 2f;
        float f_ = 0.1f;
        float ag_ = 1f;
        float s_ = 0f;
        float i_ = 0f;
        float aware1_ = 0.1f;
        float discipline_ = 0f;
        float t_ = 0f;
        // Elusiveness at 0.75 is the largest weight after speed, acceleration and agility,
        // followed by fend at 0.5, break tackle at 0.25 and finesse at 0.2.
        float e_ = 0.75f;
        float fend_ = 0.5f;
        float break_ = 0.25f;
        float hand_ = 0.1f;
        float high_ball = 0.1f;
        float lj_ = 0f;
        float lt_ = 0f;
        float ruck_ = 0f;
        float scrum_ = 0f;
        float pass_ = 0.1f;
        float kick_ = 0.1f;
        float goalkick_ = 0f;
        float finesse_ = 0.2f;
        float offload_ = 0f;
        float lead_ = 0f;

        // Example: speed 95, acceleration 90, agility 80 and every other weighted attribute at 60
        // give 285 + 180 + 80 + 2.3 * 60 = 683. The average is then 99 * 683 / 821.7, about 82.3,
        // before the speed factor.
        numerator = h_ * (scale_factor_ * thePlayer.attributes.height / factor) + w_ * (scale_factor_ *
            thePlayer.attributes.weight / factor2) + speed_ * thePlayer.attributes.speed + a_ *
            thePlayer.attributes.acceleration + f_ * thePlayer.attributes.fitness + ag_ * thePlayer.attributes.agility + s_ * thePlayer.attributes.strength + i_ *
            thePlayer.attributes.injury + aware1_ * thePlayer.attributes.awareness + discipline_ * thePlayer.attributes.discipline + t_ * thePlayer.attributes.tackling + e_ *
            thePlayer.attributes.elusiveness + fend_ * thePlayer.attributes.fend + break_ * thePlayer.attributes.breaktackle + hand_ * thePlayer.attributes.handling + high_ball * thePlayer.attributes.highball + lj_ * thePlayer.attributes.lineoutjumping +
            lt_ * thePlayer.attributes.lineoutthrow + ruck_ * thePlayer.attributes.rucking + scrum_ * thePlayer.attributes.scrummaging + pass_ * thePlayer.attributes.passing +
            kick_ * thePlayer.attributes.kicking + goalkick_ * thePlayer.attributes.goalkicking + finesse_ * thePlayer.attributes.finesse + offload_ * thePlayer.attributes.offloads +
            lead_ * thePlayer.attributes.leadership;

        // The weights sum to 8.3, so the denominator is 821.7, and a player with every weighted
        // attribute at 80 scores 80.
        denominator = h_ * scale_factor_ + w_ * scale_factor_ + speed_ * scale_factor_ + a_ * scale_factor_ +
            f_ * scale_factor_ + ag_ * scale_factor_ + s_ * scale_factor_ + i_ * scale_factor_ + aware1_ * scale_factor_ + discipline_ * scale_factor_ + t_ * scale_factor_ +
            e_ * scale_factor_ + fend_ * scale_factor_ + break_ * scale_factor_ + hand_ * scale_factor_ + high_ball * scale_factor_ + lj_ * scale_factor_ +
            lt_ * scale_factor_ + ruck_ * scale_factor_ + scrum_ * scale_factor_ + pass_ * scale_factor_ + kick_ * scale_factor_ + goalkick_ * scale_factor_ + finesse_ * scale_factor_ +
            offload_ * scale_factor_ + lead_ * scale_factor_;

        // These tiers multiply the starting 1 before the average is applied, so together they act
        // as one factor on the result. The thresholds run from the top down, but the order does
        // not change the product. Speed 92 gives 1.03 * 1.02 = 1.0506, so the example above ends
        // near 86.5, and speed 96 gives about 1.0926.
        if (thePlayer.attributes.speed > 95f)
        {
            ovr = 1.04f * ovr;
        }

        if (thePlayer.attributes.speed > 90f)
        {
            ovr = 1.03f * ovr;
        }

        if (thePlayer.attributes.speed > 85f)
        {
            ovr = 1.02f * ovr;
        }

        // Height and weight carry no weight here, so unlike in calcPlayerOVR the clamp is reached
        // only through the speed bonus or attribute values above 99.
        ovr = ovr * scale_factor_ * numerator / denominator;

        // Example: an average of 90 with speed 96 gives about 98.3, just under the cap. An average
        // of 91 with the same speed gives about 99.4 and is cut to 99.
        if (ovr > scale_factor_)
        {
            ovr = scale_factor_;
        }

        // Only the upper end is clamped, and the rating is returned unrounded.
        return ovr;
    }
}

/*
 * Picks, for every player in a squad, one physical and one skill attribute to train next by
 * scoring each attribute and keeping the best of each kind. setGeneralTraining asks selectTeam for
 * a depth chart, then fills a 27-row scratch table per player with a base weight, a penalty
 * coefficient and the initial and current value of every attribute. The weights are scaled by the
 * team-wide training strategy and then by the player's depth-chart slot. They are turned into
 * scores and damped by how much trainValue predicts is still to be gained. The highest score in
 * each category is written back to the player's two training settings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Ionic.Zip;

public partial class uiMainLoop : MonoBehaviour
{
     /// <summary>
     /// Writes physicaltrainingsetting and skilltrainingsetting on each entry of
     /// availplayers.players, holding the id of the winning row in each category. trainingstrategy
     /// 1 lifts speed and 2 lifts strength before the positional changes, so both multipliers
     /// stack; any other value leaves the base weights alone. The depth chart is built once, before
     /// the player loop, and every player is looked up in that same chart.
     /// </summary>
     void setGeneralTraining(ref playerTable availplayers, int trainingstrategy)
    {
        // USES: mostly comp and AIs asset needs and depth chart insights, neck deep into training UI screen when it concerns depth charts

        playerTable depthcharts = selectTeam(availplayers, false, true); // GAINS DEPTH CHART INSIGHTS -- chooses starters only for now since most weaknessess are related to gunner replacement quality and quantity surplas

        // SETUP INTERNAL DATA TABLE
        dataTable players = new dataTable();
        // One row per attribute, with the row index also stored as the attribute id; adding an
        // attribute means raising this count and setting all eight fields of the new row inside
        // the player loop.
        players.numrows = 27;
        players.dataRow = new tableRow[players.numrows];

        // The arrays are allocated once and reused for every player; each player pass overwrites
        // all eight values of all 27 rows, so no score carries over from one player into the next.
        for (int i = 0; i < players.numrows; i++)
        {
            // intdata[0] is the id copied into the player's training setting when the row wins;
            // intdata[1] is the category, 0 for physical and 1 for skill, and decides which of the
            // two selection loops at the end can pick the row.
            players.dataRow[i].intdata = new int[2];
            // floatdata layout: [0] base weight, [1] penalty per point already gained, [2] initial
            // attribute value, [3] final score, [4] current value, [5] a value handed to
            // trainValue as its second argument.
            players.dataRow[i].floatdata = new float[6];
        }
        /////////////////

        for (int x = 0; x < availplayers.numPlayers; x++)
        {
            // ENDURANCE
            int row = 0;
            // Endurance keeps both initial and current value at zero, so its gained-points penalty
            // is zero and its score starts from the base weight alone.
            players.dataRow[row].intdata[0] = 0;
            // A base of -10000 leaves endurance far below every other row, yet still above the
            // -100000 start of the skill search, so it can win that search only when no other
            // skill row scores higher.
            players.dataRow[row].floatdata[0] = -10000f;
            players.dataRow[row].floatdata[1] = 0f;
            players.dataRow[row].floatdata[2] = 0f;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = 0f;
            players.dataRow[row].floatdata[5] = 5f;
            // Endurance is grouped with the skills, not the physical rows, and its [5] value
            // matches the other skill rows.
            players.dataRow[row].intdata[1] = 1;

            // SPEED
            row = 1;
            // Speed is a physical row, category 0 with a [5] of 3; the same holds for
            // acceleration, fitness, agility, strength and injury, the only six rows the physical
            // search can pick.
            players.dataRow[row].intdata[0] = 1;
            // With weight 99 and coefficient 0.25, a player who has risen from 60 to 70 scores 99
            // - 0.25 * 10 = 96.5 before any damping.
            players.dataRow[row].floatdata[0] = 99f; 
            players.dataRow[row].floatdata[1] = 0.25f;
            // attributesInit is the baseline the penalty measures gains from; attributes, read two
            // lines below, is the current value.
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.speed;
            // Placeholder; [3] only holds a score after the scoring loop at the end of this pass.
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.speed;
            // Physical rows pass 3 to trainValue here and skill rows pass 5.
            players.dataRow[row].floatdata[5] = 3f;
            players.dataRow[row].intdata[1] = 0;

            // ACCELERATION
            row = 2;
            players.dataRow[row].intdata[0] = 2;
            players.dataRow[row].floatdata[0] = 95f; // similar to but less than speed in terms of importance
            // Acceleration shares speed's coefficient, so with equal gains the two differ only by
            // the 4-point weight gap.
            players.dataRow[row].floatdata[1] = 0.25f; 
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.acceleration;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.acceleration;
            players.dataRow[row].floatdata[5] = 3f;
            players.dataRow[row].intdata[1] = 0;

            // AWARENESS
            row = 3;
            players.dataRow[row].intdata[0] = 3;
            // Awareness is a skill row; its coefficient of 0.5 costs twice as much per gained
            // point as speed's 0.25.
            players.dataRow[row].floatdata[0] = 80f; 
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.awareness;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.awareness;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // DISCIPLINE
            row = 4;
            players.dataRow[row].intdata[0] = 4;
            // Discipline's weight of 1 with a coefficient of 1 keeps it near the bottom of the
            // skills, and no strategy or position block changes it.
            players.dataRow[row].floatdata[0] = 1f;
            players.dataRow[row].floatdata[1] = 1f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.discipline;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.discipline;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // FITNESS
            row = 5;
            players.dataRow[row].intdata[0] = 5;
            // Fitness carries a weight of 90, but no strategy or position block changes it, so its
            // score depends only on its own gain and damping.
            players.dataRow[row].floatdata[0] = 90f;
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.fitness;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.fitness;
            players.dataRow[row].floatdata[5] = 3f;
            players.dataRow[row].intdata[1] = 0;

            // TACKLING
            row = 6;
            players.dataRow[row].intdata[0] = 6;
            // Tackling is scaled by every backline block from slot 9 to slot 15 and by none of the
            // forward blocks.
            players.dataRow[row].floatdata[0] = 90f;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.tackling;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.tackling;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // AGILITY
            row = 7;
            players.dataRow[row].intdata[0] = 7;
            // Agility is a physical row, so it competes with speed and strength for the physical
            // setting rather than with the skills.
            players.dataRow[row].floatdata[0] = 85f;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.agility;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.agility;
            players.dataRow[row].floatdata[5] = 3f;
            players.dataRow[row].intdata[1] = 0;

            // ELUSIVENESS
            row = 8;
            players.dataRow[row].intdata[0] = 8;
            players.dataRow[row].floatdata[0] = 80f;
            // Elusiveness is raised by 1.1 in slot 9 and scaled by a class constant in slots 10 to
            // 15.
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.elusiveness;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.elusiveness;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // FEND OFF
            row = 9;
            players.dataRow[row].intdata[0] = 9;
            players.dataRow[row].floatdata[0] = 80f;
            players.dataRow[row].floatdata[1] = 0.5f; 
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.fend;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.fend;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // BREAKTACKLE
            row = 10;
            players.dataRow[row].intdata[0] = 10;
            // Breaktackle is touched by every position block, forwards as well as backs.
            players.dataRow[row].floatdata[0] = 85f;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.breaktackle;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.breaktackle;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // STRENGTH
            row = 11;
            players.dataRow[row].intdata[0] = 11;
            // Strength's weight is read after its position scaling by the scrummaging row in slots
            // 1 to 8 and by lineout throwing in slot 2, so its adjustments must stay ahead of
            // theirs.
            players.dataRow[row].floatdata[0] = 95f;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.strength;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.strength;
            players.dataRow[row].floatdata[5] = 3f;
            players.dataRow[row].intdata[1] = 0;

            // HANDLING
            row = 12;
            players.dataRow[row].intdata[0] = 12;
            // Handling's 0.5 coefficient is halved for slot 10, where its weight also grows to
            // 104.
            players.dataRow[row].floatdata[0] = 80f; 
            players.dataRow[row].floatdata[1] = 0.5f; 
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.handling;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.handling;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // HIGHBALL
            row = 13;
            players.dataRow[row].intdata[0] = 13;
            // Highball starts at 50 with a full-point coefficient; the backline blocks nudge it by
            // only 1.01 and 0.99.
            players.dataRow[row].floatdata[0] = 50f;
            players.dataRow[row].floatdata[1] = 1f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.highball;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.highball;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // LINEOUT JUMPING
            row = 14;
            players.dataRow[row].intdata[0] = 14;
            players.dataRow[row].floatdata[0] = -1000f; // not a strategic must have skill as far as the AI is concerned
            // This coefficient matters only once a position block replaces the -1000 weight; slots
            // 4 and 5 set the pair to 95 and 0.25.
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.lineoutjumping;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.lineoutjumping;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // LINEOUT THROWING
            row = 15;
            players.dataRow[row].intdata[0] = 15;
            players.dataRow[row].floatdata[0] = -1000f; // on par with lineout jumping
            // For slot 2 this pair is overwritten from strength's adjusted weight and coefficient.
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.lineoutthrow;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.lineoutthrow;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // RUCKING
            row = 16;
            players.dataRow[row].intdata[0] = 16;
            players.dataRow[row].floatdata[0] = 80f; // similar to handling
            // Rucking changes only for slots 6 to 8, where 80 becomes 88 and the coefficient 0.4.
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.rucking;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.rucking;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // SCRUMMAGING
            row = 17;
            players.dataRow[row].intdata[0] = 17;
            players.dataRow[row].floatdata[0] = -1000f; // on par with lineout skills
            // Slots 1 to 8 replace the -1000 weight with strength's adjusted weight and multiply
            // this 0.5 by 0.8, giving 0.4.
            players.dataRow[row].floatdata[1] = 0.5f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.scrummaging;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.scrummaging;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // FORM
            row = 18;
            players.dataRow[row].intdata[0] = 18;
            players.dataRow[row].floatdata[0] = -1000f; // not altered by AI 
            // No block touches form, so with its -1000 weight it wins the skill search only when
            // every other skill row scores lower.
            players.dataRow[row].floatdata[1] = 1f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.form;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.form;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // PASSING
            row = 19;
            players.dataRow[row].intdata[0] = 19;
            players.dataRow[row].floatdata[0] = 85f;
            // Passing's base 85 is what the slot 9 and slot 10 blocks multiply, up to 170 and
            // 127.5.
            players.dataRow[row].floatdata[1] = 0.25f; 
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.passing;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.passing;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // KICKING
            row = 20;
            players.dataRow[row].intdata[0] = 20;
            // Kicking, goalkicking and finesse take their base weight from a class constant rather
            // than a literal; of the three, only kicking is scaled by position blocks.
            players.dataRow[row].floatdata[0] = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            players.dataRow[row].floatdata[1] = 0.25f; 
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.kicking;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.kicking;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // GOALKICKING
            row = 21;
            players.dataRow[row].intdata[0] = 21;
            players.dataRow[row].floatdata[0] = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.goalkicking;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.goalkicking;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // FINESSE
            row = 22;
            players.dataRow[row].intdata[0] = 22;
            players.dataRow[row].floatdata[0] = _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.finesse;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.finesse;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // INJURY
            row = 23;
            players.dataRow[row].intdata[0] = 23;
            // Injury is the sixth physical row; its weight comes from a class constant and no
            // block changes it.
            players.dataRow[row].floatdata[0] = _ABS_WEIGHT_TRAIN_EFFECT_RANGE;
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.injury;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.injury;
            players.dataRow[row].floatdata[5] = 3f;
            players.dataRow[row].intdata[1] = 0;

            // OFFLOADS
            row = 24;
            players.dataRow[row].intdata[0] = 24;
            // Offloads start at 30 and are never scaled, so they win the skill search only when
            // every other skill row ends lower after penalties and damping.
            players.dataRow[row].floatdata[0] = 30f; 
            players.dataRow[row].floatdata[1] = 0.25f; 
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.offloads;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.offloads;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // BODY FAT
            row = 25;
            players.dataRow[row].intdata[0] = 25;
            // Body fat and leadership sit at -1000 like the set-piece rows, but no position block
            // ever lifts them.
            players.dataRow[row].floatdata[0] = -1000f; // AI neutral
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.bodyfat;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.bodyfat;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // LEADERSHIP
            row = 26;
            players.dataRow[row].intdata[0] = 26;
            players.dataRow[row].floatdata[0] = -1000f; // AI neutral
            players.dataRow[row].floatdata[1] = 0.25f;
            players.dataRow[row].floatdata[2] = availplayers.players[x].attributesInit.leadership;
            players.dataRow[row].floatdata[3] = 0f;
            players.dataRow[row].floatdata[4] = availplayers.players[x].attributes.leadership;
            players.dataRow[row].floatdata[5] = 5f;
            players.dataRow[row].intdata[1] = 1;

            // DEPTH CHART REL POSITION ADJUSTMENTS
            // OFFENSIVE STRATEGIES
            if (trainingstrategy == 1)
            {
                // Strategy 1 runs before the position blocks, so a slot 15 player under it ends
                // with a speed weight of 99 * 1.1 * 2 = 217.8.
                row = 1; // speed
                players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; // strongly multiplicative change to speed
                players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid
            }

            // DEFENSIVE STRATEGIES
            if (trainingstrategy == 2)
            {
                // Strategy 2 compounds with the forward blocks: a slot 1 player under it gets a
                // strength weight of 95 * 1.1 * 1.25 = 130.625, which scrummaging then copies.
                row = 11; // strength
                players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; // strongly multiplicative change to strength
                players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid
            }


            int positionOnDepthChart = -1; // didnt find a role so its -1 until something changes the value below

            // GEN 7s RESULTS ASSIGNMENT
            for (int y = 0; y < depthcharts.numPlayers; y++)
            {
                // Matching is by ID against the chart selectTeam returned; the break keeps the
                // first matching slot, and a player absent from the chart stays at -1.
                if (availplayers.players[x].ID == depthcharts.players[y].ID) // note we dont need a  flag if IDs dont exist because of "selectTeam"
                {
                    // Slots are 1-based: index 0 in the chart is slot 1.
                    positionOnDepthChart = y + 1;
                    // Slots 16 to 22 are folded onto starting slots so they share those weights:
                    // 16 to 1, 17 to 2, 18 to 4, 19 to 8, 20 to 10, 21 to 12, 22 to 15.
                    if (positionOnDepthChart > 15)
                    {
                        // MAP REPLACEMENTS ONTO THEIR STARTING POSITION
                        if (positionOnDepthChart == 16)
                            positionOnDepthChart = 1;

                        if (positionOnDepthChart == 17)
                            positionOnDepthChart = 2;

                        if (positionOnDepthChart == 18)
                            positionOnDepthChart = 4;

                        if (positionOnDepthChart == 19)
                            positionOnDepthChart = 8;

                        if (positionOnDepthChart == 20)
                            positionOnDepthChart = 10;

                        if (positionOnDepthChart == 21)
                            positionOnDepthChart = 12;

                        // At most one of these tests can match, since every target is 15 or below;
                        // a slot of 23 or more passes through unchanged and matches none of the
                        // blocks below.
                        if (positionOnDepthChart == 22)
                            positionOnDepthChart = 15;
                    }
                    break;
                }
            }

            // Players without a slot keep the base weights plus any strategy change.
            if (positionOnDepthChart != -1)
            {

                // KEY POSITIONS POSITIONAL VALUE ADJUSTMENTS
                if (positionOnDepthChart == 1 || positionOnDepthChart == 3)
                {
                    // Slots 1 and 3 share one block: strength, scrummaging and breaktackle.
                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    // Scrummaging copies strength's weight after it was scaled, so this must
                    // follow the strength change; with no strategy, 95 * 1.25 = 118.75 replaces
                    // the -1000 base.
                    row = 17; // scrummaging
                    players.dataRow[row].floatdata[0] = 1f * players.dataRow[11].floatdata[0]; // follows strength
                    // 0.5 * 0.8 leaves 0.4 per gained point.
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; 
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 
                }

                // Slot 2 repeats the slot 1 and 3 changes and adds lineout throwing.
                if (positionOnDepthChart == 2)
                {
                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 17; // scrummaging
                    players.dataRow[row].floatdata[0] = 1f * players.dataRow[11].floatdata[0]; // follows strength
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 15; // lineout throwing
                    // With no strategy this gives 0.95 * 118.75 = 112.8125.
                    players.dataRow[row].floatdata[0] = 0.95f * players.dataRow[11].floatdata[0]; // not much less important than strength
                    // The coefficient is copied outright, so with no strategy lineout throwing
                    // shares strength's 0.25 * 0.8 = 0.2.
                    players.dataRow[row].floatdata[1] = players.dataRow[11].floatdata[1];

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; 
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 
                }

                // Slots 4 and 5 scale strength by a class constant instead of a literal;
                // scrummaging still follows whatever that yields.
                if (positionOnDepthChart == 4 || positionOnDepthChart == 5)
                {
                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 17; // scrummaging
                    players.dataRow[row].floatdata[0] = 1f * players.dataRow[11].floatdata[0]; // follows strength
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 14; // LOJ
                    // Set outright rather than scaled, so the -1000 base plays no part in this
                    // slot's lineout-jumping score.
                    players.dataRow[row].floatdata[0] = 95f;
                    players.dataRow[row].floatdata[1] = 0.25f;

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; 
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 
                }

                // Slots 6 to 8 add rucking to the common forward changes.
                if (positionOnDepthChart == 6 || positionOnDepthChart == 7 || positionOnDepthChart == 8)
                {
                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 17; // scrummaging
                    players.dataRow[row].floatdata[0] = 1f * players.dataRow[11].floatdata[0]; // follows strength
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 16; // RUCKING
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; // similar in relevance to strength
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; // much weaker but dramatic change to that of the punishment in the sigmoid

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0]; 
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 
                }

                // Slot 9 scales most running and ball rows by 1.1 and leans hardest on tackling
                // and passing.
                if (positionOnDepthChart == 9)
                {
                    row = 1; // speed
                    // Each 1.1 here pairs with the same class-constant coefficient factor that
                    // strategy 1 applies to speed.
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 2; // acceleration
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 3; // awareness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 6; // tacklng
                    players.dataRow[row].floatdata[0] = 1.5f * players.dataRow[row].floatdata[0];
                    // 1.5 on the weight and half the coefficient: 90 becomes 135 at 0.125 per
                    // gained point.
                    players.dataRow[row].floatdata[1] = 0.5f * players.dataRow[row].floatdata[1]; 

                    row = 7; // agility
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 8; // elusiveness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 9; // fend
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 12; // handling
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 13; // HIGHBALL
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    // Highball moves by 1% in every backline block: 50 to 50.5, coefficient 1 to
                    // 0.99.
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1]; 

                    row = 19; // PASS
                    // Passing doubles to 170 and its coefficient falls to 0.025, so past gains
                    // barely reduce it.
                    players.dataRow[row].floatdata[0] = 2f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.1f * players.dataRow[row].floatdata[1]; 

                    row = 20; // KICK
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 
                }

                // Slot 10 weights handling, passing and kicking most, with acceleration and
                // elusiveness scaled by a class constant.
                if (positionOnDepthChart == 10)
                {
                    row = 1; // speed
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 2; // acceleration
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1];

                    row = 3; // awareness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 6; // tacklng
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 7; // agility
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 8; // elusiveness
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1];

                    row = 9; // fend
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1];

                    row = 12; // handling
                    // 80 * 1.3 = 104 with a coefficient of 0.25.
                    players.dataRow[row].floatdata[0] = 1.3f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.5f * players.dataRow[row].floatdata[1];

                    row = 13; // HIGHBALL
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1];

                    row = 19; // PASS
                    players.dataRow[row].floatdata[0] = 1.5f * players.dataRow[row].floatdata[0];
                    // Passing and kicking both get 1.5 on the weight and a fifth of the
                    // coefficient.
                    players.dataRow[row].floatdata[1] = 0.2f * players.dataRow[row].floatdata[1];

                    row = 20; // KICK
                    players.dataRow[row].floatdata[0] = 1.5f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.2f * players.dataRow[row].floatdata[1];
                }

                // Slot 12 scales most rows by one of two class constants with a 0.8 coefficient,
                // keeping 1.1 for awareness and agility and the usual highball nudge.
                if (positionOnDepthChart == 12)
                {

                    row = 1; // speed
                    players.dataRow[row].floatdata[0] = _MAX_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 2; // acceleration
                    players.dataRow[row].floatdata[0] = _MAX_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[0]; 
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 3; // awareness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 6; // tacklng
                    players.dataRow[row].floatdata[0] = _MAX_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 7; // agility
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 8; // elusiveness
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 9; // fend
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 12; // handling
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 13; // HIGHBALL
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1];

                    row = 19; // PASS
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 20; // KICK
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 
                }

                // Slot 13 differs from slot 12 by giving tackling, breaktackle and strength 1.25
                // and leaving kicking nearly unchanged.
                if (positionOnDepthChart == 13)
                {
                    row = 1; // speed
                    players.dataRow[row].floatdata[0] = _MAX_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 2; // acceleration
                    players.dataRow[row].floatdata[0] = _MAX_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 3; // awareness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 6; // tacklng
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 7; // agility
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 8; // elusiveness
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 9; // fend
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 10; // breaktackle
                    // 1.25 on the weight and 0.8 on the coefficient: breaktackle 85 becomes 106.25
                    // at 0.2 per point.
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 12; // handling
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 13; // HIGHBALL
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1];

                    row = 19; // PASS
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1];

                    row = 20; // KICK
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1]; 
                }

                // Slots 11 and 14 share one block that matches slot 15 except for kicking.
                if (positionOnDepthChart == 11 || positionOnDepthChart == 14)
                {
                    row = 1; // speed
                    // Speed doubles: 99 becomes 198 with a coefficient of 0.125, so a 10-point
                    // gain costs only 1.25.
                    players.dataRow[row].floatdata[0] = 2f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.5f * players.dataRow[row].floatdata[1]; 

                    row = 2; // acceleration
                    // Acceleration becomes 95 * 1.5 = 142.5 at 0.2 per point.
                    players.dataRow[row].floatdata[0] = 1.5f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 3; // awareness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 6; // tacklng
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 7; // agility
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 8; // elusiveness
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 9; // fend
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 12; // handling
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 13; // HIGHBALL
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1];

                    row = 19; // PASS
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1];

                    row = 20; // KICK
                    players.dataRow[row].floatdata[0] = 1.05f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.95f * players.dataRow[row].floatdata[1];
                }

                // Slot 15 differs from slots 11 and 14 only in scaling kicking by a class constant
                // with a 0.8 coefficient.
                if (positionOnDepthChart == 15)
                {
                    row = 1; // speed
                    players.dataRow[row].floatdata[0] = 2f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.5f * players.dataRow[row].floatdata[1]; 

                    row = 2; // acceleration
                    players.dataRow[row].floatdata[0] = 1.5f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 3; // awareness
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 6; // tacklng
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 7; // agility
                    players.dataRow[row].floatdata[0] = 1.1f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[1]; 

                    row = 8; // elusiveness
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 9; // fend
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 10; // breaktackle
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 11; // strength
                    players.dataRow[row].floatdata[0] = 1.25f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 12; // handling
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 

                    row = 13; // HIGHBALL
                    players.dataRow[row].floatdata[0] = 1.01f * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.99f * players.dataRow[row].floatdata[1];

                    row = 19; // PASS
                    players.dataRow[row].floatdata[0] = _MIN_HOUSE_OFFER_PRICE * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1];

                    row = 20; // KICK
                    players.dataRow[row].floatdata[0] = _MAX_MARKET_VIEW_FACTOR * players.dataRow[row].floatdata[0];
                    players.dataRow[row].floatdata[1] = 0.8f * players.dataRow[row].floatdata[1]; 
                }
            }

            // Scores all 27 rows once every weight and coefficient is final for this player.
            for (int y = 0; y < players.numrows; y++)
            {
                // Score = weight - coefficient * (current - initial); e.g. handling with weight 80
                // and coefficient 0.5 that went from 70 to 75 scores 80 - 2.5 = 77.5. A value
                // below its initial makes the term negative and raises the score.
                players.dataRow[y].floatdata[3] = players.dataRow[y].floatdata[0] - players.dataRow[y].floatdata[1] * (players.dataRow[y].floatdata[4] - players.dataRow[y].floatdata[2]);

                // The 500 is subtracted before damping, so a speed of 99 that started at 60
                // becomes 99 - 9.75 - 500 = -410.75 and is then damped.
                if (players.dataRow[y].floatdata[4] >= 99f)
                    players.dataRow[y].floatdata[3] -= 500f; // general penalty for nearly max

                // trainValue gets the current value, the row's [5] value, the initial value and
                // the bounds 1 and 99; only its difference from the current value is used below.
                float predval = trainValue(players.dataRow[y].floatdata[4], players.dataRow[y].floatdata[5], players.dataRow[y].floatdata[2], 1f, 99f);

                // The three thresholds are tested independently, so they stack: a remaining gain
                // of 0.02 passes all three and multiplies the score by 0.95, the class constant
                // and 0.8 in turn. Each multiplication moves the score toward zero, whatever its
                // sign.
                if ((predval - players.dataRow[y].floatdata[4]) < 0.1) // not much improvement left so the neutral rate should be a tad bit weaker
                    players.dataRow[y].floatdata[3] = 0.95f * players.dataRow[y].floatdata[3];

                // A remaining gain between 0.025 and 0.05 gets only the first two factors.
                if ((predval - players.dataRow[y].floatdata[4]) < 0.05) // not much improvement left so the neutral rate should be a tad bit weaker
                    players.dataRow[y].floatdata[3] = _MIN_MARKET_VIEW_FACTOR * players.dataRow[y].floatdata[3];

                if ((predval - players.dataRow[y].floatdata[4]) < 0.025) // not much improvement left so the neutral rate should be a tad bit weaker
                    players.dataRow[y].floatdata[3] = 0.8f * players.dataRow[y].floatdata[3];
            }

            // Starting point for each search; because the comparison is strict, a category where
            // no row beats -100000 leaves the player's previous setting untouched.
            float maxval = -100000f; // initialize

            // PHYSICAL ADJ

            for (int y = 0; y < players.numrows; y++)
            {
                // Only category 0 rows compete here; the strict comparison keeps the lowest row
                // index on a tie.
                if (players.dataRow[y].floatdata[3] > maxval && players.dataRow[y].intdata[1] == 0)
                {
                    // The setting is written every time a new maximum appears, so the last write
                    // is the winner.
                    maxval = players.dataRow[y].floatdata[3];
                    // THIS IS THIS PLAYER'S TRAINING SETTING FOR PHYSICAL ATTRIBUTES
                    availplayers.players[x].physicaltrainingsetting = players.dataRow[y].intdata[0];
                }
            }

            // SKILLS ADJ
            maxval = -100000f; // initialize
            // The same search over category 1, which includes endurance.
            for (int y = 0; y < players.numrows; y++)
            {
                // As in the physical search, ties go to the earlier row.
                if (players.dataRow[y].floatdata[3] > maxval && players.dataRow[y].intdata[1] == 1)
                {
                    maxval = players.dataRow[y].floatdata[3];
                    // THIS IS THIS PLAYER'S TRAINING SETTING FOR SKILL ATTRIBUTES
                    availplayers.players[x].skilltrainingsetting = players.dataRow[y].intdata[0];
                }
            }
        }
    }
}

using System;
using UnityEngine;

public partial class uiMainLoop : MonoBehaviour
{
	/// <summary>
	/// Draws one player card at (itemleft, itemtop) and returns its outer rect, 482.5 high and as
	/// wide as ui.uiRect, so the caller can place the next item. ui.flipPlayerCard picks the face.
	/// canflip controls whether the flip buttons appear, drawbackground the backdrop, and
	/// isplayersale swaps the avatar for a sale notice.
	/// </summary>
	private Rect DrawPlayerCard(float itemtop, float itemleft, ref playerData player, bool flipped, bool canflip, bool drawbackground, bool isplayersale)
	{
		Rect result = default(Rect);
		Rect position = default(Rect);
		Rect position2 = default(Rect);
		Rect rect2 = default(Rect);
		Rect position3 = default(Rect);
		Rect position4 = default(Rect);
		Rect position5 = default(Rect);
		Rect position6 = default(Rect);
		Rect position7 = default(Rect);
		string text = string.Empty;
		// Width and any other fields come from ui.uiRect; only position and height are replaced.
		result = ui.uiRect;
		result.x = itemleft;
		result.y = itemtop;
		result.height = 482.5f;
		Rect rect3 = result;
		// Only this copy is stretched to 1024 for the backdrop; result keeps its 482.5 height.
		rect3.height = 1024f;
		if (drawbackground)
		{
			GUI.DrawTexture(rect3, this.workingAreaImage);
		}
		rect3.x = result.x + 5f;
		rect3.y = result.y + 5f;
		rect3.width = 145f;
		rect3.height = 145f;
		// position9 keeps the 145 × 145 avatar box. Later panels on both faces are placed relative
		// to it.
		Rect position9 = rect3;
		if (!isplayersale)
		{
			GUI.DrawTexture(rect3, this.blackTex);
			// A 1 px inset lets the black fill show as a border around the avatar.
			rect3.x += 1f;
			rect3.y += 1f;
			rect3.width -= 2f;
			rect3.height -= 2f;
			GUI.DrawTexture(rect3, this.bgavatar);
			if (this.curravatar != null)
			{
				GUI.DrawTexture(rect3, this.curravatar);
			}
			// The retirement label sits in the avatar's bottom-right corner. The inner box is 143
			// px square at offset 6, so the 45 × 23 label spans x 103–148 and y 125–148, 1 px
			// inside the inner edge.
			if (player.attributes.age >= player.reitrementAge)
			{
				rect3.y += rect3.height;
				rect3.x += rect3.width;
				rect3.height = 23f;
				rect3.width = 45f;
				rect3.y -= rect3.height + 1f;
				rect3.x -= rect3.width + 1f;
				GUI.Label(rect3, this.getLocalisedString("Retiring"), "customStyle5");
			}
		}
		else
		{
			// For a sold player the avatar is replaced by a plain box with a 1 px border, drawn as
			// four strips, and a two-line note.
			GUI.DrawTexture(rect3, this.genTex08);
			rect3 = position9;
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y = position9.y + position9.height - rect3.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position9;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position9.x + position9.width - rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position9;
			rect3.height = 23f;
			rect3.x += 5f;
			rect3.y += 15f;
			GUI.Label(rect3, this.getLocalisedString("Player data captured"), "customStyle5");
			rect3.y += rect3.height;
			GUI.Label(rect3, this.getLocalisedString("at time of sale"), "customStyle5");
		}
		// The face is chosen from ui.flipPlayerCard once per call, so a flip clicked further down
		// only changes what the next pass draws.
		if (!ui.flipPlayerCard)
		{
			rect3.x = position9.x + position9.width + 5f;
			rect3.y = position9.y;
			rect3.width = 190f;
			rect3.height = 257f;
			position = rect3;
			GUI.DrawTexture(position, this.genTex08);
			float num = 23f;
			rect3.height = num;
			GUI.DrawTexture(rect3, this.genTex11);
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			GUI.Label(rect3, this.getLocalisedString("Attributes"), "customStyle5");
			rect3 = position;
			rect3.height = 1f;
			rect3.y = position.y + position.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position.x + position.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			// num2 holds the current value and num3 the initial one. num4 is the full bar width
			// for a value of 100. Values are read on a 0–100 scale, and anything above 100 draws
			// past the grey track.
			float num2 = 75f;
			float num3 = 50f;
			float num4 = 164f;
			for (int i = 0; i < 6; i++)
			{
				if (i == 0)
				{
					text = this.getLocalisedString("Speed");
					num2 = player.attributes.speed;
					num3 = player.attributesInit.speed;
				}
				if (i == 1)
				{
					text = this.getLocalisedString("Accel.");
					num2 = player.attributes.acceleration;
					num3 = player.attributesInit.acceleration;
				}
				if (i == 2)
				{
					text = this.getLocalisedString("Fitness");
					num2 = player.attributes.fitness;
					num3 = player.attributesInit.fitness;
				}
				if (i == 3)
				{
					text = this.getLocalisedString("Agility");
					num2 = player.attributes.agility;
					num3 = player.attributesInit.agility;
				}
				if (i == 4)
				{
					text = this.getLocalisedString("Strength");
					num2 = player.attributes.strength;
					num3 = player.attributesInit.strength;
				}
				if (i == 5)
				{
					text = this.getLocalisedString("Injury");
					num2 = player.attributes.injury;
					num3 = player.attributesInit.injury;
				}
				rect3.x = position.x + 5f;
				rect3.width = 157f;
				float num5 = 15.5f;
				rect3.height = num5;
				// Row pitch is 15.5 + 3 + 5 = 23.5: a label line, then a bar 80% of the label
				// height. Row 5 starts 30 + 5 × 23.5 = 147.5 below the panel top, and its bar ends
				// near 175, inside the 257-high panel.
				rect3.y = position.y + 30f + (float)i * (rect3.height + 3f + 5f);
				GUI.Label(rect3, text, "customStyle5");
				rect3.width = num4;
				rect3.height = 0.8f * num5;
				rect3.y += num5;
				GUI.DrawTexture(rect3, this.transGreyTex);
				// The bar has three layers: grey track, yellow for the current value, then the
				// initial value drawn over it. The yellow left visible is the gain since
				// attributesInit. Example: speed 75 with initial 50 gives a 123-wide yellow bar
				// under an 82-wide overlay, leaving 41 px of yellow. If the current value is below
				// the initial one, the overlay is longer and no yellow shows.
				rect3.width = num4 * (num2 / 100f);
				GUI.DrawTexture(rect3, this.transYellowTex);
				rect3.width = num4 * (num3 / 100f);
				GUI.DrawTexture(rect3, this.playerCardBarTex1);
				rect3.width = 100f;
				rect3.x += 2f;
				// Convert.ToInt32 on a float rounds to nearest with halves to even, so 72.5 shows
				// as 72 and 73.5 as 74.
				GUI.Label(rect3, Convert.ToInt32(num2).ToString(), "customStyle5");
			}
			rect3.x = position.x + position.width + 5f;
			rect3.y = position.y;
			// The skills panel is twice the attribute panel less the gap, 2 × 190 − 5 = 375 wide,
			// with room for two columns 180 apart.
			rect3.width = position.width * 2f - 5f;
			rect3.height = 297f;
			position2 = rect3;
			GUI.DrawTexture(position2, this.genTex08);
			num = 23f;
			rect3.height = num;
			GUI.DrawTexture(rect3, this.genTex11);
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			GUI.Label(rect3, this.getLocalisedString("Skills"), "customStyle5");
			rect3 = position2;
			rect3.height = 1f;
			rect3.y = position2.y + position2.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position2;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position2.x + position2.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position2;
			rect3.width = 18f;
			rect3.height = rect3.width;
			rect3.y = position2.y + position2.height - rect3.height - 5f;
			rect3.x = position2.x + position2.width - rect3.width - 5f;
			for (int j = 0; j < 18; j++)
			{
				if (j == 0)
				{
					text = this.getLocalisedString("Awareness");
					num2 = player.attributes.awareness;
					num3 = player.attributesInit.awareness;
				}
				if (j == 1)
				{
					text = this.getLocalisedString("Discipline");
					num2 = player.attributes.discipline;
					num3 = player.attributesInit.discipline;
				}
				if (j == 2)
				{
					text = this.getLocalisedString("Tackling");
					num2 = player.attributes.tackling;
					num3 = player.attributesInit.tackling;
				}
				if (j == 3)
				{
					text = this.getLocalisedString("Elusiveness");
					num2 = player.attributes.elusiveness;
					num3 = player.attributesInit.elusiveness;
				}
				if (j == 4)
				{
					text = this.getLocalisedString("Fending");
					num2 = player.attributes.fend;
					num3 = player.attributesInit.fend;
				}
				if (j == 5)
				{
					text = this.getLocalisedString("Brk. Tackle");
					num2 = player.attributes.breaktackle;
					num3 = player.attributesInit.breaktackle;
				}
				if (j == 6)
				{
					text = this.getLocalisedString("Handling");
					num2 = player.attributes.handling;
					num3 = player.attributesInit.handling;
				}
				if (j == 7)
				{
					text = this.getLocalisedString("High ball");
					num2 = player.attributes.highball;
					num3 = player.attributesInit.highball;
				}
				if (j == 8)
				{
					text = this.getLocalisedString("LO Jump");
					num2 = player.attributes.lineoutjumping;
					num3 = player.attributesInit.lineoutjumping;
				}
				if (j == 9)
				{
					text = this.getLocalisedString("LO Throw");
					num2 = player.attributes.lineoutthrow;
					num3 = player.attributesInit.lineoutthrow;
				}
				if (j == 10)
				{
					text = this.getLocalisedString("Ruck");
					num2 = player.attributes.rucking;
					num3 = player.attributesInit.rucking;
				}
				if (j == 11)
				{
					text = this.getLocalisedString("Scrum");
					num2 = player.attributes.scrummaging;
					num3 = player.attributesInit.scrummaging;
				}
				if (j == 12)
				{
					text = this.getLocalisedString("Passing");
					num2 = player.attributes.passing;
					num3 = player.attributesInit.passing;
				}
				if (j == 13)
				{
					text = this.getLocalisedString("Kicking");
					num2 = player.attributes.kicking;
					num3 = player.attributesInit.kicking;
				}
				if (j == 14)
				{
					text = this.getLocalisedString("Goal Kick");
					num2 = player.attributes.goalkicking;
					num3 = player.attributesInit.goalkicking;
				}
				if (j == 15)
				{
					text = this.getLocalisedString("Finesse");
					num2 = player.attributes.finesse;
					num3 = player.attributesInit.finesse;
				}
				if (j == 16)
				{
					text = this.getLocalisedString("Offloads");
					num2 = player.attributes.offloads;
					num3 = player.attributesInit.offloads;
				}
				if (j == 17)
				{
					text = this.getLocalisedString("Leadership");
					num2 = player.attributes.leadership;
					num3 = player.attributesInit.leadership;
				}
				rect3.x = position2.x + 5f;
				rect3.width = 157f;
				float num6 = 15.5f;
				rect3.height = num6;
				rect3.y = position2.y + 30f + (float)j * (rect3.height + 3f + 5f);
				// Skills 9–17 move to the second column and restart at row 0, so each column holds
				// nine rows. Row 8 starts 30 + 8 × 23.5 = 218 down, and its bar ends inside the
				// 297-high panel.
				if (j > 8)
				{
					rect3.x += 180f;
					rect3.y = position2.y + 30f + (float)(j - 9) * (rect3.height + 3f + 5f);
				}
				GUI.Label(rect3, text, "customStyle5");
				rect3.width = num4;
				rect3.height = 0.8f * num6;
				rect3.y += num6;
				GUI.DrawTexture(rect3, this.transGreyTex);
				rect3.width = num4 * (num2 / 100f);
				GUI.DrawTexture(rect3, this.transYellowTex);
				rect3.width = num4 * (num3 / 100f);
				GUI.DrawTexture(rect3, this.playerCardBarTex1);
				rect3.width = 100f;
				rect3.x += 2f;
				GUI.Label(rect3, Convert.ToInt32(num2).ToString(), "customStyle5");
			}
			rect3.x = position9.x;
			// The breakdown panel spans from the avatar's left edge to the attribute panel's right
			// edge: 145 + 5 + 190 = 340 wide.
			rect3.width = position.x + position.width - rect3.x;
			rect3.y = position.y + position.height + 5f;
			rect3.height = 112.5f;
			position3 = rect3;
			GUI.DrawTexture(position3, this.genTex08);
			num = 23f;
			rect3.height = num;
			GUI.DrawTexture(rect3, this.genTex11);
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			GUI.Label(rect3, this.getLocalisedString("Breakdown"), "customStyle5");
			rect3 = position3;
			rect3.height = 1f;
			rect3.y = position3.y + position3.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position3;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position3.x + position3.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			// num7 counts only roles actually drawn. A role with zero stars is skipped and takes
			// no slot, so the grid closes up instead of leaving gaps.
			int num7 = 0;
			float num8 = 78.5f;
			rect3 = position3;
			rect3.x += 5f;
			rect3.y += 37f;
			rect3.height = 30f;
			rect3.width = num8 + 40f;
			float num9 = 27.5f;
			float num10 = 110f;
			float y = rect3.y;
			string text2 = string.Empty;
			for (int k = 0; k < 8; k++)
			{
				int num11 = 0;
				if (k == 0)
				{
					// The star count comes from the role OVR between the 1-star and 5-star
					// thresholds. If the rating is fractional, Convert.ToInt32 rounds halves to
					// even, so 2.5 becomes 2 and 3.5 becomes 4.
					num11 = Convert.ToInt32(this.ovrToStarRating(player.spaceAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Space attack");
				}
				if (k == 1)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.powerAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Power attack");
				}
				if (k == 2)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.defenseOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Defence");
				}
				if (k == 3)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.playmakerOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Playmaker");
				}
				if (k == 4)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.superbootOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Superboot");
				}
				if (k == 5)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.ruckOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Ruck");
				}
				if (k == 6)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.scrumOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Scrum");
				}
				if (k == 7)
				{
					num11 = Convert.ToInt32(this.ovrToStarRating(player.lineoutOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					text2 = this.getLocalisedString("Lineout");
				}
				if (num11 > 0)
				{
					this.DrawStarGrid(rect3.x, rect3.y, num11, 5, num8);
					rect2 = rect3;
					rect2.x = rect2.x;
					// The role name sits 14 px above its stars.
					rect2.y -= 14f;
					rect2.width = 100f;
					rect2.height = 30f;
					GUI.Label(rect2, text2, "customStyle5");
					num7++;
					// Three roles go in each column, 27.5 apart. After the 3rd and 6th drawn role
					// the next one starts a new column 110 to the right, back at the top. Eight
					// drawn roles fill columns of 3, 3 and 2 at x offsets 5, 115 and 225.
					if (num7 == 1 || num7 == 2 || num7 == 4 || num7 == 5 || num7 == 7)
					{
						rect3.y += num9;
					}
					if (num7 == 3 || num7 == 6)
					{
						rect3.y = y;
						rect3.x += num10;
						rect2.y = rect3.y - 5f;
						rect2.height = position3.height - 30f;
						rect2.x = rect3.x - 5f;
						rect2.width = 1f;
					}
				}
			}
			rect3.x = position2.x;
			rect3.y = position2.y + position2.height + 5f;
			rect3.width = position2.width;
			// This panel fills the space under the skills panel down to 5 px above the card
			// bottom: 482.5 − 5 − (5 + 297 + 5) = 170.5.
			rect3.height = result.y + result.height - 5f - rect3.y;
			position4 = rect3;
			GUI.DrawTexture(position4, this.genTex08);
			num = 23f;
			rect3.height = num;
			GUI.DrawTexture(rect3, this.genTex11);
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			GUI.Label(rect3, this.getLocalisedString("Training rates"), "customStyle5");
			rect3 = position4;
			rect3.height = 1f;
			rect3.y = position4.y + position4.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position4;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position4.x + position4.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position4;
			rect3.width = 18f;
			rect3.height = rect3.width;
			rect3.y = position4.y + position4.height - rect3.height - 5f;
			rect3.x = position4.x + position4.width - rect3.width - 5f;
			// A click only sets the flag. The rest of this pass still draws the front, and the
			// back appears on the next GUI pass.
			if (canflip && GUI.Button(rect3, GUIContent.none, "customStyle32"))
			{
				ui.flipPlayerCard = true;
			}
			for (int l = 0; l < 2; l++)
			{
				// Row 0 is physical training and row 1 skill training. Both layers get the same
				// value, so no yellow gain strip shows here. The fractions are scaled by 100, so
				// 0.35 draws a bar 57.4 wide and prints 35.
				text = ((l != 0) ? this.getLocalisedString("Skill") : this.getLocalisedString("Physical"));
				if (l == 0)
				{
					num2 = 100f * player.uniqueTrainingFracPhysAtt;
					num3 = num2;
				}
				if (l == 1)
				{
					num2 = 100f * player.uniqueTrainingFracSkills;
					num3 = num2;
				}
				rect3.x = position4.x + 5f;
				rect3.width = 87f;
				float num12 = 15.5f;
				rect3.height = num12;
				rect3.y = position4.y + 30f + (float)l * (rect3.height + 3f + 5f);
				// The skill rate moves to the second column, 180 to the right, on the first row.
				if (l > 0)
				{
					rect3.x += 180f;
					rect3.y = position4.y + 30f + (float)(l - 1) * (rect3.height + 3f + 5f);
				}
				GUI.Label(rect3, text, "customStyle5");
				rect3.width = num4;
				rect3.height = 0.8f * num12;
				rect3.y += num12;
				GUI.DrawTexture(rect3, this.transGreyTex);
				rect3.width = num4 * (num2 / 100f);
				GUI.DrawTexture(rect3, this.transYellowTex);
				rect3.width = num4 * (num3 / 100f);
				GUI.DrawTexture(rect3, this.playerCardBarTex1);
				rect3.width = 100f;
				rect3.x += 2f;
				GUI.Label(rect3, Convert.ToInt32(num2).ToString(), "customStyle5");
			}
			string text3 = string.Empty;
			string text4 = string.Empty;
			// The previous-gain codes share one numbering across physical and skill attributes; 1,
			// 2, 5, 7, 11 and 23 are physical. Any other code leaves its text empty, and that half
			// drops out of the summary.
			if (player.physicalpreviousgainSetting == 1)
			{
				text3 = this.getLocalisedString("speed");
			}
			if (player.physicalpreviousgainSetting == 2)
			{
				text3 = this.getLocalisedString("acceleration");
			}
			if (player.skillpreviousgainSetting == 3)
			{
				text4 = this.getLocalisedString("awareness");
			}
			if (player.skillpreviousgainSetting == 4)
			{
				text4 = this.getLocalisedString("discipline");
			}
			if (player.physicalpreviousgainSetting == 5)
			{
				text3 = this.getLocalisedString("fitness");
			}
			if (player.skillpreviousgainSetting == 6)
			{
				text4 = this.getLocalisedString("tackling");
			}
			if (player.physicalpreviousgainSetting == 7)
			{
				text3 = this.getLocalisedString("agility");
			}
			if (player.skillpreviousgainSetting == 8)
			{
				text4 = this.getLocalisedString("elusiveness");
			}
			if (player.skillpreviousgainSetting == 9)
			{
				text4 = this.getLocalisedString("fend");
			}
			if (player.skillpreviousgainSetting == 10)
			{
				text4 = this.getLocalisedString("breaktackle");
			}
			if (player.physicalpreviousgainSetting == 11)
			{
				text3 = this.getLocalisedString("strength");
			}
			if (player.skillpreviousgainSetting == 12)
			{
				text4 = this.getLocalisedString("handling");
			}
			if (player.skillpreviousgainSetting == 13)
			{
				text4 = this.getLocalisedString("highball");
			}
			if (player.skillpreviousgainSetting == 14)
			{
				text4 = this.getLocalisedString("lineoutjumping");
			}
			if (player.skillpreviousgainSetting == 15)
			{
				text4 = this.getLocalisedString("lineoutthrow");
			}
			if (player.skillpreviousgainSetting == 16)
			{
				text4 = this.getLocalisedString("rucking");
			}
			if (player.skillpreviousgainSetting == 17)
			{
				text4 = this.getLocalisedString("scrummaging");
			}
			if (player.skillpreviousgainSetting == 18)
			{
				text4 = this.getLocalisedString("form");
			}
			if (player.skillpreviousgainSetting == 19)
			{
				text4 = this.getLocalisedString("passing");
			}
			if (player.skillpreviousgainSetting == 20)
			{
				text4 = this.getLocalisedString("kicking");
			}
			if (player.skillpreviousgainSetting == 21)
			{
				text4 = this.getLocalisedString("goalkicking");
			}
			if (player.skillpreviousgainSetting == 22)
			{
				text4 = this.getLocalisedString("finesse");
			}
			if (player.physicalpreviousgainSetting == 23)
			{
				text3 = this.getLocalisedString("injury");
			}
			if (player.skillpreviousgainSetting == 24)
			{
				text4 = this.getLocalisedString("offloads");
			}
			if (player.skillpreviousgainSetting == 26)
			{
				text4 = this.getLocalisedString("leadership");
			}
			if (text3 != string.Empty)
			{
				// "F1" rounds to one decimal using the current culture's separator, so a gain of
				// 0.46 reads "(+0.5)".
				text3 = text3 + " (+" + player.physicalpreviousgain.ToString("F1") + ")";
			}
			if (text4 != string.Empty)
			{
				text4 = text4 + " (+" + player.skillpreviousgain.ToString("F1") + ")";
			}
			rect3.x = position4.x + 5f;
			rect3.width = 350f;
			rect3.height = 31f;
			rect3.y = position4.y + 65f;
			// The summary is drawn only if at least one gain was recorded. With only one present,
			// the halves are still joined by a space.
			if (text3 != string.Empty || text4 != string.Empty)
			{
				GUI.Label(rect3, this.getLocalisedString("Previous weeks general training") + ": \n" + text3 + " " + text4, "customStyle5");
			}
			rect3.x = position9.x;
			rect3.width = position9.width;
			rect3.y = position9.y + position9.height + 5f;
			rect3.height = position.y + position.height - rect3.y;
			position5 = rect3;
			GUI.DrawTexture(position5, this.genTex08);
			num = 23f;
			rect3.height = num;
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			rect3 = position5;
			rect3.height = 1f;
			rect3.y = position5.y + position5.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position5;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position5.x + position5.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position5.x + 5f;
			rect3.width = 100f;
			rect3.height = 30f;
			rect3.y = position5.y + 5f;
			GUI.Label(rect3, (this.getLocalisedString("Preferred position") + ":\n" + this.getLocalisedString(getHardCodedPrefPosString(player.prefposID))), "customStyle5");
			rect3.x += rect3.width - 14f;
			rect3.y += 35f;
			rect3.width = 30f;
			rect3.height = 30f;
			// "F0" rounds to a whole number, so an OVR of 71.6 shows 72.
			GUI.Label(rect3, player.ovr.ToString("F0"), "customStyle83");
			rect3.x += rect3.width - 12f;
			rect3.y += rect3.height - 14f;
			GUI.Label(rect3, this.getLocalisedString("OVR"), "customStyle84");
			rect3.x = position5.x + 5f;
			rect3.width = 100f;
			rect3.height = 30f;
			rect3.y = position5.y + 68f;
			GUI.Label(rect3, this.getLocalisedString("Country") + ":\n" + this.getLocalisedString(player.country), "customStyle5");
			rect3.width = 35f;
			rect3.height = rect3.width;
			rect3.x = position5.x + position5.width - rect3.width - 60f;
			rect3.y = position5.y + 36f;
			GUI.DrawTexture(rect3, ui.countryFlagDictionary[player.country]);
			rect3.x = position3.x;
			rect3.width = position3.width;
			rect3.y = position3.y + position3.height + 5f;
			rect3.height = result.y + result.height - 5f - rect3.y;
			position6 = rect3;
			GUI.DrawTexture(position6, this.genTex08);
			num = 23f;
			rect3.height = num;
			GUI.DrawTexture(rect3, this.genTex11);
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			GUI.Label(rect3, this.getLocalisedString("Medical status"), "customStyle5");
			rect3 = position6;
			rect3.height = 1f;
			rect3.y = position6.y + position6.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = position6;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position6.x + position6.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = position6.x + 5f;
			rect3.width = 350f;
			rect3.height = 38.5f;
			rect3.y = position6.y + 26f;
			string text5 = this.getLocalisedString("Healthy");
			// Injury types 1–3 share one label and differ only in stated capacity: 90%, 85% and
			// 75%.
			if (player.injurytype > 0)
			{
				if (player.injurytype == 1)
				{
					text5 = this.getLocalisedString("Niggling injury");
				}
				if (player.injurytype == 2)
				{
					text5 = this.getLocalisedString("Niggling injury");
				}
				if (player.injurytype == 3)
				{
					text5 = this.getLocalisedString("Niggling injury");
				}
				text5 += "\n";
				if (player.injurytype == 1)
				{
					text5 = text5 + this.getLocalisedString("Performance capacity") + ": 90%";
				}
				if (player.injurytype == 2)
				{
					text5 = text5 + this.getLocalisedString("Performance capacity") + ": 85%";
				}
				if (player.injurytype == 3)
				{
					text5 = text5 + this.getLocalisedString("Performance capacity") + ": 75%";
				}
				text5 += "\n";
				text5 = text5 + this.getLocalisedString("Rest required for full recovery") + ": " + player.injuryweeksremaining.ToString() + " " + this.getLocalisedString("game(s)");
			}
			GUI.Label(rect3, text5, "customStyle5");
			if (player.injurytype > 0)
			{
				rect3.width = 32f;
				rect3.height = rect3.width;
				rect3.y = position6.y + 30f;
				rect3.x = position6.x + position6.width - rect3.width - 5f;
				GUI.DrawTexture(rect3, this.medicIcon);
			}
		}
		else
		{
			Rect rect4 = default(Rect);
			// Scale factors for the per-80 view. They stay 1 when the toggle is off, so the same
			// expressions print plain totals with "F0". A row with MIN of 0 also keeps 1, which
			// avoids dividing by zero and shows the raw counts. Example: 200 minutes gives 80/200
			// = 0.4, so 10 tackles show as 4.0.
			float num13 = 1f;
			float num14 = 1f;
			float num15 = 1f;
			string text6 = "F0";
			// Totals print with no decimals, per-80 values with one.
			if (ui.showStatsPer80min)
			{
				text6 = "F1";
				if (player.statsCurrSeason.MIN > 0)
				{
					num13 = 80f / player.statsCurrSeason.MIN;
				}
				if (player.statsAllSeasons.MIN > 0)
				{
					num14 = 80f / player.statsAllSeasons.MIN;
				}
				if (player.statsInternational.MIN > 0)
				{
					num15 = 80f / player.statsInternational.MIN;
				}
			}
			// These factors serve only the PR column. They default to 0 rather than 1 and apply
			// whether or not per-80 is on, so PR always shows per 80 minutes and reads 0.0 for a
			// player with no minutes. Example: PR 150 over 240 minutes gives 80/240 × 150 = 50.0.
			float num16 = 0f;
			float num17 = 0f;
			float num18 = 0f;
			if (player.statsCurrSeason.MIN > 0)
			{
				num16 = 80f / player.statsCurrSeason.MIN;
			}
			if (player.statsAllSeasons.MIN > 0)
			{
				num17 = 80f / player.statsAllSeasons.MIN;
			}
			if (player.statsInternational.MIN > 0)
			{
				num18 = 80f / player.statsInternational.MIN;
			}
			rect3.x = position9.x + position9.width + 5f;
			rect3.y = position9.y;
			rect3.width = 570f;
			rect3.height = 145f;
			position7 = rect3;
			Rect rect5 = default(Rect);
			Rect position11 = default(Rect);
			rect5.x = position7.x;
			rect5.y = position7.y;
			rect5.width = position7.width;
			float num19 = 33.75f;
			rect5.height = num19;
			// Three rows per table: row 0 holds the column codes, row 1 the current season and row
			// 2 all seasons. Each table is 3 × 33.75 = 101.25 high.
			int num20 = 3;
			for (int m = 0; m < num20; m++)
			{
				// Row shading alternates by index: even rows use genTex08, odd rows transGreyTex.
				if (!uiMainLoop.IsOdd(m))
				{
					GUI.DrawTexture(rect5, this.genTex08);
				}
				else
				{
					GUI.DrawTexture(rect5, this.transGreyTex);
				}
				bool flag = false;
				bool flag2 = false;
				// The first row gets borders top and bottom, setting off the header codes. The
				// last row gets only a bottom border, and a middle row gets neither. The bottom
				// line is drawn inside the row, 1 px above its lower edge.
				if (m == 0)
				{
					flag = true;
					flag2 = true;
				}
				if (m == num20 - 1)
				{
					flag = false;
					flag2 = true;
				}
				if (flag)
				{
					position11 = rect5;
					position11.height = 1f;
					GUI.DrawTexture(position11, this.blackTex);
				}
				if (flag2)
				{
					position11 = rect5;
					position11.y += position11.height;
					position11.height = 1f;
					position11.y -= position11.height;
					GUI.DrawTexture(position11, this.blackTex);
				}
				position11 = rect5;
				position11.width = 1f;
				GUI.DrawTexture(position11, this.blackTex);
				position11 = rect5;
				position11.x += position11.width;
				position11.width = 1f;
				position11.x -= position11.width;
				GUI.DrawTexture(position11, this.blackTex);
				string text7 = string.Empty;
				// Column widths are 82.5 for the row title plus 15 columns of 32.5, giving 570,
				// the width of position7. The third table has 13 data columns, so it ends 65 short
				// of the right edge.
				float num21 = 30f;
				position11 = rect5;
				for (int n = 0; n < 16; n++)
				{
					if (n == 0)
					{
						num21 = 82.5f;
						if (m == 0)
						{
							text7 = string.Empty;
						}
						if (m == 1)
						{
							text7 = this.getLocalisedString("Current Season");
						}
						if (m == 2)
						{
							text7 = this.getLocalisedString("All Seasons");
						}
						if (m == 3)
						{
							text7 = this.getLocalisedString("International");
						}
					}
					if (n == 1)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							// P and MIN are always printed as raw counts, even in the per-80 view.
							text7 = "P";
						}
						if (m == 1)
						{
							text7 = player.statsCurrSeason.P.ToString();
						}
						if (m == 2)
						{
							text7 = player.statsAllSeasons.P.ToString();
						}
						if (m == 3)
						{
							text7 = player.statsInternational.P.ToString();
						}
					}
					if (n == 2)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "MIN";
						}
						if (m == 1)
						{
							text7 = player.statsCurrSeason.MIN.ToString();
						}
						if (m == 2)
						{
							text7 = player.statsAllSeasons.MIN.ToString();
						}
						if (m == 3)
						{
							text7 = player.statsInternational.MIN.ToString();
						}
					}
					if (n == 3)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "CR";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.CR).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.CR).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.CR).ToString(text6);
						}
					}
					if (n == 4)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "RM";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.RM).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.RM).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.RM).ToString(text6);
						}
					}
					if (n == 5)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "RMA";
						}
						if (m == 1)
						{
							// RMA divides run metres by carries and is never multiplied by a
							// per-80 factor, since both counts would scale alike. With no carries
							// it shows "0.0" rather than dividing by zero. Example: 120 metres
							// from 15 carries shows 8.0.
							if (player.statsCurrSeason.CR > 0)
							{
								text7 = (Convert.ToSingle(player.statsCurrSeason.RM) / Convert.ToSingle(player.statsCurrSeason.CR)).ToString("F1");
							}
							else
							{
								text7 = "0.0";
							}
						}
						if (m == 2)
						{
							if (player.statsAllSeasons.CR > 0)
							{
								text7 = (Convert.ToSingle(player.statsAllSeasons.RM) / Convert.ToSingle(player.statsAllSeasons.CR)).ToString("F1");
							}
							else
							{
								text7 = "0.0";
							}
						}
						if (m == 3)
						{
							if (player.statsInternational.CR > 0)
							{
								text7 = (Convert.ToSingle(player.statsInternational.RM) / Convert.ToSingle(player.statsInternational.CR)).ToString("F1");
							}
							else
							{
								text7 = "0.0";
							}
						}
					}
					if (n == 6)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "DB";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.DB).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.DB).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.DB).ToString(text6);
						}
					}
					if (n == 7)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "T";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.T).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.T).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.T).ToString(text6);
						}
					}
					if (n == 8)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "TM";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.TM).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.TM).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.TM).ToString(text6);
						}
					}
					if (n == 9)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "TA";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.TA).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.TA).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.TA).ToString(text6);
						}
					}
					if (n == 10)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "PO";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.PO).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.PO).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.PO).ToString(text6);
						}
					}
					if (n == 11)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "PT";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.PT).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.PT).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.PT).ToString(text6);
						}
					}
					if (n == 12)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "IT";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.IT).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.IT).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.IT).ToString(text6);
						}
					}
					if (n == 13)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "FP";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.FP).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.FP).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.FP).ToString(text6);
						}
					}
					if (n == 14)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "O";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.O).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.O).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.O).ToString(text6);
						}
					}
					if (n == 15)
					{
						num21 = 32.5f;
						if (m == 0)
						{
							text7 = "RJ";
						}
						if (m == 1)
						{
							text7 = (num13 * (float)player.statsCurrSeason.RJ).ToString(text6);
						}
						if (m == 2)
						{
							text7 = (num14 * (float)player.statsAllSeasons.RJ).ToString(text6);
						}
						if (m == 3)
						{
							text7 = (num15 * (float)player.statsInternational.RJ).ToString(text6);
						}
					}
					position11.width = num21;
					GUI.Label(position11, text7, "customStyle33");
					position11.x += position11.width;
				}
				rect5.y += rect5.height;
			}
			// Moving up 1 px puts this table's top border on the previous table's bottom border,
			// so the seam is one line, not two.
			rect5.y -= 1f;
			num20 = 3;
			for (int num22 = 0; num22 < num20; num22++)
			{
				if (!uiMainLoop.IsOdd(num22))
				{
					GUI.DrawTexture(rect5, this.genTex08);
				}
				else
				{
					GUI.DrawTexture(rect5, this.transGreyTex);
				}
				bool flag3 = false;
				bool flag4 = false;
				if (num22 == 0)
				{
					flag3 = true;
					flag4 = true;
				}
				if (num22 == num20 - 1)
				{
					flag3 = false;
					flag4 = true;
				}
				if (flag3)
				{
					position11 = rect5;
					position11.height = 1f;
					GUI.DrawTexture(position11, this.blackTex);
				}
				if (flag4)
				{
					position11 = rect5;
					position11.y += position11.height;
					position11.height = 1f;
					position11.y -= position11.height;
					GUI.DrawTexture(position11, this.blackTex);
				}
				position11 = rect5;
				position11.width = 1f;
				GUI.DrawTexture(position11, this.blackTex);
				position11 = rect5;
				position11.x += position11.width;
				position11.width = 1f;
				position11.x -= position11.width;
				GUI.DrawTexture(position11, this.blackTex);
				string text8 = string.Empty;
				float num23 = 30f;
				position11 = rect5;
				for (int num24 = 0; num24 < 16; num24++)
				{
					if (num24 == 0)
					{
						num23 = 82.5f;
						if (num22 == 0)
						{
							text8 = string.Empty;
						}
						if (num22 == 1)
						{
							text8 = this.getLocalisedString("Current Season");
						}
						if (num22 == 2)
						{
							text8 = this.getLocalisedString("All Seasons");
						}
						if (num22 == 3)
						{
							text8 = this.getLocalisedString("International");
						}
					}
					if (num24 == 1)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "RJQ";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.RJQ).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.RJQ).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.RJQ).ToString(text6);
						}
					}
					if (num24 == 2)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "TF";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.TF).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.TF).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.TF).ToString(text6);
						}
					}
					if (num24 == 3)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "TC";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.TC).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.TC).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.TC).ToString(text6);
						}
					}
					if (num24 == 4)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "PF";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.PF).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.PF).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.PF).ToString(text6);
						}
					}
					if (num24 == 5)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "PC";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.PC).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.PC).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.PC).ToString(text6);
						}
					}
					if (num24 == 6)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "HE";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.HE).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.HE).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.HE).ToString(text6);
						}
					}
					if (num24 == 7)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "CS";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.CS).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.CS).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.CS).ToString(text6);
						}
					}
					if (num24 == 8)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "CA";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.CA).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.CA).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.CA).ToString(text6);
						}
					}
					if (num24 == 9)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "PS";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.PS).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.PS).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.PS).ToString(text6);
						}
					}
					if (num24 == 10)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "PA";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.PA).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.PA).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.PA).ToString(text6);
						}
					}
					if (num24 == 11)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "DG";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.DG).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.DG).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.DG).ToString(text6);
						}
					}
					if (num24 == 12)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "TR";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.TR).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.TR).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.TR).ToString(text6);
						}
					}
					if (num24 == 13)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "A";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.A).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.A).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.A).ToString(text6);
						}
					}
					if (num24 == 14)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "PTS";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.PTS).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.PTS).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.PTS).ToString(text6);
						}
					}
					if (num24 == 15)
					{
						num23 = 32.5f;
						if (num22 == 0)
						{
							text8 = "LJA";
						}
						if (num22 == 1)
						{
							text8 = (num13 * (float)player.statsCurrSeason.LJA).ToString(text6);
						}
						if (num22 == 2)
						{
							text8 = (num14 * (float)player.statsAllSeasons.LJA).ToString(text6);
						}
						if (num22 == 3)
						{
							text8 = (num15 * (float)player.statsInternational.LJA).ToString(text6);
						}
					}
					position11.width = num23;
					GUI.Label(position11, text8, "customStyle33");
					position11.x += position11.width;
				}
				rect5.y += rect5.height;
			}
			rect5.y -= 1f;
			num20 = 3;
			for (int num25 = 0; num25 < num20; num25++)
			{
				if (!uiMainLoop.IsOdd(num25))
				{
					GUI.DrawTexture(rect5, this.genTex08);
				}
				else
				{
					GUI.DrawTexture(rect5, this.transGreyTex);
				}
				bool flag5 = false;
				bool flag6 = false;
				if (num25 == 0)
				{
					flag5 = true;
					flag6 = true;
				}
				if (num25 == num20 - 1)
				{
					flag5 = false;
					flag6 = true;
				}
				if (flag5)
				{
					position11 = rect5;
					position11.height = 1f;
					GUI.DrawTexture(position11, this.blackTex);
				}
				if (flag6)
				{
					position11 = rect5;
					position11.y += position11.height;
					position11.height = 1f;
					position11.y -= position11.height;
					GUI.DrawTexture(position11, this.blackTex);
				}
				position11 = rect5;
				position11.width = 1f;
				GUI.DrawTexture(position11, this.blackTex);
				position11 = rect5;
				position11.x += position11.width;
				position11.width = 1f;
				position11.x -= position11.width;
				GUI.DrawTexture(position11, this.blackTex);
				string text9 = string.Empty;
				float num26 = 30f;
				position11 = rect5;
				for (int num27 = 0; num27 < 14; num27++)
				{
					if (num27 == 0)
					{
						num26 = 82.5f;
						if (num25 == 0)
						{
							text9 = string.Empty;
						}
						if (num25 == 1)
						{
							text9 = this.getLocalisedString("Current Season");
						}
						if (num25 == 2)
						{
							text9 = this.getLocalisedString("All Seasons");
						}
						if (num25 == 3)
						{
							text9 = this.getLocalisedString("International");
						}
					}
					if (num27 == 1)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LJD";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LJD).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LJD).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LJD).ToString(text6);
						}
					}
					if (num27 == 2)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LTA";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LTA).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LTA).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LTA).ToString(text6);
						}
					}
					if (num27 == 3)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LTD";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LTD).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LTD).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LTD).ToString(text6);
						}
					}
					if (num27 == 4)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LCA";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LCA).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LCA).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LCA).ToString(text6);
						}
					}
					if (num27 == 5)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LCD";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LCD).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LCD).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LCD).ToString(text6);
						}
					}
					if (num27 == 6)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LHA";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LHA).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LHA).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LHA).ToString(text6);
						}
					}
					if (num27 == 7)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LHD";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LHD).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LHD).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LHD).ToString(text6);
						}
					}
					if (num27 == 8)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LTO";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LTO).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LTO).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LTO).ToString(text6);
						}
					}
					if (num27 == 9)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "LT";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.LT).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.LT).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.LT).ToString(text6);
						}
					}
					if (num27 == 10)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "NS";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.NS).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.NS).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.NS).ToString(text6);
						}
					}
					if (num27 == 11)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "SPA";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.SPA).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.SPA).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.SPA).ToString(text6);
						}
					}
					if (num27 == 12)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "SPD";
						}
						if (num25 == 1)
						{
							text9 = (num13 * (float)player.statsCurrSeason.SPD).ToString(text6);
						}
						if (num25 == 2)
						{
							text9 = (num14 * (float)player.statsAllSeasons.SPD).ToString(text6);
						}
						if (num25 == 3)
						{
							text9 = (num15 * (float)player.statsInternational.SPD).ToString(text6);
						}
					}
					if (num27 == 13)
					{
						num26 = 32.5f;
						if (num25 == 0)
						{
							text9 = "PR";
						}
						if (num25 == 1)
						{
							text9 = (num16 * player.statsCurrSeason.PR).ToString("F1");
						}
						if (num25 == 2)
						{
							text9 = (num17 * player.statsAllSeasons.PR).ToString("F1");
						}
						if (num25 == 3)
						{
							text9 = (num18 * player.statsInternational.PR).ToString("F1");
						}
					}
					position11.width = num26;
					GUI.Label(position11, text9, "customStyle33");
					position11.x += position11.width;
				}
				rect5.y += rect5.height;
			}
			rect3.width = 18f;
			rect3.height = rect3.width;
			rect3.y = rect5.y - rect3.height - 5f;
			rect3.x = rect5.x + rect5.width - rect3.width - 5f;
			// This is the way back to the front, at the bottom-right of the last stats table. It
			// is drawn only when canflip is true.
			if (canflip && GUI.Button(rect3, GUIContent.none, "customStyle32"))
			{
				ui.flipPlayerCard = false;
			}
			rect3.width = 65f;
			rect3.height = 14f;
			rect3.y = rect5.y + -rect3.height - 40f;
			rect3.x = rect5.x + rect5.width - rect3.width - 6f;
			// The button shows the current mode and toggles it. The scale factors were computed at
			// the top of this branch, so the change appears on the next GUI pass.
			if (ui.showStatsPer80min)
			{
				text = this.getLocalisedString("per 80 min");
			}
			else
			{
				text = this.getLocalisedString("Totals");
			}
			if (GUI.Button(rect3, text, "customStyle7"))
			{
				ui.showStatsPer80min = !ui.showStatsPer80min;
			}
			// The records panel sits below the avatar box, 145 wide, and runs down to 5 px above
			// the card bottom.
			rect4 = position9;
			rect4.y = position9.y + position9.height + 5f;
			rect4.height = result.y + result.height - 5f - rect4.y;
			rect3 = rect4;
			GUI.DrawTexture(rect4, this.genTex08);
			float num = 23f;
			rect3.height = num;
			GUI.DrawTexture(rect3, this.genTex11);
			rect3.height = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.y += num;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.height = num;
			rect3.y -= num;
			rect3.x += 5f;
			GUI.Label(rect3, this.getLocalisedString("Single game records"), "customStyle5");
			rect3 = rect4;
			rect3.height = 1f;
			rect3.y = rect4.y + rect4.height;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3 = rect4;
			rect3.width = 1f;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.x = rect4.x + rect4.width - 1f * rect3.width;
			GUI.DrawTexture(rect3, this.blackTex);
			rect3.width = 125f;
			rect3.height = 15f;
			rect3.x = rect4.x + 3f;
			rect3.y = rect4.y + num + 3f;
			GUI.Label(rect3, this.getLocalisedString("Tries") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			// Single-game records are printed raw and never scaled by the per-80 toggle. Only PR
			// gets one decimal.
			GUI.Label(rect3, player.statsSingleGameHigh.TR.ToString(), "customStyle5");
			rect3.x = rect4.x + 3f;
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, this.getLocalisedString("Points") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, player.statsSingleGameHigh.PTS.ToString(), "customStyle5");
			rect3.x = rect4.x + 3f;
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, this.getLocalisedString("Turnovers") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, player.statsSingleGameHigh.TF.ToString(), "customStyle5");
			rect3.x = rect4.x + 3f;
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, this.getLocalisedString("Assists") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, player.statsSingleGameHigh.A.ToString(), "customStyle5");
			rect3.x = rect4.x + 3f;
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, this.getLocalisedString("Tackles") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, player.statsSingleGameHigh.T.ToString(), "customStyle5");
			rect3.x = rect4.x + 3f;
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, this.getLocalisedString("Meters") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, player.statsSingleGameHigh.RM.ToString(), "customStyle5");
			rect3.x = rect4.x + 3f;
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, this.getLocalisedString("Performance rating") + ":", "customStyle5");
			rect3.y += rect3.height + 2f;
			GUI.Label(rect3, player.statsSingleGameHigh.PR.ToString("F1"), "customStyle5");
		}
		// A 1 px line down the card's left edge, drawn last so it lies over whichever face was
		// drawn.
		rect3 = result;
		rect3.width = 1f;
		GUI.DrawTexture(rect3, this.blackTex);
		return result;
	}
}

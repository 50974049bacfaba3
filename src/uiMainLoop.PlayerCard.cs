/*
 * Renders one player card with Unity's immediate-mode GUI. Textures, labels and buttons are drawn
 * in call order, so later calls paint over earlier ones. A single cursor rect, drawRect, is moved
 * and resized step by step, and each finished panel rect is kept so later panels can be placed
 * from its edges. The front face shows attribute and skill bars, a star breakdown of roles,
 * training rates, a profile and a medical panel; the back face shows three stats tables and
 * single-game records. Two shared flags, ui.flipPlayerCard and ui.showStatsPer80min, are read as
 * the pass starts and set by buttons, so each change shows on the following pass.
 */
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
		// Each panel rect is saved as soon as its box is laid out, and later panels are positioned
		// from these saved edges. Breakdown and medical stack under attributesPanel, and training
		// rates sit under skillsPanel, so moving or resizing one panel shifts the panels placed
		// from it.
		Rect cardRect = default(Rect);
		Rect attributesPanel = default(Rect);
		Rect skillsPanel = default(Rect);
		Rect roleLabelRect = default(Rect);
		Rect breakdownPanel = default(Rect);
		Rect trainingRatesPanel = default(Rect);
		Rect profilePanel = default(Rect);
		Rect medicalPanel = default(Rect);
		Rect statsTablesRect = default(Rect);
		// labelText is scratch text shared by both faces: the bar row labels on the front and the
		// per-80 button caption on the back.
		string labelText = string.Empty;
		// Width and any other fields come from ui.uiRect; only position and height are replaced.
		cardRect = ui.uiRect;
		// With itemtop 100 and itemleft 20, the card covers y 100 to 582.5, and every panel below
		// is offset from that corner.
		cardRect.x = itemleft;
		cardRect.y = itemtop;
		cardRect.height = 482.5f;
		// Rect is a value type, so this copy can be moved and resized freely without changing
		// cardRect, which is what the method returns.
		Rect drawRect = cardRect;
		// Only this copy is stretched to 1024 for the backdrop; cardRect keeps its 482.5 height.
		drawRect.height = 1024f;
		if (drawbackground)
		{
			// Drawn before anything else so that every later panel paints over it. With
			// drawbackground false, the panels sit straight on whatever the caller drew.
			GUI.DrawTexture(drawRect, this.workingAreaImage);
		}
		// The avatar box is inset 5 px from the card's top-left corner, so with the card at (20,
		// 100) it covers x 25–170 and y 105–250.
		drawRect.x = cardRect.x + 5f;
		drawRect.y = cardRect.y + 5f;
		drawRect.width = 145f;
		drawRect.height = 145f;
		// avatarRect keeps the 145 × 145 avatar box. Later panels on both faces are placed
		// relative to it.
		Rect avatarRect = drawRect;
		// isplayersale only decides what fills the avatar box. Both faces below are drawn the same
		// way for a sold player.
		if (!isplayersale)
		{
			// Black goes down first at full size, and the backgrounds that follow are drawn
			// smaller on top of it.
			GUI.DrawTexture(drawRect, this.blackTex);
			// A 1 px inset lets the black fill show as a border around the avatar.
			drawRect.x += 1f;
			drawRect.y += 1f;
			drawRect.width -= 2f;
			drawRect.height -= 2f;
			// bgavatar fills the inner box and curravatar is drawn over it, so with no current
			// avatar only the background shows.
			GUI.DrawTexture(drawRect, this.bgavatar);
			if (this.curravatar != null)
			{
				GUI.DrawTexture(drawRect, this.curravatar);
			}
			// The retirement label sits in the avatar's bottom-right corner. The inner box is 143
			// px square at offset 6, so the 45 × 23 label spans x 103–148 and y 125–148, 1 px
			// inside the inner edge.
			if (player.attributes.age >= player.reitrementAge)
			{
				// The label appears once age equals or exceeds reitrementAge. The cursor first
				// jumps to the inner box's bottom-right corner, so the label's size can then be
				// subtracted from there.
				drawRect.y += drawRect.height;
				drawRect.x += drawRect.width;
				drawRect.height = 23f;
				drawRect.width = 45f;
				drawRect.y -= drawRect.height + 1f;
				drawRect.x -= drawRect.width + 1f;
				// Style names such as customStyle5 are looked up in the active GUI skin through
				// GUIStyle's implicit conversion from string.
				GUI.Label(drawRect, this.getLocalisedString("Retiring"), "customStyle5");
			}
		}
		else
		{
			// For a sold player the avatar is replaced by a plain box with a 1 px border, drawn as
			// four strips, and a two-line note.
			GUI.DrawTexture(drawRect, this.genTex08);
			// Each strip starts again from avatarRect, because the previous strip left drawRect
			// only 1 px high or wide.
			drawRect = avatarRect;
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			// The bottom strip is placed at y + 145 − 1, so it lies inside the box, matching the
			// top strip on the box's first row.
			drawRect.y = avatarRect.y + avatarRect.height - drawRect.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = avatarRect;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			// Likewise, the right strip sits at x + 145 − 1, just inside the box's right edge.
			drawRect.x = avatarRect.x + avatarRect.width - drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = avatarRect;
			// The note starts 15 px down and 5 px in. The second line sits directly below the
			// first at a 23 px pitch, so the text covers y 15–61 of the 145 px box.
			drawRect.height = 23f;
			drawRect.x += 5f;
			drawRect.y += 15f;
			GUI.Label(drawRect, this.getLocalisedString("Player data captured"), "customStyle5");
			drawRect.y += drawRect.height;
			GUI.Label(drawRect, this.getLocalisedString("at time of sale"), "customStyle5");
		}
		// The face is chosen from ui.flipPlayerCard once per call, so a flip clicked further down
		// only changes what the next pass draws.
		if (!ui.flipPlayerCard)
		{
			// The attributes panel sits 5 px right of the avatar with their tops aligned. Measured
			// from the card corner it spans x 155–345 and y 5–262, and the breakdown and medical
			// panels reuse those edges below.
			drawRect.x = avatarRect.x + avatarRect.width + 5f;
			drawRect.y = avatarRect.y;
			drawRect.width = 190f;
			drawRect.height = 257f;
			attributesPanel = drawRect;
			GUI.DrawTexture(attributesPanel, this.genTex08);
			// Every panel title uses this sequence: a 23 px genTex11 strip, 1 px lines at its top
			// and 23 px down, then the cursor is set back to the strip and moved 5 px right for
			// the title. Changing headerHeight here affects only this panel, since each panel sets
			// it again.
			float headerHeight = 23f;
			drawRect.height = headerHeight;
			GUI.DrawTexture(drawRect, this.genTex11);
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			GUI.Label(drawRect, this.getLocalisedString("Attributes"), "customStyle5");
			drawRect = attributesPanel;
			drawRect.height = 1f;
			// The bottom line starts at y + height, so it lies in the 1 px just below the panel's
			// fill rather than on its last row.
			drawRect.y = attributesPanel.y + attributesPanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = attributesPanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			// The right line is placed one line-width in from the right edge, so, unlike the
			// bottom line, it lies inside the fill.
			drawRect.x = attributesPanel.x + attributesPanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			// currentValue holds the current value and initialValue the initial one. fullBarWidth
			// is the full bar width for a value of 100. Values are read on a 0–100 scale, and
			// anything above 100 draws past the grey track.
			float currentValue = 75f;
			float initialValue = 50f;
			float fullBarWidth = 164f;
			// Each index picks a label and a current/initial pair through its own if branch. An
			// index with no branch would reuse the previous row's text and values, so adding a row
			// needs both a new branch and a larger loop bound.
			for (int i = 0; i < 6; i++)
			{
				if (i == 0)
				{
					labelText = this.getLocalisedString("Speed");
					currentValue = player.attributes.speed;
					initialValue = player.attributesInit.speed;
				}
				if (i == 1)
				{
					labelText = this.getLocalisedString("Accel.");
					currentValue = player.attributes.acceleration;
					initialValue = player.attributesInit.acceleration;
				}
				if (i == 2)
				{
					labelText = this.getLocalisedString("Fitness");
					currentValue = player.attributes.fitness;
					initialValue = player.attributesInit.fitness;
				}
				if (i == 3)
				{
					labelText = this.getLocalisedString("Agility");
					currentValue = player.attributes.agility;
					initialValue = player.attributesInit.agility;
				}
				if (i == 4)
				{
					labelText = this.getLocalisedString("Strength");
					currentValue = player.attributes.strength;
					initialValue = player.attributesInit.strength;
				}
				if (i == 5)
				{
					labelText = this.getLocalisedString("Injury");
					currentValue = player.attributes.injury;
					initialValue = player.attributesInit.injury;
				}
				// x and width are reset on every row because the previous row ended with the
				// cursor moved 2 px right and set 100 wide for its number label.
				drawRect.x = attributesPanel.x + 5f;
				drawRect.width = 157f;
				float labelHeight = 15.5f;
				drawRect.height = labelHeight;
				// Row pitch is 15.5 + 3 + 5 = 23.5: a label line, then a bar 80% of the label
				// height. Row 5 starts 30 + 5 × 23.5 = 147.5 below the panel top, and its bar ends
				// near 175, inside the 257-high panel.
				drawRect.y = attributesPanel.y + 30f + (float)i * (drawRect.height + 3f + 5f);
				GUI.Label(drawRect, labelText, "customStyle5");
				// Bars start 5 px inside the panel, so a full 164 px bar ends at 169, leaving 21
				// px before the 190 px panel edge.
				drawRect.width = fullBarWidth;
				// The bar is 0.8 × 15.5 = 12.4 high and starts directly under the label line.
				drawRect.height = 0.8f * labelHeight;
				drawRect.y += labelHeight;
				GUI.DrawTexture(drawRect, this.transGreyTex);
				// The bar has three layers: grey track, yellow for the current value, then the
				// initial value drawn over it. The yellow left visible is the gain since
				// attributesInit. Example: speed 75 with initial 50 gives a 123-wide yellow bar
				// under an 82-wide overlay, leaving 41 px of yellow. If the current value is below
				// the initial one, the overlay is longer and no yellow shows.
				drawRect.width = fullBarWidth * (currentValue / 100f);
				GUI.DrawTexture(drawRect, this.transYellowTex);
				drawRect.width = fullBarWidth * (initialValue / 100f);
				GUI.DrawTexture(drawRect, this.playerCardBarTex1);
				// The number label reuses the bar's y and 12.4 height, starting 2 px into the bar,
				// so the value is printed over the bars.
				drawRect.width = 100f;
				drawRect.x += 2f;
				// Convert.ToInt32 on a float rounds to nearest with halves to even, so 72.5 shows
				// as 72 and 73.5 as 74.
				GUI.Label(drawRect, Convert.ToInt32(currentValue).ToString(), "customStyle5");
			}
			// The skills panel sits 5 px right of the attributes panel with the same top, so from
			// the card corner it spans x 350–725.
			drawRect.x = attributesPanel.x + attributesPanel.width + 5f;
			drawRect.y = attributesPanel.y;
			// The skills panel is twice the attribute panel less the gap, 2 × 190 − 5 = 375 wide,
			// with room for two columns 180 apart.
			drawRect.width = attributesPanel.width * 2f - 5f;
			// At 297 high it is 40 px taller than the attributes panel, so the panels stacked
			// beneath the two columns start at different heights.
			drawRect.height = 297f;
			skillsPanel = drawRect;
			// Uses the same header and border sequence as the attributes panel.
			GUI.DrawTexture(skillsPanel, this.genTex08);
			headerHeight = 23f;
			drawRect.height = headerHeight;
			GUI.DrawTexture(drawRect, this.genTex11);
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			GUI.Label(drawRect, this.getLocalisedString("Skills"), "customStyle5");
			drawRect = skillsPanel;
			drawRect.height = 1f;
			drawRect.y = skillsPanel.y + skillsPanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = skillsPanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.x = skillsPanel.x + skillsPanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = skillsPanel;
			drawRect.width = 18f;
			drawRect.height = drawRect.width;
			drawRect.y = skillsPanel.y + skillsPanel.height - drawRect.height - 5f;
			drawRect.x = skillsPanel.x + skillsPanel.width - drawRect.width - 5f;
			// Eighteen skills in a fixed order. As with the attributes, each index needs its own
			// branch or it repeats the previous row's label and values.
			for (int j = 0; j < 18; j++)
			{
				if (j == 0)
				{
					labelText = this.getLocalisedString("Awareness");
					currentValue = player.attributes.awareness;
					initialValue = player.attributesInit.awareness;
				}
				if (j == 1)
				{
					labelText = this.getLocalisedString("Discipline");
					currentValue = player.attributes.discipline;
					initialValue = player.attributesInit.discipline;
				}
				if (j == 2)
				{
					labelText = this.getLocalisedString("Tackling");
					currentValue = player.attributes.tackling;
					initialValue = player.attributesInit.tackling;
				}
				if (j == 3)
				{
					labelText = this.getLocalisedString("Elusiveness");
					currentValue = player.attributes.elusiveness;
					initialValue = player.attributesInit.elusiveness;
				}
				if (j == 4)
				{
					labelText = this.getLocalisedString("Fending");
					currentValue = player.attributes.fend;
					initialValue = player.attributesInit.fend;
				}
				if (j == 5)
				{
					labelText = this.getLocalisedString("Brk. Tackle");
					currentValue = player.attributes.breaktackle;
					initialValue = player.attributesInit.breaktackle;
				}
				if (j == 6)
				{
					labelText = this.getLocalisedString("Handling");
					currentValue = player.attributes.handling;
					initialValue = player.attributesInit.handling;
				}
				if (j == 7)
				{
					labelText = this.getLocalisedString("High ball");
					currentValue = player.attributes.highball;
					initialValue = player.attributesInit.highball;
				}
				if (j == 8)
				{
					labelText = this.getLocalisedString("LO Jump");
					currentValue = player.attributes.lineoutjumping;
					initialValue = player.attributesInit.lineoutjumping;
				}
				if (j == 9)
				{
					labelText = this.getLocalisedString("LO Throw");
					currentValue = player.attributes.lineoutthrow;
					initialValue = player.attributesInit.lineoutthrow;
				}
				if (j == 10)
				{
					labelText = this.getLocalisedString("Ruck");
					currentValue = player.attributes.rucking;
					initialValue = player.attributesInit.rucking;
				}
				if (j == 11)
				{
					labelText = this.getLocalisedString("Scrum");
					currentValue = player.attributes.scrummaging;
					initialValue = player.attributesInit.scrummaging;
				}
				if (j == 12)
				{
					labelText = this.getLocalisedString("Passing");
					currentValue = player.attributes.passing;
					initialValue = player.attributesInit.passing;
				}
				if (j == 13)
				{
					labelText = this.getLocalisedString("Kicking");
					currentValue = player.attributes.kicking;
					initialValue = player.attributesInit.kicking;
				}
				if (j == 14)
				{
					labelText = this.getLocalisedString("Goal Kick");
					currentValue = player.attributes.goalkicking;
					initialValue = player.attributesInit.goalkicking;
				}
				if (j == 15)
				{
					labelText = this.getLocalisedString("Finesse");
					currentValue = player.attributes.finesse;
					initialValue = player.attributesInit.finesse;
				}
				if (j == 16)
				{
					labelText = this.getLocalisedString("Offloads");
					currentValue = player.attributes.offloads;
					initialValue = player.attributesInit.offloads;
				}
				if (j == 17)
				{
					labelText = this.getLocalisedString("Leadership");
					currentValue = player.attributes.leadership;
					initialValue = player.attributesInit.leadership;
				}
				// The row position is rebuilt from the panel each time, because the last row left
				// x shifted by 2 px and, in the second column, by 180 more.
				drawRect.x = skillsPanel.x + 5f;
				drawRect.width = 157f;
				float labelHeight = 15.5f;
				drawRect.height = labelHeight;
				drawRect.y = skillsPanel.y + 30f + (float)j * (drawRect.height + 3f + 5f);
				// Skills 9–17 move to the second column and restart at row 0, so each column holds
				// nine rows. Row 8 starts 30 + 8 × 23.5 = 218 down, and its bar ends inside the
				// 297-high panel.
				if (j > 8)
				{
					drawRect.x += 180f;
					drawRect.y = skillsPanel.y + 30f + (float)(j - 9) * (drawRect.height + 3f + 5f);
				}
				GUI.Label(drawRect, labelText, "customStyle5");
				drawRect.width = fullBarWidth;
				drawRect.height = 0.8f * labelHeight;
				drawRect.y += labelHeight;
				GUI.DrawTexture(drawRect, this.transGreyTex);
				// Bar widths follow the attribute rows. A bar at 100 ends 169 px into the panel in
				// the first column and 349 px in the second, both inside the 375 px panel.
				drawRect.width = fullBarWidth * (currentValue / 100f);
				GUI.DrawTexture(drawRect, this.transYellowTex);
				drawRect.width = fullBarWidth * (initialValue / 100f);
				GUI.DrawTexture(drawRect, this.playerCardBarTex1);
				drawRect.width = 100f;
				drawRect.x += 2f;
				GUI.Label(drawRect, Convert.ToInt32(currentValue).ToString(), "customStyle5");
			}
			drawRect.x = avatarRect.x;
			// The breakdown panel spans from the avatar's left edge to the attribute panel's right
			// edge: 145 + 5 + 190 = 340 wide.
			drawRect.width = attributesPanel.x + attributesPanel.width - drawRect.x;
			// The breakdown panel starts 5 px under the attributes panel, so from the card corner
			// it spans y 267–379.5.
			drawRect.y = attributesPanel.y + attributesPanel.height + 5f;
			drawRect.height = 112.5f;
			breakdownPanel = drawRect;
			// Uses the same header and border sequence as the other panels.
			GUI.DrawTexture(breakdownPanel, this.genTex08);
			headerHeight = 23f;
			drawRect.height = headerHeight;
			GUI.DrawTexture(drawRect, this.genTex11);
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			GUI.Label(drawRect, this.getLocalisedString("Breakdown"), "customStyle5");
			drawRect = breakdownPanel;
			drawRect.height = 1f;
			drawRect.y = breakdownPanel.y + breakdownPanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = breakdownPanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.x = breakdownPanel.x + breakdownPanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			// rolesDrawn counts only roles actually drawn. A role with zero stars is skipped and
			// takes no slot, so the grid closes up instead of leaving gaps.
			int rolesDrawn = 0;
			// starGridWidth is the width passed to DrawStarGrid for each role. Only drawRect's x
			// and y are handed on, and the label width is set separately to 100.
			float starGridWidth = 78.5f;
			drawRect = breakdownPanel;
			drawRect.x += 5f;
			// The first grid starts 37 px below the panel top, and its label, 14 px higher, begins
			// at 23, right under the header strip.
			drawRect.y += 37f;
			drawRect.height = 30f;
			drawRect.width = starGridWidth + 40f;
			// With a 27.5 px pitch, the third row's grid starts 37 + 55 = 92 below the panel top,
			// inside the 112.5 px height.
			float roleRowPitch = 27.5f;
			// At 110 px per column, the third column starts 225 px in, and its 78.5 px grid ends
			// at 303.5, within the 340 px panel.
			float roleColumnPitch = 110f;
			float roleColumnTop = drawRect.y;
			string roleName = string.Empty;
			for (int k = 0; k < 8; k++)
			{
				// roleStars starts at 0 on each pass. The draw test needs a count above zero, so a
				// negative conversion is skipped as well.
				int roleStars = 0;
				if (k == 0)
				{
					// The star count comes from the role OVR between the 1-star and 5-star
					// thresholds. If the rating is fractional, Convert.ToInt32 rounds halves to
					// even, so 2.5 becomes 2 and 3.5 becomes 4.
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.spaceAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Space attack");
				}
				if (k == 1)
				{
					// Every role uses the same conversion with its own OVR and the same 1-star and
					// 5-star thresholds, so changing those ui values rescales all eight roles
					// together.
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.powerAttackOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Power attack");
				}
				if (k == 2)
				{
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.defenseOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Defence");
				}
				if (k == 3)
				{
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.playmakerOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Playmaker");
				}
				if (k == 4)
				{
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.superbootOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Superboot");
				}
				if (k == 5)
				{
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.ruckOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Ruck");
				}
				if (k == 6)
				{
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.scrumOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Scrum");
				}
				if (k == 7)
				{
					roleStars = Convert.ToInt32(this.ovrToStarRating(player.lineoutOVR, ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
					roleName = this.getLocalisedString("Lineout");
				}
				if (roleStars > 0)
				{
					// The grid receives the cursor's position, the star count, 5 as the second
					// count, and starGridWidth.
					this.DrawStarGrid(drawRect.x, drawRect.y, roleStars, 5, starGridWidth);
					// The label copies the grid's x, so each name lines up with the left edge of
					// its stars.
					roleLabelRect = drawRect;
					// The role name sits 14 px above its stars.
					roleLabelRect.y -= 14f;
					roleLabelRect.width = 100f;
					roleLabelRect.height = 30f;
					GUI.Label(roleLabelRect, roleName, "customStyle5");
					// The count is raised before the layout tests, so they read the 1-based number
					// of roles drawn so far. A count of 8 needs no step because nothing follows
					// it.
					rolesDrawn++;
					// Three roles go in each column, 27.5 apart. After the 3rd and 6th drawn role
					// the next one starts a new column 110 to the right, back at the top. Eight
					// drawn roles fill columns of 3, 3 and 2 at x offsets 5, 115 and 225.
					if (rolesDrawn == 1 || rolesDrawn == 2 || rolesDrawn == 4 || rolesDrawn == 5 || rolesDrawn == 7)
					{
						drawRect.y += roleRowPitch;
					}
					if (rolesDrawn == 3 || rolesDrawn == 6)
					{
						// Restarting a column returns y to roleColumnTop, the first grid's y, so
						// every column starts level.
						drawRect.y = roleColumnTop;
						drawRect.x += roleColumnPitch;
						roleLabelRect.y = drawRect.y - 5f;
						roleLabelRect.height = breakdownPanel.height - 30f;
						roleLabelRect.x = drawRect.x - 5f;
						roleLabelRect.width = 1f;
					}
				}
			}
			// The training rates panel sits 5 px under the skills panel and shares its x and
			// width; from the card corner it starts at y 307.
			drawRect.x = skillsPanel.x;
			drawRect.y = skillsPanel.y + skillsPanel.height + 5f;
			drawRect.width = skillsPanel.width;
			// This panel fills the space under the skills panel down to 5 px above the card
			// bottom: 482.5 − 5 − (5 + 297 + 5) = 170.5.
			drawRect.height = cardRect.y + cardRect.height - 5f - drawRect.y;
			trainingRatesPanel = drawRect;
			// Uses the same header and border sequence as the other panels.
			GUI.DrawTexture(trainingRatesPanel, this.genTex08);
			headerHeight = 23f;
			drawRect.height = headerHeight;
			GUI.DrawTexture(drawRect, this.genTex11);
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			GUI.Label(drawRect, this.getLocalisedString("Training rates"), "customStyle5");
			drawRect = trainingRatesPanel;
			drawRect.height = 1f;
			drawRect.y = trainingRatesPanel.y + trainingRatesPanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = trainingRatesPanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.x = trainingRatesPanel.x + trainingRatesPanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			// The flip button is 18 px square and 5 px in from the panel's bottom-right corner.
			// With the 170.5 px height, its top is 147.5 px below the panel top and its left edge
			// is 375 − 23 = 352 px in.
			drawRect = trainingRatesPanel;
			drawRect.width = 18f;
			drawRect.height = drawRect.width;
			drawRect.y = trainingRatesPanel.y + trainingRatesPanel.height - drawRect.height - 5f;
			drawRect.x = trainingRatesPanel.x + trainingRatesPanel.width - drawRect.width - 5f;
			// A click only sets the flag. The rest of this pass still draws the front, and the
			// back appears on the next GUI pass.
			if (canflip && GUI.Button(drawRect, GUIContent.none, "customStyle32"))
			{
				ui.flipPlayerCard = true;
			}
			for (int l = 0; l < 2; l++)
			{
				// Row 0 is physical training and row 1 skill training. Both layers get the same
				// value, so no yellow gain strip shows here. The fractions are scaled by 100, so
				// 0.35 draws a bar 57.4 wide and prints 35.
				labelText = ((l != 0) ? this.getLocalisedString("Skill") : this.getLocalisedString("Physical"));
				if (l == 0)
				{
					// The training fractions are read straight from the player. A fraction of 1
					// fills the 164 px bar and prints 100, and anything above 1 draws past the
					// grey track, as attribute values above 100 do.
					currentValue = 100f * player.uniqueTrainingFracPhysAtt;
					initialValue = currentValue;
				}
				if (l == 1)
				{
					currentValue = 100f * player.uniqueTrainingFracSkills;
					initialValue = currentValue;
				}
				// x is rebuilt from the panel for each row, because the previous row's number
				// label left it shifted 2 px right.
				drawRect.x = trainingRatesPanel.x + 5f;
				// The label width here is 87, narrower than the 157 used for attributes and
				// skills.
				drawRect.width = 87f;
				float labelHeight = 15.5f;
				drawRect.height = labelHeight;
				drawRect.y = trainingRatesPanel.y + 30f + (float)l * (drawRect.height + 3f + 5f);
				// The skill rate moves to the second column, 180 to the right, on the first row.
				if (l > 0)
				{
					drawRect.x += 180f;
					drawRect.y = trainingRatesPanel.y + 30f + (float)(l - 1) * (drawRect.height + 3f + 5f);
				}
				GUI.Label(drawRect, labelText, "customStyle5");
				// The skill row's bar sits 180 px to the right and ends 349 px into the 375 px
				// panel.
				drawRect.width = fullBarWidth;
				drawRect.height = 0.8f * labelHeight;
				drawRect.y += labelHeight;
				GUI.DrawTexture(drawRect, this.transGreyTex);
				drawRect.width = fullBarWidth * (currentValue / 100f);
				GUI.DrawTexture(drawRect, this.transYellowTex);
				drawRect.width = fullBarWidth * (initialValue / 100f);
				GUI.DrawTexture(drawRect, this.playerCardBarTex1);
				drawRect.width = 100f;
				drawRect.x += 2f;
				GUI.Label(drawRect, Convert.ToInt32(currentValue).ToString(), "customStyle5");
			}
			string physicalGainText = string.Empty;
			string skillGainText = string.Empty;
			// The previous-gain codes share one numbering across physical and skill attributes; 1,
			// 2, 5, 7, 11 and 23 are physical. Any other code leaves its text empty, and that half
			// drops out of the summary.
			if (player.physicalpreviousgainSetting == 1)
			{
				// Each code is tested in its own if, so only the setting's own value picks the
				// word. A physical word and a skill word can both be set in the same pass.
				physicalGainText = this.getLocalisedString("speed");
			}
			if (player.physicalpreviousgainSetting == 2)
			{
				physicalGainText = this.getLocalisedString("acceleration");
			}
			if (player.skillpreviousgainSetting == 3)
			{
				skillGainText = this.getLocalisedString("awareness");
			}
			if (player.skillpreviousgainSetting == 4)
			{
				skillGainText = this.getLocalisedString("discipline");
			}
			if (player.physicalpreviousgainSetting == 5)
			{
				physicalGainText = this.getLocalisedString("fitness");
			}
			if (player.skillpreviousgainSetting == 6)
			{
				skillGainText = this.getLocalisedString("tackling");
			}
			if (player.physicalpreviousgainSetting == 7)
			{
				physicalGainText = this.getLocalisedString("agility");
			}
			if (player.skillpreviousgainSetting == 8)
			{
				skillGainText = this.getLocalisedString("elusiveness");
			}
			if (player.skillpreviousgainSetting == 9)
			{
				skillGainText = this.getLocalisedString("fend");
			}
			if (player.skillpreviousgainSetting == 10)
			{
				skillGainText = this.getLocalisedString("breaktackle");
			}
			if (player.physicalpreviousgainSetting == 11)
			{
				physicalGainText = this.getLocalisedString("strength");
			}
			if (player.skillpreviousgainSetting == 12)
			{
				skillGainText = this.getLocalisedString("handling");
			}
			if (player.skillpreviousgainSetting == 13)
			{
				skillGainText = this.getLocalisedString("highball");
			}
			if (player.skillpreviousgainSetting == 14)
			{
				skillGainText = this.getLocalisedString("lineoutjumping");
			}
			if (player.skillpreviousgainSetting == 15)
			{
				skillGainText = this.getLocalisedString("lineoutthrow");
			}
			if (player.skillpreviousgainSetting == 16)
			{
				skillGainText = this.getLocalisedString("rucking");
			}
			if (player.skillpreviousgainSetting == 17)
			{
				skillGainText = this.getLocalisedString("scrummaging");
			}
			if (player.skillpreviousgainSetting == 18)
			{
				skillGainText = this.getLocalisedString("form");
			}
			if (player.skillpreviousgainSetting == 19)
			{
				skillGainText = this.getLocalisedString("passing");
			}
			if (player.skillpreviousgainSetting == 20)
			{
				skillGainText = this.getLocalisedString("kicking");
			}
			if (player.skillpreviousgainSetting == 21)
			{
				skillGainText = this.getLocalisedString("goalkicking");
			}
			if (player.skillpreviousgainSetting == 22)
			{
				skillGainText = this.getLocalisedString("finesse");
			}
			if (player.physicalpreviousgainSetting == 23)
			{
				physicalGainText = this.getLocalisedString("injury");
			}
			if (player.skillpreviousgainSetting == 24)
			{
				skillGainText = this.getLocalisedString("offloads");
			}
			if (player.skillpreviousgainSetting == 26)
			{
				skillGainText = this.getLocalisedString("leadership");
			}
			if (physicalGainText != string.Empty)
			{
				// "F1" rounds to one decimal using the current culture's separator, so a gain of
				// 0.46 reads "(+0.5)".
				physicalGainText = physicalGainText + " (+" + player.physicalpreviousgain.ToString("F1") + ")";
			}
			if (skillGainText != string.Empty)
			{
				// The skill half gets the same "(+value)" suffix, taken from skillpreviousgain and
				// rounded to one decimal.
				skillGainText = skillGainText + " (+" + player.skillpreviousgain.ToString("F1") + ")";
			}
			// The summary starts 65 px below the panel top, under the first row, whose bar ends at
			// 30 + 15.5 + 12.4 = 57.9. At 350 wide it stays inside the 375 px panel.
			drawRect.x = trainingRatesPanel.x + 5f;
			drawRect.width = 350f;
			drawRect.height = 31f;
			drawRect.y = trainingRatesPanel.y + 65f;
			// The summary is drawn only if at least one gain was recorded. With only one present,
			// the halves are still joined by a space.
			if (physicalGainText != string.Empty || skillGainText != string.Empty)
			{
				// A line break separates the heading from the halves, so the label spans two lines
				// in its 31 px height. With only the skill half present, the second line begins
				// with a space.
				GUI.Label(drawRect, this.getLocalisedString("Previous weeks general training") + ": \n" + physicalGainText + " " + skillGainText, "customStyle5");
			}
			// The profile panel fills the column under the avatar, from 5 px below it down to the
			// attributes panel's bottom: 257 − 145 − 5 = 107 high.
			drawRect.x = avatarRect.x;
			drawRect.width = avatarRect.width;
			drawRect.y = avatarRect.y + avatarRect.height + 5f;
			drawRect.height = attributesPanel.y + attributesPanel.height - drawRect.y;
			profilePanel = drawRect;
			GUI.DrawTexture(profilePanel, this.genTex08);
			headerHeight = 23f;
			drawRect.height = headerHeight;
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			drawRect = profilePanel;
			drawRect.height = 1f;
			drawRect.y = profilePanel.y + profilePanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = profilePanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.x = profilePanel.x + profilePanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			// The preferred position is a two-line label, 100 × 30, at the panel's top-left and 5
			// px in. Its ID goes through getHardCodedPrefPosString, and that result through
			// getLocalisedString.
			drawRect.x = profilePanel.x + 5f;
			drawRect.width = 100f;
			drawRect.height = 30f;
			drawRect.y = profilePanel.y + 5f;
			GUI.Label(drawRect, (this.getLocalisedString("Preferred position") + ":\n" + this.getLocalisedString(getHardCodedPrefPosString(player.prefposID))), "customStyle5");
			// The OVR number moves 86 px right and 35 px down from the position label, landing 91
			// px in and 40 px down from the panel corner in a 30 px square.
			drawRect.x += drawRect.width - 14f;
			drawRect.y += 35f;
			drawRect.width = 30f;
			drawRect.height = 30f;
			// "F0" rounds to a whole number, so an OVR of 71.6 shows 72.
			GUI.Label(drawRect, player.ovr.ToString("F0"), "customStyle83");
			// The OVR caption sits 18 px right of and 16 px below the number's corner, so it
			// overlaps the number's lower-right part.
			drawRect.x += drawRect.width - 12f;
			drawRect.y += drawRect.height - 14f;
			GUI.Label(drawRect, this.getLocalisedString("OVR"), "customStyle84");
			drawRect.x = profilePanel.x + 5f;
			drawRect.width = 100f;
			drawRect.height = 30f;
			// The country label is placed 68 px down, below the OVR block, and the raw country
			// string is localised for display.
			drawRect.y = profilePanel.y + 68f;
			GUI.Label(drawRect, this.getLocalisedString("Country") + ":\n" + this.getLocalisedString(player.country), "customStyle5");
			drawRect.width = 35f;
			drawRect.height = drawRect.width;
			// The flag is 35 px square, with its left edge at 145 − 35 − 60 = 50 px into the
			// panel. Its top is 36 px down, just under the position label's box, which ends at 35.
			drawRect.x = profilePanel.x + profilePanel.width - drawRect.width - 60f;
			drawRect.y = profilePanel.y + 36f;
			// The flag texture is fetched from ui.countryFlagDictionary using the same raw country
			// string that the label above shows localised.
			GUI.DrawTexture(drawRect, ui.countryFlagDictionary[player.country]);
			// The medical panel stacks 5 px under the breakdown panel, shares its x and width, and
			// runs to 5 px above the card bottom. From the card corner that is 477.5 − 384.5 = 93
			// high.
			drawRect.x = breakdownPanel.x;
			drawRect.width = breakdownPanel.width;
			drawRect.y = breakdownPanel.y + breakdownPanel.height + 5f;
			drawRect.height = cardRect.y + cardRect.height - 5f - drawRect.y;
			medicalPanel = drawRect;
			GUI.DrawTexture(medicalPanel, this.genTex08);
			headerHeight = 23f;
			drawRect.height = headerHeight;
			GUI.DrawTexture(drawRect, this.genTex11);
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			GUI.Label(drawRect, this.getLocalisedString("Medical status"), "customStyle5");
			drawRect = medicalPanel;
			drawRect.height = 1f;
			drawRect.y = medicalPanel.y + medicalPanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = medicalPanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.x = medicalPanel.x + medicalPanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			// The status text box is 350 wide and starts 26 px down, just below the 23 px header;
			// its 38.5 px height is meant for the three lines an injured player gets.
			drawRect.x = medicalPanel.x + 5f;
			drawRect.width = 350f;
			drawRect.height = 38.5f;
			drawRect.y = medicalPanel.y + 26f;
			// "Healthy" stays as the whole text whenever injurytype is 0 or below.
			string medicalText = this.getLocalisedString("Healthy");
			// Injury types 1–3 share one label and differ only in stated capacity: 90%, 85% and
			// 75%.
			if (player.injurytype > 0)
			{
				if (player.injurytype == 1)
				{
					medicalText = this.getLocalisedString("Niggling injury");
				}
				if (player.injurytype == 2)
				{
					medicalText = this.getLocalisedString("Niggling injury");
				}
				if (player.injurytype == 3)
				{
					medicalText = this.getLocalisedString("Niggling injury");
				}
				// Line breaks are added for any positive type, so an injured player's text is the
				// status line, a capacity line for types 1–3, and the rest line.
				medicalText += "\n";
				if (player.injurytype == 1)
				{
					medicalText = medicalText + this.getLocalisedString("Performance capacity") + ": 90%";
				}
				if (player.injurytype == 2)
				{
					medicalText = medicalText + this.getLocalisedString("Performance capacity") + ": 85%";
				}
				if (player.injurytype == 3)
				{
					medicalText = medicalText + this.getLocalisedString("Performance capacity") + ": 75%";
				}
				medicalText += "\n";
				// The games count is appended with its default ToString and followed by the
				// localised unit.
				medicalText = medicalText + this.getLocalisedString("Rest required for full recovery") + ": " + player.injuryweeksremaining.ToString() + " " + this.getLocalisedString("game(s)");
			}
			GUI.Label(drawRect, medicalText, "customStyle5");
			if (player.injurytype > 0)
			{
				// The medic icon is 32 px square, 30 px down and 5 px in from the panel's right
				// edge. It appears only for a positive injurytype, matching the extra text lines
				// above.
				drawRect.width = 32f;
				drawRect.height = drawRect.width;
				drawRect.y = medicalPanel.y + 30f;
				drawRect.x = medicalPanel.x + medicalPanel.width - drawRect.width - 5f;
				GUI.DrawTexture(drawRect, this.medicIcon);
			}
		}
		else
		{
			// recordsPanel is laid out only near the end of this face, after the three tables and
			// the two buttons.
			Rect recordsPanel = default(Rect);
			// Scale factors for the per-80 view. They stay 1 when the toggle is off, so the same
			// expressions print plain totals with "F0". A row with MIN of 0 also keeps 1, which
			// avoids dividing by zero and shows the raw counts. Example: 200 minutes gives 80/200
			// = 0.4, so 10 tackles show as 4.0.
			float currSeasonScale = 1f;
			float allSeasonsScale = 1f;
			float internationalScale = 1f;
			string statFormat = "F0";
			// Totals print with no decimals, per-80 values with one.
			if (ui.showStatsPer80min)
			{
				statFormat = "F1";
				// Each source is checked on its own, so a player with current-season minutes but
				// no international minutes gets a real factor for one and 1 for the other.
				if (player.statsCurrSeason.MIN > 0)
				{
					currSeasonScale = 80f / player.statsCurrSeason.MIN;
				}
				if (player.statsAllSeasons.MIN > 0)
				{
					allSeasonsScale = 80f / player.statsAllSeasons.MIN;
				}
				if (player.statsInternational.MIN > 0)
				{
					internationalScale = 80f / player.statsInternational.MIN;
				}
			}
			// These factors serve only the PR column. They default to 0 rather than 1 and apply
			// whether or not per-80 is on, so PR always shows per 80 minutes and reads 0.0 for a
			// player with no minutes. Example: PR 150 over 240 minutes gives 80/240 × 150 = 50.0.
			float currSeasonPrScale = 0f;
			float allSeasonsPrScale = 0f;
			float internationalPrScale = 0f;
			if (player.statsCurrSeason.MIN > 0)
			{
				currSeasonPrScale = 80f / player.statsCurrSeason.MIN;
			}
			if (player.statsAllSeasons.MIN > 0)
			{
				allSeasonsPrScale = 80f / player.statsAllSeasons.MIN;
			}
			if (player.statsInternational.MIN > 0)
			{
				internationalPrScale = 80f / player.statsInternational.MIN;
			}
			// The tables start 5 px right of the avatar at its top and span 570 px, from x 155 to
			// 725 from the card corner, the same right edge as the skills panel on the front.
			drawRect.x = avatarRect.x + avatarRect.width + 5f;
			drawRect.y = avatarRect.y;
			drawRect.width = 570f;
			drawRect.height = 145f;
			// Only the x, y and width of statsTablesRect feed the tables; tableRowRect stacks the
			// rows downward from its top.
			statsTablesRect = drawRect;
			Rect tableRowRect = default(Rect);
			Rect cellRect = default(Rect);
			// tableRowRect is one cursor for all three tables. Each row moves it down 33.75, and
			// it is never reset between tables.
			tableRowRect.x = statsTablesRect.x;
			tableRowRect.y = statsTablesRect.y;
			tableRowRect.width = statsTablesRect.width;
			float tableRowHeight = 33.75f;
			tableRowRect.height = tableRowHeight;
			// Three rows per table: row 0 holds the column codes, row 1 the current season and row
			// 2 all seasons. Each table is 3 × 33.75 = 101.25 high.
			int tableRowCount = 3;
			for (int row = 0; row < tableRowCount; row++)
			{
				// Row shading alternates by index: even rows use genTex08, odd rows transGreyTex.
				if (!uiMainLoop.IsOdd(row))
				{
					GUI.DrawTexture(tableRowRect, this.genTex08);
				}
				else
				{
					GUI.DrawTexture(tableRowRect, this.transGreyTex);
				}
				bool drawTopBorder = false;
				bool drawBottomBorder = false;
				// The first row gets borders top and bottom, setting off the header codes. The
				// last row gets only a bottom border, and a middle row gets neither. The bottom
				// line is drawn inside the row, 1 px above its lower edge.
				if (row == 0)
				{
					drawTopBorder = true;
					drawBottomBorder = true;
				}
				if (row == tableRowCount - 1)
				{
					drawTopBorder = false;
					drawBottomBorder = true;
				}
				if (drawTopBorder)
				{
					cellRect = tableRowRect;
					cellRect.height = 1f;
					GUI.DrawTexture(cellRect, this.blackTex);
				}
				if (drawBottomBorder)
				{
					cellRect = tableRowRect;
					cellRect.y += cellRect.height;
					cellRect.height = 1f;
					cellRect.y -= cellRect.height;
					GUI.DrawTexture(cellRect, this.blackTex);
				}
				// Every row gets its own 1 px left and right edges, so the sides run continuously
				// down the table. The right edge is set at x + width − 1, inside the row.
				cellRect = tableRowRect;
				cellRect.width = 1f;
				GUI.DrawTexture(cellRect, this.blackTex);
				cellRect = tableRowRect;
				cellRect.x += cellRect.width;
				cellRect.width = 1f;
				cellRect.x -= cellRect.width;
				GUI.DrawTexture(cellRect, this.blackTex);
				// cellText is set by the column's branch for rows 0 to 2, and row 0's cells hold
				// the column codes.
				string cellText = string.Empty;
				// Column widths are 82.5 for the row title plus 15 columns of 32.5, giving 570,
				// the width of statsTablesRect. The third table has 13 data columns, so it ends 65
				// short of the right edge.
				float columnWidth = 30f;
				// cellRect starts at the row's left edge and full height. Each cell then takes its
				// column's width, and the cursor moves right by that width.
				cellRect = tableRowRect;
				for (int col = 0; col < 16; col++)
				{
					if (col == 0)
					{
						columnWidth = 82.5f;
						if (row == 0)
						{
							cellText = string.Empty;
						}
						if (row == 1)
						{
							cellText = this.getLocalisedString("Current Season");
						}
						if (row == 2)
						{
							cellText = this.getLocalisedString("All Seasons");
						}
						if (row == 3)
						{
							cellText = this.getLocalisedString("International");
						}
					}
					if (col == 1)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							// P and MIN are always printed as raw counts, even in the per-80 view.
							cellText = "P";
						}
						if (row == 1)
						{
							// In every column, row 1 reads statsCurrSeason and row 2
							// statsAllSeasons, matching the row titles in column 0.
							cellText = player.statsCurrSeason.P.ToString();
						}
						if (row == 2)
						{
							cellText = player.statsAllSeasons.P.ToString();
						}
						if (row == 3)
						{
							cellText = player.statsInternational.P.ToString();
						}
					}
					if (col == 2)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "MIN";
						}
						if (row == 1)
						{
							cellText = player.statsCurrSeason.MIN.ToString();
						}
						if (row == 2)
						{
							cellText = player.statsAllSeasons.MIN.ToString();
						}
						if (row == 3)
						{
							cellText = player.statsInternational.MIN.ToString();
						}
					}
					// Scaled columns multiply by the source's factor before formatting. With a
					// factor of 0.4 and 12 carries the cell reads 4.8; with the toggle off the
					// factor is 1 and "F0" prints 12.
					if (col == 3)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "CR";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.CR).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.CR).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.CR).ToString(statFormat);
						}
					}
					if (col == 4)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "RM";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.RM).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.RM).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.RM).ToString(statFormat);
						}
					}
					if (col == 5)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "RMA";
						}
						if (row == 1)
						{
							// RMA divides run metres by carries and is never multiplied by a
							// per-80 factor, since both counts would scale alike. With no carries
							// it shows "0.0" rather than dividing by zero. Example: 120 metres
							// from 15 carries shows 8.0.
							if (player.statsCurrSeason.CR > 0)
							{
								cellText = (Convert.ToSingle(player.statsCurrSeason.RM) / Convert.ToSingle(player.statsCurrSeason.CR)).ToString("F1");
							}
							else
							{
								cellText = "0.0";
							}
						}
						if (row == 2)
						{
							if (player.statsAllSeasons.CR > 0)
							{
								cellText = (Convert.ToSingle(player.statsAllSeasons.RM) / Convert.ToSingle(player.statsAllSeasons.CR)).ToString("F1");
							}
							else
							{
								cellText = "0.0";
							}
						}
						if (row == 3)
						{
							if (player.statsInternational.CR > 0)
							{
								cellText = (Convert.ToSingle(player.statsInternational.RM) / Convert.ToSingle(player.statsInternational.CR)).ToString("F1");
							}
							else
							{
								cellText = "0.0";
							}
						}
					}
					if (col == 6)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "DB";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.DB).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.DB).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.DB).ToString(statFormat);
						}
					}
					if (col == 7)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "T";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.T).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.T).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.T).ToString(statFormat);
						}
					}
					if (col == 8)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "TM";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.TM).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.TM).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.TM).ToString(statFormat);
						}
					}
					if (col == 9)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "TA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.TA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.TA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.TA).ToString(statFormat);
						}
					}
					if (col == 10)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PO";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PO).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PO).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PO).ToString(statFormat);
						}
					}
					if (col == 11)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PT";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PT).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PT).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PT).ToString(statFormat);
						}
					}
					if (col == 12)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "IT";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.IT).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.IT).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.IT).ToString(statFormat);
						}
					}
					if (col == 13)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "FP";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.FP).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.FP).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.FP).ToString(statFormat);
						}
					}
					if (col == 14)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "O";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.O).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.O).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.O).ToString(statFormat);
						}
					}
					if (col == 15)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "RJ";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.RJ).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.RJ).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.RJ).ToString(statFormat);
						}
					}
					// The width must be set before the label and the x advance made after it, so
					// each column starts where the previous one ended: column 1 at 82.5, column 2
					// at 115, and so on.
					cellRect.width = columnWidth;
					GUI.Label(cellRect, cellText, "customStyle33");
					cellRect.x += cellRect.width;
				}
				// After three rows the cursor is 101.25 below the table top, which is where the
				// next table begins.
				tableRowRect.y += tableRowRect.height;
			}
			// Moving up 1 px puts this table's top border on the previous table's bottom border,
			// so the seam is one line, not two.
			tableRowRect.y -= 1f;
			// The second table repeats the first's shading, borders and row titles with a
			// different set of 15 column codes, all using the same factors and statFormat.
			tableRowCount = 3;
			for (int row = 0; row < tableRowCount; row++)
			{
				if (!uiMainLoop.IsOdd(row))
				{
					GUI.DrawTexture(tableRowRect, this.genTex08);
				}
				else
				{
					GUI.DrawTexture(tableRowRect, this.transGreyTex);
				}
				bool drawTopBorder = false;
				bool drawBottomBorder = false;
				if (row == 0)
				{
					drawTopBorder = true;
					drawBottomBorder = true;
				}
				if (row == tableRowCount - 1)
				{
					drawTopBorder = false;
					drawBottomBorder = true;
				}
				if (drawTopBorder)
				{
					cellRect = tableRowRect;
					cellRect.height = 1f;
					GUI.DrawTexture(cellRect, this.blackTex);
				}
				if (drawBottomBorder)
				{
					cellRect = tableRowRect;
					cellRect.y += cellRect.height;
					cellRect.height = 1f;
					cellRect.y -= cellRect.height;
					GUI.DrawTexture(cellRect, this.blackTex);
				}
				cellRect = tableRowRect;
				cellRect.width = 1f;
				GUI.DrawTexture(cellRect, this.blackTex);
				cellRect = tableRowRect;
				cellRect.x += cellRect.width;
				cellRect.width = 1f;
				cellRect.x -= cellRect.width;
				GUI.DrawTexture(cellRect, this.blackTex);
				string cellText = string.Empty;
				float columnWidth = 30f;
				cellRect = tableRowRect;
				// Sixteen columns, as in the first table, so this table also fills the full 570
				// px.
				for (int col = 0; col < 16; col++)
				{
					if (col == 0)
					{
						columnWidth = 82.5f;
						if (row == 0)
						{
							cellText = string.Empty;
						}
						if (row == 1)
						{
							cellText = this.getLocalisedString("Current Season");
						}
						if (row == 2)
						{
							cellText = this.getLocalisedString("All Seasons");
						}
						if (row == 3)
						{
							cellText = this.getLocalisedString("International");
						}
					}
					if (col == 1)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "RJQ";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.RJQ).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.RJQ).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.RJQ).ToString(statFormat);
						}
					}
					if (col == 2)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "TF";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.TF).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.TF).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.TF).ToString(statFormat);
						}
					}
					if (col == 3)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "TC";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.TC).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.TC).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.TC).ToString(statFormat);
						}
					}
					if (col == 4)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PF";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PF).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PF).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PF).ToString(statFormat);
						}
					}
					if (col == 5)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PC";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PC).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PC).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PC).ToString(statFormat);
						}
					}
					if (col == 6)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "HE";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.HE).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.HE).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.HE).ToString(statFormat);
						}
					}
					if (col == 7)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "CS";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.CS).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.CS).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.CS).ToString(statFormat);
						}
					}
					if (col == 8)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "CA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.CA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.CA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.CA).ToString(statFormat);
						}
					}
					if (col == 9)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PS";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PS).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PS).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PS).ToString(statFormat);
						}
					}
					if (col == 10)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PA).ToString(statFormat);
						}
					}
					if (col == 11)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "DG";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.DG).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.DG).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.DG).ToString(statFormat);
						}
					}
					if (col == 12)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "TR";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.TR).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.TR).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.TR).ToString(statFormat);
						}
					}
					if (col == 13)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "A";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.A).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.A).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.A).ToString(statFormat);
						}
					}
					if (col == 14)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PTS";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.PTS).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.PTS).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.PTS).ToString(statFormat);
						}
					}
					if (col == 15)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LJA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LJA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LJA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LJA).ToString(statFormat);
						}
					}
					cellRect.width = columnWidth;
					GUI.Label(cellRect, cellText, "customStyle33");
					cellRect.x += cellRect.width;
				}
				tableRowRect.y += tableRowRect.height;
			}
			// The same 1 px step up as before the second table, so the third table's top line
			// overlaps the second table's bottom line.
			tableRowRect.y -= 1f;
			// The layout matches the first two tables. Here every data column except PR uses the
			// shared per-80 factors and statFormat.
			tableRowCount = 3;
			for (int row = 0; row < tableRowCount; row++)
			{
				if (!uiMainLoop.IsOdd(row))
				{
					GUI.DrawTexture(tableRowRect, this.genTex08);
				}
				else
				{
					GUI.DrawTexture(tableRowRect, this.transGreyTex);
				}
				bool drawTopBorder = false;
				bool drawBottomBorder = false;
				if (row == 0)
				{
					drawTopBorder = true;
					drawBottomBorder = true;
				}
				if (row == tableRowCount - 1)
				{
					drawTopBorder = false;
					drawBottomBorder = true;
				}
				if (drawTopBorder)
				{
					cellRect = tableRowRect;
					cellRect.height = 1f;
					GUI.DrawTexture(cellRect, this.blackTex);
				}
				if (drawBottomBorder)
				{
					cellRect = tableRowRect;
					cellRect.y += cellRect.height;
					cellRect.height = 1f;
					cellRect.y -= cellRect.height;
					GUI.DrawTexture(cellRect, this.blackTex);
				}
				cellRect = tableRowRect;
				cellRect.width = 1f;
				GUI.DrawTexture(cellRect, this.blackTex);
				cellRect = tableRowRect;
				cellRect.x += cellRect.width;
				cellRect.width = 1f;
				cellRect.x -= cellRect.width;
				GUI.DrawTexture(cellRect, this.blackTex);
				string cellText = string.Empty;
				float columnWidth = 30f;
				cellRect = tableRowRect;
				for (int col = 0; col < 14; col++)
				{
					if (col == 0)
					{
						columnWidth = 82.5f;
						if (row == 0)
						{
							cellText = string.Empty;
						}
						if (row == 1)
						{
							cellText = this.getLocalisedString("Current Season");
						}
						if (row == 2)
						{
							cellText = this.getLocalisedString("All Seasons");
						}
						if (row == 3)
						{
							cellText = this.getLocalisedString("International");
						}
					}
					if (col == 1)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LJD";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LJD).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LJD).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LJD).ToString(statFormat);
						}
					}
					if (col == 2)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LTA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LTA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LTA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LTA).ToString(statFormat);
						}
					}
					if (col == 3)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LTD";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LTD).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LTD).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LTD).ToString(statFormat);
						}
					}
					if (col == 4)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LCA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LCA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LCA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LCA).ToString(statFormat);
						}
					}
					if (col == 5)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LCD";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LCD).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LCD).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LCD).ToString(statFormat);
						}
					}
					if (col == 6)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LHA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LHA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LHA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LHA).ToString(statFormat);
						}
					}
					if (col == 7)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LHD";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LHD).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LHD).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LHD).ToString(statFormat);
						}
					}
					if (col == 8)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LTO";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LTO).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LTO).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LTO).ToString(statFormat);
						}
					}
					if (col == 9)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "LT";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.LT).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.LT).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.LT).ToString(statFormat);
						}
					}
					if (col == 10)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "NS";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.NS).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.NS).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.NS).ToString(statFormat);
						}
					}
					if (col == 11)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "SPA";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.SPA).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.SPA).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.SPA).ToString(statFormat);
						}
					}
					if (col == 12)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "SPD";
						}
						if (row == 1)
						{
							cellText = (currSeasonScale * player.statsCurrSeason.SPD).ToString(statFormat);
						}
						if (row == 2)
						{
							cellText = (allSeasonsScale * player.statsAllSeasons.SPD).ToString(statFormat);
						}
						if (row == 3)
						{
							cellText = (internationalScale * player.statsInternational.SPD).ToString(statFormat);
						}
					}
					if (col == 13)
					{
						columnWidth = 32.5f;
						if (row == 0)
						{
							cellText = "PR";
						}
						if (row == 1)
						{
							cellText = (currSeasonPrScale * player.statsCurrSeason.PR).ToString("F1");
						}
						if (row == 2)
						{
							cellText = (allSeasonsPrScale * player.statsAllSeasons.PR).ToString("F1");
						}
						if (row == 3)
						{
							cellText = (internationalPrScale * player.statsInternational.PR).ToString("F1");
						}
					}
					cellRect.width = columnWidth;
					GUI.Label(cellRect, cellText, "customStyle33");
					cellRect.x += cellRect.width;
				}
				// After this table, tableRowRect.y marks the bottom of the stacked tables: with
				// three tables and two 1 px overlaps, 3 × 101.25 − 2 = 301.75 below the avatar
				// top.
				tableRowRect.y += tableRowRect.height;
			}
			// The flip-back button is 18 px square and 5 px in from the tables' bottom-right
			// corner. Its top is 301.75 − 23 = 278.75 below the avatar top, and its left edge is
			// 547 px into the 570 px width.
			drawRect.width = 18f;
			drawRect.height = drawRect.width;
			drawRect.y = tableRowRect.y - drawRect.height - 5f;
			drawRect.x = tableRowRect.x + tableRowRect.width - drawRect.width - 5f;
			// This is the way back to the front, at the bottom-right of the last stats table. It
			// is drawn only when canflip is true.
			if (canflip && GUI.Button(drawRect, GUIContent.none, "customStyle32"))
			{
				ui.flipPlayerCard = false;
			}
			// The per-80 toggle is 65 × 14, placed 54 px above the tables' bottom and 6 px in from
			// the right. Its top is at 247.75 and its bottom at 261.75, clear above the flip-back
			// button at 278.75.
			drawRect.width = 65f;
			drawRect.height = 14f;
			drawRect.y = tableRowRect.y + -drawRect.height - 40f;
			drawRect.x = tableRowRect.x + tableRowRect.width - drawRect.width - 6f;
			// The button shows the current mode and toggles it. The scale factors were computed at
			// the top of this branch, so the change appears on the next GUI pass.
			if (ui.showStatsPer80min)
			{
				// The caption names the mode in effect now, not the mode a click switches to.
				labelText = this.getLocalisedString("per 80 min");
			}
			else
			{
				labelText = this.getLocalisedString("Totals");
			}
			// Unlike the flip buttons, this toggle is drawn even when canflip is false.
			if (GUI.Button(drawRect, labelText, "customStyle7"))
			{
				ui.showStatsPer80min = !ui.showStatsPer80min;
			}
			// The records panel sits below the avatar box, 145 wide, and runs down to 5 px above
			// the card bottom.
			recordsPanel = avatarRect;
			recordsPanel.y = avatarRect.y + avatarRect.height + 5f;
			// From the card corner the panel starts at 155 and runs to 477.5, so it is 322.5 high.
			recordsPanel.height = cardRect.y + cardRect.height - 5f - recordsPanel.y;
			drawRect = recordsPanel;
			// Uses the same header and border sequence as the front panels, with its own local
			// headerHeight.
			GUI.DrawTexture(recordsPanel, this.genTex08);
			float headerHeight = 23f;
			drawRect.height = headerHeight;
			GUI.DrawTexture(drawRect, this.genTex11);
			drawRect.height = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.y += headerHeight;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.height = headerHeight;
			drawRect.y -= headerHeight;
			drawRect.x += 5f;
			GUI.Label(drawRect, this.getLocalisedString("Single game records"), "customStyle5");
			drawRect = recordsPanel;
			drawRect.height = 1f;
			drawRect.y = recordsPanel.y + recordsPanel.height;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect = recordsPanel;
			drawRect.width = 1f;
			GUI.DrawTexture(drawRect, this.blackTex);
			drawRect.x = recordsPanel.x + recordsPanel.width - 1f * drawRect.width;
			GUI.DrawTexture(drawRect, this.blackTex);
			// Entries are 125 wide, 15 high and 3 px in. The first starts 3 px under the 23 px
			// header, 26 px below the panel top.
			drawRect.width = 125f;
			drawRect.height = 15f;
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y = recordsPanel.y + headerHeight + 3f;
			GUI.Label(drawRect, this.getLocalisedString("Tries") + ":", "customStyle5");
			// Each record is a caption line followed by a value line, stepping 17 px each. The
			// seventh value starts 26 + 13 × 17 = 247 px below the panel top and ends at 262,
			// inside the 322.5 px panel.
			drawRect.y += drawRect.height + 2f;
			// Single-game records are printed raw and never scaled by the per-80 toggle. Only PR
			// gets one decimal.
			GUI.Label(drawRect, player.statsSingleGameHigh.TR.ToString(), "customStyle5");
			// x is reset to the same 3 px inset before each caption, so all captions and values
			// share one left edge.
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, this.getLocalisedString("Points") + ":", "customStyle5");
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, player.statsSingleGameHigh.PTS.ToString(), "customStyle5");
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, this.getLocalisedString("Turnovers") + ":", "customStyle5");
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, player.statsSingleGameHigh.TF.ToString(), "customStyle5");
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, this.getLocalisedString("Assists") + ":", "customStyle5");
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, player.statsSingleGameHigh.A.ToString(), "customStyle5");
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, this.getLocalisedString("Tackles") + ":", "customStyle5");
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, player.statsSingleGameHigh.T.ToString(), "customStyle5");
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, this.getLocalisedString("Meters") + ":", "customStyle5");
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, player.statsSingleGameHigh.RM.ToString(), "customStyle5");
			drawRect.x = recordsPanel.x + 3f;
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, this.getLocalisedString("Performance rating") + ":", "customStyle5");
			drawRect.y += drawRect.height + 2f;
			GUI.Label(drawRect, player.statsSingleGameHigh.PR.ToString("F1"), "customStyle5");
		}
		// A 1 px line down the card's left edge, drawn last so it lies over whichever face was
		// drawn.
		drawRect = cardRect;
		drawRect.width = 1f;
		GUI.DrawTexture(drawRect, this.blackTex);
		// The returned rect has ui.uiRect's width, the caller's x and y, and a height of 482.5, so
		// the next item can be placed from its bottom at y + 482.5.
		return cardRect;
	}
}

/*
 * Draws one draft player's scouting card with Unity's immediate-mode GUI and handles the buttons
 * that buy hidden results. DrawDraftPlayerCard lays out four areas from top to bottom: a player
 * icon, a grid of physical test panels beside it, two skill panels, and a static guide of grading
 * ranges. Every value, lock flag and id comes from the tableRow passed in. Each Unlock button
 * compares the team's funds with the price, writes the current offer back to the
 * draftplayerviewings row, and hands the price, funds, ids and an unlock key to shared ui popup
 * fields that open the follow-up dialogue.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using Ionic.Zip;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public partial class uiMainLoop : MonoBehaviour {

    /// <summary>
    /// Returns a rect that takes x and width from ui.uiRect, y from itemtop and a fixed height of
    /// 474.5. In viewingData, intdata holds the three row ids (0 to 2), the offer contract (3) and
    /// per-result lock flags. floatdata holds the offer value (0), the physical results (2 to 9)
    /// and the skill ratings (17, 18). stringdata holds the skill names and descriptions.
    /// teamavailfunds is only compared with prices and copied into the popup; nothing here deducts
    /// it.
    /// </summary>
    private Rect DrawDraftPlayerCard(float itemtop, ref playerData player, ref tableRow viewingData, float teamavailfunds)
    {
        Rect returnRect = new Rect();
        // tempRect is a scratch rectangle reused by every block below, so each block sets or
        // copies the fields it depends on before drawing.
        Rect tempRect = new Rect();
        Rect itemRect = new Rect();

        Rect iconRect = new Rect();
        Rect nameRect = new Rect();
        Rect group2Rect = new Rect();

        float cc;
        float labnum;
        string labstr = string.Empty;

        // Only y and height are overridden, so the card inherits its horizontal placement and
        // width from the shared ui layout rect.
        returnRect = ui.uiRect;
        returnRect.y = itemtop;
        returnRect.height = 474.5f;

        tempRect = returnRect;
        // The background texture reaches 1024 below itemtop, although only 474.5 of height is
        // reported back to the caller.
        tempRect.height = 1024f;
        GUI.DrawTexture(tempRect, workingAreaImage);


        // player icon
        tempRect.x = returnRect.x + 10f;
        // The icon is a 145 px square with a 1 px black frame: the frame is drawn first, then the
        // rect is inset by 1 on every side (143x143) for the avatar.
        tempRect.y = returnRect.y + 10f;
        tempRect.width = 145f;
        tempRect.height = 145f;
        iconRect = tempRect;
        GUI.DrawTexture(tempRect, blackTex);
        tempRect.x = tempRect.x + 1f;
        tempRect.y = tempRect.y + 1f;
        tempRect.width = tempRect.width - 2f;
        tempRect.height = tempRect.height - 2f;
        GUI.DrawTexture(tempRect, bgavatar);
        // The placeholder avatar always shows; curravatar is drawn over it only when it has been
        // set.
        if (curravatar != null)
        {
            GUI.DrawTexture(tempRect, curravatar);
        }


        // player name
        tempRect.x = iconRect.x + iconRect.width + 10f;
        tempRect.y = iconRect.y;
        tempRect.width = 570f;
        tempRect.height = 145f;
        nameRect = tempRect;
        GUI.DrawTexture(nameRect, genTex08);

        // Header pattern reused for each panel: a 23 px strip in genTex11 with 1 px black lines on
        // its top and bottom edges, then a label inset 5 px.
        cc = 23f;
        tempRect.height = cc;
        GUI.DrawTexture(tempRect, genTex11);
        tempRect.height = 1f;
        GUI.DrawTexture(tempRect, blackTex);
        // Moves the 1 px line down by the strip height to draw its lower edge, then restores y and
        // height so the label fills the strip again.
        tempRect.y = tempRect.y + cc;
        GUI.DrawTexture(tempRect, blackTex);
        tempRect.height = cc;
        tempRect.y = tempRect.y - cc;
        tempRect.x = tempRect.x + 5f;
        GUI.Label(tempRect, getLocalisedString("Physical assessment"), "customStyle5");

        // Frames the panel: a bottom line at y + height, then left and right 1 px columns the full
        // panel height.
        tempRect = nameRect;
        tempRect.height = 1f;
        tempRect.y = nameRect.y + nameRect.height;
        GUI.DrawTexture(tempRect, blackTex);

        tempRect = nameRect;
        tempRect.width = 1f;
        GUI.DrawTexture(tempRect, blackTex);

        // 1f * tempRect.width is 1, so the right border sits in the panel's last pixel column.
        tempRect.x = nameRect.x + nameRect.width - 1f * tempRect.width;
        GUI.DrawTexture(tempRect, blackTex);

        bool unlockallReady = false;

        // A flag value of 0 marks a locked result, the same test used by the per-item buttons
        // below. The bulk button appears when any of these ten flags is 0: the eight physical test
        // flags plus the two skill flags 35 and 37.
        if ((viewingData.intdata[5] == 0) || (viewingData.intdata[7] == 0) || (viewingData.intdata[9] == 0) || (viewingData.intdata[11] == 0) || (viewingData.intdata[13] == 0) || (viewingData.intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] == 0) || (viewingData.intdata[17] == 0) || (viewingData.intdata[19] == 0) || (viewingData.intdata[35] == 0) || (viewingData.intdata[37] == 0))
        {
            unlockallReady = true;
        }

        if (unlockallReady)
        {
            // Anchors the 101 px button near the name panel's bottom-right corner: 115 px in from
            // the right edge and 20 px up from the bottom.
            tempRect.x = nameRect.x + nameRect.width - 75f - 40f;
            tempRect.y = nameRect.y + nameRect.height - 20f;
            tempRect.width = 101f;
            tempRect.height = 15.5f;
            if (GUI.Button(tempRect, getLocalisedString("Unlock All"), "customStyle7"))
            {
                // Each locked physical test adds singleTestPurchaseCost and each locked skill adds
                // singleSkillTestPurchaseCost, so only results still at 0 are charged.
                float totalunlockprice = 0f;
                if (viewingData.intdata[5] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[7] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[9] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[11] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[13] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[17] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[19] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleTestPurchaseCost;
                }
                if (viewingData.intdata[35] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleSkillTestPurchaseCost;
                }
                if (viewingData.intdata[37] == 0)
                {
                    totalunlockprice = totalunlockprice + ui.singleSkillTestPurchaseCost;
                }

                // The bundle costs 75% of the summed prices, rounded to a whole number; for
                // example three tests at 100 plus one skill at 200 gives 500, which becomes 375.
                totalunlockprice = Mathf.Round(0.75f * totalunlockprice);

                // The popup inputs are filled before the funds check, so the dialogue receives
                // price, funds and the three ids either way; on failure popupInputString is
                // replaced by the message.
                ui.popupInputFloat = totalunlockprice;
                ui.popupInputFloat2 = teamavailfunds;
                ui.popupInputInt = viewingData.intdata[0];
                ui.popupInputInt2 = viewingData.intdata[1];
                ui.popupInputInt3 = viewingData.intdata[2];
                ui.popupInputString = "unlockall";

                // Equal funds are enough: the comparison is >=, so a team with exactly the price
                // can buy.
                if (teamavailfunds >= totalunlockprice)
                {
                    // Writes the current offer contract (intdata[3]) and offer value
                    // (floatdata[0]) back to this viewing row. InvariantCulture keeps the decimal
                    // separator a dot whatever the player's locale.
                    string dbcom = "UPDATE draftplayerviewings SET viewingteamoffercontract = " + viewingData.intdata[3].ToString() + ", viewingteamoffervalue = " + viewingData.floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + viewingData.intdata[0].ToString() + " AND listingteamid = " + viewingData.intdata[1].ToString() + " AND viewingteamid = " + viewingData.intdata[2].ToString() + ";";
                    ArrayList dbres = new ArrayList();
                    dbres = ui.db.BasicQueryReturnArrayList(dbcom);

                    // In a live game, and only while intdata[42] is 0, the row also gets an hf
                    // value computed by calcDraftViewingHash from the same three ids.
                    if (ui.isLiveGame && viewingData.intdata[42] == 0)
                    {
                        string hashval = calcDraftViewingHash(viewingData.intdata[0], viewingData.intdata[1], viewingData.intdata[2]);
                        dbcom = "UPDATE draftplayerviewings SET hf = '" + hashval + "' WHERE playerid = " + viewingData.intdata[0].ToString() + " AND listingteamid = " + viewingData.intdata[1].ToString() + " AND viewingteamid = " + viewingData.intdata[2].ToString() + ";";
                        dbres = ui.db.BasicQueryReturnArrayList(dbcom);
                    }

                    // Popup 14 is requested through these shared flags; initialisePopUp and the
                    // zeroed uiCountUpTimer make the popup code start it afresh.
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = 14;
                    ui.uiCountUpTimer = 0f;
                }
                else
                {
                    // The failure path reuses the same popup flags with a different popupID, and
                    // carries the localised message in popupInputString.
                    ui.popupInputString = getLocalisedString("Sorry, you have insufficient funds to unlock all test and assessment results");
                    ui.popupDialogueEnabled = true;
                    ui.initialisePopUp = true;
                    ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
                    ui.uiCountUpTimer = 0f;
                }
            }
        }

        // physical assessment

        int sg = 0;
        int sh = 0;
        string sn = string.Empty;
        string testname = "test01";
        int si = 0;
        int sj = 0;
        int sk = 0;
        string sm = string.Empty;

        // Each pass configures one physical test for sl 0 to 7: display name (sn), unlock key
        // (testname), texture index (sh), decimal places (sk), unit (sm), result index in
        // floatdata (si) and lock flag index in intdata (sj). Any other sl leaves so false, so
        // nothing is drawn and sg does not advance.
        for (int sl = 0; (sl < _NEW_FRAN_DEFAULT_HALF_LENGTH); sl++)
        {
            bool so = false;

            if (sl == 0)
            {
                // 40 yd dash
                sh = 0;
                sn = getLocalisedString("40 yd dash");
                testname = "test01";
                so = true;
                sk = 2;
                sm = "s";
                si = 2;
                sj = 5;
            }
            if (sl == 1)
            {
                // bench press
                sh = 1;
                sn = getLocalisedString("Bench press");
                testname = "test02";
                so = true;
                sk = 0;
                sm = "reps";
                si = 3;
                sj = 7;
            }
            if (sl == 2)
            {
                // vert jump
                sh = 2;
                sn = getLocalisedString("Vert jump");
                testname = "test03";
                so = true;
                sk = 0;
                sm = "cm";
                si = 4;
                sj = 9;
            }
            if (sl == 3)
            {
                // board jump
                sh = 3;
                sn = getLocalisedString("Board jump");
                testname = "test04";
                so = true;
                sk = 0;
                sm = "cm";
                si = 5;
                sj = 11;
            }
            if (sl == 4)
            {
                // 3 cone drill
                sh = 4;
                sn = getLocalisedString("3 cone drill");
                testname = "test05";
                so = true;
                sk = 2;
                sm = "s";
                si = 6;
                sj = 13;
            }
            if (sl == 5)
            {
                // 20 yd shuttle
                sh = 5;
                sn = getLocalisedString("20 yd shuttle");
                testname = "test06";
                so = true;
                sk = 2;
                sm = "s";
                si = 7;
                sj = _NEW_FRAN_DEFAULT_HALF_LENGTH;
            }
            if (sl == 6)
            {
                // 60 yd shuttle
                sh = 6;
                sn = getLocalisedString("60 yd shuttle");
                testname = "test07";
                so = true;
                sk = 2;
                sm = "s";
                si = 8;
                sj = 17;
            }
            if (sl == 7)
            {
                // 3000m run
                sh = 7;
                sn = getLocalisedString("3000 m run");
                testname = "test08";
                so = true;
                sk = 0;
                // The 3000 m result is shown in whole seconds (sk = 0), unlike the shorter timed
                // tests, which use two decimals.
                sm = "s";
                si = 9;
                sj = 19;
            }

            if (so)
            {
                tempRect.width = 138f;
                tempRect.height = 42f;
                float row1x = 2f;
                float xchange = 0f;
                // Panels fill columns of two, top to bottom then left to right; for example sg = 3
                // gives xchange = 138 + 2 = 140 and ychange = (3 - 2) * 45 = 45.
                float ychange = (sg * (tempRect.height + 3f));

                // These checks run in order and each overrides the last, so only the highest
                // threshold met sets the column (sg 6 or 7 lands in the fourth column).
                if (sg >= 2)
                {
                    xchange = tempRect.width + row1x;
                    ychange = ((sg - 2) * (tempRect.height + 3f));
                }
                if (sg >= 4)
                {
                    xchange = (2f * tempRect.width) + (2f * row1x);
                    ychange = ((sg - 4) * (tempRect.height + 3f));
                }
                if (sg >= 6)
                {
                    xchange = (3f * tempRect.width) + (3f * row1x);
                    ychange = ((sg - 6) * (tempRect.height + 3f));
                }
                tempRect.x = nameRect.x + 5f + xchange;
                tempRect.y = nameRect.y + 37f + ychange;
                GUI.DrawTexture(tempRect, transGreyTex);

                // The test's icon is a 42 px square pinned to the panel's bottom-right corner; the
                // name label then takes the remaining width to its left.
                itemRect.width = tempRect.height;
                itemRect.height = tempRect.height;
                itemRect.x = tempRect.x + tempRect.width - itemRect.width;
                itemRect.y = tempRect.y + tempRect.height - itemRect.height;
                GUI.DrawTexture(itemRect, draftPlayerCardTex[sh]);

                itemRect.width = tempRect.width - itemRect.width;
                itemRect.height = 15.5f;
                itemRect.x = tempRect.x + 5f;
                itemRect.y = tempRect.y;
                GUI.Label(itemRect, sn, "customStyle5a");


                // Flag 0 means the result is locked, so a purchase button replaces the value.
                if (viewingData.intdata[sj] == 0)
                {
                    // unlock
                    itemRect.width = 67f;
                    itemRect.height = 15.5f;
                    itemRect.x = tempRect.x + 15f;
                    itemRect.y = tempRect.y + 20f;
                    if (GUI.Button(itemRect, getLocalisedString("Unlock"), "customStyle7"))
                    {
                        // A single test always costs singleTestPurchaseCost, with no discount;
                        // testname (for example "test03") tells the popup which result is being
                        // bought.
                        ui.popupInputFloat = ui.singleTestPurchaseCost;
                        ui.popupInputFloat2 = teamavailfunds;
                        ui.popupInputInt = viewingData.intdata[0];
                        ui.popupInputInt2 = viewingData.intdata[1];
                        ui.popupInputInt3 = viewingData.intdata[2];
                        ui.popupInputString = testname;

                        if (teamavailfunds >= ui.singleTestPurchaseCost)
                        {
                            string dbcom = "UPDATE draftplayerviewings SET viewingteamoffercontract = " + viewingData.intdata[3].ToString() + ", viewingteamoffervalue = " + viewingData.floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + viewingData.intdata[0].ToString() + " AND listingteamid = " + viewingData.intdata[1].ToString() + " AND viewingteamid = " + viewingData.intdata[2].ToString() + ";";
                            ArrayList dbres = new ArrayList();
                            dbres = ui.db.BasicQueryReturnArrayList(dbcom);

                            if (ui.isLiveGame && viewingData.intdata[42] == 0)
                            {
                                string hashval = calcDraftViewingHash(viewingData.intdata[0], viewingData.intdata[1], viewingData.intdata[2]);
                                dbcom = "UPDATE draftplayerviewings SET hf = '" + hashval + "' WHERE playerid = " + viewingData.intdata[0].ToString() + " AND listingteamid = " + viewingData.intdata[1].ToString() + " AND viewingteamid = " + viewingData.intdata[2].ToString() + ";";
                                dbres = ui.db.BasicQueryReturnArrayList(dbcom);
                            }
                            ui.popupDialogueEnabled = true;
                            ui.initialisePopUp = true;
                            ui.popupID = 14;
                            ui.uiCountUpTimer = 0f;
                        }
                        else
                        {
                            ui.popupInputString = getLocalisedString("Sorry, you have insufficient funds to purchase this test result");
                            ui.popupDialogueEnabled = true;
                            ui.initialisePopUp = true;
                            ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
                            ui.uiCountUpTimer = 0f;
                        }
                    }
                }
                else
                {
                    // Outside a live game any non-zero flag shows the result. In a live game only
                    // a flag of exactly 1 shows it; any other non-zero value shows "Pending".
                    if (!ui.isLiveGame)
                    {
                        itemRect.width = 50f;
                        itemRect.height = 15.5f;
                        itemRect.x = tempRect.x + 15f;
                        itemRect.y = tempRect.y + 20f;
                        // The format is "F" plus sk, so with sk = 2 a value of 4.5 prints as "4.50
                        // s", and with sk = 0 a value of 31.6 prints as "32 reps".
                        GUI.Label(itemRect, viewingData.floatdata[si].ToString("F" + sk.ToString()) + " " + sm, "customStyle5");
                    }
                    else if (viewingData.intdata[sj] == 1)
                    {
                        itemRect.width = 50f;
                        itemRect.height = 15.5f;
                        itemRect.x = tempRect.x + 15f;
                        itemRect.y = tempRect.y + 20f;
                        GUI.Label(itemRect, viewingData.floatdata[si].ToString("F" + sk.ToString()) + " " + sm, "customStyle5");
                    }
                    else
                    {
                        itemRect.width = 50f;
                        itemRect.height = 15.5f;
                        itemRect.x = tempRect.x + 15f;
                        itemRect.y = tempRect.y + 20f;
                        GUI.Label(itemRect, "Pending", "customStyle5");
                    }
                }
                // sg counts drawn panels, not loop passes, so grid slots stay consecutive.
                sg++;
            }
        }

        // skill assessment

        tempRect.x = iconRect.x;
        tempRect.width = nameRect.x + nameRect.width - tempRect.x;
        tempRect.y = iconRect.y + iconRect.height + 2f;
        tempRect.height = 80f;

        group2Rect = tempRect;
        GUI.DrawTexture(group2Rect, genTex08);

        cc = 23f;
        tempRect.height = cc;
        GUI.DrawTexture(tempRect, genTex11);
        tempRect.height = 1f;
        GUI.DrawTexture(tempRect, blackTex);
        tempRect.y = tempRect.y + cc;
        GUI.DrawTexture(tempRect, blackTex);
        tempRect.height = cc;
        tempRect.y = tempRect.y - cc;
        tempRect.x = tempRect.x + 5f;
        GUI.Label(tempRect, getLocalisedString("Skills assessment"), "customStyle5");

        tempRect = group2Rect;
        tempRect.height = 1f;
        tempRect.y = group2Rect.y + group2Rect.height;
        GUI.DrawTexture(tempRect, blackTex);

        tempRect = group2Rect;
        tempRect.width = 1f;
        GUI.DrawTexture(tempRect, blackTex);

        tempRect.x = group2Rect.x + group2Rect.width - 1f * tempRect.width;
        GUI.DrawTexture(tempRect, blackTex);

        string sr;
        string ss;
        string st;
        int su = 0;
        // Two passes, one per skill panel. Both start at the same position, and the second shifts
        // right by 358 + 2 = 360.
        for (int sv = 1; (sv <= 2); sv++)
        {
            tempRect.width = 358f;
            tempRect.height = 44f;
            tempRect.x = group2Rect.x + 5f;
            tempRect.y = group2Rect.y + 27f;

            sr = string.Empty;
            ss = string.Empty;
            st = string.Empty;

            if (sv == 1)
            {
                sh = 0;
                sr = "Primary skill";
                ss = viewingData.stringdata[0];
                st = viewingData.stringdata[1];
                // The rating is converted to a star count using the shared 1-star and 5-star
                // thresholds. Convert.ToInt32 rounds a fractional result to the nearest integer,
                // with halves going to the even neighbour.
                su = System.Convert.ToInt32(ovrToStarRating(viewingData.floatdata[17], ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
            }
            if (sv == 2)
            {
                tempRect.x = tempRect.x + tempRect.width + 2f;
                sh = 1;
                sr = "Secondary skill";
                ss = viewingData.stringdata[2];
                st = viewingData.stringdata[3];
                su = System.Convert.ToInt32(ovrToStarRating(viewingData.floatdata[18], ui.playerStars1StarOvrValue, ui.playerStars5StarOvrValue, 0f));
            }

            GUI.DrawTexture(tempRect, transGreyTex);

            itemRect.width = tempRect.height;
            itemRect.height = tempRect.height;
            itemRect.x = tempRect.x + tempRect.width - itemRect.width;
            itemRect.y = tempRect.y + tempRect.height - itemRect.height;
            GUI.DrawTexture(itemRect, draftPlayerCardSkillTex[sh]);

            // Lock flag index for this skill: 35 for primary, 37 for secondary, the same two flags
            // checked by the bulk button.
            int sw = 35;
            if (sv == 2)
            {
                sw = 37;
            }

            if (viewingData.intdata[sw] == 0)
            {
                itemRect.width = 220f;
                itemRect.height = 15.5f;
                // The 220 px unlock button starts 40 px in from the panel's left edge.
                itemRect.x = tempRect.x + 90f - 50f;
                itemRect.y = tempRect.y + 10f;
                string unlockskilltxt = getLocalisedString("Unlock primary skill");
                if (sv == 2)
                {
                    unlockskilltxt = getLocalisedString("Unlock secondary skill");
                }
                if (GUI.Button(itemRect, unlockskilltxt, "customStyle7"))
                {
                    ui.popupInputFloat = ui.singleSkillTestPurchaseCost;
                    ui.popupInputFloat2 = teamavailfunds;
                    ui.popupInputInt = viewingData.intdata[0];
                    ui.popupInputInt2 = viewingData.intdata[1];
                    ui.popupInputInt3 = viewingData.intdata[2];
                    // The key sent to the popup identifies which skill is bought:
                    // "strengthUnlocked01" for primary, "strengthUnlocked02" for secondary.
                    ui.popupInputString = "strengthUnlocked01";
                    if (sv == 2)
                    {
                        ui.popupInputString = "strengthUnlocked02";
                    }

                    if (teamavailfunds >= ui.singleSkillTestPurchaseCost)
                    {
                        string dbcom = "UPDATE draftplayerviewings SET viewingteamoffercontract = " + viewingData.intdata[3].ToString() + ", viewingteamoffervalue = " + viewingData.floatdata[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE playerid = " + viewingData.intdata[0].ToString() + " AND listingteamid = " + viewingData.intdata[1].ToString() + " AND viewingteamid = " + viewingData.intdata[2].ToString() + ";";
                        ArrayList dbres = new ArrayList();
                        dbres = ui.db.BasicQueryReturnArrayList(dbcom);
                        ui.popupDialogueEnabled = true;
                        ui.initialisePopUp = true;
                        ui.popupID = 14;
                        ui.uiCountUpTimer = 0f;
                    }
                    else
                    {
                        ui.popupInputString = getLocalisedString("Sorry, you have insufficient funds to purchase this skill assessment");
                        ui.popupDialogueEnabled = true;
                        ui.initialisePopUp = true;
                        ui.popupID = _NEW_FRAN_DEFAULT_HALF_LENGTH;
                        ui.uiCountUpTimer = 0f;
                    }
                }
            }
            else
            {
                itemRect.width = 150f;
                itemRect.height = 20f;
                itemRect.x = tempRect.x + 2f;
                itemRect.y = tempRect.y - 3f;
                // With a star count of 0 or less, neither the skill name nor the stars are drawn,
                // leaving only the description area.
                if (su > 0)
                {
                    GUI.Label(itemRect, ss, "customStyle30");
                }

                if (su > 0)
                {
                    float hr1 = 90f;
                    // Centres the 90 px star grid under the 150 px name label: x offset = 75 - 45
                    // = 30.
                    DrawStarGrid(itemRect.x + 0.5f * itemRect.width - 0.5f * hr1, tempRect.y + 14f, su, 5, hr1);
                }

                itemRect.width = 172.5f;
                itemRect.height = tempRect.height - 2f;
                itemRect.x = tempRect.x + 138f;
                itemRect.y = tempRect.y + 1f;
                // Same visibility rule as the physical results: always shown outside a live game,
                // and in a live game only when the flag is exactly 1.
                if (!ui.isLiveGame)
                {
                    GUI.Label(itemRect, st, "customStyle31");
                }
                else if (viewingData.intdata[sw] == 1)
                {
                    GUI.Label(itemRect, st, "customStyle31");
                }
                else
                {
                    GUI.Label(itemRect, "Pending", "customStyle31");
                }
            }
        }

        // The guide panel starts 2 px below the skills panel, has the same width and a fixed 250
        // px height.
        tempRect.x = group2Rect.x;
        tempRect.y = group2Rect.y + group2Rect.height + 2f;
        tempRect.width = group2Rect.width;
        tempRect.height = 250f;
        Rect group3Rect = tempRect;
        GUI.DrawTexture(group3Rect, genTex08);

        cc = 23f;
        tempRect.height = cc;
        GUI.DrawTexture(tempRect, genTex11);
        tempRect.height = 1f;
        GUI.DrawTexture(tempRect, blackTex);
        tempRect.y = tempRect.y + cc;
        GUI.DrawTexture(tempRect, blackTex);
        tempRect.height = cc;
        tempRect.y = tempRect.y - cc;
        tempRect.x = tempRect.x + 5f;
        GUI.Label(tempRect, getLocalisedString("Physical assessment guide"), "customStyle5");

        tempRect = group3Rect;
        tempRect.height = 1f;
        tempRect.y = group3Rect.y + group3Rect.height;
        GUI.DrawTexture(tempRect, blackTex);

        tempRect = group3Rect;
        tempRect.width = 1f;
        GUI.DrawTexture(tempRect, blackTex);

        tempRect.x = group3Rect.x + group3Rect.width - 1f * tempRect.width;
        GUI.DrawTexture(tempRect, blackTex);

        // physical assessment guide

        sg = 0;
        sh = 0;
        sn = string.Empty;
        sk = 0;
        sm = string.Empty;

        // The five grade words are localised once per call and shared by all eight guide texts;
        // the ranges and units are fixed literals.
        string tstxt1 = getLocalisedString("Excellent");
        string tstxt2 = getLocalisedString("Very good");
        string tstxt3 = getLocalisedString("Good");
        string tstxt4 = getLocalisedString("Mediocre");
        string tstxt5 = getLocalisedString("Poor");

        string tstxt = string.Empty;

        // Mirrors the test loop above with the same sl-to-test mapping and texture indices, but
        // builds a five-line grading text instead of reading results.
        for (int sl = 0; (sl < _NEW_FRAN_DEFAULT_HALF_LENGTH); sl++)
        {
            bool so = false;

            if (sl == 0)
            {
                // 40 yd dash
                sh = 0;
                sn = getLocalisedString("40 yd dash");
                so = true;
                sk = 2;
                sm = "s";
                // For time-based tests a lower value is better, so the bands run from "<" upward.
                // For reps and distances they run from ">" downward, as in the bench press text
                // below.
                tstxt = "" + tstxt1 + " < 4.37 " + sm + "\n" + tstxt2 + " 4.37 - 4.45 " + sm + "\n" + tstxt3 + " 4.46 - 4.63 " + sm + "\n" + tstxt4 + " 4.64 - 4.73 " + sm + "\n" + tstxt5 + " > 4.73 " + sm + "";
            }
            if (sl == 1)
            {
                // bench press
                sh = 1;
                sn = getLocalisedString("Bench press");
                so = true;
                sk = 0;
                sm = "reps";
                tstxt = "" + tstxt1 + " > 45 " + sm + "\n" + tstxt2 + " 38 - 45 " + sm + "\n" + tstxt3 + " 31 - 37 " + sm + "\n" + tstxt4 + " 23 - 30 " + sm + "\n" + tstxt5 + " < 23 " + sm + "";
            }
            if (sl == 2)
            {
                // vert jump
                sh = 2;
                sn = getLocalisedString("Vert jump");
                so = true;
                sk = 0;
                sm = "cm";
                tstxt = "" + tstxt1 + " > 109 " + sm + "\n" + tstxt2 + " 101 - 109 " + sm + "\n" + tstxt3 + " 92 - 100 " + sm + "\n" + tstxt4 + " 82 - 91 " + sm + "\n" + tstxt5 + " < 82 " + sm + "";
            }
            if (sl == 3)
            {
                // board jump
                sh = 3;
                sn = getLocalisedString("Board jump");
                so = true;
                sk = 0;
                sm = "cm";
                tstxt = "" + tstxt1 + " > 337 " + sm + "\n" + tstxt2 + " 321 - 337 " + sm + "\n" + tstxt3 + " 303 - 320 " + sm + "\n" + tstxt4 + " 284 - 302 " + sm + "\n" + tstxt5 + " < 284 " + sm + "";
            }
            if (sl == 4)
            {
                // 3 cone drill
                sh = 4;
                sn = getLocalisedString("3 cone drill");
                so = true;
                sk = 2;
                sm = "s";
                tstxt = "" + tstxt1 + " < 6.50 " + sm + "\n" + tstxt2 + " 6.50 - 6.63 " + sm + "\n" + tstxt3 + " 6.64 - 6.93 " + sm + "\n" + tstxt4 + " 6.94 - 7.09 " + sm + "\n" + tstxt5 + " > 7.09 " + sm + "";
            }
            if (sl == 5)
            {
                // 20 yd shuttle
                sh = 5;
                sn = getLocalisedString("20 yd shuttle");
                so = true;
                sk = 2;
                sm = "s";
                tstxt = "" + tstxt1 + " < 3.89 " + sm + "\n" + tstxt2 + " 3.89 - 3.97 " + sm + "\n" + tstxt3 + " 3.98 - 4.16 " + sm + "\n" + tstxt4 + " 4.17 - 4.26 " + sm + "\n" + tstxt5 + " > 4.26 " + sm + "";
            }
            if (sl == 6)
            {
                // 60 yd shuttle
                sh = 6;
                sn = getLocalisedString("60 yd shuttle");
                so = true;
                sk = 2;
                sm = "s";
                tstxt = "" + tstxt1 + " < 11.24 " + sm + "\n" + tstxt2 + " 11.24 - 11.42 " + sm + "\n" + tstxt3 + " 11.43 - 11.80 " + sm + "\n" + tstxt4 + " 11.81 - 11.99 " + sm + "\n" + tstxt5 + " > 11.99 " + sm + "";
            }
            if (sl == 7)
            {
                // 3000m run
                sh = 7;
                sn = getLocalisedString("3000 m run");
                so = true;
                sk = 0;
                sm = "s";
                tstxt = "" + tstxt1 + " < 564 " + sm + "\n" + tstxt2 + " 564 - 570 " + sm + "\n" + tstxt3 + " 571 - 586 " + sm + "\n" + tstxt4 + " 587 - 594 " + sm + "\n" + tstxt5 + " > 594 " + sm + "";
            }

            if (so)
            {
                // Same two-row column fill with larger 177x87 panels; for example sg = 5 gives
                // xchange = 2 * 177 + 4 = 358 and ychange = (5 - 4) * 90 = 90.
                tempRect.width = 177f;
                tempRect.height = 87f;
                float row1x = 2f;
                float xchange = 0f;
                float ychange = (sg * (tempRect.height + 3f));

                if (sg >= 2)
                {
                    xchange = tempRect.width + row1x;
                    ychange = ((sg - 2) * (tempRect.height + 3f));
                }
                if (sg >= 4)
                {
                    xchange = (2f * tempRect.width) + (2f * row1x);
                    ychange = ((sg - 4) * (tempRect.height + 3f));
                }
                if (sg >= 6)
                {
                    xchange = (3f * tempRect.width) + (3f * row1x);
                    ychange = ((sg - 6) * (tempRect.height + 3f));
                }
                tempRect.x = group3Rect.x + 5f + xchange;
                tempRect.y = group3Rect.y + 37f + ychange;
                GUI.DrawTexture(tempRect, transGreyTex);

                // The guide icon is a fixed 48 px square rather than panel-height, leaving room
                // for the multi-line text.
                itemRect.width = 48f;
                itemRect.height = itemRect.width;
                itemRect.x = tempRect.x + tempRect.width - itemRect.width;
                itemRect.y = tempRect.y + tempRect.height - itemRect.height;
                GUI.DrawTexture(itemRect, draftPlayerCardTex[sh]);

                itemRect.width = tempRect.width - itemRect.width;
                itemRect.height = 15.5f;
                itemRect.x = tempRect.x + 5f;
                itemRect.y = tempRect.y;
                GUI.Label(itemRect, sn, "customStyle5a");

                // The grading text starts at panel top + 15.5 + 2 - 7.5 = top + 10, slightly
                // overlapping the name label, and is 79.5 tall so its five lines fit the 87 px
                // panel.
                itemRect.y = itemRect.y + itemRect.height + 2f - 7.5f;
                itemRect.height = 79.5f;
                GUI.Label(itemRect, tstxt, "customStyle5a");

                sg++;
            }
        }

        // Draws the card's left edge over its full 474.5 reported height.
        tempRect = returnRect;
        tempRect.width = 1f;
        GUI.DrawTexture(tempRect, blackTex);

        // Checks eighteen flags: the ten checked by the bulk button plus the odd indices 21 to 33
        // and 39. intdata[41] is set to 1 if any of them is exactly 1. It is never reset here, and
        // because viewingData is passed by ref the caller sees the change.
        if ((viewingData.intdata[5] == 1) || (viewingData.intdata[7] == 1) || (viewingData.intdata[9] == 1) || (viewingData.intdata[11] == 1) || (viewingData.intdata[13] == 1) || (viewingData.intdata[_NEW_FRAN_DEFAULT_HALF_LENGTH] == 1) || (viewingData.intdata[17] == 1) || (viewingData.intdata[19] == 1) || (viewingData.intdata[21] == 1) || (viewingData.intdata[23] == 1) || (viewingData.intdata[25] == 1) || (viewingData.intdata[27] == 1) || (viewingData.intdata[29] == 1) || (viewingData.intdata[31] == 1) || (viewingData.intdata[33] == 1) || (viewingData.intdata[35] == 1) || (viewingData.intdata[37] == 1) || (viewingData.intdata[39] == 1))
        {
            viewingData.intdata[41] = 1;
        }
        // Callers can stack cards using the returned rect's height of 474.5, not the deeper
        // background or the panels' drawn extent.
        return returnRect;

    }

}

/*
 * Draws the skirmish setup screen once per call, using fields of the partial God class. It draws
 * the menu backdrop, then the three column headers with their current values, then the controller
 * (1P, 2P or AI) and ship name for the Guard and Hegemony sides. After that come the DECLARE WAR
 * label, either the button prompts or a trial-mode message, a whitewash fade, and last the info
 * overlay that infoState names. The method only reads state; other code sets infoState, infoPage,
 * the selections and the flags. Every draw goes through spriteBatch, so the call must sit between
 * spriteBatch.Begin and End, as XNA requires. Later layers cover earlier ones when the batch keeps
 * call order, which is SpriteBatch's default.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using System;

namespace The_Adhara_War
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class God : Game
    {
        /// <summary>
        /// Builds the screen in fixed passes, and each pass tests its own fields. Several passes
        /// can therefore stack in one frame: for example the whitewash over the prompts, and an
        /// info box over both. Moving a pass up or down changes which one appears in front.
        /// </summary>
        private void DrawSkirmishMenu()
        {
            // The backdrop goes at the top-left corner. The White tint leaves the texture's
            // colours unchanged. It must be the first draw, because everything after it paints
            // over it.
            spriteBatch.Draw(texMenu, Vector2.Zero, Color.White);

            /***    GUARD AND HEGEMONY   ****/
            
            spriteBatch.DrawString(fontPescadero, "GUARD", new Vector2(291, 148), text1Color);
            // Draws the current Guard value under its header. That header is drawn just above at
            // (291, 148) in text1Color, which is set elsewhere. DrawString subtracts the origin
            // from the position, so the text's left edge lands at 333 − skText1Origin. For
            // example, an origin of 40 puts it at x 293. Rotation 0, scale 1, no sprite effects
            // and layer depth 0 keep the text flat and unscaled. Row 180 is 32 pixels below the
            // header row 148.
            spriteBatch.DrawString(fontPescadero, skMenuString1, new Vector2(333, 180), displayColor2, 0, new Vector2(skText1Origin, 0), 1, 0, 0);
            

            // The centre column header sits on the same row 148 as the other two headers. Its
            // tint, text2Color, is its own field, so each header can be coloured on its own.
            spriteBatch.DrawString(fontPescadero, "BATTLEFIELD", new Vector2(564, 148), text2Color);
            // Draws the battlefield value anchored at x 639 with origin skText2Origin. The same
            // subtraction rule applies: an origin of 50 gives a left edge at 589.
            spriteBatch.DrawString(fontPescadero, skMenuString2, new Vector2(639, 180), displayColor2, 0, new Vector2(skText2Origin, 0), 1, 0, 0);

            // The right-hand header uses text3Color. Together with text1Color, text2Color and
            // text4Color, this gives the four labels four separate tints.
            spriteBatch.DrawString(fontPescadero, "HEGEMONY", new Vector2(884, 148), text3Color);
            // Draws the Hegemony value anchored at x 953, shifted left by skText3Origin in the
            // same way as the other two values.
            spriteBatch.DrawString(fontPescadero, skMenuString3, new Vector2(953, 180), displayColor2, 0, new Vector2(skText3Origin, 0), 1, 0, 0);

            // The shared cursor texCursorA is drawn only while menuSelect is 4 or 5. It goes
            // wherever skCursorX and skCursorY currently point. Any other menuSelect value draws
            // no cursor in this pass.
            if (menuSelect == 4 || menuSelect == 5)
            {
                spriteBatch.Draw(texCursorA, new Vector2(skCursorX, skCursorY), Color.White);
            }

            
            /***    PLAYER 1 / AI / PLAYER 2    ***/

            if (guardSelect > 0)
            {
                // Labels the Guard column's controller, but only once guardSelect is above zero. A
                // column with no ship chosen shows no controller label at all. A side value of 1
                // stands for the Guard column here, and 2 stands for the Hegemony column in the
                // block further down.
                if (player1Side == 1)
                {
                    // The "1P" label is placed at guardSelectXY. That is the same spot the "2P"
                    // and "AI" labels use for this column.
                    spriteBatch.DrawString(fontPescadero, "1P", guardSelectXY, Color.White);
                }
                // The player 2 test runs separately from the player 1 test, not as an else branch.
                if (player2Side == 1)
                {
                    spriteBatch.DrawString(fontPescadero, "2P", guardSelectXY, Color.White);
                }
                // "AI" appears only when neither player holds side 1. For example, with
                // player1Side 2 and player2Side 0, the Guard column shows AI and the Hegemony
                // column shows 1P.
                if (player1Side != 1 && player2Side != 1)
                {
                    // The AI label uses the same white tint and position as the player labels, so
                    // only the text changes between the three cases.
                    spriteBatch.DrawString(fontPescadero, "AI", guardSelectXY, Color.White);
                }
            }
            // Repeats the controller labelling for the Hegemony column. It is gated on
            // hegemonySelect above zero and tests the side value 2.
            if (hegemonySelect > 0)
            {
                // Player 1 holds the Hegemony column when player1Side equals 2.
                if (player1Side == 2)
                {
                    // Placed at hegemonySelectXY, the Hegemony counterpart of guardSelectXY.
                    spriteBatch.DrawString(fontPescadero, "1P", hegemonySelectXY, Color.White);
                }
                // The player 2 test for the Hegemony side.
                if (player2Side == 2)
                {
                    spriteBatch.DrawString(fontPescadero, "2P", hegemonySelectXY, Color.White);
                }
                // The Hegemony column falls back to AI when neither side field equals 2. With
                // player1Side 1 and player2Side 0, this draws AI here and 1P on the Guard side.
                if (player1Side != 2 && player2Side != 2)
                {
                    // Draws the Hegemony AI label in white at hegemonySelectXY.
                    spriteBatch.DrawString(fontPescadero, "AI", hegemonySelectXY, Color.White);
                }
            }


            /***    CONQUEST NAMES    ***/

            if (guardSelect == 1)
            {
                // Maps guardSelect to a ship name on row 392. The values 1 to 7 are ships and 8 is
                // "Random". Zero or any value above 8 leaves the row empty. Each x is set by hand,
                // so shorter names start further right.
                spriteBatch.DrawString(fontPescadero, "Intercepter", new Vector2(365, 392), displayColor2);
            }
            if (guardSelect == 2)
            {
                // "Destroyer" starts at x 371, six pixels right of the longer "Intercepter" at
                // 365.
                spriteBatch.DrawString(fontPescadero, "Destroyer", new Vector2(371, 392), displayColor2);
            }
            if (guardSelect == 3)
            {
                spriteBatch.DrawString(fontPescadero, "Corvette", new Vector2(378, 392), displayColor2);
            }
            if (guardSelect == 4)
            {
                // The two longest Guard names, "Patrol Cruiser" and "Strike Cruiser", share the
                // leftmost start at x 351.
                spriteBatch.DrawString(fontPescadero, "Patrol Cruiser", new Vector2(351, 392), displayColor2);
            }
            if (guardSelect == 5)
            {
                spriteBatch.DrawString(fontPescadero, "Strike Cruiser", new Vector2(351, 392), displayColor2);
            }
            if (guardSelect == 6)
            {
                spriteBatch.DrawString(fontPescadero, "Dreadnought", new Vector2(355, 392), displayColor2);
            }
            if (guardSelect == 7)
            {
                // The shortest Guard name starts furthest right, at 397. That is 46 pixels right
                // of the cruisers' 351.
                spriteBatch.DrawString(fontPescadero, "ISBT", new Vector2(397, 392), displayColor2);
            }
            if (guardSelect == 8)
            {
                // Value 8 is the Guard "Random" entry, drawn at x 379 on the same row.
                spriteBatch.DrawString(fontPescadero, "Random", new Vector2(379, 392), displayColor2);
            }

            // The Hegemony names follow the same 1–8 scheme on row 392, with hand-set starts
            // between x 798 and 829. Values outside that range draw nothing.
            if (hegemonySelect == 1)
            {
                spriteBatch.DrawString(fontPescadero, "Berserker", new Vector2(809, 392), displayColor2);
            }
            if (hegemonySelect == 2)
            {
                // "Hunter" starts at 820; only "Blade" at 829 starts further right.
                spriteBatch.DrawString(fontPescadero, "Hunter", new Vector2(820, 392), displayColor2);
            }
            if (hegemonySelect == 3)
            {
                spriteBatch.DrawString(fontPescadero, "Lasher", new Vector2(823, 392), displayColor2);
            }
            if (hegemonySelect == 4)
            {
                spriteBatch.DrawString(fontPescadero, "Blade", new Vector2(829, 392), displayColor2);
            }
            if (hegemonySelect == 5)
            {
                // "Mothership" is the longest Hegemony name and has the leftmost start, at 798.
                spriteBatch.DrawString(fontPescadero, "Mothership", new Vector2(798, 392), displayColor2);
            }
            if (hegemonySelect == 6)
            {
                spriteBatch.DrawString(fontPescadero, "Behemoth", new Vector2(804, 392), displayColor2);
            }
            if (hegemonySelect == 7)
            {
                // "Shardstar" is the last ship in the Hegemony list, value 7, just before the
                // random entry.
                spriteBatch.DrawString(fontPescadero, "Shardstar", new Vector2(808, 392), displayColor2);
            }
            if (hegemonySelect == 8)
            {
                // Value 8 is the Hegemony "Random" entry, at x 815. That is 436 pixels right of
                // the Guard "Random" at 379.
                spriteBatch.DrawString(fontPescadero, "Random", new Vector2(815, 392), displayColor2);
            }


            /***    DECLARE WAR CONTROL    ***/

            spriteBatch.DrawString(fontPescadero, "DECLARE WAR", new Vector2(555, 470), text4Color);

            
            /***    CONTROL ICONS    ***/

            if (infoState == InfoState.None)
            {
                // Guide.IsTrialMode is true while the game runs as a trial. In that mode, a failed
                // purchase or a locked feature puts a message box over the screen (see the next
                // block), so the empty branch leaves out the player 2 prompts that would sit
                // outside it.
                if (Guide.IsTrialMode && (failedPurchase || lockedFeature))
                {
                    /* nothing here */
                }
                else
                {
                    // While player 2 holds the Guard side and has not yet engaged, an A-button
                    // prompt is drawn at (281, 110). That is just above and left of the GUARD
                    // header at (291, 148).
                    if (player2Side == 1 && player2Engaged == false)
                    {
                        // texAPlayer2 is drawn in white, so it keeps its own colours.
                        spriteBatch.Draw(texAPlayer2, new Vector2(281, 110), Color.White);
                    }
                    // The Hegemony counterpart of the prompt goes at (901, 110), above the
                    // HEGEMONY header at (884, 148). A player2Side of 0 matches neither test, so
                    // no prompt appears.
                    if (player2Side == 2 && player2Engaged == false)
                    {
                        // Draws the A-button prompt above the Hegemony column, in white like the
                        // Guard one.
                        spriteBatch.Draw(texAPlayer2, new Vector2(901, 110), Color.White);
                    }
                }

            }

            // Chooses exactly one bottom layer, in priority order: the purchase-failed box, then
            // the locked-feature box, then the not-engaged warning, then the plain button row. In
            // a trial where both failedPurchase and lockedFeature are set, only the purchase
            // message shows, because its branch is tested first.
            if (infoState == InfoState.None)
            {
                // This branch needs both trial mode and failedPurchase. Outside trial mode the
                // flag has no effect on this screen.
                if (Guide.IsTrialMode && failedPurchase)
                {
                    // The message box's top-left corner is at (320, 180). Every boxed message and
                    // info overlay below reuses that position.
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                    // The message is centred on (640, 360) by using half its size as the origin.
                    // The halves use integer division before becoming floats. For example, a
                    // 401×200 texture gets origin (200, 100) and its top-left lands at (440, 260).
                    spriteBatch.Draw(texPurchaseFailMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texPurchaseFailMessage.Width / 2, texPurchaseFailMessage.Height / 2), 1, 0, 0);
                    // A single B Return button sits at (591, 515). Every single-button box in this
                    // method uses that slot.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
                else if (Guide.IsTrialMode && lockedFeature)
                {
                    // The locked-feature box uses the same frame as the purchase message. The two
                    // branches differ only in which message is shown and in having two buttons.
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);

                    // lockedMultiplayer picks the multiplayer lock message. Any other locked case
                    // gets the battlefield lock message, because there is no third option.
                    if (lockedMultiplayer == true)
                    {
                        // This message is centred on (640, 360) in the same way as the
                        // purchase-failed message.
                        spriteBatch.Draw(texLockedMultiplayerMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texLockedMultiplayerMessage.Width / 2, texLockedMultiplayerMessage.Height / 2), 1, 0, 0);
                    }
                    else
                    {
                        // The battlefield lock message is centred the same way, so the two
                        // messages can be swapped without moving anything else.
                        spriteBatch.Draw(texLockedBattlefieldMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texLockedBattlefieldMessage.Width / 2, texLockedBattlefieldMessage.Height / 2), 1, 0, 0);
                    }

                    // Two buttons share row 515: X Purchase on the left at 404 and B Return on the
                    // right at 752.
                    spriteBatch.Draw(texXPurchase, new Vector2(404, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else if (player2Side > 0 && player2Engaged == false && declaringWar == true)
                {
                    // The warning box appears only when player 2 has a side, has not engaged, and
                    // declaringWar is set. A player2Side of 0 never reaches this branch.
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);

                    // texEngagedMessage is centred on (640, 360), the same anchor used by the
                    // trial messages.
                    spriteBatch.Draw(texEngagedMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texEngagedMessage.Width / 2, texEngagedMessage.Height / 2), 1, 0, 0);
                    // The warning offers only B Return, in the shared single-button slot.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
                else
                {
                    // With no box open, three prompts sit on row 623 near the bottom of the
                    // screen. Y Info is at 375, A Select at 598 and B Return at 825, spaced 223
                    // and then 227 pixels apart.
                    spriteBatch.Draw(texYInfo, new Vector2(375, 623), Color.White);
                    spriteBatch.Draw(texASelect, new Vector2(598, 623), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(825, 623), Color.White);
                }
            }


            /***    WHITEWASH TRANSITION    ***/

            if (whitewashAlpha > 0)
            {
                // Skipped while whitewashAlpha is 0. The fade is drawn after the menu and prompts
                // but before the info overlays, so it whitens the menu while an open info box
                // stays unfaded on top. The y of −24 moves the texture 24 pixels above the top
                // edge.
                spriteBatch.Draw(texWhitewashFade, new Vector2(0, -24), new Color(Color.White, whitewashAlpha));
            }


            /***    BATTLEFIELD / CONQUEST TREE INFO    ***/

            if (infoState != InfoState.None)
            {
                // Any infoState other than None gets the shared box at (320, 180). The trial and
                // warning boxes above run only when infoState is None, so the two kinds never
                // overlap.
                spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
            }
            if (infoState == InfoState.DeclareWar)
            {
                // The overlay title is anchored at (640, 197) with origin (85, 8), which puts its
                // top-left at (555, 189).
                spriteBatch.DrawString(fontPescadero, "DECLARE WAR", new Vector2(640, 197), displayColor2, 0, new Vector2(85, 8), 1, 0, 0);

                // The body line's origin is (207, 12), so its left edge lands at 433 and its top
                // at 348, around the box centre used by the trial messages.
                spriteBatch.DrawString(fontPescadero, "This control initializes a skirmish match.", new Vector2(640, 360), displayColor1, 0, new Vector2(207, 12), 1, 0, 0);

                // The info box is closed with B Return in the usual single-button slot.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            if (infoState == InfoState.Guard)
            {
                // The Guard title uses origin (42, 8), so its top-left is at (598, 189). That is
                // narrower than the DECLARE WAR title's 555, which matches the shorter text.
                spriteBatch.DrawString(fontPescadero, "GUARD", new Vector2(640, 197), displayColor2, 0, new Vector2(42, 8), 1, 0, 0);

                // The five controller definitions are placed 30 pixels apart, from row 255 to row
                // 375. Each line has its own origin, so its left edge is 640 minus origin.x: 231
                // gives 409, and 283 gives 357.
                spriteBatch.DrawString(fontPescadero, "AI (Easy) : An opponent of little to no threat.", new Vector2(640, 255), displayColor1, 0, new Vector2(231, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "AI (Normal) : An enemy willing to give you a fair fight.", new Vector2(640, 285), displayColor1, 0, new Vector2(283, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "AI (Hard) : An aggressive and unforgiving adversary.", new Vector2(640, 315), displayColor1, 0, new Vector2(266, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "Player 1 : The side commanded by the player.", new Vector2(640, 345), displayColor1, 0, new Vector2(232, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "Player 2 : The side commanded by a second player.", new Vector2(640, 375), displayColor1, 0, new Vector2(259, 12), 1, 0, 0);
                // The two-line note about switching sides starts 60 pixels below the last
                // definition, at 435 and 465. It is tinted displayColor2 rather than the
                // definitions' displayColor1, which sets it apart.
                spriteBatch.DrawString(fontPescadero, "To switch sides, set your current side to AI and the", new Vector2(640, 435), displayColor2, 0, new Vector2(263, 12), 1, 0, 0);
                // The second line of the note has origin (97, 12), so its left edge lands at 543.
                spriteBatch.DrawString(fontPescadero, "rival side to Player.", new Vector2(640, 465), displayColor2, 0, new Vector2(97, 12), 1, 0, 0);

                // The Guard info box closes with a single B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            if (infoState == InfoState.Hegemony)
            {
                // The Hegemony info text matches the Guard text line for line. Only this title
                // differs, and its origin (69, 8) puts its top-left at (571, 189).
                spriteBatch.DrawString(fontPescadero, "HEGEMONY", new Vector2(640, 197), displayColor2, 0, new Vector2(69, 8), 1, 0, 0);

                // The definitions reuse the same rows and origins as the Guard page, so editing
                // one page means editing both to keep them alike.
                spriteBatch.DrawString(fontPescadero, "AI (Easy) : An opponent of little to no threat.", new Vector2(640, 255), displayColor1, 0, new Vector2(231, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "AI (Normal) : An enemy willing to give you a fair fight.", new Vector2(640, 285), displayColor1, 0, new Vector2(283, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "AI (Hard) : An aggressive and unforgiving adversary.", new Vector2(640, 315), displayColor1, 0, new Vector2(266, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "Player 1 : The side commanded by the player.", new Vector2(640, 345), displayColor1, 0, new Vector2(232, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "Player 2 : The side commanded by a second player.", new Vector2(640, 375), displayColor1, 0, new Vector2(259, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "To switch sides, set your current side to AI and the", new Vector2(640, 435), displayColor2, 0, new Vector2(263, 12), 1, 0, 0);
                spriteBatch.DrawString(fontPescadero, "rival side to Player.", new Vector2(640, 465), displayColor2, 0, new Vector2(97, 12), 1, 0, 0);

                // The Hegemony info box closes with a single B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }

            if (infoState == InfoState.GuardQuestionMark)
            {
                // The frame texCursorC sits one pixel up and left of the card at (330, 190) and is
                // drawn first, so the card paints over it. It is tinted displayColor1, while the
                // card stays white.
                spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                // The card image depends on whether opMenuString1 equals "Guard", using C#'s
                // exact, case-sensitive string comparison. It does not depend on which side's info
                // is open. The body text below, however, is fixed to Guard.
                if (opMenuString1 == "Guard")
                {
                    // The Guard random card is drawn when the string matches.
                    spriteBatch.Draw(texRandomGuardCard, new Vector2(330, 190), Color.White);
                }
                else
                {
                    // Any other opMenuString1 value, including null, shows the Hegemony random
                    // card.
                    spriteBatch.Draw(texRandomHegemonyCard, new Vector2(330, 190), Color.White);
                }

                // Titles for ship cards start at x 489, 30 pixels left of the battlefield titles
                // at 519.
                spriteBatch.DrawString(fontPescadero, "RANDOM", new Vector2(489, 183), displayColor2);

                // The random-ship description sits on row 373, higher than the 435 row used by the
                // ship summary pages.
                spriteBatch.DrawString(fontPescadero, "A random Guard ship.", new Vector2(329, 373), displayColor2);

                // The random-ship card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            if (infoState == InfoState.HegemonyQuestionMark)
            {
                // The Hegemony random entry draws the same frame at the same spot as the Guard
                // one.
                spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                // This uses the same opMenuString1 test as the Guard entry, so both random entries
                // show the same card for a given string.
                if (opMenuString1 == "Guard")
                {
                    spriteBatch.Draw(texRandomGuardCard, new Vector2(330, 190), Color.White);
                }
                else
                {
                    spriteBatch.Draw(texRandomHegemonyCard, new Vector2(330, 190), Color.White);
                }

                spriteBatch.DrawString(fontPescadero, "RANDOM", new Vector2(489, 183), displayColor2);

                // Only this line of text differs from the Guard random entry.
                spriteBatch.DrawString(fontPescadero, "A random Hegemony ship.", new Vector2(329, 373), displayColor2);

                // The Hegemony random card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            if (infoState == InfoState.Random)
            {
                // Battlefield cards use the frame texCursorE rather than texCursorC, again one
                // pixel up and left of the card.
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // texRandomCard is the battlefield version of the random card. It does not depend
                // on opMenuString1.
                spriteBatch.Draw(texRandomCard, new Vector2(330, 190), Color.White);

                // Battlefield titles start at x 519 on row 183.
                spriteBatch.DrawString(fontPescadero, "RANDOM", new Vector2(519, 183), displayColor2);

                // Row 405 holds the first line of the description on every battlefield card.
                spriteBatch.DrawString(fontPescadero, "A random battlefield.", new Vector2(329, 405), displayColor2);

                // The random-battlefield card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            // Adhara starts a long else-if chain that runs through the Intercepter block.
            // infoState holds one value at a time, so at most one block of the chain draws. The
            // later separate ifs would behave the same chained or not.
            if (infoState == InfoState.Adhara)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // Each battlefield card is drawn at (330, 190), inside its frame.
                spriteBatch.Draw(texAdharaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "ADHARA", new Vector2(519, 183), displayColor2);

                // Row 266 under the title holds the battlefield's effect line. Adhara's +6 per
                // turn is the largest resource figure on these cards; the planet classes give 1 to
                // 4.
                spriteBatch.DrawString(fontPescadero, "Resources + 6 / turn", new Vector2(519, 266), displayColor1);


                // Longer descriptions wrap by hand onto a second call 29 pixels lower, at row 434.
                spriteBatch.DrawString(fontPescadero, "The last populated world in the Hegemony's path to", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "Neoterra.", new Vector2(329, 434), displayColor2);
                // The Adhara card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.AsteroidField)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The asteroid field uses the same frame, card and title positions as the other
                // battlefields. Only the textures and text change.
                spriteBatch.Draw(texAsteroidFieldCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "ASTEROID FIELD", new Vector2(519, 183), displayColor2);

                // The effect line at row 266 names the hazard rather than giving a number.
                spriteBatch.DrawString(fontPescadero, "Raiders", new Vector2(519, 266), displayColor1);

                // The asteroid field's one-line description sits on row 405.
                spriteBatch.DrawString(fontPescadero, "Debris from which raiders may target ships in combat.", new Vector2(329, 405), displayColor2);

                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.BlueNebula)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // Each battlefield has its own card texture, here texBlueNebulaCard.
                spriteBatch.Draw(texBlueNebulaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "BLUE NEBULA", new Vector2(519, 183), displayColor2);

                // The blue nebula's −25% is the mirror of the red nebula's +25% further down.
                spriteBatch.DrawString(fontPescadero, "Energy Damage -25%", new Vector2(519, 266), displayColor1);
                
                // The description wraps onto row 434 for its second line.
                spriteBatch.DrawString(fontPescadero, "A nebula with properties that decrease the damage of", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "energy weapons.", new Vector2(329, 434), displayColor2);

                // The blue nebula card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.GreenNebula)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The green nebula card, drawn inside the frame at (330, 190).
                spriteBatch.Draw(texGreenNebulaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "GREEN NEBULA", new Vector2(519, 183), displayColor2);

                // The effect line has no number, only "Radiation +".
                spriteBatch.DrawString(fontPescadero, "Radiation +", new Vector2(519, 266), displayColor1);
                
                // The description wraps onto row 434.
                spriteBatch.DrawString(fontPescadero, "A nebula with properties that weaken the hulls of", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "passing ships.", new Vector2(329, 434), displayColor2);

                // The green nebula card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.IndigoNebula)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The indigo nebula card.
                spriteBatch.Draw(texIndigoNebulaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "INDIGO NEBULA", new Vector2(519, 183), displayColor2);

                // The indigo nebula's effect line names a hazard in place of a number.
                spriteBatch.DrawString(fontPescadero, "Plasma Flares", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A nebula with unstable properties.", new Vector2(329, 405), displayColor2);

                // The indigo nebula card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.Magnetar)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The magnetar card.
                spriteBatch.Draw(texMagnetarCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "MAGNETAR", new Vector2(519, 183), displayColor2);

                // Cards whose effect line ends in "(Radius)" are the magnetar, microsingularity,
                // neutron star, pulsar and sun.
                spriteBatch.DrawString(fontPescadero, "Shields/Power - (Radius)", new Vector2(519, 266), displayColor1);

                // The description wraps onto row 434.
                spriteBatch.DrawString(fontPescadero, "A collapsed star with properties that may drain shields", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "and power systems.", new Vector2(329, 434), displayColor2);

                // The magnetar card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.Microsingularity)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The microsingularity card.
                spriteBatch.Draw(texMicrosingularityCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "MICROSINGULARITY", new Vector2(519, 183), displayColor2);

                // The effect line is marked with "(Radius)", like the magnetar's.
                spriteBatch.DrawString(fontPescadero, "Engines - (Radius)", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A rift in time and space.", new Vector2(329, 405), displayColor2);

                // The microsingularity card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.NeutronStar)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The neutron star card.
                spriteBatch.Draw(texNeutronStarCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "NEUTRON STAR", new Vector2(519, 183), displayColor2);

                // The same "Radiation +" as the green nebula, with "(Radius)" added.
                spriteBatch.DrawString(fontPescadero, "Radiation + (Radius)", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A collapsed star with properties that may weaken the", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "hulls of passing ships.", new Vector2(329, 434), displayColor2);

                // The neutron star card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.Nova)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The nova card.
                spriteBatch.Draw(texNovaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "NOVA", new Vector2(519, 183), displayColor2);

                // "Heat +" without the "(Radius)" marker that the sun card carries.
                spriteBatch.DrawString(fontPescadero, "Heat +", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "An expanding star that inflicts heat damage.", new Vector2(329, 405), displayColor2);

                // The nova card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.OpenSpace)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The open space card.
                spriteBatch.Draw(texOpenSpaceCard, new Vector2(330, 190), Color.White);

                // Open space draws no effect line at row 266. It is the only battlefield page that
                // goes straight from title to description.
                spriteBatch.DrawString(fontPescadero, "OPEN SPACE", new Vector2(519, 183), displayColor2);

                spriteBatch.DrawString(fontPescadero, "A battlefield with no distractions.", new Vector2(329, 405), displayColor2);

                // The open space card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.OrangeNebula)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The orange nebula card.
                spriteBatch.Draw(texOrangeNebulaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "ORANGE NEBULA", new Vector2(519, 183), displayColor2);

                // The effect line names a hazard in place of a number.
                spriteBatch.DrawString(fontPescadero, "Fireflies", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A nebula with properties that attract nesting Fireflies.", new Vector2(329, 405), displayColor2);

                // The orange nebula card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.PlanetClass1)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The class 1 planet card. The four planet cards differ only in texture, title,
                // resource figure and description.
                spriteBatch.Draw(texPlanetClass1Card, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "CLASS 1 PLANET", new Vector2(519, 183), displayColor2);

                // The resource gain matches the class number: class 1 gives +1 per turn, up to
                // class 4 with +4.
                spriteBatch.DrawString(fontPescadero, "Resources + 1 / turn", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "An asteroidal world.", new Vector2(329, 405), displayColor2);

                // The class 1 planet card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.PlanetClass2)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The class 2 planet card.
                spriteBatch.Draw(texPlanetClass2Card, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "CLASS 2 PLANET", new Vector2(519, 183), displayColor2);

                // Class 2 gives +2 resources per turn.
                spriteBatch.DrawString(fontPescadero, "Resources + 2 / turn", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A volcanic world.", new Vector2(329, 405), displayColor2);

                // The class 2 planet card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.PlanetClass3)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The class 3 planet card.
                spriteBatch.Draw(texPlanetClass3Card, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "CLASS 3 PLANET", new Vector2(519, 183), displayColor2);

                // Class 3 gives +3 resources per turn.
                spriteBatch.DrawString(fontPescadero, "Resources + 3 / turn", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A desert world.", new Vector2(329, 405), displayColor2);

                // The class 3 planet card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.PlanetClass4)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The class 4 planet card.
                spriteBatch.Draw(texPlanetClass4Card, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "CLASS 4 PLANET", new Vector2(519, 183), displayColor2);

                // Class 4 gives +4 resources per turn, still below Adhara's +6.
                spriteBatch.DrawString(fontPescadero, "Resources + 4 / turn", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A frozen world.", new Vector2(329, 405), displayColor2);

                // The class 4 planet card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.Pulsar)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The pulsar card.
                spriteBatch.Draw(texPulsarCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "PULSAR", new Vector2(519, 183), displayColor2);

                // "Shields/Power + (Radius)", the counterpart of the magnetar's minus.
                spriteBatch.DrawString(fontPescadero, "Shields/Power + (Radius)", new Vector2(519, 266), displayColor1);

                // The description wraps onto row 434.
                spriteBatch.DrawString(fontPescadero, "A collapsed star with properties that may restore shields", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "and power systems.", new Vector2(329, 434), displayColor2);

                // The pulsar card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.RedNebula)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The red nebula card.
                spriteBatch.Draw(texRedNebulaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "RED NEBULA", new Vector2(519, 183), displayColor2);

                // +25% here against −25% on the blue nebula card.
                spriteBatch.DrawString(fontPescadero, "Energy Damage +25%", new Vector2(519, 266), displayColor1);
                
                // The description wraps onto row 434.
                spriteBatch.DrawString(fontPescadero, "A nebula with properties that increase the damage of", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "energy weapons.", new Vector2(329, 434), displayColor2);

                // The red nebula card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.Sun)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The sun card.
                spriteBatch.Draw(texSunCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "SUN", new Vector2(519, 183), displayColor2);

                // The sun's heat effect carries "(Radius)"; the nova's does not.
                spriteBatch.DrawString(fontPescadero, "Heat + (Radius)", new Vector2(519, 266), displayColor1);

                spriteBatch.DrawString(fontPescadero, "A star that may inflict heat damage.", new Vector2(329, 405), displayColor2);

                // The sun card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
            else if (infoState == InfoState.VioletNebula)
            {
                spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                // The violet nebula card.
                spriteBatch.Draw(texVioletNebulaCard, new Vector2(330, 190), Color.White);

                spriteBatch.DrawString(fontPescadero, "VIOLET NEBULA", new Vector2(519, 183), displayColor2);

                // The same "Shields/Power +" as the pulsar, without "(Radius)".
                spriteBatch.DrawString(fontPescadero, "Shields/Power +", new Vector2(519, 266), displayColor1);

                // The description wraps onto row 434.
                spriteBatch.DrawString(fontPescadero, "A nebula with properties that restore shields and power", new Vector2(329, 405), displayColor2);
                spriteBatch.DrawString(fontPescadero, "systems.", new Vector2(329, 434), displayColor2);

                // The violet nebula card closes with B Return.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }

            /***    CONQUEST TREE INFO: GUARD SHIPS     ***/

            else if (infoState == InfoState.Intercepter)
            {
                // Ship cards have two pages. An infoPage of 0 shows the summary with A More and B
                // Return. Any other value shows the weapon and ability details with B Return only.
                if (infoPage == 0)
                {
                    // The ship frame texCursorC sits one pixel up and left of the card at (330,
                    // 190). It is drawn first, so the card paints over it.
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texIntercepterCard, new Vector2(330, 190), Color.White);
                    // The ship title goes at (489, 183), just right of the card.
                    spriteBatch.DrawString(fontPescadero, "INTERCEPTER", new Vector2(489, 183), displayColor2);

                    // On the summary page the ability rows are at y 223, 265 and 307, 42 apart.
                    // Each row has a texCursorD frame at x 489, its icon one pixel inside at 490,
                    // and its name at 531, two pixels lower.
                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconFlashMissile, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Flash Missile", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconThrust, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Plasmic Thrust", new Vector2(531, 310), displayColor1);

                    // Three pip slots: texIcon12 frames at x 379, 399 and 419, each with a 10×10
                    // fill one pixel inside. The fills span 380 to 430, centred on 405. Drawing
                    // texScaler to a Rectangle stretches it to that size. Guard pips are tinted
                    // (128, 191, 255).
                    spriteBatch.Draw(texIcon12, new Vector2(379, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(380, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(419, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(420, 350, 10, 10), new Color(128, 191, 255));

                    // The meter frame cardMeter40 sits one pixel outside the fill. The fill is 40
                    // wide starting at 385, so its centre is 405, the same centre as the pips.
                    spriteBatch.Draw(cardMeter40, new Vector2(384, 383), displayColor1);
                    // The full 18-pixel bar (y 384 to 401) in dark blue goes first.
                    spriteBatch.Draw(texScaler, new Rectangle(385, 384, 40, 18), new Color(0, 96, 191));
                    // A brighter 9-pixel band goes over the top half of the same bar.
                    spriteBatch.Draw(texScaler, new Rectangle(385, 384, 40, 9), new Color(32, 143, 255));
                    // A pale 9-pixel strip starts at 403. That is just below the bar, which ends
                    // at 384 + 18 = 402.
                    spriteBatch.Draw(texScaler, new Rectangle(385, 403, 40, 9), new Color(128, 191, 255));

                    // The ship summary line goes on row 435, below the meter.
                    spriteBatch.DrawString(fontPescadero, "A hybrid fighter-bomber developed for fleet engagements.", new Vector2(329, 435), displayColor2);

                    // The summary page has two buttons on row 515: A More at 422 and B Return at
                    // 752.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // On the details page each of the three abilities gets a block at y 189, 297
                    // and 405, 108 apart. The icon frame is at 329, the name at 371 (two pixels
                    // lower), and the description starts 41 or 42 pixels below the frame.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt", new Vector2(371, 192), displayColor1);
                    // The first ability's description starts on row 230, 41 below its frame.
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by most Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    // The second ability block starts at row 297.
                    spriteBatch.Draw(iconFlashMissile, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Flash Missile", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with plasmic propulsion.", new Vector2(329, 339), displayColor2);

                    // The third ability block starts at 405, the same row as the battlefield
                    // descriptions.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconThrust, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Plasmic Thrust", new Vector2(371, 408), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "An injection of plasma into the propulsion system.", new Vector2(329, 447), displayColor2);

                    // The details page has only B Return, in the shared single-button slot.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }

            }

            // From the Destroyer on, each Guard ship is tested in its own if rather than chained
            // to the one before. With one infoState value, this still draws at most one ship.
            if (infoState == InfoState.Destroyer)
            {
                // Page 0 is the Destroyer summary; any other page value shows its details.
                if (infoPage == 0)
                {
                    // The frame and card use the same positions as the Intercepter.
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texDestroyerCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "DESTROYER", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    // iconSeekerMissile2 goes with the "(2)" label; the Strike Cruiser's "(1 x 4)"
                    // entry uses iconSeekerMissile instead.
                    spriteBatch.Draw(iconSeekerMissile2, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (2)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconDestroyerDamper, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Energy Damper", new Vector2(531, 310), displayColor1);

                    // Two pips, at frames 389 and 409, with fills at 390 and 410. They span 390 to
                    // 420, so they stay centred on 405.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(128, 191, 255));

                    // The meter is 80 wide starting at 365: 365 + 40 gives the same 405 centre.
                    spriteBatch.Draw(cardMeter80, new Vector2(364, 383), displayColor1);
                    // The same three-band Guard meter as the Intercepter's, but 80 wide.
                    spriteBatch.Draw(texScaler, new Rectangle(365, 384, 80, 18), new Color(0, 96, 191));
                    spriteBatch.Draw(texScaler, new Rectangle(365, 384, 80, 9), new Color(32, 143, 255));
                    spriteBatch.Draw(texScaler, new Rectangle(365, 403, 80, 9), new Color(128, 191, 255));

                    // The Destroyer summary line on row 435.
                    spriteBatch.DrawString(fontPescadero, "A Neoterran escort retrofitted with Usurper technology.", new Vector2(329, 435), displayColor2);

                    // A More and B Return, as on every ship summary page.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // On the Destroyer details page, the bolt entry's text matches the
                    // Intercepter's.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by most Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile2, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (2)", new Vector2(371, 300), displayColor1);
                    // The seeker missile description differs from the flash missile's, even though
                    // both sit in the second slot.
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with tracking sensors.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconDestroyerDamper, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Energy Damper", new Vector2(371, 408), displayColor1);
                    // The damper description wraps onto row 476, 29 below. That still clears the
                    // button row at 515.
                    spriteBatch.DrawString(fontPescadero, "A secondary shield that absorbs damage from energy", new Vector2(329, 447), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "weapons.", new Vector2(329, 476), displayColor2);

                    // The Destroyer details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Corvette reuses the Intercepter layout, with three pips.
            if (infoState == InfoState.Corvette)
            {
                // Page 0 is the Corvette summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texCorvetteCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "CORVETTE", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt2, new Vector2(490, 224), Color.White);
                    // A "(2)" label and the iconDisrupterBolt2 icon mark the doubled weapon.
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt (2)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconFlashMissile2, new Vector2(490, 266), Color.White);
                    // The doubled flash missile also uses its own icon, iconFlashMissile2.
                    spriteBatch.DrawString(fontPescadero, "Flash Missile (2)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconCorvetteFlare, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Flare", new Vector2(531, 310), displayColor1);

                    // Three pips at 380, 400 and 420, the same as the Intercepter.
                    spriteBatch.Draw(texIcon12, new Vector2(379, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(380, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(419, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(420, 350, 10, 10), new Color(128, 191, 255));

                    // The meter is 120 wide starting at 345: 345 + 60 keeps the centre at 405.
                    // This is the widest meter that stays centred.
                    spriteBatch.Draw(cardMeter120, new Vector2(344, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(345, 384, 120, 18), new Color(0, 96, 191));
                    spriteBatch.Draw(texScaler, new Rectangle(345, 384, 120, 9), new Color(32, 143, 255));
                    spriteBatch.Draw(texScaler, new Rectangle(345, 403, 120, 9), new Color(128, 191, 255));

                    // The Corvette summary line on row 435.
                    spriteBatch.DrawString(fontPescadero, "A light cruiser capable of agile tactical maneuvers.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Corvette summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Corvette details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt2, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt (2)", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by most Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconFlashMissile2, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Flash Missile (2)", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with plasmic propulsion.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconCorvetteFlare, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Flare", new Vector2(371, 408), displayColor1);
                    // The flare description wraps onto row 476.
                    spriteBatch.DrawString(fontPescadero, "A transfer of shield and auxiliary power to energy", new Vector2(329, 447), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "weapons.", new Vector2(329, 476), displayColor2);

                    // The Corvette details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }

            }

            // The Patrol Cruiser page.
            if (infoState == InfoState.PatrolCruiser)
            {
                // Page 0 is the Patrol Cruiser summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texPatrolCruiserCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "PATROL CRUISER", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    // The first weapon is a pulse rather than a bolt, with its own icon.
                    spriteBatch.Draw(iconDisrupterPulse, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Pulse", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile2, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (2)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    // iconScan is used for the Deep Scanner.
                    spriteBatch.Draw(iconScan, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Deep Scanner", new Vector2(531, 310), displayColor1);

                    // Two pips at 390 and 410, centred on 405.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(128, 191, 255));

                    // The meter is 160 wide, and its left edge moves to 330 with the frame at 329.
                    // It runs to 490 instead of being centred on 405, which would start it at 325.
                    spriteBatch.Draw(cardMeter160, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 160, 18), new Color(0, 96, 191));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 160, 9), new Color(32, 143, 255));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 160, 9), new Color(128, 191, 255));

                    // The summary wraps onto row 464, 29 below, ending above the buttons at 515.
                    spriteBatch.DrawString(fontPescadero, "A medium cruiser dispatched for search and destroy", new Vector2(329, 435), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "operations.", new Vector2(329, 464), displayColor2);

                    // The two-button row for the Patrol Cruiser summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Patrol Cruiser details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterPulse, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Pulse", new Vector2(371, 192), displayColor1);
                    // The pulse description says "select" where the bolt descriptions say "most".
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by select Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile2, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (2)", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with tracking sensors.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconScan, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Deep Scanner", new Vector2(371, 408), displayColor1);
                    // The scanner description wraps onto row 476.
                    spriteBatch.DrawString(fontPescadero, "A short-range sensor that can detect cloaked ships and", new Vector2(329, 447), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "mines.", new Vector2(329, 476), displayColor2);

                    // The Patrol Cruiser details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Strike Cruiser page.
            if (infoState == InfoState.StrikeCruiser)
            {
                // Page 0 is the Strike Cruiser summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texStrikeCruiserCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "STRIKE CRUISER", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    // The doubled pulse uses iconDisrupterPulse2.
                    spriteBatch.Draw(iconDisrupterPulse2, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Pulse (2)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile, new Vector2(490, 266), Color.White);
                    // The "(1 x 4)" entry uses the single-missile icon iconSeekerMissile, not the
                    // "(2)" icon.
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (1 x 4)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconStrikeCruiserFlare, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Flare", new Vector2(531, 310), displayColor1);

                    // A single pip: frame at 399, fill from 400 to 410, centred on 405.
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(128, 191, 255));

                    // The meter is 200 wide and left-aligned at 330, so it reaches 530.
                    spriteBatch.Draw(cardMeter200, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 200, 18), new Color(0, 96, 191));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 200, 9), new Color(32, 143, 255));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 200, 9), new Color(128, 191, 255));

                    // The summary wraps onto row 464.
                    spriteBatch.DrawString(fontPescadero, "A Neoterran Battle Cruiser retrofitted with Usurper", new Vector2(329, 435), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "technology.", new Vector2(329, 464), displayColor2);

                    // The two-button row for the Strike Cruiser summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Strike Cruiser details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterPulse2, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Pulse (2)", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by select Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (1 x 4)", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with tracking sensors.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconStrikeCruiserFlare, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Flare", new Vector2(371, 408), displayColor1);
                    // The flare description matches the Corvette's and wraps onto row 476.
                    spriteBatch.DrawString(fontPescadero, "A transfer of shield and auxiliary power to energy", new Vector2(329, 447), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "weapons.", new Vector2(329, 476), displayColor2);

                    // The Strike Cruiser details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Dreadnought page.
            if (infoState == InfoState.Dreadnought)
            {
                // Page 0 is the Dreadnought summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texDreadnoughtCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "DREADNOUGHT", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt2, new Vector2(490, 224), Color.White);
                    // "(2 x 2)" uses the same iconDisrupterBolt2 icon as the Corvette's "(2)".
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt (2 x 2)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile2, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (2)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    // The Dreadnought has its own damper icon, separate from the Destroyer's.
                    spriteBatch.Draw(iconDreadnoughtDamper, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Energy Damper", new Vector2(531, 310), displayColor1);

                    // Two pips at 390 and 410.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(128, 191, 255));

                    // The meter is 240 wide from 330, ending at 570. It is the widest Guard meter.
                    spriteBatch.Draw(cardMeter240, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 240, 18), new Color(0, 96, 191));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 240, 9), new Color(32, 143, 255));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 240, 9), new Color(128, 191, 255));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A capital ship commissioned in honor of the NSF Mithras.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Dreadnought summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Dreadnought details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt2, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt (2 x 2)", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by most Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconSeekerMissile2, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Seeker Missile (2)", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with tracking sensors.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconDreadnoughtDamper, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Energy Damper", new Vector2(371, 408), displayColor1);
                    // The damper description wraps onto row 476.
                    spriteBatch.DrawString(fontPescadero, "A secondary shield that absorbs damage from energy", new Vector2(329, 447), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "weapons.", new Vector2(329, 476), displayColor2);

                    // The Dreadnought details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The ISBT if heads a short chain: the Berserker block below is its else-if branch,
            // while the later Hegemony ships use separate ifs.
            if (infoState == InfoState.ISBT)
            {
                // Page 0 is the ISBT summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texISBTCard, new Vector2(330, 190), Color.White);
                    // The title is only four characters, but it starts at the same x 489 as the
                    // others.
                    spriteBatch.DrawString(fontPescadero, "ISBT", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconFlashMissile2, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Flash Missile (2)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    // iconSB is used for the Sector Buster.
                    spriteBatch.Draw(iconSB, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Sector Buster", new Vector2(531, 310), displayColor1);

                    // Three pips at 380, 400 and 420.
                    spriteBatch.Draw(texIcon12, new Vector2(379, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(380, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(128, 191, 255));
                    spriteBatch.Draw(texIcon12, new Vector2(419, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(420, 350, 10, 10), new Color(128, 191, 255));

                    // The meter is 140 wide yet left-aligned at 330, ending at 470. The centring
                    // rule used by the 40 to 120 meters would have put it at 335. Alignment is
                    // therefore set per ship, not by width.
                    spriteBatch.Draw(cardMeter140, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 140, 18), new Color(0, 96, 191));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 140, 9), new Color(32, 143, 255));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 140, 9), new Color(128, 191, 255));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A long-range weapon of enormous destructive potential.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the ISBT summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The ISBT details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconDisrupterBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Disrupter Bolt", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Usurper energy weapon employed by most Guard ships.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconFlashMissile2, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Flash Missile (2)", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Neoterran projectile equipped with plasmic propulsion.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconSB, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Sector Buster", new Vector2(371, 408), displayColor1);
                    // The Sector Buster description wraps onto row 476.
                    spriteBatch.DrawString(fontPescadero, "A detonation powerful enough to consume an entire region", new Vector2(329, 447), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "of space.", new Vector2(329, 476), displayColor2);

                    // The ISBT details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            /***    CONQUEST TREE INFO: HEGEMONY SHIPS     ***/

            else if (infoState == InfoState.Berserker)
            {
                // Berserker is the first Hegemony ship. Its summary lists two abilities, so row
                // 307 stays empty.
                if (infoPage == 0)
                {
                    // Hegemony cards use the same frame and card positions as Guard cards.
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texBerserkerCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "BERSERKER", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    // The Neutron Bolt icon is shared with the Behemoth page.
                    spriteBatch.Draw(iconNeutronBolt, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Neutron Bolt", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconOverload, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Core Overload", new Vector2(531, 268), displayColor1);


                    // Two pips at 390 and 410. Hegemony pips are tinted (255, 191, 128), the Guard
                    // tint with its red and blue swapped.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(255, 191, 128));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(255, 191, 128));

                    // The meter is 40 wide at 385, centred on 405. Hegemony meters have two bands:
                    // an 18-pixel orange bar and the pale strip at 403, with no brighter top half.
                    spriteBatch.Draw(cardMeter40, new Vector2(384, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(385, 384, 40, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(385, 403, 40, 9), new Color(255, 191, 128));

                    // The summary wraps onto row 464.
                    spriteBatch.DrawString(fontPescadero, "A mass-produced Ravager attack ship with an unstable", new Vector2(329, 435), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "reactor.", new Vector2(329, 464), displayColor2);

                    // The two-button row for the Berserker summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The details page has two blocks, at rows 189 and 297; the third slot at 405
                    // is left empty.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconNeutronBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Neutron Bolt", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Ravager energy weapon with radiative effects.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconOverload, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Core Overload", new Vector2(371, 300), displayColor1);
                    // The overload description fits on one line at row 339.
                    spriteBatch.DrawString(fontPescadero, "A destabilization of the reactor prior to collision.", new Vector2(329, 339), displayColor2);

                    // The Berserker details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Hunter page.
            if (infoState == InfoState.Hunter)
            {
                // Page 0 is the Hunter summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texHunterCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "HUNTER", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    // The Modulation Pulse icon is shared with the Lasher page.
                    spriteBatch.Draw(iconModulationPulse, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Modulation Pulse", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconProximityMine, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Proximity Mine", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    // The Hunter's cloak icon is separate from the Lasher's iconLasherCloak.
                    spriteBatch.Draw(iconHunterCloak, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Cloaking Device", new Vector2(531, 310), displayColor1);


                    // Three orange pips at 380, 400 and 420.
                    spriteBatch.Draw(texIcon12, new Vector2(379, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(380, 350, 10, 10), new Color(255, 191, 128));
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(255, 191, 128));
                    spriteBatch.Draw(texIcon12, new Vector2(419, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(420, 350, 10, 10), new Color(255, 191, 128));

                    // The meter is 80 wide at 365, centred on 405, with the two orange bands.
                    spriteBatch.Draw(cardMeter80, new Vector2(364, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(365, 384, 80, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(365, 403, 80, 9), new Color(255, 191, 128));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A Pterokenon scout bred for stealth and reconnaissance.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Hunter summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Hunter details page, with three ability blocks.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconModulationPulse, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Modulation Pulse", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Pterokenon energy weapon designed to penetrate shields.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconProximityMine, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Proximity Mine", new Vector2(371, 300), displayColor1);
                    // The mine description sits in the second block, on row 339.
                    spriteBatch.DrawString(fontPescadero, "A cloaked explosive activated by Guard power signatures.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconHunterCloak, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Cloaking Device", new Vector2(371, 408), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "An invisibility field favored by the Pterokenon.", new Vector2(329, 447), displayColor2);

                    // The Hunter details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Lasher page.
            if (infoState == InfoState.Lasher)
            {
                // Page 0 is the Lasher summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texLasherCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "LASHER", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconLaserBolt, new Vector2(490, 224), Color.White);
                    // The label "Plasma Bolt (2)" is drawn with iconLaserBolt.
                    spriteBatch.DrawString(fontPescadero, "Plasma Bolt (2)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconModulationPulse, new Vector2(490, 266), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Modulation Pulse", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconLasherCloak, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Cloaking Device", new Vector2(531, 310), displayColor1);


                    // Two pips at 390 and 410.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(255, 191, 128));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(255, 191, 128));

                    // The meter is 120 wide at 345, centred on 405.
                    spriteBatch.Draw(cardMeter120, new Vector2(344, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(345, 384, 120, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(345, 403, 120, 9), new Color(255, 191, 128));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A Pterokenon cruiser bred for heavy combat.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Lasher summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Lasher details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconLaserBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Plasma Bolt (2)", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A standard Pterokenon energy weapon.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconModulationPulse, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Modulation Pulse", new Vector2(371, 300), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Pterokenon energy weapon designed to penetrate shields.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconLasherCloak, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Cloaking Device", new Vector2(371, 408), displayColor1);
                    // The cloak description matches the Hunter's.
                    spriteBatch.DrawString(fontPescadero, "An invisibility field favored by the Pterokenon.", new Vector2(329, 447), displayColor2);

                    // The Lasher details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Blade page.
            if (infoState == InfoState.Blade)
            {
                // Page 0 is the Blade summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texBladeCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "BLADE", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconESBolt, new Vector2(490, 224), Color.White);
                    // The label "Laser Bolt (1 x 2)" is drawn with iconESBolt.
                    spriteBatch.DrawString(fontPescadero, "Laser Bolt (1 x 2)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconESPulse, new Vector2(490, 266), Color.White);
                    // On the summary page the Electrostatic Pulse row uses iconESPulse.
                    spriteBatch.DrawString(fontPescadero, "Electrostatic Pulse", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconBladeJump, new Vector2(490, 308), Color.White);
                    // The Blade's Point Jump icon is separate from the Shardstar's.
                    spriteBatch.DrawString(fontPescadero, "Point Jump", new Vector2(531, 310), displayColor1);


                    // Two pips at 390 and 410.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(255, 191, 128));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(255, 191, 128));

                    // The meter is 160 wide from 330, left-aligned like the Guard 160 meter.
                    spriteBatch.Draw(cardMeter160, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 160, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 160, 9), new Color(255, 191, 128));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A Krustalloi warship engineered for speed and versatility.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Blade summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Blade details page.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconESBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Laser Bolt (1 x 2)", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A standard Krustalloi energy weapon.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    // On this page the pulse entry is drawn with iconPlasmaPulse.
                    spriteBatch.Draw(iconPlasmaPulse, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Electrostatic Pulse", new Vector2(371, 300), displayColor1);
                    // The pulse description wraps onto row 368, 29 below row 339 and still above
                    // the third block at 405.
                    spriteBatch.DrawString(fontPescadero, "A Krustalloi energy weapon crippling to shields and power", new Vector2(329, 339), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "systems.", new Vector2(329, 368), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconBladeJump, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Point Jump", new Vector2(371, 408), displayColor1);
                    // The jump description fits on one line at row 447.
                    spriteBatch.DrawString(fontPescadero, "An intrasector Jump Drive for point-to-point shifts.", new Vector2(329, 447), displayColor2);

                    // The Blade details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Mothership page, which lists two abilities.
            if (infoState == InfoState.Mothership)
            {
                // Page 0 is the Mothership summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texMothershipCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "MOTHERSHIP", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconGravitonPulse, new Vector2(490, 224), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Graviton Pulse", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconInvulnerability, new Vector2(490, 266), Color.White);
                    // The second and last ability row is at 265.
                    spriteBatch.DrawString(fontPescadero, "Invulnerability Shield", new Vector2(531, 268), displayColor1);


                    // A single orange pip, filling 400 to 410.
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(255, 191, 128));

                    // The meter is 200 wide from 330, ending at 530.
                    spriteBatch.Draw(cardMeter200, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 200, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 200, 9), new Color(255, 191, 128));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A command ship of the Grey, masters of the Hegemony.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Mothership summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Mothership details page, with two blocks.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconGravitonPulse, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Graviton Pulse", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Grey energy weapon of devastating power.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconInvulnerability, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Invulnerability Shield", new Vector2(371, 300), displayColor1);
                    // The shield description wraps onto row 368.
                    spriteBatch.DrawString(fontPescadero, "A force shield that cannot be penetrated by conventional", new Vector2(329, 339), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "means.", new Vector2(329, 368), displayColor2);

                    // The Mothership details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Behemoth page, which lists two abilities.
            if (infoState == InfoState.Behemoth)
            {
                // Page 0 is the Behemoth summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texBehemothCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "BEHEMOTH", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconNeutronBolt, new Vector2(490, 224), Color.White);
                    // The label "(1 x 4)" is drawn with the same iconNeutronBolt as the
                    // Berserker's single bolt.
                    spriteBatch.DrawString(fontPescadero, "Neutron Bolt (1 x 4)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconNeutronPulse, new Vector2(490, 266), Color.White);
                    // The pulse gets its own icon, iconNeutronPulse.
                    spriteBatch.DrawString(fontPescadero, "Neutron Pulse (1 x 2)", new Vector2(531, 268), displayColor1);


                    // Two pips at 390 and 410.
                    spriteBatch.Draw(texIcon12, new Vector2(389, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(390, 350, 10, 10), new Color(255, 191, 128));
                    spriteBatch.Draw(texIcon12, new Vector2(409, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(410, 350, 10, 10), new Color(255, 191, 128));

                    // The meter is 240 wide from 330, ending at 570.
                    spriteBatch.Draw(cardMeter240, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 240, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 240, 9), new Color(255, 191, 128));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "An armed and armored Ravager assault cruiser.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Behemoth summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Behemoth details page, with two blocks.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconNeutronBolt, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Neutron Bolt (1 x 4)", new Vector2(371, 192), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "A Ravager energy weapon with radiative effects.", new Vector2(329, 230), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconNeutronPulse, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Neutron Pulse (1 x 2)", new Vector2(371, 300), displayColor1);
                    // The second description sits on row 339.
                    spriteBatch.DrawString(fontPescadero, "A Ravager energy weapon of greater power.", new Vector2(329, 339), displayColor2);

                    // The Behemoth details page closes with B Return.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }

            // The Shardstar page is the last overlay this method draws, so nothing drawn
            // afterwards can cover it.
            if (infoState == InfoState.Shardstar)
            {
                // Page 0 is the Shardstar summary.
                if (infoPage == 0)
                {
                    spriteBatch.Draw(texCursorC, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texShardstarCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "SHARDSTAR", new Vector2(489, 183), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 223), displayColor1);
                    spriteBatch.Draw(iconESPulse, new Vector2(490, 224), Color.White);
                    // On the summary the "Electrostatic Bolt (1 x 5)" row is drawn with
                    // iconESPulse.
                    spriteBatch.DrawString(fontPescadero, "Electrostatic Bolt (1 x 5)", new Vector2(531, 226), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 265), displayColor1);
                    spriteBatch.Draw(iconSliverMissile, new Vector2(490, 266), Color.White);
                    // iconSliverMissile is used only on this page.
                    spriteBatch.DrawString(fontPescadero, "Sliver Missile (1 x 5)", new Vector2(531, 268), displayColor1);

                    spriteBatch.Draw(texCursorD, new Vector2(489, 307), displayColor1);
                    spriteBatch.Draw(iconShardstarJump, new Vector2(490, 308), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Point Jump", new Vector2(531, 310), displayColor1);


                    // A single pip, filling 400 to 410.
                    spriteBatch.Draw(texIcon12, new Vector2(399, 349), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(400, 350, 10, 10), new Color(255, 191, 128));

                    // The 280-wide meter, from 330 to 610, is the widest on any card. Its frame
                    // cardMeter280 sits at 329.
                    spriteBatch.Draw(cardMeter280, new Vector2(329, 383), displayColor1);
                    spriteBatch.Draw(texScaler, new Rectangle(330, 384, 280, 18), new Color(240, 120, 0));
                    spriteBatch.Draw(texScaler, new Rectangle(330, 403, 280, 9), new Color(255, 191, 128));

                    // A one-line summary on row 435.
                    spriteBatch.DrawString(fontPescadero, "A spaceborne Krustalloi city feared for its vast arsenal.", new Vector2(329, 435), displayColor2);

                    // The two-button row for the Shardstar summary.
                    spriteBatch.Draw(texAMore, new Vector2(422, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else
                {
                    // The Shardstar details page, with three blocks.
                    spriteBatch.Draw(texCursorD, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(iconESPulse, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Electrostatic Bolt (1 x 5)", new Vector2(371, 192), displayColor1);
                    // The bolt description wraps onto row 260. That is 30 below row 230, one pixel
                    // more than the 29-pixel wraps elsewhere.
                    spriteBatch.DrawString(fontPescadero, "A Krustalloi energy weapon damaging to shields and power", new Vector2(329, 230), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "systems.", new Vector2(329, 260), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 297), displayColor1);
                    spriteBatch.Draw(iconSliverMissile, new Vector2(330, 298), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Sliver Missile (1 x 5)", new Vector2(371, 300), displayColor1);
                    // The missile description fits on one line at row 339.
                    spriteBatch.DrawString(fontPescadero, "A plasmically-propelled Krustalloi projectile.", new Vector2(329, 339), displayColor2);

                    spriteBatch.Draw(texCursorD, new Vector2(329, 405), displayColor1);
                    spriteBatch.Draw(iconShardstarJump, new Vector2(330, 406), Color.White);
                    spriteBatch.DrawString(fontPescadero, "Point Jump", new Vector2(371, 408), displayColor1);
                    // The jump description matches the Blade's.
                    spriteBatch.DrawString(fontPescadero, "An intrasector Jump Drive for point-to-point shifts.", new Vector2(329, 447), displayColor2);

                    // The single B Return is the final draw of the method.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }
        }
    }
}

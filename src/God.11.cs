/*
 * Draws the new-game setup screen: a background, five option headings, the current Guard, Scenario
 * and Hegemony values, position markers for the Phenomena and Resources sliders, and the Declare
 * War heading. What comes after depends on infoState. At its default value, the screen shows one
 * of three things: a trial-mode notice, a warning box when a second player's side is set but not
 * engaged during a war declaration, or the bottom bar of button hints. Any other infoState value
 * draws a message box with help text or a scenario card. The method only issues SpriteBatch calls,
 * so the caller must have begun the batch, and other code must set the strings, origins, colors
 * and flags it reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_Adhara_War
{
    public partial class God : Game
    {
        /// <summary>
        /// Draw calls paint in order, so later calls cover earlier ones: the background first, menu
        /// text next, and message boxes and overlays last.
        /// </summary>
        private void DrawNewGameMenu()
        {
            // The full-screen menu texture is drawn at the top-left corner before anything else,
            // so every later element sits on top of it.
            spriteBatch.Draw(texMenu, Vector2.Zero, Color.White);

            // Each heading has its own color field (text1Color to text6Color), so the selected or
            // highlighted entry can be recolored elsewhere without touching this drawing code.
            spriteBatch.DrawString(fontPescadero, "GUARD", new Vector2(291, 148), text1Color);
            // The origin shifts the text left by ngText1Origin pixels, so the string starts at x
            // 333 minus that value; for example, an origin of 40 starts it at x 293. The same
            // scheme applies to the Scenario and Hegemony values below.
            spriteBatch.DrawString(fontPescadero, ngMenuString1, new Vector2(333, 180), displayColor2, 0, new Vector2(ngText1Origin, 0), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontPescadero, "SCENARIO", new Vector2(580, 148), text2Color);
            spriteBatch.DrawString(fontPescadero, ngMenuString2, new Vector2(639, 180), displayColor2, 0, new Vector2(ngText2Origin, 0), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontPescadero, "HEGEMONY", new Vector2(884, 148), text3Color);
            spriteBatch.DrawString(fontPescadero, ngMenuString3, new Vector2(953, 180), displayColor2, 0, new Vector2(ngText3Origin, 0), 1.0f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontPescadero, "PHENOMENA", new Vector2(256, 309), text4Color);

            // The marker's x grows by 16 pixels per Phenomena step: ngPhenomena 0 puts it at x
            // 276, and 5 puts it at 356. It is white while phenomSlider is true and displayColor2
            // otherwise. Keeping the factor 16 in step with the slider art matters, or the marker
            // drifts off its notches.
            if (phenomSlider == true)
            {
                spriteBatch.Draw(texScaler, new Rectangle(276 + 16 * ngPhenomena, 349, 5, 20), Color.White);
            }
            else
            {
                spriteBatch.Draw(texScaler, new Rectangle(276 + 16 * ngPhenomena, 349, 5, 20), displayColor2);
            }

            spriteBatch.DrawString(fontPescadero, "RESOURCES", new Vector2(886, 309), text5Color);
            // Same scheme as the Phenomena marker, starting from x 896: ngResources 3 gives x 944.
            // resourceSlider chooses white or displayColor2.
            if (resourceSlider == true)
            {
                spriteBatch.Draw(texScaler, new Rectangle(896 + 16 * ngResources, 349, 5, 20), Color.White);
            }
            else
            {
                spriteBatch.Draw(texScaler, new Rectangle(896 + 16 * ngResources, 349, 5, 20), displayColor2);
            }
            spriteBatch.DrawString(fontPescadero, "DECLARE WAR", new Vector2(555, 470), text6Color);

            // The player-2 icon is drawn only when no info overlay is open. It appears above the
            // Guard column (x 281) when player2Side is 1, and above the Hegemony column (x 901)
            // when it is 2, but only while player2Engaged is false. A player2Side of 0 draws
            // nothing.
            if (infoState == default(InfoState))
            {
                // This condition matches the two trial-mode message branches further down, so the
                // icon is left out whenever one of those boxes will be shown.
                if (Guide.IsTrialMode && (failedPurchase == true || lockedFeature == true)) { }
                else
                {
                    if (player2Side == 1 && player2Engaged == false) { spriteBatch.Draw(texAPlayer2, new Vector2(281, 110), Color.White); }
                    if (player2Side == 2 && player2Engaged == false) { spriteBatch.Draw(texAPlayer2, new Vector2(901, 110), Color.White); }
                }
            }

            // This tests the same default-state condition again, this time for the overlays and
            // hint bar, which must come after the icon so they are painted over it.
            if (infoState == default(InfoState))
            {
                // A failed purchase is checked before a locked feature, so if both flags are set,
                // only the purchase-failure message appears.
                if (Guide.IsTrialMode && failedPurchase == true)
                {
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                    // Using half the texture's width and height as the origin centers the image on
                    // the point (640, 360). Integer division means an odd size rounds down by half
                    // a pixel.
                    spriteBatch.Draw(texPurchaseFailMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texPurchaseFailMessage.Width / 2, texPurchaseFailMessage.Height / 2), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
                else if (Guide.IsTrialMode && lockedFeature == true)
                {
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                    // lockedMultiplayer only chooses which locked-feature text appears; the box
                    // and both button hints are the same either way.
                    if (lockedMultiplayer == true)
                    {
                        spriteBatch.Draw(texLockedMultiplayerMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texLockedMultiplayerMessage.Width / 2, texLockedMultiplayerMessage.Height / 2), 1.0f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(texLockedScenarioMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texLockedScenarioMessage.Width / 2, texLockedScenarioMessage.Height / 2), 1.0f, SpriteEffects.None, 0);
                    }
                    // Two hints share the row at y 515, at x 404 and x 752, unlike the single
                    // centered return hint at x 591 used by the other boxes.
                    spriteBatch.Draw(texXPurchase, new Vector2(404, 515), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(752, 515), Color.White);
                }
                else 
                {
                   // The warning needs all three conditions together: a side is assigned to player
                   // 2 (player2Side is not 0), that player is not engaged, and declaringWar is
                   // set. If any one of them fails, the normal hint bar is drawn instead.
                   if (player2Side != 0 && player2Engaged == false && declaringWar == true)
                   {
                       spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                       spriteBatch.Draw(texEngagedMessage, new Vector2(640, 360), null, Color.White, 0, new Vector2(texEngagedMessage.Width / 2, texEngagedMessage.Height / 2), 1.0f, SpriteEffects.None, 0);
                       spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                   }
                   else 
                   {
                        // The info hint at x 375 starts the bottom hint row at y 623, and the
                        // return hint at x 825 ends it.
                        spriteBatch.Draw(texYInfo, new Vector2(375, 623), Color.White);

                        if (menuSelect == 2)
                        {
                            // While either slider is active, the left/right adjust hint takes the
                            // middle slot at x 580 in place of the select hint at x 598. The two x
                            // values differ because the textures have different widths.
                            if (phenomSlider == true || resourceSlider == true)
                            { spriteBatch.Draw(texLRAdjust, new Vector2(580, 623), Color.White); }
                            else
                            { spriteBatch.Draw(texASelect, new Vector2(598, 623), Color.White); }

                            spriteBatch.Draw(texBReturn, new Vector2(825, 623), Color.White);
                        }
                        else
                        {
                            if (phenomSlider == true || resourceSlider == true)
                            { spriteBatch.Draw(texLRAdjust, new Vector2(580, 623), Color.White); }
                            else
                            { spriteBatch.Draw(texASelect, new Vector2(598, 623), Color.White); }

                            spriteBatch.Draw(texBReturn, new Vector2(825, 623), Color.White);
                        }
                   }   
                }
            }
            else
            {
                // Every non-default infoState draws the same message box first. The states are
                // separate enum values, so at most one of the blocks below matches, even though
                // they are plain ifs and not an else-if chain.
                spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);

                if (infoState == InfoState.Phenomena)
                {
                    // Titles use an origin y of 8 and body lines use 12. Each origin x is a fixed
                    // number paired with its own string, so editing the text without updating the
                    // number shifts that line sideways from x 640.
                    spriteBatch.DrawString(fontPescadero, "PHENOMENA", new Vector2(640, 197), displayColor2, 0, new Vector2(78, 8), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This slider adjusts the number of planets and special", new Vector2(640, 345), displayColor1, 0, new Vector2(267, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "battlefields on the game map.", new Vector2(640, 375), displayColor1, 0, new Vector2(151, 12), 1.0f, SpriteEffects.None, 0);
                }
                // The Resources help runs to three lines, so it starts at y 338 instead of 345.
                // This keeps the 30-pixel line spacing while placing the block a little higher in
                // the box.
                if (infoState == InfoState.Resources)
                {
                    spriteBatch.DrawString(fontPescadero, "RESOURCES", new Vector2(640, 197), displayColor2, 0, new Vector2(67, 8), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This slider adjusts the amount of Resources, necessary", new Vector2(640, 338), displayColor1, 0, new Vector2(277, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "for building and repairing ships and for constructing", new Vector2(640, 368), displayColor1, 0, new Vector2(268, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "platforms, that each side begins the game with.", new Vector2(640, 398), displayColor1, 0, new Vector2(242, 12), 1.0f, SpriteEffects.None, 0);

                }
                // The Guard and Hegemony help pages draw exactly the same lines; only the title
                // and its origin differ. The last two lines use displayColor2 to set the
                // side-switching note apart from the option list.
                if (infoState == InfoState.Guard)
                {
                    spriteBatch.DrawString(fontPescadero, "GUARD", new Vector2(640, 197), displayColor2, 0, new Vector2(42, 8), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "AI (Easy) : An opponent of little to no threat.", new Vector2(640, 255), displayColor1, 0, new Vector2(231, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "AI (Normal) : An enemy willing to give you a fair fight.", new Vector2(640, 285), displayColor1, 0, new Vector2(283, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "AI (Hard) : An aggressive and unforgiving adversary.", new Vector2(640, 315), displayColor1, 0, new Vector2(266, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "Player 1 : The side commanded by the player.", new Vector2(640, 345), displayColor1, 0, new Vector2(232, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "Player 2 : The side commanded by a second player.", new Vector2(640, 375), displayColor1, 0, new Vector2(259, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "To switch sides, set your current side to AI and the", new Vector2(640, 435), displayColor2, 0, new Vector2(263, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "rival side to Player.", new Vector2(640, 465), displayColor2, 0, new Vector2(97, 12), 1.0f, SpriteEffects.None, 0);
                }
                if (infoState == InfoState.Hegemony)
                {
                    spriteBatch.DrawString(fontPescadero, "HEGEMONY", new Vector2(640, 197), displayColor2, 0, new Vector2(69, 8), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "AI (Easy) : An opponent of little to no threat.", new Vector2(640, 255), displayColor1, 0, new Vector2(231, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "AI (Normal) : An enemy willing to give you a fair fight.", new Vector2(640, 285), displayColor1, 0, new Vector2(283, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "AI (Hard) : An aggressive and unforgiving adversary.", new Vector2(640, 315), displayColor1, 0, new Vector2(266, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "Player 1 : The side commanded by the player.", new Vector2(640, 345), displayColor1, 0, new Vector2(232, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "Player 2 : The side commanded by a second player.", new Vector2(640, 375), displayColor1, 0, new Vector2(259, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "To switch sides, set your current side to AI and the", new Vector2(640, 435), displayColor2, 0, new Vector2(263, 12), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "rival side to Player.", new Vector2(640, 465), displayColor2, 0, new Vector2(97, 12), 1.0f, SpriteEffects.None, 0);
                }
                // The Declare War help is a single line, drawn at y 360, the same point used to
                // center the overlay images.
                if (infoState == InfoState.DeclareWar)
                {
                    spriteBatch.DrawString(fontPescadero, "DECLARE WAR", new Vector2(640, 197), displayColor2, 0, new Vector2(85, 8), 1.0f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This control initializes a new game.", new Vector2(640, 360), displayColor1, 0, new Vector2(181, 12), 1.0f, SpriteEffects.None, 0);
                }
                // Scenario cards share one layout. texCursorE sits one pixel up and to the left of
                // the card at (329, 189), tinted displayColor1. The title goes to the card's right
                // at (519, 183), and two left-aligned text lines go at y 405 and 434, 29 pixels
                // apart. Unlike the help pages, these strings use no origin.
                if (infoState == InfoState.Beachhead)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texBeachheadCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "BEACHHEAD", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "With the Gate in position, the Hegemony is gathering for", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "their attack on Adhara.", new Vector2(329, 434), displayColor1);
                }
                // This follows the same card layout as Beachhead, with its own card texture and
                // caption.
                if (infoState == InfoState.TheFiringLine)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texTheFiringLineCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "THE FIRING LINE", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "As both Guard and Hegemony fleets mobilize, the war for", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "Adhara begins.", new Vector2(329, 434), displayColor1);
                }
                // Same card layout; only the texture and the two caption lines change.
                if (infoState == InfoState.Hemorrhage)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texHemorrhageCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "HEMORRHAGE", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "Adhara has fallen to the Hegemony advance and forces on", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "both sides are scattered.", new Vector2(329, 434), displayColor1);
                }
                // Same card layout, with the Attrition card and caption.
                if (infoState == InfoState.Attrition)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texAttritionCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "ATTRITION", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "The war progresses as a second line of Guard ships moves", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "forward in the defense of Adhara.", new Vector2(329, 434), displayColor1);
                }
                // Same card layout, with the Valiant card and caption.
                if (infoState == InfoState.Valiant)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texValiantCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "VALIANT", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "A small group of Guard cruisers face down a wave of", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "Hegemony fast-attack ships.", new Vector2(329, 434), displayColor1);
                }
                // Same card layout, with the Stand card and caption.
                if (infoState == InfoState.TheStand)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texTheStandCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "THE STAND", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "While the Guard prepares to launch its first ISBT, the", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "Hegemony unleashes an 'ultimate weapon' of their own.", new Vector2(329, 434), displayColor1);
                }
                // Same card layout, with the Reprisal card and caption.
                if (infoState == InfoState.Reprisal)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texReprisalCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "REPRISAL", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "In the aftermath of the war, the Guard claim the Gate", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "and dispatch ships into Hegemony space.", new Vector2(329, 434), displayColor1);
                }
                // Foothold has no card of its own and reuses texBeachheadCard, so changing that
                // texture changes both scenario previews.
                if (infoState == InfoState.Foothold)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texBeachheadCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "FOOTHOLD", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "A 'Beachhead' alternative in which Resource production", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "and reinforcement strength are quadrupled.", new Vector2(329, 434), displayColor1);
                }
                // Same card layout, with the Defiant card and caption.
                if (infoState == InfoState.Defiant)
                {
                    spriteBatch.Draw(texCursorE, new Vector2(329, 189), displayColor1);
                    spriteBatch.Draw(texDefiantCard, new Vector2(330, 190), Color.White);
                    spriteBatch.DrawString(fontPescadero, "DEFIANT", new Vector2(519, 183), displayColor2);
                    spriteBatch.DrawString(fontPescadero, "A small group of Hegemony cruisers face down a wave of", new Vector2(329, 405), displayColor1);
                    spriteBatch.DrawString(fontPescadero, "Guard fast-attack ships.", new Vector2(329, 434), displayColor1);
                }
                // The return hint is drawn after whichever block matched, so every overlay,
                // including an infoState that matches no block, shows it at the centered position
                // (591, 515), the same spot the single-button message boxes use.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
        }
    }
}

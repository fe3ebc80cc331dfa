/*
 * Draws the in-battle heads-up display for a two-ship duel through the shared spriteBatch, so the
 * caller must already have begun the batch. The Guard ship is laid out on the left and the
 * Hegemony ship on the right. Each side gets a framed portrait, hull, shield and power bars at
 * half scale, and controller glyphs with ability icons that only appear while that ship's current
 * state allows the action. A countdown, a whitewash overlay and a pause or forfeit box are drawn
 * after the ship panels. Every element except the pause box takes its alpha from menuTrans, so the
 * whole display fades together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Runtime.Serialization.Formatters.Binary;
namespace The_Adhara_War
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class God : Microsoft.Xna.Framework.Game
    {
        void DrawSGStats()
        {
            // Both cursor frames sit one pixel up and left of the portraits drawn at 232 and 984,
            // so each portrait is framed by a one-pixel border.
            spriteBatch.Draw(texCursorB, new Vector2(231, 73), new Color(displayColor1, menuTrans));
            spriteBatch.Draw(texCursorB, new Vector2(983, 73), new Color(displayColor1, menuTrans));
            spriteBatch.Draw(texGuardShip, new Vector2(232, 74), new Color(Color.White, menuTrans));
            // The centre image depends on which sides are disabled. With both disabled,
            // statsDisplay chooses: 0 shows the Hegemony image and any other value shows the Guard
            // image. With only the Guard disabled it shows the Hegemony image, and with only the
            // Hegemony disabled it shows the Guard image. With neither disabled, nothing is drawn
            // in the centre.
            if (guardDisabled == true && hegemonyDisabled == true)
            {
                if (statsDisplay == 0)
                    spriteBatch.Draw(texArrayHegemonyWR, new Vector2(608, 74), new Color(Color.White, menuTrans));
                else
                    spriteBatch.Draw(texArrayGuardWR, new Vector2(608, 74), new Color(Color.White, menuTrans));
            }
            else if (guardDisabled == true || hegemonyDisabled == true)
            {
                if (guardDisabled == true)
                    spriteBatch.Draw(texArrayHegemonyWR, new Vector2(608, 74), new Color(Color.White, menuTrans));
                else if (hegemonyDisabled == true)
                    spriteBatch.Draw(texArrayGuardWR, new Vector2(608, 74), new Color(Color.White, menuTrans));
            }
            spriteBatch.Draw(texHegemonyShip, new Vector2(984, 74), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
            // The Guard meter is anchored at its left edge. The Hegemony meter is placed at 974
            // minus its texture width, so its right edge stays at 974 whatever size the art is.
            spriteBatch.Draw(texSGGuardMeter, new Vector2(305, 73), new Color(displayColor1, menuTrans));
            spriteBatch.Draw(texSGHegemonyMeter, new Vector2(974 - texSGHegemonyMeter.Width, 73), new Color(displayColor1, menuTrans));
            // Bar widths are the stat halved with integer division; for example, hull 300 gives a
            // bar 150 pixels wide starting at x 306. The shield bar reuses the top 9 pixels of the
            // 18-pixel hull bar at the same origin, so it is drawn over the hull bar rather than
            // beside it.
            spriteBatch.Draw(texScaler, new Rectangle(306, 74, guardShip.hull / 2, 18), new Color(0, 96, 191, (int)menuTrans));
            // The shield bar is skipped at zero and below, so a negative shield never produces a
            // negative-width rectangle.
            if (guardShip.shield > 0) spriteBatch.Draw(texScaler, new Rectangle(306, 74, guardShip.shield / 2, 9), new Color(32, 143, 255, (int)menuTrans));
            spriteBatch.Draw(texScaler, new Rectangle(306, 93, guardShip.power / 2, 9), new Color(128, 191, 255, (int)menuTrans));
            // Hegemony bars grow leftward from a fixed right edge at 973: x is 973 minus the
            // width. For example, hull 200 gives x 873 and width 100. This side has no shield bar.
            spriteBatch.Draw(texScaler, new Rectangle(973 - hegemonyShip.hull / 2, 74, hegemonyShip.hull / 2, 18), new Color(240, 120, 0, (int)menuTrans));
            spriteBatch.Draw(texScaler, new Rectangle(973 - hegemonyShip.power / 2, 93, hegemonyShip.power / 2, 9), new Color(255, 191, 128, (int)menuTrans));
            // The Guard control hints appear when either player is on side 1, so they also show
            // when both players share that side.
            if (player1Side == 1 || player2Side == 1)
            {
                // The left glyph is a trigger for ship ID 1 and a stick for every other ID. The
                // exact string "Guard" picks the Guard-styled glyph art; any other value of
                // opMenuString1 falls back to the Hegemony style.
                if (guardShip.ID == 1)
                {
                    if (opMenuString1 == "Guard")
                        spriteBatch.Draw(texLTGuard, new Vector2(231, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    else
                        spriteBatch.Draw(texLTHegemony, new Vector2(231, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else
                {
                    if (opMenuString1 == "Guard")
                        spriteBatch.Draw(texLSGuard, new Vector2(231, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    else
                        spriteBatch.Draw(texLSHegemony, new Vector2(231, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                // The right-trigger and right-stick glyphs sit 42 pixels apart, matching the icon
                // slots at 274 and 316 below them.
                if (opMenuString1 == "Guard")
                {
                    spriteBatch.Draw(texRTGuard, new Vector2(273, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(texRSGuard, new Vector2(315, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.Draw(texRTHegemony, new Vector2(273, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(texRSHegemony, new Vector2(315, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                // The primary weapon icon under the right-trigger glyph appears only while power
                // covers drain1. IDs 1, 2 and 7 share one icon, and IDs 3 and 6 share another.
                if (guardShip.ID == 1 || guardShip.ID == 2 || guardShip.ID == 7)
                {
                    if (guardShip.power >= guardShip.drain1)
                        spriteBatch.Draw(iconDisrupterBolt, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 3)
                {
                    // For IDs 3 and 5, while flaring is set the shield can pay the drain1 cost
                    // instead of power. With flaring off, only power counts.
                    if (flaring == false)
                    {
                        if (guardShip.power >= guardShip.drain1)
                            spriteBatch.Draw(iconDisrupterBolt2, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.power >= guardShip.drain1 || guardShip.shield >= guardShip.drain1)
                        spriteBatch.Draw(iconDisrupterBolt2, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 4)
                {
                    if (guardShip.power >= guardShip.drain1)
                        spriteBatch.Draw(iconDisrupterPulse, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 5)
                {
                    if (flaring == false)
                    {
                        if (guardShip.power >= guardShip.drain1)
                            spriteBatch.Draw(iconDisrupterPulse2, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.power >= guardShip.drain1 || guardShip.shield >= guardShip.drain1)
                        spriteBatch.Draw(iconDisrupterPulse2, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 6)
                {
                    if (guardShip.power >= guardShip.drain1)
                        spriteBatch.Draw(iconDisrupterBolt2, new Vector2(274, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                // The secondary icon under the right-stick glyph needs the ship alive and
                // rof2Timer to have reached rof2, which is a cooldown gate. The && binds before
                // ||, so the ID test on the next line is an independent alternative to the
                // alive-and-cooldown pair.
                if (guardShip.ID == 1)
                {
                    if (guardShip.alive == true && guardShip.rof2Timer >= guardShip.rof2 || guardShip.ID == 5)
                        spriteBatch.Draw(iconFlashMissile, new Vector2(316, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 2 || guardShip.ID == 4 || guardShip.ID == 6)
                {
                    if (guardShip.alive == true && guardShip.rof2Timer >= guardShip.rof2)
                        spriteBatch.Draw(iconSeekerMissile2, new Vector2(316, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 3 || guardShip.ID == 7)
                {
                    if (guardShip.alive == true && guardShip.rof2Timer >= guardShip.rof2)
                        spriteBatch.Draw(iconFlashMissile2, new Vector2(316, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (guardShip.ID == 5)
                {
                    if (guardShip.alive == true)
                        spriteBatch.Draw(iconSeekerMissile, new Vector2(316, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                // The ability icon under the left glyph is hidden entirely while the Guard is
                // disabled. IDs 3 and 5 accept a positive shield as well as positive power. ID 7
                // needs only to be alive.
                if (guardDisabled == false)
                {
                    if (guardShip.ID == 1)
                    {
                        if (guardShip.power > 0) spriteBatch.Draw(iconThrust, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.ID == 2)
                    {
                        if (guardShip.power > 0) spriteBatch.Draw(iconDestroyerDamper, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.ID == 3)
                    {
                        if (guardShip.power > 0 || guardShip.shield > 0) spriteBatch.Draw(iconCorvetteFlare, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.ID == 4)
                    {
                        if (guardShip.power > 0) spriteBatch.Draw(iconScan, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.ID == 5)
                    {
                        if (guardShip.power > 0 || guardShip.shield > 0) spriteBatch.Draw(iconStrikeCruiserFlare, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.ID == 6)
                    {
                        if (guardShip.power > 0) spriteBatch.Draw(iconDreadnoughtDamper, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (guardShip.ID == 7)
                    {
                        if (guardShip.alive == true) spriteBatch.Draw(iconSB, new Vector2(232, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                }
            }
            // The Hegemony control hints appear when either player is on side 2. Which glyphs
            // appear depends on the ship ID, because this side's layout varies per ship.
            if (player1Side == 2 || player2Side == 2)
            {
                // IDs 4 and 7 get a left-trigger glyph at 931. IDs 1, 5 and 6 get no glyph in that
                // slot, and every other ID gets a left-stick glyph. The inner test does not
                // exclude IDs 4 or 7, because the outer branch has already handled them.
                if (hegemonyShip.ID == 4 || hegemonyShip.ID == 7)
                {
                    if (opMenuString1 == "Guard")
                        spriteBatch.Draw(texLTGuard, new Vector2(931, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    else
                        spriteBatch.Draw(texLTHegemony, new Vector2(931, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else
                {
                    if (hegemonyShip.ID != 1 && hegemonyShip.ID != 5 && hegemonyShip.ID != 6)
                    {
                        if (opMenuString1 == "Guard")
                            spriteBatch.Draw(texLSGuard, new Vector2(931, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                        else
                            spriteBatch.Draw(texLSHegemony, new Vector2(931, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                }
                // Every ID except 5 shows right trigger and right stick at 973 and 1015. ID 5
                // instead shows left trigger and right trigger in those same two positions. Its
                // invulnerability icon below uses the 974 slot under the left trigger.
                if (hegemonyShip.ID != 5)
                {
                    if (opMenuString1 == "Guard")
                    {
                        spriteBatch.Draw(texRTGuard, new Vector2(973, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(texRSGuard, new Vector2(1015, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(texRTHegemony, new Vector2(973, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(texRSHegemony, new Vector2(1015, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                }
                else
                {
                    if (opMenuString1 == "Guard")
                    {
                        spriteBatch.Draw(texLTGuard, new Vector2(973, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(texRTGuard, new Vector2(1015, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(texLTHegemony, new Vector2(973, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(texRTHegemony, new Vector2(1015, 147), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                }
                // Primary weapon icons at 974 need power of at least drain1. IDs 1 and 6 share the
                // same icon. ID 5 has no branch here, which leaves the 974 slot free for its
                // invulnerability icon.
                if (hegemonyShip.ID == 1)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain1)
                        spriteBatch.Draw(iconNeutronBolt, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 2)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain1)
                        spriteBatch.Draw(iconModulationPulse, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 3)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain1)
                        spriteBatch.Draw(iconLaserBolt, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 4)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain1)
                        spriteBatch.Draw(iconESBolt, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 6)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain1)
                        spriteBatch.Draw(iconNeutronBolt, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 7)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain1)
                        spriteBatch.Draw(iconESPulse, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                // Secondary icons at 1016 use different gates per ship. For ID 1, the ship must be
                // alive, the Hegemony must not be disabled, and neither overloading nor overloaded
                // may be set. ID 2 uses the rof2 cooldown. IDs 3 to 6 need power of at least
                // drain2. ID 7 needs only to be alive.
                if (hegemonyShip.ID == 1)
                {
                    if (hegemonyShip.alive == true && hegemonyDisabled == false && overloading == false && overloaded == false)
                        spriteBatch.Draw(iconOverload, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 2)
                {
                    if (hegemonyShip.alive == true && hegemonyShip.rof2Timer >= hegemonyShip.rof2)
                        spriteBatch.Draw(iconProximityMine, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 3)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain2)
                        spriteBatch.Draw(iconModulationPulse, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 4)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain2)
                        spriteBatch.Draw(iconPlasmaPulse, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 5)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain2)
                        spriteBatch.Draw(iconGravitonPulse, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 6)
                {
                    if (hegemonyShip.power >= hegemonyShip.drain2)
                        spriteBatch.Draw(iconNeutronPulse, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                else if (hegemonyShip.ID == 7)
                {
                    if (hegemonyShip.alive == true)
                        spriteBatch.Draw(iconSliverMissile, new Vector2(1016, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                }
                // Hegemony ability icons are hidden while the Hegemony is disabled. IDs 1 and 6
                // have no ability icon.
                if (hegemonyDisabled == false)
                {
                    if (hegemonyShip.ID == 2)
                    {
                        if (hegemonyShip.power > 0) spriteBatch.Draw(iconHunterCloak, new Vector2(932, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (hegemonyShip.ID == 3)
                    {
                        if (hegemonyShip.power > 0) spriteBatch.Draw(iconLasherCloak, new Vector2(932, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (hegemonyShip.ID == 4)
                    {
                        // IDs 4 and 7 need at least 8 power for their icons; IDs 2, 3 and 5 need
                        // any positive power.
                        if (hegemonyShip.power >= 8) spriteBatch.Draw(iconBladeJump, new Vector2(932, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (hegemonyShip.ID == 5)
                    {
                        // This icon is drawn at 974, not 932, to line up with the left-trigger
                        // glyph that ID 5 shows at 973.
                        if (hegemonyShip.power > 0) spriteBatch.Draw(iconInvulnerability, new Vector2(974, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else if (hegemonyShip.ID == 7)
                    {
                        if (hegemonyShip.power >= 8) spriteBatch.Draw(iconShardstarJump, new Vector2(932, 169), null, new Color(Color.White, menuTrans), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                }
            }
            // The countdown shows two fields separated by a colon, each padded to two digits. A
            // value below 10 is drawn as a literal "0" followed by the number shifted right; for
            // example, 7 becomes "0" at 606 and "7" at 619. Values of 10 or more are drawn
            // unpadded at the field start. A negative value also counts as below 10, so it would
            // be drawn after a "0".
            if (busted == true || busting == true)
            {
                if (countdownTimer10 < 10)
                {
                    spriteBatch.DrawString(fontPescadero, "0", new Vector2(606, 130), new Color(displayColor2, menuTrans));
                    spriteBatch.DrawString(fontPescadero, countdownTimer10.ToString(), new Vector2(619, 130), new Color(displayColor2, menuTrans));
                }
                else spriteBatch.DrawString(fontPescadero, countdownTimer10.ToString(), new Vector2(606, 130), new Color(displayColor2, menuTrans));
                // The colon sits between the two fields, at 637, after the first field's two digit
                // positions.
                spriteBatch.DrawString(fontPescadero, ":", new Vector2(637, 130), new Color(displayColor2, menuTrans));
                if (countdownTimer100 < 10)
                {
                    spriteBatch.DrawString(fontPescadero, "0", new Vector2(650, 130), new Color(displayColor2, menuTrans));
                    spriteBatch.DrawString(fontPescadero, countdownTimer100.ToString(), new Vector2(662, 130), new Color(displayColor2, menuTrans));
                }
                else spriteBatch.DrawString(fontPescadero, countdownTimer100.ToString(), new Vector2(650, 130), new Color(displayColor2, menuTrans));
            }
            // The whitewash covers the screen from y -24 with its own alpha, whitewashAlpha,
            // independent of menuTrans. It is only drawn once busted is set, while the countdown
            // also shows during busting. Because it is drawn after the ship panels and timer, it
            // lies over them.
            if (busted == true) spriteBatch.Draw(texWhitewashFade, new Vector2(0, -24), new Color(Color.White, whitewashAlpha));
            // The pause box uses opaque white rather than menuTrans, so it stays fully visible
            // even while the rest of the display is faded. forfeitQ swaps in the forfeit
            // confirmation box at the same position, and opMenuString1 picks the side's art style
            // as it does for the glyphs.
            if (gamePaused == true)
            {
                if (opMenuString1 == "Guard")
                {
                    if (forfeitQ == false)
                        spriteBatch.Draw(texSGPauseBox1, new Vector2(320, 167), Color.White);
                    else
                        spriteBatch.Draw(texSGForfeitBox1, new Vector2(320, 167), Color.White);
                }
                else
                {
                    if (forfeitQ == false)
                        spriteBatch.Draw(texSGPauseBox2, new Vector2(320, 167), Color.White);
                    else
                        spriteBatch.Draw(texSGForfeitBox2, new Vector2(320, 167), Color.White);
                }
            }
        }
    }
}

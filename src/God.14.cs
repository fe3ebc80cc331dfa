/*
 * Draws one frame of the shooting gallery with the shared spriteBatch. It draws a three-by-three
 * backdrop grid and an optional rotating centre layer, then the platform and the raiders or
 * fireflies tied to sgSpecial. After those come the guard ship, the hegemony ship with its mines
 * and effects, the live projectiles and the sector barrier. The method only reads game state, so
 * every rotation, frame counter and alpha it uses must already be set for this frame. Because it
 * only issues Draw calls, it has to run between Begin and End on spriteBatch. Layer depths run
 * from 1 for the backdrop down to 0 for the generator shields, and they order the sprites when the
 * batch sorts by depth.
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class God : Microsoft.Xna.Framework.Game
    {        
        /// <summary>
        /// Any ship, firefly, mine or projectile whose alive flag is false is skipped, so it
        /// vanishes from the screen.
        /// </summary>
        private void DrawShootingGallery()
        {
            // The backdrop is a three-by-three grid of tiles placed 2160 units apart, from -2160
            // to 2160 on each axis. This call and the next three draw the top row and the left
            // tile of the middle row, and the centre tile is chosen below.
            spriteBatch.Draw(texSGBackdrop1, new Vector2(-2160f, -2160f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(0f, -2160f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(2160f, -2160f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(-2160f, 0f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            // For sgSpecial from 4 through 10, the centre tile is texSGBackdrop1 with
            // texSGBackdrop2 laid over it, spun by sgSpecialRotation about (1080, 1080) and scaled
            // to 0.96 at depth 0.99, just off the 1f tiles. Any other value draws texSGBackdrop2
            // unrotated as the centre tile instead.
            if (sgSpecial > 3 && sgSpecial < 11)
            {
                spriteBatch.Draw(texSGBackdrop1, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                spriteBatch.Draw(texSGBackdrop2, new Vector2(1080f, 1080f), null, Color.White, sgSpecialRotation, new Vector2(1080f, 1080f), 0.96f, SpriteEffects.None, 0.99f);
            }
            else
            {
                spriteBatch.Draw(texSGBackdrop2, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            }
            // These four calls draw the right tile of the middle row and the whole bottom row,
            // which completes the grid.
            spriteBatch.Draw(texSGBackdrop1, new Vector2(2160f, 0f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(-2160f, 2160f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(0f, 2160f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(2160f, 2160f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            // A third layer appears only when sgLayers is exactly 2. It turns with the same
            // sgSpecialRotation as the centre overlay, about its own centre, at depth 0.9.
            if (sgLayers == 2)
            {
                // Width / 2 is integer division done before the float cast, so an odd width of 225
                // gives an origin of 112, not 112.5.
                spriteBatch.Draw(texSGBackdrop3, new Vector2(1080f, 1080f), null, Color.White, sgSpecialRotation, new Vector2((float)(texSGBackdrop3.Width / 2), (float)(texSGBackdrop3.Height / 2)), 1f, SpriteEffects.None, 0.900f);
            }
            // For sgPlatform 1 to 3, platformFrame picks between the plain and lit textures. The
            // plain one is shown whenever the current sector's platformWIP is set, and a
            // platformFrame other than 0 or 1 draws nothing. A value of 0 or less draws no
            // platform at all.
            if (sgPlatform > 0 && sgPlatform < 4)
            {
                if (platformFrame == 0 || sectors[wrSectorJump].platformWIP)
                {
                    spriteBatch.Draw(texSGPlatform, new Vector2(1080f, 1080f), null, Color.White, 0f, new Vector2((float)(texSGPlatform.Width / 2), (float)(texSGPlatform.Height / 2)), 1f, SpriteEffects.None, 0.8f);
                }
                else if (platformFrame == 1)
                {
                    // The lit texture is centred using texSGPlatform's size, so both frames share
                    // a pivot only when the two textures have the same dimensions.
                    spriteBatch.Draw(texSGPlatformLights, new Vector2(1080f, 1080f), null, Color.White, 0f, new Vector2((float)(texSGPlatform.Width / 2), (float)(texSGPlatform.Height / 2)), 1f, SpriteEffects.None, 0.800f);
                }
            }
            else if (sgPlatform == 7)
            {
                // Value 7 is tested before the general sgPlatform > 3 branch, so it always gets
                // the plain, unrotated platform.
                spriteBatch.Draw(texSGPlatform, new Vector2(1080f, 1080f), null, Color.White, 0f, new Vector2((float)(texSGPlatform.Width / 2), (float)(texSGPlatform.Height / 2)), 1f, SpriteEffects.None, 0.800f);
            }
            else if (sgPlatform > 3)
            {
                // Other values above 3 spin the platform by sgPlatformRotation, except while
                // platformWIP holds it still.
                if (sectors[wrSectorJump].platformWIP)
                    spriteBatch.Draw(texSGPlatform, new Vector2(1080f, 1080f), null, Color.White, 0f, new Vector2((float)(texSGPlatform.Width / 2), (float)(texSGPlatform.Height / 2)), 1f, SpriteEffects.None, 0.800f);
                else
                    spriteBatch.Draw(texSGPlatform, new Vector2(1080f, 1080f), null, Color.White, sgPlatformRotation, new Vector2((float)(texSGPlatform.Width / 2), (float)(texSGPlatform.Height / 2)), 1f, SpriteEffects.None, 0.8f);
            }
            // Raiders and raiderProjectiles are drawn only when sgSpecial is 1, and lasers left in
            // that list are not shown in any other mode.
            if (sgSpecial == 1)
            {
                foreach (Ship raider in sgRaiders)
                {
                    if (raider.alive)
                    {
                        // A nonzero jumping value adds the jump effect at depth + 0.001, faded by
                        // jumpAlpha. Frame 0 selects the raider's own sprite and any other Frame
                        // selects the shared lights texture, each tinted by statusColor with its
                        // alpha replaced by the raider's alpha.
                        if (raider.jumping != 0)
                            spriteBatch.Draw(texRaiderJumper, raider.position, null, new Color(Color.White, raider.jumpAlpha), raider.rotation, raider.origin, 1f, SpriteEffects.None, raider.depth + 0.001f);
                        if (raider.Frame == 0)
                            spriteBatch.Draw(raider.sprite, raider.position, null, new Color(raider.statusColor, raider.alpha), raider.rotation, raider.origin, 1f, SpriteEffects.None, raider.depth);
                        else
                            spriteBatch.Draw(texRaiderLights, raider.position, null, new Color(raider.statusColor, raider.alpha), raider.rotation, raider.origin, 1f, SpriteEffects.None, raider.depth);
                    }
                }
                foreach (Projectile laser in raiderProjectiles)
                {
                    if (laser.alive)
                        spriteBatch.Draw(laser.sprite, laser.position, null, Color.White, laser.rotation, laser.origin, 1f, SpriteEffects.None, laser.depth);
                }
            }
            // Fireflies keep their own scale but use a fixed depth of 0.8, the same as the
            // platform.
            if (sgSpecial == 7)
            {
                foreach (Firefly wisp in sgFireflies)
                {
                    if (wisp.alive)
                        spriteBatch.Draw(wisp.sprite, wisp.position, null, Color.White, wisp.rotation, wisp.origin, wisp.scale, SpriteEffects.None, 0.800f);
                }
            }
            if (guardShip.alive)
            {
                // The jump effect follows the same pattern as for raiders, but it is driven by the
                // guardJumping flag rather than a field on the ship.
                if (guardJumping)
                    spriteBatch.Draw(texGuardShipJumper, guardShip.position, null, new Color(Color.White, guardShip.jumpAlpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth + 0.001f);
                // Any of the four special states replaces the hull with texGuardSpecialA or
                // texGuardSpecialB, still chosen by Frame. Only thrusting animates, cutting a
                // two-frame horizontal strip in which animationFrame 0 selects the left half and 1
                // the right half.
                if (damping || flaring || scanning || thrusting)
                {
                    if (thrusting)
                    {
                        if (guardShip.Frame == 0)
                            spriteBatch.Draw(texGuardSpecialA, guardShip.position, new Rectangle(texGuardSpecialA.Width / 2 * guardShip.animationFrame, 0, texGuardSpecialA.Width / 2, texGuardSpecialA.Height), new Color(guardShip.statusColor, guardShip.alpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth);
                        else
                            spriteBatch.Draw(texGuardSpecialB, guardShip.position, new Rectangle(texGuardSpecialA.Width / 2 * guardShip.animationFrame, 0, texGuardSpecialA.Width / 2, texGuardSpecialA.Height), new Color(guardShip.statusColor, guardShip.alpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth);
                    }
                    else
                    {
                        if (guardShip.Frame == 0)
                            spriteBatch.Draw(texGuardSpecialA, guardShip.position, null, new Color(guardShip.statusColor, guardShip.alpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth);
                        else
                            spriteBatch.Draw(texGuardSpecialB, guardShip.position, null, new Color(guardShip.statusColor, guardShip.alpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth);
                    }
                }
                else
                {
                    if (guardShip.Frame == 0)
                        spriteBatch.Draw(guardShip.sprite, guardShip.position, null, new Color(guardShip.statusColor, guardShip.alpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth);
                    else
                        spriteBatch.Draw(texGuardShipLights, guardShip.position, null, new Color(guardShip.statusColor, guardShip.alpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth);
                }
                // The shield sheet holds four equal frames side by side, so on a 400-pixel-wide
                // sheet shieldFrame 2 covers x 200 to 300. It draws at depth - 0.001, on the other
                // side of the hull from the jump effect, and is skipped at alpha 0.
                if (guardShip.shieldAlpha > 0)
                    spriteBatch.Draw(texGuardShipShield, guardShip.position, new Rectangle(texGuardShipShield.Width / 4 * guardShip.shieldFrame, 0, texGuardShipShield.Width / 4, texGuardShipShield.Height), new Color(guardShip.statusColor, guardShip.shieldAlpha), guardShip.rotation, guardShip.origin, 1f, SpriteEffects.None, guardShip.depth - 0.001f);
            }
            if (hegemonyShip.alive)
            {
                // When jumping is 1 or hegemonyJumping is set, the jump effect is drawn on the
                // ship itself. When jumping is 2, it is drawn at jumpPosition, away from the hull.
                if (hegemonyJumping || jumping == 1)
                {
                    spriteBatch.Draw(texHegemonyShipJumper, hegemonyShip.position, null, new Color(Color.White, hegemonyShip.jumpAlpha), hegemonyShip.rotation, hegemonyShip.origin, 1f, SpriteEffects.None, hegemonyShip.depth + 0.001f);
                }
                if (jumping == 2)
                {
                    spriteBatch.Draw(texHegemonyShipJumper, hegemonyShip.jumpPosition, null, new Color(Color.White, hegemonyShip.jumpAlpha), hegemonyShip.rotation, hegemonyShip.origin, 1f, SpriteEffects.None, hegemonyShip.depth + 0.001f);
                }
                // The hull fades by adjustedAlpha rather than alpha.
                spriteBatch.Draw(hegemonyShip.sprite, hegemonyShip.position, null, new Color(hegemonyShip.statusColor, hegemonyShip.adjustedAlpha), hegemonyShip.rotation, hegemonyShip.origin, 1f, SpriteEffects.None, hegemonyShip.depth);
                // While invulnerable, a shield cut from fixed 112 by 112 frames is overlaid at
                // alpha 64 of 255, about a quarter opacity; shieldFrame 3 reads x 336 to 448.
                if (invulnerable)
                    spriteBatch.Draw(texHegemonySpecialB, hegemonyShip.position, new Rectangle(112 * hegemonyShip.shieldFrame, 0, 112, 112), new Color(hegemonyShip.statusColor, (byte)64), hegemonyShip.rotation, hegemonyShip.origin, 1f, SpriteEffects.None, hegemonyShip.depth - 0.001f);
                // ID 1 plays an eight-frame strip over the hull while animationAlpha is above 0.
                // ID 5 instead plays a seven-frame strip from the same texture, turned by its own
                // animationRotation and hidden while hegemonyJumping is set.
                if (hegemonyShip.ID == 1 && hegemonyShip.animationAlpha > 0)
                {
                    spriteBatch.Draw(texHegemonySpecialA, hegemonyShip.position, new Rectangle(texHegemonySpecialA.Width / 8 * hegemonyShip.animationFrame, 0, texHegemonySpecialA.Width / 8, texHegemonySpecialA.Height), new Color(Color.White, hegemonyShip.animationAlpha), hegemonyShip.rotation, hegemonyShip.origin, 1f, SpriteEffects.None, hegemonyShip.depth - 0.001f);
                }
                if (hegemonyShip.ID == 5 && !hegemonyJumping)
                {
                    spriteBatch.Draw(texHegemonySpecialA, hegemonyShip.position, new Rectangle(texHegemonySpecialA.Width / 7 * hegemonyShip.animationFrame, 0, texHegemonySpecialA.Width / 7, texHegemonySpecialA.Height), hegemonyShip.statusColor, hegemonyShip.animationRotation, hegemonyShip.origin, 1f, SpriteEffects.None, hegemonyShip.depth + 0.001f);
                }
            }
            // Mines depend only on ID 2, not on hegemonyShip.alive, so live mines stay visible
            // after the ship is gone. Each frame is a 24 by 24 cell, so frame 2 starts at x 48.
            if (hegemonyShip.ID == 2)
            {
                foreach (Mine minE in proximityMines)
                {
                    if (minE.alive)
                    {
                        spriteBatch.Draw(minE.sprite, minE.position, new Rectangle(minE.frame * 24, 0, 24, 24), new Color(Color.White, minE.adjustedAlpha), 0f, minE.origin, 1f, SpriteEffects.None, 0.519f);
                    }
                }
            }
            // Guard and hegemony projectiles are drawn in every sgSpecial mode.
            foreach (Projectile laser in guardShipProjectiles1)
            {
                if (laser.alive)
                    spriteBatch.Draw(laser.sprite, laser.position, null, Color.White, laser.rotation, laser.origin, 1f, SpriteEffects.None, laser.depth);
            }
            foreach (Projectile missile in guardShipProjectiles2)
            {
                if (missile.alive)
                {
                    spriteBatch.Draw(missile.sprite, missile.position, null, Color.White, missile.rotation, missile.origin, 1f, SpriteEffects.None, missile.depth);
                    // When special is 0 the missile gets the flash exhaust, a 26 by 4 cell pivoted
                    // at its centre (13, 2). Any other value gets the 18 by 4 seeker exhaust
                    // pivoted at (9, 2). Both use missileFrame and sit 0.0001 off the missile's
                    // depth.
                    if (missile.special == 0)
                        spriteBatch.Draw(texFlashMissileThrust, missile.position, new Rectangle(26 * missileFrame, 0, 26, 4), Color.White, missile.rotation, new Vector2(13f, 2f), 1f, SpriteEffects.None, missile.depth + 0.0001f);
                    else
                        spriteBatch.Draw(texSeekerMissileThrust, missile.position, new Rectangle(18 * missileFrame, 0, 18, 4), Color.White, missile.rotation, new Vector2(9f, 2f), 1f, SpriteEffects.None, missile.depth + 0.0001f);
                }
            }
            foreach (Projectile laser in hegemonyShipProjectiles1)
            {
                if (laser.alive)
                    spriteBatch.Draw(laser.sprite, laser.position, null, Color.White, laser.rotation, laser.origin, 1f, SpriteEffects.None, laser.depth);
            }
            foreach (Projectile missile in hegemonyShipProjectiles2)
            {
                if (missile.alive)
                {
                    spriteBatch.Draw(missile.sprite, missile.position, null, Color.White, missile.rotation, missile.origin, 1f, SpriteEffects.None, missile.depth);
                    // Hegemony missiles get exhaust only when the ship's ID is 7. It comes from a
                    // taller 26 by 6 cell of the same flash texture, pivoted at (13, 3).
                    if (hegemonyShip.ID == 7)
                        spriteBatch.Draw(texFlashMissileThrust, missile.position, new Rectangle(26 * missileFrame, 0, 26, 6), Color.White, missile.rotation, new Vector2(13f, 3f), 1f, SpriteEffects.None, missile.depth + 0.0001f);
                }
            }
            // The barrier field and the generator shields share barrierAlpha, so they fade
            // together and are skipped at 0, while the four generators themselves are always
            // drawn.
            if (barrierAlpha > 0)
                spriteBatch.Draw(texSectorBarrier, new Vector2(312f, 312f), null, new Color(Color.White, barrierAlpha), 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.200f);
            spriteBatch.Draw(texBarrierGenerator, new Vector2(296f, 296f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.100f);
            spriteBatch.Draw(texBarrierGenerator, new Vector2(1784f, 296f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.100f);
            spriteBatch.Draw(texBarrierGenerator, new Vector2(296f, 1784f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.100f);
            spriteBatch.Draw(texBarrierGenerator, new Vector2(1784f, 1784f), null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.100f);
            if (barrierAlpha > 0)
            {
                // Each generator shield is a quarter-width cell selected by generatorShieldFrame.
                // It is drawn at depth 0, the lowest value used in this method.
                spriteBatch.Draw(texGeneratorShield, new Vector2(296f, 296f), new Rectangle(texGeneratorShield.Width / 4 * generatorShieldFrame, 0, texGeneratorShield.Width / 4, texGeneratorShield.Height), new Color(Color.White, barrierAlpha), 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
                spriteBatch.Draw(texGeneratorShield, new Vector2(1784f, 296f), new Rectangle(texGeneratorShield.Width / 4 * generatorShieldFrame, 0, texGeneratorShield.Width / 4, texGeneratorShield.Height), new Color(Color.White, barrierAlpha), 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
                spriteBatch.Draw(texGeneratorShield, new Vector2(296f, 1784f), new Rectangle(texGeneratorShield.Width / 4 * generatorShieldFrame, 0, texGeneratorShield.Width / 4, texGeneratorShield.Height), new Color(Color.White, barrierAlpha), 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
                spriteBatch.Draw(texGeneratorShield, new Vector2(1784f, 1784f), new Rectangle(texGeneratorShield.Width / 4 * generatorShieldFrame, 0, texGeneratorShield.Width / 4, texGeneratorShield.Height), new Color(Color.White, barrierAlpha), 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
            }
        }
    }
}

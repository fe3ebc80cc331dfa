/*
 * Draws the current animation frame of every live explosion kept in this class's explosion fields
 * and collections into the shared spriteBatch, and is meant to run once per rendered frame. Each
 * explosion carries its own sprite strip, frame counter, position, rotation, origin and tint, and
 * the method only reads these; advancing frames and setting the alive flag happen elsewhere. The
 * sgSpecial field decides which extra groups are added: 1 adds the two raider groups, 6 the three
 * plasma storm groups and 7 the firefly group. The caller must already have called Begin on
 * spriteBatch, because XNA rejects Draw calls made outside Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace The_Adhara_War
{
    public partial class God : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Every Draw call uses scale 1, no flipping and layer depth 0, so no explosion is ranked
        /// above another by depth. When the batch keeps call order, explosions drawn later in this
        /// method cover earlier ones.
        /// </summary>
        private void DrawSGExplosions()
        {
            // Explosions whose alive flag is false are skipped, so finished or unused entries can
            // stay in a collection without being drawn.
            foreach (Explosion explosion in this.bustedExplosions)
            {
                if (explosion.alive)
                {
                    // The source rectangle picks one square cell from a horizontal strip. The step
                    // between cells is Width / 15 with integer division, and each cell is Height
                    // by Height. For a 960 by 64 strip at frame 3, the step is 64, x is 192 and
                    // the cell is 64 by 64. A width that is not a multiple of 15 is rounded down
                    // by the integer division before it is multiplied by the frame.
                    this.spriteBatch.Draw(explosion.sprite, explosion.position, new Rectangle?(new Rectangle(explosion.sprite.Width / 15 * explosion.frame, 0, explosion.sprite.Height, explosion.sprite.Height)), explosion.statusColor, explosion.rotation, explosion.origin, 1f, SpriteEffects.None, 0f);
                }
            }
            // These three single explosion objects are checked one by one rather than through a
            // collection, and their order here sets their overlap.
            if (this.guardShipExplosion0.alive)
            {
                this.spriteBatch.Draw(this.guardShipExplosion0.sprite, this.guardShipExplosion0.position, new Rectangle?(new Rectangle(this.guardShipExplosion0.sprite.Width / 15 * this.guardShipExplosion0.frame, 0, this.guardShipExplosion0.sprite.Height, this.guardShipExplosion0.sprite.Height)), this.guardShipExplosion0.statusColor, this.guardShipExplosion0.rotation, this.guardShipExplosion0.origin, 1f, SpriteEffects.None, 0f);
            }
            if (this.overloadExplosion.alive)
            {
                this.spriteBatch.Draw(this.overloadExplosion.sprite, this.overloadExplosion.position, new Rectangle?(new Rectangle(this.overloadExplosion.sprite.Width / 15 * this.overloadExplosion.frame, 0, this.overloadExplosion.sprite.Height, this.overloadExplosion.sprite.Height)), this.overloadExplosion.statusColor, this.overloadExplosion.rotation, this.overloadExplosion.origin, 1f, SpriteEffects.None, 0f);
            }
            if (this.hegemonyShipExplosion0.alive)
            {
                this.spriteBatch.Draw(this.hegemonyShipExplosion0.sprite, this.hegemonyShipExplosion0.position, new Rectangle?(new Rectangle(this.hegemonyShipExplosion0.sprite.Width / 15 * this.hegemonyShipExplosion0.frame, 0, this.hegemonyShipExplosion0.sprite.Height, this.hegemonyShipExplosion0.sprite.Height)), this.hegemonyShipExplosion0.statusColor, this.hegemonyShipExplosion0.rotation, this.hegemonyShipExplosion0.origin, 1f, SpriteEffects.None, 0f);
            }
            // The sgSpecial checks compare against different constants, so at most one of the
            // three special blocks draws on any call. Other values add no special group.
            if (this.sgSpecial == 1)
            {
                foreach (Explosion explosion in this.raiderExplosions0)
                {
                    if (explosion.alive)
                    {
                        this.spriteBatch.Draw(explosion.sprite, explosion.position, new Rectangle?(new Rectangle(explosion.sprite.Width / 15 * explosion.frame, 0, explosion.sprite.Height, explosion.sprite.Height)), explosion.statusColor, explosion.rotation, explosion.origin, 1f, SpriteEffects.None, 0f);
                    }
                }
                foreach (Explosion explosion2 in this.raiderExplosions1)
                {
                    if (explosion2.alive)
                    {
                        this.spriteBatch.Draw(explosion2.sprite, explosion2.position, new Rectangle?(new Rectangle(explosion2.sprite.Width / 15 * explosion2.frame, 0, explosion2.sprite.Height, explosion2.sprite.Height)), explosion2.statusColor, explosion2.rotation, explosion2.origin, 1f, SpriteEffects.None, 0f);
                    }
                }
            }
            if (this.sgSpecial == 6)
            {
                foreach (Explosion explosion3 in this.plasmaStormExplosions1)
                {
                    if (explosion3.alive)
                    {
                        // The plasma storm and firefly groups are drawn with Color.White in place
                        // of their statusColor, so any tint stored on those explosions has no
                        // effect here.
                        this.spriteBatch.Draw(explosion3.sprite, explosion3.position, new Rectangle?(new Rectangle(explosion3.sprite.Width / 15 * explosion3.frame, 0, explosion3.sprite.Height, explosion3.sprite.Height)), Color.White, explosion3.rotation, explosion3.origin, 1f, SpriteEffects.None, 0f);
                    }
                }
                foreach (Explosion explosion4 in this.plasmaStormExplosions2)
                {
                    if (explosion4.alive)
                    {
                        this.spriteBatch.Draw(explosion4.sprite, explosion4.position, new Rectangle?(new Rectangle(explosion4.sprite.Width / 15 * explosion4.frame, 0, explosion4.sprite.Height, explosion4.sprite.Height)), Color.White, explosion4.rotation, explosion4.origin, 1f, SpriteEffects.None, 0f);
                    }
                }
                foreach (Explosion explosion5 in this.plasmaStormExplosions3)
                {
                    if (explosion5.alive)
                    {
                        this.spriteBatch.Draw(explosion5.sprite, explosion5.position, new Rectangle?(new Rectangle(explosion5.sprite.Width / 15 * explosion5.frame, 0, explosion5.sprite.Height, explosion5.sprite.Height)), Color.White, explosion5.rotation, explosion5.origin, 1f, SpriteEffects.None, 0f);
                    }
                }
            }
            if (this.sgSpecial == 7)
            {
                // The firefly group, like the other special groups, is drawn only while sgSpecial
                // has its matching value. If sgSpecial changes, these explosions stop showing even
                // when they are still alive.
                foreach (Explosion explosion6 in this.fireflyExplosions)
                {
                    if (explosion6.alive)
                    {
                        this.spriteBatch.Draw(explosion6.sprite, explosion6.position, new Rectangle?(new Rectangle(explosion6.sprite.Width / 15 * explosion6.frame, 0, explosion6.sprite.Height, explosion6.sprite.Height)), Color.White, explosion6.rotation, explosion6.origin, 1f, SpriteEffects.None, 0f);
                    }
                }
            }
            // The guard ship and hegemony ship groups below are drawn on every call, whatever
            // sgSpecial holds. They come after the special groups, so they cover them when call
            // order decides overlap.
            foreach (Explosion explosion7 in this.guardShipExplosions1)
            {
                if (explosion7.alive)
                {
                    this.spriteBatch.Draw(explosion7.sprite, explosion7.position, new Rectangle?(new Rectangle(explosion7.sprite.Width / 15 * explosion7.frame, 0, explosion7.sprite.Height, explosion7.sprite.Height)), explosion7.statusColor, explosion7.rotation, explosion7.origin, 1f, SpriteEffects.None, 0f);
                }
            }
            foreach (Explosion explosion8 in this.guardShipExplosions2)
            {
                if (explosion8.alive)
                {
                    this.spriteBatch.Draw(explosion8.sprite, explosion8.position, new Rectangle?(new Rectangle(explosion8.sprite.Width / 15 * explosion8.frame, 0, explosion8.sprite.Height, explosion8.sprite.Height)), explosion8.statusColor, explosion8.rotation, explosion8.origin, 1f, SpriteEffects.None, 0f);
                }
            }
            foreach (Explosion explosion9 in this.hegemonyShipExplosions1)
            {
                if (explosion9.alive)
                {
                    this.spriteBatch.Draw(explosion9.sprite, explosion9.position, new Rectangle?(new Rectangle(explosion9.sprite.Width / 15 * explosion9.frame, 0, explosion9.sprite.Height, explosion9.sprite.Height)), explosion9.statusColor, explosion9.rotation, explosion9.origin, 1f, SpriteEffects.None, 0f);
                }
            }
            // This group is drawn last in the method, so its explosions end up above everything
            // drawn before them when call order decides overlap.
            foreach (Explosion explosion10 in this.hegemonyShipExplosions2)
            {
                if (explosion10.alive)
                {
                    this.spriteBatch.Draw(explosion10.sprite, explosion10.position, new Rectangle?(new Rectangle(explosion10.sprite.Width / 15 * explosion10.frame, 0, explosion10.sprite.Height, explosion10.sprite.Height)), explosion10.statusColor, explosion10.rotation, explosion10.origin, 1f, SpriteEffects.None, 0f);
                }
            }
        }
    }
}

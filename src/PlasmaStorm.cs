/*
 * Holds the state of one plasma storm: a damage value graded by size, a sprite with a centre
 * origin, a position, rotation and collision rectangle, and an alive flag that starts false.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace The_Adhara_War
{
    class PlasmaStorm
    {
        //storm behaviors
        public bool alive;

        //storm byte values
        public byte size;

        //storm float values
        public float rotation;

        //storm integer values
        public int damage;

        //storm rectangle
        public Rectangle bounds;

        //storm sprite
        public Texture2D sprite;
        
        //storm Vector values
        public Vector2 origin;
        public Vector2 position;

        /// <summary>
        /// Damage is chosen by size: 1 gives 32, 2 gives 56 and 3 gives 88, and any other size
        /// leaves damage at 0.
        /// </summary>
        public PlasmaStorm(byte value1, Texture2D texture)
        {
            alive = false;
            size = value1;

            if (size == 1)
            { damage = 32; }
            if (size == 2)
            { damage = 56; }
            if (size == 3)
            { damage = 88; }

            sprite = texture;
            origin = new Vector2(sprite.Width / 2, sprite.Height / 2);
            // Position is still its default zero here, so a 64 by 64 sprite gives origin (32, 32)
            // and bounds (-32, -32, 64, 64).
            bounds = new Rectangle((int)(position.X - origin.X), (int)(position.Y - origin.Y), sprite.Width, sprite.Height);
            position = Vector2.Zero;
            rotation = 0;
        }
    }
}

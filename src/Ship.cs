/*
 * Holds the state of one combat ship and fills in its class stats when it is created. The
 * constructor first stores the caller's depth, ID, hull, rotation, side, power, shield, sprite and
 * position, and sets each timer and counter to a starting value. It then picks engine, maximum
 * hull, power and shield, drain rates and two fire rates from a table keyed by side and ID. Side 0
 * gets one fixed profile and is marked not alive, sides 1 and 2 each list seven IDs, and side 2
 * never gets a shield maximum. The two fire timers are then set to their chosen rates.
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
    class Ship
    {
        //ship behaviors
        public bool alive;
        public bool hullUsage;
        public bool powerUsage;
        public bool shieldUsage;
        
        //ship byte values
        public byte adjustedAlpha;
        public byte alpha;
        public byte AITimer2;
        public byte AITimer3;
        public byte animationAlpha;
        public byte animationFrame;
        public byte animationFrameTimer;
        public byte damageMultiplier;
        public byte delayTimer;
        public byte drain1;
        public byte drain2;
        public byte effectTimer;
        public byte Frame;
        public byte FrameTimer;
        public byte heat;
        public byte hullTimer;
        public byte ID;
        public byte jumpAlpha;
        public byte jumping;
        public byte mode;
        public byte originAdjustment;
        public byte powerTimer;
        public byte radiation;
        public byte rof1;
        public byte rof2;
        public byte rof1Timer;
        public byte rof2Timer;
        public byte rotationTimer;
        public byte side;
        public byte shieldAlpha;
        public byte shieldFrame;
        public byte shieldFrameTimer;
        public byte shieldTimer;
        public byte specialTimer;
        public byte target;
        public byte thrustTimer;
        public byte totalFrames;

        //ship color values
        public Color statusColor;

        //ship float values
        public float animationRotation;
        public float depth;
        public float direction;
        public float engine;
        public float rotation;
        public float speed;
        public float speedDivisor;
        public float trajectory;
        public float xPoint;
        public float yPoint;

        //ship integer values
        public int AITimer1;
        public int AITimer4;
        public int hull;
        public int maxHull;
        public int maxPower;
        public int maxShield;
        public int power;
        public int reshieldTimer;
        public int shield;

        //ship rectangle value
        public Rectangle bounds;
        
        //ship texture value
        public Texture2D sprite;
        
        //ship vector values
        public Vector2 jumpPosition;
        public Vector2 origin;
        public Vector2 position;
        public Vector2 velocity;

        /// <summary>
        /// Current hull, power and shield come from value3, value6 and value7, while their maximums
        /// come from the table below, and this constructor does not hold the current values within
        /// the maximums. value1 is depth, value2 ID, value4 rotation and value5 side.
        /// </summary>
        public Ship(float value1, byte value2, int value3, float value4, byte value5, int value6, int value7, Texture2D texture, Vector2 valuexy)
        {
            //initialize values
            adjustedAlpha = 0;
            alive = true;
            alpha = 0;
            AITimer1 = 0;
            AITimer2 = 1;
            AITimer3 = 0;
            AITimer4 = 0;
            animationAlpha = 255;
            animationRotation = 0;
            animationFrame = 0;
            animationFrameTimer = 0;
            damageMultiplier = 1;
            // delayTimer starts at 255, the top of the byte range, while the other timers start at
            // 0, or at 1 for AITimer2.
            delayTimer = 255;
            depth = value1;
            direction = 0;
            drain1 = 0;
            drain2 = 0;
            effectTimer = 0;
            ID = value2;
            heat = 0;
            hull = value3;
            hullTimer = 0;
            hullUsage = false;
            jumpAlpha = 0;
            jumping = 1;
            jumpPosition = Vector2.Zero;
            sprite = texture;
            // Origin is the sprite centre found by integer division, so a width of 41 pixels gives
            // 20.
            origin = new Vector2(sprite.Width / 2, sprite.Height / 2);
            position = valuexy;
            // Position is already set, so bounds is centred on it: position (100, 100) with a 40
            // by 30 sprite gives origin (20, 15) and bounds (80, 85, 40, 30).
            bounds = new Rectangle((int)(position.X - origin.X), (int)(position.Y - origin.Y), sprite.Width, sprite.Height);
            // maxShield is set to zero here and is raised again only by the side 1 table.
            maxShield = 0;
            mode = 1;
            originAdjustment = 0;
            power = value6;
            powerTimer = 0;
            powerUsage = false;
            radiation = 0;
            reshieldTimer = 0;
            rof1 = 0;
            rof2 = 0;
            rof1Timer = 0;
            rof2Timer = 0;
            rotation = value4;
            rotationTimer = 0;
            shield = value7;
            shieldAlpha = 0;
            shieldFrame = 0;
            shieldFrameTimer = 0;
            shieldTimer = 0;
            shieldUsage = false;
            side = value5;
            specialTimer = 0;
            speedDivisor = 1;
            statusColor = Color.White;
            speed = 0;
            target = 0;
            thrustTimer = 0;
            totalFrames = 1;
            trajectory = 0;
            velocity = Vector2.Zero;
            xPoint = 0;
            Frame = 0;
            FrameTimer = 0;
            yPoint = 0;

            // Side 0 turns the alive flag set above back to false and takes one fixed profile
            // whatever its ID, with no shield maximum and two frames.
            if (side == 0)
            {
                alive = false;

                drain1 = 1;
                engine = 3.5f;
                maxHull = 10;
                maxPower = 10;
                maxShield = 0;
                rof1 = 15;
                totalFrames = 2;
            }

            // Side 1 always uses two frames and gives each ID equal hull, power and shield
            // maximums, so ID 3 gets 240 of each. An ID outside 1 to 7 keeps engine at 0, the
            // maximums at 0 and both fire rates at 0.
            if (side == 1)
            {
                totalFrames = 2;

                if (ID == 1)
                {
                    drain1 = 1;
                    engine = 4f;
                    maxHull = 80;
                    maxPower = 80;
                    maxShield = 80;
                    // originAdjustment is set only for side 1 IDs 1, 2 and 6 (to 7, 3 and 3), and
                    // every other ship keeps 0.
                    originAdjustment = 7;
                    rof1 = 15;
                    // Every side 1 ID uses a second fire rate of 180, while the first ranges from
                    // 8 for ID 6 to 30 for IDs 4 and 5.
                    rof2 = 180;

                }

                if (ID == 2)
                {
                    drain1 = 1;
                    engine = 2.5f;
                    maxHull = 160;
                    maxPower = 160;
                    maxShield = 160;
                    originAdjustment = 3;
                    rof1 = 15;
                    rof2 = 180;
                }

                if (ID == 3)
                {
                    drain1 = 2;
                    engine = 3.5f;
                    maxHull = 240;
                    maxPower = 240;
                    maxShield = 240;
                    rof1 = 15;
                    rof2 = 180;
                }

                if (ID == 4)
                {
                    drain1 = 2;
                    engine = 2.5f;
                    maxHull = 320;
                    maxPower = 320;
                    maxShield = 320;
                    rof1 = 30;
                    rof2 = 180;
                }

                if (ID == 5)
                {
                    drain1 = 4;
                    engine = 2f;
                    maxHull = 400;
                    maxPower = 400;
                    maxShield = 400;
                    rof1 = 30;
                    rof2 = 180;
                }

                if (ID == 6)
                {
                    drain1 = 2;
                    engine = 2.5f;
                    maxHull = 480;
                    maxPower = 480;
                    maxShield = 480;
                    originAdjustment = 3;
                    rof1 = 8;
                    rof2 = 180;
                }

                if (ID == 7)
                {
                    drain1 = 1;
                    engine = 3.5f;
                    maxHull = 280;
                    maxPower = 280;
                    maxShield = 280;
                    rof1 = 15;
                    rof2 = 180;
                }
            }
            
            // Side 2 keeps totalFrames at 1 and maxShield at 0 for every ID, and its maximums rise
            // by 80 per ID, from 80 at ID 1 to 560 at ID 7.
            if (side == 2)
            {
                if (ID == 1)
                {
                    // Only side 2 ID 1 starts animationAlpha at 0 instead of 255.
                    animationAlpha = 0;
                    drain1 = 1;
                    engine = 2.5f;
                    maxHull = 80;
                    maxPower = 80;
                    maxShield = 0;
                    rof1 = 22;
                }

                // drain2 stays 0 for IDs 1, 2 and 7, while IDs 3 to 6 use a drain2 of 6, 2, 6 and
                // 2.
                if (ID == 2)
                {
                    drain1 = 6;
                    engine = 3.5f;
                    maxHull = 160;
                    maxPower = 160;
                    maxShield = 0;
                    rof1 = 60;
                    rof2 = 180;
                }

                if (ID == 3)
                {
                    drain1 = 2;
                    drain2 = 6;
                    engine = 3f;
                    maxHull = 240;
                    maxPower = 240;
                    maxShield = 0;
                    rof1 = 30;
                    rof2 = 60;
                }

                if (ID == 4)
                {
                    drain1 = 1;
                    drain2 = 2;
                    engine = 3f;
                    maxHull = 320;
                    maxPower = 320;
                    maxShield = 0;
                    rof1 = 15;
                    rof2 = 60;
                }

                if (ID == 5)
                {
                    drain1 = 2;
                    drain2 = 6;
                    engine = 2f;
                    maxHull = 400;
                    maxPower = 400;
                    maxShield = 0;
                    rof1 = 30;
                    rof2 = 60;
                }

                if (ID == 6)
                {
                    drain1 = 1;
                    drain2 = 2;
                    engine = 2.5f;
                    maxHull = 480;
                    maxPower = 480;
                    maxShield = 0;
                    rof1 = 15;
                    rof2 = 60;
                }

                if (ID == 7)
                {
                    drain1 = 1;
                    engine = 2f;
                    maxHull = 560;
                    maxPower = 560;
                    maxShield = 0;
                    rof1 = 30;
                    rof2 = 180;
                }
            }

            // Both fire timers start at their full rate, so side 2 ID 3 gives rof1Timer 30 and
            // rof2Timer 60, and an unmatched ID leaves both at 0.
            rof1Timer = rof1;
            rof2Timer = rof2;
        }
    }
}

/*
 * Holds the state of one map sector: which phenomenon, platform and ship it holds, that ship's
 * hull, power, shield and moves, flags for exploration, support and visibility by side, and the
 * textures and rotations used to draw its contents. The constructor copies the given contents and
 * ship stats. It starts every flag as false, both alphas at 255, both timers at 0 and sectorX and
 * sectorY at 0.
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
    class Sector
    {
        //sector behaviors
        public bool AIGuardExplored;
        public bool AIHegemonyExplored;
        public bool guardExplored;
        public bool guardSupport;
        public bool guardVisible;
        public bool hegemonyExplored;
        public bool hegemonySupport;
        public bool hegemonyVisible;
        public bool platformWIP;
        public bool visible;
        
        //sector byte values
        public byte animationFrame;
        public byte animationFrameTimer;
        public byte jumpAlpha;
        public byte jumpTimer;
        public byte ownership;
        public byte phenomenon;
        public byte platform;
        public byte ship;
        public byte shipAlpha;
        public byte shipJumping;
        public byte shipMoves;
        public byte shipTotalMoves;
        public byte side;

        //sector float values
        public float animationRotation;
        public float phenomRotation;
        public float platRotation;
        public float shipRotation;

        //sector integer values
        public int prevSector;
        public int sectorX;
        public int sectorY;
        public int shipHull;
        public int shipMaxValue;
        public int shipPower;
        public int shipShield;

        //sector textures and sprites
        public Texture2D phenomSprite;
        public Texture2D platLights;
        public Texture2D platSprite;
        public Texture2D shipJumper;
        public Texture2D shipLights;
        public Texture2D shipSprite;

        /// <summary>
        /// Parameters map as value1 phenomenon, value2 platform, value3 ship, value4 hull, value5
        /// side, value7 power, value8 shield and value9 total moves, and the six texture arguments
        /// are stored as given.
        /// </summary>
        public Sector(byte value1, byte value2, byte value3, int value4, byte value5, int value7, int value8, byte value9, Texture2D phenomTex, Texture2D platformTex, Texture2D platLightsTex, Texture2D shipTex, Texture2D shipJumperTex, Texture2D shipLightsTex)
        {
            AIGuardExplored = false;
            AIHegemonyExplored = false;
            animationFrame = 0;
            animationFrameTimer = 0;
            animationRotation = 0;
            guardExplored = false;
            guardVisible = false;
            guardSupport = false;
            hegemonyExplored = false;
            hegemonySupport = false;
            hegemonyVisible = false;
            // jumpAlpha and shipAlpha start at 255, the top of the byte range, while ownership
            // starts at 0.
            jumpAlpha = 255;
            jumpTimer = 0;
            ownership = 0;
            phenomenon = value1;
            phenomRotation = 0;
            phenomSprite = phenomTex;
            platform = value2;
            platformWIP = false;
            platLights = platLightsTex;
            platRotation = 0;
            platSprite = platformTex;
            // prevSector starts at -1 rather than 0, so it differs from any non-negative value.
            prevSector = -1;
            sectorX = 0;
            sectorY = 0;
            ship = 0;
            ship = value3;
            shipAlpha = 255;
            shipHull = value4;
            shipJumper = shipJumperTex;
            shipJumping = 0;
            shipLights = shipLightsTex;
            // shipMaxValue copies the starting hull, so a sector built with hull 120 records 120
            // as its maximum.
            shipMaxValue = shipHull;
            shipPower = value7;
            shipShield = value8;
            shipSprite = shipTex;
            shipTotalMoves = value9;
            // Moves left start equal to the total: a value9 of 3 gives shipMoves 3 and
            // shipTotalMoves 3.
            shipMoves = shipTotalMoves;
            side = value5;
            visible = false;
        }
    }
}

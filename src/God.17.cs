/*
 * Reuses pooled mines and projectiles and supplies the angle and collision helpers that ship logic
 * relies on. Each launch or fire method scans its own collection for the first entry whose alive
 * flag is false, resets that entry's position, heading and velocity, then stops, so a call does
 * nothing when every entry is already alive. The static helpers share one pattern: they take the
 * bearing from a position to a target with Atan2 and normalise its difference from the current
 * heading through WrapAngle. The two intersection methods test sprite pixel data, one through
 * transform matrices and one through axis-aligned rectangles.
 */
using System;
using System.IO.Compression;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;
namespace The_Adhara_War
{
    public partial class God : Microsoft.Xna.Framework.Game
    {
        #region Methods
        /// <summary>
        /// Places the first dead mine in proximityMines at the hegemony ship's position and resets
        /// its flags, alpha and timer. Bounds are offset by the origin, so a position of (100,50)
        /// with origin (8,8) gives a rectangle starting at (92,42).
        /// </summary>
        private void LaunchMine()
        {
            foreach (Mine mine in proximityMines)
            {
                if (!mine.alive)
                {
                    mine.active = false;
                    mine.adjustedAlpha = 255;
                    mine.alive = true;
                    mine.position = hegemonyShip.position;
                    mine.bounds = new Rectangle((int)(mine.position.X - mine.origin.X), (int)(mine.position.Y - mine.origin.Y), mine.sprite.Width, mine.sprite.Height);
                    mine.cloaking = false;
                    mine.alpha = 255;
                    mine.mineTimer = 0;
                    // Stopping here keeps each call to a single mine.
                    break;
                }
            }
        }
        /// <summary>
        /// Velocity is the unit heading vector scaled by the projectile's speed: a rotation of 0
        /// gives (speed, 0), and a rotation of Pi/2 gives roughly (0, speed).
        /// </summary>
        private void FireGuardShipProjectile1(Vector2 guardShipHardpointPos)
        {
            foreach (Projectile projectile in guardShipProjectiles1)
            {
                if (!projectile.alive)
                {
                    projectile.alive = true;
                    projectile.position = guardShipHardpointPos;
                    projectile.rotation = guardShip.rotation;
                    projectile.velocity = new Vector2((float)Math.Cos(guardShip.rotation), (float)Math.Sin(guardShip.rotation)) * projectile.speed;
                    break;
                }
            }
        }
        /// <summary>
        /// Same as FireGuardShipProjectile1 but draws from a separate pool, so the two hardpoints
        /// never compete for entries.
        /// </summary>
        private void FireGuardShipProjectile2(Vector2 guardShipHardpointPos)
        {
            foreach (Projectile projectile in guardShipProjectiles2)
            {
                if (!projectile.alive)
                {
                    projectile.alive = true;
                    projectile.position = guardShipHardpointPos;
                    projectile.rotation = guardShip.rotation;
                    projectile.velocity = new Vector2((float)Math.Cos(guardShip.rotation), (float)Math.Sin(guardShip.rotation)) * projectile.speed;
                    break;
                }
            }
        }
        private void FireHegemonyShipProjectile1(Vector2 hegemonyShipHardpointPos)
        {
            foreach (Projectile projectile in hegemonyShipProjectiles1)
            {
                if (!projectile.alive)
                {
                    projectile.alive = true;
                    projectile.position = hegemonyShipHardpointPos;
                    // For these three IDs shots follow trajectory instead of rotation; every other
                    // ID aims along rotation.
                    if (hegemonyShip.ID == 1 || hegemonyShip.ID == 5 || hegemonyShip.ID == 7)
                    {
                        projectile.rotation = hegemonyShip.trajectory;
                        projectile.velocity = new Vector2((float)Math.Cos(hegemonyShip.trajectory), (float)Math.Sin(hegemonyShip.trajectory)) * projectile.speed;
                    }
                    else
                    {
                        projectile.rotation = hegemonyShip.rotation;
                        projectile.velocity = new Vector2((float)Math.Cos(hegemonyShip.rotation), (float)Math.Sin(hegemonyShip.rotation)) * projectile.speed;
                    }
                    break;
                }
            }
        }
        private void FireHegemonyShipProjectile2(Vector2 hegemonyShipHardpointPos)
        {
            foreach (Projectile projectile in hegemonyShipProjectiles2)
            {
                if (!projectile.alive)
                {
                    projectile.alive = true;
                    projectile.position = hegemonyShipHardpointPos;
                    // Unlike the first weapon, only IDs 5 and 7 use trajectory here, so ID 1 fires
                    // this weapon along rotation.
                    if (hegemonyShip.ID == 5 || hegemonyShip.ID == 7)
                    {
                        projectile.rotation = hegemonyShip.trajectory;
                        projectile.velocity = new Vector2((float)Math.Cos(hegemonyShip.trajectory), (float)Math.Sin(hegemonyShip.trajectory)) * projectile.speed;
                    }
                    else
                    {
                        projectile.rotation = hegemonyShip.rotation;
                        projectile.velocity = new Vector2((float)Math.Cos(hegemonyShip.rotation), (float)Math.Sin(hegemonyShip.rotation)) * projectile.speed;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Depth, position and heading all come from the caller, so one pool serves any raider that
        /// fires.
        /// </summary>
        private void FireRaiderProjectile(float depth, Vector2 position, float rotation)
        {
            foreach (Projectile projectile in raiderProjectiles)
            {
                if (!projectile.alive)
                {
                    projectile.alive = true;
                    projectile.depth = depth;
                    projectile.position = position;
                    projectile.rotation = rotation;
                    projectile.velocity = new Vector2((float)Math.Cos(rotation), (float)Math.Sin(rotation)) * projectile.speed;
                    break;
                }
            }
        }
        /// <summary>
        /// Maps each pixel of A into B's local space; transformA times the inverse of transformB
        /// converts A-local coordinates to B-local ones. Both colour arrays are read row by row,
        /// with index x + y * width.
        /// </summary>
        public bool IntersectPixels(Matrix transformA, int widthA, int heightA, Color[] dataA, Matrix transformB, int widthB, int heightB, Color[] dataB)
        {
            Matrix matrix = transformA * Matrix.Invert(transformB);
            // These are the B-space offsets for one pixel step along A's rows and columns, so the
            // loops advance by addition instead of transforming every pixel.
            Vector2 stepX = Vector2.TransformNormal(Vector2.UnitX, matrix);
            Vector2 stepY = Vector2.TransformNormal(Vector2.UnitY, matrix);
            Vector2 position = Vector2.Transform(Vector2.Zero, matrix);
            for (int yA = 0; yA < heightA; yA++)
            {
                Vector2 pos = position;
                for (int xA = 0; xA < widthA; xA++)
                {
                    int xB = (int)Math.Round(pos.X);
                    int yB = (int)Math.Round(pos.Y);
                    // A pixels that land outside B are skipped rather than read out of range.
                    if (0 <= xB && xB < widthB && 0 <= yB && yB < heightB)
                    {
                        Color colorA = dataA[xA + yA * widthA];
                        Color colorB = dataB[xB + yB * widthB];
                        // The first spot where both pixels have nonzero alpha ends the scan with
                        // true.
                        if (colorA.A != 0 && colorB.A != 0)
                        {
                            return true;
                        }
                    }
                    pos += stepX;
                }
                position += stepY;
            }
            return false;
        }
        /// <summary>
        /// Returns true when the asteroid lies within 90 degrees either side of the heading. With a
        /// heading of 0 and an asteroid at relative (-10, 1), the bearing is about 174 degrees, so
        /// the result is false.
        /// </summary>
        private static bool AsteroidNavigation(Vector2 position, Vector2 asteroidPos, float currentAngle)
        {
            float deltaX = asteroidPos.X - position.X;
            float deltaY = asteroidPos.Y - position.Y;
            float targetAngle = (float)Math.Atan2(deltaY, deltaX);
            // Wrapping first turns a raw difference such as 350 degrees into -10 degrees before
            // the absolute value is taken.
            float angleDeviation = WrapAngle(targetAngle - currentAngle);
            angleDeviation = (float)(angleDeviation * 180f / Math.PI);
            if (angleDeviation < 0.0f)
            {
                angleDeviation *= -1f;
            }
            return (angleDeviation <= 90.0f) ? true : false;
        }
        /// <summary>
        /// Accepts a shot when the absolute bearing error falls inside a cone that depends on
        /// difficulty. Uncloaked, the cone is 15 degrees for difficulty 1, 8 for difficulty 2 and 3
        /// for any other value.
        /// </summary>
        private static bool TargetingSystem(bool cloaked, byte exposedTimer, Vector2 position, Vector2 targetPos, float currentAngle, byte difficulty)
        {
            float deltaX = targetPos.X - position.X;
            float deltaY = targetPos.Y - position.Y;
            float targetAngle = (float)Math.Atan2(deltaY, deltaX);
            float angleDeviation = WrapAngle(targetAngle - currentAngle);
            angleDeviation = (float)(angleDeviation * 180f / Math.PI);
            if (angleDeviation < 0.0f)
            {
                angleDeviation *= -1f;
            }
            // A cloaked target with a running exposedTimer doubles each cone to 30, 15 and 6
            // degrees.
            if (cloaked && exposedTimer > 0)
            {
                return ((difficulty == 1 && angleDeviation <= 30.0f) || (difficulty == 2 && angleDeviation <= 15.0f) || (angleDeviation <= 6.0f)) ? true : false;
            }
            return ((difficulty == 1 && angleDeviation <= 15.0f) || (difficulty == 2 && angleDeviation <= 8.0f) || (angleDeviation <= 3.0f)) ? true : false;
        }
        /// <summary>
        /// Turns toward the point by at most turnSpeed per call. From heading 0 toward a target at
        /// Pi/2 with a turnSpeed of 0.1, it returns 0.1, and repeated calls converge on the target.
        /// </summary>
        private static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {
            float deltaX = faceThis.X - position.X;
            float deltaY = faceThis.Y - position.Y;
            float targetAngle = (float)Math.Atan2(deltaY, deltaX);
            float angleDeviation = WrapAngle(targetAngle - currentAngle);
            angleDeviation = MathHelper.Clamp(angleDeviation, -turnSpeed, turnSpeed);
            float newAngle = WrapAngle(currentAngle + angleDeviation);
            return newAngle;
        }
        /// <summary>
        /// Brings any angle into the range -Pi to Pi by whole turns; for example, 4 radians becomes
        /// about -2.28.
        /// </summary>
        private static float WrapAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }
        /// <summary>
        /// Scans only the overlap of the two rectangles in shared coordinates, indexing each array
        /// relative to its own rectangle's top-left corner. Without overlap, top is not below
        /// bottom or left is not below right, so the loops never run and the result is false.
        /// </summary>
        private static bool IntersectColors(Rectangle rectangleA, Color[] dataA, Rectangle rectangleB, Color[] dataB)
        {
            int top = Math.Max(rectangleA.Top, rectangleB.Top);
            int bottom = Math.Min(rectangleA.Bottom, rectangleB.Bottom);
            int left = Math.Max(rectangleA.Left, rectangleB.Left);
            int right = Math.Min(rectangleA.Right, rectangleB.Right);
            for (int y = top; y < bottom; y++)
            {
                for (int x = left; x < right; x++)
                {
                    Color colorA = dataA[(x - rectangleA.Left) + (y - rectangleA.Top) * rectangleA.Width];
                    Color colorB = dataB[(x - rectangleB.Left) + (y - rectangleB.Top) * rectangleB.Width];
                    // A hit needs a visible pixel in A and a pixel in B whose red, green and blue
                    // are all exactly 5; B's alpha is ignored.
                    if (colorA.A != 0 && colorB.R == 5 && colorB.G == 5 && colorB.B == 5)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}

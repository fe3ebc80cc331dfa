/*
 * Drives the game through GameDriver to test Shooting Gallery battles: each test picks ships and a
 * battlefield with menu taps, then steers, fires and pauses with pad input and reads or sets the
 * game's fields by name. FrameGrab is added as a game component so that set-up work and pixel
 * reads run on the game's own thread inside a real frame. The tests cover a human-versus-AI fight
 * to its end, which pad can pause, resume or cancel a forfeit, asteroid raiders re-picking a
 * search point, and which frames of the Berserker's overload get drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using The_Adhara_War;
using Xunit;
using static Game.Tests.GameDriver.Button;

namespace Game.Tests
{
    public class BattleTests
    {
        /// <summary>On the game's thread: runs a set-up action, or renders the game's next frame
        /// into a 1280x720 target of its own (the window may be smaller) and keeps its pixels.</summary>
        private sealed class FrameGrab : DrawableGameComponent
        {
            /// <summary>
            /// Runs once, in the next Update, and is then cleared.
            /// </summary>
            private Action setUp;
            private bool grab;
            /// <summary>
            /// Created on the first grab and reused for every later one.
            /// </summary>
            private RenderTarget2D target;
            /// <summary>
            /// Overwritten at each grab; it has exactly one entry per pixel of the 1280x720 target.
            /// </summary>
            public readonly Color[] Pixels = new Color[1280 * 720];
            public FrameGrab(Microsoft.Xna.Framework.Game game) : base(game) { }

            /// <summary>
            /// Advancing one frame makes the action run inside that frame's Update, so it can use
            /// the graphics device, for example to create textures.
            /// </summary>
            public void Run(GameDriver d, Action action) { setUp = action; d.Frames(1); }

            public void Take(GameDriver d) { grab = true; d.Frames(1); }

            public override void Update(GameTime gameTime)
            {
                setUp?.Invoke();
                setUp = null;
                if (!grab) return;
                // Setting the target during Update makes the frame's drawing go into this
                // fixed-size target, whatever the window's size, until Draw sets it back.
                target ??= new RenderTarget2D(GraphicsDevice, 1280, 720);
                GraphicsDevice.SetRenderTarget(target);
            }

            public override void Draw(GameTime gameTime)
            {
                if (!grab) return;
                grab = false;
                // The back buffer is restored before the copy, so the game's later frames draw to
                // the window again.
                GraphicsDevice.SetRenderTarget(null);
                target.GetData(Pixels);
            }
        }

        /// <summary>Turns the guard towards the hegemony ship with the left stick.</summary>
        private static void Aim(GameDriver d, Ship guard, Ship hegemony)
        {
            var to = hegemony.position - guard.position;
            // IEEERemainder wraps the angle error into -π..π, so the ship turns the short way: an
            // error of 3π/2 becomes -π/2.
            double off = Math.IEEERemainder(Math.Atan2(to.Y, to.X) - guard.rotation, 2 * Math.PI);
            // Scaled by 4 so that errors over a quarter radian steer at full stick; an error of
            // 0.1 gives 0.4.
            d.Stick((float)Math.Clamp(off * 4, -1, 1), 0);
        }

        private static bool AnyAlive(GameDriver d, string pool)
        {
            return d.Get<Projectile[]>(pool).Any(p => p.alive);
        }

        /// <summary>On the battlefield named, Player 1 takes the hegemony, in one of the grid's top
        /// row (ships 1 to 4), against an easy AI guard, and declares war through the briefing.</summary>
        private static void FlyHegemony(GameDriver d, string battlefield, int ship)
        {
            SkirmishTests.Open(d);
            SkirmishTests.Battlefield(d, battlefield);
            d.Tap(A);                                   // the guard: AI (Easy)
            d.Tap(Left); d.Tap(A); d.Tap(A);            // the hegemony: AI (Hard), then Player 1
            Assert.Equal("Player 1", d.Get<string>("skMenuString3"));
            d.Tap(Down);                                // the hegemony grid, top right
            // Taps Left from the top right: ship 4 needs none, ship 1 needs three.
            for (int i = ship; i < 4; i++) d.Tap(Left);
            d.Tap(A);
            Assert.Equal(ship, d.Get<byte>("hegemonySelect"));
            d.Tap(Down); d.Tap(Down); d.Tap(A);         // Declare War
            d.Tap(A);                                   // the briefing
            Assert.Equal("ShootingGallery", d.State);
        }

        [Fact]
        public void AHumanShipFightsTheAIUntilOneIsDestroyed()
        {
            SkirmishTests.PlayFullGame(d =>
            {
                SkirmishTests.Open(d);
                SkirmishTests.Battlefield(d, "Open Space");                 // no hazard to hurt either ship
                d.Tap(Down); d.Tap(Right); d.Tap(A);                        // the guard: Destroyer
                d.Tap(Right); d.Tap(Right); d.Tap(Right); d.Tap(Down); d.Tap(Right); d.Tap(A);
                Assert.Equal(6, d.Get<byte>("hegemonySelect"));             // the hegemony: Behemoth
                d.Tap(Down); d.Tap(A); d.Tap(A);                            // Declare War, briefing
                var guard = d.Get<Ship>("guardShip");
                var hegemony = d.Get<Ship>("hegemonyShip");
                // Waits for the jump-in to end before giving any input.
                d.Until(() => !d.Get<bool>("guardJumping"), 200, "the jump-in");

                var start = guard.position;
                d.Stick(0, 1); d.Frames(10);
                Assert.True(guard.position.X > start.X + 10, "the stick moves the ship forward");
                float heading = guard.rotation;
                d.Stick(1, 0); d.Frames(5);
                Assert.True(guard.rotation > heading, "the stick turns the ship");
                d.Stick(0, 0);
                d.Tap(LeftShoulder);
                Assert.True(d.Get<bool>("damping"), "LB switches the Destroyer's damper on");

                d.Trigger(true, 1); d.Hold(RightShoulder, true);
                // The flags accumulate because a volley can die before the condition is checked
                // again.
                bool bolts = false, seekers = false;
                // Aim runs every frame of the wait, so the guard keeps turning towards the moving
                // hegemony ship.
                d.Until(() =>
                {
                    Aim(d, guard, hegemony);
                    bolts |= AnyAlive(d, "guardShipProjectiles1");
                    seekers |= AnyAlive(d, "guardShipProjectiles2");
                    return bolts && seekers && hegemony.hull < hegemony.maxHull;
                }, 1500, "both weapons fired and a hit on the hegemony ship");
                // Counts hull and shield together, so a hit that only lowers the shield still
                // counts as the AI hitting back.
                d.Until(() => { Aim(d, guard, hegemony); return guard.shield + guard.hull < guard.maxShield + guard.maxHull; },
                    1500, "the AI hitting back");

                hegemony.hull = 1;                                          // set to shorten the fight
                d.Until(() => { Aim(d, guard, hegemony); return !hegemony.alive; }, 600, "the hegemony ship destroyed");
                // Input is released before the end, so no held button carries into the menu.
                d.Trigger(true, 0); d.Hold(RightShoulder, false); d.Stick(0, 0);
                d.Drawing = false;
                d.Until(() => d.State == "SkirmishMenu", 400, "the end of the battle");
                Assert.Equal(1, d.Get<byte>("sgVictory"));
            });
        }

        [Fact]
        public void OnlyTheHumansPadPausesAndResumesAndBBacksOutOfTheForfeit()
        {
            GameDriver.Play(d =>
            {
                d.Until(() => d.State == "TitleDetect", 5000, "TitleDetect");
                d.Set("diceRoll", new SkirmishTests.CyclingDice());         // a random ship other than 6
                SkirmishTests.Open(d);
                d.Tap(Right); d.Tap(Down); d.Tap(A); d.Tap(A);              // Declare War, briefing
                var hegemony = d.Get<Ship>("hegemonyShip");
                Assert.NotEqual(6, hegemony.ID);
                Assert.InRange(hegemony.AITimer1, 300, 599);                // the AI's first wait
                d.Frames(120);
                // A tap on pad index 1, which plays no side here.
                d.Tap(Start, 1);
                Assert.False(d.Get<bool>("gamePaused"), "a pad with no side does not pause");
                d.Tap(Start);
                Assert.True(d.Get<bool>("gamePaused"));
                // Pausing mutes all sound through MasterVolume; resuming must restore it to 1.
                Assert.Equal(0f, SoundEffect.MasterVolume);
                var at = hegemony.position;
                d.Frames(20);
                Assert.Equal(at, hegemony.position);                        // the AI is frozen too
                d.Tap(Start, 1);
                Assert.True(d.Get<bool>("gamePaused"), "only the pausing pad resumes");

                // In the pause, B opens the forfeit question and a second B closes it without
                // ending the battle or the pause.
                d.Tap(B);
                Assert.True(d.Get<bool>("forfeitQ"));
                d.Tap(B);
                Assert.False(d.Get<bool>("forfeitQ"));
                Assert.True(d.Get<bool>("gamePaused"));
                d.Tap(Start);
                Assert.False(d.Get<bool>("gamePaused"));
                Assert.Equal(1f, SoundEffect.MasterVolume);
                Assert.Equal("ShootingGallery", d.State);
            }, padCount: 2);
        }

        [Fact]
        public void AsteroidRaidersJoinAndSearchForAShipThatJumpedOut()
        {
            SkirmishTests.PlayFullGame(d =>
            {
                d.Until(() => d.State == "TitleDetect", 5000, "TitleDetect");
                d.Set("diceRoll", new SkirmishTests.CyclingDice());         // the raiders' timers roll short
                FlyHegemony(d, "Asteroid Field", 4);                        // the Blade
                Assert.Equal(1, d.Get<byte>("sgSpecial"));
                Assert.InRange(d.Get<Ship>("guardShip").AITimer1, 300, 599);  // the AI guard's first wait
                var raiders = d.Get<Ship[]>("sgRaiders");
                // The test continues only once some raider has finished jumping in.
                d.Until(() => raiders.Any(r => r.alive && r.jumping == 0), 900, "a raider coming in");

                d.Trigger(false, 1);                                        // LT: the Blade jumps out
                d.Until(() => d.Get<bool>("jumped"), 60, "the jump");
                // A raider hunting the hegemony ship, which it has lost, reaches its search
                // point (set by reflection): it must pick another.
                var raider = raiders.First(r => r.alive && r.jumping == 0);
                var guard = d.Get<Ship>("guardShip").position;
                // The search point is put in the quadrant across from the guard on each axis; a
                // guard at (300, 1500) gives (1650.5, 509.5).
                var point = new Vector2(guard.X < 1080 ? 1650.5f : 509.5f, guard.Y < 1080 ? 1650.5f : 509.5f);
                // Field values set here put the raider in the hunting state the comment above
                // describes, sitting exactly on its search point.
                raider.target = 1; raider.mode = 1; raider.AITimer3 = 100;
                raider.position = point; raider.xPoint = point.X; raider.yPoint = point.Y;
                d.Frames(1);
                // One frame is enough: the raider must already have chosen a new point.
                Assert.NotEqual(point, new Vector2(raider.xPoint, raider.yPoint));
            });
        }

        [Fact]
        public void TheBerserkersOverloadRunsThroughItsFrames()
        {
            SkirmishTests.PlayFullGame(d =>
            {
                FlyHegemony(d, "Open Space", 1);                            // the Berserker
                var grab = new FrameGrab(d.God);
                d.God.Components.Add(grab);
                // The overload art is a plain placeholder; a strip of 8 coloured frames, set by
                // reflection, shows which frame is drawn.
                var palette = new[] { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Orange, Color.Purple, Color.Pink };
                var sprite = d.Get<Ship>("hegemonyShip").sprite;
                // Run on the game's thread because creating and filling a texture needs the
                // graphics device.
                grab.Run(d, () =>
                {
                    var strip = new Texture2D(d.God.GraphicsDevice, sprite.Width * 8, sprite.Height);
                    // A pixel's column divided by the sprite's width gives its frame, 0 to 7; with
                    // a 64-pixel sprite, column 130 is frame 2 and so blue.
                    strip.SetData(Enumerable.Range(0, strip.Width * strip.Height)
                        .Select(i => palette[i % strip.Width / sprite.Width]).ToArray());
                    // Replacing this texture makes every overload frame drawn show a single flat
                    // colour.
                    d.Set("texHegemonySpecialA", strip);
                });

                d.Until(() => !d.Get<bool>("hegemonyJumping"), 200, "the jump-in");
                d.Tap(RightShoulder);
                Assert.True(d.Get<bool>("overloading"));
                // The frames are only sampled once the overload has started.
                d.Until(() => d.Get<bool>("overloaded"), 300, "the overload");
                var shown = new HashSet<Color>();
                // Twenty-four consecutive frames are grabbed, so several changes of frame can be
                // seen.
                for (int i = 0; i < 24; i++)
                {
                    grab.Take(d);
                    var counts = palette.Select(c => grab.Pixels.Count(p => p == c)).ToList();
                    // The colour with the most pixels names the frame drawn; a grab with none of
                    // the palette colours adds nothing.
                    if (counts.Max() > 0) shown.Add(palette[counts.IndexOf(counts.Max())]);
                }
                // At least four different frames must have been seen, which shows the animation
                // advances rather than holding one frame.
                Assert.True(shown.Count >= 4, "frames drawn: " + string.Join(", ", shown));
            });
        }
    }
}

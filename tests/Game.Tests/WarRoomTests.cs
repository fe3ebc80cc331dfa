/*
 * Drives the game through GameDriver taps and frame steps, and reads or writes its private fields
 * by reflection to check the war-room campaign. DeclareWar walks from the title into a new game
 * with the menu's defaults. The first test follows that path through the guide, the sector map,
 * one full turn and a retire to the New Game menu. The second sets both sides to AI, checks pause
 * and retire, then runs until a victory.
 */
using System;
using System.Linq;
using Xunit;
using static Game.Tests.GameDriver;

namespace Game.Tests
{
    public class WarRoomTests
    {
        // Sector fields by reflection: the map is the game's own Sector[].
        internal static object[] Sectors(GameDriver d) { return ((Array)d.Get<object>("sectors")).Cast<object>().ToArray(); }

        /// <summary>
        /// GetField with one argument finds only public fields, so a wrong name gives null and a
        /// NullReferenceException, and a wrong T makes the cast throw.
        /// </summary>
        internal static T Field<T>(object sector, string name) { return (T)sector.GetType().GetField(name).GetValue(sector); }

        // From the title: New Game, then Declare War with the menu's defaults.
        internal static void DeclareWar(GameDriver d)
        {
            d.BootToTitleMenu();
            d.Tap(Button.A);
            Assert.Equal("NewGameMenu", d.State);
            // Right then Up must leave the cursor on entry 6, and the assert stops the test there
            // if it lands elsewhere.
            d.Tap(Button.Right);
            d.Tap(Button.Up);
            Assert.Equal(6, d.Get<byte>("menuSelect"));
            d.Tap(Button.A);
        }

        [Fact]
        public void NewGameOpensTheGuideThenTheMapAndTurnsPass()
        {
            GameDriver.Play(d =>
            {
                DeclareWar(d);
                Assert.Equal("QuickNGData", d.State);
                // Three A taps page through the guide screens before the map appears.
                d.Tap(Button.A); d.Tap(Button.A); d.Tap(Button.A);
                Assert.Equal("WarRoom", d.State);
                d.Frames(5);
                Assert.Equal("Root", d.Command);
                var sectors = Sectors(d);
                Assert.Equal(96, sectors.Length);
                // wrPhenomena is one less than the number of sectors with a phenomenon; a value of
                // 4 means five such sectors.
                Assert.Equal(d.Get<byte>("wrPhenomena") + 1, sectors.Count(s => Field<byte>(s, "phenomenon") != 0));
                // Ship values 1 to 7 and above 7 form two groups, and each starts with exactly
                // three ships, numbered 1–3 and 8–10; zero is left out.
                Assert.Equal(new byte[] { 1, 2, 3 }, sectors.Select(s => Field<byte>(s, "ship")).Where(s => s > 0 && s <= 7).OrderBy(s => s));
                Assert.Equal(new byte[] { 8, 9, 10 }, sectors.Select(s => Field<byte>(s, "ship")).Where(s => s > 7).OrderBy(s => s));
                Assert.Equal(6, d.Get<int>("guardStrength"));
                Assert.Equal(6, d.Get<int>("hegemonyStrength"));
                byte start = d.Get<byte>("wrSectorGuard");
                d.Tap(Button.Right);
                // The byte is compared with an int, so a start of 255 would fail here rather than
                // wrap to 0.
                Assert.Equal(start + 1, d.Get<byte>("wrSectorGuard"));
                d.Tap(Button.B);
                Assert.Equal("End", d.Command);
                d.Tap(Button.A);
                // The Hegemony AI takes its turn and hands it back.
                d.Until(() => d.Get<byte>("wrTurn") == 0 && d.Command == "Root", 3000, "the Guard's second turn");
                Assert.Equal(2, d.Get<int>("wrTurnNumber"));
                // Start pauses; B retires to the New Game menu, and a second campaign skips the guide.
                d.Tap(Button.Start);
                Assert.True(d.Get<bool>("gamePaused"));
                d.Tap(Button.B);
                Assert.Equal("NewGameMenu", d.State);
                Assert.False(d.Get<bool>("gamePaused"));
                d.Tap(Button.A);
                Assert.Equal("WarRoom", d.State);
                // Retiring resets the turn counter, so the new campaign starts at turn 1.
                Assert.Equal(1, d.Get<int>("wrTurnNumber"));
            });
        }
    
        [Fact]
        public void TwoAISidesPlayACampaignToItsEnd()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                d.Tap(Button.A);
                d.Tap(Button.A);
                // The second A tap is the one that puts "AI (Easy)" in the first menu line.
                Assert.Equal("AI (Easy)", d.Get<string>("ngMenuString1"));
                d.Tap(Button.Right);
                d.Tap(Button.Up);
                d.Tap(Button.A);
                d.Tap(Button.A); d.Tap(Button.A); d.Tap(Button.A);
                Assert.Equal("WarRoom", d.State);
                // Player one's pad pauses the AIs' campaign, A resumes it and B retires from it.
                d.Frames(5);
                d.Tap(Button.Start);
                string command = d.Command;
                d.Frames(300);
                Assert.True(d.Get<bool>("gamePaused"));
                // An unchanged command after 300 frames shows that the AIs do not act while
                // paused.
                Assert.Equal(command, d.Command);
                d.Tap(Button.A);
                Assert.False(d.Get<bool>("gamePaused"));
                d.Tap(Button.Start);
                d.Tap(Button.B);
                Assert.Equal("NewGameMenu", d.State);
                d.Tap(Button.A);
                Assert.Equal("WarRoom", d.State);
                d.Drawing = false;
                // Battles between two AIs can run long; each is cut short by leaving both ships
                // one hull point, so that the battle's own damage path decides it.
                for (int k = 0; k < 400 && d.Command != "Victory"; k++)
                {
                    // At most 400 batches of 250 frames each run, and the loop stops as soon as
                    // the command reads Victory.
                    d.Frames(250);
                    if (d.State != "ShootingGallery") continue;
                    foreach (var ship in new[] { d.Get<object>("guardShip"), d.Get<object>("hegemonyShip") })
                    {
                        // Math.Min leaves a hull at 1 or below unchanged: 7 becomes 1 and 0 stays
                        // 0.
                        ship.GetType().GetField("hull").SetValue(ship, Math.Min(1, (int)ship.GetType().GetField("hull").GetValue(ship)));
                        // With no shield, the next hit reaches the one remaining hull point.
                        ship.GetType().GetField("shield").SetValue(ship, 0);
                    }
                }
                // Exactly how it ended does not matter, only that one side won and the defeat flag
                // stayed clear.
                Assert.True(d.Get<bool>("guardVictory") || d.Get<bool>("hegemonyVictory"));
                Assert.False(d.Get<bool>("defeat"));
            });
        }
    }
}

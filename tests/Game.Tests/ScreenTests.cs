/*
 * Drives the New Game, Options, Database and Retire screens with taps on virtual pads, and reads
 * the game's private fields after each step. Every test boots to the title menu with entry 2 lit.
 * Down walks the entries in the order 2, 3, 1, 4, 5, so the first taps of a test choose its
 * screen. Tap with a screen name, Steps and Lit assert as the test goes, so a failure stops at the
 * first step that went wrong.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Game.Tests.GameDriver.Button;

namespace Game.Tests
{
    /// <summary>The screens the title opens, run with the pad as a player would.</summary>
    public class ScreenTests
    {
        [Fact]
        public void NewGameCyclesBothSidesSetsTheSlidersShowsHelpAndDeclaresWar()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                d.Tap(A, "NewGameMenu");
                // Four taps cycle the first side through all its labels, and landing on Player 1
                // sets player1Side to 1.
                d.Steps(A, "ngMenuString1", "AI (Easy)", "AI (Normal)", "AI (Hard)", "Player 1");
                Assert.Equal(1, d.Get<byte>("player1Side"));
                d.Tap(Right);
                d.Tap(Right);
                // Two Rights from entry 1 light entry 3 of the six.
                d.Lit(3, 6);
                d.Steps(A, "ngMenuString3", "AI (Hard)", "Player 2");
                Assert.Equal(2, d.Get<byte>("player2Side"));
                // Two more taps past Player 2 show that the cycle wraps back to AI (Easy), and an
                // AI side puts player2Side back to 0.
                d.Steps(A, "ngMenuString3", "AI (Easy)", "AI (Normal)");
                Assert.Equal(0, d.Get<byte>("player2Side"));
                d.Tap(Down);
                d.Tap(A);
                d.Steps(Right, "ngResources", (byte)4);
                d.Tap(B, "NewGameMenu");
                d.Lit(5, 6);
                d.Tap(Left);
                d.Tap(A);
                d.Steps(Left, "ngPhenomena", (byte)3);
                d.Tap(B);
                d.Tap(Up);
                // Y opens the help on the guard entry, and the B below closes it to None without
                // leaving the screen.
                d.Tap(Y);
                Assert.Equal("Guard", d.Get<object>("infoState").ToString());
                d.Tap(B, "NewGameMenu");
                Assert.Equal("None", d.Get<object>("infoState").ToString());
                d.Tap(Right);
                d.Tap(Down);
                d.Lit(6, 6);
                d.Tap(A);
                // Either screen passes here, and the backdrop check below holds for both.
                Assert.Contains(d.State, new[] { "QuickNGData", "WarRoom" });
                Assert.Equal(@"GFX\System\Backdrops\WR Backdrop", d.Art("texMenuBackdrop"));
            });
        }

        [Fact]
        public void NewGameTrialLocksTheScenarioAndASecondPadSlidersStopAtTheirLimitsBClosesPanels()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                d.Tap(A, "NewGameMenu");
                // In the trial, A on entry 2 opens a lock notice for the scenario only:
                // lockedFeature is set and lockedMultiplayer stays clear.
                d.Tap(Right);
                d.Tap(A);
                Assert.True(d.Get<bool>("lockedFeature"));
                Assert.False(d.Get<bool>("lockedMultiplayer"));
                // Right and A change nothing while the notice is open: entry 2 stays lit, and
                // after B the scenario still reads Beachhead.
                d.Tap(Right);
                d.Tap(A);
                d.Lit(2, 6);
                d.Tap(B, "NewGameMenu");
                Assert.False(d.Get<bool>("lockedFeature"));
                Assert.Equal("Beachhead", d.Get<string>("ngMenuString2"));
                d.Tap(Right);
                d.Steps(A, "ngMenuString3", "AI (Hard)", "Player 2");
                // A on the second pad asks to join as player 2, and the trial answers with both
                // locks and leaves the pad unengaged.
                d.Tap(A, 1);
                Assert.True(d.Get<bool>("lockedFeature") && d.Get<bool>("lockedMultiplayer"));
                Assert.False(d.Get<bool>("player2Engaged"));
                d.Tap(B, "NewGameMenu");
                Assert.False(d.Get<bool>("lockedFeature") || d.Get<bool>("lockedMultiplayer"));
                d.Tap(Down);
                d.Tap(A);
                // The slider runs from 1 to 6, and the repeated value at the end of each run shows
                // that a press past the limit is ignored.
                d.Steps(Right, "ngResources", (byte)4, (byte)5, (byte)6, (byte)6);
                d.Steps(Left, "ngResources", (byte)5, (byte)4, (byte)3, (byte)2, (byte)1, (byte)1);
                d.Tap(B, "NewGameMenu");
                Assert.False(d.Get<bool>("resourceSlider"));
                d.Tap(Y);
                Assert.Equal("Resources", d.Get<object>("infoState").ToString());
                // Left does not move the cursor while the help is open, so entry 5 is still lit
                // after B.
                d.Tap(Left);
                d.Tap(B, "NewGameMenu");
                Assert.Equal("None", d.Get<object>("infoState").ToString());
                d.Lit(5, 6);
            }, padCount: 2);
        }

        [Fact]
        public void OptionsDisplayVolumeScaleAndTransparencyEachChangeWhatTheyChange()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                // From entry 2, three Downs pass 3 and 1 and land on entry 4, Options.
                d.Tap(Down);
                d.Tap(Down);
                d.Tap(Down);
                d.Tap(A, "OptionsMenu");
                // The Hegemony display swaps the colour and moves the menu and message box art to
                // their second versions.
                d.Steps(A, "opMenuString1", "Hegemony");
                Assert.Equal(Color.Orange, d.Get<Color>("displayColor1"));
                Assert.Equal(@"GFX\System\Menus\Options Menu 2", d.Art("texMenu"));
                Assert.Equal(@"GFX\WR\Message Box 2", d.Art("texMessageBox"));
                d.Tap(Right);
                d.Tap(A);
                // Volume moves in steps of 0.2 and must show up in MediaPlayer.Volume at once.
                d.Steps(Right, "bgmVolume", 0.8f);
                Assert.Equal(0.8f, MediaPlayer.Volume);
                d.Tap(B);
                d.Tap(Down);
                d.Tap(A);
                // Right lowers menuTrans by 32, from 160 to 128.
                d.Steps(Right, "menuTrans", (byte)128);
                d.Tap(B);
                d.Tap(Left);
                d.Tap(A);
                // One Right takes the setter from 1 to 2, which must give a menuScale of 1.05.
                d.Steps(Right, "menuScaleSetter", (byte)2);
                Assert.Equal(1.05f, d.Get<float>("menuScale"));
                d.Tap(B, "OptionsMenu");
                d.Tap(B, "TitleMenu");
                // The display choice carries back to the title art and to the database's H pages.
                Assert.Equal(@"GFX\System\Menus\Title Menu 2", d.Art("texMenu"));
                d.Lit(4);
                d.Tap(Down);
                d.Tap(A, "Database");
                Assert.Equal(@"GFX\Database\Database H1", d.Art("texDataback"));
            });
        }

        [Fact]
        public void OptionsSlidersStopAtTheirLimitsHoldTheCursorAndBClosesHelp()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                // Two Ups from entry 2 wrap to 5 and then to 4, Options.
                d.Tap(Up);
                d.Tap(Up);
                d.Tap(A, "OptionsMenu");
                d.Steps(A, "opMenuString1", "Hegemony", "Guard");
                Assert.Equal(new Color(128, 172, 255), d.Get<Color>("displayColor1"));
                d.Tap(Right);
                d.Tap(A);
                // Down while the volume slider is open leaves the cursor on entry 2.
                d.Tap(Down);
                Assert.Equal(2, d.Get<byte>("menuSelect"));
                d.Steps(Right, "bgmVolume", 0.8f, 1f, 1f);
                d.Steps(Left, "bgmVolume", 0.8f, 0.6f, 0.4f, 0.2f, 0f, 0f);
                Assert.Equal(0f, MediaPlayer.Volume);
                d.Tap(B);
                d.Tap(Down);
                d.Tap(A);
                // Transparency runs against the arrows. Right lowers it by 32 to a floor of 96,
                // and Left raises it to 224, then stops at 255 because 224 + 32 would pass the
                // limit.
                d.Steps(Right, "menuTrans", (byte)128, (byte)96, (byte)96);
                d.Steps(Left, "menuTrans", (byte)128, (byte)160, (byte)192, (byte)224, (byte)255, (byte)255);
                d.Tap(B);
                d.Tap(Left);
                d.Tap(A);
                // Scale starts at its floor of 1, so Left keeps it there, and Right stops at 6.
                d.Steps(Left, "menuScaleSetter", (byte)1);
                d.Steps(Right, "menuScaleSetter", (byte)2, (byte)3, (byte)4, (byte)5, (byte)6, (byte)6);
                d.Tap(B);
                d.Tap(Y);
                Assert.Equal("Scale", d.Get<object>("infoState").ToString());
                // Right while the help is open leaves entry 3 lit after B closes the help.
                d.Tap(Right);
                d.Tap(B, "OptionsMenu");
                Assert.Equal("None", d.Get<object>("infoState").ToString());
                d.Lit(3, 4);
            });
        }

        [Fact]
        public void DatabasePagesForwardAndBackAndLeavesFromEitherEnd()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                d.Tap(Up);
                d.Tap(A, "Database");
                // A pages from 1 to 11 and B pages back to 1, each page with its own numbered art,
                // and B on page 1 returns to the title.
                for (int page = 2; page <= 11; page++) PageTo(d, A, page);
                for (int page = 10; page >= 1; page--) PageTo(d, B, page);
                d.Tap(B, "TitleMenu");
                d.Lit(5);
                d.Tap(A, "Database");
                // A on page 11 also leaves for the title, and dataMarker is back at 1 afterwards.
                for (int page = 2; page <= 11; page++) d.Tap(A);
                d.Tap(A, "TitleMenu");
                Assert.Equal(1, d.Get<byte>("dataMarker"));
                d.Lit(5);
            });
        }

        private static void PageTo(GameDriver d, GameDriver.Button button, int page)
        {
            // Taps one page, then checks the page number and that the backdrop is the G art for
            // that page.
            d.Tap(button, "Database");
            Assert.Equal(page, d.Get<byte>("dataMarker"));
            Assert.Equal(@"GFX\Database\Database G" + page, d.Art("texDataback"));
        }

        [Fact]
        public void FullGameRetireBReturnsToTheTitleAndAEndsTheGame()
        {
            // IsTrialMode is static and shared by every test, so finally restores it whatever the
            // test does.
            Guide.IsTrialMode = false;
            try
            {
                GameDriver.Play(d =>
                {
                    d.Until(() => d.State == "TitleDetect", 5000, "TitleDetect");
                    d.Hold(A, true);                            // A pressed at "press A" and held
                    d.Frames(3);
                    d.Tap(B, "Retire");
                    d.Frames(10);
                    Assert.Equal("Retire", d.State);            // the held A does not quit
                    d.Hold(A, false);
                    // In the full game, B in Retire returns to the title with entry 2 lit. A fresh
                    // A in Retire ends the game, and UntilEnded requires that to happen without an
                    // exception.
                    d.Tap(B, "TitleMenu");
                    d.Lit(2);
                    d.Tap(B, "Retire");
                    d.Hold(A, true);
                    d.UntilEnded();
                });
            }
            finally { Guide.IsTrialMode = true; }
        }
    }
}

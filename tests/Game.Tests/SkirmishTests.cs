using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using The_Adhara_War;
using Xunit;
using static Game.Tests.GameDriver.Button;

namespace Game.Tests
{
    public class SkirmishTests
    {
        /// <summary>Boots and opens the Skirmish menu from the title (Down to Skirmish, A).</summary>
        internal static void Open(GameDriver d)
        {
            d.BootToTitleMenu();
            d.Tap(Down);
            d.Tap(A);
            Assert.Equal("SkirmishMenu", d.State);
        }

        /// <summary>Plays as the full game, which only a test can set (the trial locks the
        /// battlefield), and goes back to the trial after.</summary>
        internal static void PlayFullGame(Action<GameDriver> test)
        {
            Guide.IsTrialMode = false;
            try { GameDriver.Play(test); }
            finally { Guide.IsTrialMode = true; }
        }

        /// <summary>From the guard's slot: A on the battlefield until it reads name, then back.</summary>
        internal static void Battlefield(GameDriver d, string name)
        {
            d.Tap(Right);
            for (int i = 0; i < 20 && d.Get<string>("skMenuString2") != name; i++) d.Tap(A);
            Assert.Equal(name, d.Get<string>("skMenuString2"));
            d.Tap(Left);
        }

        /// <summary>Start on the pad, B to ask, A to forfeit.</summary>
        internal static void Forfeit(GameDriver d, int pad = 0)
        {
            d.Tap(Start, pad);
            d.Tap(B, pad);
            d.Tap(A, pad);
        }

        /// <summary>A stand-in for the game's dice, set by reflection: each range's rolls walk
        /// through its values in turn (min, min + 1, ...), so a few rolls reach every value.</summary>
        internal sealed class CyclingDice : Random
        {
            private readonly Dictionary<(int, int), int> rolls = new Dictionary<(int, int), int>();

            public override int Next(int minValue, int maxValue)
            {
                rolls.TryGetValue((minValue, maxValue), out int n);
                rolls[(minValue, maxValue)] = n + 1;
                return minValue + n % Math.Max(1, maxValue - minValue);
            }
        }

        [Fact]
        public void DeclareWarBriefsTheFirstBattleAndTheBattleComesBackToTheMenu()
        {
            GameDriver.Play(d =>
            {
                Open(d);
                d.Tap(Down); d.Tap(Right); d.Tap(A);            // the guard grid's second ship
                Assert.Equal(2, d.Get<byte>("guardSelect"));
                d.Tap(Down); d.Tap(Down); d.Tap(A);             // Declare War; the hegemony keeps 8
                Assert.Equal("QuickSGData", d.State);
                d.Tap(A);
                Assert.Equal("ShootingGallery", d.State);
                Assert.Equal(2, d.Get<Ship>("guardShip").ID);
                Assert.InRange(d.Get<Ship>("hegemonyShip").ID, 1, 7);

                Forfeit(d);
                Assert.Equal("SkirmishMenu", d.State);
                Assert.Equal(8, d.Get<byte>("hegemonySelect"));  // random again for the next battle
                d.Tap(A);                                         // within the 15-frame wait: ignored
                Assert.Equal("SkirmishMenu", d.State);
                d.Until(() => d.Get<byte>("waitTimer") == 0, 15, "the end of the wait");
                d.Tap(A);
                Assert.Equal("ShootingGallery", d.State);         // briefed once only
            });
        }

        [Fact]
        public void SidesCycleTrialLocksCloseWithBAndShipHelpHasTwoPages()
        {
            GameDriver.Play(d =>
            {
                Open(d);
                foreach (var label in new[] { "AI (Easy)", "AI (Normal)", "AI (Hard)", "Player 1" })
                {
                    d.Tap(A);
                    Assert.Equal(label, d.Get<string>("skMenuString1"));
                }
                Assert.Equal(1, d.Get<byte>("player1Side"));

                // Player 2 on the hegemony; in the trial a second pad's A brings the lock notice.
                d.Tap(Left); d.Tap(A); d.Tap(A);
                Assert.Equal("Player 2", d.Get<string>("skMenuString3"));
                d.Tap(A, 1);
                Assert.True(d.Get<bool>("lockedFeature") && d.Get<bool>("lockedMultiplayer"));
                d.Tap(B);
                Assert.False(d.Get<bool>("lockedFeature"));
                Assert.False(d.Get<bool>("player2Engaged"));

                // The battlefield is locked too, and its notice is the battlefield one.
                d.Tap(Left); d.Tap(A);
                Assert.True(d.Get<bool>("lockedFeature"));
                Assert.False(d.Get<bool>("lockedMultiplayer"));
                Assert.Equal("Random", d.Get<string>("skMenuString2"));
                d.Tap(B);

                // Declare War waits for player 2's pad; B closes the prompt.
                d.Tap(Down); d.Tap(A);
                Assert.True(d.Get<bool>("declaringWar"));
                d.Tap(B);
                Assert.False(d.Get<bool>("declaringWar"));
                Assert.Equal("SkirmishMenu", d.State);

                // Help: the random slot has one page; a ship has two, and B twice closes it.
                d.Tap(Left); d.Tap(Y);
                Assert.Equal("GuardQuestionMark", d.Get<object>("infoState").ToString());
                d.Tap(A);
                Assert.Equal(0, d.Get<byte>("infoPage"));
                d.Tap(B);
                d.Tap(Left); d.Tap(Y);
                Assert.Equal("ISBT", d.Get<object>("infoState").ToString());
                d.Tap(A);
                Assert.Equal(1, d.Get<byte>("infoPage"));
                d.Tap(B);
                Assert.Equal("ISBT", d.Get<object>("infoState").ToString());
                d.Tap(B);
                Assert.Equal("None", d.Get<object>("infoState").ToString());
            }, padCount: 2);
        }

        [Fact]
        public void ARandomBattlefieldCanBeMagnetar()
        {
            GameDriver.Play(d =>
            {
                Open(d);
                d.Set("diceRoll", new CyclingDice());
                d.Tap(Right); d.Tap(Down);                        // the battlefield, then Declare War
                d.Drawing = false;
                var rolled = new HashSet<string>();
                for (int i = 0; i < 18; i++)
                {
                    d.Until(() => d.Get<byte>("waitTimer") == 0, 20, "the menu's wait");
                    d.Tap(A);
                    if (d.State == "QuickSGData") d.Tap(A);
                    Assert.Equal("ShootingGallery", d.State);
                    rolled.Add(d.Get<string>("skMenuString2"));
                    Forfeit(d);
                }
                Assert.Contains("Magnetar", rolled);
                Assert.Equal(18, rolled.Count);                   // each roll its own battlefield
            });
        }
    }
}

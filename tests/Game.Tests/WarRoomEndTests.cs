/*
 * Drives the campaign's end, the tutorial and a battle ended by a bust through pad taps, with
 * reflection to set up positions; the helpers come from WarRoomCommandTests. Sink ends any battle
 * by the game's own path, so each test then checks what the War Room does after the return. The
 * tutorial test follows tutorialMarker: some steps advance on A, and others only after the action
 * they teach, while other commands are refused.
 */
using System;
using Xunit;
using static Game.Tests.GameDriver;
using static Game.Tests.WarRoomCommandTests;

namespace Game.Tests
{
    /// <summary>The campaign's end and the tutorial (issue 8).</summary>
    public class WarRoomEndTests
    {
        // The battle's own path ends it: the named ship is left with no hull.
        private static void Sink(GameDriver d, string ship)
        {
            // Both shield and hull go to 0 on the live battle ship object; the battle sees the
            // empty hull and returns to the map within Until's limit of 2000.
            object battleShip = d.Get<object>(ship);
            battleShip.GetType().GetField("shield").SetValue(battleShip, 0);
            battleShip.GetType().GetField("hull").SetValue(battleShip, 0);
            d.Until(() => d.State == "WarRoom", 2000, "the return to the map");
        }

        [Fact]
        public void TheLastEnemyShipFallingEndsTheCampaignAndTheCreditsLeadToTheNewGameMenu()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                // By reflection: the Hegemony is down to one Berserker next to the Intercepter.
                for (int i = 0; i < 96; i++)
                {
                    // Clears every ship code above 7 and every platform code above 3, with the
                    // platform's ownership, so the Hegemony keeps nothing on the map but the
                    // Berserker placed next.
                    if (At<byte>(d, i, "ship") > 7) d.Call("ClearShip", Sector(d, i));
                    if (At<byte>(d, i, "platform") > 3) { SetAt(d, i, "platform", 0); SetAt(d, i, "ownership", 0); }
                }
                // Sector 27 is column 3 of row 2, one step east of the Intercepter at 26.
                d.Call("PutShip", 27, (byte)8);
                Steer(d, "wrSectorGuard", 26);
                JumpTo(d, 27);
                WaitForBattle(d);
                Sink(d, "hegemonyShip");
                // A few frames let the War Room judge the campaign once no Hegemony force is left.
                d.Frames(3);
                Assert.Equal("Victory", d.Command);
                Assert.True(d.Get<bool>("guardVictory"));
                Assert.False(d.Get<bool>("hegemonyVictory"));
                Assert.False(d.Get<bool>("defeat"));
                // A on Victory opens the credits at creditTracker 0; a second A leaves them and
                // clears guardVictory.
                d.Tap(Button.A);
                Assert.Equal("CreditFade", d.State);
                Assert.Equal(0, d.Get<byte>("creditTracker"));
                d.Tap(Button.A);
                Assert.Equal("NewGameMenu", d.State);
                Assert.Equal("None", d.Command);
                Assert.False(d.Get<bool>("guardVictory"));
            });
        }

        [Fact]
        public void TheTutorialTeachesEachCommandInTurnAndEndsAtTheTitle()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                d.Tap(Button.Down);
                d.Tap(Button.Down);
                Assert.Equal(1, d.Get<byte>("menuSelect"));
                d.Tap(Button.A);
                Assert.Equal("WarRoom", d.State);
                Func<byte> step = () => d.Get<byte>("tutorialMarker");
                // Taps A and requires the marker to rise by exactly one.
                Action next = () => { byte before = step(); d.Tap(Button.A); Assert.Equal(before + 1, step()); };
                d.Frames(3);
                next(); next();
                // Step 2, move the cursor: another command is refused.
                d.Tap(Button.B);
                Assert.Equal("Root", d.Command);
                // Only moving the cursor completes step 2: Right takes the marker to 3.
                d.Tap(Button.Right);
                Assert.Equal(3, step());
                next(); next();
                // Step 5, select a ship: the Destroyer on Adhara.
                Steer(d, "wrSectorGuard", 37);
                // At step 5, X is refused and the command stays Root; A on the Destroyer's sector
                // completes it.
                d.Tap(Button.X);
                Assert.Equal("Root", d.Command);
                d.Tap(Button.A);
                Assert.Equal(6, step());
                next();
                // Step 7, a jump into an empty sector.
                d.Tap(Button.X);
                Assert.Equal("Ship", d.Command);
                d.Tap(Button.A);
                Steer(d, "wrSectorJump", 38);
                d.Tap(Button.A);
                WaitForJumps(d);
                Assert.Equal(8, step());
                Assert.Equal(2, At<byte>(d, 38, "ship"));
                next();
                // Step 9, a platform on the sector just taken.
                int resources = d.Get<int>("guardResources");
                d.Tap(Button.X);
                d.Tap(Button.A);
                Assert.Equal(10, step());
                Assert.True(d.Get<int>("guardResources") < resources);
                next();
                // Step 11, end the turn; the Hegemony passes.
                d.Tap(Button.B);
                d.Tap(Button.A);
                // The Hegemony's turn passes by itself; the wait ends when the Guard is back at
                // Root.
                d.Until(() => d.Get<byte>("wrTurn") == 0 && d.Command == "Root", 300, "the next turn");
                Assert.Equal(12, step());
                next(); next();
                // Step 14, a ship at Adhara's shipyard.
                int strength = d.Get<int>("guardStrength");
                Steer(d, "wrSectorGuard", 37);
                d.Tap(Button.X);
                d.Tap(Button.A);
                Assert.Equal("BuildShip", d.Command);
                d.Tap(Button.A);
                // The first card's ship adds 1 to strength, as the Intercepter does.
                Assert.Equal(strength + 1, d.Get<int>("guardStrength"));
                Assert.Equal(15, step());
                next(); next();
                // Step 17, a jump into the enemy ship placed next to the Guard's cursor.
                int from = d.Get<byte>("wrSectorGuard"), target = -1;
                // Looks for a Berserker (code 8) within one column and one row of the cursor; with
                // 12 columns, from 38 (row 3, column 2) sector 27 (row 2, column 3) matches. If
                // several match, the last one found is kept.
                for (int i = 0; i < 96; i++) if (At<byte>(d, i, "ship") == 8 && Math.Abs(i % 12 - from % 12) <= 1 && Math.Abs(i / 12 - from / 12) <= 1) target = i;
                Assert.True(target >= 0);
                JumpTo(d, target);
                WaitForBattle(d);
                Sink(d, "hegemonyShip");
                Assert.Equal(18, step());
                d.Tap(Button.A);
                // One A here moves the marker from 18 to 21.
                Assert.Equal(21, step());
                next();
                // Step 22, a sector's card.
                d.Tap(Button.Y);
                Assert.Equal(23, step());
                d.Tap(Button.B);
                // After B closes the card, A ends the tutorial in the credits, and the next A
                // reaches the title with tutorial cleared.
                d.Tap(Button.A);
                Assert.Equal("CreditFade", d.State);
                d.Tap(Button.A);
                Assert.Equal("TitleMenu", d.State);
                Assert.False(d.Get<bool>("tutorial"));
            });
        }

        [Fact]
        public void ABattleEndedByABustLeavesTheSectorToNobodyAfterTheExplosionAndTheFlash()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                // By reflection: a Berserker next to the Intercepter; in the battle the ship
                // busts the sector (as the ISBT's sector buster leaves it: busted, white flash).
                d.Call("PutShip", 27, (byte)8);
                Steer(d, "wrSectorGuard", 26);
                JumpTo(d, 27);
                WaitForBattle(d);
                // Setting busted and the full white flash before the sinking makes the battle end
                // through SGDetonation instead of the plain return.
                d.Set("busted", true);
                d.Set("whitewashAlpha", (byte)255);
                Sink(d, "hegemonyShip");
                Assert.Equal("SGDetonation", d.Command);
                d.Until(() => d.Command == "Root", 300, "the turn going on");
                Assert.Equal(0, d.Get<byte>("whitewashAlpha"));
                Assert.Equal(new byte[] { 0, 0, 0 }, new[] { At<byte>(d, 27, "ship"), At<byte>(d, 27, "ownership"), At<byte>(d, 26, "ship") });
                // Each side lost one strength: the Guard 6 to 5 with the Intercepter, the Hegemony
                // 7 to 6 with the Berserker.
                Assert.Equal(5, d.Get<int>("guardStrength"));
                Assert.Equal(6, d.Get<int>("hegemonyStrength"));
            });
        }
    }
}

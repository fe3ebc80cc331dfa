using System;
using System.Reflection;
using The_Adhara_War;
using Xunit;
using static Game.Tests.GameDriver;

namespace Game.Tests
{
    /// <summary>
    /// The War Room's ship and platform commands (issues 5 and 6), played on player one's pad as
    /// the Guard in Beachhead; where turns pass, the Hegemony is moved to a second pad so the map
    /// AI takes no part. Beachhead's fixed forces: Adhara (37) with the
    /// Guard shipyard and the Destroyer, the Intercepter at 26, the Corvette at 50; Hegemony
    /// Berserker 33, Hunter 46 on its shipyard, Lasher 57, the Gate at 58. Where a pad path to a
    /// position would be long, the position is written into the sectors by reflection; each such
    /// step says so.
    /// </summary>
    public class WarRoomCommandTests
    {
        private const int Adhara = 37, Intercepter = 26, Corvette = 50;

        internal static object Sector(GameDriver d, int index) { return ((Array)d.Get<object>("sectors")).GetValue(index); }

        internal static T At<T>(GameDriver d, int index, string field) { return WarRoomTests.Field<T>(Sector(d, index), field); }

        internal static void SetAt(GameDriver d, int index, string field, object value)
        {
            FieldInfo info = Sector(d, index).GetType().GetField(field);
            info.SetValue(Sector(d, index), Convert.ChangeType(value, info.FieldType));
        }

        // A price or yield from the rules block at the top of God.21.cs.
        private static int Rule(string name)
        {
            return Convert.ToInt32(typeof(God).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetRawConstantValue());
        }

        // New Game, Declare War, through the quick guide to the Guard's first turn.
        internal static void OpenMap(GameDriver d)
        {
            WarRoomTests.DeclareWar(d);
            d.Tap(Button.A); d.Tap(Button.A); d.Tap(Button.A);
            d.Until(() => d.State == "WarRoom" && d.Command == "Root", 100, "the Guard's first turn");
            Assert.Equal("Beachhead", d.Get<string>("ngMenuString2"));
            Assert.Equal(new byte[] { 2, 1, 3 }, new[] { At<byte>(d, Adhara, "ship"), At<byte>(d, Intercepter, "ship"), At<byte>(d, Corvette, "ship") });
            Assert.Equal(Adhara, d.Get<byte>("wrSectorGuard"));
        }

        // Steps a map cursor (wrSectorGuard or wrSectorJump) with the D-pad to a sector.
        internal static void Steer(GameDriver d, string cursor, int target)
        {
            for (int i = 0; i < 24; i++)
            {
                int at = Convert.ToInt32(d.Get<object>(cursor));
                if (at == target) return;
                d.Tap(target % 12 > at % 12 ? Button.Right : target % 12 < at % 12 ? Button.Left : target > at ? Button.Down : Button.Up);
            }
            Assert.Fail(cursor + " did not reach " + target);
        }

        internal static void WaitForJumps(GameDriver d)
        {
            d.Until(() => { for (int i = 0; i < 96; i++) if (At<byte>(d, i, "shipJumping") != 0) return false; return true; }, 200, "the jump's end");
        }

        // From Root on the ship's sector: A (Ship), A (Jumping), the jump cursor to the target, A.
        internal static void JumpTo(GameDriver d, int target)
        {
            d.Tap(Button.A);
            Assert.Equal("Ship", d.Command);
            d.Tap(Button.A);
            Assert.Equal("Jumping", d.Command);
            Steer(d, "wrSectorJump", target);
            d.Tap(Button.A);
        }

        // The first battle of a profile shows the battle's quick guide; A closes it.
        internal static void WaitForBattle(GameDriver d)
        {
            d.Until(() => d.State == "ShootingGallery" || d.State == "QuickSGData", 200, "the battle");
            if (d.State == "QuickSGData") d.Tap(Button.A);
            Assert.Equal("ShootingGallery", d.State);
        }

        // By reflection: the Hegemony becomes player two's, on the second pad, so that turns
        // pass without the map AI (God.24.cs) moving, fighting or spending.
        private static void HegemonyOnPadTwo(GameDriver d)
        {
            d.Set("player2Side", (byte)2);
            d.Set("hegemonyPlayer", Microsoft.Xna.Framework.PlayerIndex.Two);
        }

        // B, A on each side's pad: the Guard's turn ends, then the Hegemony's.
        private static void PassTurn(GameDriver d)
        {
            int turn = d.Get<int>("wrTurnNumber");
            d.Tap(Button.B);
            Assert.Equal("End", d.Command);
            d.Tap(Button.A);
            d.Until(() => d.Get<byte>("wrTurn") == 1 && d.Command == "Root", 200, "the Hegemony's turn");
            d.Tap(Button.B, 1);
            Assert.Equal("End", d.Command);
            d.Tap(Button.A, 1);
            d.Until(() => d.Get<byte>("wrTurn") == 0 && d.Command == "Root" && d.Get<int>("wrTurnNumber") == turn + 1, 200, "the Guard's next turn");
        }

        [Fact]
        public void AShipJumpsWithinItsMovesAndTakesTheSector()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                int target = Adhara + 2, tooFar = Adhara + 3;
                Assert.Equal(2, At<byte>(d, Adhara, "shipMoves"));
                Assert.Equal(0, At<byte>(d, target, "ship"));
                Assert.Equal(0, At<byte>(d, target, "ownership"));
                // Three sectors away is beyond the Destroyer's two moves: A does nothing.
                JumpTo(d, tooFar);
                d.Frames(40);
                Assert.Equal("Jumping", d.Command);
                Assert.Equal(2, At<byte>(d, Adhara, "ship"));
                Assert.Equal(0, At<byte>(d, tooFar, "ship"));
                Assert.Equal(2, At<byte>(d, Adhara, "shipMoves"));
                // Two sectors away it jumps: fades out, arrives, spends both moves.
                d.Tap(Button.Left);
                d.Tap(Button.A);
                WaitForJumps(d);
                Assert.Equal("Root", d.Command);
                Assert.Equal(2, At<byte>(d, target, "ship"));
                Assert.Equal(0, At<byte>(d, target, "shipMoves"));
                Assert.Equal(160, At<int>(d, target, "shipHull"));
                Assert.Equal(1, At<byte>(d, target, "ownership"));
                Assert.Equal(1, At<byte>(d, target, "side"));
                Assert.Equal(Adhara, At<int>(d, target, "prevSector"));
                Assert.Equal(255, At<byte>(d, target, "shipAlpha"));
                Assert.Equal(0, At<byte>(d, Adhara, "ship"));
                Assert.Equal(target, d.Get<byte>("wrSectorGuard"));
                Assert.Equal(6, d.Get<int>("guardStrength"));
                // With no moves left, A on the ship no longer aims a jump.
                d.Tap(Button.A);
                Assert.Equal("Ship", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Ship", d.Command);
            });
        }

        [Fact]
        public void AJumpIntoAnEnemyShipIsABattleWhoseWinnerHoldsTheSector()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                int target = Adhara + 2;
                // By reflection: a Hegemony Berserker two sectors east of Adhara, in open space;
                // and the Destroyer made the Guard's last force (the other ships and Adhara's
                // shipyard gone), so that nothing may judge the campaign while it fights.
                d.Call("PutShip", target, (byte)8);
                d.Call("PutPhenomenon", target, (byte)0);
                d.Call("ClearShip", Sector(d, Intercepter));
                d.Call("ClearShip", Sector(d, Corvette));
                d.Call("PutPlatform", Adhara, (byte)0, (byte)1);
                d.Frames(2);
                Assert.Equal(7, d.Get<int>("hegemonyStrength"));
                Assert.Equal(2, d.Get<int>("guardStrength"));
                JumpTo(d, target);
                WaitForBattle(d);
                Assert.Equal("War Room", d.Get<string>("prevScreen"));
                Assert.Equal(2, d.Get<byte>("guardID"));
                Assert.Equal(1, d.Get<byte>("hegemonyID"));
                Assert.Equal(target, d.Get<int>("wrSectorJump"));
                Assert.Equal(Adhara, d.Get<byte>("wrSectorGuard"));
                Assert.Equal(160, d.Get<int>("guardHull"));
                Assert.Equal(80, d.Get<int>("hegemonyHull"));
                Assert.Equal(0, d.Get<byte>("guardMoves"));
                Assert.Equal(0, At<byte>(d, Adhara, "ship"));
                Assert.False(d.Get<bool>("hegemonyDisabled"));
                Assert.False(d.Get<bool>("guardDisabled"));
                // By reflection: the Berserker's hull to 0, which the battle takes as its death;
                // the battle then ends by its own path.
                object berserker = d.Get<object>("hegemonyShip");
                berserker.GetType().GetField("hull").SetValue(berserker, 0);
                d.Until(() => d.State == "WarRoom", 3000, "the return to the War Room");
                d.Frames(2);
                Assert.Equal(1, d.Get<byte>("sgVictory"));
                Assert.Equal("Root", d.Command);
                Assert.Equal(0, d.Get<byte>("wrTurn"));
                Assert.Equal(1, d.Get<int>("wrTurnNumber"));
                Assert.Equal(2, At<byte>(d, target, "ship"));
                Assert.Equal(1, At<byte>(d, target, "ownership"));
                Assert.Equal(1, At<byte>(d, target, "side"));
                Assert.Equal(Adhara, At<int>(d, target, "prevSector"));
                Assert.Equal(0, At<byte>(d, Adhara, "ship"));
                Assert.Equal(target, d.Get<byte>("wrSectorGuard"));
                Assert.Equal(6, d.Get<int>("hegemonyStrength"));
                Assert.Equal(2, d.Get<int>("guardStrength"));
                Assert.False(d.Get<bool>("hegemonyVictory"));
                // The turn goes on: the winner takes commands again.
                d.Tap(Button.A);
                Assert.Equal("Ship", d.Command);
            });
        }

        [Fact]
        public void RepairScrapAndDetonationChangeTheMap()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                // By reflection: 100 resources and a Destroyer (max 160) a little damaged, at
                // Adhara's active shipyard.
                d.Set("guardResources", 100);
                SetAt(d, Adhara, "shipHull", 150);
                SetAt(d, Adhara, "shipPower", 140);
                SetAt(d, Adhara, "shipShield", 155);
                d.Tap(Button.A);
                d.Tap(Button.Y);
                Assert.Equal("Repair", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Ship", d.Command);
                Assert.Equal(new[] { 160, 160, 160 }, new[] { At<int>(d, Adhara, "shipHull"), At<int>(d, Adhara, "shipPower"), At<int>(d, Adhara, "shipShield") });
                Assert.Equal(100 - Rule("wrRepairPrice"), d.Get<int>("guardResources"));
                d.Tap(Button.B);
                Assert.Equal("Root", d.Command);

                // Scrap the Intercepter: it leaves the map, strength 6 -> 5.
                Steer(d, "wrSectorGuard", Intercepter);
                d.Tap(Button.A);
                d.Tap(Button.X);
                Assert.Equal("ScrapShip", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Root", d.Command);
                Assert.Equal(0, At<byte>(d, Intercepter, "ship"));
                Assert.Equal(5, d.Get<int>("guardStrength"));

                // By reflection: an ISBT in Adhara's place, on the shipyard. Strength 5 - 2 + 7.
                d.Call("PutShip", Adhara, (byte)7);
                Steer(d, "wrSectorGuard", Adhara);
                d.Frames(2);
                Assert.Equal(10, d.Get<int>("guardStrength"));
                d.Tap(Button.A);
                d.Tap(Button.Y);
                Assert.Equal("Detonation", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Detonating", d.Command);
                object blast = d.Get<object>("bustedExplosion");
                Assert.True(WarRoomTests.Field<bool>(blast, "alive"));
                Assert.Equal(new Microsoft.Xna.Framework.Vector2(At<int>(d, Adhara, "sectorX"), At<int>(d, Adhara, "sectorY")), WarRoomTests.Field<Microsoft.Xna.Framework.Vector2>(blast, "position"));
                Assert.Equal(0, At<byte>(d, Adhara, "ownership"));
                Assert.Equal(0, At<byte>(d, Adhara, "side"));
                Assert.Equal(0, At<byte>(d, Adhara, "platform"));
                Assert.Equal(0, At<byte>(d, Adhara, "ship"));
                // Adhara becomes an asteroid field, or one time in five a microsingularity.
                Assert.Contains(At<byte>(d, Adhara, "phenomenon"), new byte[] { 1, 3 });
                d.Until(() => d.Command == "Root", 200, "the explosion's end");
                Assert.False(WarRoomTests.Field<bool>(blast, "alive"));
                Assert.Equal(15, WarRoomTests.Field<byte>(blast, "frame"));
                Assert.Equal(3, d.Get<int>("guardStrength"));
                Assert.Equal(0, d.Get<byte>("guardShipyards"));
                Assert.Equal(0, d.Get<byte>("guardPlatforms"));
            });
        }

        [Fact]
        public void APlatformIsBuiltForItsPriceStandsInactiveUntilTheNextTurnAndCanBeScrapped()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                HegemonyOnPadTwo(d);
                int price = Rule("wrPlatformPrice");
                Assert.Equal(1, d.Get<byte>("guardPlatforms"));
                // By reflection: 100 resources.
                d.Set("guardResources", 100);
                // An Array (the build cursor's first card) in the Intercepter's sector.
                Steer(d, "wrSectorGuard", Intercepter);
                d.Tap(Button.X);
                Assert.Equal("BuildPlatform", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Root", d.Command);
                Assert.Equal(1, At<byte>(d, Intercepter, "platform"));
                Assert.True(At<bool>(d, Intercepter, "platformWIP"));
                Assert.Equal(100 - price, d.Get<int>("guardResources"));
                Assert.Equal(2, d.Get<byte>("guardPlatforms"));
                Assert.Equal(1, d.Get<byte>("guardArrays"));
                Assert.False(At<bool>(d, Intercepter - 1, "guardSupport"));

                // A Refinery (third card) at the Corvette with one resource too few: refused.
                Steer(d, "wrSectorGuard", Corvette);
                d.Set("guardResources", price - 1);
                d.Tap(Button.X);
                d.Tap(Button.Right);
                d.Tap(Button.Right);
                d.Tap(Button.A);
                Assert.Equal("BuildPlatform", d.Command);
                Assert.Equal(0, At<byte>(d, Corvette, "platform"));
                Assert.Equal(price - 1, d.Get<int>("guardResources"));
                Assert.Equal(2, d.Get<byte>("guardPlatforms"));
                // By reflection: exactly the price. Now it is built.
                d.Set("guardResources", price);
                d.Tap(Button.A);
                Assert.Equal(3, At<byte>(d, Corvette, "platform"));
                Assert.Equal(0, d.Get<int>("guardResources"));
                Assert.Equal(1, d.Get<byte>("guardRefineries"));
                Assert.Equal(3, d.Get<byte>("guardPlatforms"));

                // Both stand finished at the Guard's next turn; the Array now supports around it.
                PassTurn(d);
                Assert.False(At<bool>(d, Intercepter, "platformWIP"));
                Assert.False(At<bool>(d, Corvette, "platformWIP"));
                foreach (int next in new[] { Intercepter - 13, Intercepter - 1, Intercepter, Intercepter + 1, Intercepter + 12 })
                    Assert.True(At<bool>(d, next, "guardSupport"), "support at " + next);
                Assert.False(At<bool>(d, Intercepter + 2, "guardSupport"));

                // Scrap the Array: X (Platform), X (ScrapPlatform), A.
                Steer(d, "wrSectorGuard", Intercepter);
                d.Tap(Button.X);
                Assert.Equal("Platform", d.Command);
                d.Tap(Button.X);
                Assert.Equal("ScrapPlatform", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Root", d.Command);
                Assert.Equal(0, At<byte>(d, Intercepter, "platform"));
                Assert.Equal(0, d.Get<byte>("guardArrays"));
                Assert.Equal(2, d.Get<byte>("guardPlatforms"));
                Assert.False(At<bool>(d, Intercepter - 1, "guardSupport"));
            }, padCount: 2);
        }

        [Fact]
        public void AShipBuiltAtAShipyardHasFullStatsAndRaisesStrength()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                HegemonyOnPadTwo(d);
                // By reflection: the Destroyer leaves Adhara's shipyard (strength 6 -> 4), and
                // the Guard has 100 resources.
                d.Call("ClearShip", Sector(d, Adhara));
                d.Set("guardResources", 100);
                d.Frames(2);
                Assert.Equal(4, d.Get<int>("guardStrength"));
                d.Tap(Button.X);
                Assert.Equal("Platform", d.Command);
                d.Tap(Button.A);
                Assert.Equal("BuildShip", d.Command);
                // The fourth card: a Patrol Cruiser, hull, power and shield 320.
                d.Tap(Button.Right); d.Tap(Button.Right); d.Tap(Button.Right);
                d.Tap(Button.A);
                Assert.Equal("Root", d.Command);
                Assert.Equal(4, At<byte>(d, Adhara, "ship"));
                Assert.Equal(new[] { 320, 320, 320, 320 }, new[] { At<int>(d, Adhara, "shipHull"), At<int>(d, Adhara, "shipPower"), At<int>(d, Adhara, "shipShield"), At<int>(d, Adhara, "shipMaxValue") });
                Assert.Equal(100 - 4 * Rule("wrShipPrice"), d.Get<int>("guardResources"));
                d.Frames(2);
                Assert.Equal(8, d.Get<int>("guardStrength"));
                // It has its class's two moves from the next turn on.
                PassTurn(d);
                Assert.Equal(2, At<byte>(d, Adhara, "shipMoves"));
            }, padCount: 2);
        }

        [Fact]
        public void IncomeAtTheTurnsStartIsWhatTheSideOwnsAndFourfoldInFoothold()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                HegemonyOnPadTwo(d);
                // By reflection: no phenomena but Adhara (Guard, +6), a class-2 planet under the
                // Intercepter (Guard, +2), a class-4 planet under the Berserker (Hegemony, +4),
                // a class-3 planet nobody owns, and an active Guard refinery under the Corvette.
                for (int i = 0; i < 96; i++) d.Call("PutPhenomenon", i, (byte)0);
                d.Call("PutPhenomenon", Adhara, (byte)16);
                d.Call("PutPhenomenon", Intercepter, (byte)13);
                d.Call("PutPhenomenon", 33, (byte)15);
                d.Call("PutPhenomenon", 0, (byte)14);
                d.Call("PutPlatform", Corvette, (byte)3, (byte)1);
                Assert.Equal(0, At<byte>(d, 0, "ownership"));
                Assert.Equal(2, At<byte>(d, 33, "ownership"));
                int guardIncome = 6 + 2 + Rule("wrRefineryIncome"), hegemonyIncome = 4;
                int guard = d.Get<int>("guardResources"), hegemony = d.Get<int>("hegemonyResources");
                PassTurn(d);
                Assert.Equal(hegemony + hegemonyIncome, d.Get<int>("hegemonyResources"));
                Assert.Equal(guard + guardIncome, d.Get<int>("guardResources"));
                // By reflection: the scenario becomes Foothold before the turn changes.
                d.Set("ngMenuString2", "Foothold");
                PassTurn(d);
                Assert.Equal(hegemony + 5 * hegemonyIncome, d.Get<int>("hegemonyResources"));
                Assert.Equal(guard + 5 * guardIncome, d.Get<int>("guardResources"));
            }, padCount: 2);
        }

        [Fact]
        public void AnArraysSupportDisablesTheOtherSideInTheBattle()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                int target = Adhara + 2;
                // By reflection: an active Guard Array next to the target, and a Berserker there.
                d.Call("PutPlatform", Adhara + 1, (byte)1, (byte)1);
                d.Call("PutShip", target, (byte)8);
                d.Call("PutPhenomenon", target, (byte)0);
                d.Frames(2);
                Assert.True(At<bool>(d, target, "guardSupport"));
                JumpTo(d, target);
                WaitForBattle(d);
                Assert.True(d.Get<bool>("hegemonyDisabled"));
                Assert.False(d.Get<bool>("guardDisabled"));
            });
        }

        [Fact]
        public void CommandsThatCannotBeCarriedOutChangeNothing()
        {
            GameDriver.Play(d =>
            {
                OpenMap(d);
                // Jumping onto its own sector or onto its own Intercepter: refused; B backs out.
                d.Tap(Button.A);
                d.Tap(Button.A);
                d.Tap(Button.A);
                Assert.Equal("Jumping", d.Command);
                Steer(d, "wrSectorJump", Intercepter);
                d.Tap(Button.A);
                d.Frames(40);
                Assert.Equal("Jumping", d.Command);
                Assert.Equal(2, At<byte>(d, Adhara, "ship"));
                Assert.Equal(1, At<byte>(d, Intercepter, "ship"));
                Assert.Equal(2, At<byte>(d, Adhara, "shipMoves"));
                d.Tap(Button.B);
                Assert.Equal("Ship", d.Command);

                // Repair of an undamaged ship, of a damaged one without resources (set by
                // reflection), and away from shipyards and Arrays: refused.
                d.Set("guardResources", 100);
                d.Tap(Button.Y);
                Assert.Equal("Repair", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Repair", d.Command);
                Assert.Equal(100, d.Get<int>("guardResources"));
                SetAt(d, Adhara, "shipHull", 100);
                d.Set("guardResources", Rule("wrRepairPrice") - 1);
                d.Tap(Button.A);
                Assert.Equal(100, At<int>(d, Adhara, "shipHull"));
                Assert.Equal(Rule("wrRepairPrice") - 1, d.Get<int>("guardResources"));
                d.Tap(Button.B);
                d.Tap(Button.B);
                Assert.Equal("Root", d.Command);
                d.Set("guardResources", 100);
                SetAt(d, Intercepter, "shipHull", 40);
                Steer(d, "wrSectorGuard", Intercepter);
                d.Tap(Button.A);
                d.Tap(Button.Y);
                d.Tap(Button.A);
                Assert.Equal(40, At<int>(d, Intercepter, "shipHull"));
                Assert.Equal(100, d.Get<int>("guardResources"));
                d.Tap(Button.B);
                d.Tap(Button.B);

                // A ship cannot be built at a shipyard with a ship docked.
                Steer(d, "wrSectorGuard", Adhara);
                d.Tap(Button.X);
                Assert.Equal("Platform", d.Command);
                d.Tap(Button.A);
                Assert.Equal("Platform", d.Command);
                // By reflection: the Destroyer gone, and one resource short of an Intercepter.
                d.Call("ClearShip", Sector(d, Adhara));
                d.Set("guardResources", Rule("wrShipPrice") - 1);
                d.Tap(Button.A);
                Assert.Equal("BuildShip", d.Command);
                d.Tap(Button.A);
                Assert.Equal("BuildShip", d.Command);
                Assert.Equal(0, At<byte>(d, Adhara, "ship"));
                Assert.Equal(Rule("wrShipPrice") - 1, d.Get<int>("guardResources"));
                d.Tap(Button.B);
                Assert.Equal("Platform", d.Command);
                // By reflection: the shipyard still under construction: no ships from it.
                SetAt(d, Adhara, "platformWIP", true);
                d.Set("guardResources", 100);
                d.Tap(Button.A);
                Assert.Equal("Platform", d.Command);
                d.Tap(Button.B);
                Assert.Equal("Root", d.Command);
                // No platform on a sector the Guard does not hold.
                Steer(d, "wrSectorGuard", Adhara + 1);
                d.Tap(Button.X);
                Assert.Equal("Root", d.Command);
                Assert.Equal(100, d.Get<int>("guardResources"));
                // Y on the Hegemony's shipyard, which the Guard has not explored: no card.
                Steer(d, "wrSectorGuard", 46);
                d.Tap(Button.Y);
                Assert.Equal("None", d.Get<object>("infoState").ToString());
            });
        }
    }
}

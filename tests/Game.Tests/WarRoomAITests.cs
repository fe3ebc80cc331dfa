using System;
using Xunit;
using static Game.Tests.GameDriver;
using static Game.Tests.WarRoomCommandTests;

namespace Game.Tests
{
    /// <summary>The map AI's turn (issue 7), playing the Hegemony against player one's Guard.</summary>
    public class WarRoomAITests
    {
        // By reflection: the Hegemony has 100 resources, a free shipyard (46) and one Lasher (hull
        // + power 480) next to the Guard's only ship, the Destroyer on Adhara (37, hull + power +
        // shield 480),
        // with the given difficulty and a calm temperament; then the Guard ends its turn.
        private static void HegemonyTurnAgainstAnEqualShip(GameDriver d, byte difficulty)
        {
            OpenMap(d);
            for (int i = 0; i < 96; i++) if (At<byte>(d, i, "ship") > 7 || i != 37 && At<byte>(d, i, "ship") > 0) d.Call("ClearShip", Sector(d, i));
            d.Call("PutShip", 38, (byte)10);
            SetAt(d, 38, "phenomenon", 0);
            d.Set("hegemonyResources", 100);
            d.Set("hegemonyDifficulty", difficulty);
            d.Set("wrHegemonyTemperament", (byte)0);
            d.Set("wrHegemonyMode", (byte)0);
            d.Tap(Button.B);
            d.Tap(Button.A);
            Assert.Equal(1, d.Get<byte>("wrTurn"));
        }

        [Fact]
        public void AnEasyAIBuildsAndAttacksAShipAsStrongAsItsOwn()
        {
            GameDriver.Play(d =>
            {
                HegemonyTurnAgainstAnEqualShip(d, 1);
                d.Until(() => d.State != "WarRoom", 1500, "the attack");
                Assert.True(At<byte>(d, 46, "ship") > 7);
                Assert.Equal(1, d.Get<byte>("wrTurn"));
                Assert.Equal(37, d.Get<int>("wrSectorJump"));
                Assert.Equal(2, d.Get<byte>("guardID"));
                Assert.Equal(3, d.Get<byte>("hegemonyID"));
                Assert.Equal(0, At<byte>(d, 38, "ship"));
            });
        }

        [Fact]
        public void AHardAIBuildsItsBestShipKeepsItsReserveAndDeclinesAnEvenFight()
        {
            GameDriver.Play(d =>
            {
                HegemonyTurnAgainstAnEqualShip(d, 3);
                d.Until(() => d.Get<byte>("wrTurn") == 0 && d.Command == "Root", 1500, "the Guard's next turn");
                Assert.Equal("WarRoom", d.State);
                Assert.Equal(14, At<byte>(d, 46, "ship"));
                Assert.Equal(30, d.Get<int>("hegemonyResources"));
                Assert.Equal(2, At<byte>(d, 37, "ship"));
                Assert.Equal(0, At<byte>(d, 38, "ship"));
            });
        }
    }
}

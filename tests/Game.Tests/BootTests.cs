/*
 * Boots a game with two virtual pads and checks that A pressed on the second pad at the press-A
 * screen makes that pad player one.
 */
using Xunit;

namespace Game.Tests
{
    public class BootTests
    {
        [Fact]
        public void BootsThroughLoadingAndAOnAPadMakesItPlayerOne()
        {
            GameDriver.Play(d =>
            {
                d.Until(() => d.State == "Waiting", 3000, "Waiting");
                d.Until(() => d.State == "TitleDetect", 3000, "TitleDetect");
                // Pad 1 is the second of the two pads.
                d.Tap(GameDriver.Button.A, 1);
                d.Until(() => d.State == "TitleMenu", 10, "TitleMenu");
                Assert.Equal("Two", d.Get<object>("playerOne").ToString());
            }, padCount: 2);
        }
    }
}

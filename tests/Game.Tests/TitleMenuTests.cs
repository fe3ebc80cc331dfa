/*
 * Adds assertion helpers to GameDriver and tests the title menu: what each entry opens and how it
 * returns, how the cursor wraps and repeats, and the X and B prompts in the trial. Each helper
 * taps or reads through the driver and fails at the first mismatch, and the other test files use
 * them too.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static Game.Tests.GameDriver.Button;

namespace Game.Tests
{
    static class Menus
    {
        /// <summary>Asserts that entry n is the one lit: menuSelect n and, of text1..count, only textN white.</summary>
        public static void Lit(this GameDriver d, int n, int count = 5)
        {
            Assert.Equal(n, d.Get<byte>("menuSelect"));
            // The check parses as (i == n) == (colour is white). For example, Lit(3, 6) needs
            // text3Color white and text1, 2, 4, 5 and 6 not white.
            for (int i = 1; i <= count; i++) Assert.True(i == n == (d.Get<Color>("text" + i + "Color") == Color.White), "text" + i + "Color");
        }

        /// <summary>Taps the button once per value and asserts the field's value after each tap.</summary>
        public static void Steps<T>(this GameDriver d, GameDriver.Button button, string field, params T[] values)
        {
            foreach (T value in values)
            {
                d.Tap(button);
                // Get unboxes the field to T, so each value must have the field's exact type: a
                // byte field needs (byte)4, because an int would throw InvalidCastException.
                Assert.Equal(value, d.Get<T>(field));
            }
        }

        public static string Art(this GameDriver d, string field) { return d.Get<Texture2D>(field).Name; }

        /// <summary>Taps the button and asserts the screen it leads to.</summary>
        public static void Tap(this GameDriver d, GameDriver.Button button, string state)
        {
            // A string as second argument picks this overload, and an int picks GameDriver.Tap's
            // pad.
            d.Tap(button);
            Assert.Equal(state, d.State);
        }
    }

    public class TitleMenuTests
    {
        [Fact]
        public void EachEntryOpensItsScreenAndItsBackButtonReturnsWithThatEntryLit()
        {
            GameDriver.Play(d =>
            {
                // Each screen below is left with B and must come back with its own entry lit.
                d.BootToTitleMenu();
                d.Lit(2);
                d.Tap(A, "NewGameMenu");
                Assert.Equal(@"GFX\System\Menus\New Game Menu 1", d.Art("texMenu"));
                d.Lit(1, 6);
                d.Tap(B, "TitleMenu");
                d.Lit(2);
                Assert.Equal(@"GFX\System\Menus\Title Menu 1", d.Art("texMenu"));
                d.Tap(Down);
                d.Tap(A, "SkirmishMenu");
                Assert.Equal(@"GFX\System\Menus\Skirmish Menu 1", d.Art("texMenu"));
                d.Tap(B, "TitleMenu");
                d.Lit(3);
                d.Tap(Down);
                d.Tap(Down);
                d.Tap(A, "OptionsMenu");
                Assert.Equal(@"GFX\System\Menus\Options Menu 1", d.Art("texMenu"));
                d.Lit(1, 4);
                d.Tap(B, "TitleMenu");
                d.Lit(4);
                d.Tap(Down);
                d.Tap(A, "Database");
                Assert.Equal(1, d.Get<byte>("dataMarker"));
                Assert.Equal(@"GFX\Database\Database G1", d.Art("texDataback"));
                d.Tap(B, "TitleMenu");
                d.Lit(5);
                d.Tap(Up);
                d.Tap(Up);
                d.Lit(1);
                // A nonzero marker set beforehand shows that entering the tutorial resets it to 0.
                d.Set("tutorialMarker", (byte)7);
                d.Tap(A, "WarRoom");
                Assert.True(d.Get<bool>("tutorial"));
                Assert.Equal(0, d.Get<byte>("tutorialMarker"));
            });
        }

        [Fact]
        public void UpAndDownWrapInScreenOrderTheStickRepeatsEvery15FramesTheDPadOncePerPress()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                // Down from 2 visits 3, 1, 4, 5 and back to 2, and Up runs the reverse.
                foreach (int n in new[] { 3, 1, 4, 5, 2 }) { d.Tap(Down); d.Lit(n); }
                foreach (int n in new[] { 5, 4, 1, 3, 2 }) { d.Tap(Up); d.Lit(n); }
                // Forty frames of held d-pad move the cursor once, from 2 to 3.
                d.Hold(Down, true);
                d.Frames(40);
                d.Hold(Down, false);
                d.Frames(3);
                d.Lit(3);
                d.Stick(0, -1);
                // The stick steps at once to entry 1, holds it for 14 more frames and steps to 4
                // on the 15th. Once the stick is released, 20 frames move nothing.
                d.Until(() => d.Get<byte>("menuSelect") == 1, 5, "first stick step");
                d.Frames(14);
                d.Lit(1);
                d.Frames(1);
                d.Lit(4);
                d.Stick(0, 0);
                d.Frames(20);
                d.Lit(4);
            });
        }

        [Fact]
        public void TrialXOffersSignInOrTheFailedPurchaseNoticeWhichOnlyBCloses()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                // Counters are read as a baseline so the checks count only this test's calls.
                int signIns = Guide.SignInShown, shown = Guide.MarketplaceShown;
                try
                {
                    d.Tap(X, "TitleMenu");
                    Assert.Equal(signIns + 1, Guide.SignInShown);
                    // Signed in with false, X raises the failed-purchase notice instead of the
                    // sign-in prompt.
                    Gamer.SignedInGamers.SignIn(PlayerIndex.One, false);
                    d.Tap(X);
                    Assert.True(d.Get<bool>("failedPurchase"));
                    // A, Down and X neither close the notice nor move the cursor, and only B
                    // clears failedPurchase.
                    d.Tap(A);
                    d.Tap(Down);
                    d.Tap(X, "TitleMenu");
                    d.Lit(2);
                    Assert.True(d.Get<bool>("failedPurchase"));
                    d.Tap(B, "TitleMenu");
                    Assert.False(d.Get<bool>("failedPurchase"));
                    Assert.Equal(signIns + 1, Guide.SignInShown);
                    Assert.Equal(shown, Guide.MarketplaceShown);
                    Gamer.SignedInGamers.SignIn(PlayerIndex.One, true);
                    d.Tap(X, "TitleMenu");
                    Assert.Equal(shown + 1, Guide.MarketplaceShown);
                }
                finally { Gamer.SignedInGamers.SignOut(PlayerIndex.One); }
            });
        }

        [Fact]
        public void BOpensRetireWhereTrialAReturnsXOffersSignInAndBEndsTheGame()
        {
            GameDriver.Play(d =>
            {
                d.BootToTitleMenu();
                d.Tap(Down);
                // In the trial, B opens Retire, and A there returns to the title with entry 3
                // still lit.
                d.Tap(B, "Retire");
                d.Tap(A, "TitleMenu");
                d.Lit(3);
                int signIns = Guide.SignInShown;
                d.Tap(B, "Retire");
                // X in Retire shows sign-in once and stays on Retire, and a held B then ends the
                // game.
                d.Tap(X, "Retire");
                Assert.Equal(signIns + 1, Guide.SignInShown);
                d.Hold(B, true);
                d.UntilEnded();
            });
        }
    }
}

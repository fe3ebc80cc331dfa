/*
 * Draws the title-flow screens with the shared spriteBatch: a fading logo, a five-slot loading
 * bar, the menu backdrop, credits, the title graphic, and the retire, detect and title menus. Each
 * method only issues Draw calls and reads class state set elsewhere (screenState, alphaTracker,
 * TorF, creditTracker, loadMarker, failedPurchase, the text colors). They must therefore run
 * between a spriteBatch Begin and End. Many sprites are placed at (640, 360) or (640, 180) with an
 * origin of half their width and height, which centers them on that point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace The_Adhara_War
{
    public partial class God : Game
    {
        void DrawLogoFade()
        {
            // The logo is centered at (640, 360), and its alpha comes from alphaTracker. A fade
            // therefore needs only to change that field between frames.
            spriteBatch.Draw(texDisplay, new Vector2(640, 360), null, new Color(Color.White, alphaTracker), 0f, new Vector2(texDisplay.Width / 2, texDisplay.Height / 2), 1f, SpriteEffects.None, 0f);
        }

        void DrawLoading()
        {
            spriteBatch.DrawString(fontPescadero, "NOW LOADING", new Vector2(522, 342), displayColor1);

            // The five slot frames sit 63 pixels apart (509, 572, 635, 698, 761). Each 10x10 fill
            // square below is drawn one pixel right and down from its frame, at (510, 391) and so
            // on.
            spriteBatch.Draw(texIcon12, new Vector2(509, 390), displayColor1);
            spriteBatch.Draw(texIcon12, new Vector2(572, 390), displayColor1);
            spriteBatch.Draw(texIcon12, new Vector2(635, 390), displayColor1);
            spriteBatch.Draw(texIcon12, new Vector2(698, 390), displayColor1);
            spriteBatch.Draw(texIcon12, new Vector2(761, 390), displayColor1);
            // The palette follows opMenuString1: "Guard" gives the blue pair, and any other value
            // gives the orange pair. Slot i (zero-based) is lit when loadMarker > i. So loadMarker
            // 3 lights the first three slots, 0 or less lights none, and 5 or more lights all
            // five.
            if (opMenuString1 == "Guard")
            {
                if (loadMarker > 0) { spriteBatch.Draw(texScaler, new Rectangle(510, 391, 10, 10), new Color(128, 191, 255)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(510, 391, 10, 10), new Color(0, 72, 145)); }
                if (loadMarker > 1) { spriteBatch.Draw(texScaler, new Rectangle(573, 391, 10, 10), new Color(128, 191, 255)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(573, 391, 10, 10), new Color(0, 72, 145)); }
                if (loadMarker > 2) { spriteBatch.Draw(texScaler, new Rectangle(636, 391, 10, 10), new Color(128, 191, 255)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(636, 391, 10, 10), new Color(0, 72, 145)); }
                if (loadMarker > 3) { spriteBatch.Draw(texScaler, new Rectangle(699, 391, 10, 10), new Color(128, 191, 255)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(699, 391, 10, 10), new Color(0, 72, 145)); }
                if (loadMarker > 4) { spriteBatch.Draw(texScaler, new Rectangle(762, 391, 10, 10), new Color(128, 191, 255)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(762, 391, 10, 10), new Color(0, 72, 145)); }
            }
            else
            {
                if (loadMarker > 0) { spriteBatch.Draw(texScaler, new Rectangle(510, 391, 10, 10), new Color(255, 191, 128)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(510, 391, 10, 10), new Color(145, 72, 0)); }
                if (loadMarker > 1) { spriteBatch.Draw(texScaler, new Rectangle(573, 391, 10, 10), new Color(255, 191, 128)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(573, 391, 10, 10), new Color(145, 72, 0)); }
                if (loadMarker > 2) { spriteBatch.Draw(texScaler, new Rectangle(636, 391, 10, 10), new Color(255, 191, 128)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(636, 391, 10, 10), new Color(145, 72, 0)); }
                if (loadMarker > 3) { spriteBatch.Draw(texScaler, new Rectangle(699, 391, 10, 10), new Color(255, 191, 128)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(699, 391, 10, 10), new Color(145, 72, 0)); }
                // In the orange branch only, the last slot is also lit while screenState is
                // Waiting, so the bar reads full even if loadMarker is below 5.
                if (loadMarker > 4 || screenState == ScreenState.Waiting) { spriteBatch.Draw(texScaler, new Rectangle(762, 391, 10, 10), new Color(255, 191, 128)); }
                else { spriteBatch.Draw(texScaler, new Rectangle(762, 391, 10, 10), new Color(145, 72, 0)); }
            }
        }

        void DrawBackdrop()
        {
            // During CreditFade the backdrop fades with alphaTracker in two cases only:
            // creditTracker 0 with TorF false, and creditTracker 6 with TorF true. Every other
            // credit step draws it opaque.
            if (screenState == ScreenState.CreditFade)
            {
                if (creditTracker == 0 && !TorF) { spriteBatch.Draw(texMenuBackdrop, new Vector2(0, -24), new Color(Color.White, alphaTracker)); }
                else if (creditTracker == 6 && TorF) { spriteBatch.Draw(texMenuBackdrop, new Vector2(0, -24), new Color(Color.White, alphaTracker)); }
                else { spriteBatch.Draw(texMenuBackdrop, new Vector2(0, -24), Color.White); }
            }

            if (screenState == ScreenState.TitleFade)
            {
                // In TitleFade the backdrop is drawn, faded, only while TorF is true. When TorF is
                // false, DrawTitleFade fades the title graphic instead.
                if (TorF) { spriteBatch.Draw(texMenuBackdrop, new Vector2(0, -24), new Color(Color.White, alphaTracker)); }
            }

            // ContinueFade always fades the backdrop. The states listed in the else-if get it
            // opaque. States in neither branch, such as CreditFade and TitleFade, get only the
            // backdrop drawn by the blocks above.
            if (screenState == ScreenState.ContinueFade)
            {
                spriteBatch.Draw(texMenuBackdrop, new Vector2(0, -24), new Color(Color.White, alphaTracker));
            }
            else if (screenState == ScreenState.Retire || screenState == ScreenState.TitleMenu || screenState == ScreenState.NewGameMenu || screenState == ScreenState.OptionsMenu
                || screenState == ScreenState.SkirmishMenu || screenState == ScreenState.WarRoom || screenState == ScreenState.Database || screenState == ScreenState.QuickNGData
                || screenState == ScreenState.TitleDetect || screenState == ScreenState.Loading || screenState == ScreenState.Waiting)
            {
                // The backdrop sits 24 pixels above the screen top, so its top rows are cut off.
                spriteBatch.Draw(texMenuBackdrop, new Vector2(0, -24), Color.White);
            }

            if (screenState == ScreenState.CreditFade)
            {
                // The skip prompt is drawn after the backdrop so it appears on top of it during
                // the credits.
                spriteBatch.Draw(texASkip, new Vector2(606, 623), Color.White);
            }
        }

        void DrawCreditFade()
        {
            // The alpha here is alphaTracker cast to int and passed through the four-component
            // Color constructor.
            spriteBatch.Draw(texCredit, new Vector2(640, 360), null, new Color(255, 255, 255, (int)alphaTracker), 0f, new Vector2(texCredit.Width / 2, texCredit.Height / 2), 1f, SpriteEffects.None, 0f);
        }

        void DrawTitleFade()
        {
            // TorF picks the phase: when false the title fades with alphaTracker, and when true it
            // is opaque. This mirrors DrawBackdrop, which fades the backdrop only when TorF is
            // true, so title and backdrop fade in separate phases.
            if (!TorF) { spriteBatch.Draw(texDisplay, new Vector2(640, 180), null, new Color(255, 255, 255, (int)alphaTracker), 0f, new Vector2(texDisplay.Width / 2, texDisplay.Height / 2), 1f, SpriteEffects.None, 0f); }
            else { spriteBatch.Draw(texDisplay, new Vector2(640, 180), null, Color.White, 0f, new Vector2(texDisplay.Width / 2, texDisplay.Height / 2), 1f, SpriteEffects.None, 0f); }
        }

        void DrawRetire()
        {
            spriteBatch.Draw(texDisplay, new Vector2(640, 180), null, Color.White, 0f, new Vector2(texDisplay.Width / 2, texDisplay.Height / 2), 1f, SpriteEffects.None, 0f);
            // In trial mode the dialog offers a purchase, or shows a failure notice. Otherwise it
            // asks the player to confirm quitting.
            if (Guide.IsTrialMode)
            {
                // When failedPurchase is set, the failure message replaces the purchase prompt and
                // only a B return button is shown.
                if (!failedPurchase)
                {
                    // The message box is drawn before its text and buttons so that they appear on
                    // top of it.
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                    spriteBatch.Draw(texRetirePurchaseMessage, new Vector2(640, 360), null, Color.White, 0f, new Vector2(texRetirePurchaseMessage.Width / 2, texRetirePurchaseMessage.Height / 2), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(texXPurchase, new Vector2(423, 515), Color.White);
                    spriteBatch.Draw(texATitle, new Vector2(640, 524), null, Color.White, 0f, new Vector2(texATitle.Width / 2, texATitle.Height / 2), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(texBExit, new Vector2(768, 515), Color.White);
                }
                else
                {
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                    spriteBatch.Draw(texPurchaseFailMessage, new Vector2(640, 360), null, Color.White, 0f, new Vector2(texPurchaseFailMessage.Width / 2, texPurchaseFailMessage.Height / 2), 1f, SpriteEffects.None, 0f);
                    // The single return button is centered alone at 591, rather than using the
                    // three-button layout above.
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }
            else
            {
                spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                spriteBatch.Draw(texQuitMessage, new Vector2(640, 360), null, Color.White, 0f, new Vector2(texQuitMessage.Width / 2, texQuitMessage.Height / 2), 1f, SpriteEffects.None, 0f);
                // The confirm and cancel buttons share the message box's button row at y 515.
                spriteBatch.Draw(texAConfirm, new Vector2(426, 515), Color.White);
                spriteBatch.Draw(texBCancel, new Vector2(754, 515), Color.White);
            }
        }

        void DrawTitleDetect()
        {
            // Shows the title with a centered prompt over the backdrop, both in full opacity.
            spriteBatch.Draw(texDisplay, new Vector2(640, 180), null, Color.White, 0f, new Vector2(texDisplay.Width / 2, texDisplay.Height / 2), 1f, SpriteEffects.None, 0f);
            spriteBatch.Draw(texAPlayer, new Vector2(640, 360), null, Color.White, 0f, new Vector2(texAPlayer.Width / 2, texAPlayer.Height / 2), 1f, SpriteEffects.None, 0f);
        }

        void DrawTitleMenu()
        {
            // texMenu is drawn first from the top-left corner, so the title and option labels
            // appear over it.
            spriteBatch.Draw(texMenu, Vector2.Zero, Color.White);
            spriteBatch.Draw(texDisplay, new Vector2(640, 180), null, Color.White, 0f, new Vector2(texDisplay.Width / 2, texDisplay.Height / 2), 1f, SpriteEffects.None, 0f);
            // The color fields do not follow option order: New Game uses text2Color, Skirmish
            // text3Color, Tutorial text1Color, Options text4Color and Database text5Color.
            // Whatever highlights an option must set the matching field.
            spriteBatch.DrawString(fontPescadero, "New Game", new Vector2(563, 300), text2Color);
            spriteBatch.DrawString(fontPescadero, "Skirmish", new Vector2(582, 359), text3Color);
            spriteBatch.DrawString(fontPescadero, "Tutorial", new Vector2(582, 418), text1Color);
            spriteBatch.DrawString(fontPescadero, "Options", new Vector2(585, 477), text4Color);
            spriteBatch.DrawString(fontPescadero, "Database", new Vector2(578, 536), text5Color);

            // In trial mode an X purchase button is added to the bottom row, which shifts the
            // other prompts left. After a failed purchase, the failure box covers the menu
            // instead.
            if (Guide.IsTrialMode)
            {
                if (!failedPurchase)
                {
                    spriteBatch.Draw(texXPurchase, new Vector2(351, 623), Color.White);
                    spriteBatch.Draw(texASelect, new Vector2(598, 623), Color.White);
                    spriteBatch.Draw(texBReturn, new Vector2(825, 623), Color.White);
                }
                else
                {
                    spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                    spriteBatch.Draw(texPurchaseFailMessage, new Vector2(640, 360), null, Color.White, 0f, new Vector2(texPurchaseFailMessage.Width / 2, texPurchaseFailMessage.Height / 2), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
                }
            }
            else
            {
                // Without the purchase button, the full version spaces its two prompts wider apart
                // on the same row at y 623.
                spriteBatch.Draw(texASelect, new Vector2(394, 623), Color.White);
                spriteBatch.Draw(texBReturn, new Vector2(795, 623), Color.White);
            }
        }
    }
}

/*
 * Renders one frame per call: it clears to black, turns menuScaleSetter into a zoom factor, builds
 * three camera transforms, then picks the draw routine for the current screenState. Most menu
 * screens use two passes: the backdrop is drawn through its own camera, then the batch is reopened
 * with the zoomed menu camera. The shooting gallery screens add passes with the gallery camera,
 * and the gallery explosions use additive blending. Every case leaves exactly one batch open, and
 * the single End after the switch closes it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace The_Adhara_War
{
    public partial class God : Game
    {
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // Values outside 1 to 6 leave menuScale at its previous value; for example, setter 3
            // yields 1.1.
            switch (menuScaleSetter)
            {
                case 1: menuScale = 1f; break;
                case 2: menuScale = 1.05f; break;
                case 3: menuScale = 1.1f; break;
                case 4: menuScale = 1.15f; break;
                case 5: menuScale = 1.2f; break;
                case 6: menuScale = 1.25f; break;
            }

            // The backdrop is never zoomed; it only shifts so that menuCamPos sits at the centre
            // of the 1280x720 view.
            Matrix backdropMatrix = Matrix.CreateTranslation(-menuCamPos.X + 640f, -menuCamPos.Y + 360f, 0f);
            // The translation uses half the view divided by the scale, so after scaling,
            // menuCamPos still lands at the screen centre. At scale 1.25 the offset is 512,288,
            // which times 1.25 gives 640,360.
            Matrix menuMatrix = Matrix.CreateTranslation(-menuCamPos.X + 1280f / menuScale / 2f, -menuCamPos.Y + 720f / menuScale / 2f, 0f) * Matrix.CreateScale(menuScale);
            // Same centring rule as the menu camera, using sgCamPos and sgScale.
            Matrix galleryMatrix = Matrix.CreateTranslation(-sgCamPos.X + 1280f / sgScale / 2f, -sgCamPos.Y + 720f / sgScale / 2f, 0f) * Matrix.CreateScale(sgScale);

            switch (screenState)
            {
                case ScreenState.Loading:
                case ScreenState.Waiting:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawLoading();
                    break;
                case ScreenState.LogoFade:
                    // The logo fade draws through the menu camera only, with no backdrop pass.
                    BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.Immediate, menuMatrix);
                    DrawLogoFade();
                    break;
                case ScreenState.CreditFade:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawCreditFade();
                    break;
                case ScreenState.ContinueFade:
                    BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.Immediate, backdropMatrix);
                    DrawBackdrop();
                    break;
                case ScreenState.TitleFade:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawTitleFade();
                    break;
                case ScreenState.Retire:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawRetire();
                    break;
                case ScreenState.TitleDetect:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawTitleDetect();
                    break;
                case ScreenState.TitleMenu:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawTitleMenu();
                    break;
                case ScreenState.NewGameMenu:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawNewGameMenu();
                    break;
                case ScreenState.SkirmishMenu:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawSkirmishMenu();
                    break;
                case ScreenState.OptionsMenu:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawOptionsMenu();
                    break;
                case ScreenState.ShootingGallery:
                    // BackToFront orders gallery sprites by layer depth. The batch must end before
                    // the explosions, because the blend state is fixed for each Begin.
                    BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.BackToFront, galleryMatrix);
                    DrawShootingGallery();
                    spriteBatch.End();
                    BeginSpriteBatch(BlendState.Additive, SpriteSortMode.BackToFront, galleryMatrix);
                    DrawSGExplosions();
                    spriteBatch.End();
                    // Stats use the menu camera, so they stay put while the gallery camera moves.
                    BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.Immediate, menuMatrix);
                    DrawSGStats();
                    break;
                case ScreenState.WarRoom:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawWarRoom();
                    // The explosion overlay appears only while it is alive. Drawing it means
                    // ending the menu batch, because additive blending needs a new Begin.
                    if (bustedExplosion.alive)
                    {
                        spriteBatch.End();
                        BeginSpriteBatch(BlendState.Additive, SpriteSortMode.BackToFront, menuMatrix);
                        // The sheet is treated as 15 frames side by side, using the texture height
                        // for both frame sides. With width 1500 and frame 4, the source x is 400.
                        Rectangle frameRect = new Rectangle(texBustedExplosion.Width / 15 * bustedExplosion.frame, 0, texBustedExplosion.Height, texBustedExplosion.Height);
                        spriteBatch.Draw(texBustedExplosion, bustedExplosion.position, frameRect, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0f);
                    }
                    break;
                case ScreenState.Database:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawDatabase();
                    break;
                case ScreenState.QuickNGData:
                    DrawBackdropLayer(backdropMatrix, menuMatrix);
                    DrawQuickNGData();
                    break;
                case ScreenState.QuickSGData:
                    BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.BackToFront, galleryMatrix);
                    DrawQuickSGDataA();
                    spriteBatch.End();
                    BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.Immediate, menuMatrix);
                    DrawQuickSGDataB();
                    break;
            }

            // Closes whichever batch the chosen case left open.
            spriteBatch.End();
            base.Draw(gameTime);
        }

        private void BeginSpriteBatch(BlendState blendMode, SpriteSortMode sortMode, Matrix transform)
        {
            // The nulls keep SpriteBatch defaults for the sampler, depth-stencil, rasterizer and
            // effect; only sort, blend and transform vary.
            spriteBatch.Begin(sortMode, blendMode, null, null, null, null, transform);
        }

        // Draws the backdrop with its own camera, then opens the batch for the menu layer.
        private void DrawBackdropLayer(Matrix backdropMatrix, Matrix menuMatrix)
        {
            BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.Immediate, backdropMatrix);
            DrawBackdrop();
            spriteBatch.End();
            // This batch stays open for the caller's menu drawing and is closed by the End at the
            // end of Draw.
            BeginSpriteBatch(BlendState.NonPremultiplied, SpriteSortMode.Immediate, menuMatrix);
        }
    }
}

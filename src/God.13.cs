/*
 * Draw routines for the menu and data screens of the God game class. Each method only issues
 * SpriteBatch draw calls and never calls Begin or End, so each one must run inside a batch that is
 * already open. What appears on screen depends on fields that are shared across the class and set
 * elsewhere, such as dataMarker, sgSpecial, sgPlatform, platformFrame, the slider flags and
 * infoState. Button prompts are placed at fixed pixel positions along a footer row at y 623.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace The_Adhara_War
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class God : Microsoft.Xna.Framework.Game
    {
		/// <summary>
		/// Draws the background and then an A prompt. For every dataMarker value except 11 the
		/// prompt is "more". At 11 it becomes the title prompt, drawn 3 px further right. The B
		/// return prompt is always drawn.
		/// </summary>
		void DrawDatabase() {
			spriteBatch.Draw (texDataback, Vector2.Zero, Color.White);
			if (dataMarker != 11) {
				spriteBatch.Draw (texAMore, new Vector2 (396, 623), Color.White);
			} else {
				spriteBatch.Draw (texATitle, new Vector2 (399, 623), Color.White);
			}
			spriteBatch.Draw (texBReturn, new Vector2 (795, 623), Color.White);

		}
        /// <summary>
        /// Only dataMarker values 1 to 3 draw prompts, and any other value leaves just the
        /// background. Marker 1 pairs "more" with close at x 804. Marker 2 pairs "more" with return
        /// at x 795. Marker 3 pairs confirm with return.
        /// </summary>
        void DrawQuickNGData() {
            spriteBatch.Draw(texDataback, Vector2.Zero, Color.White);
            if (dataMarker == 1)
            {
                spriteBatch.Draw(texAMore, new Vector2(396, 623), Color.White);
                spriteBatch.Draw(texBClose, new Vector2(804, 623), Color.White);
            }
            if (dataMarker == 2)
            {
                spriteBatch.Draw(texAMore, new Vector2(396, 623), Color.White);
                spriteBatch.Draw(texBReturn, new Vector2(795, 623), Color.White);
            }
            if (dataMarker == 3)
            {
                spriteBatch.Draw(texAConfirm, new Vector2(381, 623), Color.White);
                spriteBatch.Draw(texBReturn, new Vector2(795, 623), Color.White);
            }
        }
        /// <summary>
        /// Tiles texSGBackdrop1 in a 3x3 grid with cells 2160 px apart, from -2160 to 2160 on each
        /// axis. The centre cell at (0,0) is drawn differently depending on sgSpecial. The layer
        /// depths run from 1 for the tiles, through 0.99 and 0.9 for the overlays, to 0.8 for the
        /// platform. These depths only set the stacking when the batch uses a depth-sorted mode.
        /// Under back-to-front sorting, the lower values land on top.
        /// </summary>
        void DrawQuickSGDataA()
        {
            /* Draw Background and Sector */
            spriteBatch.Draw(texSGBackdrop1, new Vector2(-2160, -2160), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(0, -2160), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(2160, -2160), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(-2160, 0), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            // When sgSpecial is strictly between 3 and 11, the plain tile fills the centre.
            // texSGBackdrop2 is then drawn over it at 0.96 scale, spun by sgSpecialRotation.
            // Because its origin and position are both (1080, 1080), it pivots about the centre
            // cell's middle. For any other sgSpecial, texSGBackdrop2 replaces the centre tile
            // unrotated.
            if (sgSpecial > 3 && sgSpecial < 11) {
                spriteBatch.Draw (texSGBackdrop1, Vector2.Zero, null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
                spriteBatch.Draw (texSGBackdrop2, new Vector2(1080, 1080), null, Color.White, sgSpecialRotation, new Vector2(1080, 1080), 0.96f, SpriteEffects.None, 0.99f);
			} else {
				spriteBatch.Draw (texSGBackdrop2, Vector2.Zero, null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
			}
			spriteBatch.Draw(texSGBackdrop1, new Vector2(2160, 0), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(-2160, 2160), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(0, 2160), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            spriteBatch.Draw(texSGBackdrop1, new Vector2(2160, 2160), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 1f);
            // The extra layer shares sgSpecialRotation with the special backdrop. It pivots about
            // its own centre, placed at (1080, 1080).
            if (sgLayers == 2) {
                spriteBatch.Draw (texSGBackdrop3, new Vector2(1080, 1080), null, Color.White, sgSpecialRotation, new Vector2(texSGBackdrop3.Width/2, texSGBackdrop3.Height/2), 1f, SpriteEffects.None, 0.9f);
            }
            /* Draw Dialing Platform */
            if (sgPlatform > 0 && sgPlatform < 4)
            {
                // For sgPlatform 1 to 3, a platformWIP sector or frame 0 shows the plain platform,
                // and frame 1 shows the lit version. Any other platformFrame value draws no
                // platform at all.
                if (platformFrame == 0 || sectors[wrSectorJump].platformWIP)
                {
                    spriteBatch.Draw(texSGPlatform, new Vector2(1080, 1080), null, Color.White, 0, new Vector2(texSGPlatform.Width / 2, texSGPlatform.Height / 2), 1, SpriteEffects.None, 0.8f);
                }
                else if (platformFrame == 1)
                {
                    spriteBatch.Draw(texSGPlatformLights, new Vector2(1080, 1080), null, Color.White, 0, new Vector2(texSGPlatform.Width / 2, texSGPlatform.Height / 2), 1, SpriteEffects.None, 0.8f);
                }
            }
            /* Lock Platform for Solo Stone */
            else if (sgPlatform == 7)
            {
                spriteBatch.Draw(texSGPlatform, new Vector2(1080, 1080), null, Color.White, 0, new Vector2(texSGPlatform.Width / 2, texSGPlatform.Height / 2), 1, SpriteEffects.None, 0.8f);
            }
            /* Rotating Platform / Any Platform in Between */
            else if (sgPlatform > 3)
            {
                if (sectors[wrSectorJump].platformWIP)
                {
                    spriteBatch.Draw(texSGPlatform, new Vector2(1080, 1080), null, Color.White, 0, new Vector2(texSGPlatform.Width / 2, texSGPlatform.Height / 2), 1, SpriteEffects.None, 0.8f);
                }
                else
                {
                    spriteBatch.Draw(texSGPlatform, new Vector2(1080, 1080), null, Color.White, sgPlatformRotation, new Vector2(texSGPlatform.Width / 2, texSGPlatform.Height / 2), 1, SpriteEffects.None, 0.8f);
                }
            }
        }
		/// <summary>
		/// The confirm prompt's origin is half its size, so it is centred on (640, 632).
		/// </summary>
		void DrawQuickSGDataB() {
			spriteBatch.Draw (texDataback, Vector2.Zero, Color.White);
			spriteBatch.Draw (texAConfirm, new Vector2 (640, 632), null, Color.White, 0, new Vector2 (texAConfirm.Width / 2, texAConfirm.Height / 2), 1, SpriteEffects.None, 0);

		}
        /// <summary>
        /// Draws four settings, each with its own label colour from text1Color to text4Color, plus
        /// a 5x20 marker on each slider. The footer shows either button prompts or a help box,
        /// chosen by infoState.
        /// </summary>
        void DrawOptionsMenu()
        {	
            /* Draw the main menu */
            spriteBatch.Draw(texMenu, Vector2.Zero, Color.White);

            spriteBatch.DrawString(fontPescadero, "DISPLAY", new Vector2(392, 148), text1Color);
            // opMenuString1 is drawn with a horizontal origin of opText1Origin, so its x position
            // shifts by that amount relative to 438.
            spriteBatch.DrawString(fontPescadero, opMenuString1, new Vector2(438, 180), displayColor2, 0, new Vector2(opText1Origin, 0), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontPescadero, "BGM VOLUME", new Vector2(760, 148), text2Color);

            // A marker is drawn white while its slider is being adjusted, and in displayColor2
            // otherwise.
            Color tempColor = displayColor2;
            if (bgmSlider) {
                tempColor = Color.White;
            }
            // bgmVolume is compared exactly against six float steps. The marker x is 800 + 80 ×
            // volume, which is 16 px per 0.2 step; for example, 0.6 gives 848. A value that is not
            // exactly one of these steps draws no marker.
            if (bgmVolume == 0)
            {
                spriteBatch.Draw(texScaler, new Rectangle(800, 187, 5, 20), tempColor);
            }
            else if (bgmVolume == 0.2f)
            {
                spriteBatch.Draw(texScaler, new Rectangle(816, 187, 5, 20), tempColor);
            }
            else if (bgmVolume == 0.4f)
            {
                spriteBatch.Draw(texScaler, new Rectangle(832, 187, 5, 20), tempColor);
            }
            else if (bgmVolume == 0.6f)
            {
                spriteBatch.Draw(texScaler, new Rectangle(848, 187, 5, 20), tempColor);
            }
            else if (bgmVolume == 0.8f)
            {
                spriteBatch.Draw(texScaler, new Rectangle(864, 187, 5, 20), tempColor);
            }
            else if (bgmVolume == 1)
            {
                spriteBatch.Draw(texScaler, new Rectangle(880, 187, 5, 20), tempColor);
            }

            spriteBatch.DrawString(fontPescadero, "SCALE", new Vector2(404, 309), text3Color);
            tempColor = displayColor2;
            if (scaleSlider) {
                tempColor = Color.White;
            }
            // The scale marker's x is computed rather than looked up, at 16 px per step; for
            // example, a menuScaleSetter of 3 gives 380 + 48 = 428. No range is checked here.
            spriteBatch.Draw(texScaler, new Rectangle((380 + (16 * menuScaleSetter)), 349, 5, 20), tempColor);
            spriteBatch.DrawString(fontPescadero, "TRANSPARENCY", new Vector2(748, 309), text4Color);
            // The slider bar is tinted with displayColor1, using menuTrans as its alpha, so it
            // previews the transparency setting itself.
            spriteBatch.Draw(texSlider, new Vector2(782, 351), new Color(displayColor1, menuTrans));
            tempColor = displayColor2;
            if (transSlider)
            {
                tempColor = Color.White;
            }
            // Alphas run from 255 down to 96 in roughly 32-unit steps, and each step moves the
            // marker 16 px right, from 799 to 879. The tests are separate ifs, but since the
            // values are distinct at most one marker draws. Any other alpha value draws no marker.
            if (menuTrans == 255)
            {
                spriteBatch.Draw(texScaler, new Rectangle(799, 349, 5, 20), tempColor);
            }
            if (menuTrans == 224)
            {
                spriteBatch.Draw(texScaler, new Rectangle(815, 349, 5, 20), tempColor);
            }
            if (menuTrans == 192)
            {
                spriteBatch.Draw(texScaler, new Rectangle(831, 349, 5, 20), tempColor);
            }
            if (menuTrans == 160)
            {
                spriteBatch.Draw(texScaler, new Rectangle(847, 349, 5, 20), tempColor);
            }
            if (menuTrans == 128)
            {
                spriteBatch.Draw(texScaler, new Rectangle(863, 349, 5, 20), tempColor);
            }
            if (menuTrans == 96)
            {
                spriteBatch.Draw(texScaler, new Rectangle(879, 349, 5, 20), tempColor);
            }
            // An infoState of 0 means no help box is open, so the footer prompts are shown. The
            // middle prompt reads "adjust" while any slider is active, and "select" otherwise.
            if (infoState == 0)
            {
                spriteBatch.Draw(texYInfo, new Vector2(375, 623), Color.White);
                if (bgmSlider || scaleSlider || transSlider) {
                    spriteBatch.Draw (texLRAdjust, new Vector2 (580, 623), Color.White);
                } else {
                    spriteBatch.Draw (texASelect, new Vector2 (598, 623), Color.White);
                }
                spriteBatch.Draw (texBReturn, new Vector2 (825, 623), Color.White);
            }
            else
            {
                // Each help title and description is placed around x 640 using a fixed origin
                // offset written per string, not a measured width. Changing any text means
                // updating its origin to match.
                spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                /* Display Selector Info */
                if (infoState == InfoState.Display)
                {
                    spriteBatch.DrawString(fontPescadero, "DISPLAY", new Vector2(640, 197), displayColor2, 0f, new Vector2(47, 8), 1f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This control toggles frame and text colors.", new Vector2(640, 360), displayColor1, 0f, new Vector2(217, 12), 1f, SpriteEffects.None, 0);
                }
                /* Display Background Noisemaker Info */
                if (infoState == InfoState.BGMVolume)
                {
                    spriteBatch.DrawString(fontPescadero, "BGM VOLUME", new Vector2(640, 197), displayColor2, 0f, new Vector2(81, 8), 1f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This slider adjusts the level of the background music.", new Vector2(640, 360), displayColor1, 0f, new Vector2(271, 12), 1f, SpriteEffects.None, 0);
                }
                /* Display Window Scaler Info */
                if (infoState == InfoState.Scale)
                {
                    spriteBatch.DrawString(fontPescadero, "SCALE", new Vector2(640, 197), displayColor2, 0f, new Vector2(35, 8), 1f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This slider adjusts the size of the game window.", new Vector2(640, 360), displayColor1, 0f, new Vector2(245, 12), 1f, SpriteEffects.None, 0);
                }
                /* Display Transparency Info */
                if (infoState == InfoState.Transparency)
                {
                    spriteBatch.DrawString(fontPescadero, "TRANSPARENCY", new Vector2(640, 197), displayColor2, 0f, new Vector2(94, 8), 1f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(fontPescadero, "This slider adjusts the visibility of grids and meters.", new Vector2(640, 360), displayColor1, 0f, new Vector2(264, 12), 1f, SpriteEffects.None, 0);
                }

                // The return prompt inside the box is drawn for every non-zero infoState, even one
                // that matches none of the four help entries.
                spriteBatch.Draw(texBReturn, new Vector2(591, 515), Color.White);
            }
        }
    }
}

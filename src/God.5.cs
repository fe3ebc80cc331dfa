/*
 * Per-frame update handlers for the game's non-gameplay screens: a startup wait, logo and title
 * fades, a paged database viewer, two quick-guide screens, a credits roll, a continue screen, a
 * retire/exit prompt and a press-start detector. Each handler reads controller state and shared
 * fields, and moves the game on by assigning screenState, loading the textures, font and music the
 * next screen needs. alphaTracker and TorF together drive the fades; TorF marks whether the fade
 * is running down. dataMarker holds the current page, and opMenuString1 picks the "Guard" art set
 * or the alternate one. Every handler except the logo fade does nothing while the Guide overlay is
 * visible or the window is inactive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_Adhara_War
{
    public partial class God : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Counts drawMarker down by one on each active frame. The frame that brings it to zero
        /// loads the default backdrop and hands over to TitleFade.
        /// </summary>
        private void UpdateWaiting()
        {
            if (!Guide.IsVisible && base.IsActive)
            {
                // Only a positive counter is processed, so if drawMarker is already zero this
                // method changes nothing. For example, starting at 3, the third active call
                // reaches 0 and switches screens.
                if (drawMarker > 0)
                {
                    drawMarker--;
                    if (drawMarker == 0)
                    {
                        // The backdrop is loaded before the state change so TitleFade has its
                        // texture ready on its first frame.
                        texMenuBackdrop = base.Content.Load<Texture2D>(@"GFX\System\Backdrops\Default Backdrop");
                        screenState = ScreenState.TitleFade;
                    }
                }
            }
        }

        /// <summary>
        /// Runs a full fade-in and fade-out, then moves to the title. alphaTracker climbs by one
        /// per call while TorF is false and falls by one while it is true. Starting from 0, that is
        /// 255 calls up and 255 down, 510 in all. There is no Guide or IsActive check, so the fade
        /// keeps running while the overlay is shown.
        /// </summary>
        private void UpdateLogoFade()
        {
            //Image fade transition method:

            if (!TorF)
            {
                alphaTracker += 1;
            }
            else
            {
                alphaTracker -= 1;
            }
            // The !TorF test lets the direction flip only once, on the way up; on the way down 255
            // is passed through without flipping back.
            if (alphaTracker == 255 && !TorF)
            {
                TorF = true;
            }

            //Switch in the game screen after alpha is at 0:
            if (alphaTracker == 0)
            {
                // TorF is cleared so the next fade that uses these shared fields starts by
                // counting up again. The title image and default backdrop are then loaded before
                // switching to TitleFade.
                TorF = false;
                texDisplay = base.Content.Load<Texture2D>(@"GFX\System\Game Title");
                texMenuBackdrop = base.Content.Load<Texture2D>(@"GFX\System\Backdrops\Default Backdrop");
                screenState = ScreenState.TitleFade;
            }
        }

        /// <summary>
        /// Pages through database images 1 to 11 with player one's pad: A moves forward and B moves
        /// back. Each step loads the texture for the page being moved to. Stepping back to page 1
        /// loads its G1 or H1 image, but the image shown on first entering page 1 is not loaded
        /// here.
        /// </summary>
        private void UpdateDatabase()
        {
            if (!Guide.IsVisible && base.IsActive)
            {
                //Left forward:
                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                {
                    // A on the last page (11) leaves the database. The page is reset to 1 so the
                    // next visit starts from the beginning.
                    if (dataMarker == 11)
                    {

                        //Return screen:
                        sfxMenuReturn.Play(0.1f, 0f, 0f);
                        dataMarker = 1;
                        screenState = ScreenState.TitleMenu;
                        return;
                    }
                    else
                    {
                        sfxWindowPageForward.Play(0.1f, 0f, 0f);
                        // The page number rises first, then the texture for the new number is
                        // loaded. For example, pressing A on page 4 sets dataMarker to 5 and loads
                        // G5 or H5.
                        dataMarker++;
                        // "Guard" selects the G image set; any other value of opMenuString1
                        // selects the H set.
                        if (opMenuString1 == "Guard")
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G2"); }
                            else if (dataMarker == 3) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G3"); }
                            else if (dataMarker == 4) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G4"); }
                            else if (dataMarker == 5) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G5"); }
                            else if (dataMarker == 6) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G6"); }
                            else if (dataMarker == 7) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G7"); }
                            else if (dataMarker == 8) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G8"); }
                            else if (dataMarker == 9) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G9"); }
                            else if (dataMarker == 10) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G10"); }
                            else if (dataMarker == 11) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G11"); }
                        }
                        else
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H2"); }
                            else if (dataMarker == 3) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H3"); }
                            else if (dataMarker == 4) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H4"); }
                            else if (dataMarker == 5) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H5"); }
                            else if (dataMarker == 6) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H6"); }
                            else if (dataMarker == 7) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H7"); }
                            else if (dataMarker == 8) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H8"); }
                            else if (dataMarker == 9) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H9"); }
                            else if (dataMarker == 10) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H10"); }
                            else if (dataMarker == 11) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H11"); }
                        }
                    }
                }

                //Left back
                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                {
                    // B on page 1 returns to the title menu and leaves dataMarker at 1.
                    if (dataMarker == 1)
                    {
                        //Return screen:
                        sfxMenuReturn.Play(0.1f, 0f, 0f);
                        screenState = ScreenState.TitleMenu;
                        return;
                    }
                    else
                    {
                        // The A and B checks are independent. If both are newly pressed on a
                        // non-final page in one frame, the forward step runs first and this back
                        // step then reverses it.
                        sfxWindowPageBack.Play(0.1f, 0f, 0f);
                        if (opMenuString1 == "Guard")
                        {
                            // Each case loads the image one below the current page. For example,
                            // on page 3 this loads G2 (or H2), and dataMarker then drops to 2.
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G1"); }
                            else if (dataMarker == 3) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G2"); }
                            else if (dataMarker == 4) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G3"); }
                            else if (dataMarker == 5) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G4"); }
                            else if (dataMarker == 6) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G5"); }
                            else if (dataMarker == 7) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G6"); }
                            else if (dataMarker == 8) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G7"); }
                            else if (dataMarker == 9) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G8"); }
                            else if (dataMarker == 10) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G9"); }
                            else if (dataMarker == 11) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G10"); }
                        }
                        else
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H1"); }
                            else if (dataMarker == 3) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H2"); }
                            else if (dataMarker == 4) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H3"); }
                            else if (dataMarker == 5) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H4"); }
                            else if (dataMarker == 6) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H5"); }
                            else if (dataMarker == 7) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H6"); }
                            else if (dataMarker == 8) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H7"); }
                            else if (dataMarker == 9) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H8"); }
                            else if (dataMarker == 10) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H9"); }
                            else if (dataMarker == 11) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H10"); }
                        }
                        // The decrement comes after the loads because the chains above compare
                        // against the page being left.
                        dataMarker--;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a three-page guide, using database images 5 to 7, to either player one or player
        /// two. Leaving from either end marks the first new-game guide as seen, starts the war-room
        /// music and enters WarRoom.
        /// </summary>
        private void UpdateQuickNGData()
        {
            if (!Guide.IsVisible && base.IsActive)
            {

                //File 1 forward:
                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true
                    || GamePad.GetState((PlayerIndex)playerTwo).Buttons.A == ButtonState.Pressed && buttonReleasedP2A == true)
                {
                    // A on page 3 finishes the guide. The page is reset to 1, and the return skips
                    // the B check in the same frame.
                    if (dataMarker == 3)
                    {
                        firstNewGame = false;

                        //Return screen:
                        sfxWindowClose.Play(0.1f, 0f, 0f);
                        dataMarker = 1;
                        MediaPlayer.Play(bgmWarRoom);
                        MediaPlayer.Volume = bgmVolume;
                        screenState = ScreenState.WarRoom;
                        return;
                    }
                    else
                    {
                        sfxWindowPageForward.Play(0.1f, 0f, 0f);
                        // Guide page n shows database image n + 4. For example, A on page 1 makes
                        // dataMarker 2 and loads G6 or H6.
                        dataMarker++;
                        if (opMenuString1 == "Guard")
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G6"); }
                            if (dataMarker == 3) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G7"); }
                        }
                        else
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H6"); }
                            if (dataMarker == 3) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H7"); }
                        }
                    }
                }

                //File 1 back:
                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true
                    || GamePad.GetState((PlayerIndex)playerTwo).Buttons.B == ButtonState.Pressed && buttonReleasedP2B == true)
                {
                    // B on page 1 also leaves for WarRoom. dataMarker is already 1 here, so no
                    // reset is needed.
                    if (dataMarker == 1)
                    {
                        firstNewGame = false;

                        //Return screen:
                        sfxWindowClose.Play(0.1f, 0f, 0f);
                        MediaPlayer.Play(bgmWarRoom);
                        MediaPlayer.Volume = bgmVolume;
                        screenState = ScreenState.WarRoom;
                    }
                    else
                    {
                        sfxWindowPageBack.Play(0.1f, 0f, 0f);
                        // After the decrement, page 2 reloads image 6 and page 1 reloads image 5.
                        // This undoes the forward mapping.
                        dataMarker--;
                        if (opMenuString1 == "Guard")
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G6"); }
                            if (dataMarker == 1) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database G5"); }
                        }
                        else
                        {
                            if (dataMarker == 2) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H6"); }
                            if (dataMarker == 1) { texDataback = base.Content.Load<Texture2D>(@"GFX\Database\Database H5"); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-page skirmish guide. A from either player marks it as seen, starts the
        /// shooting-gallery music and enters ShootingGallery.
        /// </summary>
        private void UpdateQuickSGData()
        {
            if (!Guide.IsVisible && base.IsActive)
            {

                //File 1 forward:
                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true
                    || GamePad.GetState((PlayerIndex)playerTwo).Buttons.A == ButtonState.Pressed && buttonReleasedP2A == true)
                {
                    firstSkirmish = false;
                    //Return screen:
                    sfxWindowClose.Play(0.1f, 0f, 0f);
                    MediaPlayer.Play(bgmShootingGallery);
                    // The music is raised by 0.2 over bgmVolume, but only when bgmVolume is above
                    // zero. When it is zero the volume is left unassigned here.
                    if (bgmVolume > 0)
                    {
                        MediaPlayer.Volume = bgmVolume + 0.2f;
                    }
                    screenState = ScreenState.ShootingGallery;
                }
            }
        }

        /// <summary>
        /// Rolls a sequence of credit images, each faded in and out, and then moves to
        /// ContinueFade. Player one's A skips the roll at any point.
        /// </summary>
        private void UpdateCreditFade()
        {
            if (!Guide.IsVisible && base.IsActive)
            {

                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                {
                    MediaPlayer.Play(bgmTheme);
                    MediaPlayer.Volume = bgmVolume;
                    sfxCommandB.Play(0.1f, 0f, 0f);
                    // alphaTracker is set to 255 so the next screen starts fully opaque.
                    alphaTracker = 255;
                    texMenuBackdrop = base.Content.Load<Texture2D>(@"GFX\System\Backdrops\Default Backdrop");
                    // The tutorial flag decides where a skip leads. While it is set, the title
                    // menu art and font are loaded, the flag is cleared and the title menu opens;
                    // otherwise the new-game menu opens.
                    if (tutorial)
                    {
                        if (opMenuString1 == "Guard")
                        {
                            texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 1");
                        }
                        else
                        {
                            texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 2");
                        }
                        tutorial = false;
                        fontPescadero = base.Content.Load<SpriteFont>(@"GFX\System\Pescadero 24");
                        screenState = ScreenState.TitleMenu;
                    }
                    else
                    {
                        screenState = ScreenState.NewGameMenu;
                    }
                    return;
                }
                else
                {
                    // Same up-then-down fade as the logo: one step per call, flipping at 255 on
                    // the way up.
                    if (!TorF)
                    {
                        alphaTracker += 1;
                    }
                    else
                    {
                        alphaTracker -= 1;
                    }
                    if (alphaTracker == 255 && !TorF)
                    {
                        TorF = true;
                    }
                    // Requiring TorF means the zero that a fade starts from is ignored; only the
                    // zero at the end of a fade-out advances the roll.
                    if (alphaTracker == 0 && TorF)
                    {
                        // creditTracker selects the next image, 0 through 5 loading six credits in
                        // order. TorF is cleared so each new image fades in from 0. Starting from
                        // 0, each image therefore takes 510 calls.
                        if (creditTracker == 0)
                        {
                            TorF = false;
                            texCredit = base.Content.Load<Texture2D>(@"GFX\Credits\AD Credit");
                            creditTracker = 1;
                        }
                        else if (creditTracker == 1)
                        {
                            TorF = false;
                            texCredit = base.Content.Load<Texture2D>(@"GFX\Credits\Playtesters Credit");
                            creditTracker = 2;
                        }
                        else if (creditTracker == 2)
                        {
                            TorF = false;
                            texCredit = base.Content.Load<Texture2D>(@"GFX\Credits\AP Credit");
                            creditTracker = 3;
                        }
                        else if (creditTracker == 3)
                        {
                            TorF = false;
                            texCredit = base.Content.Load<Texture2D>(@"GFX\Credits\TSGT Credit");
                            creditTracker = 4;
                        }
                        else if (creditTracker == 4)
                        {
                            TorF = false;
                            texCredit = base.Content.Load<Texture2D>(@"GFX\Credits\WRT Credit");
                            creditTracker = 5;
                        }
                        else if (creditTracker == 5)
                        {
                            TorF = false;
                            texCredit = base.Content.Load<Texture2D>(@"GFX\Credits\ET Credit");

                            creditTracker = 6;
                        }
                        else if (creditTracker == 6)
                        {
                            // After the sixth loaded credit finishes its fade, creditTracker is
                            // reset to 0 for a later roll, and the continue backdrop is loaded
                            // before switching screens.
                            TorF = false;
                            creditTracker = 0;
                            texMenuBackdrop = base.Content.Load<Texture2D>(@"GFX\System\Backdrops\Continue Backdrop");
                            screenState = ScreenState.ContinueFade;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fades the continue screen in and waits for player one's A. That press follows the same
        /// path as skipping the credits: the theme music, opacity 255, and then either the title
        /// menu (while in the tutorial) or the new-game menu.
        /// </summary>
        private void UpdateContinueFade()
        {
            if (!Guide.IsVisible && base.IsActive)
            {
                if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                {
                    //To new game:
                    MediaPlayer.Play(bgmTheme);
                    MediaPlayer.Volume = bgmVolume;
                    sfxCommandB.Play(0.1f, 0f, 0f);
                    alphaTracker = 255;
                    texMenuBackdrop = base.Content.Load<Texture2D>(@"GFX\System\Backdrops\Default Backdrop");
                    if (tutorial)
                    {
                        if (opMenuString1 == "Guard")
                        {
                            texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 1");
                        }
                        else
                        {
                            texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 2");
                        }
                        tutorial = false;
                        fontPescadero = base.Content.Load<SpriteFont>(@"GFX\System\Pescadero 24");
                        screenState = ScreenState.TitleMenu;
                    }
                    else
                    {
                        screenState = ScreenState.NewGameMenu;
                    }
                    return;
                }
                else
                {
                    // alphaTracker only climbs here and holds once it reaches 255. There is no
                    // fade-out, so the screen stays until A is pressed.
                    if (alphaTracker != 255)
                    {
                        alphaTracker += 1;

                    }
                }
            }
        }

        /// <summary>
        /// alphaTracker rises by one per active call. Only when it reaches exactly 0 does anything
        /// happen: the first time sets TorF, and the second time moves to TitleDetect and clears
        /// TorF. This means two passes to 0 are needed before the screen changes.
        /// </summary>
        private void UpdateTitleFade()
        {
            if (!Guide.IsVisible && base.IsActive)
            {
                alphaTracker++;
                if (alphaTracker == 0)
                {
                    if (!TorF)
                    {
                        TorF = true;
                    }
                    else
                    {
                        screenState = ScreenState.TitleDetect;
                        TorF = false;
                    }
                }
            }
        }

        /// <summary>
        /// Retire prompt for player one. Its buttons depend on whether the game is running as a
        /// trial.
        /// </summary>
        private void UpdateRetire()
        {
            if (!Guide.IsVisible && base.IsActive)
            {
                // In the trial, A returns to the title menu, B exits the game and X tries to open
                // the purchase flow.
                if (Guide.IsTrialMode)
                {
                    // While the failed-purchase notice is up, only B is read, and it dismisses the
                    // notice.
                    if (failedPurchase)
                    {
                        if (GamePad.GetState((PlayerIndex)playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                        {
                            failedPurchase = false;
                            sfxWindowClose.Play(0.1f, 0f, 0f);
                        }
                    }
                    else
                    {
                        // Going back to the title menu reloads the font and the Guard or alternate
                        // menu art before the state change, as the other title-menu returns do.
                        if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                        {
                            //to title menu
                            sfxMenuReturn.Play(0.1f, 0f, 0f);

                            fontPescadero = base.Content.Load<SpriteFont>(@"GFX\System\Pescadero 24");
                            if (opMenuString1 == "Guard")
                            {
                                texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 1");
                            }
                            else
                            {
                                texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 2");
                            }
                            screenState = ScreenState.TitleMenu;
                        }
                        if (GamePad.GetState((PlayerIndex)playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                        {
                            base.Exit();
                        }
                        // X checks the sign-in state of player one's profile. Purchase is offered
                        // only to a signed-in profile whose privileges allow content purchases.
                        if (GamePad.GetState((PlayerIndex)playerOne).Buttons.X == ButtonState.Pressed && buttonReleasedP1X == true)
                        {
                            if (Gamer.SignedInGamers[playerOne] != null && Gamer.SignedInGamers[playerOne].Privileges.AllowPurchaseContent)
                            {
                                Guide.ShowMarketplace(playerOne);
                            }
                            else
                            {
                                // A signed-in profile without purchase rights gets the
                                // failed-purchase notice and its sound instead.
                                if (Gamer.SignedInGamers[playerOne] != null)
                                {
                                    sfxWindowOpen.Play(0.1f, 0f, 0f);
                                    failedPurchase = true;
                                }
                                else
                                {
                                    // With no profile signed in, the sign-in Guide opens with one
                                    // pane and online profiles only.
                                    Guide.ShowSignIn(1, true);

                                }
                            }
                        }
                    }
                }//End of trial mode stuffs
                else
                {
                    // In the full version the mapping is reversed from the trial: A exits and B
                    // returns to the title menu.
                    if (GamePad.GetState((PlayerIndex)playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                    {
                        base.Exit();
                    }
                    if (GamePad.GetState((PlayerIndex)playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                    {
                        sfxMenuReturn.Play(0.1f, 0f, 0f);
                        fontPescadero = base.Content.Load<SpriteFont>(@"GFX\System\Pescadero 24");
                        if (opMenuString1 == "Guard")
                        {
                            texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 1");
                        }
                        else
                        {
                            texMenu = base.Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 2");
                        }
                        screenState = ScreenState.TitleMenu;
                    }
                }
            }
        }


        /// <summary>
        /// Waits for A on any of the four controllers and makes the pad that pressed it player one
        /// before opening the title menu.
        /// </summary>
        private void UpdateTitleDetect()
        {
            if (!Guide.IsVisible && base.IsActive)
            {
                for (int i = 0; i < 4; i++)
                {
                    // The release gate checked is buttonReleasedP1A for every pad, whichever index
                    // is being tested.
                    if (GamePad.GetState((PlayerIndex)i).Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                    {
                        sfxEngaged.Play(0.1f, 0f, 0f);
                        // The loop does not stop at the first press. If several pads press A in
                        // the same frame, each plays the sound and the highest index ends up as
                        // playerOne.
                        playerOne = (PlayerIndex)i;
                        screenState = ScreenState.TitleMenu;
                    }
                }
            }

        }
    }
}

/*
 * Handles player one's gamepad input for the options menu, which is a two-by-two grid of items.
 * Item 1 switches the colour theme, and items 2 to 4 open sliders for music volume, display
 * scaling and transparency. The cursor is kept in menuSelect and in the text colour fields: White
 * marks the item under the cursor and displayColor1 marks the rest. A bool for each slider turns
 * left and right from cursor moves into value changes. infoState gates all of this, because while
 * an info window is open only B is read, and B then closes the window.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics.PackedVector;

namespace The_Adhara_War
{
    public partial class God : Microsoft.Xna.Framework.Game
    {
        #region Options
        /// <summary>
        /// Handles one call's worth of input. Each button check is a separate if rather than an
        /// else-if, so several actions can run in the same call in the order A, B, Y, right, left,
        /// up, down. The buttonReleasedP1 flags are only read here and make the buttons and DPad
        /// act on a press edge.
        /// </summary>
        void UpdateOptionsMenu()
        {
            // No input is read while the platform Guide overlay is visible or the game is
            // inactive. Since the jump counters are decremented inside this block, they also stop
            // counting down in that state.
            if (!Guide.IsVisible && IsActive)
            {
                    // When an info window is open, the else branch below handles it and only
                    // checks B, so no menu navigation or slider change can happen behind the
                    // window.
                    if (infoState == InfoState.None)
                    {
                        //Select: A
                        if (GamePad.GetState(playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A)
                        {
                            // A on item 1 flips the colour theme. The cursor stays on item 1
                            // afterwards.
                            if (menuSelect == 1)
                            {
                                // Every sound in this menu plays through SoundEffect.Play with
                                // volume 0.1, pitch 0 and pan 0.
                                sfxCommandA.Play(0.1f, 0, 0);
                                // The label string is itself the theme state. Any value other than
                                // "Guard" goes to the else branch, which resets everything to
                                // "Guard", so the toggle always ends on one of the two labels.
                                if (opMenuString1 == "Guard")
                                {
                                    // displayColor1 is the colour for items not under the cursor.
                                    // displayColor2 is set with it for each theme but is not read
                                    // in this method.
                                    displayColor1 = Color.Orange;
                                    displayColor2 = new Color(255, 230, 0);
                                    opMenuString1 = "Hegemony";
                                    // The origin value changes together with the label, 55 for
                                    // "Hegemony" and 31 for "Guard".
                                    opText1Origin = 55;
                                    // ContentManager caches assets by name, so switching themes
                                    // back and forth returns textures that are already loaded
                                    // after the first load of each.
                                    texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Options Menu 2");
                                    texMessageBox = Content.Load<Texture2D>("GFX\\WR\\Message Box 2");                                    
                                }
                                else
                                {
                                    // These are the "Guard" theme colours, which also serve as the
                                    // reset for any unrecognised label.
                                    displayColor1 = new Color(128, 172, 255);
                                    displayColor2 = new Color(128, 236, 255);
                                    opMenuString1 = "Guard";
                                    opText1Origin = 31;
                                    texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Options Menu 1");
                                    texMessageBox = Content.Load<Texture2D>("GFX\\WR\\Message Box 1");                                    
                                }                                
                                // text1Color stays White because the cursor is on item 1. The
                                // other three items are recoloured so they take on the new theme's
                                // unselected colour right away.
                                text2Color = displayColor1;
                                text3Color = displayColor1;
                                text4Color = displayColor1;                                
                            }

                            //Options: Background Music Volume
                            if (menuSelect == 2 && !bgmSlider)
                            {                                                                
                                // Opening a slider freezes the cursor, because the direction
                                // handlers below skip navigation while any slider flag is set.
                                // Since menuSelect cannot change, at most one slider can be open
                                // at a time.
                                sfxWindowOpen.Play(0.1f, 0, 0);
                                bgmSlider = true;
                                // The item being edited is drawn in the theme colour instead of
                                // White. Closing the slider with B sets it back to White.
                                text2Color = displayColor1;
                            }

                            //Options: Display Scaling
                            if (menuSelect == 3 && !scaleSlider)
                            {
                                // This opens the scaling slider, following the same rules as the
                                // volume slider: the cursor is locked and item 3 takes the theme
                                // colour.
                                sfxWindowOpen.Play(0.1f, 0, 0);
                                scaleSlider = true;
                                text3Color = displayColor1;
                            }

                            //Options: Transparency Setting
                            if (menuSelect == 4 && !transSlider)
                            {
                                // This opens the transparency slider for item 4. The colour change
                                // and the flag are set in the opposite order to the other two
                                // sliders, which has no effect since both are applied within the
                                // same call.
                                sfxWindowOpen.Play(0.1f, 0, 0);
                                text4Color = displayColor1;
                                transSlider = true;
                            }
                        }

                        //Cancel: B
                        if (GamePad.GetState(playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                        {                                   
                            // B has two roles. With no slider open it leaves for the title menu;
                            // with a slider open it only closes that slider and the options screen
                            // stays.
                            if (!bgmSlider && !scaleSlider && !transSlider)
                            {
                                sfxMenuReturn.Play(0.1f, 0, 0);
                                // Leaving reloads the Pescadero 24 font and the title textures, so
                                // the title menu is drawn with its own assets.
                                fontPescadero = Content.Load<SpriteFont>("GFX\\System\\Pescadero 24");                                
                                // The title cursor is placed on its fourth item, which matches
                                // text4Color being set to White below. Both jump counters are
                                // cleared so a held stick is not delayed on the new screen.
                                menuSelect = 4;
                                menuJumpX = 0;
                                menuJumpY = 0;
                                // The title menu texture follows the current theme label, so a
                                // "Hegemony" choice made here carries over to the title screen.
                                if (opMenuString1 == "Guard") texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu 1");
                                else texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu 2");
                                // Only the fourth title item gets White, and all the others get
                                // the theme's unselected colour.
                                text1Color = displayColor1;
                                text2Color = displayColor1;
                                text3Color = displayColor1;
                                text4Color = Color.White;
                                text5Color = displayColor1;
                                text6Color = displayColor1;
                                texMenuBackdrop = Content.Load<Texture2D>("GFX\\System\\Backdrops\\Default Backdrop");
                                // Changing screenState hands control to the title menu handler, so
                                // this method stops running until the options screen is entered
                                // again.
                                screenState = ScreenState.TitleMenu;
                            }
                            else
                            {
                                // Only one slider can be open, so just one of these branches
                                // applies. Each one clears its flag and sets its item's text back
                                // to White to mark the cursor.
                                sfxWindowClose.Play(0.1f, 0, 0);
                                if (bgmSlider)
                                {
                                    bgmSlider = false;
                                    text2Color = Color.White;
                                }
                                else if (scaleSlider)
                                {
                                    scaleSlider = false;
                                    text3Color = Color.White;
                                }
                                else
                                {
                                    text4Color = Color.White;
                                    transSlider = false;
                                }
                            }
                        }

                        //Information: Y
                        if (GamePad.GetState(playerOne).Buttons.Y == ButtonState.Pressed && buttonReleasedP1Y)
                        {
                            // Y is not gated by the slider flags, so it also opens info while a
                            // slider is open. The open slider flag is kept and is still active
                            // after the window closes.
                            sfxWindowOpen.Play(0.1f, 0, 0);
                            // Each of the four items maps to its own info state. A menuSelect
                            // outside 1 to 4 plays the sound but leaves infoState as None.
                            if (menuSelect == 1) infoState = InfoState.Display;
                            else if (menuSelect == 2) infoState = InfoState.BGMVolume;                            
                            else if (menuSelect == 3) infoState = InfoState.Scale;
                            else if (menuSelect == 4) infoState = InfoState.Transparency;
                        }

                        //Right: Left Stick & DPad
                        if (GamePad.GetState(playerOne).ThumbSticks.Left.X > 0.25f && menuJumpX == 0 ||
                            GamePad.GetState(playerOne).DPad.Right == ButtonState.Pressed && buttonReleasedP1Right)
                        {
                            // Only the stick starts a repeat delay, because the DPad already acts
                            // once per press through its released flag. For example, a held stick
                            // sets 15 here, the decrement at the end brings it to 14 in the same
                            // call, and it reaches 0 after 14 more calls, so the move repeats
                            // every 15 calls.
                            if (GamePad.GetState(playerOne).DPad.Right != ButtonState.Pressed) menuJumpX = 15;
                            // Items 1 and 2 share a row, and so do items 3 and 4. Right therefore
                            // swaps within the row and wraps, so 2 goes back to 1. The two items'
                            // colours are swapped so White follows the cursor.
                            if (!bgmSlider && !scaleSlider && !transSlider)
                            {
                                sfxMenuCursorDown.Play(0.1f, 0, 0);
                                if (menuSelect == 1)
                                {
                                    menuSelect = 2;
                                    text1Color = displayColor1;
                                    text2Color = Color.White;
                                }
                                else if (menuSelect == 2)
                                {
                                    menuSelect = 1;
                                    text1Color = Color.White;
                                    text2Color = displayColor1;
                                }
                                else if (menuSelect == 3)
                                {
                                    menuSelect = 4;
                                    text3Color = displayColor1;
                                    text4Color = Color.White;
                                }
                                else if (menuSelect == 4)
                                {
                                    menuSelect = 3;
                                    text3Color = Color.White;
                                    text4Color = displayColor1;
                                }
                            }
                            else
                            {
                                // With a slider open, right raises its setting by one step. Items
                                // whose slider is not open are unaffected, since the open slider
                                // always belongs to the current menuSelect.
                                if (menuSelect == 2)
                                {
                                    // Volume moves in steps of 0.2 from 0 to 1. For example, 0.4
                                    // becomes 0.6, and MediaPlayer.Volume is set to match so the
                                    // change is heard at once. At 1 the guard fails and no sound
                                    // plays.
                                    if (bgmVolume < 1)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        // Exact float comparisons work here because each branch
                                        // assigns the same literal that the next comparison
                                        // checks. A value other than these six steps plays the
                                        // sound but is left as it is.
                                        if (bgmVolume == 0)
                                        {
                                            bgmVolume = 0.2f;
                                            MediaPlayer.Volume = 0.2f;
                                        }
                                        else if (bgmVolume == 0.2f)
                                        {
                                            bgmVolume = 0.4f;
                                            MediaPlayer.Volume = 0.4f;
                                        }
                                        else if (bgmVolume == 0.4f)
                                        {
                                            bgmVolume = 0.6f;
                                            MediaPlayer.Volume = 0.6f;
                                        }
                                        else if (bgmVolume == 0.6f)
                                        {
                                            bgmVolume = 0.8f;
                                            MediaPlayer.Volume = 0.8f;
                                        }
                                        else if (bgmVolume == 0.8f)
                                        {
                                            bgmVolume = 1;
                                            MediaPlayer.Volume = 1;
                                        }
                                    }
                                }
                                else if (menuSelect == 3)
                                {
                                    // Scaling stays within 1 to 6. The guard allows an increment
                                    // only from 5 or below, so 5 becomes 6 and 6 stays 6 with no
                                    // sound.
                                    if (menuScaleSetter <= 5)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        menuScaleSetter++;
                                    }
                                }
                                else if (menuSelect == 4)
                                {
                                    // Right lowers menuTrans through 255, 224, 192, 160, 128 and
                                    // 96, so each step is 32 apart except the first, which is 31.
                                    // At 96, or at any value not listed, nothing changes and no
                                    // sound plays, because each sound call is inside its own
                                    // branch.
                                    if (menuTrans == 255)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        menuTrans = 224;
                                    }
                                    else if (menuTrans == 224)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        menuTrans = 192;
                                    }
                                    else if (menuTrans == 192)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        menuTrans = 160;
                                    }
                                    else if (menuTrans == 160)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        menuTrans = 128;
                                    }
                                    else if (menuTrans == 128)
                                    {
                                        sfxWindowPageForward.Play(0.1f, 0, 0);
                                        menuTrans = 96;
                                    }
                                }
                            }
                        }

                        //Left: Left Stick & DPad
                        if (GamePad.GetState(playerOne).ThumbSticks.Left.X < -0.25f && menuJumpX == 0 ||
                            GamePad.GetState(playerOne).DPad.Left == ButtonState.Pressed && buttonReleasedP1Left)
                        {
                            // This is the same stick repeat delay as for right. The horizontal
                            // counter is shared, so holding left right after right still waits for
                            // the countdown.
                            if (GamePad.GetState(playerOne).DPad.Left != ButtonState.Pressed) menuJumpX = 15;
                            // Because each row has only two items, left moves the cursor exactly
                            // as right does. The one difference is that left plays the cursor-up
                            // sound.
                            if (!bgmSlider && !scaleSlider && !transSlider)
                            {
                                sfxMenuCursorUp.Play(0.1f, 0, 0);
                                if (menuSelect == 1)
                                {
                                    menuSelect = 2;
                                    text1Color = displayColor1;
                                    text2Color = Color.White;
                                }
                                else if (menuSelect == 2)
                                {
                                    menuSelect = 1;
                                    text1Color = Color.White;
                                    text2Color = displayColor1;
                                }
                                else if (menuSelect == 3)
                                {
                                    menuSelect = 4;
                                    text3Color = displayColor1;
                                    text4Color = Color.White;
                                }
                                else if (menuSelect == 4)
                                {
                                    menuSelect = 3;
                                    text3Color = Color.White;
                                    text4Color = displayColor1;
                                }
                            }
                            else
                            {
                                // Left is the exact reverse of the right handler for each slider,
                                // using the same step tables.
                                if (menuSelect == 2)
                                {
                                    // Volume goes down in 0.2 steps to 0, so 0.2 becomes 0 and the
                                    // music is muted. At 0 the guard blocks any further change.
                                    if (bgmVolume > 0)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        if (bgmVolume == 1)
                                        {
                                            bgmVolume = 0.8f;
                                            MediaPlayer.Volume = 0.8f;
                                        }
                                        else if (bgmVolume == 0.8f)
                                        {
                                            bgmVolume = 0.6f;
                                            MediaPlayer.Volume = 0.6f;
                                        }
                                        else if (bgmVolume == 0.6f)
                                        {
                                            bgmVolume = 0.4f;
                                            MediaPlayer.Volume = 0.4f;
                                        }
                                        else if (bgmVolume == 0.4f)
                                        {
                                            bgmVolume = 0.2f;
                                            MediaPlayer.Volume = 0.2f;
                                        }
                                        else if (bgmVolume == 0.2f)
                                        {
                                            bgmVolume = 0;
                                            MediaPlayer.Volume = 0;
                                        }
                                    }
                                }
                                else if (menuSelect == 3)
                                {
                                    // Decrementing is allowed only from 2 or above, so 1 is the
                                    // floor. This matches the ceiling of 6 on the right.
                                    if (menuScaleSetter >= 2)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        menuScaleSetter--;
                                    }
                                }
                                else if (menuSelect == 4)
                                {
                                    // Left raises menuTrans back up the same table, so 96 becomes
                                    // 128 and 224 becomes 255, with 255 as the top value. At 255
                                    // no branch matches and no sound plays.
                                    if (menuTrans == 96)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        menuTrans = 128;
                                    }
                                    else if (menuTrans == 128)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        menuTrans = 160;
                                    }
                                    else if (menuTrans == 160)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        menuTrans = 192;
                                    }
                                    else if (menuTrans == 192)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        menuTrans = 224;
                                    }
                                    else if (menuTrans == 224)
                                    {
                                        sfxWindowPageBack.Play(0.1f, 0, 0);
                                        menuTrans = 255;
                                    }
                                }
                            }
                        }

                        //Up: Left Stick & DPad
                        if (GamePad.GetState(playerOne).ThumbSticks.Left.Y > 0.25f && menuJumpY == 0 ||
                            GamePad.GetState(playerOne).DPad.Up == ButtonState.Pressed && buttonReleasedP1Up)
                        {
                            // Up swaps rows, so 1 and 3 trade places and so do 2 and 4, wrapping
                            // the same way as left and right. The vertical counter is separate
                            // from the horizontal one, so a diagonal stick can move both ways in
                            // one call.
                            if (GamePad.GetState(playerOne).DPad.Up != ButtonState.Pressed) menuJumpY = 15;
                            // While a slider is open, up and down do nothing at all, with no sound
                            // and no value change, since none of the settings have a vertical
                            // step.
                            if (!bgmSlider && !scaleSlider && !transSlider)
                            {
                                sfxMenuCursorUp.Play(0.1f, 0, 0);
                                if (menuSelect == 1)
                                {
                                    menuSelect = 3;
                                    text1Color = displayColor1;
                                    text3Color = Color.White;
                                }
                                else if (menuSelect == 2)
                                {
                                    menuSelect = 4;
                                    text2Color = displayColor1;
                                    text4Color = Color.White;
                                }
                                else if (menuSelect == 3)
                                {
                                    menuSelect = 1;
                                    text1Color = Color.White;
                                    text3Color = displayColor1;
                                }
                                else if (menuSelect == 4)
                                {
                                    menuSelect = 2;
                                    text2Color = Color.White;
                                    text4Color = displayColor1;
                                }
                            }
                        }

                        //Down: Left Stick & DPad
                        if (GamePad.GetState(playerOne).ThumbSticks.Left.Y < -0.25f && menuJumpY == 0 ||
                            GamePad.GetState(playerOne).DPad.Down == ButtonState.Pressed && buttonReleasedP1Down)
                        {
                            // With only two rows, down gives the same result as up. It differs
                            // only in playing the cursor-down sound.
                            if (GamePad.GetState(playerOne).DPad.Down != ButtonState.Pressed) menuJumpY = 15;
                            if (!bgmSlider && !scaleSlider && !transSlider)
                            {
                                // For example, pressing down on item 2 moves the cursor to item 4.
                                // Item 2 turns to the theme colour and item 4 turns White.
                                sfxMenuCursorDown.Play(0.1f, 0, 0);
                                if (menuSelect == 1)
                                {
                                    menuSelect = 3;
                                    text1Color = displayColor1;
                                    text3Color = Color.White;
                                }
                                else if (menuSelect == 2)
                                {
                                    menuSelect = 4;
                                    text2Color = displayColor1;
                                    text4Color = Color.White;
                                }
                                else if (menuSelect == 3)
                                {
                                    menuSelect = 1;
                                    text1Color = Color.White;
                                    text3Color = displayColor1;
                                }
                                else if (menuSelect == 4)
                                {
                                    menuSelect = 2;
                                    text2Color = Color.White;
                                    text4Color = displayColor1;
                                }
                            }
                        }
                        // The counters count down once per call that reaches this point and stop
                        // at 0. They only move while no info window is open, so opening one pauses
                        // any repeat delay in progress.
                        if (menuJumpX > 0) menuJumpX--;
                        if (menuJumpY > 0) menuJumpY--;
                    }
                    else
                    {
                        //Cancel: B
                        if (GamePad.GetState(playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                        {
                            // B closes the info window and nothing else. Because this is the else
                            // branch, the same press is not also read as a menu cancel, and any
                            // open slider or cursor position is kept as it was.
                            sfxWindowClose.Play(0.1f, 0, 0);
                            infoState = InfoState.None;
                        }
                    }
            }
        }
        #endregion
    }
}

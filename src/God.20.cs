using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace The_Adhara_War
{
    public partial class God
    {
        // The title entries in screen order: New Game, Skirmish, Tutorial, Options, Database.
        // menuSelect N lights textNColor N, so the numbers follow the colour fields.
        private static readonly int[] titleOrder = { 2, 3, 1, 4, 5 };

        /// <summary>
        /// The title menu, the hub every other screen returns to. A opens the lit entry, B goes
        /// to the retire screen and, in the trial, X offers the purchase as UpdateRetire does.
        /// </summary>
        private void UpdateTitleMenu()
        {
            if (!Guide.IsVisible && IsActive)
            {
                GamePadState gamepad = GamePad.GetState(playerOne);
                // While the failed-purchase notice shows, only B is read, and it only closes it.
                if (Guide.IsTrialMode && failedPurchase)
                {
                    if (gamepad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                    {
                        failedPurchase = false;
                        sfxWindowClose.Play(0.1f, 0f, 0f);
                    }
                    return;
                }
                if (Guide.IsTrialMode && gamepad.Buttons.X == ButtonState.Pressed && buttonReleasedP1X)
                {
                    if (Gamer.SignedInGamers[playerOne] != null && Gamer.SignedInGamers[playerOne].Privileges.AllowPurchaseContent)
                    {
                        Guide.ShowMarketplace(playerOne);
                    }
                    else if (Gamer.SignedInGamers[playerOne] != null)
                    {
                        sfxWindowOpen.Play(0.1f, 0f, 0f);
                        failedPurchase = true;
                    }
                    else
                    {
                        Guide.ShowSignIn(1, true);
                    }
                    return;
                }
                if (gamepad.Buttons.A == ButtonState.Pressed && buttonReleasedP1A)
                {
                    OpenTitleEntry();
                    return;
                }
                // Retire is entered on B only.
                if (gamepad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                {
                    sfxWindowOpen.Play(0.1f, 0f, 0f);
                    screenState = ScreenState.Retire;
                    return;
                }
                // The stick repeats after the 15-frame menuJumpY delay; the D-pad needs a fresh
                // press. The tutorial exits leave menuSelect as it was, so an unknown entry counts
                // as the Tutorial.
                int step = 0;
                if (gamepad.ThumbSticks.Left.Y > 0.25f && menuJumpY == 0 || gamepad.DPad.Up == ButtonState.Pressed && buttonReleasedP1Up)
                {
                    if (gamepad.DPad.Up != ButtonState.Pressed) menuJumpY = 15;
                    sfxMenuCursorUp.Play(0.1f, 0, 0);
                    step = titleOrder.Length - 1;
                }
                else if (gamepad.ThumbSticks.Left.Y < -0.25f && menuJumpY == 0 || gamepad.DPad.Down == ButtonState.Pressed && buttonReleasedP1Down)
                {
                    if (gamepad.DPad.Down != ButtonState.Pressed) menuJumpY = 15;
                    sfxMenuCursorDown.Play(0.1f, 0, 0);
                    step = 1;
                }
                if (step != 0)
                {
                    int place = Array.IndexOf(titleOrder, (int)menuSelect);
                    if (place < 0) place = 2;
                    menuSelect = (byte)titleOrder[(place + step) % titleOrder.Length];
                    SetMenuColors(menuSelect);
                }
                if (menuJumpX > 0) menuJumpX--;
                if (menuJumpY > 0) menuJumpY--;
            }
        }

        // Paints menu entry lit white and the other entries, 1 to 6, in displayColor1.
        private void SetMenuColors(int lit)
        {
            text1Color = lit == 1 ? Color.White : displayColor1;
            text2Color = lit == 2 ? Color.White : displayColor1;
            text3Color = lit == 3 ? Color.White : displayColor1;
            text4Color = lit == 4 ? Color.White : displayColor1;
            text5Color = lit == 5 ? Color.White : displayColor1;
            text6Color = lit == 6 ? Color.White : displayColor1;
        }

        // Opens the lit title entry with what its screen draws and expects.
        private void OpenTitleEntry()
        {
            string theme = opMenuString1 == "Guard" ? "1" : "2";
            sfxMenuSelect.Play(0.1f, 0f, 0f);
            menuJumpX = 0;
            menuJumpY = 0;
            if (menuSelect == 2)
            {
                texMenu = Content.Load<Texture2D>(@"GFX\System\Menus\New Game Menu " + theme);
                // The sides are shared with the skirmish menu, so they are read again from this
                // menu's own labels.
                player1Side = (byte)(ngMenuString1 == "Player 1" ? 1 : ngMenuString3 == "Player 1" ? 2 : 0);
                player2Side = (byte)(ngMenuString1 == "Player 2" ? 1 : ngMenuString3 == "Player 2" ? 2 : 0);
                menuSelect = 1;
                SetMenuColors(1);
                screenState = ScreenState.NewGameMenu;
            }
            else if (menuSelect == 3)
            {
                texMenu = Content.Load<Texture2D>(@"GFX\System\Menus\Skirmish Menu " + theme);
                player1Side = (byte)(skMenuString1 == "Player 1" ? 1 : skMenuString3 == "Player 1" ? 2 : 0);
                player2Side = (byte)(skMenuString1 == "Player 2" ? 1 : skMenuString3 == "Player 2" ? 2 : 0);
                menuSelect = 1;
                SetMenuColors(1);
                screenState = ScreenState.SkirmishMenu;
            }
            else if (menuSelect == 4)
            {
                texMenu = Content.Load<Texture2D>(@"GFX\System\Menus\Options Menu " + theme);
                menuSelect = 1;
                SetMenuColors(1);
                screenState = ScreenState.OptionsMenu;
            }
            else if (menuSelect == 5)
            {
                // The database leaves the title's highlight alone, so it comes back as it was.
                texDataback = Content.Load<Texture2D>(opMenuString1 == "Guard" ? @"GFX\Database\Database G1" : @"GFX\Database\Database H1");
                dataMarker = 1;
                screenState = ScreenState.Database;
            }
            else
            {
                StartTutorial();
            }
        }

        // Starts the tutorial campaign as Declare War does, with the Initialize defaults: player
        // one plays the Guard against the Hegemony AI (Normal) in Beachhead, phenomena 4 and
        // resources 3.
        private void StartTutorial()
        {
            tutorial = true;
            tutorialMarker = 0;
            menuSelect = 1;
            SetMenuColors(1);
            guardDifficulty = 2;
            hegemonyDifficulty = 2;
            ngMenuString2 = "Beachhead";
            ngText2Origin = 53;
            variable = diceRoll.Next(0, 2) * (diceRoll.Next(0, 2) == 0 ? -1 : 1);
            wrPhenomena = (byte)(4 * (8 + variable));
            guardResources = 80 + diceRoll.Next(0, 21) * (diceRoll.Next(0, 2) == 0 ? -1 : 1);
            hegemonyResources = 80 + diceRoll.Next(0, 21) * (diceRoll.Next(0, 2) == 0 ? -1 : 1);
            player1Side = 1;
            player2Side = 0;
            guardPlayer = playerOne;
            texMenuBackdrop = Content.Load<Texture2D>(@"GFX\System\Backdrops\WR Backdrop");
            LoadWarRoom();
        }

    }
}

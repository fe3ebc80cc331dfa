/*
 * Runs the new-game setup screen once per update. It reads player one's gamepad, or all four pads
 * when looking for a second player, and changes shared menu fields that are read when the screen
 * is drawn. Trial-mode dialogs come first: the failed-purchase message is handled before the
 * locked-feature prompt, and both before any menu input. With no dialog open, an open info panel
 * only listens for B; otherwise A changes or opens the highlighted item, Y opens its info panel, B
 * closes a slider or goes back to the title menu, and the stick or D-pad moves the highlight or a
 * slider's value. Confirming the last item rolls the war's starting values, maps controllers to
 * sides and calls LoadWarRoom.
 */
#region Namespaces
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
#endregion

namespace The_Adhara_War
{
    public partial class God : Game
    {
        #region Methods

        /// <summary>
        /// Handles one frame of input, and the order of the checks matters. Several branches return
        /// at once (the trial lock, cancelling a war declaration, starting the war, going back to
        /// the title menu) so that no later button test acts on the same press. Every input test
        /// reads player one's pad except the scan for a second player. Menu items are numbered 1 to
        /// 6 in menuSelect; the highlighted item's text colour is Color.White and the others use
        /// displayColor1.
        /// </summary>
        private void UpdateNewGameMenu()
        {
            // Check if the user pressed the backward page turn button
            if (Guide.IsTrialMode && failedPurchase)
            {
                // Only B is read while the failed-purchase message is up. Because this branch is
                // tested before the locked-feature one, nothing else on the screen reacts until it
                // is dismissed.
                GamePadState gamepad = GamePad.GetState(playerOne);
                if (gamepad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                {
                    sfxWindowPageBack.Play(0.1f, 0.0f, 0.0f);
                    // lockedFeature is left as it is, so if it is still set, the next call goes
                    // back to the purchase prompt below.
                    failedPurchase = false;
                }
            }
            else if (Guide.IsTrialMode && lockedFeature)
            {
                GamePadState gamepad = GamePad.GetState(playerOne);
                // X asks to buy the full game. What happens next depends on whether player one is
                // signed in and allowed to buy content.
                if (gamepad.Buttons.X == ButtonState.Pressed && buttonReleasedP1X && Guide.IsTrialMode)
                {
                    // SignedInGamers gives null for a pad with nobody signed in, which is why each
                    // condition tests for null before reading Privileges.
                    if (Gamer.SignedInGamers[playerOne] != null && Gamer.SignedInGamers[playerOne].Privileges.AllowPurchaseContent)
                    {
                        // Purchase the full game
                        Guide.ShowMarketplace(playerOne);
                    }
                    else if (Gamer.SignedInGamers[playerOne] != null)
                    {
                        // Player tried to buy the game, but lacks the privileges
                        sfxWindowPageForward.Play(0.1f, 0, 0);
                        // Setting failedPurchase makes the first branch take over from the next
                        // call, so only B is read until the message is dismissed.
                        failedPurchase = true;
                    }
                    else
                    {
                        // Player is not signed in
                        Guide.ShowSignIn(1, true);
                    }
                }

                // Check if the player pressed the cancel button
                GamePadState gamepad1 = GamePad.GetState(playerOne);
                // B closes the prompt. lockedMultiplayer, which the join attempt further down sets
                // along with lockedFeature, is cleared here as well.
                if (gamepad1.Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                {
                    sfxWindowClose.Play(0.1f, 0.0f, 0.0f);
                    lockedFeature = false;
                    lockedMultiplayer = false;
                }
            }
            else if (!Guide.IsVisible && this.IsActive)
            {
                // While an info panel is open (infoState not None), the whole menu below is
                // skipped and only the B test at the end of this method runs.
                if (infoState == InfoState.None)
                {
                    // Once either slot is given to Player 2 (player2Side non-zero) and no second
                    // pad has joined, every pad is polled for A. This poll checks no
                    // buttonReleased flag, so a held A counts on every call.
                    if (player2Side != 0 && !player2Engaged)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            GamePadState gamepad = GamePad.GetState((PlayerIndex)i);
                            if (gamepad.Buttons.A == ButtonState.Pressed)
                            {
                                // playerTwo is overwritten with each pad found holding A,
                                // including player one's own, but only a different pad goes on to
                                // join.
                                playerTwo = (PlayerIndex)i;
                                if (playerTwo != playerOne)
                                {
                                    // In trial mode a second player cannot join. The
                                    // locked-feature prompt opens with lockedMultiplayer set, and
                                    // the method returns so the rest of this frame's input is
                                    // ignored.
                                    if (Guide.IsTrialMode)
                                    {
                                        sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                                        lockedFeature = true;
                                        lockedMultiplayer = true;
                                        return;
                                    }
                                    else
                                    {
                                        sfxCommandB.Play(0.1f, 0.0f, 0.0f);
                                        // Joining also closes the declare-war prompt if it was
                                        // open, so the next A on item 6 starts the war instead of
                                        // reopening the prompt.
                                        player2Engaged = true;
                                        if (declaringWar)
                                        {
                                            declaringWar = false;
                                            sfxWindowClose.Play(0.1f, 0.0f, 0.0f);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // While the declare-war prompt waits for a second pad, A and Y are ignored and
                    // B closes the prompt. The return keeps the B test further down from also
                    // sending the player back to the title menu.
                    if (!player2Engaged && declaringWar)
                    {
                        GamePadState gamepad = GamePad.GetState(playerOne);
                        if (gamepad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                        {
                            sfxWindowClose.Play(0.1f, 0.0f, 0.0f);
                            declaringWar = false;
                            return;
                        }
                    }
                    else
                    {
                        // A acts on the highlighted item. Items 1 and 3 cycle who controls each
                        // side, item 2 cycles the scenario, items 4 and 5 open a slider, and item
                        // 6 declares or starts the war.
                        GamePadState gamepad = GamePad.GetState(playerOne);
                        if (gamepad.Buttons.A == ButtonState.Pressed && buttonReleasedP1A)
                        {
                            // Item 1 cycles from Player 1 or Player 2 to AI (Easy), AI (Normal),
                            // AI (Hard), and back to a human. Each label is set together with its
                            // own ngText1Origin value, so a new label needs its own value too.
                            if (menuSelect == 1)
                            {
                                sfxCommandA.Play(0.1f, 0.0f, 0.0f);
                                // Leaving a human label clears that player's side. If slot 3 shows
                                // Player 2, it is relabelled Player 1 and the sides are moved to
                                // match, so the remaining human becomes player one. Example: slot
                                // 1 is Player 1 and slot 3 is Player 2. Pressing A sets
                                // player1Side to 0, then slot 3 becomes Player 1 with player1Side
                                // 2 and player2Side 0, and slot 1 shows AI (Easy).
                                if (ngMenuString1 == "Player 1" || ngMenuString1 == "Player 2")
                                {
                                    if (ngMenuString1 == "Player 1")
                                    {
                                        player1Side = 0;
                                    }
                                    else
                                    {
                                        // Leaving the Player 2 label clears player2Side, which
                                        // also stops the second-player poll above on later calls.
                                        player2Side = 0;
                                    }
                                    if (ngMenuString3 == "Player 2")
                                    {
                                        ngMenuString3 = "Player 1";
                                        player1Side = 2;
                                        player2Side = 0;
                                    }
                                    ngMenuString1 = "AI (Easy)";
                                    ngText1Origin = 45;
                                }
                                else if (ngMenuString1 == "AI (Easy)")
                                {
                                    ngMenuString1 = "AI (Normal)";
                                    ngText1Origin = 61;
                                }
                                else if (ngMenuString1 == "AI (Normal)")
                                {
                                    ngMenuString1 = "AI (Hard)";
                                    ngText1Origin = 47;
                                }
                                else if (ngMenuString1 == "AI (Hard)")
                                {
                                    // From AI (Hard) the slot returns to a human. It becomes
                                    // Player 2 on side 1 if slot 3 already holds Player 1, and
                                    // Player 1 on side 1 otherwise. Both human labels use the same
                                    // ngText1Origin.
                                    ngText1Origin = 40;
                                    if (ngMenuString3 == "Player 1")
                                    {
                                        ngMenuString1 = "Player 2";
                                        player2Side = 1;
                                    }
                                    else
                                    {
                                        ngMenuString1 = "Player 1";
                                        player1Side = 1;
                                    }
                                }
                            }
                            else if (menuSelect == 2)
                            {
                                // The scenario is locked in trial mode. The prompt opens without
                                // lockedMultiplayer, and the method returns with the scenario
                                // label unchanged.
                                if (Guide.IsTrialMode)
                                {
                                    sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                                    lockedFeature = true;
                                    return;
                                }
                                else
                                {
                                    sfxCommandA.Play(0.1f, 0.0f, 0.0f);
                                    // The nine scenarios cycle in this fixed order and wrap from
                                    // Foothold back to Beachhead; a label that is not in the chain
                                    // is left unchanged. The Y handler below maps the same labels
                                    // to InfoState values, so a new scenario needs an entry in
                                    // both chains.
                                    if (ngMenuString2 == "Beachhead")
                                    {
                                        ngMenuString2 = "The Firing Line";
                                        ngText2Origin = 78;
                                    }
                                    else if (ngMenuString2 == "The Firing Line")
                                    {
                                        ngMenuString2 = "Attrition";
                                        ngText2Origin = 46;
                                    }
                                    else if (ngMenuString2 == "Attrition")
                                    {
                                        ngMenuString2 = "Hemorrhage";
                                        ngText2Origin = 63;
                                    }
                                    else if (ngMenuString2 == "Hemorrhage")
                                    {
                                        ngMenuString2 = "Valiant";
                                        ngText2Origin = 37;
                                    }
                                    else if (ngMenuString2 == "Valiant")
                                    {
                                        ngMenuString2 = "Defiant";
                                        ngText2Origin = 38;
                                    }
                                    else if (ngMenuString2 == "Defiant")
                                    {
                                        ngMenuString2 = "The Stand";
                                        ngText2Origin = 52;
                                    }
                                    else if (ngMenuString2 == "The Stand")
                                    {
                                        ngMenuString2 = "Reprisal";
                                        ngText2Origin = 41;
                                    }
                                    else if (ngMenuString2 == "Reprisal")
                                    {
                                        ngMenuString2 = "Foothold";
                                        ngText2Origin = 45;
                                    }
                                    else if (ngMenuString2 == "Foothold")
                                    {
                                        ngMenuString2 = "Beachhead";
                                        ngText2Origin = 53;
                                    }
                                }
                            }
                            else if (menuSelect == 3)
                            {
                                // Item 3 mirrors item 1 for the other slot but uses side value 2.
                                // Leaving a human label here relabels a Player 2 in slot 1 as
                                // Player 1 on side 1.
                                sfxCommandA.Play(0.1f, 0.0f, 0.0f);
                                if (ngMenuString3 == "Player 1" || ngMenuString3 == "Player 2")
                                {
                                    if (ngMenuString3 == "Player 1")
                                    {
                                        player1Side = 0;
                                    }
                                    else
                                    {
                                        player2Side = 0;
                                    }
                                    if (ngMenuString1 == "Player 2")
                                    {
                                        ngMenuString1 = "Player 1";
                                        player1Side = 1;
                                        player2Side = 0;
                                    }
                                    ngMenuString3 = "AI (Easy)";
                                    ngText3Origin = 45;
                                }
                                else if (ngMenuString3 == "AI (Easy)")
                                {
                                    ngMenuString3 = "AI (Normal)";
                                    ngText3Origin = 61;
                                }
                                else if (ngMenuString3 == "AI (Normal)")
                                {
                                    ngMenuString3 = "AI (Hard)";
                                    ngText3Origin = 47;
                                }
                                else
                                {
                                    // Unlike item 1, this is a plain else, so any label other than
                                    // the four tested above also turns back into a human. It
                                    // becomes Player 2 on side 2 if slot 1 holds Player 1, and
                                    // Player 1 on side 2 otherwise.
                                    ngText3Origin = 40;
                                    if (ngMenuString1 == "Player 1")
                                    {
                                        ngMenuString3 = "Player 2";
                                        player2Side = 2;
                                    }
                                    else
                                    {
                                        ngMenuString3 = "Player 1";
                                        player1Side = 2;
                                    }
                                }
                            }
                            else if (menuSelect == 4 && !phenomSlider)
                            {
                                // Opening a slider only sets a flag and dims the item to
                                // displayColor1. While a slider is open, left and right change its
                                // value instead of moving the highlight, and up and down are
                                // ignored.
                                sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                                phenomSlider = true;
                                text4Color = displayColor1;
                            }
                            else if (menuSelect == 5 && !resourceSlider)
                            {
                                sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                                resourceSlider = true;
                                text5Color = displayColor1;
                            }
                            else if (menuSelect == 6)
                            {
                                // If a second-player slot has not been joined yet, A only opens
                                // the declare-war prompt, which stays open until a second pad
                                // presses A or player one presses B. Otherwise the war starts.
                                if (player2Side > 0 && !player2Engaged)
                                {
                                    sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                                    declaringWar = true;
                                }
                                else
                                {
                                    sfxMenuSelect.Play(0.1f, 0.0f, 0.0f);
                                    // Difficulty comes from each slot's label: AI (Easy) gives 1,
                                    // AI (Hard) gives 3, and anything else, including AI (Normal)
                                    // and a human label, gives 2.
                                    if (ngMenuString1 == "AI (Easy)")
                                    {
                                        guardDifficulty = 1;
                                    }
                                    else if (ngMenuString1 == "AI (Hard)")
                                    {
                                        guardDifficulty = 3;
                                    }
                                    else
                                    {
                                        guardDifficulty = 2;
                                    }
                                    if (ngMenuString3 == "AI (Easy)")
                                    {
                                        hegemonyDifficulty = 1;
                                    }
                                    else if (ngMenuString3 == "AI (Hard)")
                                    {
                                        hegemonyDifficulty = 3;
                                    }
                                    else
                                    {
                                        hegemonyDifficulty = 2;
                                    }
                                    // PoN picks the sign and variable the size. Because Next's
                                    // upper bound is exclusive, the offset is 0 on half of the
                                    // rolls and -1 or +1 on a quarter each.
                                    PoN = (byte)diceRoll.Next(0, 2);
                                    variable = diceRoll.Next(0, 2);
                                    if (PoN == 0)
                                    {
                                        variable = variable * -1;
                                    }
                                    // wrPhenomena is ngPhenomena times 7, 8 or 9. Example:
                                    // ngPhenomena 3 gives 21, 24 or 27. At the slider's top value
                                    // of 6, the largest result, 54, still fits the byte cast.
                                    wrPhenomena = (byte)(ngPhenomena * (8 + variable));
                                    // Each side rolls its own resources. A setting of 1 gives 0;
                                    // otherwise the amount is 40 for each step above 1, plus an
                                    // offset from -20 to +20. Example: ngResources 3 gives 80 plus
                                    // the offset, so 60 to 100. An offset of 0 can come from
                                    // either sign roll, so it is twice as likely as any other
                                    // single offset.
                                    if (ngResources > 1)
                                    {
                                        PoN = (byte)diceRoll.Next(0, 2);
                                        variable = diceRoll.Next(0, 21);
                                        if (PoN == 0)
                                        {
                                            variable = variable * -1;
                                        }
                                        guardResources = (ngResources - 1) * 40 + variable;
                                    }
                                    else
                                    {
                                        guardResources = 0;
                                    }
                                    // Same formula as above, rolled separately, so the two sides
                                    // can start with different amounts.
                                    if (ngResources > 1)
                                    {
                                        PoN = (byte)diceRoll.Next(0, 2);
                                        variable = diceRoll.Next(0, 21);
                                        if (PoN == 0)
                                        {
                                            variable = variable * -1;
                                        }
                                        hegemonyResources = (ngResources - 1) * 40 + variable;
                                    }
                                    else
                                    {
                                        hegemonyResources = 0;
                                    }
                                    // Side 1 gives its controller to guardPlayer and side 2 to
                                    // hegemonyPlayer. A player whose side is 0 is not assigned,
                                    // and player two is applied after player one.
                                    if (player1Side == 1)
                                    {
                                        guardPlayer = playerOne;
                                    }
                                    else if (player1Side == 2)
                                    {
                                        hegemonyPlayer = playerOne;
                                    }
                                    if (player2Side == 1)
                                    {
                                        guardPlayer = playerTwo;
                                    }
                                    else if (player2Side == 2)
                                    {
                                        hegemonyPlayer = playerTwo;
                                    }
                                    // The backdrop is swapped before LoadWarRoom runs. The return
                                    // keeps the rest of this frame's input from changing menu
                                    // state that has just been handed over.
                                    texMenuBackdrop = Content.Load<Texture2D>(@"GFX\System\Backdrops\WR Backdrop");
                                    LoadWarRoom();
                                    return;
                                }
                            }
                        }
                        // Y opens the info panel for the highlighted item. While the panel is open
                        // the menu is frozen, and only B, handled at the end of this method,
                        // closes it.
                        GamePadState gamepad1 = GamePad.GetState(playerOne);
                        if (gamepad1.Buttons.Y == ButtonState.Pressed && buttonReleasedP1Y)
                        {
                            sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                            if (menuSelect == 1)
                            {
                                infoState = InfoState.Guard;
                            }
                            else if (menuSelect == 2)
                            {
                                // The scenario panel follows the current label. The labels are
                                // tested in a different order from the A chain, which makes no
                                // difference because only one label can match.
                                if (ngMenuString2 == "Beachhead")
                                {
                                    infoState = InfoState.Beachhead;
                                }
                                else if (ngMenuString2 == "The Firing Line")
                                {
                                    infoState = InfoState.TheFiringLine;
                                }
                                else if (ngMenuString2 == "Hemorrhage")
                                {
                                    infoState = InfoState.Hemorrhage;
                                }
                                else if (ngMenuString2 == "Attrition")
                                {
                                    infoState = InfoState.Attrition;
                                }
                                else if (ngMenuString2 == "Valiant")
                                {
                                    infoState = InfoState.Valiant;
                                }
                                else if (ngMenuString2 == "The Stand")
                                {
                                    infoState = InfoState.TheStand;
                                }
                                else if (ngMenuString2 == "Reprisal")
                                {
                                    infoState = InfoState.Reprisal;
                                }
                                else if (ngMenuString2 == "Foothold")
                                {
                                    infoState = InfoState.Foothold;
                                }
                                else if (ngMenuString2 == "Defiant")
                                {
                                    infoState = InfoState.Defiant;
                                }
                            }
                            else if (menuSelect == 3)
                            {
                                infoState = InfoState.Hegemony;
                            }
                            else if (menuSelect == 4)
                            {
                                infoState = InfoState.Phenomena;
                            }
                            else if (menuSelect == 5)
                            {
                                infoState = InfoState.Resources;
                            }
                            else if (menuSelect == 6)
                            {
                                infoState = InfoState.DeclareWar;
                            }
                        }
                    }
                    GamePadState gamepad2 = GamePad.GetState(playerOne);
                    if (gamepad2.Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                    {
                        // B first closes an open slider and gives the still-selected item back its
                        // White highlight. Only with no slider open does it leave for the title
                        // menu.
                        if (phenomSlider || resourceSlider)
                        {
                            sfxWindowClose.Play(0.1f, 0.0f, 0.0f);
                            if (phenomSlider)
                            {
                                phenomSlider = false;
                                text4Color = Color.White;
                            }
                            else
                            {
                                resourceSlider = false;
                                text5Color = Color.White;
                            }
                        }
                        else
                        {
                            // Going back reloads the font and menu texture, highlights item 2 of
                            // the title menu and zeroes both menuJump counters. The title texture
                            // used depends on whether opMenuString1 is Guard.
                            sfxMenuReturn.Play(0.1f, 0.0f, 0.0f);
                            fontPescadero = Content.Load<SpriteFont>(@"GFX\System\Pescadero 24");
                            menuSelect = 2;
                            menuJumpX = 0.0f;
                            menuJumpY = 0.0f;
                            if (opMenuString1 == "Guard")
                            {
                                texMenu = Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 1");
                            }
                            else
                            {
                                texMenu = Content.Load<Texture2D>(@"GFX\System\Menus\Title Menu 2");
                            }
                            text1Color = displayColor1;
                            text2Color = Color.White;
                            text3Color = displayColor1;
                            text4Color = displayColor1;
                            text5Color = displayColor1;
                            text6Color = displayColor1;
                            texMenuBackdrop = Content.Load<Texture2D>(@"GFX\System\Backdrops\Default Backdrop");
                            screenState = ScreenState.TitleMenu;
                            return;
                        }
                    }
                    GamePadState gamepad3 = GamePad.GetState(playerOne);
                    // Right moves the highlight or raises a slider. The stick only fires when
                    // menuJumpX is 0 and then sets it to 15; the counter drops by one at the end
                    // of each call, so a held stick repeats every 15 calls. A D-pad press leaves
                    // the counter alone and depends on buttonReleasedP1Right instead.
                    if (gamepad3.ThumbSticks.Left.X > 0.25 && menuJumpX == 0.0f
                    || GamePad.GetState(playerOne).DPad.Right == ButtonState.Pressed && buttonReleasedP1Right)
                    {
                        if (GamePad.GetState(playerOne).DPad.Right != ButtonState.Pressed)
                        {
                            menuJumpX = 15.0f;
                        }
                        if (!phenomSlider && !resourceSlider)
                        {
                            sfxMenuCursorDown.Play(0.1f, 0.0f, 0.0f);
                            // Right wraps 1, 2, 3 across the first three items and swaps 4 and 5;
                            // from item 6 it goes to 5. Item 6 can only be reached by moving up or
                            // down from item 2.
                            if (menuSelect == 1)
                            {
                                menuSelect = 2;
                                text1Color = displayColor1;
                                text2Color = Color.White;
                            }
                            else if (menuSelect == 2)
                            {
                                menuSelect = 3;
                                text2Color = displayColor1;
                                text3Color = Color.White;
                            }
                            else if (menuSelect == 3)
                            {
                                menuSelect = 1;
                                text3Color = displayColor1;
                                text1Color = Color.White;
                            }
                            else if (menuSelect == 4)
                            {
                                menuSelect = 5;
                                text4Color = displayColor1;
                                text5Color = Color.White;
                            }
                            else if (menuSelect == 5)
                            {
                                menuSelect = 4;
                                text4Color = Color.White;
                                text5Color = displayColor1;
                            }
                            else
                            {
                                menuSelect = 5;
                                text5Color = Color.White;
                                text6Color = displayColor1;
                            }
                        }
                        else if (menuSelect == 4)
                        {
                            // Phenomena rises only while it is at most 5, so its highest value is
                            // 6; the matching left test stops it at 1.
                            if (ngPhenomena <= 5)
                            {
                                sfxWindowPageForward.Play(0.1f, 0.0f, 0.0f);
                                ngPhenomena++;
                            }
                        }
                        else if (menuSelect == 5)
                        {
                            // Resources uses the same bounds as phenomena, 1 to 6, which keeps the
                            // rolled amounts above between 0 and 220.
                            if (ngResources <= 5)
                            {
                                sfxWindowPageForward.Play(0.1f, 0.0f, 0.0f);
                                ngResources++;
                            }
                        }
                    }
                    GamePadState gamepad4 = GamePad.GetState(playerOne);
                    // Left mirrors right, with the same 15-call stick repeat through menuJumpX and
                    // the same D-pad release check.
                    if (gamepad4.ThumbSticks.Left.X < -0.25 && menuJumpX == 0.0f
                    || GamePad.GetState(playerOne).DPad.Left == ButtonState.Pressed && buttonReleasedP1Left)
                    {
                        if (GamePad.GetState(playerOne).DPad.Left != ButtonState.Pressed)
                        {
                            menuJumpX = 15.0f;
                        }
                        if (!phenomSlider && !resourceSlider)
                        {
                            sfxMenuCursorUp.Play(0.1f, 0.0f, 0.0f);
                            // Left wraps the first three items as 1, 3, 2 and swaps 4 and 5; from
                            // item 6 it goes to 4.
                            if (menuSelect == 1)
                            {
                                menuSelect = 3;
                                text1Color = displayColor1;
                                text3Color = Color.White;
                            }
                            else if (menuSelect == 2)
                            {
                                menuSelect = 1;
                                text1Color = Color.White;
                                text2Color = displayColor1;
                            }
                            else if (menuSelect == 3)
                            {
                                menuSelect = 2;
                                text2Color = Color.White;
                                text3Color = displayColor1;
                            }
                            else if (menuSelect == 4)
                            {
                                menuSelect = 5;
                                text4Color = displayColor1;
                                text5Color = Color.White;
                            }
                            else if (menuSelect == 5)
                            {
                                menuSelect = 4;
                                text4Color = Color.White;
                                text5Color = displayColor1;
                            }
                            else
                            {
                                menuSelect = 4;
                                text4Color = Color.White;
                                text6Color = displayColor1;
                            }
                        }
                        else if (menuSelect == 4)
                        {
                            // Lowering stops at 1, because the value must be at least 2 before it
                            // is decremented.
                            if (ngPhenomena >= 2)
                            {
                                sfxWindowPageBack.Play(0.1f, 0.0f, 0.0f);
                                ngPhenomena--;
                            }
                        }
                        else if (menuSelect == 5)
                        {
                            if (ngResources >= 2)
                            {
                                sfxWindowPageBack.Play(0.1f, 0.0f, 0.0f);
                                ngResources--;
                            }
                        }
                    }
                    GamePadState gamepad5 = GamePad.GetState(playerOne);
                    // Up and down share menuJumpY and use the same mapping, because the items form
                    // pairs: 1 with 4, 2 with 6 and 3 with 5. Either direction moves to the other
                    // item of the pair, and both are ignored while a slider is open.
                    if (gamepad5.ThumbSticks.Left.Y < -0.25 && menuJumpY == 0.0f
                    || GamePad.GetState(playerOne).DPad.Down == ButtonState.Pressed && buttonReleasedP1Down)
                    {
                        if (GamePad.GetState(playerOne).DPad.Down != ButtonState.Pressed)
                        {
                            menuJumpY = 15.0f;
                        }
                        if (!phenomSlider && !resourceSlider)
                        {
                            sfxMenuCursorDown.Play(0.1f, 0.0f, 0.0f);
                            if (menuSelect == 1)
                            {
                                menuSelect = 4;
                                text1Color = displayColor1;
                                text4Color = Color.White;
                            }
                            else if (menuSelect == 2)
                            {
                                menuSelect = 6;
                                text2Color = displayColor1;
                                text6Color = Color.White;
                            }
                            else if (menuSelect == 3)
                            {
                                menuSelect = 5;
                                text3Color = displayColor1;
                                text5Color = Color.White;
                            }
                            else if (menuSelect == 4)
                            {
                                menuSelect = 1;
                                text1Color = Color.White;
                                text4Color = displayColor1;
                            }
                            else if (menuSelect == 5)
                            {
                                menuSelect = 3;
                                text3Color = Color.White;
                                text5Color = displayColor1;
                            }
                            else
                            {
                                menuSelect = 2;
                                text2Color = Color.White;
                                text6Color = displayColor1;
                            }
                        }
                    }
                    GamePadState gamepad6 = GamePad.GetState(playerOne);
                    // Same mapping as down; only the sound differs.
                    if (gamepad6.ThumbSticks.Left.Y > 0.25 && menuJumpY == 0.0f
                    || GamePad.GetState(playerOne).DPad.Up == ButtonState.Pressed && buttonReleasedP1Up)
                    {
                        if (GamePad.GetState(playerOne).DPad.Up != ButtonState.Pressed)
                        {
                            menuJumpY = 15.0f;
                        }
                        if (!phenomSlider && !resourceSlider)
                        {
                            sfxMenuCursorUp.Play(0.1f, 0.0f, 0.0f);
                            if (menuSelect == 1)
                            {
                                menuSelect = 4;
                                text1Color = displayColor1;
                                text4Color = Color.White;
                            }
                            else if (menuSelect == 2)
                            {
                                menuSelect = 6;
                                text2Color = displayColor1;
                                text6Color = Color.White;
                            }
                            else if (menuSelect == 3)
                            {
                                menuSelect = 5;
                                text3Color = displayColor1;
                                text5Color = Color.White;
                            }
                            else if (menuSelect == 4)
                            {
                                menuSelect = 1;
                                text1Color = Color.White;
                                text4Color = displayColor1;
                            }
                            else if (menuSelect == 5)
                            {
                                menuSelect = 3;
                                text3Color = Color.White;
                                text5Color = displayColor1;
                            }
                            else
                            {
                                menuSelect = 2;
                                text2Color = Color.White;
                                text6Color = displayColor1;
                            }
                        }
                    }
                    // These counters are the stick's repeat delay. They only count down on calls
                    // that get this far, so they pause while a dialog or info panel is open or
                    // after an early return.
                    if (menuJumpX > 0)
                    {
                        menuJumpX--;
                    }
                    if (menuJumpY > 0)
                    {
                        menuJumpY--;
                    }
                }
                else
                {
                    // Check if the player pressed the cancel button
                    if (GamePad.GetState(playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                    {
                        // Closing an info panel returns to the menu on the next call, with the
                        // same item still highlighted because menuSelect is untouched.
                        sfxWindowClose.Play(0.1f, 0.0f, 0.0f);
                        infoState = InfoState.None;
                    }
                }
            }
        }
        #endregion
    }
}

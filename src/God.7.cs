/*
 * Runs the skirmish setup screen, reading player one's pad on each call and scanning all four pads
 * for a second human. Modal states are checked in priority order: the trial-mode failed-purchase
 * notice, then the trial-mode locked-feature prompt, then the normal menu. The menu takes input
 * only when no info window, whitewash fade or wait timer is active. Focus is held in menuSelect (1
 * guard side, 2 map, 3 hegemony side, 4 and 5 the two eight-cell fleet grids, 6 begin battle),
 * with cursorSelect naming the grid cell. Choices are stored as label strings and side codes,
 * which are read back when the battle starts; B returns to the title menu.
 */
using System;
using Microsoft.Xna.Framework;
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
        /// <summary>
        /// Returns early whenever it opens a modal window, starts the battle or leaves for the
        /// title menu, so no further input is read in that call. The three top branches are
        /// exclusive. A failed-purchase notice outranks the locked-feature prompt, and both apply
        /// only while Guide.IsTrialMode is true. The menu branch also needs the Guide overlay
        /// hidden and the game window active.
        /// </summary>
        private void UpdateSkirmishMenu()
        {
            // Loop index for the second-player pad scan.
            int playerCounter;
            // The failed-purchase notice reads only player one's B. It does not clear
            // lockedFeature, so once the notice closes, the locked-feature prompt shows again on
            // the next call.
            if (Guide.IsTrialMode && failedPurchase == true)
            {
                GamePadState pad = GamePad.GetState(playerOne);
                if (pad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                {
                    sfxWindowPageBack.Play(.1f, 0, 0);
                    failedPurchase = false;
                }
            }
            else if (Guide.IsTrialMode && lockedFeature == true)
            {
                GamePadState pad = GamePad.GetState(playerOne);
                // The signed-in profile decides what X does. A profile with AllowPurchaseContent
                // opens the marketplace, and a profile without it gets the failed-purchase notice.
                // With no profile, the one-pane, online-only sign-in is shown.
                if (pad.Buttons.X == ButtonState.Pressed && buttonReleasedP1X == true && Guide.IsTrialMode == true)
                {
                    if (Gamer.SignedInGamers[playerOne] != null && Gamer.SignedInGamers[playerOne].Privileges.AllowPurchaseContent == true)
                        Guide.ShowMarketplace(playerOne);
                    else if (Gamer.SignedInGamers[playerOne] != null)
                    {
                        sfxWindowPageForward.Play(.1f, 0, 0);
                        failedPurchase = true;
                    }
                    else
                        Guide.ShowSignIn(1, true);
                }

                // Closing clears both flags whichever path raised the prompt; lockedMultiplayer is
                // only set by the second-pad join path below.
                if (pad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                {
                    sfxWindowClose.Play(.1f, 0, 0);
                    lockedFeature = false;
                    lockedMultiplayer = false;
                }
            }
            else if (Guide.IsVisible == false && base.IsActive == true)
            {
                // All menu input is gated on three idle conditions. An open info window is handled
                // by the later branch, and the whitewash and wait counters must both run down to
                // zero first.
                if (infoState == 0 && whitewashAlpha == 0 && waitTimer == 0)
                {
                    // A second human is searched for only while the side choices give player two a
                    // role (player2Side non-zero) and nobody has joined yet.
                    if (player2Side != 0 && player2Engaged == false) //conditional for Player 2 controller choice
                    {
                        // Scans all four pad indices. Unlike every player-one check in this
                        // method, this A test has no released flag, so any pad holding A counts.
                        for (playerCounter = 0; playerCounter < 4; playerCounter++)
                        {
                            GamePadState pad = GamePad.GetState((PlayerIndex)playerCounter);
                            if (pad.Buttons.A == ButtonState.Pressed)
                            {
                                // playerTwo takes the pad index before it is compared, and only an
                                // index different from playerOne is treated as a join.
                                playerTwo = (PlayerIndex)playerCounter;
                                if (playerTwo != playerOne)
                                {
                                    // In trial mode a second human is refused. The locked-feature
                                    // prompt opens with lockedMultiplayer set, and the method
                                    // returns before any other pad or menu input is read.
                                    if (Guide.IsTrialMode == true)
                                    {
                                        sfxWindowOpen.Play(.1f, 0, 0);
                                        lockedFeature = true;
                                        lockedMultiplayer = true;
                                        return;
                                    }
                                    else
                                    {
                                        // Setting player2Engaged stops this scan on later calls
                                        // and lets row 6 start the battle instead of asking for a
                                        // declaration of war.
                                        sfxCommandB.Play(.1f, 0, 0);
                                        player2Engaged = true;
                                        // If the declare-war window was open it is closed here;
                                        // player one still has to press A on row 6 again to begin.
                                        if (declaringWar == true)
                                        {
                                            declaringWar = false;
                                            sfxWindowClose.Play(.1f, 0, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // While the declare-war window is up and player two has not joined, player one
                    // can only cancel it with B; all navigation is suspended until then.
                    if (player2Engaged == false && declaringWar == true)
                    {
                        GamePadState pad = GamePad.GetState(playerOne);
                        if (pad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                        {
                            sfxWindowClose.Play(.1f, 0, 0);
                            declaringWar = false;
                        }
                    }
                    else
                    {
                        // Normal menu handling. A acts on the focused row, then Y, B and the four
                        // directions are checked in that order in the same call.
                        GamePadState pad = GamePad.GetState(playerOne);
                        if (pad.Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                        {
                            // Row 1 cycles the guard side through a player label, AI (Easy), AI
                            // (Normal), AI (Hard) and back to a player label. skText1Origin is set
                            // with each label to the value paired with it.
                            if (menuSelect == 1)
                            {
                                sfxCommandA.Play(.1f, 0, 0);
                                // Leaving a human label clears that human's side code. If row 3
                                // still shows Player 2, that human is renamed Player 1 and moved
                                // to side 2, so a lone human is always Player 1 and player2Side
                                // ends at 0. Example: rows Player 1 and Player 2 with sides 1 and
                                // 2. A here sets player1Side 0, then row 3 becomes Player 1 with
                                // player1Side 2 and player2Side 0, and row 1 reads AI (Easy).
                                if (skMenuString1 == "Player 1" || skMenuString1 == "Player 2") //PLAYER 1/2 CHOICE
                                {
                                    if (skMenuString1 == "Player 1")
                                        player1Side = 0;
                                    else
                                        player2Side = 0;
                                    if (skMenuString3 == "Player 2")
                                    {
                                        skMenuString3 = "Player 1";
                                        player1Side = 2;
                                        player2Side = 0;
                                    }
                                    skMenuString1 = "AI (Easy)";
                                    skText1Origin = 45;
                                }
                                else if (skMenuString1 == "AI (Easy)") //EASY/NORMAL/HARD CHOICE
                                {
                                    skMenuString1 = "AI (Normal)";
                                    skText1Origin = 61;
                                }
                                else if (skMenuString1 == "AI (Normal)")
                                {
                                    skMenuString1 = "AI (Hard)";
                                    skText1Origin = 47;
                                }
                                else
                                {
                                    // After AI (Hard), or any label not matched above, the row
                                    // turns human. It becomes Player 2 with player2Side 1 if row 3
                                    // already shows Player 1; otherwise it becomes Player 1 with
                                    // player1Side 1. Example: with row 3 at AI (Normal), row 1
                                    // becomes Player 1 and player1Side becomes 1.
                                    skText1Origin = 40;
                                    if (skMenuString3 == "Player 1")
                                    {
                                        skMenuString1 = "Player 2";
                                        player2Side = 1;
                                    }
                                    else
                                    {
                                        skMenuString1 = "Player 1";
                                        player1Side = 1;
                                    }
                                }
                            }
                            else if (menuSelect == 2) //2 - MAP CHOICE
                            {
                                // The map row is locked in trial mode: A opens the locked-feature
                                // prompt and returns without changing the map.
                                if (Guide.IsTrialMode == true)
                                {
                                    sfxWindowOpen.Play(.1f, 0, 0);
                                    lockedFeature = true;
                                    return;
                                }
                                else
                                {
                                    // A steps through twenty map labels in a fixed loop, from
                                    // Asteroid Field to Sun. Sun, or any label not listed, wraps
                                    // back to Asteroid Field. Each step sets skText2Origin to the
                                    // value paired with the new label, and the Y handler below
                                    // maps the same labels to info windows.
                                    sfxCommandA.Play(.1f, 0, 0);
                                    if (skMenuString2 == "Asteroid Field")
                                    {
                                        skMenuString2 = "Magnetar";
                                        skText2Origin = 49;
                                    }
                                    else if (skMenuString2 == "Magnetar")
                                    {
                                        skMenuString2 = "Microsingularity";
                                        skText2Origin = 85;
                                    }
                                    else if (skMenuString2 == "Microsingularity")
                                    {
                                        skMenuString2 = "Blue Nebula";
                                        skText2Origin = 62;
                                    }
                                    else if (skMenuString2 == "Blue Nebula")
                                    {
                                        skMenuString2 = "Green Nebula";
                                        skText2Origin = 71;
                                    }
                                    else if (skMenuString2 == "Green Nebula")
                                    {
                                        skMenuString2 = "Indigo Nebula";
                                        skText2Origin = 73;
                                    }
                                    else if (skMenuString2 == "Indigo Nebula")
                                    {
                                        skMenuString2 = "Orange Nebula";
                                        skText2Origin = 77;
                                    }
                                    else if (skMenuString2 == "Orange Nebula")
                                    {
                                        skMenuString2 = "Red Nebula";
                                        skText2Origin = 60;
                                    }
                                    else if (skMenuString2 == "Red Nebula")
                                    {
                                        skMenuString2 = "Violet Nebula";
                                        skText2Origin = 72;
                                    }
                                    else if (skMenuString2 == "Violet Nebula")
                                    {
                                        skMenuString2 = "Neutron Star";
                                        skText2Origin = 68;
                                    }
                                    else if (skMenuString2 == "Neutron Star")
                                    {
                                        skMenuString2 = "Nova";
                                        skText2Origin = 28;
                                    }
                                    else if (skMenuString2 == "Nova")
                                    {
                                        skMenuString2 = "Class 1 Planet";
                                        skText2Origin = 69;
                                    }
                                    else if (skMenuString2 == "Class 1 Planet")
                                    {
                                        skMenuString2 = "Class 2 Planet";
                                        skText2Origin = 69;
                                    }
                                    else if (skMenuString2 == "Class 2 Planet")
                                    {
                                        skMenuString2 = "Class 3 Planet";
                                        skText2Origin = 69;
                                    }
                                    else if (skMenuString2 == "Class 3 Planet")
                                    {
                                        skMenuString2 = "Class 4 Planet";
                                        skText2Origin = 69;
                                    }
                                    else if (skMenuString2 == "Class 4 Planet")
                                    {
                                        skMenuString2 = "Adhara";
                                        skText2Origin = 36;
                                    }
                                    else if (skMenuString2 == "Adhara")
                                    {
                                        skMenuString2 = "Random";
                                        skText2Origin = 42;
                                    }
                                    else if (skMenuString2 == "Random")
                                    {
                                        skMenuString2 = "Open Space";
                                        skText2Origin = 59;
                                    }
                                    else if (skMenuString2 == "Open Space")
                                    {
                                        skMenuString2 = "Pulsar";
                                        skText2Origin = 30;
                                    }
                                    else if (skMenuString2 == "Pulsar")
                                    {
                                        skMenuString2 = "Sun";
                                        skText2Origin = 18;
                                    }
                                    else
                                    {
                                        skMenuString2 = "Asteroid Field";
                                        skText2Origin = 71;
                                    }
                                }
                            }
                            else if (menuSelect == 3)
                            {
                                // Row 3 mirrors row 1 for the hegemony side, using side code 2.
                                // When its human label leaves, a Player 2 in row 1 becomes Player
                                // 1 on side 1. After AI (Hard) the row becomes Player 2
                                // (player2Side 2) if row 1 shows Player 1, and Player 1
                                // (player1Side 2) otherwise.
                                sfxCommandA.Play(.1f, 0, 0);
                                if (skMenuString3 == "Player 1" || skMenuString3 == "Player 2") //PLAYER 1/2 CHOICE
                                {
                                    if (skMenuString3 == "Player 1")
                                        player1Side = 0;
                                    else
                                        player2Side = 0;
                                    if (skMenuString1 == "Player 2")
                                    {
                                        skMenuString1 = "Player 1";
                                        player1Side = 1;
                                        player2Side = 0;
                                    }
                                    skMenuString3 = "AI (Easy)";
                                    skText3Origin = 45;
                                }
                                else if (skMenuString3 == "AI (Easy)") //EASY/NORMAL/HARD CHOICE
                                {
                                    skMenuString3 = "AI (Normal)";
                                    skText3Origin = 61;
                                }
                                else if (skMenuString3 == "AI (Normal)")
                                {
                                    skMenuString3 = "AI (Hard)";
                                    skText3Origin = 47;
                                }
                                else
                                {
                                    skText3Origin = 40;
                                    if (skMenuString1 == "Player 1")
                                    {
                                        skMenuString3 = "Player 2";
                                        player2Side = 2;
                                    }
                                    else
                                    {
                                        skMenuString3 = "Player 1";
                                        player1Side = 2;
                                    }
                                }
                            }
                            else if (menuSelect == 4) //4 - PLAYER 1 FLEET CHOICE
                            {
                                // A in the guard grid marks the cell under the cursor: guardSelect
                                // takes cursorSelect (1 to 8) and guardSelectXY takes that cell's
                                // marker position. Marker columns step by 69 from 324, and rows
                                // sit at 254 and 323. Each marker is 38 right of and 1 above the
                                // cursor for the same cell, so cell 6, with the cursor at (355,
                                // 324), marks (393, 323).
                                sfxCommandA.Play(.1f, 0, 0);
                                if (cursorSelect == 1)
                                {
                                    guardSelect = 1;
                                    guardSelectXY = new Vector2(324, 254);
                                }
                                if (cursorSelect == 2)
                                {
                                    guardSelect = 2;
                                    guardSelectXY = new Vector2(393, 254);
                                }
                                if (cursorSelect == 3)
                                {
                                    guardSelect = 3;
                                    guardSelectXY = new Vector2(462, 254);
                                }
                                if (cursorSelect == 4)
                                {
                                    guardSelect = 4;
                                    guardSelectXY = new Vector2(531, 254);
                                }
                                if (cursorSelect == 5)
                                {
                                    guardSelect = 5;
                                    guardSelectXY = new Vector2(324, 323);
                                }
                                if (cursorSelect == 6)
                                {
                                    guardSelect = 6;
                                    guardSelectXY = new Vector2(393, 323);
                                }
                                if (cursorSelect == 7)
                                {
                                    guardSelect = 7;
                                    guardSelectXY = new Vector2(462, 323);
                                }
                                if (cursorSelect == 8)
                                {
                                    guardSelect = 8;
                                    guardSelectXY = new Vector2(531, 323);
                                }
                            }
                            else if (menuSelect == 5) //5 - PLAYER 2 FLEET CHOICE
                            {
                                // Same for the hegemony grid: cells 9 to 16 become hegemonySelect
                                // 1 to 8, with marker columns from 759 in steps of 69. If
                                // cursorSelect matches none of the cells, the selection is left
                                // unchanged.
                                sfxCommandA.Play(.1f, 0, 0);
                                if (cursorSelect == 9)
                                {
                                    hegemonySelect = 1;
                                    hegemonySelectXY = new Vector2(759, 254);
                                }
                                if (cursorSelect == 10)
                                {
                                    hegemonySelect = 2;
                                    hegemonySelectXY = new Vector2(828, 254);
                                }
                                if (cursorSelect == 11)
                                {
                                    hegemonySelect = 3;
                                    hegemonySelectXY = new Vector2(897, 254);
                                }
                                if (cursorSelect == 12)
                                {
                                    hegemonySelect = 4;
                                    hegemonySelectXY = new Vector2(966, 254);
                                }
                                if (cursorSelect == 13)
                                {
                                    hegemonySelect = 5;
                                    hegemonySelectXY = new Vector2(759, 323);
                                }
                                if (cursorSelect == 14)
                                {
                                    hegemonySelect = 6;
                                    hegemonySelectXY = new Vector2(828, 323);
                                }
                                if (cursorSelect == 15)
                                {
                                    hegemonySelect = 7;
                                    hegemonySelectXY = new Vector2(897, 323);
                                }
                                if (cursorSelect == 16)
                                {
                                    hegemonySelect = 8;
                                    hegemonySelectXY = new Vector2(966, 323);
                                }
                            }
                            else if (menuSelect == 6) //6 - BEGIN BATTLE! / - PLAYER 2 DECLARES WAR -
                            {
                                // While a human holds player two's side but has not joined, Begin
                                // opens the declare-war window instead of starting. A second pad
                                // then has to press A in the scan above.
                                if (player2Side > 0 && player2Engaged == false)
                                {
                                    sfxWindowOpen.Play(.1f, 0, 0);
                                    declaringWar = true;
                                    return;
                                }
                                else
                                {
                                    // Difficulty codes come from the row labels: AI (Easy) gives
                                    // 1, AI (Hard) gives 3, and anything else gives 2, including a
                                    // human label. Each human pad is then bound to the role its
                                    // side code names. A side code of 0 binds nothing, so an AI
                                    // side's guardPlayer or hegemonyPlayer keeps its earlier
                                    // value.
                                    sfxMenuSelect.Play(.1f, 0, 0);
                                    if (skMenuString1 == "AI (Easy)")
                                        guardDifficulty = 1;
                                    else if (skMenuString1 == "AI (Hard)")
                                        guardDifficulty = 3;
                                    else
                                        guardDifficulty = 2;
                                    if (skMenuString3 == "AI (Easy)")
                                        hegemonyDifficulty = 1;
                                    else if (skMenuString3 == "AI (Hard)")
                                        hegemonyDifficulty = 3;
                                    else
                                        hegemonyDifficulty = 2;
                                    // prevScreen is set before LoadShootingGallery, and the method
                                    // returns at once, so no other input is read after the battle
                                    // loads.
                                    prevScreen = "Skirmish Menu";
                                    if (player1Side == 1)
                                        guardPlayer = playerOne;
                                    else if (player1Side == 2)
                                        hegemonyPlayer = playerOne;
                                    if (player2Side == 1)
                                        guardPlayer = playerTwo;
                                    else if (player2Side == 2)
                                        hegemonyPlayer = playerTwo;
                                    LoadShootingGallery();
                                    return;
                                }
                            }

                        }
                        // Y opens an info window for whatever is focused. The pad is sampled again
                        // here, so this check does not reuse the state read for A.
                        GamePadState pad2 = GamePad.GetState(playerOne);
                        if (pad2.Buttons.Y == ButtonState.Pressed && buttonReleasedP1Y == true)
                        {
                            sfxWindowOpen.Play(.1f, 0, 0);
                            if (menuSelect == 1)
                                infoState = InfoState.Guard;
                            else if (menuSelect == 2)
                            {
                                // The map's info window is chosen by its label. A label not listed
                                // leaves infoState unchanged, so the sound plays but no window
                                // opens.
                                if (skMenuString2 == "Random")
                                    infoState = InfoState.Random;
                                else if (skMenuString2 == "Adhara")
                                    infoState = InfoState.Adhara;
                                else if (skMenuString2 == "Asteroid Field")
                                    infoState = InfoState.AsteroidField;
                                else if (skMenuString2 == "Blue Nebula")
                                    infoState = InfoState.BlueNebula;
                                else if (skMenuString2 == "Green Nebula")
                                    infoState = InfoState.GreenNebula;
                                else if (skMenuString2 == "Indigo Nebula")
                                    infoState = InfoState.IndigoNebula;
                                else if (skMenuString2 == "Magnetar")
                                    infoState = InfoState.Magnetar;
                                else if (skMenuString2 == "Microsingularity")
                                    infoState = InfoState.Microsingularity;
                                else if (skMenuString2 == "Neutron Star")
                                    infoState = InfoState.NeutronStar;
                                else if (skMenuString2 == "Nova")
                                    infoState = InfoState.Nova;
                                else if (skMenuString2 == "Open Space")
                                    infoState = InfoState.OpenSpace;
                                else if (skMenuString2 == "Orange Nebula")
                                    infoState = InfoState.OrangeNebula;
                                else if (skMenuString2 == "Class 1 Planet")
                                    infoState = InfoState.PlanetClass1;
                                else if (skMenuString2 == "Class 2 Planet")
                                    infoState = InfoState.PlanetClass2;
                                else if (skMenuString2 == "Class 3 Planet")
                                    infoState = InfoState.PlanetClass3;
                                else if (skMenuString2 == "Class 4 Planet")
                                    infoState = InfoState.PlanetClass4;
                                else if (skMenuString2 == "Pulsar")
                                    infoState = InfoState.Pulsar;
                                else if (skMenuString2 == "Red Nebula")
                                    infoState = InfoState.RedNebula;
                                else if (skMenuString2 == "Sun")
                                    infoState = InfoState.Sun;
                                else if (skMenuString2 == "Violet Nebula")
                                    infoState = InfoState.VioletNebula;
                            }
                            else if (menuSelect == 3)
                                infoState = InfoState.Hegemony;
                            else if (menuSelect == 4)
                            {
                                // Grid cells map one to one onto info states; cell 8 and cell 16
                                // lead to the question-mark entries.
                                if (cursorSelect == 1)
                                    infoState = InfoState.Intercepter;
                                else if (cursorSelect == 2)
                                    infoState = InfoState.Destroyer;
                                else if (cursorSelect == 3)
                                    infoState = InfoState.Corvette;
                                else if (cursorSelect == 4)
                                    infoState = InfoState.PatrolCruiser;
                                else if (cursorSelect == 5)
                                    infoState = InfoState.StrikeCruiser;
                                else if (cursorSelect == 6)
                                    infoState = InfoState.Dreadnought;
                                else if (cursorSelect == 7)
                                    infoState = InfoState.ISBT;
                                else if (cursorSelect == 8)
                                    infoState = InfoState.GuardQuestionMark;
                            }
                            else if (menuSelect == 5)
                            {
                                if (cursorSelect == 9)
                                    infoState = InfoState.Berserker;
                                else if (cursorSelect == 10)
                                    infoState = InfoState.Hunter;
                                else if (cursorSelect == 11)
                                    infoState = InfoState.Lasher;
                                else if (cursorSelect == 12)
                                    infoState = InfoState.Blade;
                                else if (cursorSelect == 13)
                                    infoState = InfoState.Mothership;
                                else if (cursorSelect == 14)
                                    infoState = InfoState.Behemoth;
                                else if (cursorSelect == 15)
                                    infoState = InfoState.Shardstar;
                                else if (cursorSelect == 16)
                                    infoState = InfoState.HegemonyQuestionMark;
                            }
                            else if (menuSelect == 6)
                                infoState = InfoState.DeclareWar;
                        }
                        // B returns to the title menu. It reloads the title font, picks the title
                        // texture by opMenuString1, highlights title item 3 and resets menuSelect
                        // to 3 and both jump counters. It also sets the default backdrop, then
                        // returns before any direction is read.
                        GamePadState pad3 = GamePad.GetState(playerOne);
                        if (pad3.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                        {
                            sfxMenuReturn.Play(.1f, 0, 0);
                            fontPescadero = Content.Load<SpriteFont>("GFX\\System\\Pescadero 24");
                            menuSelect = 3;
                            menuJumpX = 0; menuJumpY = 0;

                            if (opMenuString1 == "Guard")
                                texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu 1");
                            else
                                texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu 2");
                            text1Color = displayColor1;
                            text2Color = displayColor1;
                            text3Color = Color.White;
                            text4Color = displayColor1;
                            text5Color = displayColor1;
                            texMenuBackdrop = Content.Load<Texture2D>("GFX\\System\\Backdrops\\Default Backdrop");
                            screenState = ScreenState.TitleMenu;
                            return;
                        }
                        // Each direction fires when the stick is past 0.25 and its jump counter is
                        // zero, or on a D-pad press with its released flag set. Inside the branch
                        // the pad is sampled again, and only a stick move (D-pad not held) sets
                        // the counter to 15. Because the counter ticks down at the end of each
                        // call, a held stick repeats every 15 calls. The resampled state replaces
                        // thisPad for the later direction checks.
                        GamePadState thisPad = GamePad.GetState(playerOne);
                        if (((thisPad.ThumbSticks.Left.X > .25f && menuJumpX == 0) || (thisPad.DPad.Right == ButtonState.Pressed && buttonReleasedP1Right == true)))
                        {
                            thisPad = GamePad.GetState(playerOne);
                            if (thisPad.DPad.Right != ButtonState.Pressed)
                                menuJumpX = 15;
                            sfxMenuCursorDown.Play(.1f, 0, 0);
                            // Rows 1 to 3 cycle rightwards from 1 to 2 to 3 and back to 1; the
                            // white text color follows the focus and the others revert to
                            // displayColor1.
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
                                text1Color = Color.White;
                                text3Color = displayColor1;
                            }
                            else if (menuSelect == 4)
                            {
                                // In the guard grid, right moves one column (69) until the right
                                // edge at cell 4 or 8. There it jumps to the hegemony grid's first
                                // column on the same row: 4 becomes 9, 8 becomes 13, and the
                                // cursor sits at 721.
                                if (cursorSelect != 4 && cursorSelect != 8)
                                {
                                    cursorSelect += 1;
                                    skCursorX += 69;
                                }
                                else
                                {
                                    menuSelect = 5;
                                    cursorSelect += 5;
                                    skCursorX = 721;
                                }
                            }
                            else if (menuSelect == 5)
                            {
                                // From the hegemony grid's right edge the cursor wraps to the
                                // guard grid's left column: 12 minus 11 gives 1, 16 minus 11 gives
                                // 5, and the cursor sits at 286.
                                if (cursorSelect != 12 && cursorSelect != 16)
                                {
                                    cursorSelect += 1;
                                    skCursorX += 69;
                                }
                                else
                                {
                                    cursorSelect -= 11;
                                    skCursorX = 286;
                                    menuSelect = 4;
                                }
                            }
                            else
                            {
                                // From row 6, or any other menuSelect, right enters the hegemony
                                // grid's bottom-left cell 13 and clears the row 6 highlight.
                                cursorSelect = 13;
                                skCursorX = 721;
                                skCursorY = 324;
                                menuSelect = 5;
                                text4Color = displayColor1;
                            }
                        }
                        if (((thisPad.ThumbSticks.Left.X < -.25f && menuJumpX == 0) || (thisPad.DPad.Left == ButtonState.Pressed && buttonReleasedP1Left == true)))
                        {
                            thisPad = GamePad.GetState(playerOne);
                            if (thisPad.DPad.Left != ButtonState.Pressed)
                                menuJumpX = 15;
                            sfxMenuCursorUp.Play(.1f, 0, 0);
                            // Left reverses the right moves, so rows 1 to 3 cycle backwards.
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
                                // Left from the guard grid's left edge, cell 1 or 5, wraps to the
                                // hegemony grid's right column: 1 plus 11 gives 12, 5 plus 11
                                // gives 16, and the cursor sits at 928.
                                if (cursorSelect != 1 && cursorSelect != 5)
                                {
                                    cursorSelect -= 1;
                                    skCursorX -= 69;
                                }
                                else
                                {
                                    menuSelect = 5;
                                    cursorSelect += 11;
                                    skCursorX = 928;
                                }
                            }
                            else if (menuSelect == 5)
                            {
                                // Left from the hegemony grid's left edge crosses to the guard
                                // grid's right column: 9 minus 5 gives 4, 13 minus 5 gives 8, and
                                // the cursor sits at 493.
                                if (cursorSelect != 9 && cursorSelect != 13)
                                {
                                    cursorSelect -= 1;
                                    skCursorX -= 69;
                                }
                                else
                                {
                                    cursorSelect -= 5;
                                    skCursorX = 493;
                                    menuSelect = 4;
                                }
                            }
                            else
                            {
                                // From row 6, left enters the guard grid's bottom-right cell 8.
                                cursorSelect = 8;
                                skCursorX = 493;
                                skCursorY = 324;
                                menuSelect = 4;
                                text4Color = displayColor1;
                            }
                        }
                        // Down moves row 1 into guard cell 1, row 3 into hegemony cell 12 (its
                        // top-right) and row 2 to row 6. Inside a grid, the top row (y 255) steps
                        // 4 cells down to the bottom row (y 324), and the bottom row passes focus
                        // to row 6.
                        if ((thisPad.ThumbSticks.Left.Y < -.25f && menuJumpY == 0) || (thisPad.DPad.Down == ButtonState.Pressed && buttonReleasedP1Down == true))
                        {
                            thisPad = GamePad.GetState(playerOne);
                            if (thisPad.DPad.Down != ButtonState.Pressed)
                                menuJumpY = 15;
                            sfxMenuCursorDown.Play(.1f, 0, 0);
                            if (menuSelect == 1)
                            {
                                menuSelect = 4;
                                text1Color = displayColor1;
                                cursorSelect = 1;
                                skCursorX = 286;
                                skCursorY = 255;
                            }
                            else if (menuSelect == 2)
                            {
                                menuSelect = 6;
                                text2Color = displayColor1;
                                text4Color = Color.White;
                            }
                            else if (menuSelect == 3)
                            {
                                menuSelect = 5;
                                text3Color = displayColor1;
                                cursorSelect = 12;
                                skCursorX = 928;
                                skCursorY = 255;
                            }
                            else if (menuSelect == 4)
                            {
                                // cursorSelect up to 4 is the guard grid's top row; 5 to 8 are its
                                // bottom row.
                                if (cursorSelect <= 4)
                                {
                                    cursorSelect += 4;
                                    skCursorY = 324;
                                }
                                else
                                {
                                    menuSelect = 6;
                                    text4Color = Color.White;
                                }
                            }
                            else if (menuSelect == 5)
                            {
                                // Likewise 9 to 12 are the hegemony grid's top row and 13 to 16
                                // its bottom row.
                                if (cursorSelect <= 12)
                                {
                                    cursorSelect += 4;
                                    skCursorY = 324;
                                }
                                else
                                {
                                    menuSelect = 6;
                                    text4Color = Color.White;
                                }
                            }
                            else
                            {
                                // Down from row 6 wraps to row 2.
                                menuSelect = 2;
                                text2Color = Color.White;
                                text4Color = displayColor1;
                            }
                        }
                        // Up is the reverse of down. Row 1 wraps into guard cell 5 and row 3 into
                        // hegemony cell 16, both on the bottom rows, and row 2 goes to row 6. A
                        // grid's bottom row moves up 4 cells, and its top row returns focus to its
                        // header, row 1 or row 3.
                        if ((thisPad.ThumbSticks.Left.Y > .25f && menuJumpY == 0) || (thisPad.DPad.Up == ButtonState.Pressed && buttonReleasedP1Up == true))
                        {
                            thisPad = GamePad.GetState(playerOne);
                            if (thisPad.DPad.Up != ButtonState.Pressed)
                                menuJumpY = 15;
                            sfxMenuCursorUp.Play(.1f, 0, 0);
                            if (menuSelect == 1)
                            {
                                cursorSelect = 5;
                                skCursorX = 286;
                                skCursorY = 324;
                                menuSelect = 4;
                                text1Color = displayColor1;
                            }
                            else if (menuSelect == 2)
                            {
                                menuSelect = 6;
                                text2Color = displayColor1;
                                text4Color = Color.White;
                            }
                            else if (menuSelect == 3)
                            {
                                cursorSelect = 16;
                                skCursorX = 928;
                                skCursorY = 324;
                                menuSelect = 5;
                                text3Color = displayColor1;
                            }
                            else if (menuSelect == 4)
                            {
                                if (cursorSelect <= 4)
                                {
                                    menuSelect = 1;
                                    text1Color = Color.White;
                                }
                                else
                                {
                                    cursorSelect -= 4;
                                    skCursorY = 255;
                                }
                            }
                            else if (menuSelect == 5)
                            {
                                if (cursorSelect <= 12)
                                {
                                    menuSelect = 3;
                                    text3Color = Color.White;
                                }
                                else
                                {
                                    cursorSelect -= 4;
                                    skCursorY = 255;
                                }
                            }
                            else
                            {
                                menuSelect = 2;
                                text2Color = Color.White;
                                text4Color = displayColor1;
                            }
                        }
                        // The jump counters tick down once per call while the menu takes input,
                        // which sets the pace of stick repeat.
                        if (menuJumpX > 0)
                            menuJumpX -= 1;
                        if (menuJumpY > 0)
                            menuJumpY -= 1;
                    }
                }
                else if (infoState != 0)
                {
                    // Only the fourteen ship entries have a second page. Every other info window
                    // (sides, maps, question marks, declare war) simply closes on B.
                    if (infoState == InfoState.Intercepter || infoState == InfoState.Destroyer || infoState == InfoState.Corvette || infoState == InfoState.PatrolCruiser || infoState == InfoState.StrikeCruiser || infoState == InfoState.Dreadnought || infoState == InfoState.ISBT || infoState == InfoState.Berserker || infoState == InfoState.Hunter || infoState == InfoState.Lasher || infoState == InfoState.Blade || infoState == InfoState.Mothership || infoState == InfoState.Behemoth || infoState == InfoState.Shardstar)
                    {
                        if (infoPage == 0)
                        {
                            GamePadState pad = GamePad.GetState(playerOne);
                            if (pad.Buttons.A == ButtonState.Pressed && buttonReleasedP1A == true)
                            {
                                sfxWindowPageForward.Play(.1f, 0, 0);
                                // A turns to page 1 only when the focused cell is not 8 or 16.
                                if (menuSelect == 4 && cursorSelect != 8)
                                    infoPage = 1;
                                else if (menuSelect == 5 && cursorSelect != 16)
                                    infoPage = 1;
                            }
                            // B on page 0 closes the window and leaves infoPage at 0 for the next
                            // one.
                            if (pad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                            {
                                sfxWindowClose.Play(.1f, 0, 0);
                                infoState = InfoState.None;
                            }
                        }
                        else
                        {
                            // On page 1, B goes back to page 0 rather than closing, so leaving a
                            // ship page takes two presses.
                            GamePadState pad = GamePad.GetState(playerOne);
                            if (pad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                            {
                                sfxWindowPageBack.Play(.1f, 0, 0);
                                infoPage = 0;
                            }
                        }
                    }
                    else
                    {
                        GamePadState pad = GamePad.GetState(playerOne);
                        if (pad.Buttons.B == ButtonState.Pressed && buttonReleasedP1B == true)
                        {
                            sfxWindowClose.Play(.1f, 0, 0);
                            infoState = InfoState.None;
                        }
                    }
                }
                else if (waitTimer > 0)
                {
                    // waitTimer counts down only when no info window is open; menu input resumes
                    // once it and whitewashAlpha are both 0.
                    waitTimer -= 1;
                }
                // The whitewash fade counts down on every call of the menu branch, even while an
                // info window is open. When it reaches 0, vibration stops on the pads named by
                // guardPlayer and hegemonyPlayer.
                if (whitewashAlpha > 0)
                {
                    whitewashAlpha -= 1;
                    if (whitewashAlpha == 0)
                    {
                        GamePad.SetVibration(guardPlayer, 0.00f, 0.00f);
                        GamePad.SetVibration(hegemonyPlayer, 0.00f, 0.00f);
                    }
                }
            }
        }
    }
}

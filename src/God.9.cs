/*
 * Runs one update of the shooting-gallery duel between guardShip and hegemonyShip, each driven by
 * a gamepad or by the built-in AI according to player1Side and player2Side. When play is live it
 * passes through fixed stages in order: pause checks, per-update timers and status effects,
 * movement of both ships and of any sgSpecial hazards, human and AI weapon use, projectile and
 * hazard collisions, deaths and explosion animations, sgSpecial arena effects, regeneration, and
 * finally the camera. Later stages read flags and positions that earlier stages set in the same
 * update. State such as jumping, jumped, cloaked, exposedTimer and the rumble timers lives in
 * shared fields, so its value carries over between updates. Once a ship has died and its explosion
 * has finished, a countdown records sgVictory and calls UnloadShootingGallery; while paused, only
 * the pad of the player who paused can resume or forfeit.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
namespace The_Adhara_War
{
    public partial class God : Microsoft.Xna.Framework.Game
    {
        #region UpdateShootingGallery
        //\\ Always positive your player controllers are connected
        //\  and then update the game for all the ships.
        //\/ Check a bunch of bools to see if the game is paused.
        //\/ Next the game will code all the actions and movement of each frame of the game.
        
        
        private void UpdateShootingGallery()
        {
            #region Controller Checks
            // A side value of 1 in player1Side or player2Side means a human flies the guard ship
            // with the guardPlayer pad. With no human on that side the guard is AI-driven and
            // needs no pad, so guardPad is set true at once; otherwise it becomes true only once
            // that pad reports connected. This method only ever sets the flag to true, so a value
            // set in an earlier update carries over.
            if (player1Side != 1 && player2Side != 1)
            {
                guardPad = true;
            }
            else if (player1Side == 1 || player2Side == 1)
            {
                if (GamePad.GetState(guardPlayer).IsConnected)
                {
                    guardPad = true;
                }
            }
            // Same gate for side 2, which the hegemony ship uses with the hegemonyPlayer pad: an
            // AI-run hegemony needs no pad, a human-run one needs its pad connected before
            // hegemonyPad is set true.
            if (player1Side != 2 && player2Side != 2)
            {
                hegemonyPad = true;
            }
            else if (player1Side == 2 || player2Side == 2)
            {
                if (GamePad.GetState(hegemonyPlayer).IsConnected)
                {
                    hegemonyPad = true;
                }
            }
            #endregion

            #region Game
            // The whole simulation runs only when the game is not paused, the Guide overlay is
            // closed, the window is active and both pad flags are true. If any test fails, control
            // drops to the pause-menu branches at the bottom; if none of their paused flags is set
            // either, this update does nothing at all.
            if (!gamePaused && !Guide.IsVisible && IsActive && guardPad && hegemonyPad)
            {
                #region Pause Check
                // Both sides at 0 means no human holds a ship and two AIs fight, so player one's
                // pad is the one that may pause. Every pause branch stops rumble on both pads,
                // stops the three looping sound instances, pauses rather than stops the buster
                // explosion so the resume branch can continue it, plays the command sound, mutes
                // SoundEffect.MasterVolume and returns before any game state changes.
                if (player1Side == 0 && player2Side == 0 && GamePad.GetState(playerOne).Buttons.Start == ButtonState.Pressed && buttonReleasedP1Start)
                {
                    GamePad.SetVibration(guardPlayer, 0, 0); GamePad.SetVibration(hegemonyPlayer, 0, 0);
                    if (sfiScanner.State == SoundState.Playing) { sfiScanner.Stop(); }
                    if (sfiThrust.State == SoundState.Playing) { sfiThrust.Stop(); }
                    if (sfiInvulnerability.State == SoundState.Playing) { sfiInvulnerability.Stop(); }
                    if (sfiBusterExplosion.State == SoundState.Playing) { sfiBusterExplosion.Pause(); }
                    sfxCommandB.Play(0.1f, 0, 0);
                    SoundEffect.MasterVolume = 0;
                    // playerOnePaused picks which of the bottom branches reads input while paused,
                    // so only this pad can resume or forfeit.
                    gamePaused = true; playerOnePaused = true;
                    return;
                }
                // Guard player's pause. Because each branch returns, if both humans press Start in
                // the same update the guard branch runs first and the hegemony press is ignored.
                if ((player1Side == 1 || player2Side == 1) && GamePad.GetState(guardPlayer).Buttons.Start == ButtonState.Pressed && buttonReleasedPGStart)
                {
                    GamePad.SetVibration(guardPlayer, 0, 0); GamePad.SetVibration(hegemonyPlayer, 0, 0);
                    if (sfiScanner.State == SoundState.Playing) { sfiScanner.Stop(); }
                    if (sfiThrust.State == SoundState.Playing) { sfiThrust.Stop(); }
                    if (sfiInvulnerability.State == SoundState.Playing) { sfiInvulnerability.Stop(); }
                    if (sfiBusterExplosion.State == SoundState.Playing) { sfiBusterExplosion.Pause(); }
                    sfxCommandB.Play(0.1f, 0, 0);
                    SoundEffect.MasterVolume = 0;
                    gamePaused = true; guardPaused = true;
                    return;
                }
                // Hegemony player's pause; hegemonyPaused hands the pause menu to hegemonyPlayer's
                // pad.
                if ((player1Side == 2 || player2Side == 2) && GamePad.GetState(hegemonyPlayer).Buttons.Start == ButtonState.Pressed && buttonReleasedPHStart)
                {
                    GamePad.SetVibration(guardPlayer, 0, 0); GamePad.SetVibration(hegemonyPlayer, 0, 0);
                    if (sfiScanner.State == SoundState.Playing) { sfiScanner.Stop(); }
                    if (sfiThrust.State == SoundState.Playing) { sfiThrust.Stop(); }
                    if (sfiInvulnerability.State == SoundState.Playing) { sfiInvulnerability.Stop(); }
                    if (sfiBusterExplosion.State == SoundState.Playing) { sfiBusterExplosion.Pause(); }
                    sfxCommandB.Play(0.1f, 0, 0);
                    SoundEffect.MasterVolume = 0;
                    gamePaused = true; hegemonyPaused = true;
                    return;
                }
                #endregion
                #region Bools
                // guardResistance is extra forward speed from active thrust and animManipulator is
                // the overload speed bonus; both start at 0 each update. The usage flags are
                // cleared here and set true by any step below that spends power, shield or hull,
                // and the regeneration steps near the end only refill a value whose flag stayed
                // false. damageMultiplier restarts at 1 so the radiation bands below can raise it
                // afresh.
                byte guardResistance = 0;
                float animManipulator = 0;
                guardShip.powerUsage = false;
                guardShip.shieldUsage = false;
                hegemonyShip.hullUsage = false;
                hegemonyShip.powerUsage = false;
                guardShip.damageMultiplier = 1;
                // delayTimer1 climbs to 60 and then stays there. AI steering and AI attacks wait
                // until it reaches 30, and the opening jump-in fades wait for exactly 60.
                if (delayTimer1 < 60) { delayTimer1++; }
                if (delayTimer1 == 60)
                {
                    // Opening jump-in. The three tests are separate ifs written in reverse stage
                    // order, so each stage starts the update after the previous one finished:
                    // jumpAlpha climbs by 17 from 0 to 255 in 15 updates, with the second jump
                    // sound on the first step, then alpha climbs by 17 to 255 in 15 more, and one
                    // update later guardJumping is cleared. 17 divides 255 exactly, which the
                    // equality tests need.
                    if (guardJumping)
                    {
                        if (guardShip.alpha == 255) { guardJumping = false; }
                        if (guardShip.jumpAlpha == 255 && guardShip.alpha < 255) { guardShip.alpha += 17; }
                        if (guardShip.jumpAlpha < 255) { if (guardShip.jumpAlpha == 0) { sfxJumpDrive2.Play(0.25f, -1, 0); } guardShip.jumpAlpha += 17; }
                    }
                    if (hegemonyJumping)
                    {
                        if (hegemonyShip.alpha == 255) { hegemonyJumping = false; }
                        if (hegemonyShip.jumpAlpha == 255 && hegemonyShip.alpha < 255) { hegemonyShip.alpha += 17; }
                        if (hegemonyShip.jumpAlpha < 255) { if (hegemonyShip.jumpAlpha == 0) { sfxJumpDrive2.Play(0.25f, -1, 0); } hegemonyShip.jumpAlpha += 17; }
                        // adjustedAlpha is kept equal to alpha during the fade so it is never left
                        // behind the ship's real visibility.
                        hegemonyShip.adjustedAlpha = hegemonyShip.alpha;
                    }
                }
                // Raider upkeep for sgSpecial 1 runs only for living raiders. raider.jumping holds
                // 0 when settled, 1 while arriving and 2 while leaving.
                if (sgSpecial == 1)
                {
                    foreach (Ship raider in sgRaiders)
                    {
                        if (raider.alive)
                        {
                            // Arrival uses else-if, so only one stage moves per update: jumpAlpha
                            // climbs by 17 from 0 to 255 with a jump sound on its first step, then
                            // alpha climbs by 17 to 255, and on the next update jumping returns to
                            // 0. From the 0 and 0 left by the death reset this takes 15 + 15 + 1 =
                            // 31 updates.
                            if (raider.jumping == 1)
                            {
                                if (raider.alpha == 255) { raider.jumping = 0; }
                                else if (raider.jumpAlpha == 255 && raider.alpha < 255) { raider.alpha += 17; }
                                else if (raider.jumpAlpha < 255) { if (raider.jumpAlpha == 0) { sfxRaiderJumpDrive2.Play(0.25f, -1, 0); } raider.jumpAlpha += 17; }
                            }
                            else if (raider.jumping == 2)
                            {
                                // Departure runs the arrival in reverse: alpha falls by 17 to 0
                                // with the first jump sound on its first step, then jumpAlpha
                                // falls to 0, and the raider is marked dead. A living raider that
                                // leaves this way keeps its hull and power, unlike one that is
                                // destroyed.
                                if (raider.jumpAlpha == 0) { raider.alive = false; }
                                else if (raider.alpha == 0 && raider.jumpAlpha > 0) { raider.jumpAlpha -= 17; }
                                else if (raider.alpha > 0) { if (raider.alpha == 255) { sfxRaiderJumpDrive1.Play(0.25f, -1, 0); } raider.alpha -= 17; }
                            }
                            // Radiation sets the damage multiplier in bands: below 64 gives 1, 64
                            // to 127 gives 2, 128 to 191 gives 3, and exactly 192 (the cap applied
                            // later) gives 4. Radiation then decays by 1 and the blue and red
                            // channels of statusColor each regain 1, undoing the tint that was
                            // removed when radiation was added. Example: radiation 130 yields
                            // multiplier 3 and leaves 129.
                            raider.damageMultiplier = 1;
                            if (raider.radiation > 0) { if (raider.radiation >= 64 && raider.radiation < 128) { raider.damageMultiplier = 2; } if (raider.radiation >= 128 && raider.radiation < 192) { raider.damageMultiplier = 3; } if (raider.radiation == 192) { raider.damageMultiplier = 4; } raider.radiation--; raider.statusColor.B += 1; raider.statusColor.R += 1; }
                            // Cleared so the raider's power refills at the end of the update
                            // unless it fires below.
                            raider.powerUsage = false;
                        }
                    }
                }
                // Firefly scale for sgSpecial 7. scaling 1 grows by 0.01 per update and scaling 2
                // shrinks by 0.01; each direction takes about 100 updates. Float steps of 0.01
                // need not land exactly on 1 or 0, so the value is clamped first and only then
                // compared for equality, which is what ends the grow and triggers death after the
                // shrink.
                if (sgSpecial == 7)
                {
                    foreach (Firefly firefly in sgFireflies)
                    {
                        if (firefly.alive)
                        {
                            if (firefly.scaling == 1) { firefly.scale += 0.01f; if (firefly.scale > 1) { firefly.scale = 1; } if (firefly.scale == 1) { firefly.scaling = 0; } }
                            else if (firefly.scaling == 2) { firefly.scale -= 0.01f; if (firefly.scale < 0) { firefly.scale = 0; } if (firefly.scale == 0) { firefly.alive = false; } }
                        }
                    }
                }
                // Hegemony self-jump. jumping 1 is departure: alpha falls by 17 from 255 with the
                // first jump sound on its first step, then jumpAlpha falls to 0, and the update
                // after that jumped becomes true and jumping returns to 0. While jumped, the ship
                // cannot be hit and a destination is chosen by the jump sections below.
                if (hegemonyShip.alive)
                {
                    if (jumping == 1)
                    {
                        if (hegemonyShip.jumpAlpha == 0) { jumped = true; jumping = 0; }
                        if (hegemonyShip.alpha == 0 && hegemonyShip.jumpAlpha > 0) { hegemonyShip.jumpAlpha -= 17; }
                        if (hegemonyShip.alpha > 0) { if (hegemonyShip.alpha == 255) { sfxJumpDrive1.Play(0.25f, -1, 0); } hegemonyShip.alpha -= 17; }
                        hegemonyShip.adjustedAlpha = hegemonyShip.alpha;
                    }
                    // jumping 2 is arrival. jumpTimer first counts up to 60, and on reaching it
                    // clears jumped; from the next update the fade-in runs. The ship is moved to
                    // jumpPosition at the instant jumpAlpha starts rising from 0, so it reappears
                    // already at its destination.
                    if (jumping == 2)
                    {
                        if (jumpTimer == 60)
                        {
                            // When alpha is back to 255 the jump ends and jumpTimer is reset for
                            // the next one. For ID 4 the AI destination is pointed at the guard's
                            // current position so the AI heads for the guard after landing.
                            if (hegemonyShip.alpha == 255) { jumping = 0; jumpTimer = 0; if (hegemonyShip.ID == 4) { hegemonyShip.xPoint = guardShip.position.X; hegemonyShip.yPoint = guardShip.position.Y; } }
                            if (hegemonyShip.jumpAlpha == 255 && hegemonyShip.alpha < 255) { hegemonyShip.alpha += 17; }
                            if (hegemonyShip.jumpAlpha < 255) { if (hegemonyShip.jumpAlpha == 0) { hegemonyShip.position = hegemonyShip.jumpPosition; sfxJumpDrive2.Play(0.25f, -1, 0); } hegemonyShip.jumpAlpha += 17; }
                        }
                        else
                        {
                            jumpTimer++;
                            if (jumpTimer == 60) { jumped = false; }
                        }
                        hegemonyShip.adjustedAlpha = hegemonyShip.alpha;
                    }
                }
                // Guard multiplier bands, same as raiders: 64 to 127 gives 2, 128 to 191 gives 3,
                // 192 gives 4. The guard's radiation decay comes later in this update, so the
                // bands see this update's value before it drops.
                if (guardShip.radiation >= 64 && guardShip.radiation < 128) { guardShip.damageMultiplier = 2; }
                if (guardShip.radiation >= 128 && guardShip.radiation < 192) { guardShip.damageMultiplier = 3; }
                if (guardShip.radiation == 192) { guardShip.damageMultiplier = 4; }
                // Same reset and banding for the hegemony ship, whose multiplier was not reset
                // with the guard's at the top.
                hegemonyShip.damageMultiplier = 1;
                if (hegemonyShip.radiation >= 64 && hegemonyShip.radiation < 128) { hegemonyShip.damageMultiplier = 2; }
                if (hegemonyShip.radiation >= 128 && hegemonyShip.radiation < 192) { hegemonyShip.damageMultiplier = 3; }
                if (hegemonyShip.radiation == 192) { hegemonyShip.damageMultiplier = 4; }
                // Heat falls by 1 each update. Heat damage is dealt further down once heat reaches
                // 60. For the guard, a live shield flashes while heated; with no shield,
                // reshieldTimer is raised by 1, cancelling its 1-per-update countdown at the end,
                // so an empty shield does not come back while heat remains.
                if (guardShip.heat > 0) { guardShip.heat--; if (guardShip.shield > 0) { guardShip.shieldAlpha = 128; } else { guardShip.reshieldTimer++; } }
                // Heat marks the hegemony hull as in use.
                if (hegemonyShip.heat > 0) { hegemonyShip.heat--; hegemonyShip.hullUsage = true; }
                // After the buster completes, whitewashAlpha grows by 1 per update to 255 and any
                // living hegemony ship within whitewashAlpha × 23 of the guard's position loses
                // all hull. Example: after 40 updates the radius is 920; at 255 it is 5865, more
                // than the diagonal of the 360 to 1800 arena (about 2036), so no position stays
                // out of reach.
                if (busted) { if (whitewashAlpha < 255) { whitewashAlpha++; } if (hegemonyShip.alive && Vector2.Distance(guardShip.position, hegemonyShip.position) <= whitewashAlpha * 23) { hegemonyShip.hull = 0; } }
                // Guard rumble countdown, run only when a human holds the guard side. Hits set
                // guardVibTimer to 15, deaths to 30 and the buster to 600; reaching 0 turns the
                // motors off.
                if (player1Side == 1 || player2Side == 1)
                {
                    if (guardVibTimer > 0)
                    {
                        guardVibTimer--;
                        if (guardVibTimer == 0)
                        {
                            GamePad.SetVibration(guardPlayer, 0, 0);
                        }
                    }
                }
                if (guardShip.alive)
                {
                    // Armed buster. The two counters form a tens-and-hundredths style countdown:
                    // countdownTimer100 reads 255 after a decrement from 0, which is taken as a
                    // borrow from countdownTimer10 and a reload of 99. From the armed values 14
                    // and 99 it takes 99 + 14 × 100 = 1499 updates to reach 0 and 0. powerUsage
                    // stays true throughout, which blocks guard power regeneration.
                    if (busting)
                    {
                        guardShip.powerUsage = true;
                        countdownTimer100--;
                        if (countdownTimer100 == 255)
                        {
                            countdownTimer10--; countdownTimer100 = 99;
                        }
                        // Detonation: a 0.4 rumble for 600 updates on every human pad, busted set
                        // and busting cleared. Every idle explosion in bustedExplosions is started
                        // at a random offset from the guard and a random rotation; explosions
                        // already running are left untouched.
                        if (countdownTimer10 == 0 && countdownTimer100 == 0)
                        {
                            if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.4f, 0.4f); guardVibTimer = 600; }
                            if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.4f, 0.4f); hegemonyVibTimer = 600; }
                            busted = true; busting = false;
                            foreach (Explosion bustedexplosion in bustedExplosions)
                            {
                                // PoN is 0 or 1 and 0 flips the sign, so each offset is between
                                // -54 and 54, since Next's upper bound is exclusive.
                                PoN = (byte)diceRoll.Next(0, 2);
                                int xOffset = diceRoll.Next(0, 55);
                                if (PoN == 0) { xOffset = xOffset * -1; }
                                PoN = (byte)diceRoll.Next(0, 2);
                                int yOffset = diceRoll.Next(0, 55);
                                if (PoN == 0) { yOffset = yOffset * -1; }
                                // Next(0, 627) / 100 gives 0.00 to 6.26 radians, just under a full
                                // turn.
                                float newRotation = diceRoll.Next(0, 627) / 100f;
                                if (!bustedexplosion.alive) { bustedexplosion.alive = true; bustedexplosion.frame = 0; bustedexplosion.frameTimer = 0; bustedexplosion.position.X = guardShip.position.X + xOffset; bustedexplosion.position.Y = guardShip.position.Y + yOffset; bustedexplosion.rotation = newRotation; bustedexplosion.statusColor = guardShip.statusColor; }
                            }
                            // The buster destroys the guard ship itself; zero hull is turned into
                            // death by the death section further down.
                            guardShip.hull = 0;
                        }
                    }
                    // Damping only keeps powerUsage set and switches itself off at zero power. Its
                    // power cost in this method comes from the hit handling below, where incoming
                    // damage is partly taken from power instead of shield.
                    if (damping)
                    {
                        guardShip.powerUsage = true;
                        if (guardShip.power == 0) { damping = false; }
                    }
                    // Scanner loops its sound and costs 1 power every 15 updates. Power is checked
                    // both before and after the decrement, so scanning ends in the same update
                    // power reaches zero.
                    if (scanning)
                    {
                        if (sfiScanner.State == SoundState.Stopped) { sfiScanner.Play(); }
                        guardShip.powerUsage = true;
                        if (guardShip.power == 0) { scanning = false; }
                        else
                        {
                            guardShip.effectTimer++;
                            // effectTimer is the guard's shared per-ability counter; scanning
                            // resets it every 15 updates.
                            if (guardShip.effectTimer == 15) { guardShip.power--; guardShip.effectTimer = 0; if (guardShip.power == 0) { scanning = false; } }
                        }
                    }
                    // Thrust loops its sound and drains power on a period that depends on the ID:
                    // && binds tighter than ||, so the test reads as (ID 1 and 60 updates) or (ID
                    // 5 and 15 updates); other IDs pay nothing here. While power remains,
                    // guardResistance adds 3 to the guard's speed in the movement step.
                    if (thrusting)
                    {
                        if (sfiThrust.State == SoundState.Stopped) { sfiThrust.Play(); }
                        guardShip.powerUsage = true;
                        guardShip.thrustTimer++;
                        if (guardShip.ID == 1 && guardShip.thrustTimer == 60 || guardShip.ID == 5 && guardShip.thrustTimer == 15) { guardShip.power--; guardShip.thrustTimer = 0; }
                        if (guardShip.power == 0) { sfiThrust.Stop(); thrusting = false; }
                        else { guardResistance = 3; }
                    }
                }
                // Sixty updates after detonation the 600-update rumble has reached 540, and from
                // then on it drops from 0.4 to 0.2 on any human pad for the rest of the countdown.
                if (busted)
                {
                    if (guardVibTimer == 540 || hegemonyVibTimer == 540)
                    {
                        if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.2f, 0.2f); }
                        if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.2f, 0.2f); }
                    }
                }
                // Hegemony rumble countdown, mirroring the guard's, for a human on side 2.
                if (player1Side == 2 || player2Side == 2)
                {
                    if (hegemonyVibTimer > 0)
                    {
                        hegemonyVibTimer--;
                        if (hegemonyVibTimer == 0)
                        {
                            GamePad.SetVibration(hegemonyPlayer, 0, 0);
                        }
                    }
                }
                if (hegemonyShip.alive)
                {
                    // Invulnerability loops its sound and costs 1 power every 4 updates. At zero
                    // power it stops; otherwise the shield animation steps through frames 0 to 3,
                    // advancing every 3 updates.
                    if (invulnerable)
                    {
                        if (sfiInvulnerability.State == SoundState.Stopped) { sfiInvulnerability.Play(); }
                        hegemonyShip.powerUsage = true;
                        hegemonyShip.effectTimer++;
                        if (hegemonyShip.effectTimer == 4) { hegemonyShip.power--; hegemonyShip.effectTimer = 0; }
                        if (hegemonyShip.power == 0) { sfiInvulnerability.Stop(); invulnerable = false; }
                        else
                        {
                            hegemonyShip.shieldFrameTimer++;
                            if (hegemonyShip.shieldFrameTimer == 3)
                            {
                                hegemonyShip.shieldFrame++;
                                if (hegemonyShip.shieldFrame == 4) { hegemonyShip.shieldFrame = 0; }
                                hegemonyShip.shieldFrameTimer = 0;
                            }
                        }
                    }
                    // For ID 1 the overload glow adds speed: animManipulator is animationAlpha /
                    // 100, so at 150 the ship gains 1.5 speed in the movement step, but only while
                    // it is already moving.
                    if (hegemonyShip.ID == 1 && hegemonyShip.animationAlpha > 0) { animManipulator = (float)hegemonyShip.animationAlpha / 100; }
                    // Overload counts as power use, so the hegemony regeneration step is skipped
                    // for as long as it lasts.
                    if (overloading || overloaded) { hegemonyShip.powerUsage = true; }
                }
                // Radiation decay and tint recovery for both ships, one point per update. It runs
                // after the multipliers above were chosen and before the sgSpecial zones add
                // radiation later in this update.
                if (guardShip.radiation > 0) { guardShip.radiation--; guardShip.statusColor.B += 1; guardShip.statusColor.R += 1; }
                if (hegemonyShip.radiation > 0) { hegemonyShip.radiation--; hegemonyShip.statusColor.B += 1; hegemonyShip.statusColor.R += 1; }
                // With one human and sgCamera 0 the player can zoom with the D-pad in steps of
                // 0.01 between 0.4 and 0.95. The else-if gives a human guard's pad the zoom when
                // such a pad exists; otherwise the hegemony pad has it. In the other camera mode
                // sgScale is recomputed from ship distance at the end.
                if (humanPlayers == 1 && sgCamera == 0)
                {
                    if (player1Side == 1 || player2Side == 1)
                    {
                        if (GamePad.GetState(guardPlayer).DPad.Left == ButtonState.Pressed && sgScale > 0.4f) { sgScale -= 0.01f; }
                        if (GamePad.GetState(guardPlayer).DPad.Right == ButtonState.Pressed && sgScale < 0.95f) { sgScale += 0.01f; }
                    }
                    else if (player1Side == 2 || player2Side == 2)
                    {
                        if (GamePad.GetState(hegemonyPlayer).DPad.Left == ButtonState.Pressed && sgScale > 0.4f) { sgScale -= 0.01f; }
                        if (GamePad.GetState(hegemonyPlayer).DPad.Right == ButtonState.Pressed && sgScale < 0.95f) { sgScale += 0.01f; }
                    }
                }
                #endregion
                #region Movements
                // Human guard steering, blocked during the opening jump-in. A dead zone of ±0.1 is
                // used on each stick axis. X turns the ship by X × 0.02 × engine × speedDivisor
                // radians per update; pulling back sets speed to Y × half the engine and pushing
                // forward to Y × engine.
                if (player1Side == 1 || player2Side == 1)
                {
                    if (guardShip.alive && !guardJumping)
                    {
                        // Example: engine 5, speedDivisor 1 and stick X at -1 turn the ship by
                        // -0.1 radians per update.
                        if (GamePad.GetState(guardPlayer).ThumbSticks.Left.X < -0.1) { guardShip.rotation += (float)(GamePad.GetState(guardPlayer).ThumbSticks.Left.X * (0.02 * (guardShip.engine * guardShip.speedDivisor))); }
                        if (GamePad.GetState(guardPlayer).ThumbSticks.Left.X > 0.1) { guardShip.rotation += (float)(GamePad.GetState(guardPlayer).ThumbSticks.Left.X * (0.02 * (guardShip.engine * guardShip.speedDivisor))); }
                        // Example: engine 5 and stick Y at -0.6 give speed -1.5, backing up at
                        // half the forward rate. Speed is zeroed after movement every update, so
                        // the stick must stay held to keep moving.
                        if (GamePad.GetState(guardPlayer).ThumbSticks.Left.Y < -0.1) { guardShip.speed = (float)(GamePad.GetState(guardPlayer).ThumbSticks.Left.Y * (0.5 * guardShip.engine)); }
                        if (GamePad.GetState(guardPlayer).ThumbSticks.Left.Y > 0.1) { guardShip.speed = (float)(GamePad.GetState(guardPlayer).ThumbSticks.Left.Y * guardShip.engine); }
                    }
                }
                if (player1Side == 2 || player2Side == 2)
                {
                    // Human hegemony controls are locked during the opening jump-in and through
                    // every stage of its own jump.
                    if (hegemonyShip.alive && !hegemonyJumping && jumping == 0 && !jumped)
                    {
                        // IDs other than 1, 5 and 7 use the same turn-and-thrust scheme as the
                        // guard.
                        if (hegemonyShip.ID != 1 && hegemonyShip.ID != 5 && hegemonyShip.ID != 7)
                        {
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X < -0.1) { hegemonyShip.rotation += (float)(GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X * (0.02 * (hegemonyShip.engine * hegemonyShip.speedDivisor))); }
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X > 0.1) { hegemonyShip.rotation += (float)(GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X * (0.02 * (hegemonyShip.engine * hegemonyShip.speedDivisor))); }
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y < -0.1) { hegemonyShip.speed = (float)(GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y * (0.5 * hegemonyShip.engine)); }
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y > 0.1) { hegemonyShip.speed = (float)(GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y * hegemonyShip.engine); }
                        }
                        else
                        {
                            // IDs 1, 5 and 7 move in whatever direction the left stick points.
                            // Atan2 takes -Y because stick Y is positive when pushed up while
                            // screen Y grows downward. Any deflection past the dead zone gives
                            // full engine speed.
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X < -0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y < -0.1) { hegemonyShip.direction = (float)Math.Atan2(-GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y, GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X); hegemonyShip.speed = hegemonyShip.engine; }
                            // The right stick aims the separate trajectory used for firing; left
                            // centred, the aim simply follows the direction of travel.
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Right.X > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Right.X < -0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Right.Y > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Right.Y < -0.1) { hegemonyShip.trajectory = (float)Math.Atan2(-GamePad.GetState(hegemonyPlayer).ThumbSticks.Right.Y, GamePad.GetState(hegemonyPlayer).ThumbSticks.Right.X); }
                            else { hegemonyShip.trajectory = hegemonyShip.direction; }
                        }
                    }
                }
                if (player1Side == 2 || player2Side == 2)
                {
                    // While jumped, the ship costs 1 power every 8 updates, clamped at 0, and the
                    // left stick sets the direction used to place the jump destination below.
                    if (hegemonyShip.alive && jumped)
                    {
                        hegemonyShip.effectTimer++;
                        if (hegemonyShip.effectTimer == 8) { hegemonyShip.power -= 1; if (hegemonyShip.power < 0) { hegemonyShip.power = 0; } hegemonyShip.effectTimer = 0; }
                        if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X < -0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y < -0.1) { hegemonyShip.direction = (float)Math.Atan2(-GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y, GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X); }
                    }
                }
                // AI steering waits until delayTimer1 reaches 30.
                if (delayTimer1 >= 30)
                {
                    // Guard AI runs whenever no human holds side 1. mode 0 wanders to random
                    // points, mode 1 chases the hegemony ship and mode 2 is the wander state
                    // entered on the long AITimer4 reset.
                    if (player1Side != 1 && player2Side != 1 && guardShip.alive && !guardJumping)
                    {
                        // The AI always flies at full engine; destination is the stored xPoint and
                        // yPoint.
                        guardShip.speed = guardShip.engine;
                        Vector2 guardDestination = new Vector2(guardShip.xPoint, guardShip.yPoint);
                        // When AITimer4 runs out it is rerolled by difficulty, with ID 6 getting
                        // half the usual range (difficulty 2, not ID 6: 900 to 1799 updates).
                        // AITimer1 is set to 240 to 480, mode becomes 2 and a fresh random point
                        // is picked. Random points use Next(460, 1701), so they fall 100 units
                        // inside the 360 to 1800 barrier on every side.
                        guardShip.AITimer4--; if (guardShip.AITimer4 == 0) { if (guardDifficulty == 1) { if (guardShip.ID != 6) { guardShip.AITimer4 = diceRoll.Next(600, 900); } else { guardShip.AITimer4 = diceRoll.Next(300, 450); } } else if (guardDifficulty == 2) { if (guardShip.ID != 6) { guardShip.AITimer4 = diceRoll.Next(900, 1800); } else { guardShip.AITimer4 = diceRoll.Next(450, 900); } } else if (guardDifficulty == 3) { if (guardShip.ID != 6) { guardShip.AITimer4 = diceRoll.Next(1200, 2400); } else { guardShip.AITimer4 = diceRoll.Next(600, 1200); } } guardShip.AITimer1 = diceRoll.Next(240, 481); guardShip.mode = 2; guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); }
                        // A wandering guard below ID 4 that comes within 30 of its point picks
                        // another random point and a new AITimer1 of 120 to 240.
                        if (guardShip.ID < 4 && guardShip.mode == 0 && Vector2.Distance(guardShip.position, guardDestination) <= 30) { guardShip.AITimer1 = (byte)diceRoll.Next(120, 241); guardShip.mode = 0; guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); }
                        // A chasing guard that reaches the hegemony ship while it is visible (not
                        // jumped, and either uncloaked, scanned or exposed) drops back to
                        // wandering. This line covers IDs below 4 and the next line IDs above 3
                        // with the same rule.
                        if (guardShip.ID < 4 && guardShip.mode == 1 && !jumped) { if (!cloaked || scanning || exposedTimer > 0) { if (Vector2.Distance(guardShip.position, guardDestination) <= 30) { guardShip.AITimer1 = (byte)diceRoll.Next(120, 241); guardShip.mode = 0; guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); } } }
                        if (guardShip.ID > 3 && guardShip.mode == 1 && !jumped) { if (!cloaked || scanning || exposedTimer > 0) { if (Vector2.Distance(guardShip.position, guardDestination) <= 30) { guardShip.AITimer1 = (byte)diceRoll.Next(120, 241); guardShip.mode = 0; guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); } } }
                        // In mode 1 the destination follows the hegemony ship each update while it
                        // is visible. Once it hides, AITimer3 counts down as a search period: at 0
                        // the guard gives up and wanders; before that, if it reaches within 75 of
                        // the last-known spot with no exposure, it searches at a random point
                        // instead.
                        if (guardShip.mode == 1) { if (!jumped && (!cloaked || scanning || exposedTimer > 0)) { guardShip.xPoint = hegemonyShip.position.X; guardShip.yPoint = hegemonyShip.position.Y; } else { if (guardShip.AITimer3 > 0) { guardShip.AITimer3--; if (guardShip.AITimer3 == 0) { guardShip.AITimer1 = (byte)diceRoll.Next(120, 241); guardShip.mode = 0; guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); } else if (jumped || cloaked) { if (exposedTimer == 0 && Vector2.Distance(guardShip.position, guardDestination) <= 75) { guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); } } } } }
                        // A cloaked hegemony ship that is exposed (exposedTimer above 0, set when
                        // it fires or finishes cloaking) pulls the guard into a chase and reloads
                        // the 120 to 240 search period. Otherwise AITimer1 counts down and at 0
                        // the guard chases if the hegemony ship is alive and visible, or moves to
                        // a new random point.
                        if ((guardShip.mode == 0 || guardShip.mode == 2) && cloaked && exposedTimer > 0) { guardShip.AITimer3 = (byte)diceRoll.Next(120, 241); guardShip.mode = 1; guardShip.xPoint = hegemonyShip.position.X; guardShip.yPoint = hegemonyShip.position.Y; }
                        else if (guardShip.mode == 1 && cloaked && exposedTimer > 0) { guardShip.AITimer3 = (byte)diceRoll.Next(120, 241); guardShip.xPoint = hegemonyShip.position.X; guardShip.yPoint = hegemonyShip.position.Y; }
                        else
                        {
                            guardShip.AITimer1--;
                            if (guardShip.AITimer1 == 0)
                            {
                                // This can switch to mode 1 from either wander mode.
                                if (hegemonyShip.alive && !jumped && (!cloaked || scanning || exposedTimer > 0)) { guardShip.mode = 1; guardShip.xPoint = hegemonyShip.position.X; guardShip.yPoint = hegemonyShip.position.Y; }
                                else { guardShip.xPoint = diceRoll.Next(460, 1701); guardShip.yPoint = diceRoll.Next(460, 1701); }
                                guardShip.AITimer1 = (byte)diceRoll.Next(120, 241);
                            }
                        }
                        // With the hegemony ship dead, engine 0 makes both the turn rate and the
                        // next speed zero, so the guard stops.
                        if (!hegemonyShip.alive) { guardShip.engine = 0; }
                        guardDestination = new Vector2(guardShip.xPoint, guardShip.yPoint);
                        // TurnToFace is given the same maximum turn rate a human gets at full
                        // stick, 0.02 × engine × speedDivisor.
                        guardShip.rotation = TurnToFace(guardShip.position, guardDestination, guardShip.rotation, 0.02f * (guardShip.engine * guardShip.speedDivisor));
                    }
                    // Hegemony AI runs when no human holds side 2 and the ship is not in any stage
                    // of a jump. It does not check whether the guard is visible.
                    if (player1Side != 2 && player2Side != 2 && hegemonyShip.alive && !hegemonyJumping && jumping == 0 && !jumped)
                    {
                        hegemonyShip.speed = hegemonyShip.engine;
                        Vector2 hegemonyDestination = new Vector2(hegemonyShip.xPoint, hegemonyShip.yPoint);
                        // Same long-period reset as the guard, using hegemonyDifficulty.
                        hegemonyShip.AITimer4--; if (hegemonyShip.AITimer4 == 0) { if (hegemonyDifficulty == 1) { if (hegemonyShip.ID != 6) { hegemonyShip.AITimer4 = diceRoll.Next(600, 900); } else { hegemonyShip.AITimer4 = diceRoll.Next(300, 450); } } else if (hegemonyDifficulty == 2) { if (hegemonyShip.ID != 6) { hegemonyShip.AITimer4 = diceRoll.Next(900, 1800); } else { hegemonyShip.AITimer4 = diceRoll.Next(450, 900); } } else if (hegemonyDifficulty == 3) { if (hegemonyShip.ID != 6) { hegemonyShip.AITimer4 = diceRoll.Next(1200, 2400); } else { hegemonyShip.AITimer4 = diceRoll.Next(600, 1200); } } hegemonyShip.AITimer1 = diceRoll.Next(240, 481); hegemonyShip.mode = 2; hegemonyShip.xPoint = diceRoll.Next(460, 1701); hegemonyShip.yPoint = diceRoll.Next(460, 1701); }
                        // IDs below 3 that reach their point drop to wandering, except while
                        // overloaded, when ID 1 keeps its course toward the guard. The two lines
                        // after apply the same arrival rule to IDs 3, 4, 6 and to IDs 5, 7 without
                        // the overload exception.
                        if (hegemonyShip.ID < 3 && !overloaded && Vector2.Distance(hegemonyShip.position, hegemonyDestination) <= 30) { hegemonyShip.AITimer1 = (byte)diceRoll.Next(120, 241); hegemonyShip.mode = 0; hegemonyShip.xPoint = diceRoll.Next(460, 1701); hegemonyShip.yPoint = diceRoll.Next(460, 1701); }
                        if (hegemonyShip.ID == 3 || hegemonyShip.ID == 4 || hegemonyShip.ID == 6) { if (Vector2.Distance(hegemonyShip.position, hegemonyDestination) <= 30) { hegemonyShip.AITimer1 = (byte)diceRoll.Next(120, 241); hegemonyShip.mode = 0; hegemonyShip.xPoint = diceRoll.Next(460, 1701); hegemonyShip.yPoint = diceRoll.Next(460, 1701); } }
                        if (hegemonyShip.ID == 5 || hegemonyShip.ID == 7) { if (Vector2.Distance(hegemonyShip.position, hegemonyDestination) <= 30) { hegemonyShip.AITimer1 = (byte)diceRoll.Next(120, 241); hegemonyShip.mode = 0; hegemonyShip.xPoint = diceRoll.Next(460, 1701); hegemonyShip.yPoint = diceRoll.Next(460, 1701); } }
                        // While chasing, the destination tracks the guard's position every update.
                        if (hegemonyShip.mode == 1) { hegemonyShip.xPoint = guardShip.position.X; hegemonyShip.yPoint = guardShip.position.Y; }
                        // Wandering: when AITimer1 runs out the ship chases the guard if it lives
                        // or sets speed 0, then reloads 120 to 240. A ship within 60 of its wander
                        // point picks a new one.
                        if (hegemonyShip.mode == 0 || hegemonyShip.mode == 2)
                        {
                            hegemonyShip.AITimer1--;
                            if (hegemonyShip.AITimer1 == 0)
                            {
                                if (guardShip.alive) { hegemonyShip.mode = 1; hegemonyShip.xPoint = guardShip.position.X; hegemonyShip.yPoint = guardShip.position.Y; }
                                else { hegemonyShip.speed = 0; }
                                hegemonyShip.AITimer1 = (byte)diceRoll.Next(120, 241);
                            }
                            if (hegemonyShip.mode == 0 || hegemonyShip.mode == 2) { if (Vector2.Distance(hegemonyShip.position, hegemonyDestination) <= 60) { hegemonyShip.xPoint = diceRoll.Next(460, 1701); hegemonyShip.yPoint = diceRoll.Next(460, 1701); } }
                        }
                        // A dead guard leaves the hegemony AI with engine 0, so it stops.
                        if (!guardShip.alive) { hegemonyShip.engine = 0; }
                        hegemonyDestination = new Vector2(hegemonyShip.xPoint, hegemonyShip.yPoint);
                        // IDs 1, 5 and 7 steer their direction of travel because their rotation is
                        // driven by their own spin in the upkeep section; the others steer
                        // rotation.
                        if (hegemonyShip.ID == 1 || hegemonyShip.ID == 5 || hegemonyShip.ID == 7)
                        {
                            hegemonyShip.direction = TurnToFace(hegemonyShip.position, hegemonyDestination, hegemonyShip.direction, 0.02f * (hegemonyShip.engine * hegemonyShip.speedDivisor));
                        }
                        else
                        {
                            hegemonyShip.rotation = TurnToFace(hegemonyShip.position, hegemonyDestination, hegemonyShip.rotation, 0.02f * (hegemonyShip.engine * hegemonyShip.speedDivisor));
                        }
                    }
                }
                // Raider AI for sgSpecial 1. Each settled raider flies at full engine; target 0
                // hunts the guard and target 1 the hegemony ship, with mode 0 wandering and mode 1
                // chasing.
                if (sgSpecial == 1)
                {
                    foreach (Ship raider in sgRaiders)
                    {
                        if (raider.alive && raider.jumping == 0)
                        {
                            raider.speed = raider.engine;
                            Vector2 raiderDestination = new Vector2(raider.xPoint, raider.yPoint);
                            // Against the guard, a chase ends within 30 of it with a return to
                            // wandering. When the wander timer runs out the raider chases a living
                            // guard; if the guard is dead and the hegemony ship alive, it switches
                            // target to the hegemony ship instead.
                            if (raider.target == 0)
                            {
                                if (raider.mode == 1) { raider.xPoint = guardShip.position.X; raider.yPoint = guardShip.position.Y; if (Vector2.Distance(raider.position, guardShip.position) <= 30) { raider.AITimer1 = (byte)diceRoll.Next(120, 241); raider.mode = 0; raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); } }
                                if (raider.mode == 0)
                                {
                                    raider.AITimer1--;
                                    if (raider.AITimer1 == 0) { if (guardShip.alive) { raider.mode = 1; raider.xPoint = guardShip.position.X; raider.yPoint = guardShip.position.Y; } else if (hegemonyShip.alive) { raider.target = 1; } }
                                    else if (Vector2.Distance(raider.position, raiderDestination) <= 30) { raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); }
                                }
                            }
                            else if (raider.target == 1)
                            {
                                // Against the hegemony ship the visibility rule leaves out
                                // scanning, so the guard's scanner does not help raiders find a
                                // cloaked ship. Losing sight starts the same AITimer3 search as
                                // the guard AI, including the 75-unit random search near the
                                // last-known spot.
                                if (raider.mode == 1) { if (!jumped && (!cloaked || exposedTimer > 0)) { raider.xPoint = hegemonyShip.position.X; raider.yPoint = hegemonyShip.position.Y; if (Vector2.Distance(raider.position, hegemonyShip.position) <= 30) { raider.AITimer1 = (byte)diceRoll.Next(120, 241); raider.mode = 0; raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); } }
                                    else { if (raider.AITimer3 > 0) { raider.AITimer3--; if (raider.AITimer3 == 0) { raider.AITimer1 = (byte)diceRoll.Next(120, 241); raider.mode = 0; raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); } else if (jumped || cloaked) { if (exposedTimer == 0 && Vector2.Distance(raider.position, raiderDestination) <= 75) { raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); } } } } }
                                // Exposure while cloaked restarts or refreshes the chase exactly
                                // as for the guard AI.
                                if (raider.mode == 0 && cloaked && exposedTimer > 0) { raider.AITimer3 = (byte)diceRoll.Next(120, 241); raider.mode = 1; raider.xPoint = hegemonyShip.position.X; raider.yPoint = hegemonyShip.position.Y; }
                                else if (raider.mode == 1 && cloaked && exposedTimer > 0) { raider.AITimer3 = (byte)diceRoll.Next(120, 241); raider.xPoint = hegemonyShip.position.X; raider.yPoint = hegemonyShip.position.Y; }
                                else if (raider.mode == 0)
                                {
                                    raider.AITimer1--;
                                    if (raider.AITimer1 == 0)
                                    {
                                        // If the hegemony ship is hidden when the wander timer
                                        // ends, the raider reloads the timer and moves on to
                                        // another random point.
                                        if (!jumped && (!cloaked || exposedTimer > 0)) { raider.mode = 1; raider.xPoint = hegemonyShip.position.X; raider.yPoint = hegemonyShip.position.Y; }
                                        else { raider.AITimer1 = (byte)diceRoll.Next(120, 241); raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); }
                                    }
                                    else if (Vector2.Distance(raider.position, raiderDestination) <= 30) { raider.xPoint = diceRoll.Next(460, 1701); raider.yPoint = diceRoll.Next(460, 1701); }
                                }
                            }
                            // The raider turn rate is 0.02 × engine with no speedDivisor, so
                            // sgSpecial 3 slowing does not affect raiders.
                            raiderDestination = new Vector2(raider.xPoint, raider.yPoint);
                            raider.rotation = TurnToFace(raider.position, raiderDestination, raider.rotation, 0.02f * raider.engine);
                            raider.velocity = new Vector2((float)Math.Cos(raider.rotation), (float)Math.Sin(raider.rotation)) * raider.speed;
                            raider.position += raider.velocity;
                            // Barrier clamp with else-if, so at most one edge is corrected per
                            // update; each correction flashes the barrier by setting barrierAlpha
                            // to 128.
                            if (raider.position.X - raider.origin.X < 360) { barrierAlpha = 128; raider.position.X = 360 + raider.origin.X; }
                            else if (raider.position.X + raider.origin.X > 1800) { barrierAlpha = 128; raider.position.X = 1800 - raider.origin.X; }
                            else if (raider.position.Y - raider.origin.Y < 360) { barrierAlpha = 128; raider.position.Y = 360 + raider.origin.Y; }
                            else if (raider.position.Y + raider.origin.Y > 1800) { barrierAlpha = 128; raider.position.Y = 1800 - raider.origin.Y; }
                            // Speed is zeroed so it must be set again by the AI next update.
                            raider.speed = 0;
                        }
                    }
                }
                // Guard motion: unit vector of rotation × (speed + guardResistance) ×
                // speedDivisor. guardResistance is added even with speed 0, so active thrust moves
                // the ship forward without stick input. Example: speed 5 plus thrust 3 with
                // speedDivisor 0.3 gives 2.4 units per update.
                guardShip.velocity = new Vector2((float)Math.Cos(guardShip.rotation), (float)Math.Sin(guardShip.rotation)) * ((guardShip.speed + guardResistance) * guardShip.speedDivisor);
                guardShip.position += guardShip.velocity;
                // IDs 1, 5 and 7 move along direction instead of rotation, and the overload bonus
                // is added only if they already have speed, so a stationary ship does not drift.
                if (hegemonyShip.ID != 1 && hegemonyShip.ID != 5 && hegemonyShip.ID != 7) { hegemonyShip.velocity = new Vector2((float)Math.Cos(hegemonyShip.rotation), (float)Math.Sin(hegemonyShip.rotation)) * (hegemonyShip.speed * hegemonyShip.speedDivisor); }
                else { if (hegemonyShip.speed > 0 && animManipulator > 0) { hegemonyShip.speed += animManipulator; } hegemonyShip.velocity = new Vector2((float)Math.Cos(hegemonyShip.direction), (float)Math.Sin(hegemonyShip.direction)) * (hegemonyShip.speed * hegemonyShip.speedDivisor); }
                hegemonyShip.position += hegemonyShip.velocity;
                // Guard barrier clamp. originAdjustment shrinks the guard's half-size for this
                // test, letting it sit closer to the wall than its full sprite would. Each of the
                // four edges is checked separately, unlike the raiders.
                if (guardShip.position.X - guardShip.origin.X + guardShip.originAdjustment < 360) { barrierAlpha = 128; guardShip.position.X = 360 + guardShip.origin.X - guardShip.originAdjustment; }
                if (guardShip.position.X + guardShip.origin.X - guardShip.originAdjustment > 1800) { barrierAlpha = 128; guardShip.position.X = 1800 - guardShip.origin.X + guardShip.originAdjustment; }
                if (guardShip.position.Y - guardShip.origin.Y + guardShip.originAdjustment < 360) { barrierAlpha = 128; guardShip.position.Y = 360 + guardShip.origin.Y - guardShip.originAdjustment; }
                if (guardShip.position.Y + guardShip.origin.Y - guardShip.originAdjustment > 1800) { barrierAlpha = 128; guardShip.position.Y = 1800 - guardShip.origin.Y + guardShip.originAdjustment; }
                // Speed is zeroed so the stick or the AI must set it again next update.
                guardShip.speed = 0;
                // Hegemony clamp uses its plain origin as half-size.
                if (hegemonyShip.position.X - hegemonyShip.origin.X < 360) { barrierAlpha = 128; hegemonyShip.position.X = 360 + hegemonyShip.origin.X; }
                if (hegemonyShip.position.X + hegemonyShip.origin.X > 1800) { barrierAlpha = 128; hegemonyShip.position.X = 1800 - hegemonyShip.origin.X; }
                if (hegemonyShip.position.Y - hegemonyShip.origin.Y < 360) { barrierAlpha = 128; hegemonyShip.position.Y = 360 + hegemonyShip.origin.Y; }
                if (hegemonyShip.position.Y + hegemonyShip.origin.Y > 1800) { barrierAlpha = 128; hegemonyShip.position.Y = 1800 - hegemonyShip.origin.Y; }
                // Each hardpoint is a local offset (x, y) rotated by the ship's rotation and added
                // to the ship's position: X = x·cos − y·sin, Y = x·sin + y·cos. Example: rotation
                // π/2 and offset (20, 0) put the hardpoint 20 units below the ship centre.
                guardShipHardpoint1.position.X = (float)Math.Sin(guardShip.rotation) * guardShipHardpoint1Pos.Y * -1 + (float)Math.Cos(guardShip.rotation) * guardShipHardpoint1Pos.X + guardShip.position.X;
                guardShipHardpoint1.position.Y = (float)Math.Cos(guardShip.rotation) * guardShipHardpoint1Pos.Y + (float)Math.Sin(guardShip.rotation) * guardShipHardpoint1Pos.X + guardShip.position.Y;
                guardShipHardpoint2.position.X = (float)Math.Sin(guardShip.rotation) * guardShipHardpoint2Pos.Y * -1 + (float)Math.Cos(guardShip.rotation) * guardShipHardpoint2Pos.X + guardShip.position.X;
                guardShipHardpoint2.position.Y = (float)Math.Cos(guardShip.rotation) * guardShipHardpoint2Pos.Y + (float)Math.Sin(guardShip.rotation) * guardShipHardpoint2Pos.X + guardShip.position.Y;
                guardShipHardpoint3.position.X = (float)Math.Sin(guardShip.rotation) * guardShipHardpoint3Pos.Y * -1 + (float)Math.Cos(guardShip.rotation) * guardShipHardpoint3Pos.X + guardShip.position.X;
                guardShipHardpoint3.position.Y = (float)Math.Cos(guardShip.rotation) * guardShipHardpoint3Pos.Y + (float)Math.Sin(guardShip.rotation) * guardShipHardpoint3Pos.X + guardShip.position.Y;
                guardShipHardpoint4.position.X = (float)Math.Sin(guardShip.rotation) * guardShipHardpoint4Pos.Y * -1 + (float)Math.Cos(guardShip.rotation) * guardShipHardpoint4Pos.X + guardShip.position.X;
                guardShipHardpoint4.position.Y = (float)Math.Cos(guardShip.rotation) * guardShipHardpoint4Pos.Y + (float)Math.Sin(guardShip.rotation) * guardShipHardpoint4Pos.X + guardShip.position.Y;
                guardShipHardpoint5.position.X = (float)Math.Sin(guardShip.rotation) * guardShipHardpoint5Pos.Y * -1 + (float)Math.Cos(guardShip.rotation) * guardShipHardpoint5Pos.X + guardShip.position.X;
                guardShipHardpoint5.position.Y = (float)Math.Cos(guardShip.rotation) * guardShipHardpoint5Pos.Y + (float)Math.Sin(guardShip.rotation) * guardShipHardpoint5Pos.X + guardShip.position.Y;
                guardShipHardpoint6.position.X = (float)Math.Sin(guardShip.rotation) * guardShipHardpoint6Pos.Y * -1 + (float)Math.Cos(guardShip.rotation) * guardShipHardpoint6Pos.X + guardShip.position.X;
                guardShipHardpoint6.position.Y = (float)Math.Cos(guardShip.rotation) * guardShipHardpoint6Pos.Y + (float)Math.Sin(guardShip.rotation) * guardShipHardpoint6Pos.X + guardShip.position.Y;
                // ID 5 spins its body constantly in the upkeep section, so its hardpoint 1 is
                // rotated by trajectory, the aim angle, to keep shots leaving along the aim.
                if (hegemonyShip.ID != 5)
                {
                    hegemonyShipHardpoint1.position.X = (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint1Pos.Y * -1 + (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint1Pos.X + hegemonyShip.position.X;
                    hegemonyShipHardpoint1.position.Y = (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint1Pos.Y + (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint1Pos.X + hegemonyShip.position.Y;
                }
                else
                {
                    hegemonyShipHardpoint1.position.X = (float)Math.Sin(hegemonyShip.trajectory) * hegemonyShipHardpoint1Pos.Y * -1 + (float)Math.Cos(hegemonyShip.trajectory) * hegemonyShipHardpoint1Pos.X + hegemonyShip.position.X;
                    hegemonyShipHardpoint1.position.Y = (float)Math.Cos(hegemonyShip.trajectory) * hegemonyShipHardpoint1Pos.Y + (float)Math.Sin(hegemonyShip.trajectory) * hegemonyShipHardpoint1Pos.X + hegemonyShip.position.Y;
                }
                // Hardpoints 2 to 6 follow rotation for every ID.
                hegemonyShipHardpoint2.position.X = (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint2Pos.Y * -1 + (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint2Pos.X + hegemonyShip.position.X;
                hegemonyShipHardpoint2.position.Y = (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint2Pos.Y + (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint2Pos.X + hegemonyShip.position.Y;
                hegemonyShipHardpoint3.position.X = (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint3Pos.Y * -1 + (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint3Pos.X + hegemonyShip.position.X;
                hegemonyShipHardpoint3.position.Y = (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint3Pos.Y + (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint3Pos.X + hegemonyShip.position.Y;
                hegemonyShipHardpoint4.position.X = (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint4Pos.Y * -1 + (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint4Pos.X + hegemonyShip.position.X;
                hegemonyShipHardpoint4.position.Y = (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint4Pos.Y + (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint4Pos.X + hegemonyShip.position.Y;
                hegemonyShipHardpoint5.position.X = (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint5Pos.Y * -1 + (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint5Pos.X + hegemonyShip.position.X;
                hegemonyShipHardpoint5.position.Y = (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint5Pos.Y + (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint5Pos.X + hegemonyShip.position.Y;
                hegemonyShipHardpoint6.position.X = (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint6Pos.Y * -1 + (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint6Pos.X + hegemonyShip.position.X;
                hegemonyShipHardpoint6.position.Y = (float)Math.Cos(hegemonyShip.rotation) * hegemonyShipHardpoint6Pos.Y + (float)Math.Sin(hegemonyShip.rotation) * hegemonyShipHardpoint6Pos.X + hegemonyShip.position.Y;
                // bounds is the unrotated sprite rectangle placed at position minus origin; it is
                // the cheap first test before the per-pixel checks below.
                guardShip.bounds = new Rectangle((int)(guardShip.position.X - guardShip.origin.X), (int)(guardShip.position.Y - guardShip.origin.Y), guardShip.sprite.Width, guardShip.sprite.Height);
                hegemonyShip.bounds = new Rectangle((int)(hegemonyShip.position.X - hegemonyShip.origin.X), (int)(hegemonyShip.position.Y - hegemonyShip.origin.Y), hegemonyShip.sprite.Width, hegemonyShip.sprite.Height);
                // Raider bounds are refreshed only for living raiders; dead ones keep their last
                // rectangle but are skipped by the alive tests.
                if (sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive) { raider.bounds = new Rectangle((int)(raider.position.X - raider.origin.X), (int)(raider.position.Y - raider.origin.Y), raider.sprite.Width, raider.sprite.Height); } } }
                #endregion
                #region Attack
                // Human guard weapons, unavailable during the opening jump-in. guardDisabled
                // blocks the trigger and shoulder abilities but not the weapons below it.
                if (player1Side == 1 || player2Side == 1)
                {
                    if (guardShip.alive && !guardJumping)
                    {
                        if (!guardDisabled)
                        {
                            // ID 1 thrusts while the left trigger is held past 0.1 and power
                            // remains; letting go stops the loop.
                            if (GamePad.GetState(guardPlayer).Triggers.Left > 0.1 && guardShip.power > 0 && guardShip.ID == 1) { guardShip.powerUsage = true; if (!thrusting) { thrusting = true; } }
                            if (GamePad.GetState(guardPlayer).Triggers.Left < 0.1 && thrusting) { sfiThrust.Stop(); thrusting = false; }
                            // Left shoulder toggles the ID's ability; the
                            // buttonReleasedPGLeftShoulder flag is required as well as the press.
                            // ID 1 is excluded because its ability sits on the trigger.
                            if (GamePad.GetState(guardPlayer).Buttons.LeftShoulder == ButtonState.Pressed && buttonReleasedPGLeftShoulder && guardShip.ID != 1)
                            {
                                // IDs 2 and 6 toggle the damper; turning it on needs at least 1
                                // power.
                                if (guardShip.ID == 2 || guardShip.ID == 6) { if (damping) { sfxDamper.Play(0, 0, 0); damping = false; } else if (guardShip.power > 0) { sfxDamper.Play(0.5f, -1, 0); guardShip.powerUsage = true; damping = true; } }
                                // IDs 3 and 5 toggle flare without any power test.
                                if (guardShip.ID == 3 || guardShip.ID == 5) { if (flaring) { sfxFlare.Play(0, 0, 0); flaring = false; } else { sfxFlare.Play(0.25f, -1, 0); flaring = true; } }
                                // ID 4 toggles the scanner, which then drains 1 power every 15
                                // updates.
                                if (guardShip.ID == 4) { if (scanning) { scanning = false; } else if (guardShip.power > 0) { guardShip.powerUsage = true; scanning = true; } }
                                // ID 7 arms the buster at 14 and 99 (1499 updates to detonation)
                                // or cancels it.
                                if (guardShip.ID == 7) { if (busting) { busting = false; } else { sfxSectorBuster.Play(0.25f, 0, 0); busting = true; countdownTimer10 = 14; countdownTimer100 = 99; } }
                            }
                        }
                        // Flaring shortens rof1 for ID 3 from 15 to 8 and for ID 5 from 30 to 15.
                        // It is reassigned every update so ending the flare restores the slower
                        // rate.
                        if (guardShip.ID == 3) { if (flaring) { guardShip.rof1 = 8; } else { guardShip.rof1 = 15; } }
                        if (guardShip.ID == 5) { if (flaring) { guardShip.rof1 = 15; } else { guardShip.rof1 = 30; } }
                        // Primary fire needs the trigger past 0.1 and rof1Timer at or above rof1.
                        // It can be paid from power, or for IDs 3 and 5 while flaring, from
                        // shield.
                        if (GamePad.GetState(guardPlayer).Triggers.Right > 0.1 && guardShip.rof1Timer >= guardShip.rof1)
                        {
                            bool check = false;
                            if (guardShip.power >= guardShip.drain1) { check = true; }
                            else if (guardShip.ID == 3 || guardShip.ID == 5) { if (flaring && guardShip.shield >= guardShip.drain1) { check = true; } }
                            if (check)
                            {
                                // The three Play arguments are volume, pitch and pan; IDs 4 and 5
                                // get a raised pitch.
                                if (guardShip.ID == 4 || guardShip.ID == 5) { sfxGuardProjectile1.Play(0.1f, 1, 0); }
                                else { sfxGuardProjectile1.Play(0.1f, -1, 0); }
                                if (guardShip.ID != 6)
                                {
                                    FireGuardShipProjectile1(guardShipHardpoint1.position);
                                }
                                if (guardShip.ID == 3 || guardShip.ID == 5)
                                {
                                    FireGuardShipProjectile1(guardShipHardpoint2.position);
                                }
                                // ID 6 fires two shots at a time, alternating between hardpoints 1
                                // and 2 and hardpoints 3 and 4; guardHardpoint flips between 0 and
                                // 1.
                                if (guardShip.ID == 6)
                                {
                                    Vector2 guardHP1 = guardShipHardpoint1.position;
                                    Vector2 guardHP2 = guardShipHardpoint2.position;
                                    if (guardHardpoint == 0) { guardHP1 = guardShipHardpoint1.position; guardHP2 = guardShipHardpoint2.position; }
                                    if (guardHardpoint == 1) { guardHP1 = guardShipHardpoint3.position; guardHP2 = guardShipHardpoint4.position; }
                                    FireGuardShipProjectile1(guardHP1);
                                    FireGuardShipProjectile1(guardHP2);
                                    guardHardpoint++;
                                    if (guardHardpoint == 2) { guardHardpoint = 0; }
                                }
                                // Resetting rof1Timer starts the cool-down, which the upkeep
                                // section counts back up to rof1.
                                guardShip.rof1Timer = 0;
                                guardShip.powerUsage = true;
                                // A flaring ship with shield pays drain1 from shield; if that
                                // takes the shield below 0, 1 power is charged and the shield is
                                // held at 0. Example: shield 2 and drain 3 give -1, so power drops
                                // by 1 and shield becomes 0. Otherwise the cost comes from power.
                                if (flaring && guardShip.shield > 0) { guardShip.shield -= guardShip.drain1; if (guardShip.shield < 0) { guardShip.power -= 1; guardShip.shield = 0; } }
                                else { guardShip.power -= guardShip.drain1; }
                            }
                        }
                        // Secondary fire needs right shoulder and a ready rof2Timer and costs no
                        // power. The sound plays for every ID, then each ID picks its own
                        // hardpoints.
                        if (GamePad.GetState(guardPlayer).Buttons.RightShoulder == ButtonState.Pressed && guardShip.rof2Timer >= guardShip.rof2)
                        {
                            sfxGuardProjectile2.Play(0.1f, -1, 0);
                            // IDs 1 to 4 reset rof2Timer and fire from hardpoint 3; IDs 2 to 4
                            // also fire from hardpoint 4 on the next line.
                            if (guardShip.ID != 5 && guardShip.ID != 6 && guardShip.ID != 7)
                            {
                                guardShip.rof2Timer = 0;
                                FireGuardShipProjectile2(guardShipHardpoint3.position);
                            }
                            if (guardShip.ID == 2 || guardShip.ID == 3 || guardShip.ID == 4) { FireGuardShipProjectile2(guardShipHardpoint4.position); }
                            // ID 5 fires one shot per press, cycling hardpoints 5, 3, 4, 6 through
                            // guardHardpoint 0 to 3. guardHardpoint is shared with ID 6's primary
                            // alternation, which is fine because a ship has one ID.
                            if (guardShip.ID == 5)
                            {
                                Vector2 guardHP3 = guardShipHardpoint5.position;
                                if (guardHardpoint == 0) { guardHP3 = guardShipHardpoint5.position; }
                                if (guardHardpoint == 1) { guardHP3 = guardShipHardpoint3.position; }
                                if (guardHardpoint == 2) { guardHP3 = guardShipHardpoint4.position; }
                                if (guardHardpoint == 3) { guardHP3 = guardShipHardpoint6.position; }
                                // Subtracting 45 instead of resetting leaves the timer 45 short of
                                // rof2, so the next shot comes 45 updates later whatever rof2 is.
                                guardShip.rof2Timer -= 45;
                                FireGuardShipProjectile2(guardHP3);
                                guardHardpoint++;
                                if (guardHardpoint == 4) { guardHardpoint = 0; }
                            }
                            // ID 6 fires a pair from hardpoints 5 and 6.
                            if (guardShip.ID == 6)
                            {
                                guardShip.rof2Timer = 0;
                                FireGuardShipProjectile2(guardShipHardpoint5.position);
                                FireGuardShipProjectile2(guardShipHardpoint6.position);
                            }
                            // ID 7 fires a pair from hardpoints 2 and 3.
                            if (guardShip.ID == 7)
                            {
                                guardShip.rof2Timer = 0;
                                FireGuardShipProjectile2(guardShipHardpoint2.position);
                                FireGuardShipProjectile2(guardShipHardpoint3.position);
                            }
                        }
                    }
                }
                // Human hegemony weapons, locked during its opening jump-in and every jump stage.
                if (player1Side == 2 || player2Side == 2)
                {
                    if (hegemonyShip.alive && !hegemonyJumping && jumping == 0 && !jumped)
                    {
                        if (!hegemonyDisabled)
                        {
                            if (GamePad.GetState(hegemonyPlayer).Triggers.Left > 0.1)
                            {
                                // IDs 4 and 7 start a jump from the left trigger when at least 8
                                // power remains; jumping 1 begins the departure fade.
                                if (hegemonyShip.ID == 4 || hegemonyShip.ID == 7) { if (hegemonyShip.power >= 8) { jumping = 1; } }
                                // ID 5 holds invulnerability while the trigger is held and power
                                // remains.
                                if (hegemonyShip.ID == 5 && hegemonyShip.power > 0) { hegemonyShip.powerUsage = true; if (!invulnerable) { invulnerable = true; } }
                            }
                            // Releasing the trigger ends ID 5's invulnerability at once.
                            if (GamePad.GetState(hegemonyPlayer).Triggers.Left < 0.1 && hegemonyShip.ID == 5 && invulnerable) { if (sfiInvulnerability.State == SoundState.Playing) { sfiInvulnerability.Stop(); } invulnerable = false; }
                            // Left shoulder toggles cloak for IDs 2 and 3: cloaking starts only
                            // from a fully settled, visible state with power; a cloaked ship
                            // starts decloaking.
                            if (GamePad.GetState(hegemonyPlayer).Buttons.LeftShoulder == ButtonState.Pressed && buttonReleasedPHLeftShoulder)
                            {
                                if (hegemonyShip.ID == 2 || hegemonyShip.ID == 3 || hegemonyShip.ID == 6) { if (hegemonyShip.ID == 2 || hegemonyShip.ID == 3) { if (!cloaked && !cloaking && !decloaking && hegemonyShip.power > 0) { sfxCloak.Play(0.5f, 0, 0); cloaking = true; } else if (cloaked) { sfxCloak.Play(0.5f, -1, 0); cloaked = false; cloaking = false; decloaking = true; } } }
                            }
                        }
                        // Right trigger fires each ID's primary weapon. Most IDs test rof1Timer ==
                        // rof1, which works because the upkeep step stops the timer at rof1.
                        if (GamePad.GetState(hegemonyPlayer).Triggers.Right > 0.1)
                        {
                            // ID 1 cannot fire while animationAlpha is above 0, so no shots during
                            // or just after an overload.
                            if (hegemonyShip.ID == 1 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1 && hegemonyShip.animationAlpha == 0) { sfxHegemonyProjectile1.Play(0.1f, 0, 0); hegemonyShip.rof1Timer = 0; hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain1; FireHegemonyShipProjectile1(hegemonyShipHardpoint1.position); }
                            if (hegemonyShip.ID == 2 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                            {
                                sfxHegemonyProjectile1.Play(0.1f, 0, 0);
                                hegemonyShip.rof1Timer = 0;
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain1;
                                FireHegemonyShipProjectile1(hegemonyShipHardpoint1.position);
                                // Firing reveals a cloaked ship: exposedTimer = Next(10, 21) ×
                                // (guardDifficulty + 1). Example: a roll of 15 at guard difficulty
                                // 2 gives 45 updates of exposure. IDs 2 and 3 set it on every
                                // shot.
                                exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1));
                            }
                            // ID 3 fires two shots from hardpoints 1 and 2 and also exposes
                            // itself.
                            if (hegemonyShip.ID == 3 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                            {
                                sfxHegemonyProjectile1.Play(0.1f, -1, 0);
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain1;
                                hegemonyShip.rof1Timer = 0;
                                FireHegemonyShipProjectile1(hegemonyShipHardpoint1.position);
                                FireHegemonyShipProjectile1(hegemonyShipHardpoint2.position);
                                exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1));
                            }
                            // ID 4 alternates hardpoints 1 and 2 via hegemonyHardpointA.
                            if (hegemonyShip.ID == 4 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                            {
                                Vector2 hegemonyHP1 = hegemonyShipHardpoint1.position;
                                if (hegemonyHardpointA == 0) { hegemonyHP1 = hegemonyShipHardpoint1.position; }
                                if (hegemonyHardpointA == 1) { hegemonyHP1 = hegemonyShipHardpoint2.position; }
                                sfxHegemonyProjectile1.Play(0.1f, -1, 0);
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain1;
                                // Taking 15 off instead of resetting means the next shot is ready
                                // 15 updates later.
                                hegemonyShip.rof1Timer -= 15;
                                FireHegemonyShipProjectile1(hegemonyHP1);
                                hegemonyHardpointA++;
                                if (hegemonyHardpointA == 2) { hegemonyHardpointA = 0; }
                            }
                            // ID 5's main weapon sits on rof2 and drain2 and cannot fire while
                            // invulnerable.
                            if (hegemonyShip.ID == 5 && hegemonyShip.rof2Timer == hegemonyShip.rof2 && hegemonyShip.power >= hegemonyShip.drain2 && !invulnerable)
                            {
                                sfxHegemonyProjectile2.Play(0.25f, 0, 0);
                                hegemonyShip.rof2Timer = 0;
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain2;
                                FireHegemonyShipProjectile2(hegemonyShipHardpoint1.position);
                            }
                            // ID 6 uses >= and cycles hardpoints 1, 6, 2, 5, with 8 updates
                            // between shots.
                            if (hegemonyShip.ID == 6 && hegemonyShip.rof1Timer >= hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                            {
                                Vector2 hegemonyHP14 = hegemonyShipHardpoint1.position;
                                if (hegemonyHardpointA == 0) { hegemonyHP14 = hegemonyShipHardpoint1.position; }
                                if (hegemonyHardpointA == 1) { hegemonyHP14 = hegemonyShipHardpoint6.position; }
                                if (hegemonyHardpointA == 2) { hegemonyHP14 = hegemonyShipHardpoint2.position; }
                                if (hegemonyHardpointA == 3) { hegemonyHP14 = hegemonyShipHardpoint5.position; }
                                sfxHegemonyProjectile1.Play(0.1f, 0, 0);
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain1;
                                hegemonyShip.rof1Timer -= 8;
                                FireHegemonyShipProjectile1(hegemonyHP14);
                                hegemonyHardpointA++;
                                if (hegemonyHardpointA == 4) { hegemonyHardpointA = 0; }
                            }
                            // ID 7 cycles all five front hardpoints through hegemonyHardpointA 0
                            // to 4, with 6 updates between shots.
                            if (hegemonyShip.ID == 7 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                            {
                                Vector2 hegemonyHP1 = hegemonyShipHardpoint1.position;
                                if (hegemonyHardpointA == 0) { hegemonyHP1 = hegemonyShipHardpoint1.position; }
                                if (hegemonyHardpointA == 1) { hegemonyHP1 = hegemonyShipHardpoint2.position; }
                                if (hegemonyHardpointA == 2) { hegemonyHP1 = hegemonyShipHardpoint3.position; }
                                if (hegemonyHardpointA == 3) { hegemonyHP1 = hegemonyShipHardpoint4.position; }
                                if (hegemonyHardpointA == 4) { hegemonyHP1 = hegemonyShipHardpoint5.position; }
                                sfxHegemonyProjectile1.Play(0.1f, 0, 0);
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain1;
                                hegemonyShip.rof1Timer -= 6;
                                FireHegemonyShipProjectile1(hegemonyHP1);
                                hegemonyHardpointA++;
                                if (hegemonyHardpointA == 5) { hegemonyHardpointA = 0; }
                            }
                        }
                        if (!hegemonyDisabled)
                        {
                            // Right shoulder on ID 1 starts an overload when none is running and
                            // the glow has faded; pressing it while overloaded cancels, after
                            // which the glow fades back in the upkeep section.
                            if (GamePad.GetState(hegemonyPlayer).Buttons.RightShoulder == ButtonState.Pressed && buttonReleasedPHRightShoulder && hegemonyShip.ID == 1) { if (!overloading && hegemonyShip.animationAlpha == 0) { sfxOverload.Play(0.25f, -1, 0); overloading = true; } else if (overloaded) { overloaded = false; } }
                        }
                        // Secondary for IDs 3, 4 and 6 needs a ready rof2Timer and drain2 power.
                        if (GamePad.GetState(hegemonyPlayer).Buttons.RightShoulder == ButtonState.Pressed && hegemonyShip.rof2Timer >= hegemonyShip.rof2 && hegemonyShip.power >= hegemonyShip.drain2)
                        {
                            // IDs 3 and 4 fire from hardpoint 3 and reset the timer; only ID 3 is
                            // exposed by it.
                            if (hegemonyShip.ID == 3 || hegemonyShip.ID == 4)
                            {
                                if (hegemonyShip.ID == 3) { sfxHegemonyProjectile2.Play(0.1f, 0, 0); } else { sfxHegemonyProjectile2.Play(0.1f, -1, 0); }
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain2;
                                hegemonyShip.rof2Timer = 0;
                                FireHegemonyShipProjectile2(hegemonyShipHardpoint3.position);
                                if (hegemonyShip.ID == 3) { exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1)); }
                            }
                            // ID 6 alternates hardpoints 3 and 4, 30 updates apart.
                            if (hegemonyShip.ID == 6)
                            {
                                Vector2 hegemonyHP7 = hegemonyShipHardpoint3.position;
                                if (hegemonyHardpointB == 0) { hegemonyHP7 = hegemonyShipHardpoint3.position; }
                                if (hegemonyHardpointB == 1) { hegemonyHP7 = hegemonyShipHardpoint4.position; }
                                sfxHegemonyProjectile2.Play(0.1f, 0, 0);
                                hegemonyShip.powerUsage = true;
                                hegemonyShip.power -= hegemonyShip.drain2;
                                hegemonyShip.rof2Timer -= 30;
                                FireHegemonyShipProjectile2(hegemonyHP7);
                                hegemonyHardpointB++;
                                if (hegemonyHardpointB == 2) { hegemonyHardpointB = 0; }
                            }
                        }
                        // ID 7's secondary has no power test or cost; it cycles hardpoints 1 to 5
                        // through hegemonyHardpointB, 36 updates apart.
                        if (GamePad.GetState(hegemonyPlayer).Buttons.RightShoulder == ButtonState.Pressed && hegemonyShip.ID == 7 && hegemonyShip.rof2Timer == hegemonyShip.rof2)
                        {
                            Vector2 hegemonyHP8 = hegemonyShipHardpoint1.position;
                            if (hegemonyHardpointB == 0) { hegemonyHP8 = hegemonyShipHardpoint1.position; }
                            if (hegemonyHardpointB == 1) { hegemonyHP8 = hegemonyShipHardpoint2.position; }
                            if (hegemonyHardpointB == 2) { hegemonyHP8 = hegemonyShipHardpoint3.position; }
                            if (hegemonyHardpointB == 3) { hegemonyHP8 = hegemonyShipHardpoint4.position; }
                            if (hegemonyHardpointB == 4) { hegemonyHP8 = hegemonyShipHardpoint5.position; }
                            sfxHegemonyProjectile2.Play(0.1f, 0, 0);
                            hegemonyShip.rof2Timer -= 36;
                            FireHegemonyShipProjectile2(hegemonyHP8);
                            hegemonyHardpointB++;
                            if (hegemonyHardpointB == 5) { hegemonyHardpointB = 0; }
                        }
                        // ID 2 drops a mine through LaunchMine when rof2Timer is full; it costs no
                        // power but exposes the ship.
                        if (GamePad.GetState(hegemonyPlayer).Buttons.RightShoulder == ButtonState.Pressed && hegemonyShip.ID == 2 && hegemonyShip.rof2Timer == hegemonyShip.rof2)
                        {
                            sfxHegemonyProjectile2.Play(0.1f, 0, 0);
                            hegemonyShip.rof2Timer = 0;
                            LaunchMine();
                            exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1));
                        }
                    }
                }
                // Choosing a human jump destination. Once jumped and either the trigger is
                // released or power has run out, the left stick sets distance along direction.
                // This block runs every update while jumped, so the destination keeps updating
                // until the 60-update wait clears jumped.
                if (player1Side == 2 || player2Side == 2)
                {
                    if (GamePad.GetState(hegemonyPlayer).Triggers.Left < 0.1 || hegemonyShip.power == 0)
                    {
                        if (jumped)
                        {
                            // Distance comes from the stick: each axis made positive when below
                            // -0.1, the smaller subtracted from the larger, the two summed and
                            // scaled by 540. Example: stick (0.8, -0.6) gives 0.2 + 0.6 = 0.8, so
                            // 432 units; (1, 0) gives 540.
                            if (GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X < -0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y > 0.1 || GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y < -0.1) { float xSpeed = GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.X; float ySpeed = GamePad.GetState(hegemonyPlayer).ThumbSticks.Left.Y; if (xSpeed < -0.1) { xSpeed = xSpeed * -1; } if (ySpeed < -0.1) { ySpeed = ySpeed * -1; } if (xSpeed > ySpeed) { xSpeed -= ySpeed; } else if (ySpeed > xSpeed) { ySpeed -= xSpeed; } hegemonyShip.velocity = new Vector2((float)Math.Cos(hegemonyShip.direction), (float)Math.Sin(hegemonyShip.direction)) * ((xSpeed + ySpeed) * 540); }
                            // With the stick centred, velocity is still the zero vector left by
                            // the movement step, since speed stays 0 while jumped, so the ship
                            // lands where it vanished.
                            hegemonyShip.jumpPosition = hegemonyShip.position + hegemonyShip.velocity;
                            // The destination is clamped so the whole sprite lands inside the
                            // barrier.
                            if (hegemonyShip.jumpPosition.X - hegemonyShip.origin.X < 360) { hegemonyShip.jumpPosition.X = 360 + hegemonyShip.origin.X; }
                            if (hegemonyShip.jumpPosition.X + hegemonyShip.origin.X > 1800) { hegemonyShip.jumpPosition.X = 1800 - hegemonyShip.origin.X; }
                            if (hegemonyShip.jumpPosition.Y - hegemonyShip.origin.Y < 360) { hegemonyShip.jumpPosition.Y = 360 + hegemonyShip.origin.Y; }
                            if (hegemonyShip.jumpPosition.Y + hegemonyShip.origin.Y > 1800) { hegemonyShip.jumpPosition.Y = 1800 - hegemonyShip.origin.Y; }
                            // jumping 2 starts the 60-update wait and arrival handled near the top
                            // of the update.
                            jumping = 2;
                        }
                    }
                }
                #region AI Attacks
                // AI attacks also wait for delayTimer1 to reach 30.
                if (delayTimer1 >= 30)
                {
                    // Guard AI attacks run when no human holds side 1 and both ships live.
                    if (player1Side != 1 && player2Side != 1 && guardShip.alive && hegemonyShip.alive && !guardJumping)
                    {
                        Vector2 targetP;
                        targetP = hegemonyShip.position;
                        // Ability choices happen when AITimer2 runs out, every 120 to 240 updates.
                        if (!guardDisabled && hegemonyShip.alive)
                        {
                            guardShip.AITimer2--;
                            if (guardShip.AITimer2 == 0)
                            {
                                chance = 0;
                                // ID 1 thrust: while thrusting, it stops with chance 1 in 8, 4 or
                                // 2 for difficulty 3, 2 or 1. When idle, chance starts at 1 (no
                                // thrust) and is rerolled only if power is high enough: 1 in 2 at
                                // difficulty 3 with a quarter of max power, 1 in 3 at difficulty 2
                                // with an eighth, 1 in 4 at difficulty 1 with any power.
                                if (guardShip.ID == 1) { if (thrusting) { if (guardDifficulty == 3) { chance = (byte)diceRoll.Next(0, 8); } if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 4); } if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 2); } if (chance == 0) { sfiThrust.Stop(); thrusting = false; } } else { chance = 1; if (guardDifficulty == 3 && guardShip.power >= guardShip.maxPower / 4) { chance = (byte)diceRoll.Next(0, 2); } else if (guardDifficulty == 2 && guardShip.power >= guardShip.maxPower / 8) { chance = (byte)diceRoll.Next(0, 3); } else if (guardDifficulty == 1 && guardShip.power > 0) { chance = (byte)diceRoll.Next(0, 4); } if (chance == 0) { guardShip.powerUsage = true; thrusting = true; } } }
                                // Damper works the same way, except difficulty 3 always turns it
                                // on with at least a quarter of max power, and switching off rolls
                                // 1 in 16, 8 or 4.
                                if (guardShip.ID == 2 || guardShip.ID == 6) { if (damping) { if (guardDifficulty == 3) { chance = (byte)diceRoll.Next(0, 16); } if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); } if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 4); } if (chance == 0) { sfxDamper.Play(0, 0, 0); damping = false; } } else { chance = 1; if (guardDifficulty == 3 && guardShip.power >= guardShip.maxPower / 4) { chance = 0; } else if (guardDifficulty == 2 && guardShip.power >= guardShip.maxPower / 8) { chance = (byte)diceRoll.Next(0, 2); } else if (guardDifficulty == 1 && guardShip.power > 0) { chance = (byte)diceRoll.Next(0, 8); } if (chance == 0) { sfxDamper.Play(0.5f, -1, 0); guardShip.powerUsage = true; damping = true; } } }
                                // Flare has no power test: it turns off with chance 1 in 16, 8 or
                                // 4 and on with 1 in 2, 4 or 8 for difficulty 3, 2 or 1.
                                if (guardShip.ID == 3 || guardShip.ID == 5)
                                {
                                    if (flaring)
                                    {
                                        if (guardDifficulty == 3) { chance = (byte)diceRoll.Next(0, 16); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); }
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 4); }
                                        if (chance == 0) { sfxFlare.Play(0, 0, 0); flaring = false; }
                                    }
                                    else
                                    {
                                        if (guardDifficulty == 3) { chance = (byte)diceRoll.Next(0, 2); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 4); }
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 8); }
                                        if (chance == 0) { sfxFlare.Play(0.25f, -1, 0); flaring = true; }
                                    }
                                }
                                // The ID 4 scanner is only used against hegemony IDs 2 and 3, the
                                // two that cloak.
                                if (guardShip.ID == 4)
                                {
                                    if (hegemonyShip.ID == 2 || hegemonyShip.ID == 3)
                                    {
                                        // Scanning starts only while the target is cloaked, using
                                        // the same power thresholds as above; it stops on a random
                                        // roll, or at once when the target is no longer cloaked.
                                        if (!scanning) { if (cloaked) { if (guardDifficulty == 3 && guardShip.power >= guardShip.maxPower / 4) { chance = 0; } else if (guardDifficulty == 2 && guardShip.power >= guardShip.maxPower / 8) { chance = (byte)diceRoll.Next(0, 2); } else if (guardDifficulty == 1 && guardShip.power > 0) { chance = (byte)diceRoll.Next(0, 4); } if (chance == 0) { guardShip.powerUsage = true; scanning = true; } } }
                                        else { if (guardDifficulty == 3) { chance = (byte)diceRoll.Next(0, 8); } if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 4); } if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 2); } if (chance == 0 || !cloaked) { scanning = false; } }
                                    }
                                }
                                // ID 7's buster is considered only while it is not already
                                // counting down.
                                if (guardShip.ID == 7)
                                {
                                    if (!busting)
                                    {
                                        // Reached from the "War Room" screen, the buster is
                                        // allowed only if the jumped-to sector's ownership is not
                                        // 1 and sgPlatform is not 1, 2 or 3.
                                        if (prevScreen == "War Room")
                                        {
                                            if (sectors[wrSectorJump].ownership != 1 && sgPlatform != 1 && sgPlatform != 2 && sgPlatform != 3)
                                            {
                                                chance = 1;
                                                // Difficulty 3 always busts, and difficulty 2 with
                                                // chance 1 in 2, when the guard's integer average of
                                                // hull and shield is below the hegemony hull;
                                                // difficulty 1 rolls 1 in 8 regardless. Example:
                                                // hull 40, shield 20 average 30, so against a
                                                // hegemony hull of 35 difficulty 3 busts.
                                                if (guardDifficulty == 3 && (guardShip.hull + guardShip.shield) / 2 < hegemonyShip.hull) { chance = 0; } else if (guardDifficulty == 2 && (guardShip.hull + guardShip.shield) / 2 < hegemonyShip.hull) { chance = (byte)diceRoll.Next(0, 2); } else if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 8); }
                                                // Platform 7 overrides that choice: unless
                                                // ngMenuString2 is "Reprisal", difficulty 1 rolls 1
                                                // in 4 and higher difficulties always bust; with
                                                // "Reprisal", chance 8 means never.
                                                if (sgPlatform == 7)
                                                {
                                                    if (ngMenuString2 != "Reprisal") { if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 4); } else { chance = 0; } }
                                                    else { chance = 8; }
                                                }
                                                if (chance == 0) { sfxSectorBuster.Play(0.25f, 0, 0); busting = true; countdownTimer10 = 14; countdownTimer100 = 99; }
                                            }
                                        }
                                        else
                                        {
                                            // From any other screen only the hull comparison
                                            // applies.
                                            chance = 1;
                                            if (guardDifficulty == 3 && (guardShip.hull + guardShip.shield) / 2 < hegemonyShip.hull) { chance = 0; } else if (guardDifficulty == 2 && (guardShip.hull + guardShip.shield) / 2 < hegemonyShip.hull) { chance = (byte)diceRoll.Next(0, 2); } else if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 8); }
                                            if (chance == 0) { sfxSectorBuster.Play(0.25f, 0, 0); busting = true; countdownTimer10 = 14; countdownTimer100 = 99; }
                                        }
                                    }
                                }
                                // AITimer2 reloads whether or not any ability changed.
                                guardShip.AITimer2 = (byte)diceRoll.Next(120, 241);
                            }
                        }
                        // TargetingSystem decides whether the guard has a firing solution on
                        // targetP; cloak state and exposure are passed in for the hegemony check.
                        bool targetC = TargetingSystem(cloaked, exposedTimer, guardShip.position, targetP, guardShip.rotation, guardDifficulty);
                        // Without a solution on the hegemony ship, raiders are tried in list order
                        // and the first that passes becomes the target. Raiders are never cloaked,
                        // so false and 0 are passed.
                        if (!targetC && sgSpecial == 1)
                        {
                            foreach (Ship raider in sgRaiders)
                            {
                                if (raider.alive)
                                {
                                    targetP = raider.position;
                                    targetC = TargetingSystem(false, 0, guardShip.position, targetP, guardShip.rotation, guardDifficulty);
                                    if (targetC) { break; }
                                }
                            }
                        }
                        // Anything within 30 units counts as in solution regardless of aim.
                        if (Vector2.Distance(guardShip.position, targetP) <= 30) { targetC = true; }
                        // If the target is still the hegemony position, a hidden ship (cloaked,
                        // unscanned and unexposed), a jumped ship or a dead one cancels the
                        // solution.
                        if (targetP == hegemonyShip.position) { if (cloaked && !scanning && exposedTimer == 0 || jumped || !hegemonyShip.alive) { targetC = false; } }
                        if (targetC)
                        {
                            chance = 0;
                            // Range limits by difficulty: 3 has none, 2 fires within 1080 and 1
                            // within 720. Inside them, difficulties 1 and 2 roll chance before
                            // each shot, while difficulty 3 never rolls, so chance stays 0 and it
                            // fires the moment a weapon is ready.
                            if (guardDifficulty == 3 || (guardDifficulty == 2 && (Vector2.Distance(guardShip.position, targetP) <= 1080)) || (guardDifficulty == 1 && Vector2.Distance(guardShip.position, targetP) <= 720))
                            {
                                if (guardShip.ID == 1)
                                {
                                    // ID 1 primary at difficulty 2 has a 1 in 30 chance per ready
                                    // update, 1 in 60 at difficulty 1.
                                    if (guardShip.rof1Timer == guardShip.rof1 && guardShip.power >= guardShip.drain1) { if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); } if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); } if (chance == 0) { sfxGuardProjectile1.Play(0.1f, -1, 0); FireGuardShipProjectile1(guardShipHardpoint1.position); guardShip.rof1Timer = 0; guardShip.powerUsage = true; guardShip.power -= guardShip.drain1; } }
                                    // ID 1 secondary from hardpoint 3, no power cost.
                                    if (guardShip.rof2Timer == guardShip.rof2) { if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); } if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); } if (chance == 0) { sfxGuardProjectile2.Play(0.1f, -1, 0); FireGuardShipProjectile2(guardShipHardpoint3.position); guardShip.rof2Timer = 0; } }
                                }
                                // IDs 2, 4 and 7 share this primary path from hardpoint 1; ID 7's
                                // own block below gives it a second chance in the same update.
                                if (guardShip.ID == 2 || guardShip.ID == 4 || guardShip.ID == 7)
                                {
                                    if (guardShip.rof1Timer == guardShip.rof1 && guardShip.power >= guardShip.drain1)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                                        if (chance == 0)
                                        {
                                            if (guardShip.ID == 4) { sfxGuardProjectile1.Play(0.1f, 1, 0); }
                                            else { sfxGuardProjectile1.Play(0.1f, -1, 0); }
                                            FireGuardShipProjectile1(guardShipHardpoint1.position);
                                            guardShip.rof1Timer = 0;
                                            guardShip.powerUsage = true;
                                            guardShip.power -= guardShip.drain1;
                                        }
                                    }
                                }
                                // ID 3 repeats the human flare rules: flaring sets rof1 to 8 and
                                // allows paying from shield.
                                if (guardShip.ID == 3)
                                {
                                    if (flaring) { guardShip.rof1 = 8; }
                                    else { guardShip.rof1 = 15; }
                                    if (guardShip.rof1Timer >= guardShip.rof1)
                                    {
                                        bool check = false;
                                        if (guardShip.power >= guardShip.drain1) { check = true; }
                                        else if (flaring && guardShip.shield >= guardShip.drain1) { check = true; }
                                        if (check)
                                        {
                                            // Flaring doubles the fire chance, 1 in 15 instead of
                                            // 1 in 30 at difficulty 1.
                                            if (flaring)
                                            {
                                                if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 15); }
                                                if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); }
                                            }
                                            else
                                            {
                                                if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                                if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                            }
                                            if (chance == 0)
                                            {
                                                sfxGuardProjectile1.Play(0.1f, -1, 0);
                                                FireGuardShipProjectile1(guardShipHardpoint1.position);
                                                FireGuardShipProjectile1(guardShipHardpoint2.position);
                                                guardShip.rof1Timer = 0;
                                                guardShip.powerUsage = true;
                                                // Shield payment with the 1-power charge on
                                                // overdraw, as for the human guard.
                                                if (flaring && guardShip.shield > 0) { guardShip.shield -= guardShip.drain1; if (guardShip.shield < 0) { guardShip.power -= 1; guardShip.shield = 0; } }
                                                else { guardShip.power -= guardShip.drain1; }
                                            }
                                        }
                                    }
                                    // ID 3 secondary pair from hardpoints 3 and 4.
                                    if (guardShip.rof2Timer == guardShip.rof2)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                        if (chance == 0)
                                        {
                                            sfxGuardProjectile2.Play(0.1f, -1, 0);
                                            guardShip.rof2Timer = 0;
                                            FireGuardShipProjectile2(guardShipHardpoint3.position);
                                            FireGuardShipProjectile2(guardShipHardpoint4.position);
                                        }
                                    }
                                }
                                // ID 5 uses the same flare rate change (30 to 15) and shield
                                // payment, with a raised-pitch sound.
                                if (guardShip.ID == 5)
                                {
                                    if (flaring) { guardShip.rof1 = 15; }
                                    else { guardShip.rof1 = 30; }
                                    if (guardShip.rof1Timer >= guardShip.rof1)
                                    {
                                        bool check = false;
                                        if (guardShip.power >= guardShip.drain1) { check = true; }
                                        else if (flaring && guardShip.shield >= guardShip.drain1) { check = true; }
                                        if (check)
                                        {
                                            if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                            if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                            if (chance == 0)
                                            {
                                                sfxGuardProjectile1.Play(0.1f, 1, 0);
                                                FireGuardShipProjectile1(guardShipHardpoint1.position);
                                                FireGuardShipProjectile1(guardShipHardpoint2.position);
                                                guardShip.rof1Timer = 0;
                                                guardShip.powerUsage = true;
                                                if (flaring && guardShip.shield > 0) { guardShip.shield -= guardShip.drain1; if (guardShip.shield < 0) { guardShip.power -= 1; guardShip.shield = 0; } }
                                                else { guardShip.power -= guardShip.drain1; }
                                            }
                                        }
                                    }
                                }
                                // ID 6 alternates firing pairs through guardHardpoint as in the
                                // human path.
                                if (guardShip.ID == 6)
                                {
                                    if (guardShip.rof1Timer >= guardShip.rof1 && guardShip.power >= guardShip.drain1)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 15); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); }
                                        if (chance == 0)
                                        {
                                            sfxGuardProjectile1.Play(0.1f, -1, 0);
                                            Vector2 guardHP1 = guardShipHardpoint1.position;
                                            Vector2 guardHP2 = guardShipHardpoint2.position;
                                            if (guardHardpoint == 0) { guardHP1 = guardShipHardpoint1.position; guardHP2 = guardShipHardpoint2.position; }
                                            if (guardHardpoint == 1) { guardHP1 = guardShipHardpoint3.position; guardHP2 = guardShipHardpoint4.position; }
                                            FireGuardShipProjectile1(guardHP1);
                                            FireGuardShipProjectile1(guardHP2);
                                            guardHardpoint++;
                                            if (guardHardpoint == 2) { guardHardpoint = 0; }
                                            guardShip.rof1Timer = 0;
                                            guardShip.powerUsage = true;
                                            guardShip.power -= guardShip.drain1;
                                        }
                                    }
                                }
                                // ID 7 primary from hardpoint 1 and secondary pair from hardpoints
                                // 2 and 3.
                                if (guardShip.ID == 7)
                                {
                                    if (guardShip.rof1Timer == guardShip.rof1 && guardShip.power >= guardShip.drain1)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                                        if (chance == 0)
                                        {
                                            sfxGuardProjectile1.Play(0.1f, -1, 0);
                                            FireGuardShipProjectile1(guardShipHardpoint1.position);
                                            guardShip.rof1Timer = 0;
                                            guardShip.powerUsage = true;
                                            guardShip.power -= guardShip.drain1;
                                        }
                                    }
                                    if (guardShip.rof2Timer == guardShip.rof2)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                        if (chance == 0)
                                        {
                                            sfxGuardProjectile2.Play(0.1f, -1, 0);
                                            guardShip.rof2Timer = 0;
                                            FireGuardShipProjectile2(guardShipHardpoint2.position);
                                            FireGuardShipProjectile2(guardShipHardpoint3.position);
                                        }
                                    }
                                }
                            }
                        }
                        // IDs 2, 4 and 6 fire their secondary pair outside the range test:
                        // whenever the hegemony ship is neither cloaked (unless scanned) nor
                        // jumped, or a solution exists. No power is spent.
                        if (guardShip.ID == 2 || guardShip.ID == 4 || guardShip.ID == 6)
                        {
                            // chance is reset because this block follows the range-gated one and
                            // may inherit its last roll.
                            if (!cloaked || scanning || targetC)
                            {
                                if (!jumped || targetC)
                                {
                                    chance = 0;
                                    if (guardShip.rof2Timer == guardShip.rof2)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                        if (chance == 0)
                                        {
                                            sfxGuardProjectile2.Play(0.1f, -1, 0);
                                            guardShip.rof2Timer = 0;
                                            FireGuardShipProjectile2(guardShipHardpoint3.position);
                                            FireGuardShipProjectile2(guardShipHardpoint4.position);
                                        }
                                    }
                                }
                            }
                        }
                        // ID 5's secondary follows the same visibility rule without the scanner
                        // and cycles hardpoints 5, 3, 4, 6.
                        if (guardShip.ID == 5)
                        {
                            if (!cloaked || targetC)
                            {
                                if (!jumped || targetC)
                                {
                                    chance = 0;
                                    if (guardShip.rof2Timer == guardShip.rof2)
                                    {
                                        if (guardDifficulty == 1) { chance = (byte)diceRoll.Next(0, 15); }
                                        if (guardDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); }
                                        if (chance == 0)
                                        {
                                            sfxGuardProjectile2.Play(0.1f, -1, 0);
                                            Vector2 guardHP3 = guardShipHardpoint5.position;
                                            if (guardHardpoint == 0) { guardHP3 = guardShipHardpoint5.position; }
                                            if (guardHardpoint == 1) { guardHP3 = guardShipHardpoint3.position; }
                                            if (guardHardpoint == 2) { guardHP3 = guardShipHardpoint4.position; }
                                            if (guardHardpoint == 3) { guardHP3 = guardShipHardpoint6.position; }
                                            // Like the human path, 45 comes off rof2Timer instead
                                            // of a reset.
                                            guardShip.rof2Timer -= 45;
                                            FireGuardShipProjectile2(guardHP3);
                                            guardHardpoint++;
                                            if (guardHardpoint == 4) { guardHardpoint = 0; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Hegemony AI attacks run when no human holds side 2, both ships live and no
                    // jump stage is active.
                    if (player1Side != 2 && player2Side != 2 && guardShip.alive && hegemonyShip.alive && !hegemonyJumping && jumping == 0 && !jumped)
                    {
                        Vector2 targetP;
                        targetP = guardShip.position;
                        if (!hegemonyDisabled && guardShip.alive)
                        {
                            hegemonyShip.AITimer2--;
                            if (hegemonyShip.AITimer2 == 0)
                            {
                                chance = 0;
                                // ID 1 overload choice: difficulty 3 overloads when its hull is
                                // below a quarter of the guard's hull plus shield, difficulty 2
                                // with chance 1 in 2 below half, both only outside sgSpecial 3;
                                // difficulty 1 rolls 1 in 4 at any time. Example: guard hull 60
                                // and shield 20 give a quarter of 20, so hull 15 overloads.
                                if (hegemonyShip.ID == 1 && !overloading && !overloaded) { chance = 1; if (hegemonyDifficulty == 3 && hegemonyShip.hull < (guardShip.hull + guardShip.shield) / 4) { if (sgSpecial != 3) { chance = 0; } } else if (hegemonyDifficulty == 2 && hegemonyShip.hull < (guardShip.hull + guardShip.shield) / 2) { if (sgSpecial != 3) { chance = (byte)diceRoll.Next(0, 2); } } else if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 4); } if (chance == 0) { sfxOverload.Play(0.25f, -1, 0); overloading = true; } }
                                // Cloak choice for IDs 2 and 3.
                                if (hegemonyShip.ID == 2 || hegemonyShip.ID == 3)
                                {
                                    // From a settled visible state: difficulty 3 always cloaks
                                    // with a quarter of max power, difficulty 2 with chance 1 in 2
                                    // from an eighth, difficulty 1 with 1 in 4 from any power.
                                    if (!cloaked && !cloaking && !decloaking)
                                    {
                                        chance = 1;
                                        if (hegemonyDifficulty == 3 && hegemonyShip.power >= hegemonyShip.maxPower / 4) { chance = 0; } else if (hegemonyDifficulty == 2 && hegemonyShip.power >= hegemonyShip.maxPower / 8) { chance = (byte)diceRoll.Next(0, 2); } else if (hegemonyDifficulty == 1 && hegemonyShip.power > 0) { chance = (byte)diceRoll.Next(0, 4); }
                                        if (chance == 0) { sfxCloak.Play(0.5f, 0, 0); cloaking = true; }
                                    }
                                    else if (cloaked && hegemonyDifficulty != 3) { chance = 16; if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); } else if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 4); } if (chance == 0) { sfxCloak.Play(0.5f, -1, 0); cloaked = false; cloaking = false; decloaking = true; } }
                                }
                                // Jump choice for IDs 4 and 7, only from a settled state.
                                if (hegemonyShip.ID == 4 || hegemonyShip.ID == 7)
                                {
                                    if (jumping == 0 && !jumped)
                                    {
                                        chance = 1;
                                        // Here a nonzero roll starts the jump: at difficulty 3
                                        // with a quarter of max power, Next(0, 4) gives 3 chances
                                        // in 4.
                                        if (hegemonyDifficulty == 3 && hegemonyShip.power >= hegemonyShip.maxPower / 4) { chance = (byte)diceRoll.Next(0, 4); } else if (hegemonyDifficulty == 2 && hegemonyShip.power >= hegemonyShip.maxPower / 8) { chance = (byte)diceRoll.Next(0, 3); } else if (hegemonyDifficulty == 1 && hegemonyShip.power >= 8) { chance = (byte)diceRoll.Next(0, 2); }
                                        if (chance > 0) { jumping = 1; }
                                    }
                                }
                            }
                            // ID 5 checks threats every update, not only when AITimer2 runs out.
                            if (hegemonyShip.ID == 5)
                            {
                                // Threat checks need enough power: half of max at difficulty 3, a
                                // quarter at 2, any at 1.
                                if (hegemonyDifficulty == 3 && hegemonyShip.power >= hegemonyShip.maxPower / 2 || hegemonyDifficulty == 2 && hegemonyShip.power >= hegemonyShip.maxPower / 4 || hegemonyDifficulty == 1 && hegemonyShip.power > 0)
                                {
                                    chance = 0;
                                    if (sgSpecial == 1)
                                    {
                                        // Each live raider shot, firefly or guard shot within 108
                                        // units makes its own roll; difficulty 3 never rolls, so
                                        // any threat in range starts invulnerability. AITimer3 is
                                        // set to 30 / difficulty in integer maths: 30, 15 or 10
                                        // updates for difficulties 1, 2 and 3.
                                        foreach (Projectile proj in raiderProjectiles) { if (proj.alive && Vector2.Distance(hegemonyShip.position, proj.position) <= 108) { if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); } if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 16); } if (chance == 0) { invulnerable = true; hegemonyShip.AITimer3 = (byte)(30 / hegemonyDifficulty); } } }
                                    }
                                    if (sgSpecial == 7)
                                    {
                                        foreach (Firefly firefly in sgFireflies) { if (firefly.alive && Vector2.Distance(hegemonyShip.position, firefly.position) <= 108) { if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); } if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 16); } if (chance == 0) { invulnerable = true; hegemonyShip.AITimer3 = (byte)(30 / hegemonyDifficulty); } } }
                                    }
                                    // Both guard projectile lists are checked the same way, so
                                    // several nearby shots give several chances.
                                    foreach (Projectile proj in guardShipProjectiles1) { if (proj.alive && Vector2.Distance(hegemonyShip.position, proj.position) <= 108) { if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); } if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 16); } if (chance == 0) { invulnerable = true; hegemonyShip.AITimer3 = (byte)(30 / hegemonyDifficulty); } } }
                                    foreach (Projectile proj in guardShipProjectiles2) { if (proj.alive && Vector2.Distance(hegemonyShip.position, proj.position) <= 108) { if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); } if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 16); } if (chance == 0) { invulnerable = true; hegemonyShip.AITimer3 = (byte)(30 / hegemonyDifficulty); } } }
                                }
                            }
                            // When the AITimer3 window ends, invulnerability is switched off and
                            // its loop stopped.
                            if (hegemonyShip.AITimer3 > 0) { hegemonyShip.AITimer3--; if (hegemonyShip.AITimer3 == 0) { invulnerable = false; sfiInvulnerability.Stop(); } }
                        }
                        // IDs 1, 5 and 7 aim independently of movement, so they need no
                        // TargetingSystem check, only the range limit.
                        if (hegemonyShip.ID == 1 || hegemonyShip.ID == 5 || hegemonyShip.ID == 7)
                        {
                            targetP = guardShip.position;
                            // A raider becomes the target only once the guard is dead.
                            if (sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive && !guardShip.alive) { targetP = raider.position; break; } } }
                            if (hegemonyDifficulty == 3 || (hegemonyDifficulty == 2 && (Vector2.Distance(hegemonyShip.position, targetP) <= 1080)) || (hegemonyDifficulty == 1 && Vector2.Distance(hegemonyShip.position, targetP) <= 720))
                            {
                                xPoint = targetP.X - hegemonyShip.position.X;
                                yPoint = targetP.Y - hegemonyShip.position.Y;
                                // trajectory starts as the exact angle to the target from the
                                // xPoint and yPoint differences.
                                hegemonyShip.trajectory = (float)Math.Atan2(yPoint, xPoint);
                                // Random spread: up to ±15 degrees at difficulty 1, ±8 at
                                // difficulty 2, none at 3. Example: a roll of 10 becomes 10 × π /
                                // 180 ≈ 0.1745 radians.
                                PoN = (byte)diceRoll.Next(0, 2);
                                variance = 0;
                                if (hegemonyDifficulty == 1) { variance = diceRoll.Next(0, 16); }
                                if (hegemonyDifficulty == 2) { variance = diceRoll.Next(0, 9); }
                                if (PoN == 0) { variance *= -1; }
                                variance = (float)(variance * Math.PI / 180);
                                hegemonyShip.trajectory += variance;
                                chance = 0;
                                // ID 1 fires with chance 1 in 45 or 1 in 22 per ready update, only
                                // while its overload glow is clear.
                                if (hegemonyShip.ID == 1 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1 && hegemonyShip.animationAlpha == 0)
                                {
                                    if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 45); }
                                    if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 22); }
                                    if (chance == 0) { sfxHegemonyProjectile1.Play(0.1f, 0, 0); hegemonyShip.rof1Timer = 0; hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain1; FireHegemonyShipProjectile1(hegemonyShipHardpoint1.position); }
                                }
                                // ID 5 main weapon with chance 1 in 60 or 30, not while
                                // invulnerable.
                                if (hegemonyShip.ID == 5 && !invulnerable && hegemonyShip.rof2Timer == hegemonyShip.rof2 && hegemonyShip.power >= hegemonyShip.drain2)
                                {
                                    if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                                    if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                                    if (chance == 0) { sfxHegemonyProjectile2.Play(0.25f, 0, 0); hegemonyShip.rof2Timer = 0; hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain2; FireHegemonyShipProjectile2(hegemonyShipHardpoint1.position); }
                                }
                                // ID 7 rolls before checking readiness: primary chance 1 in 6 or
                                // 3, then a fresh roll for the secondary, 1 in 12 or 6.
                                if (hegemonyShip.ID == 7)
                                {
                                    if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 6); }
                                    if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 3); }
                                    if (chance == 0 && hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                                    {
                                        Vector2 hegemonyHP11 = hegemonyShipHardpoint1.position;
                                        if (hegemonyHardpointA == 0) { hegemonyHP11 = hegemonyShipHardpoint1.position; }
                                        if (hegemonyHardpointA == 1) { hegemonyHP11 = hegemonyShipHardpoint2.position; }
                                        if (hegemonyHardpointA == 2) { hegemonyHP11 = hegemonyShipHardpoint3.position; }
                                        if (hegemonyHardpointA == 3) { hegemonyHP11 = hegemonyShipHardpoint4.position; }
                                        if (hegemonyHardpointA == 4) { hegemonyHP11 = hegemonyShipHardpoint5.position; }
                                        sfxHegemonyProjectile1.Play(0.1f, 0, 0);
                                        hegemonyShip.powerUsage = true;
                                        hegemonyShip.power -= hegemonyShip.drain1;
                                        hegemonyShip.rof1Timer -= 6;
                                        FireHegemonyShipProjectile1(hegemonyHP11);
                                        hegemonyHardpointA++;
                                        if (hegemonyHardpointA == 5) { hegemonyHardpointA = 0; }
                                    }
                                    chance = 0;
                                    if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 12); }
                                    if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 6); }
                                    if (chance == 0 && hegemonyShip.rof2Timer == hegemonyShip.rof2)
                                    {
                                        Vector2 hegemonyHP12 = hegemonyShipHardpoint1.position;
                                        if (hegemonyHardpointB == 0) { hegemonyHP12 = hegemonyShipHardpoint1.position; }
                                        if (hegemonyHardpointB == 1) { hegemonyHP12 = hegemonyShipHardpoint2.position; }
                                        if (hegemonyHardpointB == 2) { hegemonyHP12 = hegemonyShipHardpoint3.position; }
                                        if (hegemonyHardpointB == 3) { hegemonyHP12 = hegemonyShipHardpoint4.position; }
                                        if (hegemonyHardpointB == 4) { hegemonyHP12 = hegemonyShipHardpoint5.position; }
                                        sfxHegemonyProjectile2.Play(0.1f, 0, 0);
                                        hegemonyShip.rof2Timer -= 30;
                                        FireHegemonyShipProjectile2(hegemonyHP12);
                                        hegemonyHardpointB++;
                                        if (hegemonyHardpointB == 5) { hegemonyHardpointB = 0; }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The other IDs need a solution; the guard never cloaks, so false and
                            // 0 are passed.
                            targetP = guardShip.position;
                            bool targetC = TargetingSystem(false, 0, hegemonyShip.position, targetP, hegemonyShip.rotation, hegemonyDifficulty);
                            if (!targetC && sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive) { targetP = raider.position; targetC = TargetingSystem(false, 0, hegemonyShip.position, targetP, hegemonyShip.rotation, hegemonyDifficulty); if (targetC) { break; } } } }
                            // Close range counts as a solution: within 30 units, or 60 for ID 6.
                            if (targetC || ((hegemonyShip.ID != 6 && Vector2.Distance(hegemonyShip.position, targetP) <= 30) || (hegemonyShip.ID == 6 && Vector2.Distance(hegemonyShip.position, targetP) <= 60)))
                            {
                                chance = 0;
                                if (hegemonyDifficulty == 3 || (hegemonyDifficulty == 2 && (Vector2.Distance(hegemonyShip.position, targetP) <= 1080)) || (hegemonyDifficulty == 1 && Vector2.Distance(hegemonyShip.position, targetP) <= 720))
                                {
                                    if (hegemonyShip.ID == 2)
                                    {
                                        if (hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                                            // Each ID 2 shot exposes the ship, using the guard's
                                            // difficulty for the exposure length.
                                            if (chance == 0) { sfxHegemonyProjectile1.Play(0.1f, 0, 0); hegemonyShip.rof1Timer = 0; hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain1; FireHegemonyShipProjectile1(hegemonyShipHardpoint1.position); exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1)); }
                                        }
                                    }
                                    // ID 3 fires its primary pair and its hardpoint 3 secondary,
                                    // each exposing it.
                                    if (hegemonyShip.ID == 3)
                                    {
                                        if (hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                            if (chance == 0) { sfxHegemonyProjectile1.Play(0.1f, -1, 0); hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain1; hegemonyShip.rof1Timer = 0; FireHegemonyShipProjectile1(hegemonyShipHardpoint1.position); FireHegemonyShipProjectile1(hegemonyShipHardpoint2.position); exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1)); }
                                        }
                                        if (hegemonyShip.rof2Timer == hegemonyShip.rof2 && hegemonyShip.power >= hegemonyShip.drain2)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                                            if (chance == 0) { sfxHegemonyProjectile2.Play(0.1f, 0, 0); hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain2; hegemonyShip.rof2Timer = 0; FireHegemonyShipProjectile2(hegemonyShipHardpoint3.position); exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1)); }
                                        }
                                    }
                                    // ID 4 alternates primary hardpoints 1 and 2 with the
                                    // 15-update spacing; its secondary fires from hardpoint 3.
                                    if (hegemonyShip.ID == 4)
                                    {
                                        if (hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                            if (chance == 0)
                                            {
                                                Vector2 hegemonyHP1 = hegemonyShipHardpoint1.position;
                                                if (hegemonyHardpointA == 0) { hegemonyHP1 = hegemonyShipHardpoint1.position; }
                                                if (hegemonyHardpointA == 1) { hegemonyHP1 = hegemonyShipHardpoint2.position; }
                                                sfxHegemonyProjectile1.Play(0.1f, -1, 0);
                                                hegemonyShip.powerUsage = true;
                                                hegemonyShip.power -= hegemonyShip.drain1;
                                                hegemonyShip.rof1Timer -= 15;
                                                FireHegemonyShipProjectile1(hegemonyHP1);
                                                hegemonyHardpointA++;
                                                if (hegemonyHardpointA == 2) { hegemonyHardpointA = 0; }
                                            }
                                        }
                                        if (hegemonyShip.rof2Timer == hegemonyShip.rof2 && hegemonyShip.power >= hegemonyShip.drain2)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                                            if (chance == 0) { sfxHegemonyProjectile2.Play(0.1f, -1, 0); hegemonyShip.powerUsage = true; hegemonyShip.power -= hegemonyShip.drain2; hegemonyShip.rof2Timer = 0; FireHegemonyShipProjectile2(hegemonyShipHardpoint3.position); }
                                        }
                                    }
                                    // ID 6 cycles primary hardpoints 1, 6, 2, 5 and alternates
                                    // secondary hardpoints 3 and 4, matching the human controls.
                                    if (hegemonyShip.ID == 6)
                                    {
                                        if (hegemonyShip.rof1Timer == hegemonyShip.rof1 && hegemonyShip.power >= hegemonyShip.drain1)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 15); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 8); }
                                            if (chance == 0)
                                            {
                                                Vector2 hegemonyHP14 = hegemonyShipHardpoint1.position;
                                                if (hegemonyHardpointA == 0) { hegemonyHP14 = hegemonyShipHardpoint1.position; }
                                                if (hegemonyHardpointA == 1) { hegemonyHP14 = hegemonyShipHardpoint6.position; }
                                                if (hegemonyHardpointA == 2) { hegemonyHP14 = hegemonyShipHardpoint2.position; }
                                                if (hegemonyHardpointA == 3) { hegemonyHP14 = hegemonyShipHardpoint5.position; }
                                                sfxHegemonyProjectile1.Play(0.1f, 0, 0);
                                                hegemonyShip.powerUsage = true;
                                                hegemonyShip.power -= hegemonyShip.drain1;
                                                hegemonyShip.rof1Timer -= 8;
                                                FireHegemonyShipProjectile1(hegemonyHP14);
                                                hegemonyHardpointA++;
                                                if (hegemonyHardpointA == 4) { hegemonyHardpointA = 0; }
                                            }
                                        }
                                        if (hegemonyShip.rof2Timer == hegemonyShip.rof2 && hegemonyShip.power >= hegemonyShip.drain2)
                                        {
                                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 30); }
                                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 15); }
                                            if (chance == 0)
                                            {
                                                Vector2 hegemonyHP17 = hegemonyShipHardpoint3.position;
                                                if (hegemonyHardpointB == 0) { hegemonyHP17 = hegemonyShipHardpoint3.position; }
                                                if (hegemonyHardpointB == 1) { hegemonyHP17 = hegemonyShipHardpoint4.position; }
                                                sfxHegemonyProjectile2.Play(0.1f, 0, 0);
                                                hegemonyShip.powerUsage = true;
                                                hegemonyShip.power -= hegemonyShip.drain2;
                                                hegemonyShip.rof2Timer -= 30;
                                                FireHegemonyShipProjectile2(hegemonyHP17);
                                                hegemonyHardpointB++;
                                                if (hegemonyHardpointB == 2) { hegemonyHardpointB = 0; }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // ID 2 lays mines with no aim or range test: 1 in 60 or 30, and at
                        // difficulty 3 whenever rof2Timer is full.
                        if (hegemonyShip.ID == 2 && hegemonyShip.rof2Timer == hegemonyShip.rof2)
                        {
                            chance = 0;
                            if (hegemonyDifficulty == 1) { chance = (byte)diceRoll.Next(0, 60); }
                            if (hegemonyDifficulty == 2) { chance = (byte)diceRoll.Next(0, 30); }
                            if (chance == 0)
                            {
                                sfxHegemonyProjectile2.Play(0.1f, 0, 0);
                                hegemonyShip.rof2Timer = 0;
                                LaunchMine();
                                exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1));
                            }
                        }
                    }
                }
                #endregion
                // AI-run jump drain, as for the human: 1 power every 8 updates while jumped,
                // clamped at 0.
                if (player1Side != 2 && player2Side != 2)
                {
                    if (hegemonyShip.ID == 4 || hegemonyShip.ID == 7)
                    {
                        if (jumped)
                        {
                            hegemonyShip.effectTimer++;
                            if (hegemonyShip.effectTimer == 8) { hegemonyShip.power -= 1; if (hegemonyShip.power < 0) { hegemonyShip.power = 0; } hegemonyShip.effectTimer = 0; }
                        }
                    }
                }
                // AI-run jump destination: random offsets of up to ±540 on each axis, clamped
                // inside the barrier. This reruns every update while jumped, so the final landing
                // point is the roll from the last update before the wait clears jumped.
                if (player1Side != 2 && player2Side != 2)
                {
                    if (hegemonyShip.ID == 4 || hegemonyShip.ID == 7)
                    {
                        if (jumped)
                        {
                            PoN = (byte)diceRoll.Next(0, 2);
                            int xSpace = diceRoll.Next(0, 541);
                            if (PoN == 0) { xSpace *= -1; }
                            PoN = (byte)diceRoll.Next(0, 2);
                            int ySpace = diceRoll.Next(0, 541);
                            if (PoN == 0) { ySpace *= -1; }
                            hegemonyShip.jumpPosition = hegemonyShip.position + new Vector2(xSpace, ySpace);
                            if (hegemonyShip.jumpPosition.X - hegemonyShip.origin.X < 360) { hegemonyShip.jumpPosition.X = 360 + hegemonyShip.origin.X; }
                            if (hegemonyShip.jumpPosition.X + hegemonyShip.origin.X > 1800) { hegemonyShip.jumpPosition.X = 1800 - hegemonyShip.origin.X; }
                            if (hegemonyShip.jumpPosition.Y - hegemonyShip.origin.Y < 360) { hegemonyShip.jumpPosition.Y = 360 + hegemonyShip.origin.Y; }
                            if (hegemonyShip.jumpPosition.Y + hegemonyShip.origin.Y > 1800) { hegemonyShip.jumpPosition.Y = 1800 - hegemonyShip.origin.Y; }
                            jumping = 2;
                        }
                    }
                }
                // Raider weapons for sgSpecial 1: a settled raider with a ready rof1Timer and
                // enough power looks for a target.
                if (sgSpecial == 1)
                {
                    foreach (Ship raider in sgRaiders)
                    {
                        if (raider.alive && raider.jumping == 0 && raider.rof1Timer == raider.rof1 && raider.power >= raider.drain1)
                        {
                            Vector2 targetP = guardShip.position;
                            // Raiders always aim at difficulty 3 accuracy and prefer a living
                            // guard.
                            bool targetC = TargetingSystem(false, 0, raider.position, targetP, raider.rotation, 3);
                            if (!guardShip.alive) { targetC = false; }
                            // The hegemony ship is the fallback only while uncloaked or exposed;
                            // scanning does not help raiders.
                            if (!targetC) { if (!cloaked || exposedTimer > 0) { targetP = hegemonyShip.position; targetC = TargetingSystem(false, 0, raider.position, targetP, raider.rotation, 3); if (!hegemonyShip.alive) { targetC = false; } } }
                            // Raiders fire within 720 units with chance 1 in 15 per ready update.
                            if (targetC && Vector2.Distance(raider.position, targetP) <= 720)
                            {
                                chance = (byte)diceRoll.Next(0, 15);
                                // FireRaiderProjectile gets the raider's depth plus 0.002, its
                                // position and its rotation.
                                if (chance == 0) { sfxRaiderProjectile.Play(0.1f, -1, 0); FireRaiderProjectile(raider.depth + 0.002f, raider.position, raider.rotation); raider.power -= raider.drain1; raider.powerUsage = true; raider.rof1Timer = 0; }
                            }
                        }
                    }
                }
                // Overload ram: an overloaded ID 1 ship touching the guard or a raider deals heavy
                // damage and destroys itself.
                if (hegemonyShip.alive && overloaded)
                {
                    collision = false;
                    Ship collisionShip = guardShip;
                    // The guard is checked first, then every raider; a touching raider replaces
                    // the guard as the one hit.
                    if (hegemonyShip.bounds.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                    if (sgSpecial == 1)
                    {
                        foreach (Ship raider in sgRaiders)
                        {
                            if (raider.alive && hegemonyShip.bounds.Intersects(raider.bounds))
                            {
                                collision = true; collisionShip = raider;
                            }
                        }
                    }
                    // Only after the rectangle test passes are both textures read back with
                    // GetData for the per-pixel test.
                    if (collision)
                    {
                        Color[] hegemonyData = new Color[hegemonyShip.sprite.Width * hegemonyShip.sprite.Height];
                        hegemonyShip.sprite.GetData(hegemonyData);
                        Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                        collisionShip.sprite.GetData(collisionData);
                        // Each transform maps texels to world space: shift by -origin, rotate
                        // about the origin, then move to the ship position.
                        Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                        // The hegemony sprite is tested with rotation 0.
                        Matrix hegemonyTransform = Matrix.CreateTranslation(new Vector3(-hegemonyShip.origin, 0)) * Matrix.CreateRotationZ(0) * Matrix.CreateTranslation(hegemonyShip.position.X, hegemonyShip.position.Y, 0);
                        // IntersectPixels compares the two transformed sprites texel by texel.
                        if (IntersectPixels(hegemonyTransform, hegemonyShip.sprite.Width, hegemonyShip.sprite.Height, hegemonyData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                        {
                            if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.4f, 0.4f); guardVibTimer = 15; }
                            if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.4f, 0.4f); hegemonyVibTimer = 15; }
                            if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                            // The ram takes 240 from shield; any overdraw passes to hull
                            // multiplied by damageMultiplier. Example: shield 100 and multiplier 2
                            // leave -140, so hull loses 280 and is floored at 0.
                            collisionShip.shield -= 240;
                            if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                            // The ramming ship always loses all its hull, so its death and
                            // overload explosion follow in the death section.
                            hegemonyShip.hull = 0;
                        }
                    }
                }
                // Hegemony speed is zeroed here, after the ram test, so it must be set again next
                // update.
                hegemonyShip.speed = 0;
                // Mine handling runs only while the hegemony ID is 2.
                if (hegemonyShip.ID == 2)
                {
                    foreach (Mine mine in proximityMines)
                    {
                        if (mine.alive)
                        {
                            // An armed mine hits the guard or, overriding it, a raider, but never
                            // the hegemony ship.
                            if (mine.active)
                            {
                                collision = false;
                                Ship collisionShip = guardShip;
                                if (mine.bounds.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                                if (sgSpecial == 1)
                                {
                                    foreach (Ship raider in sgRaiders)
                                    {
                                        if (raider.alive && mine.bounds.Intersects(raider.bounds))
                                        {
                                            collision = true; collisionShip = raider;
                                        }
                                    }
                                }
                                if (collision)
                                {
                                    Color[] mineData = new Color[mine.sprite.Width * mine.sprite.Height];
                                    mine.sprite.GetData(mineData);
                                    Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                    collisionShip.sprite.GetData(collisionData);
                                    Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                    Matrix mineTransform = Matrix.CreateTranslation(new Vector3(-mine.origin, 0)) * Matrix.CreateRotationZ(0) * Matrix.CreateTranslation(mine.position.X, mine.position.Y, 0);
                                    // Only half the mine texture's width enters the per-pixel
                                    // test.
                                    if (IntersectPixels(mineTransform, mine.sprite.Width / 2, mine.sprite.Height, mineData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                    {
                                        // Only the guard's pad rumbles on a mine hit.
                                        if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.3f, 0.3f); guardVibTimer = 15; } }
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        // A mine takes 24 from shield, with overdraw into hull
                                        // times the multiplier.
                                        collisionShip.shield -= 24;
                                        if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                        sfxHegemonyExplosion2.Play(0.25f, -1, 0);
                                        // The first idle explosion in the pool is reused; if all
                                        // are busy, no explosion is shown.
                                        foreach (Explosion explosion in hegemonyShipExplosions2) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = mine.position; break; } }
                                        mine.alive = false;
                                    }
                                }
                            }
                            else
                            {
                                // A new mine arms after 60 updates, starts cloaking and switches
                                // to frame 1.
                                mine.mineTimer++;
                                if (mine.mineTimer == 60)
                                {
                                    mine.active = true; mine.cloaking = true;
                                    sfxMineCloak.Play(0.5f, 0, 0);
                                    mine.frame = 1;
                                }
                            }
                            // Cloaking mines fade by 3 per update down to 102 when the hegemony
                            // side is the only human or there are no humans, and otherwise by 5
                            // per update down to 0. Both take 51 updates: 255 − 51 × 3 = 102 and
                            // 255 − 51 × 5 = 0, and the stop tests need those exact values.
                            if (mine.cloaking)
                            {
                                if ((humanPlayers == 1 && (player1Side == 2 || player2Side == 2)) || humanPlayers == 0) { mine.alpha -= 3; }
                                else { mine.alpha -= 5; }
                                if ((humanPlayers == 1 && (player1Side == 2 || player2Side == 2)) || humanPlayers == 0) { if (mine.alpha == 102) { mine.cloaking = false; } }
                                else { if (mine.alpha == 0) { mine.cloaking = false; } }
                            }
                        }
                    }
                }
                // Raider shots for sgSpecial 1.
                if (sgSpecial == 1)
                {
                    foreach (Projectile projectile in raiderProjectiles)
                    {
                        if (projectile.alive)
                        {
                            projectile.position += projectile.velocity;
                            // A shot leaving the barrier dies with a sound and a barrier flash.
                            if (projectile.position.X > 1800 || projectile.position.X < 360 || projectile.position.Y > 1800 || projectile.position.Y < 360) { sfxRaiderExplosion1.Play(0.1f, -1, 0); barrierAlpha = 128; projectile.alive = false; }
                            collision = false;
                            Ship collisionShip = guardShip;
                            // A shot becomes hot after 5 updates; until then it cannot hit
                            // anything.
                            if (projectile.hot)
                            {
                                Rectangle rectangle = new Rectangle((int)(projectile.position.X - projectile.origin.X), (int)(projectile.position.Y - projectile.origin.Y), projectile.sprite.Width, projectile.sprite.Height);
                                // The else-if gives the guard priority; a jumped hegemony ship
                                // cannot be hit.
                                if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                                else if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                                if (collision)
                                {
                                    Color[] projectileData = new Color[projectile.sprite.Width * projectile.sprite.Height];
                                    projectile.sprite.GetData(projectileData);
                                    Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                    collisionShip.sprite.GetData(collisionData);
                                    Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                    Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-projectile.origin, 0)) * Matrix.CreateRotationZ(projectile.rotation) * Matrix.CreateTranslation(projectile.position.X, projectile.position.Y, 0);
                                    if (IntersectPixels(projectileTransform, projectile.sprite.Width, projectile.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                    {
                                        sfxRaiderExplosion1.Play(0.25f, -1, 0);
                                        // A hit on an invulnerable hegemony ship does no damage
                                        // but still uses up the shot.
                                        if (!invulnerable || collisionShip != hegemonyShip)
                                        {
                                            if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                            // A damping guard loses shield equal to its multiplier
                                            // only half the time, and always 1 power, instead of
                                            // full damage.
                                            if (collisionShip == guardShip && damping) { chance = (byte)diceRoll.Next(0, 2); if (chance == 0) { collisionShip.shield -= collisionShip.damageMultiplier; } collisionShip.power -= 1; if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                            else { collisionShip.shield -= projectile.damage; }
                                            // Overdraw passes to hull with the multiplier.
                                            // Example: shield 3 against damage 8 leaves -5, so
                                            // with multiplier 2 hull loses 10.
                                            if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                            // Any damaging hit breaks the hegemony cloak; the
                                            // decloak sound plays only if it survives.
                                            if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                        }
                                        // Rumble goes only to the pad of the side that was hit.
                                        if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.2f, 0.2f); guardVibTimer = 15; } }
                                        else if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.2f, 0.2f); hegemonyVibTimer = 15; } }
                                        projectile.alive = false;
                                    }
                                }
                            }
                            else
                            {
                                // Not yet hot: counting toward the 5-update arming.
                                projectile.hotTimer++;
                                if (projectile.hotTimer == 5) { projectile.hot = true; }
                            }
                            // A dead shot spawns an explosion from the pool and is reset so it can
                            // be fired again.
                            if (!projectile.alive) { foreach (Explosion explosion in raiderExplosions1) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = projectile.position; explosion.rotation = projectile.rotation; break; } } projectile.hot = false; projectile.hotTimer = 0; }
                        }
                    }
                }
                // Plasma storms for sgSpecial 6. Each live storm is tested once and then killed,
                // so a storm strikes for a single update.
                if (sgSpecial == 6)
                {
                    foreach (PlasmaStorm plasmaStorm in plasmaStorms1)
                    {
                        if (plasmaStorm.alive)
                        {
                            Rectangle rectangle = new Rectangle((int)(plasmaStorm.position.X - plasmaStorm.origin.X), (int)(plasmaStorm.position.Y - plasmaStorm.origin.Y), plasmaStorm.sprite.Width, plasmaStorm.sprite.Height);
                            collision = false;
                            Ship collisionShip = guardShip;
                            // Both ships are tested; the hegemony test comes second, so it is the
                            // one hit when both overlap.
                            if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                            if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                            if (collision)
                            {
                                Color[] projectileData = new Color[plasmaStorm.sprite.Width * plasmaStorm.sprite.Height];
                                plasmaStorm.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-plasmaStorm.origin, 0)) * Matrix.CreateRotationZ(plasmaStorm.rotation) * Matrix.CreateTranslation(plasmaStorm.position.X, plasmaStorm.position.Y, 0);
                                if (IntersectPixels(projectileTransform, plasmaStorm.sprite.Width, plasmaStorm.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    // Invulnerability cancels the damage but not the blast.
                                    if (!invulnerable || collisionShip != hegemonyShip)
                                    {
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        // Damping halves the shield loss and takes the same half
                                        // from power, truncated: damage 15 gives 7 and 7.
                                        if (collisionShip == guardShip && damping) { collisionShip.shield -= (int)(plasmaStorm.damage * 0.5); collisionShip.power -= (int)(plasmaStorm.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else { collisionShip.shield -= plasmaStorm.damage; }
                                        if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                        collisionShip.hullUsage = true;
                                        if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                    }
                                    if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.2f, 0.2f); guardVibTimer = 15; } }
                                    else if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.2f, 0.2f); hegemonyVibTimer = 15; } }
                                    sfxPlasmaStormBlast1.Play(0.25f, -1, 0);
                                }
                            }
                            else { sfxPlasmaStormBlast1.Play(0.1f, -1, 0); }
                            // The storm dies whether or not it hit; a miss plays a quieter blast.
                            plasmaStorm.alive = false;
                        }
                    }
                    // Second storm tier, same rules with stronger rumble.
                    foreach (PlasmaStorm plasmaStorm in plasmaStorms2)
                    {
                        if (plasmaStorm.alive)
                        {
                            Rectangle rectangle = new Rectangle((int)(plasmaStorm.position.X - plasmaStorm.origin.X), (int)(plasmaStorm.position.Y - plasmaStorm.origin.Y), plasmaStorm.sprite.Width, plasmaStorm.sprite.Height);
                            collision = false;
                            Ship collisionShip = guardShip;
                            if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                            if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                            if (collision)
                            {
                                Color[] projectileData = new Color[plasmaStorm.sprite.Width * plasmaStorm.sprite.Height];
                                plasmaStorm.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-plasmaStorm.origin, 0)) * Matrix.CreateRotationZ(plasmaStorm.rotation) * Matrix.CreateTranslation(plasmaStorm.position.X, plasmaStorm.position.Y, 0);
                                if (IntersectPixels(projectileTransform, plasmaStorm.sprite.Width, plasmaStorm.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    if (!invulnerable || collisionShip != hegemonyShip)
                                    {
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        if (collisionShip == guardShip && damping) { collisionShip.shield -= (int)(plasmaStorm.damage * 0.5); collisionShip.power -= (int)(plasmaStorm.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else { collisionShip.shield -= plasmaStorm.damage; }
                                        if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                        collisionShip.hullUsage = true;
                                        if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                    }
                                    if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.3f, 0.3f); guardVibTimer = 15; } }
                                    else if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.3f, 0.3f); hegemonyVibTimer = 15; } }
                                    sfxPlasmaStormBlast2.Play(0.25f, -1, 0);
                                }
                            }
                            else { sfxPlasmaStormBlast2.Play(0.1f, -1, 0); }
                            plasmaStorm.alive = false;
                        }
                    }
                    // Third storm tier, strongest rumble.
                    foreach (PlasmaStorm plasmaStorm in plasmaStorms3)
                    {
                        if (plasmaStorm.alive)
                        {
                            Rectangle rectangle = new Rectangle((int)(plasmaStorm.position.X - plasmaStorm.origin.X), (int)(plasmaStorm.position.Y - plasmaStorm.origin.Y), plasmaStorm.sprite.Width, plasmaStorm.sprite.Height);
                            collision = false;
                            Ship collisionShip = guardShip;
                            if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                            if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                            if (collision)
                            {
                                Color[] projectileData = new Color[plasmaStorm.sprite.Width * plasmaStorm.sprite.Height];
                                plasmaStorm.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-plasmaStorm.origin, 0)) * Matrix.CreateRotationZ(plasmaStorm.rotation) * Matrix.CreateTranslation(plasmaStorm.position.X, plasmaStorm.position.Y, 0);
                                if (IntersectPixels(projectileTransform, plasmaStorm.sprite.Width, plasmaStorm.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    if (!invulnerable || collisionShip != hegemonyShip)
                                    {
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        if (collisionShip == guardShip && damping) { collisionShip.shield -= (int)(plasmaStorm.damage * 0.5); collisionShip.power -= (int)(plasmaStorm.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else { collisionShip.shield -= plasmaStorm.damage; }
                                        if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                        collisionShip.hullUsage = true;
                                        if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                    }
                                    if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.4f, 0.4f); guardVibTimer = 15; } }
                                    else if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.4f, 0.4f); hegemonyVibTimer = 15; } }
                                    sfxPlasmaStormBlast3.Play(0.25f, -1, 0);
                                }
                            }
                            else { sfxPlasmaStormBlast3.Play(0.1f, -1, 0); }
                            plasmaStorm.alive = false;
                        }
                    }
                }
                // Firefly hazard for sgSpecial 7; only fully grown fireflies move.
                if (sgSpecial == 7)
                {
                    foreach (Firefly firefly in sgFireflies)
                    {
                        if (firefly.alive && firefly.scaling == 0)
                        {
                            Ship target = guardShip;
                            if (firefly.seeking)
                            {
                                // With both ships alive a firefly homes on the nearer, but
                                // switches to the guard if the hegemony ship is jumped or hidden.
                                // With one ship alive it chases that one, the hegemony ship only
                                // if visible and not jumped; otherwise target keeps its guardShip
                                // default.
                                if (guardShip.alive && hegemonyShip.alive) { if (Vector2.Distance(firefly.position, hegemonyShip.position) < Vector2.Distance(firefly.position, guardShip.position)) { target = hegemonyShip; if (jumped || (cloaked && exposedTimer == 0)) { target = guardShip; } } else { target = guardShip; } }
                                else if (guardShip.alive || hegemonyShip.alive) { if (!hegemonyShip.alive) { target = guardShip; } else if (!guardShip.alive) { if (!cloaked || exposedTimer > 0) { if (!jumped) { target = hegemonyShip; } } } }
                                // Homing turns at most 0.0375 radians per update; the first 30
                                // updates after spawning fly straight.
                                firefly.rotation = TurnToFace(firefly.position, target.position, firefly.rotation, 0.0375f);
                                // Speed is fixed at 7 units per update.
                                firefly.velocity = new Vector2((float)Math.Cos(firefly.rotation), (float)Math.Sin(firefly.rotation)) * 7;
                            }
                            else { firefly.seekingTimer++; if (firefly.seekingTimer == 30) { firefly.seeking = true; } }
                            firefly.position += firefly.velocity;
                            // Leaving the barrier kills a firefly with a barrier flash.
                            if (firefly.position.X > 1800 || firefly.position.X < 360 || firefly.position.Y > 1800 || firefly.position.Y < 360) { barrierAlpha = 128; firefly.alive = false; }
                            if (firefly.hot)
                            {
                                Rectangle rectangle = new Rectangle((int)(firefly.position.X - firefly.origin.X), (int)(firefly.position.Y - firefly.origin.Y), firefly.sprite.Width, firefly.sprite.Height);
                                collision = false;
                                // collisionShip starts as the homing target; an intersection with
                                // either ship replaces it, the hegemony ship winning when both
                                // touch.
                                Ship collisionShip = target;
                                if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                                if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                                if (collision)
                                {
                                    Color[] projectileData = new Color[firefly.sprite.Width * firefly.sprite.Height];
                                    firefly.sprite.GetData(projectileData);
                                    Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                    collisionShip.sprite.GetData(collisionData);
                                    Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                    Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-firefly.origin, 0)) * Matrix.CreateRotationZ(firefly.rotation) * Matrix.CreateTranslation(firefly.position.X, firefly.position.Y, 0);
                                    if (IntersectPixels(projectileTransform, firefly.sprite.Width, firefly.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                    {
                                        // As with the other hazards, an invulnerable hegemony ship
                                        // takes no damage but still pops the firefly.
                                        if (!invulnerable || collisionShip != hegemonyShip)
                                        {
                                            if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                            // A hit costs 9 shield, or 5 shield and 5 power
                                            // against a damping guard.
                                            if (collisionShip == guardShip && damping) { collisionShip.shield -= 5; collisionShip.power -= 5; if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                            else { collisionShip.shield -= 9; }
                                            if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                            collisionShip.hullUsage = true;
                                            if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                        }
                                        if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.3f, 0.3f); guardVibTimer = 15; } }
                                        else if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.3f, 0.3f); hegemonyVibTimer = 15; } }
                                        // The firefly dies on contact.
                                        firefly.alive = false;
                                    }
                                }
                            }
                            else { firefly.hotTimer++; if (firefly.hotTimer == 5) { firefly.hot = true; } }
                            // Death resets the firefly to scale 0 with scaling 1, so when the
                            // spawner revives it, it grows in before moving or hitting.
                            if (!firefly.alive) { sfxFireflyExplosion.Play(0.25f, -1, 0); foreach (Explosion explosion in fireflyExplosions) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = firefly.position; explosion.rotation = firefly.rotation; break; } } firefly.hot = false; firefly.hotTimer = 0; firefly.scale = 0; firefly.scaling = 1; firefly.seeking = false; firefly.seekingTimer = 0; }
                        }
                    }
                }
                // Guard primary shots hit the hegemony ship (unless jumped) or raiders, the last
                // touching raider winning.
                foreach (Projectile projectile in guardShipProjectiles1)
                {
                    if (projectile.alive)
                    {
                        projectile.position += projectile.velocity;
                        if (projectile.position.X > 1800 || projectile.position.X < 360 || projectile.position.Y > 1800 || projectile.position.Y < 360) { barrierAlpha = 128; projectile.alive = false; sfxGuardExplosion1.Play(0.1f, -1, 0); }
                        if (projectile.hot)
                        {
                            Rectangle rectangle = new Rectangle((int)(projectile.position.X - projectile.origin.X), (int)(projectile.position.Y - projectile.origin.Y), projectile.sprite.Width, projectile.sprite.Height);
                            collision = false;
                            Ship collisionShip = hegemonyShip;
                            if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                            if (sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive && rectangle.Intersects(raider.bounds)) { collision = true; collisionShip = raider; } } }
                            if (collision)
                            {
                                Color[] projectileData = new Color[projectile.sprite.Width * projectile.sprite.Height];
                                projectile.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-projectile.origin, 0)) * Matrix.CreateRotationZ(projectile.rotation) * Matrix.CreateTranslation(projectile.position.X, projectile.position.Y, 0);
                                if (IntersectPixels(projectileTransform, projectile.sprite.Width, projectile.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    sfxGuardExplosion1.Play(0.25f, -1, 0);
                                    // Guard primaries bypass shield and go straight to hull.
                                    if (!invulnerable || collisionShip != hegemonyShip)
                                    {
                                        // sgSpecial 4 weakens these shots: IDs other than 4 and 5
                                        // have a 3 in 4 chance to deal only the multiplier in
                                        // hull; IDs 4 and 5 deal 75%, truncated, so damage 10
                                        // gives 7 times the multiplier.
                                        if (sgSpecial == 4)
                                        {
                                            // chance 0 (1 in 4) deals no damage at all.
                                            if (guardShip.ID != 4 && guardShip.ID != 5) { chance = (byte)diceRoll.Next(0, 4); if (chance != 0) { collisionShip.hull -= collisionShip.damageMultiplier; } }
                                            else { collisionShip.hull -= (int)(projectile.damage * 0.75) * collisionShip.damageMultiplier; }
                                        }
                                        else if (sgSpecial == 8) { collisionShip.hull -= (int)(projectile.damage * 1.25) * collisionShip.damageMultiplier; }
                                        else { collisionShip.hull -= projectile.damage * collisionShip.damageMultiplier; }
                                        // hullUsage blocks the target's regeneration this update.
                                        collisionShip.hullUsage = true;
                                        if (collisionShip.hull < 0) { collisionShip.hull = 0; }
                                        if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                    }
                                    if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.2f, 0.2f); hegemonyVibTimer = 15; } }
                                    projectile.alive = false;
                                }
                            }
                        }
                        else
                        {
                            projectile.hotTimer++;
                            if (projectile.hotTimer == 5) { projectile.hot = true; }
                        }
                        if (!projectile.alive) { foreach (Explosion explosion in guardShipExplosions1) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = projectile.position; explosion.rotation = projectile.rotation; break; } } projectile.hot = false; projectile.hotTimer = 0; }
                    }
                }
                foreach (Projectile projectile in guardShipProjectiles2)
                {
                    if (projectile.alive)
                    {
                        // special 1 secondaries home: after 30 updates they turn up to 0.0375
                        // radians per update toward the hegemony ship while it is alive, not
                        // jumped, and either uncloaked or scanned.
                        if (projectile.special == 1)
                        {
                            if (projectile.seeking)
                            {
                                if (hegemonyShip.alive && !jumped && (!cloaked || scanning))
                                {
                                    projectile.rotation = TurnToFace(projectile.position, hegemonyShip.position, projectile.rotation, 0.0375f);
                                    projectile.velocity = new Vector2((float)Math.Cos(projectile.rotation), (float)Math.Sin(projectile.rotation)) * projectile.speed;
                                }
                            }
                            else { projectile.seekingTimer++; if (projectile.seekingTimer == 30) { projectile.seeking = true; } }
                            // Flight distance grows by the truncated speed each update, and the
                            // shot expires once it reaches maxDistance.
                            projectile.distance += (int)projectile.speed;
                            if (projectile.distance >= projectile.maxDistance) { sfxGuardExplosion2.Play(0.1f, -1, 0); projectile.alive = false; }
                        }
                        projectile.position += projectile.velocity;
                        if (projectile.position.X > 1800 || projectile.position.X < 360 || projectile.position.Y > 1800 || projectile.position.Y < 360) { sfxGuardExplosion2.Play(0.1f, -1, 0); barrierAlpha = 128; projectile.alive = false; }
                        if (projectile.hot)
                        {
                            Rectangle rectangle = new Rectangle((int)(projectile.position.X - projectile.origin.X), (int)(projectile.position.Y - projectile.origin.Y), projectile.sprite.Width, projectile.sprite.Height);
                            collision = false;
                            Ship collisionShip = hegemonyShip;
                            if (rectangle.Intersects(hegemonyShip.bounds) && hegemonyShip.alive && !jumped) { collision = true; collisionShip = hegemonyShip; }
                            if (sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive && rectangle.Intersects(raider.bounds)) { collision = true; collisionShip = raider; } } }
                            if (collision)
                            {
                                Color[] projectileData = new Color[projectile.sprite.Width * projectile.sprite.Height];
                                projectile.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-projectile.origin, 0)) * Matrix.CreateRotationZ(projectile.rotation) * Matrix.CreateTranslation(projectile.position.X, projectile.position.Y, 0);
                                if (IntersectPixels(projectileTransform, projectile.sprite.Width, projectile.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    sfxGuardExplosion2.Play(0.25f, -1, 0);
                                    if (!invulnerable || collisionShip != hegemonyShip)
                                    {
                                        // Hegemony ID 6 takes half damage from these shots,
                                        // without the multiplier.
                                        if (collisionShip == hegemonyShip && hegemonyShip.ID == 6) { collisionShip.hull -= (int)(projectile.damage * 0.5); }
                                        else { collisionShip.hull -= projectile.damage * collisionShip.damageMultiplier; }
                                        collisionShip.hullUsage = true;
                                        if (collisionShip.hull < 0) { collisionShip.hull = 0; }
                                        if (collisionShip == hegemonyShip && cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; }
                                    }
                                    if (collisionShip == hegemonyShip) { if (player1Side == 2 || player2Side == 2) { GamePad.SetVibration(hegemonyPlayer, 0.3f, 0.3f); hegemonyVibTimer = 15; } }
                                    projectile.alive = false;
                                }
                            }
                        }
                        else
                        {
                            projectile.hotTimer++;
                            if (projectile.hotTimer == 5) { projectile.hot = true; }
                        }
                        // Distance and homing state are reset along with the arming state so the
                        // shot is clean when reused.
                        if (!projectile.alive) { foreach (Explosion explosion in guardShipExplosions2) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = projectile.position; explosion.rotation = projectile.rotation; break; } } projectile.distance = 0; projectile.hot = false; projectile.hotTimer = 0; projectile.seeking = false; projectile.seekingTimer = 0; }
                    }
                }
                // Hegemony primary shots hit the guard or raiders, with three damage models chosen
                // by special.
                foreach (Projectile projectile in hegemonyShipProjectiles1)
                {
                    if (projectile.alive)
                    {
                        projectile.position += projectile.velocity;
                        if (projectile.position.X > 1800 || projectile.position.X < 360 || projectile.position.Y > 1800 || projectile.position.Y < 360) { sfxHegemonyExplosion1.Play(0.1f, -1, 0); barrierAlpha = 128; projectile.alive = false; }
                        collision = false;
                        Ship collisionShip = guardShip;
                        if (projectile.hot)
                        {
                            Rectangle rectangle = new Rectangle((int)(projectile.position.X - projectile.origin.X), (int)(projectile.position.Y - projectile.origin.Y), projectile.sprite.Width, projectile.sprite.Height);
                            if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                            if (sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive && rectangle.Intersects(raider.bounds)) { collision = true; collisionShip = raider; } } }
                            if (collision)
                            {
                                Color[] projectileData = new Color[projectile.sprite.Width * projectile.sprite.Height];
                                projectile.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-projectile.origin, 0)) * Matrix.CreateRotationZ(projectile.rotation) * Matrix.CreateTranslation(projectile.position.X, projectile.position.Y, 0);
                                if (IntersectPixels(projectileTransform, projectile.sprite.Width, projectile.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    sfxHegemonyExplosion1.Play(0.25f, -1, 0);
                                    // special 1 hits shield, but any overdraw is split: a quarter
                                    // is taken from power and a quarter, times the multiplier,
                                    // from hull. Example: shield 4 against 20 damage leaves -16,
                                    // so power and hull each lose 4, the hull loss scaled by the
                                    // multiplier.
                                    if (projectile.special == 1)
                                    {
                                        if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.2f, 0.2f); guardVibTimer = 15; } }
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        // Damage scaling order: damping guard in sgSpecial 4 takes
                                        // 25% shield and 50% power; damping guard elsewhere 50%
                                        // and 50%; sgSpecial 8 with damping 75% and 75%, and 125%
                                        // without; plain sgSpecial 4 75%. The sgSpecial 8 cases
                                        // check damping but not which ship was hit.
                                        if (collisionShip == guardShip && damping && sgSpecial == 4) { collisionShip.shield -= (int)(projectile.damage * 0.25); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (collisionShip == guardShip && damping && sgSpecial != 4) { collisionShip.shield -= (int)(projectile.damage * 0.5); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && damping) { collisionShip.shield -= (int)(projectile.damage * 0.75); collisionShip.power -= (int)(projectile.damage * 0.75); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && !damping) { collisionShip.shield -= (int)(projectile.damage * 1.25); }
                                        else if (sgSpecial == 4) { collisionShip.shield -= (int)(projectile.damage * 0.75); }
                                        else { collisionShip.shield -= projectile.damage; }
                                        if (collisionShip.shield < 0) { collisionShip.power += (int)(collisionShip.shield * 0.25); if (collisionShip.power < 0) { collisionShip.power = 0; } collisionShip.hull += (int)(collisionShip.shield * 0.25) * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                    }
                                    else if (projectile.special == 2)
                                    {
                                        // special 2 skips shield and goes straight to hull, using
                                        // the same scaling order.
                                        if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.3f, 0.3f); guardVibTimer = 15; } }
                                        if (collisionShip == guardShip && damping && sgSpecial == 4) { collisionShip.hull -= (int)(projectile.damage * 0.25); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (collisionShip == guardShip && damping && sgSpecial != 4) { collisionShip.hull -= (int)(projectile.damage * 0.5) * collisionShip.damageMultiplier; collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && damping) { collisionShip.hull -= (int)(projectile.damage * 0.75); collisionShip.power -= (int)(projectile.damage * 0.75); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && !damping) { collisionShip.hull -= (int)(projectile.damage * 1.25) * collisionShip.damageMultiplier; }
                                        else { collisionShip.hull -= projectile.damage * collisionShip.damageMultiplier; }
                                        if (collisionShip.hull < 0) { collisionShip.hull = 0; }
                                    }
                                    else
                                    {
                                        // Other shots use the same scaling, then pass full shield
                                        // overdraw to hull with the multiplier.
                                        if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.2f, 0.2f); guardVibTimer = 15; } }
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        if (collisionShip == guardShip && damping && sgSpecial == 4) { collisionShip.shield -= (int)(projectile.damage * 0.25); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (collisionShip == guardShip && damping && sgSpecial != 4) { collisionShip.shield -= (int)(projectile.damage * 0.5); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && damping) { collisionShip.shield -= (int)(projectile.damage * 0.75); collisionShip.power -= (int)(projectile.damage * 0.75); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && !damping) { collisionShip.shield -= (int)(projectile.damage * 1.25); }
                                        else if (sgSpecial == 4) { collisionShip.shield -= (int)(projectile.damage * 0.75); }
                                        else { collisionShip.shield -= projectile.damage; }
                                        if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                    }
                                    projectile.alive = false;
                                }
                            }
                        }
                        else { projectile.hotTimer++; if (projectile.hotTimer == 5) { projectile.hot = true; } }
                        if (!projectile.alive) { foreach (Explosion explosion in hegemonyShipExplosions1) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = projectile.position; explosion.rotation = projectile.rotation; break; } } projectile.hot = false; projectile.hotTimer = 0; }
                    }
                }
                // Hegemony secondaries: special 2 hits hull; others hit shield.
                foreach (Projectile projectile in hegemonyShipProjectiles2)
                {
                    if (projectile.alive)
                    {
                        projectile.position += projectile.velocity;
                        if (projectile.position.X > 1800 || projectile.position.X < 360 || projectile.position.Y > 1800 || projectile.position.Y < 360) { sfxHegemonyExplosion2.Play(0.1f, -1, 0); barrierAlpha = 128; projectile.alive = false; }
                        collision = false;
                        Ship collisionShip = guardShip;
                        if (projectile.hot)
                        {
                            Rectangle rectangle = new Rectangle((int)(projectile.position.X - projectile.origin.X), (int)(projectile.position.Y - projectile.origin.Y), projectile.sprite.Width, projectile.sprite.Height);
                            if (rectangle.Intersects(guardShip.bounds) && guardShip.alive) { collision = true; collisionShip = guardShip; }
                            if (sgSpecial == 1) { foreach (Ship raider in sgRaiders) { if (raider.alive && rectangle.Intersects(raider.bounds)) { collision = true; collisionShip = raider; } } }
                            if (collision)
                            {
                                Color[] projectileData = new Color[projectile.sprite.Width * projectile.sprite.Height];
                                projectile.sprite.GetData(projectileData);
                                Color[] collisionData = new Color[collisionShip.sprite.Width * collisionShip.sprite.Height];
                                collisionShip.sprite.GetData(collisionData);
                                Matrix collisionTransform = Matrix.CreateTranslation(new Vector3(-collisionShip.origin, 0)) * Matrix.CreateRotationZ(collisionShip.rotation) * Matrix.CreateTranslation(collisionShip.position.X, collisionShip.position.Y, 0);
                                Matrix projectileTransform = Matrix.CreateTranslation(new Vector3(-projectile.origin, 0)) * Matrix.CreateRotationZ(projectile.rotation) * Matrix.CreateTranslation(projectile.position.X, projectile.position.Y, 0);
                                if (IntersectPixels(projectileTransform, projectile.sprite.Width, projectile.sprite.Height, projectileData, collisionTransform, collisionShip.sprite.Width, collisionShip.sprite.Height, collisionData))
                                {
                                    sfxHegemonyExplosion2.Play(0.25f, -1, 0);
                                    if (collisionShip == guardShip) { if (player1Side == 1 || player2Side == 1) { GamePad.SetVibration(guardPlayer, 0.3f, 0.3f); guardVibTimer = 15; } }
                                    if (projectile.special == 2)
                                    {
                                        if (collisionShip == guardShip && damping && sgSpecial == 4) { collisionShip.hull -= (int)(projectile.damage * 0.25); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (collisionShip == guardShip && damping && sgSpecial != 4) { collisionShip.hull -= (int)(projectile.damage * 0.5) * collisionShip.damageMultiplier; collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && damping) { collisionShip.hull -= (int)(projectile.damage * 0.75); collisionShip.power -= (int)(projectile.damage * 0.75); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && !damping) { collisionShip.hull -= (int)(projectile.damage * 1.25) * collisionShip.damageMultiplier; }
                                        else { collisionShip.hull -= projectile.damage * collisionShip.damageMultiplier; }
                                        if (collisionShip.hull < 0) { collisionShip.hull = 0; }
                                    }
                                    else
                                    {
                                        // Shots fired while the hegemony ID is 7 skip all damping
                                        // and sgSpecial scaling and land at full damage.
                                        if (collisionShip.shield > 0) { collisionShip.shieldAlpha = 128; }
                                        if (collisionShip == guardShip && damping && hegemonyShip.ID != 7 && sgSpecial == 4) { collisionShip.shield -= (int)(projectile.damage * 0.25); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (collisionShip == guardShip && hegemonyShip.ID != 7 && damping && sgSpecial != 4) { collisionShip.shield -= (int)(projectile.damage * 0.5); collisionShip.power -= (int)(projectile.damage * 0.5); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && damping && hegemonyShip.ID != 7) { collisionShip.shield -= (int)(projectile.damage * 0.75); collisionShip.power -= (int)(projectile.damage * 0.75); if (collisionShip.power < 0) { collisionShip.power = 0; } }
                                        else if (sgSpecial == 8 && !damping && hegemonyShip.ID != 7) { collisionShip.shield -= (int)(projectile.damage * 1.25); }
                                        else if (hegemonyShip.ID != 7 && sgSpecial == 4) { collisionShip.shield -= (int)(projectile.damage * 0.75); }
                                        else { collisionShip.shield -= projectile.damage; }
                                        if (collisionShip.shield < 0) { collisionShip.hull += collisionShip.shield * collisionShip.damageMultiplier; if (collisionShip.hull < 0) { collisionShip.hull = 0; } collisionShip.shield = 0; }
                                    }
                                    projectile.alive = false;
                                }
                            }
                        }
                        else { projectile.hotTimer++; if (projectile.hotTimer == 5) { projectile.hot = true; } }
                        if (!projectile.alive) { foreach (Explosion explosion in hegemonyShipExplosions2) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = projectile.position; explosion.rotation = projectile.rotation; break; } } projectile.hot = false; projectile.hotTimer = 0; }
                    }
                }
                // Heat is spent in units of 60 for 1 damage each. The guard loses shield first,
                // then hull; the hegemony ship loses hull and any cloak.
                if (guardShip.heat >= 60) { if (guardShip.shield > 0) { guardShip.shield -= 1; } else { guardShip.hull -= 1; } guardShip.heat -= 60; }
                if (hegemonyShip.heat >= 60) { hegemonyShip.hull -= 1; if (cloaked) { if (hegemonyShip.hull > 0) { sfxCloak.Play(0.5f, -1, 0); } cloaked = false; cloaking = false; decloaking = true; } hegemonyShip.heat -= 60; }
                // Guard death happens the first update hull is 0 while still alive.
                if (guardShip.hull == 0 && guardShip.alive)
                {
                    if (player1Side == 1 || player2Side == 1)
                    {
                        // Rumble strength rises with ID from 0.4 to 0.7; ID 7 killed by its own
                        // buster gets no extra rumble, since the 600-update buster rumble is
                        // already running.
                        if (guardShip.ID == 1 || guardShip.ID == 2) { GamePad.SetVibration(guardPlayer, 0.4f, 0.4f); guardVibTimer = 30; }
                        else if (guardShip.ID == 3 || guardShip.ID == 4) { GamePad.SetVibration(guardPlayer, 0.5f, 0.5f); guardVibTimer = 30; }
                        else if (guardShip.ID == 5) { GamePad.SetVibration(guardPlayer, 0.6f, 0.6f); guardVibTimer = 30; }
                        else if (guardShip.ID == 6) { GamePad.SetVibration(guardPlayer, 0.7f, 0.7f); guardVibTimer = 30; }
                        else if (guardShip.ID == 7 && !busted) { GamePad.SetVibration(guardPlayer, 0.5f, 0.5f); guardVibTimer = 30; }
                    }
                    sfxGuardExplosion0.Play(0.4f, 0, 0);
                    // Power and shield are zeroed and alive cleared, which ends every guard branch
                    // above.
                    guardShipExplosion0.alive = true; guardShipExplosion0.position = guardShip.position; guardShipExplosion0.rotation = guardShip.rotation; guardShipExplosion0.statusColor = guardShip.statusColor; guardShip.power = 0; guardShip.shield = 0; guardShip.alive = false;
                    // Ability sounds are replayed at volume 0, and the two loops are stopped.
                    sfxBuster.Play(0, 0, 0); sfxDamper.Play(0, 0, 0); sfxFlare.Play(0, 0, 0); sfxJumpDrive1.Play(0, 0, 0); sfxJumpDrive2.Play(0, 0, 0);
                    if (sfiScanner.State == SoundState.Playing) { sfiScanner.Stop(); }
                    if (sfiThrust.State == SoundState.Playing) { sfiThrust.Stop(); }
                }
                // The death explosion advances one frame every 4 updates and ends at frame 15, 60
                // updates in all.
                if (guardShipExplosion0.alive) { guardShipExplosion0.frameTimer++; if (guardShipExplosion0.frameTimer == 4) { guardShipExplosion0.frame++; if (guardShipExplosion0.frame == 15) { guardShipExplosion0.alive = false; } guardShipExplosion0.frameTimer = 0; } }
                // Hegemony death, same pattern.
                if (hegemonyShip.hull == 0 && hegemonyShip.alive)
                {
                    if (player1Side == 2 || player2Side == 2)
                    {
                        // Rumble from 0.4 to 0.8 by ID, skipped entirely if the buster caused the
                        // death.
                        if (!busted) { if (hegemonyShip.ID == 1 || hegemonyShip.ID == 2) { GamePad.SetVibration(hegemonyPlayer, 0.4f, 0.4f); hegemonyVibTimer = 30; } else if (hegemonyShip.ID == 3 || hegemonyShip.ID == 4) { GamePad.SetVibration(hegemonyPlayer, 0.5f, 0.5f); hegemonyVibTimer = 30; } else if (hegemonyShip.ID == 5) { GamePad.SetVibration(hegemonyPlayer, 0.6f, 0.6f); hegemonyVibTimer = 30; } else if (hegemonyShip.ID == 6) { GamePad.SetVibration(hegemonyPlayer, 0.7f, 0.7f); hegemonyVibTimer = 30; } else if (hegemonyShip.ID == 7) { GamePad.SetVibration(hegemonyPlayer, 0.8f, 0.8f); hegemonyVibTimer = 30; } }
                    }
                    // Explosion sounds are skipped when busted; an overloaded ship uses the
                    // overload explosion instead of the normal one.
                    if (!busted && !overloaded) { sfxHegemonyExplosion0.Play(0.4f, 0, 0); }
                    if (overloaded) { if (!busted) { sfxOverloadExplosion.Play(0.4f, 0, 0); } overloadExplosion.alive = true; overloadExplosion.frame = 0; overloadExplosion.frameTimer = 0; overloadExplosion.position = hegemonyShip.position; overloadExplosion.rotation = hegemonyShip.rotation; overloadExplosion.statusColor = hegemonyShip.statusColor; }
                    else { hegemonyShipExplosion0.alive = true; hegemonyShipExplosion0.position = hegemonyShip.position; hegemonyShipExplosion0.rotation = hegemonyShip.rotation; hegemonyShipExplosion0.statusColor = hegemonyShip.statusColor; }
                    // invulnerable is cleared so the loop and power drain stop with the ship.
                    hegemonyShip.power = 0; hegemonyShip.alive = false; invulnerable = false;
                    sfxOverload.Play(0, 0, 0); sfxCloak.Play(0, 0, 0); sfxJumpDrive1.Play(0, 0, 0); sfxJumpDrive2.Play(0, 0, 0);
                    if (sfiInvulnerability.State == SoundState.Playing) { sfiInvulnerability.Stop(); }
                }
                // Destroyed raiders are refilled and set to arrive again, alpha 0 and jumping 1,
                // so a later revival fades in at full strength.
                if (sgSpecial == 1)
                {
                    foreach (Ship raider in sgRaiders)
                    {
                        if (raider.alive && raider.hull == 0)
                        {
                            sfxRaiderExplosion0.Play(0.4f, 0, 0);
                            foreach (Explosion explosion in raiderExplosions0)
                            {
                                if (!explosion.alive)
                                {
                                    explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = raider.position; explosion.rotation = raider.rotation; explosion.statusColor = raider.statusColor; break;
                                }
                            }
                            raider.alive = false; raider.alpha = 0; raider.hull = raider.maxHull; raider.jumpAlpha = 0; raider.jumping = 1; raider.power = raider.maxPower; raider.radiation = 0; raider.statusColor = Color.White;
                        }
                    }
                }
                // Buster explosions run slowly, one frame per 12 updates (180 updates for 15
                // frames), and keep the barrier flashing throughout.
                foreach (Explosion explosion in bustedExplosions)
                {
                    if (explosion.alive)
                    {
                        explosion.frameTimer++;
                        if (explosion.frameTimer == 12)
                        {
                            explosion.frame++;
                            if (explosion.frame == 15) { explosion.alive = false; }
                            explosion.frameTimer = 0;
                        }
                        barrierAlpha = 128;
                    }
                }
                // Overload and hegemony death explosions advance every 4 updates, tested with >=
                // instead of ==.
                if (overloadExplosion.alive)
                {
                    overloadExplosion.frameTimer++;
                    if (overloadExplosion.frameTimer >= 4)
                    {
                        overloadExplosion.frame++;
                        if (overloadExplosion.frame == 15)
                        {
                            overloadExplosion.alive = false;
                        }
                        overloadExplosion.frameTimer = 0;
                    }
                }
                if (hegemonyShipExplosion0.alive)
                {
                    hegemonyShipExplosion0.frameTimer++;
                    if (hegemonyShipExplosion0.frameTimer >= 4)
                    {
                        hegemonyShipExplosion0.frame++;
                        if (hegemonyShipExplosion0.frame == 15)
                        {
                            hegemonyShipExplosion0.alive = false;
                        }
                        hegemonyShipExplosion0.frameTimer = 0;
                    }
                }
                // Pool explosions advance at speeds set per type: every 3 updates for raider
                // deaths, every update for raider shots.
                if (sgSpecial == 1)
                {
                    foreach (Explosion explosion in raiderExplosions0) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 3) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                    foreach (Explosion explosion in raiderExplosions1) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 1) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                }
                if (sgSpecial == 6)
                {
                    // Storm explosions advance every 1, 2 or 4 updates by tier.
                    foreach (Explosion explosion in plasmaStormExplosions1) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 1) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                    foreach (Explosion explosion in plasmaStormExplosions2) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 2) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                    foreach (Explosion explosion in plasmaStormExplosions3) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 4) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                }
                if (sgSpecial == 7)
                {
                    foreach (Explosion explosion in fireflyExplosions) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 1) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                }
                // Guard shot explosions advance every 1 or 2 updates.
                foreach (Explosion explosion in guardShipExplosions1) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 1) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                foreach (Explosion explosion in guardShipExplosions2) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 2) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                // Hegemony primary shot explosions advance every 2 updates for ID 2 and every
                // update otherwise.
                foreach (Explosion explosion in hegemonyShipExplosions1) { if (explosion.alive) { explosion.frameTimer++; if (hegemonyShip.ID == 2) { if (explosion.frameTimer == 2) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } else { if (explosion.frameTimer == 1) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } } }
                foreach (Explosion explosion in hegemonyShipExplosions2) { if (explosion.alive) { explosion.frameTimer++; if (explosion.frameTimer == 2) { explosion.frame++; if (explosion.frame == 15) { explosion.alive = false; } explosion.frameTimer = 0; } } }
                // Raider spawning for sgSpecial 1, only while both ships live.
                if (sgSpecial == 1)
                {
                    if (guardShip.alive && hegemonyShip.alive)
                    {
                        // sgTimer1 is an initial quiet period; after it, sgTimer2 counts to 60.
                        if (sgTimer1 > 0) { sgTimer1--; }
                        else
                        {
                            sgTimer2++;
                            if (sgTimer2 == 60)
                            {
                                // Every 60 updates there is a 1 in 4 chance to revive the first
                                // dead raider.
                                chance = (byte)diceRoll.Next(0, 4);
                                if (chance == 0)
                                {
                                    foreach (Ship raider in sgRaiders)
                                    {
                                        if (!raider.alive)
                                        {
                                            // A revived raider appears at a random point from 460
                                            // to 1699, faces a random angle up to ±3.13 radians,
                                            // starts chasing, and picks target 0 or 1 at random;
                                            // its stored jumping value of 1 makes it fade in.
                                            raider.alive = true; raider.position = new Vector2(diceRoll.Next(460, 1700), diceRoll.Next(460, 1700)); PoN = (byte)diceRoll.Next(0, 2); raider.rotation = diceRoll.Next(0, 314) / 100f; if (PoN == 0) { raider.rotation *= -1; } raider.mode = 1; raider.target = (byte)diceRoll.Next(0, 2);
                                            break;
                                        }
                                    }
                                }
                                sgTimer2 = 0;
                            }
                        }
                    }
                }
                else if (sgSpecial == 2)
                {
                    if (guardShip.alive && !guardJumping)
                    {
                        // sgSpecial 2 drain zones around the arena centre (1080, 1080), the
                        // midpoint of the 360 to 1800 barrier: within 194 adds 4 to specialTimer,
                        // within 485 adds 2.
                        if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 194) { guardShip.specialTimer += 4; if (guardShip.shield > 0) { guardShip.shieldUsage = true; } else { guardShip.powerUsage = true; } }
                        else if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 485) { guardShip.specialTimer += 2; if (guardShip.shield > 0) { guardShip.shieldUsage = true; } else { guardShip.powerUsage = true; } }
                        // Each 30 in specialTimer costs a point, every 7.5 updates in the core and
                        // every 15 in the ring. The guard loses shield first, then power.
                        if (guardShip.specialTimer >= 30) { if (guardShip.shield > 0) { guardShip.shield -= 1; } else if (guardShip.power > 0) { guardShip.power--; } guardShip.specialTimer -= 30; }
                    }
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped)
                    {
                        // The hegemony ship loses only power in the same zones.
                        if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 194) { hegemonyShip.specialTimer += 4; hegemonyShip.powerUsage = true; }
                        else if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 485) { hegemonyShip.specialTimer += 2; hegemonyShip.powerUsage = true; }
                        if (hegemonyShip.specialTimer >= 30) { if (hegemonyShip.power > 0) { hegemonyShip.power--; } hegemonyShip.specialTimer -= 30; }
                    }
                }
                else if (sgSpecial == 3)
                {
                    // sgSpecial 3 slows ships by zone: speedDivisor 0.1 in the core, 0.2 in the
                    // ring and 0.3 elsewhere. It is set every update, and speed, turning and AI
                    // turn rate all scale by it.
                    if (guardShip.alive && !guardJumping)
                    {
                        if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 194) { guardShip.speedDivisor = 0.1f; }
                        else if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 485) { guardShip.speedDivisor = 0.2f; }
                        else { guardShip.speedDivisor = 0.3f; }
                    }
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped)
                    {
                        if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 194) { hegemonyShip.speedDivisor = 0.1f; }
                        else if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 485) { hegemonyShip.speedDivisor = 0.2f; }
                        else { hegemonyShip.speedDivisor = 0.3f; }
                    }
                    // The sgSpecial 3 background turns 0.001 radians per update.
                    sgSpecialRotation -= 0.001f;
                }
                else if (sgSpecial == 5)
                {
                    // sgSpecial 5 irradiates everywhere: the guard gains 2 per update, a net 1
                    // after the earlier decay, so it reaches the 192 cap in about 192 updates. Red
                    // and blue lose as much as radiation gains.
                    if (guardShip.alive && !guardJumping) { guardShip.radiation += 2; guardShip.statusColor.R -= 2; guardShip.statusColor.B -= 2; }
                    // Hegemony IDs 1 and 6, an invulnerable ship and a jumped ship are unaffected;
                    // IDs 2 and 3 gain double.
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped && !invulnerable && hegemonyShip.ID != 1 && hegemonyShip.ID != 6) { if (hegemonyShip.ID != 2 && hegemonyShip.ID != 3) { hegemonyShip.radiation += 2; hegemonyShip.statusColor.R -= 2; hegemonyShip.statusColor.B -= 2; } else { hegemonyShip.radiation += 4; hegemonyShip.statusColor.R -= 4; hegemonyShip.statusColor.B -= 4; } }
                }
                else if (sgSpecial == 6)
                {
                    // sgSpecial 6 spawns storms on three independent timers, each spawning one
                    // storm plus its explosion at a shared random point and angle.
                    sgTimer1--; sgTimer2--; sgTimer3--;
                    if (sgTimer1 == 0)
                    {
                        float sgRotation1 = diceRoll.Next(0, 627) / 100f;
                        // Spawn areas sit 24, 32 and 40 units inside the barrier for the three
                        // tiers, since 384 − 360 = 24, 392 − 360 = 32 and 400 − 360 = 40.
                        int sgX1 = diceRoll.Next(384, 1776); int sgY1 = diceRoll.Next(384, 1776);
                        foreach (PlasmaStorm plasmaStorm in plasmaStorms1) { if (!plasmaStorm.alive) { plasmaStorm.alive = true; plasmaStorm.position = new Vector2(sgX1, sgY1); plasmaStorm.rotation = sgRotation1; break; } }
                        foreach (Explosion explosion in plasmaStormExplosions1) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = new Vector2(sgX1, sgY1); explosion.rotation = sgRotation1; break; } }
                        // Tier 1 recurs every 4 to 11 updates.
                        sgTimer1 = (byte)diceRoll.Next(4, 12);
                    }
                    if (sgTimer2 == 0)
                    {
                        float sgRotation2 = diceRoll.Next(0, 627) / 100f;
                        int sgX2 = diceRoll.Next(392, 1768); int sgY2 = diceRoll.Next(392, 1768);
                        foreach (PlasmaStorm plasmaStorm in plasmaStorms2) { if (!plasmaStorm.alive) { plasmaStorm.alive = true; plasmaStorm.position = new Vector2(sgX2, sgY2); plasmaStorm.rotation = sgRotation2; break; } }
                        foreach (Explosion explosion in plasmaStormExplosions2) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = new Vector2(sgX2, sgY2); explosion.rotation = sgRotation2; break; } }
                        // Tier 2 recurs every 8 to 22 updates.
                        sgTimer2 = (byte)diceRoll.Next(8, 23);
                    }
                    if (sgTimer3 == 0)
                    {
                        float sgRotation3 = diceRoll.Next(0, 627) / 100f;
                        int sgX3 = diceRoll.Next(400, 1760); int sgY3 = diceRoll.Next(400, 1760);
                        foreach (PlasmaStorm plasmaStorm in plasmaStorms3) { if (!plasmaStorm.alive) { plasmaStorm.alive = true; plasmaStorm.position = new Vector2(sgX3, sgY3); plasmaStorm.rotation = sgRotation3; break; } }
                        foreach (Explosion explosion in plasmaStormExplosions3) { if (!explosion.alive) { explosion.alive = true; explosion.frame = 0; explosion.frameTimer = 0; explosion.position = new Vector2(sgX3, sgY3); explosion.rotation = sgRotation3; break; } }
                        // Tier 3 recurs every 15 to 45 updates.
                        sgTimer3 = (byte)diceRoll.Next(15, 46);
                    }
                }
                else if (sgSpecial == 7)
                {
                    // sgSpecial 7 spawns fireflies only while both ships live, after the sgTimer1
                    // quiet period.
                    if (guardShip.alive && hegemonyShip.alive)
                    {
                        if (sgTimer1 > 0) { sgTimer1--; }
                        else
                        {
                            sgTimer2++;
                            if (sgTimer2 == 15)
                            {
                                // Every 15 updates there is a 1 in 2 chance to revive one dead
                                // firefly.
                                chance = (byte)diceRoll.Next(0, 2);
                                if (chance == 0)
                                {
                                    foreach (Firefly firefly in sgFireflies)
                                    {
                                        if (!firefly.alive)
                                        {
                                            // The firefly appears at a random point from 366 to
                                            // 1793 and grows in from the scale 0 its death reset
                                            // left.
                                            firefly.alive = true; firefly.position = new Vector2(diceRoll.Next(366, 1794), diceRoll.Next(366, 1794));
                                            break;
                                        }
                                    }
                                }
                                sgTimer2 = 0;
                            }
                        }
                    }
                }
                else if (sgSpecial == 9)
                {
                    // sgSpecial 9 regenerates everywhere at one point per 7.5 updates.
                    if (guardShip.alive && !guardJumping)
                    {
                        guardShip.specialTimer += 4;
                        if (guardShip.specialTimer >= 30)
                        {
                            // The guard refills a partial shield first; at full or zero shield the
                            // point goes to power instead, up to max.
                            if (guardShip.shield == guardShip.maxShield || guardShip.shield == 0) { if (guardShip.power < guardShip.maxPower) { guardShip.power += 1; } }
                            else { guardShip.shield += 1; }
                            guardShip.specialTimer -= 30;
                        }
                    }
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped)
                    {
                        // The hegemony ship gains power only.
                        hegemonyShip.specialTimer += 4;
                        if (hegemonyShip.specialTimer >= 30) { if (hegemonyShip.power < hegemonyShip.maxPower) { hegemonyShip.power += 1; } hegemonyShip.specialTimer -= 30; }
                    }
                }
                else if (sgSpecial == 11)
                {
                    // sgSpecial 11 irradiates by zone: 4 per update in the core, 2 in the ring,
                    // none outside.
                    if (guardShip.alive && !guardJumping) { if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 194) { guardShip.radiation += 4; guardShip.statusColor.R -= 4; guardShip.statusColor.B -= 4; } else if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 485) { guardShip.radiation += 2; guardShip.statusColor.R -= 2; guardShip.statusColor.B -= 2; } }
                    // Hegemony exemptions as in sgSpecial 5; IDs 2 and 3 take double, 8 or 4.
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped && !invulnerable && hegemonyShip.ID != 1 && hegemonyShip.ID != 6) { if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 194) { if (hegemonyShip.ID != 2 && hegemonyShip.ID != 3) { hegemonyShip.radiation += 4; hegemonyShip.statusColor.R -= 4; hegemonyShip.statusColor.B -= 4; } else { hegemonyShip.radiation += 8; hegemonyShip.statusColor.R -= 8; hegemonyShip.statusColor.B -= 8; } } else if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 485) { if (hegemonyShip.ID != 2 && hegemonyShip.ID != 3) { hegemonyShip.radiation += 2; hegemonyShip.statusColor.R -= 2; hegemonyShip.statusColor.B -= 2; } else { hegemonyShip.radiation += 4; hegemonyShip.statusColor.R -= 4; hegemonyShip.statusColor.B -= 4; } } }
                }
                else if (sgSpecial == 12)
                {
                    // sgSpecial 12 heats every ship: 8 per update within 392 of centre, 4
                    // elsewhere. After the 1-per-update cooling, net gain is 7 or 3, so a point of
                    // damage lands about every 9 or every 20 updates.
                    if (guardShip.alive && !guardJumping) { if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 392) { guardShip.heat += 8; } else { guardShip.heat += 4; } }
                    // Invulnerability and jumping protect the hegemony ship from the heat.
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped && !invulnerable) { if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 392) { hegemonyShip.heat += 8; } else { hegemonyShip.heat += 4; } }
                }
                else if (sgSpecial == 14)
                {
                    // sgSpecial 14 is the zoned form of sgSpecial 9, regenerating only near the
                    // centre.
                    if (guardShip.alive && !guardJumping)
                    {
                        if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 194) { guardShip.specialTimer += 4; }
                        else if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 485) { guardShip.specialTimer += 2; }
                        if (guardShip.specialTimer >= 30)
                        {
                            if (guardShip.shield == guardShip.maxShield || guardShip.shield == 0) { if (guardShip.power < guardShip.maxPower) { guardShip.power += 1; } }
                            else { guardShip.shield += 1; }
                            guardShip.specialTimer -= 30;
                        }
                    }
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped)
                    {
                        if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 194) { hegemonyShip.specialTimer += 4; }
                        else if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 485) { hegemonyShip.specialTimer += 2; }
                        if (hegemonyShip.specialTimer >= 30) { if (hegemonyShip.power < hegemonyShip.maxPower) { hegemonyShip.power += 1; } hegemonyShip.specialTimer -= 30; }
                    }
                }
                else if (sgSpecial == 15)
                {
                    // sgSpecial 15 heats by 4 within 336 and 2 within 504; after cooling that is a
                    // net 3 or 1, one damage point about every 20 or 60 updates.
                    if (guardShip.alive && !guardJumping) { if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 336) { guardShip.heat += 4; } else if (Vector2.Distance(guardShip.position, new Vector2(1080, 1080)) <= 504) { guardShip.heat += 2; } }
                    if (hegemonyShip.alive && !hegemonyJumping && !jumped && !invulnerable) { if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 336) { hegemonyShip.heat += 4; } else if (Vector2.Distance(hegemonyShip.position, new Vector2(1080, 1080)) <= 504) { hegemonyShip.heat += 2; } }
                }
                // Background rotation: sgSpecial 2, 11 and 14 turn one way at 0.001 per update; 4
                // to 10 turn the other way at 0.0003.
                if (sgSpecial == 2 || sgSpecial == 11 || sgSpecial == 14) { sgSpecialRotation -= 0.001f; }
                if (sgSpecial > 3 && sgSpecial < 11) { sgSpecialRotation += 0.0003f; }
                if (guardShip.alive)
                {
                    // Radiation is capped at 192 and the tint set to 63, which is 255 − 192, the
                    // value reached from white after 192 one-point steps.
                    if (guardShip.radiation > 192) { guardShip.radiation = 192; guardShip.statusColor.R = 63; guardShip.statusColor.B = 63; }
                    // The shield flash fades by 4 per update, 128 to 0 in 32 updates; while it
                    // shows, the shield counts as used and animates every 3 updates.
                    if (guardShip.shieldAlpha > 0)
                    {
                        guardShip.shieldAlpha -= 4;
                        guardShip.shieldFrameTimer++;
                        guardShip.shieldUsage = true;
                        if (guardShip.shieldFrameTimer == 3)
                        {
                            guardShip.shieldFrame++;
                            if (guardShip.shieldFrame == 4) { guardShip.shieldFrame = 0; }
                            guardShip.shieldFrameTimer = 0;
                        }
                    }
                    // A partial shield regenerates through shieldTimer: 1 per update when unused,
                    // plus 1 more when power is full. At 60 it converts to a point, so a point
                    // arrives every 60 or 30 updates, or never while the shield is in use and
                    // power is short.
                    if (guardShip.shield < guardShip.maxShield && guardShip.shield > 0)
                    {
                        if (!guardShip.shieldUsage) { guardShip.shieldTimer += 1; }
                        if (guardShip.power == guardShip.maxPower) { guardShip.shieldTimer += 1; }
                        if (guardShip.shieldTimer >= 60) { guardShip.shield++; guardShip.shieldTimer -= 60; }
                    }
                    // An empty shield waits out reshieldTimer and then comes back at 1.
                    if (guardShip.shield == 0)
                    {
                        guardShip.reshieldTimer--;
                        // The timer is reloaded with maxShield × 30, so a ship with maxShield 20
                        // waits 600 updates after its next collapse.
                        if (guardShip.reshieldTimer <= 0) { guardShip.shield = 1; guardShip.reshieldTimer = guardShip.maxShield * 30; }
                    }
                    // Power regeneration mirrors the shield: 1 when unused, 1 more with a full
                    // shield, one point per 60.
                    if (guardShip.power < guardShip.maxPower)
                    {
                        if (!guardShip.powerUsage) { guardShip.powerTimer += 1; }
                        if (guardShip.shield == guardShip.maxShield) { guardShip.powerTimer += 1; }
                        if (guardShip.powerTimer >= 60) { guardShip.power++; guardShip.powerTimer -= 60; }
                    }
                    // Fire timers count up and stop at their rate; several fire tests rely on this
                    // cap by testing exact equality.
                    if (guardShip.rof1Timer < guardShip.rof1) { guardShip.rof1Timer++; }
                    if (guardShip.rof2Timer < guardShip.rof2) { guardShip.rof2Timer++; }
                    // The idle frame toggles every 30 updates; the thrust flame toggles every 2
                    // while thrusting.
                    guardShip.FrameTimer++;
                    if (guardShip.FrameTimer == 30) { if (guardShip.Frame == 0) { guardShip.Frame = 1; } else { guardShip.Frame = 0; } guardShip.FrameTimer = 0; }
                    if (thrusting)
                    {
                        guardShip.animationFrameTimer++;
                        if (guardShip.animationFrameTimer == 2)
                        {
                            if (guardShip.animationFrame == 0) { guardShip.animationFrame = 1; } else { guardShip.animationFrame = 0; }
                            guardShip.animationFrameTimer = 0;
                        }
                    }
                }
                // Hegemony upkeep is skipped while jumped, so its timers, cloak drain and
                // regeneration pause.
                if (hegemonyShip.alive && !jumped)
                {
                    if (hegemonyShip.radiation > 192) { hegemonyShip.radiation = 192; hegemonyShip.statusColor.R = 63; hegemonyShip.statusColor.B = 63; }
                    // ID 1 overload keeps power at 0. The glow climbs 1 per update to 255, 255
                    // updates, then the ship becomes overloaded; if neither state is active it
                    // fades back down.
                    if (hegemonyShip.ID == 1)
                    {
                        if (overloading || overloaded) { hegemonyShip.power = 0; }
                        if (overloading) { if (hegemonyShip.animationAlpha < 255) { hegemonyShip.animationAlpha++; } }
                        else if (!overloading && !overloaded && hegemonyShip.animationAlpha > 0) { hegemonyShip.animationAlpha--; }
                        if (hegemonyShip.animationAlpha == 255) { overloaded = true; overloading = false; }
                    }
                    // Cloak upkeep for IDs 2 and 3.
                    if (hegemonyShip.ID == 2 || hegemonyShip.ID == 3)
                    {
                        if (cloaked)
                        {
                            // Holding a cloak costs 1 power per 90 updates; at zero power the ship
                            // decloaks.
                            hegemonyShip.powerUsage = true; cloakTimer++;
                            if (cloakTimer == 90 && hegemonyShip.power > 0) { hegemonyShip.power--; cloakTimer = 0; }
                            if (hegemonyShip.power == 0) { cloaked = false; decloaking = true; sfxCloak.Play(0.5f, -1, 0); }
                        }
                        // exposedTimer counts down here, so it only runs for IDs 2 and 3 while not
                        // jumped.
                        if (exposedTimer > 0) { exposedTimer--; }
                        // Cloaking fades at 3 per update to 102 when the hegemony side is the only
                        // human or there are no humans, and otherwise at 5 per update to 0, 51
                        // updates either way. Finishing a fade to 0 also starts a fresh exposure
                        // window.
                        if (cloaking)
                        {
                            hegemonyShip.powerUsage = true;
                            if ((humanPlayers == 1 && (player1Side == 2 || player2Side == 2)) || humanPlayers == 0) { hegemonyShip.alpha -= 3; }
                            else { hegemonyShip.alpha -= 5; }
                            if ((humanPlayers == 1 && (player1Side == 2 || player2Side == 2)) || humanPlayers == 0) { if (hegemonyShip.alpha == 102) { cloaked = true; cloaking = false; } }
                            else { if (hegemonyShip.alpha == 0) { cloaked = true; cloaking = false; exposedTimer = (byte)(diceRoll.Next(10, 21) * (guardDifficulty + 1)); } }
                        }
                        // Decloaking climbs by 3 per update, or 5 with two humans, until alpha is
                        // 255.
                        if (decloaking)
                        {
                            hegemonyShip.powerUsage = true;
                            if (humanPlayers != 2) { hegemonyShip.alpha += 3; }
                            else { hegemonyShip.alpha += 5; }
                            if (hegemonyShip.alpha == 255) { decloaking = false; }
                        }
                    }
                    // ID 5 spins its body 0.02 radians per update while its animation layer
                    // counter-rotates, picking a random frame from 0 to 6 every 5 updates.
                    if (hegemonyShip.ID == 5)
                    {
                        hegemonyShip.rotation += 0.02f;
                        hegemonyShip.animationRotation -= 0.02f;
                        hegemonyShip.animationFrameTimer++;
                        if (hegemonyShip.animationFrameTimer == 5) { hegemonyShip.animationFrame = (byte)diceRoll.Next(0, 7); hegemonyShip.animationFrameTimer = 0; }
                    }
                    // IDs 1 and 7 also spin at their own fixed rates.
                    if (hegemonyShip.ID == 1) { hegemonyShip.rotation += 0.016f; }
                    if (hegemonyShip.ID == 7) { hegemonyShip.rotation += 0.002f; }
                    // While the ID 1 overload glow is visible, its animation loops through 8
                    // frames, one every 3 updates.
                    if (hegemonyShip.ID == 1 && hegemonyShip.animationAlpha > 0)
                    {
                        hegemonyShip.animationFrameTimer++;
                        if (hegemonyShip.animationFrameTimer == 3)
                        {
                            hegemonyShip.animationFrame++;
                            if (hegemonyShip.animationFrame == 8) { hegemonyShip.animationFrame = 0; }
                            hegemonyShip.animationFrameTimer = 0;
                        }
                    }
                    // Hegemony power regenerates only when unused, at one point per 30 updates.
                    if (hegemonyShip.power < hegemonyShip.maxPower && !hegemonyShip.powerUsage)
                    {
                        hegemonyShip.powerTimer++;
                        if (hegemonyShip.powerTimer >= 30) { hegemonyShip.power++; hegemonyShip.powerTimer -= 30; }
                    }
                    // Fire timers stop at their rates, which the exact-equality fire tests depend
                    // on.
                    if (hegemonyShip.rof1Timer < hegemonyShip.rof1) { hegemonyShip.rof1Timer++; }
                    if (hegemonyShip.rof2Timer < hegemonyShip.rof2) { hegemonyShip.rof2Timer++; }
                }
                // A human guard's scanner shows hidden objects: hegemony ships of IDs 2 and 3, and
                // mines, get an adjustedAlpha of at least 102. Otherwise adjustedAlpha simply
                // copies alpha.
                if (scanning && (player1Side == 1 || player2Side == 1))
                {
                    if (hegemonyShip.ID == 2 || hegemonyShip.ID == 3) { if (hegemonyShip.alpha < 102) { hegemonyShip.adjustedAlpha = 102; } else { hegemonyShip.adjustedAlpha = hegemonyShip.alpha; } }
                    if (hegemonyShip.ID == 2)
                    {
                        foreach (Mine mine in proximityMines)
                        {
                            if (mine.alive)
                            {
                                if (mine.alpha < 102) { mine.adjustedAlpha = 102; } else { mine.adjustedAlpha = mine.alpha; }
                            }
                        }
                    }
                }
                else
                {
                    hegemonyShip.adjustedAlpha = hegemonyShip.alpha;
                    if (hegemonyShip.ID == 2) { foreach (Mine mine in proximityMines) { if (mine.alive) { mine.adjustedAlpha = mine.alpha; } } }
                }
                // Raider upkeep: cap radiation, regenerate power one point per 30 unused updates
                // (the counter resets to 0 instead of carrying over), recharge fire and toggle the
                // idle frame.
                if (sgSpecial == 1)
                {
                    foreach (Ship raider in sgRaiders)
                    {
                        if (raider.alive && raider.jumping == 0)
                        {
                            if (raider.radiation > 192) { raider.radiation = 192; raider.statusColor.R = 63; raider.statusColor.B = 63; }
                            if (raider.power < raider.maxPower && !raider.powerUsage) { raider.powerTimer++; if (raider.powerTimer == 30) { raider.power++; raider.powerTimer = 0; } }
                            if (raider.rof1Timer < raider.rof1) { raider.rof1Timer++; }
                            raider.FrameTimer++;
                            if (raider.FrameTimer == 30) { if (raider.Frame == 0) { raider.Frame = 1; } else { raider.Frame = 0; } raider.FrameTimer = 0; }
                        }
                    }
                }
                // Platforms 1 to 3 animate a two-frame cycle every 30 updates, and 4 to 6 rotate,
                // but not while the jumped-to sector's platformWIP is set.
                if (sgPlatform > 0 && sgPlatform < 4 && !sectors[wrSectorJump].platformWIP)
                {
                    platformFrameTimer++;
                    if (platformFrameTimer == 30) { if (platformFrame == 0) { platformFrame = 1; } else { platformFrame = 0; } platformFrameTimer = 0; }
                }
                if (sgPlatform > 3 && sgPlatform < 7 && !sectors[wrSectorJump].platformWIP) { sgPlatformRotation += 0.002f; }
                // The missile frame toggles every 2 updates.
                missileFrameTimer++;
                if (missileFrameTimer == 2) { if (missileFrame == 0) { missileFrame = 1; } else { missileFrame = 0; } missileFrameTimer = 0; }
                // A barrier flash fades by 4 per update, 32 updates from 128, and while it lasts
                // the barrier texture cycles A, B, C, D and the generator shield frame steps 0 to
                // 3 every 3 updates.
                if (barrierAlpha > 0)
                {
                    barrierAlpha -= 4;
                    barrierTimer++;
                    if (barrierTimer == 3)
                    {
                        if (texSectorBarrier == texSectorBarrierA) { texSectorBarrier = texSectorBarrierB; }
                        else if (texSectorBarrier == texSectorBarrierB) { texSectorBarrier = texSectorBarrierC; }
                        else if (texSectorBarrier == texSectorBarrierC) { texSectorBarrier = texSectorBarrierD; }
                        else if (texSectorBarrier == texSectorBarrierD) { texSectorBarrier = texSectorBarrierA; }
                        generatorShieldFrame++;
                        if (generatorShieldFrame == 4) { generatorShieldFrame = 0; }
                        barrierTimer = 0;
                    }
                }
                // When both ships are disabled, statsDisplay flips every 60 updates.
                if (guardDisabled && hegemonyDisabled)
                {
                    statsTimer++;
                    if (statsTimer == 60) { if (statsDisplay == 0) { statsDisplay = 1; } else { statsDisplay = 0; } statsTimer = 0; }
                }
                // End of match: once either ship is dead, raiders and fireflies are sent away.
                if (!guardShip.alive || !hegemonyShip.alive)
                {
                    if (sgSpecial == 1)
                    {
                        foreach (Ship raider in sgRaiders)
                        {
                            if (raider.alive && raider.jumping == 0)
                            {
                                // 255 marks an unrolled delay; each raider then waits 61 to 181
                                // updates before starting its departure.
                                if (raider.delayTimer == 255) { raider.delayTimer = (byte)diceRoll.Next(61, 182); }
                                raider.delayTimer--;
                                if (raider.delayTimer == 0) { raider.jumping = 2; }
                            }
                        }
                    }
                    if (sgSpecial == 7)
                    {
                        foreach (Firefly firefly in sgFireflies)
                        {
                            if (firefly.alive)
                            {
                                // Fireflies use the same delay, then shrink out.
                                if (firefly.delayTimer == 255) { firefly.delayTimer = (byte)diceRoll.Next(61, 182); }
                                firefly.delayTimer--;
                                if (firefly.delayTimer == 0) { firefly.scaling = 2; }
                            }
                        }
                    }
                    // Once both death explosions have finished, AI-run sides drop their abilities
                    // so loops and effects end.
                    if (!guardShipExplosion0.alive && !hegemonyShipExplosion0.alive)
                    {
                        if (player1Side != 1 && player2Side != 1)
                        {
                            if (thrusting) { thrusting = false; sfiThrust.Stop(); }
                            if (damping) { damping = false; }
                            if (flaring) { flaring = false; }
                            scanning = false;
                            busting = false;
                        }
                        if (player1Side != 2 && player2Side != 2)
                        {
                            overloaded = false;
                            if (cloaked) { cloaked = false; decloaking = true; if (hegemonyShip.alive) { sfxCloak.Play(0.5f, -1, 0); } }
                            if (invulnerable) { invulnerable = false; sfiInvulnerability.Stop(); }
                        }
                        // delayTimer2 gives a final pause before the screen unloads.
                        delayTimer2--;
                        if (delayTimer2 == 0)
                        {
                            if (player1Side == 1 || player2Side == 1)
                            {
                                if (guardVibTimer > 0)
                                {
                                    guardVibTimer--;
                                    if (guardVibTimer == 0)
                                    {
                                        GamePad.SetVibration(guardPlayer, 0, 0);
                                    }
                                }
                            }
                            if (player1Side == 2 || player2Side == 2)
                            {
                                if (hegemonyVibTimer > 0)
                                {
                                    hegemonyVibTimer--;
                                    if (hegemonyVibTimer == 0)
                                    {
                                        GamePad.SetVibration(hegemonyPlayer, 0, 0);
                                    }
                                }
                            }
                            if (sfiScanner.State == SoundState.Playing) { sfiScanner.Stop(); }
                            if (sfiThrust.State == SoundState.Playing) { sfiThrust.Stop(); }
                            if (sfiInvulnerability.State == SoundState.Playing) { sfiInvulnerability.Stop(); }
                            // sgVictory is 1 if the guard survived, 2 if the hegemony ship
                            // survived, and 0 if both died.
                            if (guardShip.alive) { sgVictory = 1; }
                            else if (hegemonyShip.alive) { sgVictory = 2; }
                            else { sgVictory = 0; }
                            // UnloadShootingGallery ends the match.
                            UnloadShootingGallery();
                        }
                    }
                }
                // With one human and sgCamera 0 the camera follows that human's ship, clamped to X
                // 640 to 1520 and Y 360 to 1800.
                if (humanPlayers == 1 && sgCamera == 0)
                {
                    if (player1Side != 0)
                    {
                        if (player1Side == 1) { sgCamPos = guardShip.position; }
                        else { sgCamPos = hegemonyShip.position; }
                    }
                    else if (player2Side == 1) { sgCamPos = guardShip.position; }
                    else { sgCamPos = hegemonyShip.position; }
                    if (sgCamPos.X < 640) { sgCamPos.X = 640; }
                    if (sgCamPos.X > 1520) { sgCamPos.X = 1520; }
                    if (sgCamPos.Y < 360) { sgCamPos.Y = 360; }
                    if (sgCamPos.Y > 1800) { sgCamPos.Y = 1800; }
                }
                else
                {
                    // Otherwise the camera centres between the ships and zooms out with distance.
                    sgCamPos.X = (guardShip.position.X + hegemonyShip.position.X) / 2;
                    sgCamPos.Y = (guardShip.position.Y + hegemonyShip.position.Y) / 2;
                    // Distance is capped at 1342 for the zoom formula.
                    float distanceDestination = Vector2.Distance(guardShip.position, hegemonyShip.position);
                    if (distanceDestination > 1342) { distanceDestination = 1342; }
                    // sgScale = 1 − 0.01 × (distance / 22). Example: 660 units gives 0.7; the 1342
                    // cap gives 0.39, which the clamp below raises to 0.4.
                    sgScale = 1 - 0.01f * (distanceDestination / 22);
                }
                // The final clamp keeps zoom between 0.4 and 0.95 in both camera modes.
                if (sgScale < 0.4f) { sgScale = 0.4f; }
                if (sgScale > 0.95f) { sgScale = 0.95f; }
                #endregion
            }
            else if (playerOnePaused)
            {
                // Pause menu for player one, reached whenever the main condition fails and
                // playerOnePaused is set. Start resumes, restores volume and resumes a paused
                // buster explosion. B opens the forfeit question after restoring volume so the
                // command sound can be heard.
                if (!forfeitQ)
                {
                    if (GamePad.GetState(playerOne).Buttons.Start == ButtonState.Pressed && buttonReleasedP1Start) { SoundEffect.MasterVolume = 1; if (sfiBusterExplosion.State == SoundState.Paused) { sfiBusterExplosion.Resume(); } gamePaused = false; playerOnePaused = false; }
                    // Returning here keeps the same update from also acting on the forfeit
                    // question it just opened.
                    if (GamePad.GetState(playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                    {
                        SoundEffect.MasterVolume = 1;
                        sfxCommandA.Play(0.1f, 0, 0);
                        forfeitQ = true;
                        return;
                    }
                }
                else
                {
                    // Inside the forfeit question, A unloads the match without setting sgVictory
                    // here, and B closes the question.
                    if (GamePad.GetState(playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A)
                    {
                        UnloadShootingGallery();
                    }
                    if (GamePad.GetState(playerOne).Buttons.B == ButtonState.Pressed && buttonReleasedP1B)
                    {
                        sfxCommandA.Play(0.1f, 0, 0);
                        forfeitQ = false;
                        return;
                    }
                }
            }
            else if (hegemonyPaused)
            {
                // The hegemony player's pause menu works the same way with that player's pad and
                // button flags.
                if (!forfeitQ)
                {
                    if (GamePad.GetState(hegemonyPlayer).Buttons.Start == ButtonState.Pressed && buttonReleasedPHStart) { SoundEffect.MasterVolume = 1; if (sfiBusterExplosion.State == SoundState.Paused) { sfiBusterExplosion.Resume(); } gamePaused = false; hegemonyPaused = false; }
                    if (GamePad.GetState(hegemonyPlayer).Buttons.B == ButtonState.Pressed && buttonReleasedPHB)
                    {
                        SoundEffect.MasterVolume = 1;
                        sfxCommandA.Play(0.1f, 0, 0);
                        forfeitQ = true;
                        return;
                    }
                }
                else
                {
                    if (GamePad.GetState(hegemonyPlayer).Buttons.A == ButtonState.Pressed && buttonReleasedPHA)
                    {
                        UnloadShootingGallery();
                    }
                    if (GamePad.GetState(hegemonyPlayer).Buttons.B == ButtonState.Pressed && buttonReleasedPHB)
                    {
                        sfxCommandA.Play(0.1f, 0, 0);
                        forfeitQ = false;
                        return;
                    }
                }
            }
            else if (guardPaused)
            {
                // The guard player's pause menu works the same way with that player's pad and
                // button flags.
                if (!forfeitQ)
                {
                    if (GamePad.GetState(guardPlayer).Buttons.Start == ButtonState.Pressed && buttonReleasedPGStart) { SoundEffect.MasterVolume = 1; if (sfiBusterExplosion.State == SoundState.Paused) { sfiBusterExplosion.Resume(); } gamePaused = false; guardPaused = false; }
                    if (GamePad.GetState(guardPlayer).Buttons.B == ButtonState.Pressed && buttonReleasedPGB)
                    {
                        SoundEffect.MasterVolume = 1;
                        sfxCommandA.Play(0.1f, 0, 0);
                        forfeitQ = true;
                        return;
                    }
                }
                else
                {
                    if (GamePad.GetState(guardPlayer).Buttons.A == ButtonState.Pressed && buttonReleasedPGA)
                    {
                        UnloadShootingGallery();
                    }
                    if (GamePad.GetState(guardPlayer).Buttons.B == ButtonState.Pressed && buttonReleasedPGB)
                    {
                        sfxCommandA.Play(0.1f, 0, 0);
                        forfeitQ = false;
                        return;
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}

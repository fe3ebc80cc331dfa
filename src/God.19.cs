/*
 * Closes a shooting-gallery session and hands control back to the screen it was launched from.
 * UnloadShootingGallery first updates tutorial progress from the battle result. For a finished War
 * Room battle it writes that result into the sector that was jumped into: a bust, a Guard win, a
 * Hegemony win or a draw. It then resets randomized skirmish picks, points sound, texture and
 * effect fields at placeholder assets or empty arrays, and chooses the next screen and music. The
 * rest of the file declares the state enums and small entity classes whose constructors set
 * starting flags and derive sprite origins and bounds from texture size.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace The_Adhara_War
{
    public partial class God : Game
    {
        /// <summary>
        /// Reads and writes many shared God fields (sectors, wrSectorJump, sgVictory, busted,
        /// prevScreen, forfeitQ, wrTurn). The bust block must run before the sgVictory dispatch,
        /// because it sets sgVictory to 0 so a bust is then handled by the draw branch.
        /// </summary>
        private void UnloadShootingGallery()
        {
            // Runs before the bust block resets sgVictory, so a busted session is judged by the
            // value sgVictory held when the session ended. Any value other than 1 or 2 moves the
            // tutorial to marker 20.
            if (tutorial && tutorialMarker == 17)
            {
                if (sgVictory == 1) //GUARD VICTORY
                {
                    tutorialMarker = 18;
                }
                else if (sgVictory == 2) //HEGEMON VICTORY
                {
                    tutorialMarker = 19;
                }
                else //SHOOTING GALLERY FAILURE
                {
                    tutorialMarker = 20;
                }
            }

            //Unload shooting gallery when session ends.
            if (!busted)
            {
                // Stops rumble on both controllers. When the session busted, the vibration is left
                // as it is at this point.
                GamePad.SetVibration(guardPlayer, 0.0f, 0.0f);
                GamePad.SetVibration(hegemonyPlayer, 0.0f, 0.0f);
            }
            // Only battles started from the War Room and not forfeited write a result back into
            // the sector. Skirmish sessions and forfeits skip this whole block.
            if (prevScreen == "War Room" && !forfeitQ)
            {
                //Assign generated ship to set position if ship created successfully.
                //SG: No "wrTurn" adjustments are needed here because it's updated when leaving the Tactical Root command directly.
                if (busted) //If ship busts...
                {
                    // The jumped-into sector loses its owner and its side marker, whoever held it
                    // before.
                    sectors[wrSectorJump].ownership = 0; //Sector turns to neither party.
                    sectors[wrSectorJump].side = 0;
                    // chance starts at 4 so that a sector already holding a microsingularity
                    // (phenomenon 3) skips the roll and cannot hit the 0 case. Such a sector then
                    // reaches the open-space branch below.
                    chance = 4;
                    if (sectors[wrSectorJump].phenomenon != 3)
                    {
                        // Random.Next(0, 5) returns 0 to 4, so only a roll of 0 (one chance in
                        // five) creates a microsingularity.
                        chance = diceRoll.Next(0, 5);
                    }
                    if (chance == 0)
                    {
                        sectors[wrSectorJump].phenomenon = 3; //20% chance for microsingularity, otherwise...
                        sectors[wrSectorJump].phenomSprite = texMicrosingularityWR;
                    }
                    else if (sectors[wrSectorJump].phenomenon > 0)
                    {
                        // Worked cases: phenomenon 14 or 20 becomes 1 (asteroid field); phenomenon
                        // 5, 17 or 18 becomes 0 (open space). A sector with phenomenon 0 enters
                        // neither branch and stays open space.
                        if ((sectors[wrSectorJump].phenomenon >= 12 && sectors[wrSectorJump].phenomenon <= 16) || sectors[wrSectorJump].phenomenon >= 19)
                        {
                            sectors[wrSectorJump].phenomenon = 1; //Pulsars, magnetars, and dead stars turn to asteroid fields.
                            sectors[wrSectorJump].phenomSprite = texAsteroidFieldWR;
                        }
                        else //Nebulae, neutron stars, novae, and asteroids turn to open space.
                        {
                            sectors[wrSectorJump].phenomenon = 0;
                            sectors[wrSectorJump].phenomSprite = texPlaceholder;
                        }
                    }
                    // Any platform in the sector is removed whichever side built it.
                    sectors[wrSectorJump].platform = 0; //Platform is destroyed.
                    // Setting 0 sends the code into the draw branch below. That branch takes both
                    // ships' IDs off the strength totals and clears the ship fields. Because
                    // ownership and platform are both 0 by then, the draw branch's side check
                    // yields 0.
                    sgVictory = 0; //Both parties lose their ships in this sector.
                    // Restarts the bust explosion from its first frame at the sector's War Room
                    // coordinates, so it plays from the beginning each time.
                    bustedExplosion.alive = true;
                    bustedExplosion.frame = 0;
                    bustedExplosion.frameTimer = 0;
                    bustedExplosion.position = new Vector2(sectors[wrSectorJump].sectorX, sectors[wrSectorJump].sectorY);
                    // Hands the War Room a state that shows the detonation before normal command
                    // flow resumes.
                    commandState = CommandState.SGDetonation;
                }
                if (sgVictory == 1) //GUARD VICTORY
                {
                    // prevSector is set only when the side whose turn it is (wrTurn 0) wins.
                    // Otherwise the field keeps its earlier value.
                    if (wrTurn == 0) //Previous sector will be where guard began in this sector.
                    {
                        sectors[wrSectorJump].prevSector = wrSectorGuard;
                    }
                    // The losing Hegemony ship's ID is taken off hegemonyStrength; the winner's
                    // total is left unchanged.
                    hegemonyStrength -= hegemonyID; //War Room ship strength doesn't alter when battle isn't over.
                    // guardID picks the textures and move allowance. IDs 1–6 map to the named
                    // classes below, and any other value falls through to the ISBT branch.
                    sectors[wrSectorJump].ship = guardID;
                    // Move allowances in this chain: Intercepter, Corvette and ISBT get 3,
                    // Destroyer, Patrol Cruiser and Dreadnought get 2, Strike Cruiser gets 1.
                    if (sectors[wrSectorJump].ship == 1) //INTERCEPTER
                    {
                        sectors[wrSectorJump].shipJumper = texIntercepterWRJumper;
                        sectors[wrSectorJump].shipLights = texIntercepterWRLights;
                        sectors[wrSectorJump].shipSprite = texIntercepterWR;
                        sectors[wrSectorJump].shipTotalMoves = 3;
                    }
                    else if (sectors[wrSectorJump].ship == 2) //DESTROYER
                    {
                        sectors[wrSectorJump].shipJumper = texDestroyerWRJumper;
                        sectors[wrSectorJump].shipLights = texDestroyerWRLights;
                        sectors[wrSectorJump].shipSprite = texDestroyerWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else if (sectors[wrSectorJump].ship == 3) //CORVETTE
                    {
                        sectors[wrSectorJump].shipJumper = texCorvetteWRJumper;
                        sectors[wrSectorJump].shipLights = texCorvetteWRLights;
                        sectors[wrSectorJump].shipSprite = texCorvetteWR;
                        sectors[wrSectorJump].shipTotalMoves = 3;
                    }
                    else if (sectors[wrSectorJump].ship == 4) //PATROL CRUISER
                    {
                        sectors[wrSectorJump].shipJumper = texPatrolCruiserWRJumper;
                        sectors[wrSectorJump].shipLights = texPatrolCruiserWRLights;
                        sectors[wrSectorJump].shipSprite = texPatrolCruiserWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else if (sectors[wrSectorJump].ship == 5) //STRIKE CRUISER
                    {
                        sectors[wrSectorJump].shipJumper = texStrikeCruiserWRJumper;
                        sectors[wrSectorJump].shipLights = texStrikeCruiserWRLights;
                        sectors[wrSectorJump].shipSprite = texStrikeCruiserWR;
                        sectors[wrSectorJump].shipTotalMoves = 1;
                    }
                    else if (sectors[wrSectorJump].ship == 6) //DREADNOUGHT
                    {
                        sectors[wrSectorJump].shipJumper = texDreadnoughtWRJumper;
                        sectors[wrSectorJump].shipLights = texDreadnoughtWRLights;
                        sectors[wrSectorJump].shipSprite = texDreadnoughtWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else //ISBT
                    {
                        sectors[wrSectorJump].shipJumper = texISBTWRJumper;
                        sectors[wrSectorJump].shipLights = texISBTWRLights;
                        sectors[wrSectorJump].shipSprite = texISBTWR;
                        sectors[wrSectorJump].shipTotalMoves = 3;
                    }
                    // The surviving ship carries its battle state into the War Room: its remaining
                    // hull, power and shield, plus guardMaxValue and guardMoves.
                    sectors[wrSectorJump].shipHull = guardShip.hull;
                    sectors[wrSectorJump].shipMaxValue = guardMaxValue;
                    sectors[wrSectorJump].shipMoves = guardMoves;
                    sectors[wrSectorJump].shipPower = guardShip.power;
                    sectors[wrSectorJump].shipShield = guardShip.shield;
                    // Side 1 marks the sector as holding a Guard ship.
                    sectors[wrSectorJump].side = 1;
                }
                else if (sgVictory == 2) //HEGEMONY VICTORY
                {
                    // Mirrors the Guard case: the previous sector is recorded only when the
                    // Hegemony side (wrTurn 1) started the move and won.
                    if (wrTurn == 1) //Previous sector will be where hegemon began in this sector.
                    {
                        sectors[wrSectorJump].prevSector = wrSectorHegemony;
                    }
                    // The losing Guard ship's ID is taken off guardStrength.
                    guardStrength -= guardID; //War Room ship strength doesn't alter when battle isn't over.
                    // Worked values: hegemonyID 1 becomes 8 (Berserker) and 6 becomes 13
                    // (Behemoth). A result outside 8–13, such as hegemonyID 0 giving 7, takes the
                    // Shardstar branch. The byte cast keeps only the low eight bits of the sum.
                    sectors[wrSectorJump].ship = (byte)(hegemonyID + 7); //Ships range from 1-6 AND 8-13 due to overlap.
                    sectors[wrSectorJump].shipLights = texPlaceholder; //Hegemony ships have no lights so the same image is...
                    //...applied to fill the War Room ship's "lights" variable.
                    if (sectors[wrSectorJump].ship == 8) //BERSERKER
                    {
                        sectors[wrSectorJump].shipJumper = texBerserkerWRJumper;
                        sectors[wrSectorJump].shipSprite = texBerserkerWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else if (sectors[wrSectorJump].ship == 9) //HUNTER
                    {
                        sectors[wrSectorJump].shipJumper = texHunterWRJumper;
                        sectors[wrSectorJump].shipSprite = texHunterWR;
                        sectors[wrSectorJump].shipTotalMoves = 3;
                    }
                    else if (sectors[wrSectorJump].ship == 10) //LASHER
                    {
                        sectors[wrSectorJump].shipJumper = texLasherWRJumper;
                        sectors[wrSectorJump].shipSprite = texLasherWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else if (sectors[wrSectorJump].ship == 11) //BLADE
                    {
                        sectors[wrSectorJump].shipJumper = texBladeWRJumper;
                        sectors[wrSectorJump].shipSprite = texBladeWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else if (sectors[wrSectorJump].ship == 12) //MOTHERSHIP
                    {
                        sectors[wrSectorJump].shipJumper = texMothershipWRJumper;
                        sectors[wrSectorJump].shipSprite = texMothershipWR;
                        sectors[wrSectorJump].shipTotalMoves = 1;
                    }
                    else if (sectors[wrSectorJump].ship == 13) //BEHEMOTH
                    {
                        sectors[wrSectorJump].shipJumper = texBehemothWRJumper;
                        sectors[wrSectorJump].shipSprite = texBehemothWR;
                        sectors[wrSectorJump].shipTotalMoves = 2;
                    }
                    else //ID 7/SHARDSTAR
                    {
                        sectors[wrSectorJump].shipJumper = texShardstarWRJumper;
                        sectors[wrSectorJump].shipSprite = texShardstarWR;
                        sectors[wrSectorJump].shipTotalMoves = 1;
                    }
                    sectors[wrSectorJump].shipHull = hegemonyShip.hull;
                    sectors[wrSectorJump].shipMaxValue = hegemonyMaxValue;
                    sectors[wrSectorJump].shipMoves = hegemonyMoves;
                    sectors[wrSectorJump].shipPower = hegemonyShip.power;
                    // Hegemony ships always enter the War Room with no shield value, whatever
                    // hegemonyShip.shield held.
                    sectors[wrSectorJump].shipShield = 0;
                    // Side 2 marks the sector as holding a Hegemony ship.
                    sectors[wrSectorJump].side = 2;
                }
                else //DRAW
                {
                    // A draw, or a bust routed here, removes both ships. Their IDs come off both
                    // strength totals, and the sector is emptied of ship data.
                    guardStrength -= guardID;
                    hegemonyStrength -= hegemonyID;
                    sectors[wrSectorJump].ship = 0; //No ship.
                    sectors[wrSectorJump].shipJumper = texPlaceholder; //No jumper.
                    sectors[wrSectorJump].shipLights = texPlaceholder; //No lights.
                    sectors[wrSectorJump].shipSprite = texPlaceholder; //No sprite.
                    sectors[wrSectorJump].shipHull = 0; //No hull value.
                    sectors[wrSectorJump].shipMaxValue = 0; //No max value.
                    sectors[wrSectorJump].shipPower = 0; //No power value.
                    sectors[wrSectorJump].shipShield = 0; //No shield value.
                    // Recomputes side from ownership and platform alone, since no ship remains.
                    // The Hegemony test runs before the Guard test, so ownership 1 with platform 5
                    // gives side 2. Ownership 0 with platform 2 gives side 1, and ownership 0 with
                    // platform 0 gives side 0.
                    if (sectors[wrSectorJump].ownership == 0 && sectors[wrSectorJump].platform == 0)
                    {
                        sectors[wrSectorJump].side = 0; //No one currently owns the sector/has a platform in it.
                    }
                    else if (sectors[wrSectorJump].ownership == 2 || sectors[wrSectorJump].platform > 3)
                    {
                        // A platform of 7 with ngMenuString2 equal to "Reprisal" is the one case
                        // in which a Hegemony-marked sector is given side 1.
                        if (sectors[wrSectorJump].platform == 7 && ngMenuString2 == "Reprisal")
                        {
                            sectors[wrSectorJump].side = 1; //Hegemony owns this sector but Reprisal platform is in it if...
                            //...player is playing as Guard.
                        }
                        else
                        {
                            sectors[wrSectorJump].side = 2; //Hegemony owns this sector or has platform in it, but neither...
                            //...applies (no Reprisal, not playing as Guard).
                        }
                    }
                    else if (sectors[wrSectorJump].ownership == 1 || sectors[wrSectorJump].platform > 0)
                    {
                        sectors[wrSectorJump].side = 1; //Guard owns this sector or has platform in it.
                    }
                }
            }
            if (prevScreen == "War Room")
            {
                // Restores full opacity for the sector's ship on every return to the War Room,
                // forfeits included.
                sectors[wrSectorJump].shipAlpha = 255;
            }
            // Resets depth and platform values for the next session. raiderDepth is set to the
            // constant 0.492f.
            raiderDepth = 0.492f;
            sgPlatform = 0;

            //Reset randomized shooting gallery settings missed due to improper sessions closures.
            if (skRandomPhenom)
            {
                skMenuString2 = "Random";
                skText2Origin = 42;
                skRandomPhenom = false;
            }
            if (skRandomGuard)
            {
                guardSelect = 8;
                guardSelectXY = new Vector2(531, 323);
                skRandomGuard = false;
            }
            if (skRandomHegemony)
            {
                hegemonySelect = 8;
                hegemonySelectXY = new Vector2(966, 323);
                skRandomHegemony = false;
            }

            //Unload SFX.
            //1-Shot
            sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Placeholder");
            // Reassigning these fields drops the session's sounds. ContentManager keeps every
            // asset it has loaded until Unload is called, and repeated loads of the same name
            // return the cached instance.
            sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Placeholder");
            sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Placeholder");

            //Unload textures.
            //Explosion/Projectile Textures
            texExplosion0 = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            // All explosion and projectile textures point at the shared placeholder, so any
            // drawing done before the next load shows that placeholder.
            texExplosion1 = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texExplosion2 = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texProjectile1 = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texProjectile2 = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            //SG*UI
            //Guard
            texSGGuardMeter = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            //Hegemony
            texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            //Ship*Guard
            texGuardShip = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            // The Guard ship's jumper, lights, shield and special textures are pointed at the
            // placeholder here and again in the next group.
            texGuardShipJumper = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardShipLights = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardShipShield = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardSpecialA = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardSpecialB = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            //Ship*Hegemony
            texGuardShipJumper = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardShipLights = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardShipShield = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardSpecialA = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texGuardSpecialB = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            // Only the Hegemony ship, jumper and special textures are reset here; the Hegemony
            // group has no lights or shield fields in this method.
            texHegemonyShip = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texHegemonySpecialA = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texHegemonySpecialB = Content.Load<Texture2D>("GFX\\System\\Placeholder");

            //Backdrop Textures
            texSGBackdrop1 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Open Space");
            texSGBackdrop2 = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texSGBackdrop3 = Content.Load<Texture2D>("GFX\\System\\Placeholder");

            //Entity Textures
            texSGPlatform = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            // Platform, platform-light and generic ship textures also fall back to the
            // placeholder.
            texSGPlatformLights = Content.Load<Texture2D>("GFX\\System\\Placeholder");
            texShip = Content.Load<Texture2D>("GFX\\System\\Placeholder");

            //Unload all effects.
            //BustedBlast
            bustedExplosions = new Explosion[8];
            // A byte index is enough because the pool has eight entries.
            for (byte i = 0; i < bustedExplosions.Length; i++)
            {
                bustedExplosions[i] = new Explosion(texBustedBlast);
            }
            //FireflyBlast
            fireflyExplosions = new Explosion[0];
            for (int i = 0; i < fireflyExplosions.Length; i++)
            {
                fireflyExplosions[i] = new Explosion(texPlaceholder);
            }
            //GuardShip
            guardShip = new Ship(0, 0, 0, 0, 0, 0, 0, texPlaceholder, Vector2.Zero);
            //GuardShipBlast
            guardShipExplosion0 = new Explosion(texPlaceholder);
            //GuardShipBlast1
            guardShipExplosions1 = new Explosion[0];
            for (int i = 0; i < guardShipExplosions1.Length; i++)
            {
                guardShipExplosions1[i] = new Explosion(texPlaceholder);
            }
            //GuardShipBlast2
            guardShipExplosions2 = new Explosion[0];
            for (int i = 0; i < guardShipExplosions2.Length; i++)
            {
                guardShipExplosions2[i] = new Explosion(texPlaceholder);
            }
            //GuardShipLaser1
            guardShipProjectiles1 = new Projectile[0];
            for (int i = 0; i < guardShipProjectiles1.Length; i++)
            {
                guardShipProjectiles1[i] = new Projectile(0, 0.0f, 0, 0.0f, texPlaceholder);
            }
            //GuardShipLaser2
            guardShipProjectiles2 = new Projectile[0];
            for (int i = 0; i < guardShipProjectiles2.Length; i++)
            {
                guardShipProjectiles2[i] = new Projectile(0, 0.0f, 0, 0.0f, texPlaceholder);
            }
            //HegemonyShip
            hegemonyShip = new Ship(0, 0, 0, 0, 0, 0, 0, texPlaceholder, Vector2.Zero);
            //HegemonyShipBlast
            hegemonyShipExplosion0 = new Explosion(texPlaceholder);
            //HegemonyShipBlast1
            hegemonyShipExplosions1 = new Explosion[0];
            for (int i = 0; i < hegemonyShipExplosions1.Length; i++)
            {
                hegemonyShipExplosions1[i] = new Explosion(texPlaceholder);
            }
            //HegemonyShipBlast2
            hegemonyShipExplosions2 = new Explosion[0];
            for (int i = 0; i < hegemonyShipExplosions2.Length; i++)
            {
                hegemonyShipExplosions2[i] = new Explosion(texPlaceholder);
            }
            //HegemonyShipLaser1
            hegemonyShipProjectiles1 = new Projectile[0];
            for (int i = 0; i < hegemonyShipProjectiles1.Length; i++)
            {
                hegemonyShipProjectiles1[i] = new Projectile(0, 0.0f, 0, 0.0f, texPlaceholder);
            }
            //HegemonyShipLaser2
            hegemonyShipProjectiles2 = new Projectile[0];
            for (int i = 0; i < hegemonyShipProjectiles2.Length; i++)
            {
                hegemonyShipProjectiles2[i] = new Projectile(0, 0.0f, 0, 0.0f, texPlaceholder);
            }
            //OverloadBlast
            overloadExplosion = new Explosion(texOverloadBlast);
            //PlasmaStorms1
            plasmaStorms1 = new PlasmaStorm[0];
            for (int i = 0; i < plasmaStorms1.Length; i++)
            {
                plasmaStorms1[i] = new PlasmaStorm(0, texPlaceholder);
            }
            //PlasmaStorms2
            plasmaStorms2 = new PlasmaStorm[0];
            for (int i = 0; i < plasmaStorms2.Length; i++)
            {
                plasmaStorms2[i] = new PlasmaStorm(0, texPlaceholder);
            }
            //PlasmaStorms3
            plasmaStorms3 = new PlasmaStorm[0];
            for (int i = 0; i < plasmaStorms3.Length; i++)
            {
                plasmaStorms3[i] = new PlasmaStorm(0, texPlaceholder);
            }
            //PlasmaStormBlast1
            plasmaStormExplosions1 = new Explosion[0];
            for (int i = 0; i < plasmaStormExplosions1.Length; i++)
            {
                plasmaStormExplosions1[i] = new Explosion(texPlaceholder);
            }
            //PlasmaStormBlast2
            plasmaStormExplosions2 = new Explosion[0];
            for (int i = 0; i < plasmaStormExplosions2.Length; i++)
            {
                plasmaStormExplosions2[i] = new Explosion(texPlaceholder);
            }
            //PlasmaStormBlast3
            plasmaStormExplosions3 = new Explosion[0];
            for (int i = 0; i < plasmaStormExplosions3.Length; i++)
            {
                plasmaStormExplosions3[i] = new Explosion(texPlaceholder);
            }
            //ProximityMine
            proximityMines = new Mine[0];
            for (int i = 0; i < proximityMines.Length; i++)
            {
                proximityMines[i] = new Mine(texPlaceholder);
            }
            //RaiderBuildBlast0
            raiderExplosions0 = new Explosion[0];
            for (int i = 0; i < raiderExplosions0.Length; i++)
            {
                raiderExplosions0[i] = new Explosion(texPlaceholder);
            }
            //RaiderBuildBlast1
            raiderExplosions1 = new Explosion[0];
            for (int i = 0; i < raiderExplosions1.Length; i++)
            {
                raiderExplosions1[i] = new Explosion(texPlaceholder);
            }
            //RaiderMines
            raiderProjectiles = new Projectile[0];
            for (int i = 0; i < raiderProjectiles.Length; i++)
            {
                raiderProjectiles[i] = new Projectile(0, 0.0f, 0, 0.0f, texPlaceholder);
            }
            //SGFireflies
            sgFireflies = new Firefly[0];
            for (int i = 0; i < sgFireflies.Length; i++)
            {
                sgFireflies[i] = new Firefly(texPlaceholder);
            }
            //SGRaiders
            sgRaiders = new Ship[0];
            for (int i = 0; i < sgRaiders.Length; i++)
            {
                sgRaiders[i] = new Ship(0, 0, 0, 0, 0, 0, 0, texPlaceholder, Vector2.Zero);
            }

            // A skirmish returns to its menu: pause and forfeit flags are cleared, waitTimer is
            // set to 15, and the theme music restarts at the stored volume.
            if (prevScreen == "Skirmish Menu")
            {
                waitTimer = 15;
                gamePaused = false;
                guardPaused = false;
                hegemonyPaused = false;
                forfeitQ = false;
                MediaPlayer.Play(bgmTheme);
                MediaPlayer.Volume = bgmVolume;
                screenState = ScreenState.SkirmishMenu;
            }
            else
            {
                // A finished War Room battle updates the mover's sector to the jump target,
                // whatever the outcome, and returns to the War Room.
                if (!forfeitQ) //Load the War Room if the session is over.
                {
                    // A wrTurn value other than 0 or 1 updates neither sector index.
                    if (wrTurn == 0)
                    {
                        // The byte cast keeps only the low eight bits of wrSectorJump, so the
                        // value is stored unchanged only while it is 255 or below.
                        wrSectorGuard = (byte)wrSectorJump;
                    }
                    else if (wrTurn == 1)
                    {
                        wrSectorHegemony = (byte)wrSectorJump;
                    }
                    MediaPlayer.Play(bgmWarRoom); //Play the War Room theme again
                    MediaPlayer.Volume = bgmVolume;
                    screenState = ScreenState.WarRoom;
                }
                else //Load the New Game menu again and play that music track instead if forfeiting.
                {
                    // A forfeit clears every pause, stats-view and victory flag and resets the
                    // command state and fade values before leaving the War Room entirely.
                    gamePaused = false;
                    guardPaused = false;
                    hegemonyPaused = false;
                    playerOnePaused = false;
                    forfeitQ = false;
                    guardGuardStats = false;
                    guardHegemonyStats = false;
                    hegemonyGuardStats = false;
                    hegemonyHegemonyStats = false;
                    playerOneGuardStats = false;
                    playerOneHegemonyStats = false;
                    guardVictory = false;
                    hegemonyVictory = false;
                    whitewashAlpha = 0;
                    commandState = CommandState.None;
                    alphaTracker = 0;
                    TorF = false;
                    texMenuBackdrop = Content.Load<Texture2D>("GFX\\System\\Backdrops\\Default Backdrop");
                    MediaPlayer.Play(bgmTheme);
                    MediaPlayer.Volume = bgmVolume;
                    // Outside the tutorial the New Game menu is shown. Any opMenuString1 other
                    // than "Guard" gets the second menu image.
                    if (!tutorial)
                    {
                        if (opMenuString1 == "Guard")
                        {
                            texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\New Game Menu 1");
                        }
                        else //opMenuString1 == "Hegemony"
                        {
                            texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\New Game Menu 2");
                        }
                        screenState = ScreenState.NewGameMenu;
                    }
                    else
                    {
                        if (opMenuString1 == "Guard")
                        {
                            texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu 1");
                        }
                        else //opMenuString1 == "Hegemony"
                        {
                            texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu 2");
                        }
                        // A forfeited tutorial ends it, reloads the menu font and goes to the
                        // Title Menu instead of the New Game menu.
                        tutorial = false;
                        fontPescadero = Content.Load<SpriteFont>("GFX\\System\\Pescadero 24");
                        screenState = ScreenState.TitleMenu;
                    }
                }
            }
        }
        /// <summary>
        /// Members take implicit values in declaration order, with SGDetonation as 0, so inserting
        /// or reordering members changes the numbers behind existing names.
        /// </summary>
        private enum CommandState
        {
            //Command*Status
            SGDetonation, None,
            //Command*Root
            Reinforcement, GateJumping, Root,
            //Command*Selection
            Ship, Platform, End,
            //Command*Platform
            BuildPlatform,
            //Command*Ship
            Jumping, Assign, Repair, ScrapShip,
            //Command*Detonation
            Detonation,
            //Detonating Ships/Platforms
            Detonating,
            //Command*Build Ship
            BuildShip,
            //Command*Platform
            ScrapPlatform,
            //Command*AI
            AIMove, AIAttackJump, AIMoveJump, AIDelay60J, AIDelay60M, AIBuild, AIRepair, AIDetonating,
            //Command*Victory
            Victory
        }
        /// <summary>
        /// Every value is given explicitly, running without gaps from 0 to 61, so a new member
        /// needs its own number and reordering lines changes nothing.
        /// </summary>
        private enum InfoState
        {
            None = 0,
            //Heavy Cruisers, Phenomena and Ships
            Adhara = 1, AsteroidField = 2, Berserker = 3, Behemoth = 4, Blade = 5,
            BlueNebula = 6, Corvette = 7, Destroyer = 8, Dreadnought = 9, GreenNebula = 10,
            Hunter = 11, IndigoNebula = 12, Intercepter = 13, ISBT = 14, Lasher = 15,
            Magnetar = 16, Microsingularity = 17, Mothership = 18, NeutronStar = 19, Nova = 20,
            OpenSpace = 21, OrangeNebula = 22, PlanetClass1 = 23, PlanetClass2 = 24, PlanetClass3 = 25,
            PlanetClass4 = 26, PatrolCruiser = 27, Pulsar = 28, RedNebula = 29, Shardstar = 30,
            Sun = 31, StrikeCruiser = 32, VioletNebula = 33,
            //Platforms and Gate
            ArrayGuard = 34, ArrayHegemony = 35,
            HegemonyGate = 36,
            RefineryGuard = 37, RefineryHegemony = 38,
            ShipyardGuard = 39, ShipyardHegemony = 40,
            //Battlefields
            Beachhead = 41, TheFiringLine = 42, Hemorrhage = 43,
            Attrition = 44, Valiant = 45, TheStand = 46,
            //Platform Defenses
            Reprisal = 47, Foothold = 48, Defiant = 49,
            //Statistics
            Phenomena = 50, Resources = 51,
            Guard = 52, Hegemony = 53,
            //Options
            Transparency = 54, BGMVolume = 55, Display = 56,
            DeclareWar = 57, Scale = 58,
            //Random
            Random = 59,
            GuardQuestionMark = 60, HegemonyQuestionMark = 61
        }
        /// <summary>
        /// Like CommandState, these values follow declaration order, starting with Loading at 0.
        /// </summary>
        private enum ScreenState
        {
            Loading, Waiting, LogoFade, CreditFade, ContinueFade,
            TitleFade, Retire, TitleDetect, TitleMenu, NewGameMenu, SkirmishMenu, OptionsMenu,
            WarRoom, ShootingGallery, Database, QuickNGData, QuickSGData
        }
    }
    /// <summary>
    /// Holds one mine's flags, timers, fading alpha values and collision rectangle. The pool of
    /// these is emptied when a session unloads.
    /// </summary>
    internal class Mine
    {
        public bool active;
        public bool alive;
        public bool cloaking;
        /// <summary>
        /// Starts equal to alpha at 255, fully opaque.
        /// </summary>
        public byte adjustedAlpha;
        public byte alpha;
        public byte frame;
        public byte mineTimer;
        public Rectangle bounds;
        public Texture2D sprite;
        public Vector2 origin;
        public Vector2 position;
        /// <summary>
        /// texture must not be null, because its Width and Height are read here.
        /// </summary>
        public Mine(Texture2D texture)
        {
            adjustedAlpha = 255;
            active = false;
            alpha = 255;
            alive = false;
            cloaking = false;
            frame = 0;
            mineTimer = 0;
            sprite = texture;
            // Integer division: a 128×64 sheet gives origin (32, 32), and odd sizes round down.
            origin = new Vector2(sprite.Width / 4, sprite.Height / 2);
            // position is still the default (0, 0) here, so for the 128×64 case the rectangle
            // starts at (-32, -32) and is 64 by 64, a square of the sprite's height.
            bounds = new Rectangle((int)(position.X - origin.X), (int)(position.Y - origin.Y), sprite.Height, sprite.Height);
        }
    }
    /// <summary>
    /// Holds an animated explosion's frame counters, tint, rotation and placement. Instances start
    /// not alive, and callers such as the bust handling above set alive and reset the frame
    /// counters to play one.
    /// </summary>
    internal class Explosion
    {
        public bool alive;
        public byte frame;
        public byte frameTimer;
        public Color statusColor;
        public float rotation;
        public Texture2D sprite;
        public Vector2 origin;
        public Vector2 position;
        /// <summary>
        /// texture must not be null, because its size is read for the origin.
        /// </summary>
        public Explosion(Texture2D texture)
        {
            alive = false;
            frame = 0;
            frameTimer = 0;
            position = Vector2.Zero;
            rotation = 0.0f;
            sprite = texture;
            // Example: a 1800×60 texture gives origin (60, 30) under integer division.
            origin = new Vector2(sprite.Width / 30, sprite.Height / 2); //Height is same as width for explosions.
            statusColor = Color.White;
        }
    }
    /// <summary>
    /// Holds a shot's motion, damage, travel distance and the flags and timers for hot and seeking
    /// behaviour. It starts not alive with zero velocity.
    /// </summary>
    internal class Projectile
    {
        public bool alive;
        public bool hot;
        public bool seeking;
        public byte hotTimer;
        public byte seekingTimer;
        public float depth;
        public float rotation;
        public float special;
        public float speed;
        public int damage;
        public int distance;
        public int hull;
        public int maxDistance;
        public Rectangle bounds;
        public Texture2D sprite;
        public Vector2 origin;
        public Vector2 position;
        public Vector2 velocity;
        /// <summary>
        /// value1 becomes damage, value2 draw depth, value3 special (widened from byte to float),
        /// and value4 speed. The unload code passes zeros for all of them.
        /// </summary>
        public Projectile(int value1, float value2, byte value3, float value4, Texture2D texture)
        {
            alive = false;
            damage = value1;
            depth = value2;
            distance = 0;
            hot = false;
            hotTimer = 0;
            hull = 0;
            // Every projectile starts with a travel limit of 2880 and distance 0.
            maxDistance = 2880;
            position = Vector2.Zero;
            rotation = 0.0f;
            seeking = false;
            seekingTimer = 0;
            speed = value4;
            special = value3;
            sprite = texture;
            origin = new Vector2(sprite.Width / 2, sprite.Height / 2);
            // With position still at zero, a 16×8 sprite yields origin (8, 4) and bounds (-8, -4,
            // 16, 8).
            bounds = new Rectangle((int)(position.X - origin.X), (int)(position.Y - origin.Y), sprite.Width, sprite.Height);
            velocity = Vector2.Zero;
        }
    }
    /// <summary>
    /// Holds a growing, homing effect's timers, scale and motion. It starts not alive at scale 0.
    /// </summary>
    internal class Firefly
    {
        public bool alive;
        public bool hot;
        public bool seeking;
        public byte delayTimer;
        public byte hotTimer;
        public byte scaling;
        public byte seekingTimer;
        public float rotation;
        public float scale;
        public Rectangle bounds;
        public Texture2D sprite;
        public Vector2 origin;
        public Vector2 position;
        public Vector2 velocity;
        public Firefly(Texture2D texture)
        {
            alive = false;
            // Starts at 255, the largest byte value.
            delayTimer = 255;
            hot = false;
            hotTimer = 0;
            rotation = 0.0f;
            scale = 0.0f;
            // scale starts at 0.0f and scaling at 1.
            scaling = 1;
            seeking = false;
            seekingTimer = 0;
            sprite = texture;
            origin = new Vector2(sprite.Width / 2, sprite.Height / 2);
            // Bounds are built while position still holds its default (0, 0). The explicit zero
            // assignment that follows leaves that value unchanged.
            bounds = new Rectangle((int)(position.X - origin.X), (int)(position.Y - origin.Y), sprite.Width, sprite.Height);
            position = Vector2.Zero;
            velocity = Vector2.Zero;
        }
    }
    /// <summary>
    /// Wraps a single position vector, given once at construction.
    /// </summary>
    internal class Hardpoint
    {
        public Vector2 position;
        public Hardpoint(Vector2 value1)
        {
            position = value1;
        }
    }
}

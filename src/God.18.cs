/*
 * Builds the state for a fight between one guard ship and one hegemony ship, then switches
 * screenState to show it. LoadShootingGallery first chooses a backdrop and any hazard pools. That
 * choice comes either from the skirmish menu string skMenuString2 (rolled at random when it reads
 * "Random") or from the phenomenon and platform of sectors[wrSectorJump]. It then configures each
 * side through shared scratch fields (value1 to value6, texShip, texExplosion0-2,
 * texProjectile1-2), building the guard ship before the hegemony branches overwrite them. Last it
 * resets per-fight flags and timers, seeds AI fields for any side without a human player, and
 * places the camera.
 */
using System;
using Microsoft;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace The_Adhara_War
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class God : Microsoft.Xna.Framework.Game
    {     
        /// <summary>
        /// Takes no arguments and returns nothing; every result lands in fields of God. prevScreen
        /// picks the path: "Skirmish Menu" reads menu strings, and any other value reads the
        /// war-room sector at wrSectorJump. Several textures are used but not loaded here:
        /// texPlasmaStorm1-3, texPlasmaStormBlast1-3, texFirefly, texFireflyBlast, texMine, the
        /// ...WR ship textures and texMothershipIcon. sfxWindowOpen and bgmShootingGallery are also
        /// played. All of these must already be set when this runs.
        /// </summary>
        private void LoadShootingGallery()
        {
            // Skirmish path: the backdrop is chosen by name and either side's selection may be
            // rolled. Every other prevScreen value takes the sector path in the else branch.
            if (prevScreen == "Skirmish Menu")
            {
                // texSGBackdrop1 is loaded on both paths and is the base layer; the two-layer
                // cases below also copy it into texSGBackdrop2.
                texSGBackdrop1 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Open Space");

                // Resolving "Random" to a concrete name before the string chain lets that chain
                // stay unchanged, since it only tests concrete names.
                if (skMenuString2 == "Random")
                {
                    // Records that the name was rolled, because skMenuString2 is about to be
                    // overwritten with the rolled name and the word "Random" is lost.
                    skRandomPhenom = true;

                    // Random.Next has an exclusive upper bound, so chance is 0..17. The value 17
                    // falls through to the final else below.
                    chance = diceRoll.Next(0, 18);

                    // Each of the 18 outcomes has a 1 in 18 chance. For example, a roll of 9
                    // becomes "Nova", which the chain below turns into sgLayers 2 and sgSpecial
                    // 12. "Adhara" is not among the outcomes. These roll numbers are unrelated to
                    // the sector phenomenon numbers on the war-room path: roll 1 gives
                    // Microsingularity, while phenomenon 1 is the asteroid field.
                    if (chance == 0) { skMenuString2 = "Asteroid Field"; }
                    else if (chance == 16) { skMenuString2 = "Magnetar"; }
                    else if (chance == 1) { skMenuString2 = "Microsingularity"; }
                    else if (chance == 2) { skMenuString2 = "Blue Nebula"; }
                    else if (chance == 3) { skMenuString2 = "Green Nebula"; }
                    else if (chance == 4) { skMenuString2 = "Indigo Nebula"; }
                    else if (chance == 5) { skMenuString2 = "Orange Nebula"; }
                    else if (chance == 6) { skMenuString2 = "Red Nebula"; }
                    else if (chance == 7) { skMenuString2 = "Violet Nebula"; }
                    else if (chance == 8) { skMenuString2 = "Neutron Star"; }
                    else if (chance == 9) { skMenuString2 = "Nova"; }
                    else if (chance == 10) { skMenuString2 = "Open Space"; }
                    else if (chance == 11) { skMenuString2 = "Class 1 Planet"; }
                    else if (chance == 12) { skMenuString2 = "Class 2 Planet"; }
                    else if (chance == 13) { skMenuString2 = "Class 3 Planet"; }
                    else if (chance == 14) { skMenuString2 = "Class 4 Planet"; }
                    else if (chance == 15) { skMenuString2 = "Pulsar"; }
                    else { skMenuString2 = "Sun"; }
                }

                // Each branch sets sgLayers and sgSpecial together. sgLayers is 2 in exactly the
                // branches that load texSGBackdrop3; the one-layer branches leave texSGBackdrop3
                // holding whatever it held before. sgSpecial later decides the starting hazard
                // timers, and only 1, 6 and 7 get nonzero ones.
                if (skMenuString2 == "Asteroid Field")
                {
                    // Asteroid field is one layer with its own texSGBackdrop2 image and sgSpecial
                    // 1, which also gives it the 120..240 sgTimer1 roll further down.
                    sgLayers = 1;
                    sgSpecial = 1;

                    // Besides the backdrop, this branch loads the raider ship, its two blast
                    // images, jumper and lights, its bolt image and the bolt firing sound, all
                    // used by the pools built below.
                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Asteroid Field SG");

                    texRaider = Content.Load<Texture2D>("GFX\\SG\\Ships\\Raider");

                    texRaiderExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Flash Missile Blast");
                    texRaiderExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");

                    texRaiderJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Raider Jumper");

                    texRaiderLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Raider Lights");

                    texRaiderProjectile = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");

                    sfxRaiderProjectile = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");

                    // raiderExplosions0 has one slot per raider (10). raiderExplosions1 matches
                    // the 120-slot raider projectile pool, giving one explosion per projectile.
                    raiderExplosions0 = new Explosion[10];
                    for (int i = 0; i < 10; i++) { raiderExplosions0[i] = new Explosion(texRaiderExplosion0); }

                    raiderExplosions1 = new Explosion[120];
                    for (int i = 0; i < 120; i++) { raiderExplosions1[i] = new Explosion(texRaiderExplosion1); }

                    // A single pool of 120 projectiles is shared by all ten raiders rather than
                    // split per ship. Every projectile gets the same constructor values and the
                    // bolt texture loaded above.
                    raiderProjectiles = new Projectile[120];
                    for (int i = 0; i < 120; i++) { raiderProjectiles[i] = new Projectile(1, 4.94f, 0, 9.0f, texRaiderProjectile); }

                    // Ten raiders, matching the ten raiderExplosions0 slots.
                    sgRaiders = new Ship[10];

                    for (int i = 0; i < 10; i++)
                    {
                        // PoN is a coin flip, 0 or 1, because the upper bound of Next is
                        // exclusive; 0 makes the value below negative.
                        PoN = (Byte)diceRoll.Next(0, 2);
                        // Next(0, 314) yields 0..313, so after dividing by 100 the magnitude runs
                        // 0.00..3.13, and with the sign flip the range is -3.13..3.13. Example: a
                        // roll of 157 with PoN 0 gives -1.57.
                        float extra = diceRoll.Next(0, 314) / 100f;
                        if (PoN == 0) { extra = extra * -1.0f; }

                        // The signed value fills the fourth argument, the same slot where the
                        // guard ship gets 0 and the hegemony ship 3.14f. Both coordinates are
                        // drawn from 460..1699, so raiders start inside that square. Skirmish
                        // raiders get 20 in the three numeric slots where war-room raiders get 10.
                        sgRaiders[i] = new Ship(raiderDepth, 0, 20, extra, 0, 20, 20,
                                                       texRaider, new Vector2(diceRoll.Next(460, 1700), diceRoll.Next(460, 1700)));

                        // Each raider takes the current raiderDepth as its first argument, and
                        // then the field drops by 0.01. The ten raiders therefore get ten distinct
                        // values, and the field ends 0.1 lower than it started.
                        raiderDepth -= 0.01f;
                    }
                }
                else if (skMenuString2 == "Magnetar")
                {
                    sgLayers = 2;
                    sgSpecial = 2;

                    // Two-layer pattern: texSGBackdrop2 repeats the base open-space image and
                    // texSGBackdrop3 holds the phenomenon's own image on top.
                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Magnetar SG");
                }
                else if (skMenuString2 == "Microsingularity")
                {
                    sgLayers = 2;
                    sgSpecial = 3;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Microsingularity SG");
                }
                else if (skMenuString2 == "Blue Nebula")
                {
                    // One-layer nebula: texSGBackdrop2 is the nebula image itself and no
                    // texSGBackdrop3 is loaded. The blue, green, red and violet nebulae build no
                    // pools.
                    sgLayers = 1;
                    sgSpecial = 4;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Blue Nebula SG");
                }
                else if (skMenuString2 == "Green Nebula")
                {
                    sgLayers = 1;
                    sgSpecial = 5;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Green Nebula SG");
                }
                else if (skMenuString2 == "Indigo Nebula")
                {
                    sgLayers = 1;
                    sgSpecial = 6;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Indigo Nebula SG");

                    // Indigo nebula (sgSpecial 6) builds three tiers of plasma storms, 48, 16 and
                    // 8 strong, each with an explosion pool of the same size. The storm and blast
                    // textures come from fields that this method does not load.
                    plasmaStormExplosions1 = new Explosion[48];
                    for (int i = 0; i < 48; i++) { plasmaStormExplosions1[i] = new Explosion(texPlasmaStormBlast1); }

                    plasmaStormExplosions2 = new Explosion[16];
                    for (int i = 0; i < 16; i++) { plasmaStormExplosions2[i] = new Explosion(texPlasmaStormBlast2); }

                    plasmaStormExplosions3 = new Explosion[8];
                    for (int i = 0; i < 8; i++) { plasmaStormExplosions3[i] = new Explosion(texPlasmaStormBlast3); }

                    plasmaStorms1 = new PlasmaStorm[48];
                    // The first PlasmaStorm argument is the tier, 1 to 3, matching the pool and
                    // the texture it is paired with.
                    for (int i = 0; i < 48; i++) { plasmaStorms1[i] = new PlasmaStorm(1, texPlasmaStorm1); }

                    plasmaStorms2 = new PlasmaStorm[16];
                    for (int i = 0; i < 16; i++) { plasmaStorms2[i] = new PlasmaStorm(2, texPlasmaStorm2); }

                    plasmaStorms3 = new PlasmaStorm[8];
                    for (int i = 0; i < 8; i++) { plasmaStorms3[i] = new PlasmaStorm(3, texPlasmaStorm3); }

                }
                else if (skMenuString2 == "Orange Nebula")
                {
                    sgLayers = 1;
                    sgSpecial = 7;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Orange Nebula SG");

                    // Orange nebula (sgSpecial 7) gets ten fireflies and ten matching explosions.
                    // sgSpecial 7 also shares the 120..240 sgTimer1 roll with the asteroid field.
                    fireflyExplosions = new Explosion[10];
                    for (int i = 0; i < 10; i++) { fireflyExplosions[i] = new Explosion(texFireflyBlast); }

                    sgFireflies = new Firefly[10];
                    for (int i = 0; i < 10; i++) { sgFireflies[i] = new Firefly(texFirefly); }
                }

                else if (skMenuString2 == "Red Nebula")
                {
                    sgLayers = 1;
                    sgSpecial = 8;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Red Nebula SG");
                }
                else if (skMenuString2 == "Violet Nebula")
                {
                    sgLayers = 1;
                    sgSpecial = 9;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Violet Nebula SG");
                }
                else if (skMenuString2 == "Neutron Star")
                {
                    // Neutron star uses sgSpecial 11 and the two-layer pattern.
                    sgLayers = 2;
                    sgSpecial = 11;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Neutron Star SG");
                }
                else if (skMenuString2 == "Nova")
                {
                    // Nova uses sgSpecial 12 and the two-layer pattern.
                    sgLayers = 2;
                    sgSpecial = 12;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Nova SG");
                }
                else if (skMenuString2 == "Open Space")
                {
                    // Open space is the only case where both backdrop fields hold the same base
                    // image and no hazard is set. It shares sgSpecial 0 with the planets and
                    // Adhara, which differ from it only by their texSGBackdrop3.
                    sgLayers = 1;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                }
                else if (skMenuString2 == "Class 1 Planet")
                {
                    // Planet classes 1 to 4 set no special (sgSpecial 0); only the texSGBackdrop3
                    // image changes between them.
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 1 SG");
                }
                else if (skMenuString2 == "Class 2 Planet")
                {
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 2 SG");
                }
                else if (skMenuString2 == "Class 3 Planet")
                {
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 3 SG");
                }
                else if (skMenuString2 == "Class 4 Planet")
                {
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 4 SG");
                }
                else if (skMenuString2 == "Adhara")
                {
                    // Adhara is reached only by the exact menu name, because the random roll above
                    // never produces it.
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Adhara SG");
                }
                else if (skMenuString2 == "Pulsar")
                {
                    // Pulsar uses sgSpecial 14 and the two-layer pattern.
                    sgLayers = 2;
                    sgSpecial = 14;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Pulsar SG");
                }
                else
                {
                    // Catch-all: "Sun" has no test of its own, so it and any name not matched
                    // above load the sun image with sgSpecial 15.
                    sgLayers = 2;
                    sgSpecial = 15;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Sun SG");
                }

                // 8 stands for a random guard choice. Next(1, 8) gives 1..7, which are the seven
                // guard configurations below, and skRandomGuard records that the value was rolled.
                if (guardSelect == 8)
                {
                    guardSelect = (Byte)diceRoll.Next(1, 8);
                    skRandomGuard = true;
                }

                // Same rule for the hegemony side: 8 becomes a roll in 1..7, matching the seven
                // hegemony configurations.
                if (hegemonySelect == 8)
                {
                    hegemonySelect = (Byte)diceRoll.Next(1, 8);
                    skRandomHegemony = true;
                }
            }

            else
            {
                // War-room path. When ngMenuString2 is "Reprisal", the X variants of the base
                // backdrop, the asteroid assets and the gate are used instead.
                if (ngMenuString2 != "Reprisal") { texSGBackdrop1 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Open Space"); }
                else { texSGBackdrop1 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Open Space X"); }

                // sectors[wrSectorJump].phenomenon picks the backdrop by number: 0 open space, 1
                // asteroids, 2 magnetar, 3 microsingularity, 4 to 9 the six nebulae, 10 neutron
                // star, 11 nova, 12 to 15 planet classes, 17 pulsar and 18 sun. Any value not
                // tested, such as 16 or 19, falls to the Adhara branch at the end.
                if (sectors[wrSectorJump].phenomenon == 0)
                {
                    sgLayers = 1;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                }

                else if (sectors[wrSectorJump].phenomenon == 1)
                {
                    // Asteroid field on the war-room path: same layer count and special as in a
                    // skirmish.
                    sgLayers = 1;
                    sgSpecial = 1;

                    // Only the asset set depends on Reprisal; the pool sizes and raider setup
                    // after this if/else are the same either way.
                    if (ngMenuString2 != "Reprisal")
                    {
                        texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Asteroid Field SG");

                        texRaider = Content.Load<Texture2D>("GFX\\SG\\Ships\\Raider");

                        texRaiderExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Flash Missile Blast");
                        texRaiderExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");

                        texRaiderJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Raider Jumper");

                        texRaiderLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Raider Lights");

                        texRaiderProjectile = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");

                        sfxRaiderProjectile = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");
                    }

                    else
                    {
                        // Reprisal swaps the raider assets for another set: the X backdrop, raider
                        // and jumper, the sliver missile and plasma bolt blasts, and the plasma
                        // bolt with its sound.
                        texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Asteroid Field SG X");

                        texRaider = Content.Load<Texture2D>("GFX\\SG\\Ships\\Raider X");

                        texRaiderExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Sliver Missile Blast");
                        texRaiderExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Plasma Bolt Blast");

                        texRaiderJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Raider X Jumper");

                        texRaiderLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Raider X");

                        texRaiderProjectile = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Plasma Bolt");

                        sfxRaiderProjectile = Content.Load<SoundEffect>("SFX\\Weapons\\Plasma Bolt");
                    }

                    // Same pools as the skirmish asteroid field: 10 explosions for the raiders,
                    // and 120 explosions paired with 120 shared projectiles.
                    raiderExplosions0 = new Explosion[10];
                    for (int i = 0; i < 10; i++) { raiderExplosions0[i] = new Explosion(texRaiderExplosion0); }

                    raiderExplosions1 = new Explosion[120];
                    for (int i = 0; i < 120; i++) { raiderExplosions1[i] = new Explosion(texRaiderExplosion1); }

                    raiderProjectiles = new Projectile[120];
                    for (int i = 0; i < 120; i++) { raiderProjectiles[i] = new Projectile(1, 4.94f, 0, 9.0f, texRaiderProjectile); }

                    sgRaiders = new Ship[10];

                    for (int i = 0; i < 10; i++)
                    {
                        PoN = (Byte)diceRoll.Next(0, 2);
                        float extra = diceRoll.Next(0, 314) / 100f;
                        if (PoN == 0) { extra = extra * -1.0f; }

                        // Identical to the skirmish raider loop except that the three numeric
                        // slots hold 10 instead of 20. The positions, sign roll and raiderDepth
                        // step are the same.
                        sgRaiders[i] = new Ship(raiderDepth, 0, 10, extra, 0, 10, 10,
                                                       texRaider, new Vector2(diceRoll.Next(460, 1700), diceRoll.Next(460, 1700)));

                        raiderDepth -= 0.01f;
                    }
                }

                else if (sectors[wrSectorJump].phenomenon == 2)
                {
                    // Phenomena 2 and 3 map to the same layers and specials as the magnetar and
                    // microsingularity menu names.
                    sgLayers = 2;
                    sgSpecial = 2;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Magnetar SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 3)
                {
                    sgLayers = 2;
                    sgSpecial = 3;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Microsingularity SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 4)
                {
                    // Phenomena 4 to 9 are the six one-layer nebulae, with sgSpecial 4 to 9 in the
                    // same order as the skirmish names.
                    sgLayers = 1;
                    sgSpecial = 4;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Blue Nebula SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 5)
                {
                    sgLayers = 1;
                    sgSpecial = 5;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Green Nebula SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 6)
                {
                    sgLayers = 1;
                    sgSpecial = 6;

                    // Same three plasma-storm tiers (48, 16, 8) with matching explosion pools as
                    // the skirmish indigo nebula.
                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Indigo Nebula SG");

                    plasmaStormExplosions1 = new Explosion[48];
                    for (int i = 0; i < 48; i++) { plasmaStormExplosions1[i] = new Explosion(texPlasmaStormBlast1); }

                    plasmaStormExplosions2 = new Explosion[16];
                    for (int i = 0; i < 16; i++) { plasmaStormExplosions2[i] = new Explosion(texPlasmaStormBlast2); }

                    plasmaStormExplosions3 = new Explosion[8];
                    for (int i = 0; i < 8; i++) { plasmaStormExplosions3[i] = new Explosion(texPlasmaStormBlast3); }

                    plasmaStorms1 = new PlasmaStorm[48];
                    for (int i = 0; i < 48; i++) { plasmaStorms1[i] = new PlasmaStorm(1, texPlasmaStorm1); }

                    plasmaStorms2 = new PlasmaStorm[16];
                    for (int i = 0; i < 16; i++) { plasmaStorms2[i] = new PlasmaStorm(2, texPlasmaStorm2); }

                    plasmaStorms3 = new PlasmaStorm[8];
                    for (int i = 0; i < 8; i++) { plasmaStorms3[i] = new PlasmaStorm(3, texPlasmaStorm3); }

                }
                else if (sectors[wrSectorJump].phenomenon == 7)
                {
                    sgLayers = 1;
                    sgSpecial = 7;

                    // Same ten fireflies and ten explosions as the skirmish orange nebula.
                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Orange Nebula SG");

                    fireflyExplosions = new Explosion[10];
                    for (int i = 0; i < 10; i++) { fireflyExplosions[i] = new Explosion(texFireflyBlast); }

                    sgFireflies = new Firefly[10];
                    for (int i = 0; i < 10; i++) { sgFireflies[i] = new Firefly(texFirefly); }
                }

                else if (sectors[wrSectorJump].phenomenon == 8)
                {
                    sgLayers = 1;
                    sgSpecial = 8;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Red Nebula SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 9)
                {
                    sgLayers = 1;
                    sgSpecial = 9;

                    texSGBackdrop2 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Violet Nebula SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 10)
                {
                    // Phenomenon 10 is the neutron star with sgSpecial 11; numbers and specials
                    // are offset by one here.
                    sgLayers = 2;
                    sgSpecial = 11;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Neutron Star SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 11)
                {
                    sgLayers = 2;
                    sgSpecial = 12;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Nova SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 12)
                {
                    // Phenomena 12 to 15 are the four planet classes, all with sgSpecial 0.
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 1 SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 13)
                {
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 2 SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 14)
                {
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 3 SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 15)
                {
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Planet Class 4 SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 17)
                {
                    // Phenomenon 17 is the pulsar (sgSpecial 14) and 18 the sun (sgSpecial 15).
                    sgLayers = 2;
                    sgSpecial = 14;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Pulsar SG");
                }
                else if (sectors[wrSectorJump].phenomenon == 18)
                {
                    sgLayers = 2;
                    sgSpecial = 15;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Sun SG");
                }
                else
                {
                    // Fallback for every phenomenon value without its own test: two layers with
                    // the Adhara image and no special.
                    sgLayers = 2;
                    sgSpecial = 0;

                    texSGBackdrop2 = texSGBackdrop1;
                    texSGBackdrop3 = Content.Load<Texture2D>("GFX\\SG\\Phenomena\\Adhara SG");
                }

                // On this path the sides come from guardID and hegemonyID rather than menu
                // choices, so the skRandom flags are not touched.
                guardSelect = guardID;
                hegemonySelect = hegemonyID;

                // A platform of 0 loads nothing and leaves sgPlatform, texSGPlatform and the
                // related fields as they were. Values 1 to 3 are guard platforms, 4 to 6 hegemony
                // platforms and 7 the gate. The tests are separate ifs, but one platform value
                // matches at most one of them.
                if(sectors[wrSectorJump].platform > 0)
                {
                    sgPlatform = sectors[wrSectorJump].platform;

                    if(sectors[wrSectorJump].platform == 1)
                    {
                        // platformWIP switches to the inactive image and skips the lights texture.
                        if (sectors[wrSectorJump].platformWIP) { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Inactive\\Array Guard SG Inactive"); }

                        else
                        {
                            texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Array Guard SG");
                            texSGPlatformLights = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Lights\\Array Guard SG Lights");
                        }
                    }

                    // Value 3 is the guard refinery and value 2, tested next, the guard shipyard;
                    // the test order does not matter because the values are exclusive.
                    if (sectors[wrSectorJump].platform == 3)
                    {
                        if (sectors[wrSectorJump].platformWIP) { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Inactive\\Refinery Guard SG Inactive"); }

                        else
                        {
                            texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Refinery Guard SG");
                            texSGPlatformLights = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Lights\\Refinery Guard SG Lights");
                        }
                    }

                    if (sectors[wrSectorJump].platform == 2)
                    {
                        if (sectors[wrSectorJump].platformWIP) { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Inactive\\Shipyard Guard SG Inactive"); }

                        else
                        {
                            texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Shipyard Guard SG");
                            texSGPlatformLights = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Lights\\Shipyard Guard SG Lights");
                        }
                    }

                    // Hegemony platforms load no lights. An active one instead copies the sector's
                    // platRotation into sgPlatformRotation, while an inactive one leaves
                    // sgPlatformRotation unchanged.
                    if (sectors[wrSectorJump].platform == 4)
                    {
                        if (sectors[wrSectorJump].platformWIP) { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Inactive\\Array Hegemony SG Inactive"); }

                        else
                        {
                            texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Array Hegemony SG");
                            sgPlatformRotation = sectors[wrSectorJump].platRotation;
                        }
                    }

                    // Value 6 is the hegemony refinery and value 5 the hegemony shipyard,
                    // following the same pattern as value 4.
                    if (sectors[wrSectorJump].platform == 6)
                    {
                        if (sectors[wrSectorJump].platformWIP) { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Inactive\\Refinery Hegemony SG Inactive"); }

                        else
                        {
                            texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Refinery Hegemony SG");
                            sgPlatformRotation = sectors[wrSectorJump].platRotation;
                        }
                    }

                    if (sectors[wrSectorJump].platform == 5)
                    {
                        if (sectors[wrSectorJump].platformWIP) { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Inactive\\Shipyard Hegemony SG Inactive"); }

                        else
                        {
                            texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Shipyard Hegemony SG");
                            sgPlatformRotation = sectors[wrSectorJump].platRotation;
                        }
                    }

                    if (sectors[wrSectorJump].platform == 7)
                    {
                        // The gate has no inactive image and ignores platformWIP; only Reprisal
                        // changes which image it loads.
                        if (ngMenuString2 != "Reprisal") { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Hegemony Gate SG"); }
                        else { texSGPlatform = Content.Load<Texture2D>("GFX\\SG\\Platforms\\Hegemony Gate SG X"); }
                    }
                }
            }










            // Guard configuration. Each of the seven branches assigns the same fields: six
            // hardpoint offsets, the meter, textures and sounds, explosion and projectile pools,
            // the stats value1 to value6, and texShip. A guardSelect of 1..7 matches exactly one
            // branch. An offset of (0, 0) marks an unused hardpoint, which later lands on the
            // ship's own position.
            if (guardSelect == 1)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(24, 0);
                // Hardpoints 1 and 3 share the offset (24, 0) in this branch, so they end at the
                // same point.
                guardShipHardpoint2Pos = new Vector2(0, 0);
                guardShipHardpoint3Pos = new Vector2(24, 0);
                guardShipHardpoint4Pos = new Vector2(0, 0);
                guardShipHardpoint5Pos = new Vector2(0, 0);
                guardShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 40 SG");

                // texGuardShip takes an already loaded texture field. texShip, set at the end of
                // the branch, loads a separate image that the guard Ship itself is built with.
                texGuardShip = texIntercepterWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Intercepter Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Intercepter SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Intercepter Shield");

                texGuardSpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Intercepter Thrust A");

                texGuardSpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Intercepter Thrust B");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Intercepter Blast");
                // The sound is loaded beside the blast image it goes with; each branch pairs
                // explosion images and sounds index by index (0, 1, 2).
                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Berserker Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");
                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Flash Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Flash Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Flash Missile");



                // A single explosion object, not a pool, built from texExplosion0.
                guardShipExplosion0 = new Explosion(texExplosion0);

                // Every guard branch keeps each explosion pool the same size as its projectile
                // pool: here 12 and 12 for the first weapon, and 1 and 1 for the second. Keep the
                // counts equal when changing either.
                guardShipExplosions1 = new Explosion[12];
                for (int i = 0; i < 12; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                guardShipExplosions2 = new Explosion[1];
                for (int i = 0; i < 1; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[12];
                // The second Projectile argument follows a pattern. value1 ends in 2 and the two
                // projectile pools use the values ending in 3 and 4 (0.502, 0.503, 0.504 here).
                // The hundredths digit rises by one per guard selection, and hegemony values end
                // in 7, 8 and 9, so no two pools share a value.
                for (int i = 0; i < 12; i++) { guardShipProjectiles1[i] = new Projectile(1, 0.503f, 0, 9.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[1];
                // Flash missiles use (10, ..., 0, 13.0), the same values as in the third and
                // seventh guard branches.
                for (int i = 0; i < 1; i++) { guardShipProjectiles2[i] = new Projectile(10, 0.504f, 0, 13.0f, texProjectile2); }



                //Stats

                value1 = 0.502f;
                // value2 equals the selection number in every branch, guard and hegemony alike;
                // the ship ID tests further down (1, 2, 5, 6, 7) use the same numbers.
                value2 = 1;
                // value3, value5 and value6 are equal for guard ships. The meter image loaded
                // above is numbered half of value3: 80 here pairs with Meter 40, and 480 in the
                // sixth branch with Meter 240.
                value3 = 80;
                // value4 is 1 in every guard branch and 2 in every hegemony branch.
                value4 = 1;
                value5 = 80;
                value6 = 80;



                // Loaded last in the branch; the guard Ship built after the branches reads it.
                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Intercepter SG");
            }

            if (guardSelect == 2)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(32, 0);
                // Hardpoints 3 and 4 are mirror images, (-11, -29) and (-11, 29), differing only
                // in the sign of Y.
                guardShipHardpoint2Pos = new Vector2(0, 0);
                guardShipHardpoint3Pos = new Vector2(-11, -29);
                guardShipHardpoint4Pos = new Vector2(-11, 29);
                guardShipHardpoint5Pos = new Vector2(0, 0);
                guardShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 80 SG");

                texGuardShip = texDestroyerWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Destroyer Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Destroyer SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Destroyer Shield");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Destroyer Blast");
                texGuardSpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Destroyer Damper A");

                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Berserker Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");
                texGuardSpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Destroyer Damper B");

                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Seeker Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Seeker Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Seeker Missile");


                // Built before the hegemony branches reload texExplosion0. Each Explosion is
                // handed the texture object the field holds at this moment, so later reassignment
                // of the field does not change what was passed.
                guardShipExplosion0 = new Explosion(texExplosion0);

                guardShipExplosions1 = new Explosion[12];
                for (int i = 0; i < 12; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                // Six explosion slots pair with the six seeker projectiles below.
                guardShipExplosions2 = new Explosion[6];
                for (int i = 0; i < 6; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[12];
                for (int i = 0; i < 12; i++) { guardShipProjectiles1[i] = new Projectile(1, 0.513f, 0, 9.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[6];
                // Seeker projectiles use (7, ..., 1, 7.0) against the bolts' (1, ..., 0, 9.0). The
                // same seeker values appear in the fourth, fifth and sixth guard branches.
                for (int i = 0; i < 6; i++) { guardShipProjectiles2[i] = new Projectile(7, 0.514f, 1, 7.0f, texProjectile2); }


                //Stats

                value1 = 0.512f;
                value2 = 2;
                value3 = 160;
                value4 = 1;
                value5 = 160;
                value6 = 160;



                // Destroyer stats are 160, twice the first branch, pairing with Meter 80.
                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Destroyer SG");
            }

            if (guardSelect == 3)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(11, -11);
                guardShipHardpoint2Pos = new Vector2(11, 11);
                guardShipHardpoint3Pos = new Vector2(-10, -30);
                guardShipHardpoint4Pos = new Vector2(-10, 30);
                guardShipHardpoint5Pos = new Vector2(0, 0);
                guardShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 120 SG");

                // Corvette: two hardpoints at (11, ±11) and two at (-10, ±30).
                texGuardShip = texCorvetteWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Corvette Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Corvette SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Corvette Shield");

                texGuardSpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Corvette Flare A");

                texGuardSpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Corvette Flare B");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Corvette Blast");
                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Blade Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");
                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Flash Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Flash Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Flash Missile");


                // Corvette pools are 48 bolts with 48 explosions and 2 flash missiles with 2
                // explosions.
                guardShipExplosion0 = new Explosion(texExplosion0);

                guardShipExplosions1 = new Explosion[48];
                for (int i = 0; i < 48; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                guardShipExplosions2 = new Explosion[2];
                for (int i = 0; i < 2; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[48];
                // Same bolt values as the first branch apart from the 0.523 in the second slot.
                for (int i = 0; i < 48; i++) { guardShipProjectiles1[i] = new Projectile(1, 0.523f, 0, 9.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[2];
                for (int i = 0; i < 2; i++) { guardShipProjectiles2[i] = new Projectile(10, 0.524f, 0, 13.0f, texProjectile2); }



                //Stats

                value1 = 0.522f;
                value2 = 3;
                value3 = 240;
                value4 = 1;
                value5 = 240;
                value6 = 240;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Corvette SG");
            }

            if (guardSelect == 4)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(48, 0);
                guardShipHardpoint2Pos = new Vector2(0, 0);
                guardShipHardpoint3Pos = new Vector2(-26, -45);
                guardShipHardpoint4Pos = new Vector2(-26, 45);
                guardShipHardpoint5Pos = new Vector2(0, 0);
                guardShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 160 SG");

                texGuardShip = texPatrolCruiserWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Patrol Cruiser Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Patrol Cruiser SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Patrol Cruiser Shield");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Patrol Cruiser Blast");
                texGuardSpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Patrol Cruiser Scan A");

                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Blade Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Pulse Blast");
                texGuardSpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Patrol Cruiser Scan B");

                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Seeker Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Pulse");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Pulse");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Seeker Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Seeker Missile");


                // Patrol cruiser's first weapon is a pulse rather than a bolt, with a pool of six.
                guardShipExplosion0 = new Explosion(texExplosion0);

                guardShipExplosions1 = new Explosion[6];
                for (int i = 0; i < 6; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                guardShipExplosions2 = new Explosion[6];
                for (int i = 0; i < 6; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[6];
                // Pulses use (4, ..., 0, 8.0), shared with the strike cruiser's pulses in the next
                // branch.
                for (int i = 0; i < 6; i++) { guardShipProjectiles1[i] = new Projectile(4, 0.533f, 0, 8.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[6];
                for (int i = 0; i < 6; i++) { guardShipProjectiles2[i] = new Projectile(7, 0.534f, 1, 7.0f, texProjectile2); }



                //Stats

                value1 = 0.532f;
                value2 = 4;
                value3 = 320;
                value4 = 1;
                value5 = 320;
                value6 = 320;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Patrol Cruiser SG");
            }

            // Strike cruiser gives all six hardpoints a nonzero offset, as the sixth branch also
            // does. Both of its pools hold 24 projectiles, each with 24 explosions.
            if (guardSelect == 5)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(24, -10);
                guardShipHardpoint2Pos = new Vector2(24, 12);
                guardShipHardpoint3Pos = new Vector2(-12, -35);
                guardShipHardpoint4Pos = new Vector2(-12, 35);
                guardShipHardpoint5Pos = new Vector2(-12, -53);
                guardShipHardpoint6Pos = new Vector2(-12, 53);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 200 SG");

                // value3 400 in this branch pairs with Meter 200.
                texGuardShip = texStrikeCruiserWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Strike Cruiser Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Strike Cruiser SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Strike Cruiser Shield");

                texGuardSpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Strike Cruiser Flare A");

                texGuardSpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Strike Cruiser Flare B");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Strike Cruiser Blast");
                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Mothership Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Pulse Blast");
                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Seeker Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Pulse");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Pulse");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Seeker Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Seeker Missile");


                guardShipExplosion0 = new Explosion(texExplosion0);

                // Equal 24-slot pools for pulses, seekers and both of their explosion sets.
                guardShipExplosions1 = new Explosion[24];
                for (int i = 0; i < 24; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                guardShipExplosions2 = new Explosion[24];
                for (int i = 0; i < 24; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[24];
                for (int i = 0; i < 24; i++) { guardShipProjectiles1[i] = new Projectile(4, 0.543f, 0, 8.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[24];
                for (int i = 0; i < 24; i++) { guardShipProjectiles2[i] = new Projectile(7, 0.544f, 1, 7.0f, texProjectile2); }



                //Stats

                value1 = 0.542f;
                value2 = 5;
                value3 = 400;
                value4 = 1;
                value5 = 400;
                value6 = 400;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Strike Cruiser SG");
            }

            // Dreadnought: all six hardpoints in use, in pairs at (35, ±11), (-3, ±23) and (-4,
            // ±38).
            if (guardSelect == 6)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(35, -11);
                guardShipHardpoint2Pos = new Vector2(35, 11);
                guardShipHardpoint3Pos = new Vector2(-3, -23);
                guardShipHardpoint4Pos = new Vector2(-3, 23);
                guardShipHardpoint5Pos = new Vector2(-4, -38);
                guardShipHardpoint6Pos = new Vector2(-4, 38);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 240 SG");

                // value3 480 here is the largest guard figure and pairs with Meter 240.
                texGuardShip = texDreadnoughtWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Dreadnought Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\Dreadnought SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Dreadnought Shield");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Dreadnought Blast");
                texGuardSpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Dreadnought Damper A");

                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Behemoth Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");
                texGuardSpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Dreadnought Damper B");

                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Seeker Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Seeker Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Seeker Missile");


                guardShipExplosion0 = new Explosion(texExplosion0);

                // 48 bolts with 48 explosions, and 8 seekers with 8 explosions.
                guardShipExplosions1 = new Explosion[48];
                for (int i = 0; i < 48; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                guardShipExplosions2 = new Explosion[8];
                for (int i = 0; i < 8; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[48];
                for (int i = 0; i < 48; i++) { guardShipProjectiles1[i] = new Projectile(1, 0.553f, 0, 9.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[8];
                for (int i = 0; i < 8; i++) { guardShipProjectiles2[i] = new Projectile(7, 0.554f, 1, 7.0f, texProjectile2); }



                //Stats

                value1 = 0.552f;
                value2 = 6;
                value3 = 480;
                value4 = 1;
                value5 = 480;
                value6 = 480;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Dreadnought SG");
            }

            // The seventh guard branch breaks the 80-per-step progression: value3 is 280 rather
            // than 560, so the meter is Meter 140. Only three hardpoints are set, one at (51, 0)
            // and two at (-31, ±15).
            if (guardSelect == 7)
            {
                //Hardpoints

                guardShipHardpoint1Pos = new Vector2(51, 0);
                guardShipHardpoint2Pos = new Vector2(-31, -15);
                guardShipHardpoint3Pos = new Vector2(-31, 15);
                guardShipHardpoint4Pos = new Vector2(0, 0);
                guardShipHardpoint5Pos = new Vector2(0, 0);
                guardShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGGuardMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 140 SG");

                texGuardShip = texISBTWR;

                texGuardShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\ISBT Jumper");

                texGuardShipLights = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Lights\\ISBT SG Lights");
                texGuardShipShield = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\ISBT Shield");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\ISBT Blast SG");
                sfxGuardExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Blade Blast");

                // Built mid-branch, right after texExplosion0 is loaded. This gives the same
                // result as the other branches, which build it after all the loads.
                guardShipExplosion0 = new Explosion(texExplosion0);

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Disrupter Bolt Blast");
                sfxGuardExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Flash Missile Blast");
                sfxGuardExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Disrupter Bolt");
                sfxGuardProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Flash Missile");
                sfxGuardProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Flash Missile");

                // Pool sizes: 12 bolts with 12 explosions, and 2 flash missiles with 2 explosions.
                guardShipExplosions1 = new Explosion[12];
                for (int i = 0; i < 12; i++) { guardShipExplosions1[i] = new Explosion(texExplosion1); }

                guardShipExplosions2 = new Explosion[2];
                for (int i = 0; i < 2; i++) { guardShipExplosions2[i] = new Explosion(texExplosion2); }

                guardShipProjectiles1 = new Projectile[12];
                for (int i = 0; i < 12; i++) { guardShipProjectiles1[i] = new Projectile(1, 0.563f, 0, 9.0f, texProjectile1); }

                guardShipProjectiles2 = new Projectile[2];
                for (int i = 0; i < 2; i++) { guardShipProjectiles2[i] = new Projectile(10, 0.564f, 0, 13.0f, texProjectile2); }



                //Stats

                value1 = 0.562f;
                value2 = 7;
                // 280 pairs with Meter 140 loaded above.
                value3 = 280;
                value4 = 1;
                value5 = 280;
                value6 = 280;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\ISBT SG");
            }

            // Coming from the War Room, the stored hull, power and shield values replace the
            // branch defaults in value3, value5 and value6. value1, value2 and value4 keep the
            // per-type figures.
            if (prevScreen == "War Room")
            {
                value3 = guardHull; value5 = guardPower; value6 = guardShield;
            }



            // Arguments are evaluated at this call, so the guard ship takes the value1 to value6
            // and texShip left by the guard branch and the War Room override. The hegemony
            // branches below reuse the same scratch fields, so moving this construction after them
            // would give the guard the hegemony's numbers and image.
            guardShip = new Ship(value1, value2, value3, 0,
                                 value4, value5, value6,
                                 texShip, new Vector2(468, 1080));

            // Each hardpoint's world point swaps the offset's axes: X becomes position.X plus
            // offset.Y, and Y becomes position.Y minus offset.X. Taking the start point passed
            // above, (468, 1080), the second branch's offset (-11, -29) gives (439, 1091), and an
            // offset of (0, 0) gives the ship's own position.
            guardShipHardpoint1 = new Hardpoint(new Vector2(guardShip.position.X + guardShipHardpoint1Pos.Y,
                                                            guardShip.position.Y - guardShipHardpoint1Pos.X));

            guardShipHardpoint2 = new Hardpoint(new Vector2(guardShip.position.X + guardShipHardpoint2Pos.Y,
                                                            guardShip.position.Y - guardShipHardpoint2Pos.X));

            guardShipHardpoint3 = new Hardpoint(new Vector2(guardShip.position.X + guardShipHardpoint3Pos.Y,
                                                            guardShip.position.Y - guardShipHardpoint3Pos.X));

            guardShipHardpoint4 = new Hardpoint(new Vector2(guardShip.position.X + guardShipHardpoint4Pos.Y,
                                                            guardShip.position.Y - guardShipHardpoint4Pos.X));

            guardShipHardpoint5 = new Hardpoint(new Vector2(guardShip.position.X + guardShipHardpoint5Pos.Y,
                                                            guardShip.position.Y - guardShipHardpoint5Pos.X));

            guardShipHardpoint6 = new Hardpoint(new Vector2(guardShip.position.X + guardShipHardpoint6Pos.Y,
                                                            guardShip.position.Y - guardShipHardpoint6Pos.X));



            // On the War Room path the hegemony selection comes from hegemonyID; a skirmish keeps
            // the menu choice or the rolled one.
            if (prevScreen == "War Room") { hegemonySelect = hegemonyID; }

            // Hegemony configuration follows the guard one and overwrites the same scratch fields.
            // This is only done now because the guard ship and its pools are already built.
            if (hegemonySelect == 1)
            {

                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(0, 0);
                hegemonyShipHardpoint2Pos = new Vector2(0, 0);
                hegemonyShipHardpoint3Pos = new Vector2(0, 0);
                hegemonyShipHardpoint4Pos = new Vector2(0, 0);
                hegemonyShipHardpoint5Pos = new Vector2(0, 0);
                hegemonyShipHardpoint6Pos = new Vector2(0, 0);

                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 40 SG");

                // Berserker: all six hardpoint offsets are (0, 0).
                texHegemonyShip = texBerserkerWR;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Berserker Jumper");

                // texHegemonySpecialA is loaded only by the first and fifth branches, and
                // texHegemonySpecialB only by the fifth.
                texHegemonySpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Berserker Overload");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Berserker Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Berserker Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Neutron Bolt Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Neutron Bolt");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Neutron Bolt");


                // Built from the hegemony's own blast image, which has just replaced the guard's
                // in texExplosion0.
                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                hegemonyShipExplosions1 = new Explosion[12];
                for (int i = 0; i < 12; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                // Zero-length array rather than null, so its Length is 0. The loop below never
                // runs, and texExplosion2, still holding the guard's image, is not used.
                hegemonyShipExplosions2 = new Explosion[0];
                for (int i = 0; i < 0; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                hegemonyShipProjectiles1 = new Projectile[12];
                // The values (5, ..., 0, 9.0) match the neutron bolt pool of the sixth hegemony
                // branch, apart from the second slot.
                for (int i = 0; i < 12; i++) { hegemonyShipProjectiles1[i] = new Projectile(5, 0.508f, 0, 9.0f, texProjectile1); }



                //Stats

                value1 = 0.507f;
                // Hegemony stats: value4 is 2 and value6 is 0 in every hegemony branch, and value3
                // equals value5 at 80 times the selection number, from 80 up to 560.
                value2 = 1;
                value3 = 80;
                value4 = 2;
                value5 = 80;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Berserker SG");
            }

            // Hunter: one hardpoint at (23, 0), a three-shot pulse pool, and no second projectile
            // pool. The second sound is the mine layer, and its 99 explosions pair with the 99
            // proximity mines built once the ship exists.
            if (hegemonySelect == 2)
            {
                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(23, 0);
                hegemonyShipHardpoint2Pos = new Vector2(0, 0);
                hegemonyShipHardpoint3Pos = new Vector2(0, 0);
                hegemonyShipHardpoint4Pos = new Vector2(0, 0);
                hegemonyShipHardpoint5Pos = new Vector2(0, 0);
                hegemonyShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 80 SG");

                texHegemonyShip = texHunterWR;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Hunter Jumper");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Hunter Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Berserker Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Modulation Pulse Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Seeker Missile Blast");
                sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Modulation Pulse");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Modulation Pulse");

                // No texProjectile2 is loaded in this branch; the field keeps the guard's image
                // and nothing here is built from it.
                sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Mine Layer");



                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                hegemonyShipExplosions1 = new Explosion[3];
                for (int i = 0; i < 3; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                // 99 slots, the same count as the proximityMines array created for ship ID 2
                // below.
                hegemonyShipExplosions2 = new Explosion[99];
                for (int i = 0; i < 99; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                // Pulse values (15, ..., 2, 8.0) are the same as the Lasher's second weapon, which
                // also uses the modulation pulse image.
                hegemonyShipProjectiles1 = new Projectile[3];
                for (int i = 0; i < 3; i++) { hegemonyShipProjectiles1[i] = new Projectile(15, 0.518f, 2, 8.0f, texProjectile1); }



                //Stats

                value1 = 0.517f;
                value2 = 2;
                value3 = 160;
                value4 = 2;
                value5 = 160;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Hunter SG");
            }

            // Lasher: two mirrored hardpoints at (44, ±28) and one at (27, 0). It has 24 plasma
            // bolts with 24 explosions, and 3 modulation pulses with 3 explosions.
            if (hegemonySelect == 3)
            {
                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(44, -28);
                hegemonyShipHardpoint2Pos = new Vector2(44, 28);
                hegemonyShipHardpoint3Pos = new Vector2(27, 0);
                hegemonyShipHardpoint4Pos = new Vector2(0, 0);
                hegemonyShipHardpoint5Pos = new Vector2(0, 0);
                hegemonyShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 120 SG");

                texHegemonyShip = texLasherWR;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Lasher Jumper");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Lasher Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Blade Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Plasma Bolt Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Modulation Pulse Blast");
                sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Plasma Bolt");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Plasma Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Modulation Pulse");
                sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Modulation Pulse");



                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                // Each explosion pool here matches its projectile pool, 24 and 3.
                hegemonyShipExplosions1 = new Explosion[24];
                for (int i = 0; i < 24; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                hegemonyShipExplosions2 = new Explosion[3];
                for (int i = 0; i < 3; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                hegemonyShipProjectiles1 = new Projectile[24];
                for (int i = 0; i < 24; i++) { hegemonyShipProjectiles1[i] = new Projectile(6, 0.528f, 0, 9.0f, texProjectile1); }

                hegemonyShipProjectiles2 = new Projectile[3];
                for (int i = 0; i < 3; i++) { hegemonyShipProjectiles2[i] = new Projectile(15, 0.529f, 2, 8.0f, texProjectile2); }



                //Stats

                value1 = 0.527f;
                value2 = 3;
                value3 = 240;
                value4 = 2;
                value5 = 240;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Lasher SG");
            }

            // Blade: hardpoints at (22, ±25) and (48, 0), with 24 laser bolts and 4 ES pulses,
            // each paired with the same number of explosions.
            if (hegemonySelect == 4)
            {
                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(22, -25);
                hegemonyShipHardpoint2Pos = new Vector2(22, 25);
                hegemonyShipHardpoint3Pos = new Vector2(48, 0);
                hegemonyShipHardpoint4Pos = new Vector2(0, 0);
                hegemonyShipHardpoint5Pos = new Vector2(0, 0);
                hegemonyShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 160 SG");

                texHegemonyShip = texBladeWR;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Blade Jumper");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Blade Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Blade Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Laser Bolt Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\ES Pulse Blast");
                sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Laser Bolt");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Laser Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\ES Pulse");
                sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\ES Pulse");



                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                hegemonyShipExplosions1 = new Explosion[24];
                for (int i = 0; i < 24; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                hegemonyShipExplosions2 = new Explosion[4];
                for (int i = 0; i < 4; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                hegemonyShipProjectiles1 = new Projectile[24];
                for (int i = 0; i < 24; i++) { hegemonyShipProjectiles1[i] = new Projectile(6, 0.538f, 0, 9.0f, texProjectile1); }

                hegemonyShipProjectiles2 = new Projectile[4];
                // ES pulses use (20, ..., 1, 8.0).
                for (int i = 0; i < 4; i++) { hegemonyShipProjectiles2[i] = new Projectile(20, 0.539f, 1, 8.0f, texProjectile2); }



                //Stats

                value1 = 0.537f;
                value2 = 4;
                value3 = 320;
                value4 = 2;
                value5 = 320;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Blade SG");
            }

            // Mothership: a single hardpoint at (36, 0), a graviton bolt pool of 8 and a graviton
            // pulse pool of 6, each paired with explosions of the same count.
            if (hegemonySelect == 5)
            {
                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(36, 0);
                hegemonyShipHardpoint2Pos = new Vector2(0, 0);
                hegemonyShipHardpoint3Pos = new Vector2(0, 0);
                hegemonyShipHardpoint4Pos = new Vector2(0, 0);
                hegemonyShipHardpoint5Pos = new Vector2(0, 0);
                hegemonyShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 200 SG");

                // texHegemonyShip takes texMothershipIcon, where the other hegemony branches use a
                // ...WR field.
                texHegemonyShip = texMothershipIcon;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Mothership Jumper");

                texHegemonySpecialA = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Mothership Core SG");

                // The second special image is a shield; no other hegemony branch sets
                // texHegemonySpecialB.
                texHegemonySpecialB = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Shields\\Mothership Shield");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Mothership Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Mothership Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Graviton Bolt Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Graviton Pulse Blast");
                sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Graviton Bolt");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Graviton Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Graviton Pulse");
                sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Disrupter Pulse");


                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                hegemonyShipExplosions1 = new Explosion[8];
                for (int i = 0; i < 8; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                hegemonyShipExplosions2 = new Explosion[6];
                for (int i = 0; i < 6; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                hegemonyShipProjectiles1 = new Projectile[8];
                for (int i = 0; i < 8; i++) { hegemonyShipProjectiles1[i] = new Projectile(15, 0.548f, 0, 7.0f, texProjectile1); }

                hegemonyShipProjectiles2 = new Projectile[6];
                // A first argument of 42 is the highest given to any pool in this method.
                for (int i = 0; i < 6; i++) { hegemonyShipProjectiles2[i] = new Projectile(42, 0.549f, 0, 6.0f, texProjectile2); }



                //Stats

                value1 = 0.547f;
                value2 = 5;
                value3 = 400;
                value4 = 2;
                value5 = 400;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Mothership SG");
            }

            // Behemoth is the only hegemony branch with six nonzero hardpoints, in pairs at (-22,
            // ±10), (1, ±49) and (74, ±21).
            if (hegemonySelect == 6)
            {
                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(-22, -10);
                hegemonyShipHardpoint2Pos = new Vector2(-22, 10);
                hegemonyShipHardpoint3Pos = new Vector2(1, -49);
                hegemonyShipHardpoint4Pos = new Vector2(1, 49);
                hegemonyShipHardpoint5Pos = new Vector2(74, -21);
                hegemonyShipHardpoint6Pos = new Vector2(74, 21);



                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 240 SG");

                texHegemonyShip = texBehemothWR;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Behemoth Jumper");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Behemoth Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Behemoth Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Neutron Bolt Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Neutron Pulse Blast");
                sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Neutron Bolt");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\Neutron Bolt");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Neutron Pulse");
                sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Neutron Pulse");



                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                // 24 neutron bolts and 6 neutron pulses, each with explosions of the same count.
                hegemonyShipExplosions1 = new Explosion[24];
                for (int i = 0; i < 24; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                hegemonyShipExplosions2 = new Explosion[6];
                for (int i = 0; i < 6; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                hegemonyShipProjectiles1 = new Projectile[24];
                for (int i = 0; i < 24; i++) { hegemonyShipProjectiles1[i] = new Projectile(5, 0.558f, 0, 9.0f, texProjectile1); }

                hegemonyShipProjectiles2 = new Projectile[6];
                for (int i = 0; i < 6; i++) { hegemonyShipProjectiles2[i] = new Projectile(10, 0.559f, 0, 8.0f, texProjectile2); }



                //Stats

                value1 = 0.557f;
                value2 = 6;
                value3 = 480;
                value4 = 2;
                value5 = 480;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Behemoth SG");
            }

            // Shardstar: hardpoints 2 to 5 sit at the four corners (±9, ±9) around the centre, and
            // hardpoints 1 and 6 sit at the centre itself.
            if (hegemonySelect == 7)
            {
                //Hardpoints

                hegemonyShipHardpoint1Pos = new Vector2(0, 0);
                hegemonyShipHardpoint2Pos = new Vector2(-9, -9);
                hegemonyShipHardpoint3Pos = new Vector2(-9, 9);
                hegemonyShipHardpoint4Pos = new Vector2(9, -9);
                hegemonyShipHardpoint5Pos = new Vector2(9, 9);
                hegemonyShipHardpoint6Pos = new Vector2(0, 0);



                //Graphics and SFx

                texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\SG\\Meters\\Meter 280 SG");

                texHegemonyShip = texShardstarWR;

                texHegemonyShipJumper = Content.Load<Texture2D>("GFX\\SG\\Ships\\Effects\\Jumpers\\Shardstar Jumper");

                texExplosion0 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Shardstar Blast");
                sfxHegemonyExplosion0 = Content.Load<SoundEffect>("SFX\\Explosions\\Shardstar Blast");

                texExplosion1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\ES Bolt Blast");
                sfxHegemonyExplosion1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");

                texExplosion2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Sliver Missile Blast");
                sfxHegemonyExplosion2 = Content.Load<SoundEffect>("SFX\\Explosions\\Missile Blast");

                texProjectile1 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\ES Bolt");
                sfxHegemonyProjectile1 = Content.Load<SoundEffect>("SFX\\Weapons\\ES Pulse");

                texProjectile2 = Content.Load<Texture2D>("GFX\\SG\\Weapons\\Sliver Missile");
                sfxHegemonyProjectile2 = Content.Load<SoundEffect>("SFX\\Weapons\\Seeker Missile");



                hegemonyShipExplosion0 = new Explosion(texExplosion0);

                // 60 ES bolts with 60 explosions is the largest projectile pool on the hegemony
                // side; the 5 sliver missiles have 5 explosions.
                hegemonyShipExplosions1 = new Explosion[60];
                for (int i = 0; i < 60; i++) { hegemonyShipExplosions1[i] = new Explosion(texExplosion1); }

                hegemonyShipExplosions2 = new Explosion[5];
                for (int i = 0; i < 5; i++) { hegemonyShipExplosions2[i] = new Explosion(texExplosion2); }

                hegemonyShipProjectiles1 = new Projectile[60];
                for (int i = 0; i < 60; i++) { hegemonyShipProjectiles1[i] = new Projectile(16, 0.568f, 1, 9.0f, texProjectile1); }

                hegemonyShipProjectiles2 = new Projectile[5];
                for (int i = 0; i < 5; i++) { hegemonyShipProjectiles2[i] = new Projectile(10, 0.569f, 0, 11.0f, texProjectile2); }



                //Stats

                value1 = 0.567f;
                value2 = 7;
                // 560 is the largest value3 in this method and pairs with Meter 280.
                value3 = 560;
                value4 = 2;
                value5 = 560;
                value6 = 0;



                texShip = Content.Load<Texture2D>("GFX\\SG\\Ships\\Shardstar SG");
            }

            // On the War Room path, hegemonyHull and hegemonyPower replace value3 and value5, and
            // value6 is set to 0, as every hegemony branch already does.
            if (prevScreen == "War Room")
            {
                value3 = hegemonyHull; value5 = hegemonyPower; value6 = 0;
            }



            // Built only after the guard ship, because it consumes the hegemony values now held in
            // the scratch fields. The fourth argument is 3.14f where the guard gets 0. The start
            // point (1692, 1080) shares the guard's Y.
            hegemonyShip = new Ship(value1, value2, value3, 3.14f,
                                    value4, value5, value6,
                                    texShip, new Vector2(1692, 1080));

            // For ship IDs 1, 5 and 7, direction is set equal to rotation right after
            // construction; the other IDs keep whatever the constructor gave direction.
            if (hegemonyShip.ID == 1 || hegemonyShip.ID == 5 || hegemonyShip.ID == 7) { hegemonyShip.direction = hegemonyShip.rotation; }



            // Same axis swap as the guard hardpoints. Taking the start point (1692, 1080), the
            // Lasher's (44, -28) gives (1664, 1036). All six Berserker offsets are (0, 0), so each
            // of its hardpoints lands on the ship's position.
            hegemonyShipHardpoint1 = new Hardpoint(new Vector2(hegemonyShip.position.X + hegemonyShipHardpoint1Pos.Y,
                                                               hegemonyShip.position.Y - hegemonyShipHardpoint1Pos.X));

            hegemonyShipHardpoint2 = new Hardpoint(new Vector2(hegemonyShip.position.X + hegemonyShipHardpoint2Pos.Y,
                                                               hegemonyShip.position.Y - hegemonyShipHardpoint2Pos.X));

            hegemonyShipHardpoint3 = new Hardpoint(new Vector2(hegemonyShip.position.X + hegemonyShipHardpoint3Pos.Y,
                                                               hegemonyShip.position.Y - hegemonyShipHardpoint3Pos.X));

            hegemonyShipHardpoint4 = new Hardpoint(new Vector2(hegemonyShip.position.X + hegemonyShipHardpoint4Pos.Y,
                                                               hegemonyShip.position.Y - hegemonyShipHardpoint4Pos.X));

            hegemonyShipHardpoint5 = new Hardpoint(new Vector2(hegemonyShip.position.X + hegemonyShipHardpoint5Pos.Y,
                                                               hegemonyShip.position.Y - hegemonyShipHardpoint5Pos.X));

            hegemonyShipHardpoint6 = new Hardpoint(new Vector2(hegemonyShip.position.X + hegemonyShipHardpoint6Pos.Y,
                                                               hegemonyShip.position.Y - hegemonyShipHardpoint6Pos.X));

            // Only ID 2 gets mines: 99 Mine objects, matching the 99-slot hegemonyShipExplosions2
            // that the second branch builds.
            if (hegemonyShip.ID == 2)
            {
                proximityMines = new Mine[99];
                for (int i = 0; i < 99; i++) { proximityMines[i] = new Mine(texMine); }
            }



            // The three lines run in order and the last match wins. Both sides 0 gives 0, and one
            // nonzero side gives 1. Both nonzero gives 2, because the third line overwrites the 1
            // set by the second. Example: sides 1 and 2 give 1, then 2.
            if (player1Side == 0 && player2Side == 0) { humanPlayers = 0; }
            if (player1Side != 0 || player2Side != 0) { humanPlayers = 1; }
            if (player1Side != 0 && player2Side != 0) { humanPlayers = 2; }



            // Per-fight flags and timers are reset on every call, so values left by an earlier
            // call do not carry over.
            barrierAlpha = 0;
            barrierTimer = 0;

            busted = false;
            busting = false;

            cloaked = false;
            cloaking = false;

            cloakTimer = 0;

            damping = false;

            decloaking = false;

            delayTimer1 = 0;
            delayTimer2 = 255;

            exposedTimer = 0;

            flaring = false;

            generatorShieldFrame = 0;

            // In the War Room only one side starts outside the jumping state. wrTurn 1 clears
            // guardJumping and sets both guard alpha values to 255, while the hegemony jumps;
            // wrTurn 0 does the reverse below. Any other wrTurn, and every skirmish, leaves both
            // ships jumping.
            if (prevScreen == "War Room" && wrTurn == 1) { guardJumping = false; guardShip.alpha = 255; guardShip.jumpAlpha = 255; }
            else { guardJumping = true; }

            guardShip.alive = true;
            guardShip.damageMultiplier = 1;
            guardHardpoint = 0;

            // reshieldTimer starts at 30 times maxShield, for example 4800 for a maxShield of 160.
            guardShip.reshieldTimer = guardShip.maxShield * 30;

            guardShip.speedDivisor = 1;
            guardShip.statusColor = Color.White;

            if (prevScreen == "War Room" && wrTurn == 0) { hegemonyJumping = false; hegemonyShip.alpha = 255; hegemonyShip.jumpAlpha = 255; }
            else { hegemonyJumping = true; }

            hegemonyShip.alive = true;
            hegemonyShip.damageMultiplier = 1;
            // The hegemony tracks two hardpoint indices, A and B, where the guard has one.
            hegemonyHardpointA = 0;
            hegemonyHardpointB = 0;

            hegemonyShip.statusColor = Color.White;
            hegemonyShip.speedDivisor = 1;

            // The remaining flags are cleared for both sides alike.
            invulnerable = false;

            jumped = false;

            jumping = 0;
            jumpTimer = 0;

            overloaded = false;
            overloading = false;

            scanning = false;

            // sgSpecialRotation restarts at 0.
            sgSpecialRotation = 0.0f;

            // Support is crossed: a sector with guardSupport disables the hegemony ship, and one
            // with hegemonySupport disables the guard. Both can be set at once. Skirmishes never
            // disable either side.
            if (prevScreen == "War Room")
            {
                if (sectors[wrSectorJump].guardSupport) { hegemonyDisabled = true; }
                else { hegemonyDisabled = false; }

                if (sectors[wrSectorJump].hegemonySupport) { guardDisabled = true; }
                else { guardDisabled = false; }
            }
            else { guardDisabled = false; hegemonyDisabled = false; }



            // Only sgSpecial 1, 6 and 7 get nonzero starting timers. The indigo nebula rolls
            // sgTimer1 in 4..11, sgTimer2 in 8..22 and sgTimer3 in 15..45. The asteroid field and
            // orange nebula roll sgTimer1 in 120..240. All ranges fit in a Byte, so the casts
            // cannot wrap.
            if (sgSpecial == 6) { sgTimer1 = (Byte)diceRoll.Next(4, 12); }

            else if (sgSpecial == 1 || sgSpecial == 7) { sgTimer1 = (Byte)diceRoll.Next(120, 241); }

            else { sgTimer1 = 0; }

            if (sgSpecial == 6)
            {
                sgTimer2 = (Byte)diceRoll.Next(8, 23);
                sgTimer3 = (Byte)diceRoll.Next(15, 46);
            }

            else { sgTimer2 = 0; sgTimer3 = 0; }

            thrusting = false;

            whitewashAlpha = 0;

            // If no player is on side 1, the guard ship's AI fields are seeded; the same test for
            // side 2 seeds the hegemony ship below. The camera code below treats side 1 as the
            // guard ship and side 2 as the hegemony ship.
            if (player1Side != 1 && player2Side != 1)
            {
                // ID 6 gets mode 1, with no AITimer1 or point. Every other ID gets mode 2,
                // AITimer1 in 300..599 and a random point with both coordinates in 460..1700. That
                // is one wider than the raiders' 460..1699, because the bound here is 1701.
                if (guardShip.ID != 6)
                {
                    guardShip.AITimer1 = diceRoll.Next(300, 600);

                    guardShip.mode = 2;

                    guardShip.xPoint = diceRoll.Next(460, 1701);
                    guardShip.yPoint = diceRoll.Next(460, 1701);
                }

                else { guardShip.mode = 1; }

                // AITimer4 grows with difficulty: 600..899, 900..1799 and 1200..2399 for levels 1
                // to 3. ID 6 gets exactly half of each range: 300..449, 450..899 and 600..1199. A
                // difficulty outside 1..3 leaves AITimer4 untouched here.
                if (guardDifficulty == 1)
                {
                    if (guardShip.ID != 6) { guardShip.AITimer4 = diceRoll.Next(600, 900); }
                    else { guardShip.AITimer4 = diceRoll.Next(300, 450); }
                }

                else if (guardDifficulty == 2)
                {
                    if (guardShip.ID != 6) { guardShip.AITimer4 = diceRoll.Next(900, 1800); }
                    else { guardShip.AITimer4 = diceRoll.Next(450, 900); }
                }

                else if (guardDifficulty == 3)
                {
                    if (guardShip.ID != 6) { guardShip.AITimer4 = diceRoll.Next(1200, 2400); }
                    else { guardShip.AITimer4 = diceRoll.Next(600, 1200); }
                }
            }

            // Same seeding for the hegemony ship when no player is on side 2, with the same ranges
            // and the same ID 6 exception.
            if (player1Side != 2 && player2Side != 2)
            {
                if (hegemonyShip.ID != 6)
                {
                    hegemonyShip.AITimer1 = diceRoll.Next(300, 600);

                    hegemonyShip.mode = 2;

                    hegemonyShip.xPoint = diceRoll.Next(460, 1701);
                    hegemonyShip.yPoint = diceRoll.Next(460, 1701);
                }

                else { hegemonyShip.mode = 1; }

                if (hegemonyDifficulty == 1)
                {
                    if (hegemonyShip.ID != 6) { hegemonyShip.AITimer4 = diceRoll.Next(600, 900); }
                    else { hegemonyShip.AITimer4 = diceRoll.Next(300, 450); }
                }

                else if (hegemonyDifficulty == 2)
                {
                    if (hegemonyShip.ID != 6) { hegemonyShip.AITimer4 = diceRoll.Next(900, 1800); }
                    else { hegemonyShip.AITimer4 = diceRoll.Next(450, 900); }
                }

                else if (hegemonyDifficulty == 3)
                {
                    if (hegemonyShip.ID != 6) { hegemonyShip.AITimer4 = diceRoll.Next(1200, 2400); }
                    else { hegemonyShip.AITimer4 = diceRoll.Next(600, 1200); }
                }
            }

            // With a single human and sgCamera 0, the camera goes to that player's ship. Exactly
            // one of player1Side and player2Side is nonzero here, so the inner test picks it.
            // Every other case (zero or two humans, or a nonzero sgCamera) uses the midpoint view
            // in the else branch.
            if (humanPlayers == 1 && sgCamera == 0)
            {
                if (player1Side != 0)
                {
                    if (player1Side == 1) { sgCamPos = guardShip.position; }
                    else { sgCamPos = hegemonyShip.position; }
                }

                else
                {
                    if (player2Side == 1) { sgCamPos = guardShip.position; }
                    else { sgCamPos = hegemonyShip.position; }
                }

                // The camera point is clamped to X 640..1520 and Y 360..1800. Example: a guard at
                // (468, 1080) gives (640, 1080), and a hegemony at (1692, 1080) gives (1520,
                // 1080). sgScale is not set on this path.
                if (sgCamPos.X < 640) { sgCamPos.X = 640; }
                if (sgCamPos.X > 1520) { sgCamPos.X = 1520; }

                if (sgCamPos.Y < 360) { sgCamPos.Y = 360; }
                if (sgCamPos.Y > 1800) { sgCamPos.Y = 1800; }
            }

            else
            {
                // Midpoint of the two ships; with the start points passed above it is (1080,
                // 1080).
                sgCamPos.X = (guardShip.position.X + hegemonyShip.position.X) / 2.0f;
                sgCamPos.Y = (guardShip.position.Y + hegemonyShip.position.Y) / 2.0f;

                // The zoom shrinks by 0.01 per 22 units of separation. The distance is capped at
                // 1342, so sgScale bottoms out at 1 - 0.61 = 0.39. Example: the start separation
                // of 1224 gives 1224 / 22 = 55.64, and sgScale about 0.444.
                float shipDistance = Vector2.Distance(guardShip.position, hegemonyShip.position);
                if (shipDistance > 1342) { shipDistance = 1342; }
                sgScale = 1.0f - 0.01f * (shipDistance / 22.0f);
            }

            // The first skirmish with player 1 on a side opens the quick data screen instead of
            // starting play, loading the guard or hegemony page according to opMenuString1. The
            // music does not start on this path.
            if (firstSkirmish == true && player1Side > 0)
            {
                sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                if (opMenuString1 == "Guard") { texDataback = Content.Load<Texture2D>("GFX\\Database\\Database G4"); }
                else { texDataback = Content.Load<Texture2D>("GFX\\Database\\Database H4"); }
                screenState = ScreenState.QuickSGData;
            }

            else
            {
                // Otherwise the music starts and the screen switches straight to play.
                MediaPlayer.Play(bgmShootingGallery);
                

                // The volume is bgmVolume plus 0.2, so 0.5 gives 0.7. With bgmVolume 0 the volume
                // is not set here.
                if (bgmVolume > 0) { MediaPlayer.Volume = bgmVolume + 0.2f; }

                // screenState is set last, after every field above is ready.
                screenState = ScreenState.ShootingGallery;
            }



        }







    }
}

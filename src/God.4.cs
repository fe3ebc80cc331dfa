/*
 * Loads the game's textures, sound effects, songs and font in five batches spread over many calls,
 * then builds the explosion, ship and sound-instance objects that depend on them. UpdateLoading
 * uses loadMarker to choose the next batch and drawMarker as a countdown between batches. A batch
 * runs only when the countdown is 0; it then sets the countdown to 30 and advances loadMarker.
 * Every step, the countdown included, is skipped while Guide.IsVisible is true or the game is not
 * active, so loading pauses instead of advancing. After the last batch, loadMarker is 5,
 * drawMarker is reset to 120 and screenState becomes ScreenState.Waiting.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace The_Adhara_War
{
    public partial class God : Game
    {
        /// <summary>
        /// Advances the staged loader by at most one batch per call. The if/else-if chain pairs
        /// loadMarker 0 to 4 with drawMarker == 0, so only one batch can match. A batch that runs
        /// sets drawMarker to 30, which blocks every batch until the decrement at the end brings it
        /// back to 0. Counting only calls where the guide is hidden and the game is active: batch 0
        /// runs on call 1 and leaves drawMarker at 29; calls 2 to 30 bring it to 0; batch 1 runs on
        /// call 31, batch 2 on call 61, batch 3 on call 91 and batch 4 on call 121.
        /// </summary>
        void UpdateLoading ()
		{
            // Batch 0 needs both markers at 0, so loading starts from the beginning only if both
            // fields hold 0 before the first call. A loadMarker outside 0 to 4 matches no batch,
            // and then only the countdown at the end of the method does anything.
            if (drawMarker == 0 && loadMarker == 0)
            {
				// Guide.IsVisible is true while the system guide overlay is showing, and IsActive
				// is false while the game window is not the active one. In either case this batch
				// is skipped and both markers stay as they are, so the same batch is tried again
				// on the next call.
				if (!Guide.IsVisible && IsActive)
				{
					// Batch 0 loads the title image, the engaged and menu select sounds, the
					// purchase and quit messages, and the meter and icon textures under GFX\\SG.
					// Content.Load takes an asset name relative to the content root, with no file
					// extension, which is why the backslashes are escaped. If an asset cannot be
					// found, Content.Load throws before the markers at the end of the batch are
					// changed, so the batch is never marked as done.
					sfxEngaged = Content.Load <SoundEffect> ("SFX\\Engaged");
               		sfxMenuSelect = Content.Load <SoundEffect> ("SFX\\Menu Select");
	                texDisplay = Content.Load <Texture2D> ("GFX\\System\\Game Title");
	                texRetirePurchaseMessage = Content.Load <Texture2D> ("GFX\\System\\Retire Purchase Message");
	                texPurchaseFailMessage = Content.Load <Texture2D> ("GFX\\System\\Purchase Fail Message");
	                texQuitMessage = Content.Load <Texture2D> ("GFX\\System\\Quit Message");
	                cardMeter120 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 120 SG");
	                cardMeter140 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 140 SG");
	                cardMeter160 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 160 SG");
	                cardMeter200 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 200 SG");
	                cardMeter240 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 240 SG");
               	 	cardMeter280 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 280 SG");
	                cardMeter40 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 40 SG");
	                cardMeter80 = Content.Load <Texture2D> ("GFX\\SG\\Meters\\Meter 80 SG");
	                iconBladeJump = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Blade Jump Icon");
	                iconCorvetteFlare = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Corvette Flare Icon");
	                iconDestroyerDamper = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Destroyer Damper Icon");
	                iconDisrupterBolt2 = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Disrupter Bolt 2 Icon");
	                iconDisrupterBolt = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Disrupter Bolt Icon");
	                iconDisrupterPulse2 = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Disrupter Pulse 2 Icon");
	                iconDisrupterPulse = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Disrupter Pulse Icon");
	                iconDreadnoughtDamper = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Dreadnought Damper Icon");
	                iconESBolt = Content.Load <Texture2D> ("GFX\\SG\\Icons\\ES Bolt Icon");
	                iconESPulse = Content.Load <Texture2D> ("GFX\\SG\\Icons\\ES Pulse Icon");
	                iconFlashMissile2 = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Flash Missile 2 Icon");
	                iconFlashMissile = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Flash Missile Icon");
	                iconGravitonBolt = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Graviton Bolt Icon");
	                iconGravitonPulse = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Graviton Pulse Icon");
	                iconHunterCloak = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Hunter Cloak Icon");
	                iconInvulnerability = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Invulnerability Icon");
	                iconLaserBolt = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Laser Bolt Icon");
	                iconLasherCloak = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Lasher Cloak Icon");
	                iconModulationPulse = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Modulation Pulse Icon");
	                iconNeutronBolt = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Neutron Bolt Icon");
	                iconNeutronPulse = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Neutron Pulse Icon");
	                iconOverload = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Overload Icon");
	                iconPlasmaPulse = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Plasma Pulse Icon");
	                iconProximityMine = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Proximity Mine Icon");
	                iconSB = Content.Load <Texture2D> ("GFX\\SG\\Icons\\SB Icon");
	                iconScan = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Scan Icon");
	                iconSeekerMissile = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Seeker Missile Icon");
	                iconSeekerMissile2 = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Seeker Missile 2 Icon");
	                iconShardstarJump = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Shardstar Jump Icon");
               		iconSliverMissile = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Sliver Missile Icon");
               		iconStrikeCruiserFlare = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Strike Cruiser Flare Icon");
               		iconThrust = Content.Load <Texture2D> ("GFX\\SG\\Icons\\Thrust Icon");
               		sfxBusterExplosion = Content.Load <SoundEffect> ("SFX\\Explosions\\Buster Blast");
               		// CreateInstance works only on a loaded SoundEffect, so it has to follow the
               		// Load on the line above. The instance is a single voice that can be adjusted
               		// and stopped on its own, unlike a fire-and-forget SoundEffect.Play.
               		sfiBusterExplosion = sfxBusterExplosion.CreateInstance ();
               		// Volume runs from 0 to 1, so 0.5f plays this explosion instance at half of
               		// full volume.
               		sfiBusterExplosion.Volume = 0.5f;
               		sfxFireflyExplosion = Content.Load <SoundEffect> ("SFX\\Explosions\\Missile Blast");
               		// These five fields all use the same asset name. ContentManager caches assets
               		// by name, so all five end up referring to one shared SoundEffect object and
               		// not to five separate copies.
               		sfxGuardExplosion0 = Content.Load <SoundEffect> ("SFX\\Placeholder");
               		sfxGuardExplosion1 = Content.Load <SoundEffect> ("SFX\\Placeholder");
               		sfxGuardExplosion2 = Content.Load <SoundEffect> ("SFX\\Placeholder");
               		sfxGuardProjectile1 = Content.Load <SoundEffect> ("SFX\\Placeholder");
               		sfxGuardProjectile2 = Content.Load <SoundEffect> ("SFX\\Placeholder");

               		// Starts the 30-step gap that must run out before batch 1 can begin. The
               		// decrement at the end of this same call already lowers it to 29.
               		drawMarker = 30;
              		// loadMarker is advanced only after every Load in the batch has returned, so a
              		// batch counts as done only once all of its assets are in memory.
              		loadMarker = 1;
				}
			}
			else if (drawMarker == 0 && loadMarker == 1)
			{
				// Same guard as batch 0: while the guide is showing or the game is inactive, batch
				// 1 waits and neither marker changes.
				if (!Guide.IsVisible && IsActive)
				{
	                // Batch 1 loads a tutorial message, the title menu, the button prompts and
	                // cursors, the cards and WR images for several ships and for the blue nebula,
	                // and the pause and forfeit boxes.
	                texTutorialMessage0 = Content.Load <Texture2D> ("GFX\\WR\\Tutorial Message 0");
	                texASelect = Content.Load <Texture2D> ("GFX\\System\\A Select");
	                sfxMenuCursorDown = Content.Load <SoundEffect> ("SFX\\Menu Cursor Down");
	                sfxMenuCursorUp = Content.Load <SoundEffect> ("SFX\\Menu Cursor Up");
	                texLockedBattlefieldMessage = Content.Load <Texture2D> ("GFX\\System\\Locked Battlefield Message");
	                texLockedScenarioMessage = Content.Load <Texture2D> ("GFX\\System\\Locked Scenario Message");
	                texMenu = Content.Load <Texture2D> ("GFX\\System\\Menus\\Title Menu 1");
	                texBerserkerWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Berserker WR");
	                texBerserkerWRJumper = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Berserker WR Jumper");
	                texBladeCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Ships\\Blade Card");
	                texBladeWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Blade WR");
	                texBladeWRJumper = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Blade WR Jumper");
	                texBlueNebulaCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Phenomena\\Blue Nebula Card");
               	 	texRandomCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Random Card");
	                texBlueNebulaWR = Content.Load <Texture2D> ("GFX\\WR\\Phenomena\\Blue Nebula WR");
	                texBExit = Content.Load <Texture2D> ("GFX\\System\\B Exit");
	                texBReturn = Content.Load <Texture2D> ("GFX\\System\\B Return");
	                // texBustedBlast and texBustedExplosion are loaded here because batch 4 passes
	                // them to the Explosion constructors. Keeping the batches in marker order
	                // guarantees that this batch runs before batch 4 reads them.
	                texBustedBlast = Content.Load <Texture2D> ("GFX\\SG\\Explosions\\Busted Blast");
	                texBustedExplosion = Content.Load <Texture2D> ("GFX\\SG\\Explosions\\Flash Missile Blast");
                	texCorvetteCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Ships\\Corvette Card");
                	texCorvetteWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Corvette WR");
	                texCorvetteWRJumper = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Corvette WR Jumper");
	                texCorvetteWRLights = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Lights\\Corvette WR Lights");
	                texCursorA = Content.Load <Texture2D> ("GFX\\System\\Cursor A");
	                texCursorB = Content.Load <Texture2D> ("GFX\\System\\Cursor B");
	                texCursorC = Content.Load <Texture2D> ("GFX\\System\\Cursor C");
	                texCursorD = Content.Load <Texture2D> ("GFX\\System\\Cursor D");
	                texCursorE = Content.Load <Texture2D> ("GFX\\System\\Cursor E");
	                texCursorNA = Content.Load <Texture2D> ("GFX\\WR\\Cursor NA");
	                texDestroyerCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Ships\\Destroyer Card");
	                texDestroyerWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Destroyer WR");
	                texDestroyerWRJumper = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Destroyer WR Jumper");
	                texDestroyerWRLights = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Lights\\Destroyer WR Lights");
	                texDreadnoughtCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Ships\\Dreadnought Card");
	                texDreadnoughtWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Dreadnought WR");
	                texASkip = Content.Load <Texture2D> ("GFX\\System\\A Skip");
	                texXPurchase = Content.Load <Texture2D> ("GFX\\System\\X Purchase");
	                texSGForfeitBox1 = Content.Load <Texture2D> ("GFX\\SG\\SG Forfeit Box 1");
	                texSGForfeitBox2 = Content.Load <Texture2D> ("GFX\\SG\\SG Forfeit Box 2");
	                texSGPauseBox1 = Content.Load <Texture2D> ("GFX\\SG\\SG Pause Box 1");
	                texSGPauseBox2 = Content.Load <Texture2D> ("GFX\\SG\\SG Pause Box 2");
               		// Last asset of batch 1. Anything added to this batch must come before the
               		// marker updates below, or it would not count as part of the batch.
               		texDataback = Content.Load <Texture2D> ("GFX\\Database\\Database G1");

               		// Same 30-step gap as after batch 0, this time before batch 2.
               		drawMarker = 30;
               		loadMarker = 2;
				}
			}
			else if (drawMarker == 0 && loadMarker == 2)
			{
				// Batch 2 has the same guard. A guide that opens during the gap stops both this
				// batch and the countdown before it.
				if (!Guide.IsVisible && IsActive)
				{
	                // Batch 2 loads the locked and engaged messages, more tutorial messages, the
	                // map grid and message box, the cards and WR images for phenomena, motherships
	                // and platforms, the shoulder and trigger icons, the sector barriers, the
	                // victory font and the window sounds.
	                texLockedMultiplayerMessage = Content.Load <Texture2D> ("GFX\\System\\Locked Multiplayer Message");
	                texEngagedMessage = Content.Load <Texture2D> ("GFX\\System\\Engaged Message");
	                texMagnetarCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Phenomena\\Magnetar Card");
	                texMagnetarWR = Content.Load <Texture2D> ("GFX\\WR\\Phenomena\\Magnetar WR");
	                texMapGrid = Content.Load <Texture2D> ("GFX\\WR\\Map Grid");
	                texMessageBox = Content.Load <Texture2D> ("GFX\\WR\\Message Box 1");
	                texTutorialMessage1 = Content.Load <Texture2D> ("GFX\\WR\\Tutorial Message 1");
	                texTutorialMessage3 = Content.Load <Texture2D> ("GFX\\WR\\Tutorial Message 3");
	                texTutorialMessage4 = Content.Load <Texture2D> ("GFX\\WR\\Tutorial Message 4");
	                texTutorialMessage6 = Content.Load <Texture2D> ("GFX\\WR\\Tutorial Message 6");
               	 	texMicrosingularityCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Microsingularity Card");
               	 	texMicrosingularityWR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Microsingularity WR");
               	 	texMine = Content.Load<Texture2D> ("GFX\\SG\\Weapons\\Proximity Mine");
	                texMothershipCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Ships\\Mothership Card");
	                texMothershipCoreWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Mothership Core WR");
	                texMothershipIcon = Content.Load <Texture2D> ("GFX\\System\\Mothership Icon");
	                texMothershipWR = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Mothership WR");
	                texMothershipWRJumper = Content.Load <Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Mothership WR Jumper");
	                texNeutronStarCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Phenomena\\Neutron Star Card");
	                texNeutronStarWR = Content.Load <Texture2D> ("GFX\\WR\\Phenomena\\Neutron Star WR");
	                texNovaCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Phenomena\\Nova Card");
	                texNovaWR = Content.Load <Texture2D> ("GFX\\WR\\Phenomena\\Nova WR");
	                texOpenSpaceCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Phenomena\\Open Space Card");
	                texOrangeNebulaCard = Content.Load <Texture2D> ("GFX\\System\\Cards\\Phenomena\\Orange Nebula Card");
	                texOrangeNebulaWR = Content.Load <Texture2D> ("GFX\\WR\\Phenomena\\Orange Nebula WR");
	                // texOverloadBlast is read in batch 4, where overloadExplosion is built from
	                // it, so it must be loaded in this batch or an earlier one.
	                texOverloadBlast = Content.Load <Texture2D>("GFX\\SG\\Explosions\\Overload Blast");
	                texPatrolCruiserCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Ships\\Patrol Cruiser Card");
	                // texShip uses the same asset name as many texture fields in this and later
	                // batches. Because of the cache, all of those fields refer to one Texture2D
	                // object.
	                texShip = Content.Load <Texture2D>("GFX\\System\\Placeholder");
	                texShipyardGuardCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Platforms\\Shipyard Guard Card");
	                texShipyardGuardWR = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Shipyard Guard WR");
                	texShipyardGuardWRInactive = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Inactive\\Shipyard Guard WR Inactive");
                	texShipyardGuardWRLights = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Lights\\Shipyard Guard WR Lights");
                	texShipyardHegemonyCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Platforms\\Shipyard Hegemony Card");
                	texShipyardHegemonyWR = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Shipyard Hegemony WR");
                	texShipyardHegemonyWRInactive = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Inactive\\Shipyard Hegemony WR Inactive");
                	texAPlayer = Content.Load <Texture2D>("GFX\\System\\A Player");
                	texAPlayer2 = Content.Load <Texture2D>("GFX\\System\\A Player 2");
               		texBRetire = Content.Load <Texture2D>("GFX\\System\\B Retire");
                	// victoryFont is the only SpriteFont this method loads. It goes through the
                	// same Content.Load call as the textures, just with the SpriteFont type
                	// argument.
                	victoryFont  = Content.Load <SpriteFont>("GFX\\System\\Pescadero 48");
                	texBlackwashFade = Content.Load <Texture2D>("GFX\\System\\Blackwash Fade");
                	// texProjectile1 and texProjectile2 share one asset name, so both hold the
                	// same cached texture.
                	texProjectile1 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texProjectile2 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texPulsarCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Phenomena\\Pulsar Card");
                	texPulsarWR = Content.Load <Texture2D>("GFX\\WR\\Phenomena\\Pulsar WR");
                	texRedNebulaCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Phenomena\\Red Nebula Card");
                	texRedNebulaWR = Content.Load <Texture2D>("GFX\\WR\\Phenomena\\Red Nebula WR");
                	texRefineryGuardCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Platforms\\Refinery Guard Card");
                	texRefineryGuardWR = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Refinery Guard WR");
                	texRefineryGuardWRInactive = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Inactive\\Refinery Guard WR Inactive");
                	texRefineryGuardWRLights = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Lights\\Refinery Guard WR Lights");
                	texRefineryHegemonyCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Platforms\\Refinery Hegemony Card");
                	texRefineryHegemonyWR = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Refinery Hegemony WR");
                	texRefineryHegemonyWRInactive = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Inactive\\Refinery Hegemony WR Inactive");
                	texRSGuard = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Right Shoulder Icon Guard");
                	texRSHegemony = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Right Shoulder Icon Hegemony");
                	texRTGuard = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Right Trigger Icon Guard");
                	texRTHegemony = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Right Trigger Icon Hegemony");
                	texSectorBarrierA = Content.Load <Texture2D>("GFX\\SG\\Barriers\\Sector Barrier A");
                	// texSectorBarrier is given a reference to the same Texture2D object as
                	// texSectorBarrierA, not a copy, so it starts out as barrier A. Later
                	// assigning another texture to texSectorBarrier leaves texSectorBarrierA
                	// unchanged.
                	texSectorBarrier = texSectorBarrierA;
                	texSectorBarrierB = Content.Load <Texture2D>("GFX\\SG\\Barriers\\Sector Barrier B");
                	texSectorBarrierC = Content.Load <Texture2D>("GFX\\SG\\Barriers\\Sector Barrier C");
                	texSectorBarrierD = Content.Load <Texture2D>("GFX\\SG\\Barriers\\Sector Barrier D");
                	texSectorMask = Content.Load <Texture2D>("GFX\\WR\\Sector Mask");
                	texSeekerMissileThrust = Content.Load <Texture2D>("GFX\\SG\\Ships\\Effects\\Seeker Missile Thrust");
                	// The three backdrop fields share one asset name, so they all refer to the
                	// same cached texture.
                	texSGBackdrop1 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texSGBackdrop2 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texSGBackdrop3 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	sfxMenuReturn = Content.Load <SoundEffect>("SFX\\Menu Return");
                	sfxWindowClose = Content.Load <SoundEffect>("SFX\\Window Close");
                	sfxWindowOpen = Content.Load <SoundEffect>("SFX\\Window Open");

                	// Arms the gap before batch 3. As with the earlier batches, the batch chain
                	// cannot match again until this value has counted down to 0.
                	drawMarker = 30;
                	loadMarker = 3;
				}
			}
			else if (drawMarker == 0 && loadMarker == 3)
			{
				// Batch 3 is guarded the same way. Its loads run only in a call where the guide is
				// hidden and the game is active.
				if (!Guide.IsVisible && IsActive)
				{
                	// Batch 3 loads later tutorial messages, the sigils, the scenario cards, the
                	// dreadnought, hunter, intercepter, behemoth, lasher and ISBT images, the
                	// array platform images, the WR command prompts, the left shoulder and trigger
                	// icons, the credit image, and the gate jump, cloak, command and explosion
                	// sounds.
                	texTutorialMessage18 = Content.Load <Texture2D>("GFX\\WR\\Tutorial Message 18");
                	texTutorialMessage19 = Content.Load <Texture2D>("GFX\\WR\\Tutorial Message 19");
                	texTutorialMessage20 = Content.Load <Texture2D>("GFX\\WR\\Tutorial Message 20");
                	texTutorialMessage21 = Content.Load <Texture2D>("GFX\\WR\\Tutorial Message 21");
                	texTutorialMessage23 = Content.Load<Texture2D>("GFX\\WR\\Tutorial Message 23");
                	texSigilGuard = Content.Load <Texture2D>("GFX\\WR\\Sigil Guard");
                	texSigilHegemony = Content.Load <Texture2D>("GFX\\WR\\Sigil Hegemony");
                	texBeachheadCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\Beachhead Card");
                	texTheFiringLineCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\The Firing Line Card");
                	texHemorrhageCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\Hemorrhage Card");
                	texAttritionCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\Attrition Card");
                	texValiantCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\Valiant Card");
                	texTheStandCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\The Stand Card");
                	texReprisalCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\Reprisal Card");
                	texDefiantCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Scenarios\\Defiant Card");
                	sfxGateJump = Content.Load <SoundEffect>("SFX\\Gate Jump");
                	sfxCloak = Content.Load <SoundEffect>("SFX\\Effects\\Cloaking Device");
                	texDreadnoughtWRJumper = Content.Load <Texture2D>("GFX\\WR\\Ships\\Jumpers\\Dreadnought WR Jumper");
                	texDreadnoughtWRLights = Content.Load <Texture2D>("GFX\\WR\\Ships\\Lights\\Dreadnought WR Lights");
                	// The explosion and ship texture fields that follow from here share one asset
                	// name, so the cache gives each of them the same texture object.
                	texExplosion0 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texExplosion1 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texExplosion2 = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texFirefly = Content.Load <Texture2D>("GFX\\SG\\Ships\\Firefly");
                	texFireflyBlast = Content.Load <Texture2D>("GFX\\SG\\Explosions\\Firefly Blast");
                	texFlashMissileThrust = Content.Load <Texture2D>("GFX\\SG\\Ships\\Effects\\Flash Missile Thrust");
                	texGeneratorShield = Content.Load <Texture2D>("GFX\\SG\\Barriers\\Generator Shield");
                	texGreenNebulaCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Phenomena\\Green Nebula Card");
                	texGreenNebulaWR = Content.Load <Texture2D>("GFX\\WR\\Phenomena\\Green Nebula WR");
               		texGuardShip = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texGuardShipJumper = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texGuardShipLights = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texGuardShipShield = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texGuardSpecialA = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texGuardSpecialB = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texHegemonyGateCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Platforms\\Hegemony Gate Card");
                	texHegemonyShip = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texHegemonyShipJumper = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texHegemonySpecialA = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texHegemonySpecialB = Content.Load <Texture2D>("GFX\\System\\Placeholder");
                	texHunterCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Ships\\Hunter Card");
               		texHunterWR = Content.Load <Texture2D>("GFX\\WR\\Ships\\Hunter WR");
                	texHunterWRJumper = Content.Load <Texture2D>("GFX\\WR\\Ships\\Jumpers\\Hunter WR Jumper");
                	texIndigoNebulaCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Phenomena\\Indigo Nebula Card");
                	texIndigoNebulaWR = Content.Load <Texture2D>("GFX\\WR\\Phenomena\\Indigo Nebula WR");
                	texIntercepterCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Ships\\Intercepter Card");
                	texRandomGuardCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Ships\\Random Guard Card");
                	texRandomHegemonyCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Ships\\Random Hegemony Card");
                	texIntercepterWR = Content.Load <Texture2D>("GFX\\WR\\Ships\\Intercepter WR");
                	texIntercepterWRJumper = Content.Load <Texture2D>("GFX\\WR\\Ships\\Jumpers\\Intercepter WR Jumper");
                	texIntercepterWRLights = Content.Load <Texture2D>("GFX\\WR\\Ships\\Lights\\Intercepter WR Lights");
                	texISBTCard = Content.Load <Texture2D>("GFX\\System\\Cards\\Ships\\ISBT Card");
                	sfxJumpDrive2 = Content.Load <SoundEffect>("SFX\\Effects\\Jump Drive B");
                	sfxOverloadExplosion = Content.Load<SoundEffect>("SFX\\Explosions\\Mothership Blast");
                	sfxCommandA = Content.Load <SoundEffect>("SFX\\Command A");
                	sfxCommandB = Content.Load <SoundEffect>("SFX\\Command B");
                	texArrayHegemonyWRInactive = Content.Load <Texture2D>("GFX\\WR\\Platforms\\Inactive\\Array Hegemony WR Inactive");
               		texABuild = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Build");
               		texABuildDisabled = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Build Disabled");
               		texAConfirm = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Confirm");
               		texAContinue = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Continue");
               		texAJump = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Jump");
               		texAMore = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A More");
               		texATitle = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Title");
               		texARepair = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Repair");
               		texARepairDisabled = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Repair Disabled");
               		texAShip = Content.Load <Texture2D> ("GFX\\WR\\Commands\\A Ship");
               		texAsteroidFieldCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Asteroid Field Card");
               		texAsteroidFieldWR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Asteroid Field WR");
               		texBarrierGenerator = Content.Load<Texture2D> ("GFX\\SG\\Barriers\\Barrier Generator");
               		texBCancel = Content.Load <Texture2D> ("GFX\\WR\\Commands\\B Cancel");
               		texBClose = Content.Load <Texture2D> ("GFX\\WR\\Commands\\B Close");
               		texBEnd = Content.Load <Texture2D> ("GFX\\WR\\Commands\\B End");
               		texBEndDisabled = Content.Load <Texture2D> ("GFX\\WR\\Commands\\B End Disabled");
               		texBehemothCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Ships\\Behemoth Card");
               		texBehemothWR = Content.Load<Texture2D> ("GFX\\WR\\Ships\\Behemoth WR");
               		texBehemothWRJumper = Content.Load<Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Behemoth WR Jumper");
               		texBerserkerCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Ships\\Berserker Card");
               		sfxHegemonyExplosion0 = Content.Load<SoundEffect> ("SFX\\Placeholder");
               		sfxRaiderExplosion0 = Content.Load<SoundEffect> ("SFX\\Explosions\\Berserker Blast");
               		sfxRaiderExplosion1 = Content.Load<SoundEffect> ("SFX\\Explosions\\Bolt Blast");
               		// sfxSectorBuster uses the same asset name as sfxBuster in batch 4. Once both
               		// have loaded, they refer to one cached SoundEffect.
               		sfxSectorBuster = Content.Load <SoundEffect> ("SFX\\Effects\\Sector Buster");
               		texAdharaCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Adhara Card");
               		texAdharaWR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Adhara WR");
               		texArrayGuardCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Platforms\\Array Guard Card");
               		texArrayGuardWR = Content.Load<Texture2D> ("GFX\\WR\\Platforms\\Array Guard WR");
               		texArrayGuardWRInactive = Content.Load<Texture2D> ("GFX\\WR\\Platforms\\Inactive\\Array Guard WR Inactive");
               		texArrayGuardWRLights = Content.Load<Texture2D> ("GFX\\WR\\Platforms\\Lights\\Array Guard WR Lights");
               		texArrayHegemonyCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Platforms\\Array Hegemony Card");
               		texArrayHegemonyWR = Content.Load<Texture2D> ("GFX\\WR\\Platforms\\Array Hegemony WR");
               		sfxWindowPageBack = Content.Load <SoundEffect>("SFX\\Window Page Back");
               		sfxWindowPageForward = Content.Load <SoundEffect>("SFX\\Window Page Forward");
               		texISBTWR = Content.Load<Texture2D> ("GFX\\WR\\Ships\\ISBT WR");
               		texISBTWRJumper = Content.Load<Texture2D> ("GFX\\WR\\Ships\\Jumpers\\ISBT WR Jumper");
               		texISBTWRLights = Content.Load<Texture2D> ("GFX\\WR\\Ships\\Lights\\ISBT WR Lights");
               		texLasherCard = Content.Load<Texture2D> ("GFX\\System\\Cards\\Ships\\Lasher Card");
               		texLasherWR = Content.Load<Texture2D> ("GFX\\WR\\Ships\\Lasher WR");
               		texLasherWRJumper = Content.Load<Texture2D> ("GFX\\WR\\Ships\\Jumpers\\Lasher WR Jumper");
               		texLRAdjust = Content.Load <Texture2D> ("GFX\\System\\LR Adjust");
               		texLSGuard = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Left Shoulder Icon Guard");
               		texLSHegemony = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Left Shoulder Icon Hegemony");
               		texLTGuard = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Left Trigger Icon Guard");
               		texLTHegemony = Content.Load <Texture2D> ("GFX\\SG\\Commands\\Left Trigger Icon Hegemony");
               		// sfxMineCloak repeats the asset name used for sfxCloak earlier in this batch,
               		// so the two fields refer to the same SoundEffect object.
               		sfxMineCloak = Content.Load <SoundEffect>("SFX\\Effects\\Cloaking Device");
               		texCredit = Content.Load<Texture2D>("GFX\\Credits\\CB Credit");

               		// Arms the gap before the final batch 4.
               		drawMarker = 30;
               		loadMarker = 4;
				}
			}
          	else if (drawMarker == 0 && loadMarker == 4)
			{
				// Batch 4 is guarded like the others. It is the last batch that loadMarker
				// selects.
				if (!Guide.IsVisible && IsActive)
				{
               		// Batch 4 loads the remaining tutorial messages, the three background songs,
               		// the effect sounds and their instances, the patrol cruiser, planet, plasma
               		// storm, shardstar, strike cruiser, sun and violet nebula images, and the X
               		// and Y command prompts. It then builds the objects that use the textures
               		// loaded in earlier batches.
               		texTutorialMessage8 = Content.Load<Texture2D> ("GFX\\WR\\Tutorial Message 8");
               		texTutorialMessage10 = Content.Load<Texture2D> ("GFX\\WR\\Tutorial Message 10");
               		texTutorialMessage13 = Content.Load<Texture2D> ("GFX\\WR\\Tutorial Message 13");
               		texTutorialMessage15 = Content.Load<Texture2D> ("GFX\\WR\\Tutorial Message 15");
               		texTutorialMessage16 = Content.Load<Texture2D> ("GFX\\WR\\Tutorial Message 16");
               		// Content.Load<Song> only loads the song. Playback starts only when the song
               		// is passed to MediaPlayer.
               		bgmShootingGallery = Content.Load <Song> ("SFX\\BGM\\Shooting Gallery");
               		bgmCredits = Content.Load <Song> ("SFX\\BGM\\Credits");
               		bgmWarRoom = Content.Load <Song> ("SFX\\BGM\\War Room");
               		sfxBuster = Content.Load <SoundEffect> ("SFX\\Effects\\Sector Buster");
               		sfxDamper = Content.Load <SoundEffect> ("SFX\\Effects\\Energy Damper");
               		sfxFlare = Content.Load <SoundEffect> ("SFX\\Effects\\Disrupter Flare");
					sfxInvulnerability = Content.Load <SoundEffect>("SFX\\Effects\\Invulnerability Shield");
					sfiInvulnerability = sfxInvulnerability.CreateInstance ();
					// With IsLooped set, the invulnerability instance repeats once played until
					// Stop is called on it. IsLooped has to be set before the instance is first
					// played.
					sfiInvulnerability.IsLooped = true;
					// Pitch runs from -1 to 1, so -1.0f plays this instance a full octave lower
					// than the recorded sound; Volume 0.5f then halves its loudness.
					sfiInvulnerability.Pitch = -1.0f;
					sfiInvulnerability.Volume = 0.5f;
					sfxOverload = Content.Load <SoundEffect> ("SFX\\Effects\\Core Overload");
					sfxThrust = Content.Load <SoundEffect> ("SFX\\Effects\\Plasmic Thrust");
               	 	// The thrust sound gets its own looping instance so that it can be started and
               	 	// stopped as one continuous sound.
               	 	sfiThrust = sfxThrust.CreateInstance ();
               		sfiThrust.IsLooped = true;
               		// 0.05f on the 0 to 1 scale plays the looping thrust at five percent of full
               		// volume.
               		sfiThrust.Volume = 0.05f;
                	// These three asset names were already loaded in batch 3 for the raider
                	// explosion sounds. The cache returns those same objects here without reading
                	// the files again.
                	sfxPlasmaStormBlast1 = Content.Load<SoundEffect>("SFX\\Explosions\\Bolt Blast");
                	sfxPlasmaStormBlast2 = Content.Load<SoundEffect>("SFX\\Explosions\\Pulse Blast");
                	sfxPlasmaStormBlast3 = Content.Load<SoundEffect>("SFX\\Explosions\\Berserker Blast");
	               	sfxHegemonyExplosion1 = Content.Load <SoundEffect> ("SFX\\Placeholder");
	               	sfxHegemonyExplosion2 = Content.Load <SoundEffect> ("SFX\\Placeholder");
	               	sfxHegemonyProjectile1 = Content.Load <SoundEffect> ("SFX\\Placeholder");
	               	sfxHegemonyProjectile2 = Content.Load <SoundEffect> ("SFX\\Placeholder");
	               	// sfxJumpDrive1 and sfxRaiderJumpDrive1 share one asset name, and
	               	// sfxRaiderJumpDrive2 shares its name with sfxJumpDrive2 from batch 3, so each
	               	// pair refers to one SoundEffect.
	               	sfxJumpDrive1 = Content.Load <SoundEffect>("SFX\\Effects\\Jump Drive A");
	               	sfxRaiderJumpDrive1 = Content.Load <SoundEffect>("SFX\\Effects\\Jump Drive A");
	               	sfxRaiderJumpDrive2 = Content.Load <SoundEffect>("SFX\\Effects\\Jump Drive B");
                	texPatrolCruiserWR = Content.Load<Texture2D>("GFX\\WR\\Ships\\Patrol Cruiser WR");
                	texPatrolCruiserWRJumper = Content.Load<Texture2D>("GFX\\WR\\Ships\\Jumpers\\Patrol Cruiser WR Jumper");
                	texPatrolCruiserWRLights = Content.Load<Texture2D>("GFX\\WR\\Ships\\Lights\\Patrol Cruiser WR Lights");
	               	texPlanetClass1Card = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Planet Class 1 Card");
	               	texPlanetClass1WR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Planet Class 1 WR");
	               	texPlanetClass2Card = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Planet Class 2 Card");
	               	texPlanetClass2WR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Planet Class 2 WR");
	               	texPlanetClass3Card = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Planet Class 3 Card");
	               	texPlanetClass3WR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Planet Class 3 WR");
	               	texPlanetClass4Card = Content.Load<Texture2D> ("GFX\\System\\Cards\\Phenomena\\Planet Class 4 Card");
	               	texPlanetClass4WR = Content.Load<Texture2D> ("GFX\\WR\\Phenomena\\Planet Class 4 WR");
	               	texPlanetSide = Content.Load <Texture2D> ("GFX\\WR\\Planet Side");
	               	texPlasmaStorm1 = Content.Load <Texture2D>("GFX\\SG\\Phenomena\\Plasma Storm 1");
	               	texPlasmaStorm2 = Content.Load <Texture2D>("GFX\\SG\\Phenomena\\Plasma Storm 2");
	               	texPlasmaStorm3 = Content.Load <Texture2D>("GFX\\SG\\Phenomena\\Plasma Storm 3");
               		texPlasmaStormBlast1 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Plasma Bolt Blast");
               		texPlasmaStormBlast2 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Plasma Pulse Blast");
               		texPlasmaStormBlast3 = Content.Load<Texture2D>("GFX\\SG\\Explosions\\Plasma Storm Blast");
                	texSGGuardMeter = Content.Load<Texture2D>("GFX\\System\\Placeholder");
                	texSGHegemonyMeter = Content.Load<Texture2D>("GFX\\System\\Placeholder");
                	texSGPlatform = Content.Load<Texture2D>("GFX\\System\\Placeholder");
                	texSGPlatformLights = Content.Load<Texture2D>("GFX\\System\\Placeholder");
                	texShardstarCard = Content.Load<Texture2D>("GFX\\System\\Cards\\Ships\\Shardstar Card");
                	texShardstarWR = Content.Load<Texture2D>("GFX\\WR\\Ships\\Shardstar WR");
                	texShardstarWRJumper = Content.Load<Texture2D>("GFX\\WR\\Ships\\Jumpers\\Shardstar WR Jumper");
                	texSlider = Content.Load<Texture2D>("GFX\\System\\Slider");
                	texStrikeCruiserCard = Content.Load<Texture2D>("GFX\\System\\Cards\\Ships\\Strike Cruiser Card");
                	texStrikeCruiserWR = Content.Load<Texture2D>("GFX\\WR\\Ships\\Strike Cruiser WR");
                	texStrikeCruiserWRJumper = Content.Load<Texture2D>("GFX\\WR\\Ships\\Jumpers\\Strike Cruiser WR Jumper");
                	texStrikeCruiserWRLights = Content.Load<Texture2D>("GFX\\WR\\Ships\\Lights\\Strike Cruiser WR Lights");
                	texSunCard = Content.Load<Texture2D>("GFX\\System\\Cards\\Phenomena\\Sun Card");
                	texSunWR = Content.Load<Texture2D>("GFX\\WR\\Phenomena\\Sun WR");
                	texVioletNebulaCard = Content.Load<Texture2D>("GFX\\System\\Cards\\Phenomena\\Violet Nebula Card");
                	texVioletNebulaWR = Content.Load<Texture2D>("GFX\\WR\\Phenomena\\Violet Nebula WR");
                	texWhitewashFade = Content.Load <Texture2D>("GFX\\System\\Whitewash Fade");
                	texXAssign = Content.Load<Texture2D> ("GFX\\WR\\Commands\\X Assign");
                	texXPlatform = Content.Load<Texture2D> ("GFX\\WR\\Commands\\X Platform");
                	texXScrap = Content.Load<Texture2D> ("GFX\\WR\\Commands\\X Scrap");
                	texXScrapDisabled = Content.Load<Texture2D> ("GFX\\WR\\Commands\\X Scrap Disabled");
                	texYDetonate = Content.Load<Texture2D> ("GFX\\WR\\Commands\\Y Detonate");
                	texYInfo = Content.Load <Texture2D> ("GFX\\System\\Y Info");
                	sfxScanner = Content.Load <SoundEffect> ("SFX\\Effects\\Deep Scanner");
               	 	// sfiScanner keeps the SoundEffectInstance defaults: not looped, full volume,
               	 	// pitch 0.
               	 	sfiScanner = sfxScanner.CreateInstance ();
               	 	
               	 	// From here the batch builds objects instead of loading assets. This Explosion
               	 	// takes texBustedExplosion from batch 1, so this code depends on the batches
               	 	// running in marker order.
               	 	bustedExplosion = new Explosion (texBustedExplosion);
               	 	
					// Eight Explosion objects are preallocated, each with texBustedBlast. The loop
					// bound below must match this length of 8: a larger bound would throw
					// IndexOutOfRangeException, and a smaller one would leave null slots.
					bustedExplosions = new Explosion [8];
					for (int i = 0; i < 8; i++)
					{
					    bustedExplosions [i] = new Explosion (texBustedBlast);
					}
					
					// This array and the later ones through sgRaiders are created with length 0.
					// Each loop that follows runs no iterations, and each field ends up holding an
					// empty, non-null array.
					fireflyExplosions = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    fireflyExplosions [i] = new Explosion (texPlaceholder);
					}
					
					// new Vector2 (0.0f) sets both X and Y to 0, the same value as Vector2.Zero.
					// The numeric arguments are all zero as well.
					guardShip = new Ship (0.0f, 0, 0, 0.0f, 0, 0, 0, texPlaceholder, new Vector2 (0.0f));
					
					guardShipExplosion0 = new Explosion (texPlaceholder);
					
					guardShipExplosions1 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    guardShipExplosions1 [i] = new Explosion (texPlaceholder);
					}
					
					guardShipExplosions2 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    guardShipExplosions2 [i] = new Explosion (texPlaceholder);
					}
					
					guardShipProjectiles1 = new Projectile [0];
					for (int i = 0; i < 0; i++)
					{
						guardShipProjectiles1 [i] = new Projectile (0, 0.0f, 0, 0.0f, texPlaceholder);
					}
					
					guardShipProjectiles2 = new Projectile [0];
					for (int i = 0; i < 0; i++)
					{
						guardShipProjectiles2 [i] = new Projectile (0, 0.0f, 0, 0.0f, texPlaceholder);
					}
					
					// Built the same way as guardShip, from zero arguments and the same texture
					// field.
					hegemonyShip = new Ship (0.0f, 0, 0, 0.0f, 0, 0, 0, texPlaceholder, new Vector2 (0.0f));
					
					hegemonyShipExplosion0 = new Explosion (texPlaceholder);
					
					hegemonyShipExplosions1 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    hegemonyShipExplosions1 [i] = new Explosion (texPlaceholder);
					}
					
					hegemonyShipExplosions2 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    hegemonyShipExplosions2 [i] = new Explosion (texPlaceholder);
					}
					
					hegemonyShipProjectiles1 = new Projectile [0];
					for (int i = 0; i < 0; i++)
					{
						hegemonyShipProjectiles1 [i] = new Projectile (0, 0.0f, 0, 0.0f, texPlaceholder);
					}
					
					hegemonyShipProjectiles2 = new Projectile [0];
					for (int i = 0; i < 0; i++)
					{
						hegemonyShipProjectiles2 [i] = new Projectile (0, 0.0f, 0, 0.0f, texPlaceholder);
					}
					
					// overloadExplosion takes texOverloadBlast, which was loaded in batch 2.
					overloadExplosion = new Explosion (texOverloadBlast);
					
					plasmaStorms1 = new PlasmaStorm [0];
					for (int i = 0; i < 0; i++)
					{
						plasmaStorms1 [i] = new PlasmaStorm (0, texPlaceholder);
					}
					
					plasmaStorms2 = new PlasmaStorm [0];
					for (int i = 0; i < 0; i++)
					{
						plasmaStorms2 [i] = new PlasmaStorm (0, texPlaceholder);
					}
					
					plasmaStorms3 = new PlasmaStorm [0];
					for (int i = 0; i < 0; i++)
					{
						plasmaStorms3 [i] = new PlasmaStorm (0, texPlaceholder);
					}
					
					plasmaStormExplosions1 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    plasmaStormExplosions1 [i] = new Explosion (texPlaceholder);
					}
					
					plasmaStormExplosions2 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    plasmaStormExplosions2 [i] = new Explosion (texPlaceholder);
					}
					
					plasmaStormExplosions3 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    plasmaStormExplosions3 [i] = new Explosion (texPlaceholder);
					}
					
					proximityMines = new Mine [0];
					for (int i = 0; i < 0; i++)
					{
						proximityMines [i] = new Mine (texPlaceholder);
					}
					
					raiderExplosions0 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    raiderExplosions0 [i] = new Explosion (texPlaceholder);
					}
					
					raiderExplosions1 = new Explosion [0];
					for (int i = 0; i < 0; i++)
					{
					    raiderExplosions1 [i] = new Explosion (texPlaceholder);
					}
					
					raiderProjectiles = new Projectile [0];
					for (int i = 0; i < 0; i++)
					{
						raiderProjectiles [i] = new Projectile (0, 0.0f, 0, 0.0f, texPlaceholder);
					}
					
					sectors = new Sector [0];
					for (int i = 0; i < 0; i++)
					{
						sectors [i] = new Sector (0, 0, 0, 0, 0, 0, 0, 0, texPlaceholder, texPlaceholder, texPlaceholder, texPlaceholder, texPlaceholder, texPlaceholder);
					}
					
					sgFireflies = new Firefly [0];
					for (int i = 0; i < 0; i++)
					{
						sgFireflies [i] = new Firefly (texPlaceholder);
					}
					
					sgRaiders = new Ship [0];
					for (int i = 0; i < 0; i++)
					{
						sgRaiders [i] = new Ship (0.0f, 0, 0, 0.0f, 0, 0, 0, texPlaceholder, new Vector2 (0.0f));
					}
					
               		// Batch 4 sets the countdown to 30 like the others. Because loadMarker becomes
               		// 5, no batch follows, and 30 is the value the check below is looking for.
               		drawMarker = 30;
               		loadMarker = 5;
				}
			}
			// This test checks the counter's value, so it matches any call that begins with
			// drawMarker at 30 and loadMarker at 5. In the call that finishes batch 4 it matches
			// at once, because that batch has just set both values, so the switch to waiting
			// happens in that same call.
			if (drawMarker == 30 && loadMarker == 5 && !Guide.IsVisible && IsActive)
			{
				// The final countdown is 120 instead of 30. The decrement below lowers it to 119
				// in this same call.
				drawMarker = 120;
				// Moves screenState on to ScreenState.Waiting. This method itself never reads
				// screenState.
				screenState = ScreenState.Waiting;
			}
			// The countdown uses the same guide and focus conditions as the batches, so calls made
			// while the guide is open or the game is in the background are not counted. The > 0
			// test stops it at 0 instead of going negative.
			if (!Guide.IsVisible && IsActive && drawMarker > 0)
			{
				// The decrement comes last in the method, so a counter just set to 30 or 120 above
				// loses one step in the same call. A gap of 30 therefore covers the batch's own
				// call plus 29 more before it reaches 0.
				drawMarker --;
			}
        }
    }
}

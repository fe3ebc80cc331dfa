/*
 * Holds the long-lived state of an XNA Framework Game subclass as private instance fields. None of
 * the declarations has an initializer, so every field starts at its type's default until some
 * method assigns it: false, 0, 0f, null, or a zeroed struct. The fields are grouped by type: bool
 * flags, byte, float and int values, Color and Vector2 structs, arrays of game-object types,
 * PlayerIndex values, audio and font handles, and a long run of Texture2D handles. All of them
 * belong to the one Game object, so a value written during one Update call is still there for the
 * Draw that follows and for later frames. The reference-typed fields, including the content
 * handles and arrays, stay null until assigned, and using one before then fails at that call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_Adhara_War
{
    public partial class God : Game
    {
        /// <summary>
        /// The XNA Framework builds the GraphicsDevice through this manager. It has to be
        /// constructed together with the Game, before Initialize runs, or no device exists to draw
        /// with.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// A SpriteBatch can only be constructed once a GraphicsDevice exists. Every batch of
        /// sprite and text calls on it must sit between one Begin and the matching End, and calling
        /// Begin twice without End throws.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// Like every bool field in this class, this one starts false. Code that reads it before
        /// any assignment sees false.
        /// </summary>
        private bool buttonReleasedP1A;
        private bool buttonReleasedP2A;
        private bool buttonReleasedP1B;
        private bool buttonReleasedP2B;
        private bool buttonReleasedP1X;
        private bool buttonReleasedP2X;
        private bool buttonReleasedP1Y;
        private bool buttonReleasedP2Y;
        private bool buttonReleasedP1Down;
        private bool buttonReleasedP2Down;
        private bool buttonReleasedP1Left;
        private bool buttonReleasedP2Left;
        private bool buttonReleasedP1LeftShoulder;
        private bool buttonReleasedP1Right;
        private bool buttonReleasedP2Right;
        private bool buttonReleasedP1RightShoulder;
        private bool buttonReleasedP1Start;
        private bool buttonReleasedP1Up;
        private bool buttonReleasedP2Up;
        private bool phenomSlider;
        private bool resourceSlider;
        private bool scaleSlider;
        private bool transSlider;
        private bool skRandomGuard;
        private bool skRandomHegemony;
        private bool skRandomPhenom;
        private bool TorF;
        private bool buttonReleasedPGA;
        private bool buttonReleasedPHA;
        private bool buttonReleasedPGB;
        private bool buttonReleasedPHB;
        private bool buttonReleasedPGX;
        private bool buttonReleasedPHX;
        private bool buttonReleasedPGY;
        private bool buttonReleasedPHY;
        private bool buttonReleasedPGDown;
        private bool buttonReleasedPHDown;
        private bool buttonReleasedPGLeft;
        private bool buttonReleasedPHLeft;
        private bool buttonReleasedPGLeftShoulder;
        private bool buttonReleasedPHLeftShoulder;
        private bool buttonReleasedPGRight;
        private bool buttonReleasedPHRight;
        private bool buttonReleasedPGRightShoulder;
        private bool buttonReleasedPHRightShoulder;
        private bool buttonReleasedPGUp;
        private bool buttonReleasedPHUp;
        private bool busted;
        private bool busting;
        private bool cloaked;
        private bool cloaking;
        private bool collision;
        private bool damping;
        private bool decloaking;
        private bool flaring;
        private bool guardDisabled;
        private bool guardJumping;
        private bool hegemonyDisabled;
        private bool hegemonyJumping;
        private bool invulnerable;
        private bool jumped;
        private bool overloaded;
        private bool overloading;
        private bool scanning;
        private bool thrusting;

        private bool defeat;
        private bool guardClear;
        private bool guardGuardStats;
        private bool guardHegemonyStats;
        private bool guardVictory;
        private bool hegemonyClear;
        private bool hegemonyGuardStats;
        private bool hegemonyHegemonyStats;
        private bool hegemonyVictory;
        private bool player2Engaged;
        private bool tutorial;
        private bool buttonReleasedPGStart;
        private bool buttonReleasedPHStart;
        private bool gamePaused;
        private bool guardPaused;
        private bool hegemonyPaused;
        private bool forfeitQ;
        private bool bgmSlider;
        private bool declaringWar;
        private bool failedPurchase;
        private bool firstNewGame;
        private bool firstSkirmish;
        private bool guardPad;
        private bool hegemonyPad;
        private bool lockedFeature;
        private bool lockedMultiplayer;
        private bool playerOneGuardStats;
        private bool playerOneHegemonyStats;
        private bool playerOnePaused;

        /// <summary>
        /// A byte holds 0 to 255. C# does byte arithmetic in int, so storing a result back here
        /// needs an explicit cast. In the default unchecked context that cast wraps instead of
        /// throwing: (byte)(255 + 1) stores 0, and (byte)(0 - 1) stores 255.
        /// </summary>
        private byte alphaTracker;
        private byte cursorSelect;
        private byte guardDifficulty;
        private byte guardSelect;
        private byte hegemonyDifficulty;
        private byte hegemonySelect;
        private byte humanPlayers;
        private byte menuScaleSetter;
        private byte menuSelect;
        private byte menuTrans;
        private byte ngPhenomena;
        private byte ngResources;
        private byte player1Side;
        private byte player2Side;
        private byte guardID;
        private byte guardMoves;
        private byte guardRefineries;
        private byte hegemonyID;
        private byte hegemonyMoves;
        private byte hegemonyRefineries;
        private byte sgVictory;
        private byte shipMoved;
        private byte shipMovedX;
        private byte shipMovedY;
        /// <summary>
        /// Timer-named bytes share the 0 to 255 limit. If one were stepped once per Update at the
        /// XNA default fixed step of 1/60 second, it could count at most 255 steps, which is 4.25
        /// seconds, before wrapping to 0.
        /// </summary>
        private byte waitTimer;
        private byte wrFirstMove;
        private byte wrFrame;
        private byte wrFrameTimer;
        private byte wrPhenomena;
        private byte wrPhase;
        private byte wrSectorGuard;
        private byte wrSectorHegemony;
        private byte wrTurn;

        private byte dataMarker;
        private byte guardShipyards;
        private byte hegemonyShipyards;
        private byte infoPage;
        private byte statsDisplay;
        private byte statsTimer;

        /// <summary>
        /// A byte spans the same 0 to 255 range as one channel of an XNA Color. So a value from
        /// these fields fits the Color(int r, int g, int b, int a) constructor without clamping.
        /// </summary>
        private byte barrierAlpha;
        private byte barrierTimer;
        private byte cloakTimer;
        private byte countdownTimer10;
        private byte countdownTimer100;
        private byte delayTimer1;
        private byte delayTimer2;
        private byte exposedTimer;
        private byte generatorShieldFrame;
        private byte guardHardpoint;
        private byte hegemonyHardpointA;
        private byte hegemonyHardpointB;
        private byte jumping;
        private byte jumpTimer;
        private byte missileFrame;
        private byte missileFrameTimer;
        private byte platformFrame;
        private byte platformFrameTimer;
        private byte PoN;
        private byte sgCamera;
        private byte sgLayers;
        private byte sgPlatform;
        private byte sgSpecial;
        private byte sgTimer1;
        private byte sgTimer2;
        private byte sgTimer3;
        private byte value2;
        private byte value4;
        private byte whitewashAlpha;
        private byte wrGuardEngagement;
        private byte wrGuardFleetManager;
        private byte wrGuardMaintenance;
        private byte wrGuardMode;
        private byte wrGuardPlatformManager;
        private byte wrGuardTemperament;
        private byte wrHegemonyEngagement;
        private byte wrHegemonyFleetManager;
        private byte wrHegemonyMaintenance;
        private byte wrHegemonyMode;
        private byte wrHegemonyPlatformManager;
        private byte wrHegemonyTemperament;

        private byte AIDelayTimer;
        private byte creditTracker;
        private byte drawMarker;
        private byte guardArrays;
        private byte hegemonyArrays;
        private byte loadMarker;
        private byte guardPlatforms;
        private byte hegemonyPlatforms;
        private byte tutorialMarker;

        /// <summary>
        /// default(Color) has all four channels at zero, which is fully transparent black. A sprite
        /// tinted with one of these before it is assigned draws as nothing under the usual alpha
        /// blending.
        /// </summary>
        private Color displayColor1;
        private Color displayColor2;
        private Color text1Color;
        private Color text2Color;
        private Color text3Color;
        private Color text4Color;
        private Color text5Color;
        private Color text6Color;

        private CommandState commandState;
        private InfoState infoState;

        /// <summary>
        /// Single Explosion references start null. Reading a member through one before it is
        /// assigned throws NullReferenceException.
        /// </summary>
        private Explosion bustedExplosion;
        private Explosion guardShipExplosion0;
        private Explosion hegemonyShipExplosion0;
        private Explosion overloadExplosion;

        /// <summary>
        /// Each array field is null until an array is created for it. Once created, its Length is
        /// fixed, so holding more elements than that means allocating a new array and copying
        /// across.
        /// </summary>
        private Explosion[] bustedExplosions;
        private Explosion[] fireflyExplosions;
        private Explosion[] guardShipExplosions1;
        private Explosion[] guardShipExplosions2;
        private Explosion[] hegemonyShipExplosions1;
        private Explosion[] hegemonyShipExplosions2;
        private Explosion[] plasmaStormExplosions1;
        private Explosion[] plasmaStormExplosions2;
        private Explosion[] plasmaStormExplosions3;
        private Explosion[] raiderExplosions0;
        private Explosion[] raiderExplosions1;

        private Firefly[] sgFireflies;

        /// <summary>
        /// Six Hardpoint references per side, numbered 1 to 6, all null until each is assigned
        /// separately.
        /// </summary>
        private Hardpoint guardShipHardpoint1;
        private Hardpoint guardShipHardpoint2;
        private Hardpoint guardShipHardpoint3;
        private Hardpoint guardShipHardpoint4;
        private Hardpoint guardShipHardpoint5;
        private Hardpoint guardShipHardpoint6;
        private Hardpoint hegemonyShipHardpoint1;
        private Hardpoint hegemonyShipHardpoint2;
        private Hardpoint hegemonyShipHardpoint3;
        private Hardpoint hegemonyShipHardpoint4;
        private Hardpoint hegemonyShipHardpoint5;
        private Hardpoint hegemonyShipHardpoint6;

        /// <summary>
        /// A float carries about seven significant digits, so repeated small steps drift. Adding
        /// 0.1f ten times gives 1.0000001f rather than 1f, and an exact equality test against 1f
        /// would then fail.
        /// </summary>
        private float bgmVolume;
        private float menuJumpX;
        private float menuJumpY;
        private float menuScale;
        private float raiderDepth;
        /// <summary>
        /// Where a float is passed as the rotation argument of SpriteBatch.Draw, it is read as
        /// radians: a full turn is about 6.2832f and a quarter turn about 1.5708f.
        /// </summary>
        private float sgPlatformRotation;
        private float sgScale;
        private float sgSpecialRotation;
        private float value1;
        private float variance;
        private float xPoint;
        private float yPoint;

        /// <summary>
        /// int fields start at 0 and reach 2,147,483,647. Unlike the byte fields, arithmetic on
        /// them can be stored back without a cast.
        /// </summary>
        private int chance;
        private int gateStrength;
        private int guardHull;
        private int guardMaxValue;
        private int guardPower;
        private int guardShield;
        private int hegemonyHull;
        private int hegemonyMaxValue;
        private int hegemonyPower;
        private int variable;

        private int ngText1Origin;
        private int ngText2Origin;
        private int ngText3Origin;
        private int opText1Origin;
        private int skCursorX;
        private int skCursorY;
        private int skText1Origin;
        private int skText2Origin;
        private int skText3Origin;
        private int value3;
        private int value5;
        private int value6;
        private int wrCursorXGuard;
        private int wrCursorYGuard;
        private int wrCursorXHegemony;
        private int wrCursorYHegemony;
        private int wrCursorXJump;
        private int wrCursorYJump;
        private int wrSectorJump;

        private int guardResources;
        private int guardPlatBuildCursor;
        private int guardShipBuildCursor;
        private int guardStrength;
        private int hegemonyResources;
        private int hegemonyPlatBuildCursor;
        private int hegemonyShipBuildCursor;
        private int hegemonyStrength;
        private int wrTurnNumber;
        private int guardStrengthMeter;
        private int guardVibTimer;
        private int hegemonyStrengthMeter;
        private int hegemonyVibTimer;

        private Mine[] proximityMines;

        private Projectile[] guardShipProjectiles1;
        private Projectile[] guardShipProjectiles2;
        private Projectile[] hegemonyShipProjectiles1;
        private Projectile[] hegemonyShipProjectiles2;
        private Projectile[] raiderProjectiles;

        private PlasmaStorm[] plasmaStorms1;
        private PlasmaStorm[] plasmaStorms2;
        private PlasmaStorm[] plasmaStorms3;

        /// <summary>
        /// PlayerIndex.One is the enum's zero value, so all four of these name the first controller
        /// until assigned. GamePad.GetState and GamePad.SetVibration take a PlayerIndex to choose
        /// which pad they act on.
        /// </summary>
        private PlayerIndex guardPlayer;
        private PlayerIndex hegemonyPlayer;
        private PlayerIndex playerOne;
        private PlayerIndex playerTwo;

        /// <summary>
        /// Random.Next(min, max) includes min and excludes max, so Next(1, 7) yields 1 through 6,
        /// and Next() never returns int.MaxValue. A Random instance is not thread-safe, so calls on
        /// this one generator belong on a single thread.
        /// </summary>
        private Random diceRoll;

        private ScreenState screenState;

        private Sector[] sectors;

        private Ship guardShip;
        private Ship hegemonyShip;

        private Ship[] sgRaiders;

        /// <summary>
        /// A Song is played through the static MediaPlayer, which plays one song at a time.
        /// Starting one of these replaces whatever song is playing, and volume and repeat settings
        /// live on MediaPlayer rather than on the Song.
        /// </summary>
        private Song bgmShootingGallery;
        private Song bgmCredits;
        private Song bgmTheme;
        private Song bgmWarRoom;

        /// <summary>
        /// Each SoundEffect.Play call starts an independent fire-and-forget playback. The same
        /// effect can therefore overlap itself, and once started, that playback cannot be paused or
        /// stopped.
        /// </summary>
        private SoundEffect sfxBusterExplosion;
        private SoundEffect sfxFireflyExplosion;
        private SoundEffect sfxGuardExplosion0;
        private SoundEffect sfxGuardExplosion1;
        private SoundEffect sfxGuardExplosion2;
        private SoundEffect sfxJumpDrive1;
        private SoundEffect sfxJumpDrive2;
        private SoundEffect sfxGuardProjectile1;
        private SoundEffect sfxGuardProjectile2;
        private SoundEffect sfxHegemonyExplosion0;
        private SoundEffect sfxHegemonyExplosion1;
        private SoundEffect sfxHegemonyExplosion2;
        private SoundEffect sfxHegemonyProjectile1;
        private SoundEffect sfxHegemonyProjectile2;
        private SoundEffect sfxOverloadExplosion;
        private SoundEffect sfxPlasmaStormBlast1;
        private SoundEffect sfxPlasmaStormBlast2;
        private SoundEffect sfxPlasmaStormBlast3;
        private SoundEffect sfxRaiderExplosion0;
        private SoundEffect sfxRaiderExplosion1;
        private SoundEffect sfxRaiderJumpDrive1;
        private SoundEffect sfxRaiderJumpDrive2;
        private SoundEffect sfxRaiderProjectile;
        private SoundEffect sfxSectorBuster;
        private SoundEffect sfxCommandA;
        private SoundEffect sfxCommandB;
        private SoundEffect sfxEngaged;
        private SoundEffect sfxGateJump;
        private SoundEffect sfxMenuCursorDown;
        private SoundEffect sfxMenuCursorUp;
        private SoundEffect sfxMenuReturn;
        private SoundEffect sfxMenuSelect;
        private SoundEffect sfxMineCloak;
        private SoundEffect sfxWindowClose;
        private SoundEffect sfxWindowOpen;
        private SoundEffect sfxWindowPageBack;
        private SoundEffect sfxWindowPageForward;
        private SoundEffect sfxBuster;
        private SoundEffect sfxCloak;
        private SoundEffect sfxDamper;
        private SoundEffect sfxFlare;
        private SoundEffect sfxInvulnerability;
        private SoundEffect sfxOverload;
        private SoundEffect sfxScanner;
        private SoundEffect sfxThrust;

        /// <summary>
        /// A SoundEffectInstance is a single controllable voice: it can loop, pause, resume and
        /// stop, and it reports its State. Calling Play on one that is already playing does not
        /// start a second copy, which is what separates these from the plain SoundEffect fields.
        /// </summary>
        private SoundEffectInstance sfiBusterExplosion;
        private SoundEffectInstance sfiInvulnerability;
        private SoundEffectInstance sfiScanner;
        private SoundEffectInstance sfiThrust;

        /// <summary>
        /// SpriteBatch.DrawString throws when the text contains a character the SpriteFont lacks
        /// and the font has no DefaultCharacter. SpriteFont.MeasureString returns the pixel size of
        /// a string, the figure needed to center or right-align it.
        /// </summary>
        private SpriteFont fontPescadero;
        private SpriteFont victoryFont;

        /// <summary>
        /// String fields start null. Reading Length on one, or passing it to MeasureString or
        /// DrawString before it is assigned, throws, whereas concatenating it with + treats null as
        /// an empty string.
        /// </summary>
        private String ngMenuString1;
        private String ngMenuString2;
        private String ngMenuString3;
        private String opMenuString1;
        private String skMenuString1;
        private String skMenuString2;
        private String skMenuString3;
        private String prevScreen;

        /// <summary>
        /// Each Texture2D starts null. An asset loaded through the Game's ContentManager is cached
        /// by that manager: loading the same asset name again returns the same object, and
        /// ContentManager.Unload disposes it, after which drawing with it throws
        /// ObjectDisposedException.
        /// </summary>
        private Texture2D texLSGuard;
        private Texture2D texLSHegemony;
        private Texture2D texLTGuard;
        private Texture2D texLTHegemony;
        private Texture2D texRSGuard;
        private Texture2D texRSHegemony;
        private Texture2D texRTGuard;
        private Texture2D texRTHegemony;
        private Texture2D texASelect;
        private Texture2D texBReturn;
        private Texture2D texCursorA;
        private Texture2D texCursorB;
        private Texture2D texDisplay;
        private Texture2D texLRAdjust;
        private Texture2D texMenu;
        private Texture2D texMenuBackdrop;
        private Texture2D texMessageBox;
        private Texture2D texPlaceholder;
        private Texture2D texScaler;
        private Texture2D texSlider;
        private Texture2D texYInfo;
        private Texture2D texGuardShip;
        private Texture2D texGuardShipJumper;
        private Texture2D texGuardShipLights;
        private Texture2D texGuardShipShield;
        private Texture2D texGuardSpecialA;
        private Texture2D texGuardSpecialB;
        private Texture2D texHegemonyShip;
        private Texture2D texHegemonyShipJumper;
        private Texture2D texHegemonySpecialA;
        private Texture2D texHegemonySpecialB;
        private Texture2D texMine;
        private Texture2D texMothershipIcon;
        private Texture2D texOverloadBlast;
        private Texture2D iconBladeJump;
        private Texture2D iconCorvetteFlare;
        private Texture2D iconDestroyerDamper;
        private Texture2D iconDisrupterBolt2;
        private Texture2D iconDisrupterBolt;
        private Texture2D iconDisrupterPulse2;
        private Texture2D iconDisrupterPulse;
        private Texture2D iconDreadnoughtDamper;
        private Texture2D iconESBolt;
        private Texture2D iconESPulse;
        private Texture2D iconFlashMissile2;
        private Texture2D iconFlashMissile;
        private Texture2D iconGravitonBolt;
        private Texture2D iconGravitonPulse;
        private Texture2D iconHunterCloak;
        private Texture2D iconInvulnerability;
        private Texture2D iconLaserBolt;
        private Texture2D iconLasherCloak;
        private Texture2D iconModulationPulse;
        private Texture2D iconNeutronBolt;
        private Texture2D iconNeutronPulse;
        private Texture2D iconOverload;
        private Texture2D iconPlasmaPulse;
        private Texture2D iconProximityMine;
        private Texture2D iconSB;
        private Texture2D iconScan;
        private Texture2D iconSeekerMissile;
        private Texture2D iconSeekerMissile2;
        private Texture2D iconShardstarJump;
        private Texture2D iconSliverMissile;
        private Texture2D iconStrikeCruiserFlare;
        private Texture2D iconThrust;
        private Texture2D texBarrierGenerator;
        private Texture2D texBustedBlast;
        private Texture2D texExplosion0;
        private Texture2D texExplosion1;
        private Texture2D texExplosion2;
        private Texture2D texFirefly;
        private Texture2D texFireflyBlast;
        private Texture2D texFlashMissileThrust;
        private Texture2D texGeneratorShield;
        private Texture2D texPlasmaStorm1;
        private Texture2D texPlasmaStorm2;
        private Texture2D texPlasmaStorm3;
        private Texture2D texPlasmaStormBlast1;
        private Texture2D texPlasmaStormBlast2;
        private Texture2D texPlasmaStormBlast3;
        private Texture2D texProjectile1;
        private Texture2D texProjectile2;
        private Texture2D texRaider;
        private Texture2D texRaiderExplosion0;
        private Texture2D texRaiderExplosion1;
        private Texture2D texRaiderJumper;
        private Texture2D texRaiderLights;
        private Texture2D texRaiderProjectile;
        private Texture2D texSectorBarrier;
        private Texture2D texSectorBarrierA;
        private Texture2D texSectorBarrierB;
        private Texture2D texSectorBarrierC;
        private Texture2D texSectorBarrierD;
        private Texture2D texSeekerMissileThrust;
        private Texture2D texSGBackdrop1;
        private Texture2D texSGBackdrop2;
        private Texture2D texSGBackdrop3;
        private Texture2D texSGGuardMeter;
        private Texture2D texSGHegemonyMeter;
        private Texture2D texSGPlatform;
        private Texture2D texSGPlatformLights;
        private Texture2D texShip;
        private Texture2D texWhitewashFade;
        private Texture2D texABuild;
        private Texture2D texABuildDisabled;
        private Texture2D texAConfirm;
        private Texture2D texAJump;
        private Texture2D texAMore;
        private Texture2D texARepair;
        private Texture2D texAShip;
        private Texture2D texBCancel;
        private Texture2D texBClose;
        private Texture2D texBEnd;
        private Texture2D texBEndDisabled;
        private Texture2D texXAssign;
        private Texture2D texXPlatform;
        private Texture2D texXScrap;
        private Texture2D texXScrapDisabled;
        private Texture2D texYDetonate;
        private Texture2D texAdharaWR;
        private Texture2D texAsteroidFieldWR;
        private Texture2D texBlueNebulaWR;
        private Texture2D texGreenNebulaWR;
        private Texture2D texIndigoNebulaWR;
        private Texture2D texMagnetarWR;
        private Texture2D texMicrosingularityWR;
        private Texture2D texNeutronStarWR;
        private Texture2D texNovaWR;
        private Texture2D texOrangeNebulaWR;
        private Texture2D texPlanetClass1WR;
        private Texture2D texPlanetClass2WR;
        private Texture2D texPlanetClass3WR;
        private Texture2D texPlanetClass4WR;
        private Texture2D texPulsarWR;
        private Texture2D texRedNebulaWR;
        private Texture2D texSunWR;
        private Texture2D texVioletNebulaWR;
        private Texture2D texBehemothWR;
        private Texture2D texBerserkerWR;
        private Texture2D texBladeWR;
        private Texture2D texCorvetteWR;
        private Texture2D texCorvetteWRLights;
        private Texture2D texDestroyerWR;
        private Texture2D texDestroyerWRLights;
        private Texture2D texDreadnoughtWR;
        private Texture2D texDreadnoughtWRLights;
        private Texture2D texHunterWR;
        private Texture2D texIntercepterWR;
        private Texture2D texIntercepterWRLights;
        private Texture2D texISBTWR;
        private Texture2D texISBTWRLights;
        private Texture2D texLasherWR;
        private Texture2D texMothershipCoreWR;
        private Texture2D texMothershipWR;
        private Texture2D texPatrolCruiserWR;
        private Texture2D texPatrolCruiserWRLights;
        private Texture2D texShardstarWR;
        private Texture2D texStrikeCruiserWR;
        private Texture2D texStrikeCruiserWRLights;
        private Texture2D texBehemothWRJumper;
        private Texture2D texBerserkerWRJumper;
        private Texture2D texBladeWRJumper;
        private Texture2D texCorvetteWRJumper;
        private Texture2D texDestroyerWRJumper;
        private Texture2D texDreadnoughtWRJumper;
        private Texture2D texHunterWRJumper;
        private Texture2D texIntercepterWRJumper;
        private Texture2D texISBTWRJumper;
        private Texture2D texLasherWRJumper;
        private Texture2D texMothershipWRJumper;
        private Texture2D texPatrolCruiserWRJumper;
        private Texture2D texShardstarWRJumper;
        private Texture2D texStrikeCruiserWRJumper;
        private Texture2D texArrayGuardWR;
        private Texture2D texArrayGuardWRInactive;
        private Texture2D texArrayGuardWRLights;
        private Texture2D texArrayHegemonyWR;
        private Texture2D texArrayHegemonyWRInactive;
        private Texture2D texHegemonyGateWR;
        private Texture2D texRefineryGuardWR;
        private Texture2D texRefineryGuardWRInactive;
        private Texture2D texRefineryGuardWRLights;
        private Texture2D texRefineryHegemonyWR;
        private Texture2D texRefineryHegemonyWRInactive;
        private Texture2D texShipyardGuardWR;
        private Texture2D texShipyardGuardWRLights;
        private Texture2D texShipyardGuardWRInactive;
        private Texture2D texShipyardHegemonyWR;
        private Texture2D texShipyardHegemonyWRInactive;
        private Texture2D texASkip;
        private Texture2D texBlackwashFade;
        private Texture2D texBustedExplosion;
        private Texture2D texCursorNA;
        private Texture2D texMapGrid;
        private Texture2D texPlanetSide;
        private Texture2D texSectorMask;
        private Texture2D texBehemothCard;
        private Texture2D texBerserkerCard;
        private Texture2D texBladeCard;
        private Texture2D texCorvetteCard;
        private Texture2D texDestroyerCard;
        private Texture2D texDreadnoughtCard;
        private Texture2D texHunterCard;
        private Texture2D texIntercepterCard;
        private Texture2D texISBTCard;
        private Texture2D texLasherCard;
        private Texture2D texMothershipCard;
        private Texture2D texPatrolCruiserCard;
        private Texture2D texShardstarCard;
        private Texture2D texStrikeCruiserCard;
        private Texture2D texAdharaCard;
        private Texture2D texAsteroidFieldCard;
        private Texture2D texBlueNebulaCard;
        private Texture2D texGreenNebulaCard;
        private Texture2D texIndigoNebulaCard;
        private Texture2D texMagnetarCard;
        private Texture2D texMicrosingularityCard;
        private Texture2D texNeutronStarCard;
        private Texture2D texNovaCard;
        private Texture2D texOpenSpaceCard;
        private Texture2D texOrangeNebulaCard;
        private Texture2D texPlanetClass1Card;
        private Texture2D texPlanetClass2Card;
        private Texture2D texPlanetClass3Card;
        private Texture2D texPlanetClass4Card;
        private Texture2D texPulsarCard;
        private Texture2D texRedNebulaCard;
        private Texture2D texSunCard;
        private Texture2D texVioletNebulaCard;
        private Texture2D texArrayGuardCard;
        private Texture2D texArrayHegemonyCard;
        private Texture2D texHegemonyGateCard;
        private Texture2D texRefineryGuardCard;
        private Texture2D texRefineryHegemonyCard;
        private Texture2D texShipyardGuardCard;
        private Texture2D texShipyardHegemonyCard;
        private Texture2D cardMeter120;
        private Texture2D cardMeter140;
        private Texture2D cardMeter160;
        private Texture2D cardMeter200;
        private Texture2D cardMeter240;
        private Texture2D cardMeter280;
        private Texture2D cardMeter40;
        private Texture2D cardMeter80;
        private Texture2D texCursorC;
        private Texture2D texCursorD;
        private Texture2D texCursorE;
        private Texture2D texIcon12;
        private Texture2D texAPlayer2;
        private Texture2D texBRetire;
        private Texture2D texSigilGuard;
        private Texture2D texSigilHegemony;
        private Texture2D texAContinue;
        private Texture2D texAPlayer;
        private Texture2D texBeachheadCard;
        private Texture2D texTheFiringLineCard;
        private Texture2D texHemorrhageCard;
        private Texture2D texAttritionCard;
        private Texture2D texValiantCard;
        private Texture2D texTheStandCard;
        private Texture2D texReprisalCard;
        private Texture2D texDefiantCard;
        private Texture2D texSGForfeitBox1;
        private Texture2D texSGForfeitBox2;
        private Texture2D texSGPauseBox1;
        private Texture2D texSGPauseBox2;
        private Texture2D texXPurchase;
        private Texture2D texARepairDisabled;
        private Texture2D texATitle;
        private Texture2D texBExit;
        private Texture2D texCredit;
        private Texture2D texDataback;
        private Texture2D texEngagedMessage;
        private Texture2D texLockedBattlefieldMessage;
        private Texture2D texLockedMultiplayerMessage;
        private Texture2D texLockedScenarioMessage;
        private Texture2D texPurchaseFailMessage;
        private Texture2D texQuitMessage;
        private Texture2D texRandomCard;
        private Texture2D texRandomGuardCard;
        private Texture2D texRandomHegemonyCard;
        private Texture2D texRetirePurchaseMessage;
        private Texture2D texTutorialMessage1;
        private Texture2D texTutorialMessage3;
        private Texture2D texTutorialMessage4;
        private Texture2D texTutorialMessage6;
        private Texture2D texTutorialMessage8;
        private Texture2D texTutorialMessage10;
        private Texture2D texTutorialMessage12;
        private Texture2D texTutorialMessage13;
        private Texture2D texTutorialMessage15;
        private Texture2D texTutorialMessage16;
        private Texture2D texTutorialMessage18;
        private Texture2D texTutorialMessage19;
        private Texture2D texTutorialMessage20;
        private Texture2D texTutorialMessage21;
        private Texture2D texTutorialMessage23;
        private Texture2D texTutorialMessage0;

        /// <summary>
        /// Vector2 is a mutable value type with a (0, 0) default. Writing field.X += 1f changes the
        /// field in place, but copying it into a local and changing the local leaves the field as
        /// it was until the copy is assigned back.
        /// </summary>
        private Vector2 guardSelectXY;
        private Vector2 hegemonySelectXY;
        private Vector2 menuCamPos;
        /// <summary>
        /// These twelve positions match the twelve Hardpoint fields above one for one by side and
        /// number, so a hardpoint added or removed on one list has a partner on the other.
        /// </summary>
        private Vector2 guardShipHardpoint1Pos;
        private Vector2 guardShipHardpoint2Pos;
        private Vector2 guardShipHardpoint3Pos;
        private Vector2 guardShipHardpoint4Pos;
        private Vector2 guardShipHardpoint5Pos;
        private Vector2 guardShipHardpoint6Pos;
        private Vector2 hegemonyShipHardpoint1Pos;
        private Vector2 hegemonyShipHardpoint2Pos;
        private Vector2 hegemonyShipHardpoint3Pos;
        private Vector2 hegemonyShipHardpoint4Pos;
        private Vector2 hegemonyShipHardpoint5Pos;
        private Vector2 hegemonyShipHardpoint6Pos;
        private Vector2 sgCamPos;
    }
}

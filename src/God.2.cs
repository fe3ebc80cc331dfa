/*
 * Sets up a 1280 by 720 fullscreen game, gives its shared state starting values, loads the startup
 * assets and runs the per-frame update. The constructor sets up the graphics device. Initialize
 * fills the many fields shared by the partial class and registers a GamerServicesComponent, and
 * only then calls base.Initialize, which in XNA goes on to LoadContent. LoadContent loads a font,
 * textures and the theme song and starts the music, exiting if any load fails. Each Update runs
 * exactly one handler chosen by screenState and then stores, for each tracked gamepad button,
 * whether it is currently released, so handlers always see the flags as they stood at the end of
 * the previous frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace The_Adhara_War
{	
	/// <summary>
	/// This is the main type for your game.
	/// </summary>
	public partial class God : Game
	{
		
		#region Starting Stuff
		
		/// <summary>
		/// Sets up the graphics device and the content root.
		/// </summary>
		public God()
		{
			//The different objects that we want to use.
			graphics = new GraphicsDeviceManager(this);
			// Every path passed to Content.Load in LoadContent is relative to this root, so a path
			// such as GFX\System\Icon 12 is looked up under Content.
			Content.RootDirectory = "Content";
			
			//The game window is set to 720p.
			graphics.PreferredBackBufferHeight = 720;
			// The 1280 by 720 back buffer matches the menuCamPos default of (640, 360) set in
			// Initialize, which is its exact centre.
			graphics.PreferredBackBufferWidth = 1280;
			
			//Fullscreen, because we can.
			graphics.IsFullScreen = true;
		}

		/// <summary>
		/// Allows the game to perform any initialization it needs to before starting to run.
		/// This is where it can query for any required services and load any non-graphic
		/// related content.  Calling base.Initialize will enumerate through any components
		/// and initialize them as well.
		/// </summary>
		protected override void Initialize()
		{	
			#region Defaults
			// Every field in this region is reset before base.Initialize, so LoadContent and the
			// first Update both see these values rather than the type defaults.
			AIDelayTimer = 0;
			alphaTracker = 0;
			
			bgmSlider = false;
			// bgmVolume must be set here because LoadContent, reached through base.Initialize
			// below, copies it into MediaPlayer.Volume; the theme therefore starts at 0.6.
			bgmVolume = 0.6f;
			
			// All release flags start true, so in the first frame every button counts as not
			// having been held in a previous frame; Update overwrites them with real pad state at
			// the end of that frame.
			buttonReleasedP1A = buttonReleasedP2A = true;
			buttonReleasedP1B = buttonReleasedP2B = true;
			buttonReleasedP1Down = buttonReleasedP2Down = true;
			buttonReleasedP1Left = buttonReleasedP2Left = true;
			// Player two has no shoulder or Start release flag, unlike player one and the guard
			// and hegemony pads below.
			buttonReleasedP1LeftShoulder = true;
			buttonReleasedP1Right = buttonReleasedP2Right = true;
			buttonReleasedP1RightShoulder = true;
			buttonReleasedP1Start = true;
			buttonReleasedP1Up = buttonReleasedP2Up = true;
			buttonReleasedP1X = buttonReleasedP2X = true;
			buttonReleasedP1Y = buttonReleasedP2Y = true;
			
			// The PG and PH flags follow the pads named by guardPlayer and hegemonyPlayer, while
			// the P1 and P2 flags follow playerOne and playerTwo; when a side is mapped to the
			// same pad as a player, both sets of flags read that same controller.
			buttonReleasedPGA = buttonReleasedPHA = true;
			buttonReleasedPGB = buttonReleasedPHB = true;
			buttonReleasedPGDown = buttonReleasedPHDown = true;
			buttonReleasedPGLeft = buttonReleasedPGLeftShoulder = true;
			buttonReleasedPHLeft = buttonReleasedPHLeftShoulder = true;
			buttonReleasedPGRight = buttonReleasedPGRightShoulder = true;
			buttonReleasedPHRight = buttonReleasedPHRightShoulder = true;
			buttonReleasedPGUp = buttonReleasedPHUp = true;
            buttonReleasedPGStart = buttonReleasedPHStart = true;
            buttonReleasedPGX = buttonReleasedPHX = true;
            buttonReleasedPGY = buttonReleasedPHY = true;
			
			chance = 0;
			collision = false;
			commandState = CommandState.None;
			// The component is added before base.Initialize so that base.Initialize initializes it
			// together with any other registered components.
			Components.Add(new GamerServicesComponent(this));
			creditTracker = 0;
			dataMarker = 1;
			
			declaringWar = false;
			defeat = false;
			// One Random instance is created here and shared by all code in the class that uses
			// diceRoll.
			diceRoll = new Random();
			displayColor1 = new Color(128, 172, 255);
			displayColor2 = new Color(128, 236, 255);
			drawMarker = 60;
			
			failedPurchase = false;
			firstNewGame = true;
			firstSkirmish = true;
			
			forfeitQ = false;
			gamePaused = false;
			gateStrength = 0;
			guardArrays = 0;
			guardClear = false;
			guardDifficulty = 2;
			guardDisabled = false;
			guardGuardStats = false;
			guardHegemonyStats = false;
			guardHull = 0;
			guardID = 0;
			guardMaxValue = 0;
			guardMoves = 0;
			guardPad = false;
			guardPaused = false;
			guardPower = 0;
			// The guard fields below and the hegemony fields that follow take the same starting
			// values, except that the guard has a guardShield field and the two selection
			// positions differ in x (531 for guard, 966 for hegemony).
			guardPlatBuildCursor = 538;
			guardPlatforms = 0;
			guardRefineries = 0;
			guardResources = 35;
			guardShield = 0;
			guardSelect = 8;
			guardSelectXY = new Vector2(531, 323);
			guardShipBuildCursor = 400;
			guardShipyards = 0;
			guardStrength = 0;
			guardStrengthMeter = 0;
			guardVibTimer = 0;
			guardVictory = false;
			
			hegemonyArrays = 0;
			hegemonyClear = false;
			hegemonyDifficulty = 2;
			hegemonyDisabled = false;
			hegemonyGuardStats = false;
			hegemonyHegemonyStats = false;
			hegemonyHull = 0;
			hegemonyID = 0;
			hegemonyMaxValue = 0;
			hegemonyMoves = 0;
			hegemonyPad = false;
			hegemonyPaused = false;
			hegemonyPower = 0;
			hegemonyPlatBuildCursor = 538;
			hegemonyPlatforms = 0;
			hegemonyRefineries = 0;
			hegemonyResources = 35;
			hegemonySelect = 8;
			hegemonySelectXY = new Vector2(966, 323);
			hegemonyShipBuildCursor = 400;
			hegemonyShipyards = 0;
			hegemonyStrength = 0;
			hegemonyStrengthMeter = 0;
			hegemonyVibTimer = 0;
			hegemonyVictory = false;
			
			// The game starts with one human player, with player1Side set to 1 and player2Side set
			// to 0.
			humanPlayers = 1;

			infoPage = 0;
			infoState = InfoState.None;
			
			loadMarker = 0;
			lockedFeature = false;
			lockedMultiplayer = false;
			
			menuCamPos = new Vector2(640, 360);
			menuScale = 1;
			menuScaleSetter = 1;
			menuSelect = 2;
			menuTrans = 160;
			missileFrame = 0;
			missileFrameTimer = 0;
			
			// Each new-game menu string is paired with its own text origin value, and the skirmish
			// menu below follows the same pattern.
			ngMenuString1 = "Player 1";
			ngMenuString2 = "Beachhead";
			ngMenuString3 = "AI (Normal)";
			ngPhenomena = 4;
			ngResources = 3;
			ngText1Origin = 40;
			ngText2Origin = 53;
			ngText3Origin = 61;
			opMenuString1 = "Guard";
			opText1Origin = 31;
			
			phenomSlider = false;
			playerOneGuardStats = false;
			playerOneHegemonyStats = false;
			playerOnePaused = false;
			player1Side = 1;
			player2Side = 0;
			player2Engaged = false;
			PoN = 0;
			
			raiderDepth = 0.492f;
			resourceSlider = false;
			scaleSlider = false;
			// Starting in ScreenState.Loading means the first Update call goes to UpdateLoading.
			screenState = ScreenState.Loading;
			sgPlatformRotation = 0;
			sgVictory = 0;
			shipMoved = 0;
			shipMovedX = 0;
			shipMovedY = 0;
			skRandomGuard = false;
			skRandomHegemony = false;
			skRandomPhenom= false;
			skMenuString1 = "Player 1";
			skMenuString2 = "Random";
			skMenuString3 = "AI (Normal)";
			skText1Origin = 40;
			skText2Origin = 42;
			skText3Origin = 61;
			sgCamera = 1;
			sgPlatform = 0;
			sgScale = 0.95f;
			statsDisplay = 0;
			statsTimer = 0;
			// Text colour slot two starts white and the other five start as displayColor1.
			text1Color = displayColor1;
			text2Color = Color.White;
			text3Color = displayColor1;
			text4Color = displayColor1;
			text5Color = displayColor1;
			text6Color = displayColor1;
			TorF = false;
			transSlider = false;
			tutorial = false;
			tutorialMarker = 0;
			variable = 0;
			variance = 0;
			
			wrCursorXGuard = 0;
			wrCursorXHegemony = 0;
			wrCursorXJump = 0;
			wrCursorYGuard = 0;
			wrCursorYHegemony = 0;
			wrCursorYJump = 0;
			wrFirstMove = 0;
			wrFrame = 0;
			wrFrameTimer = 0;
			wrGuardEngagement = 0;
			wrGuardFleetManager = 0;
			wrGuardMaintenance = 0;
			wrGuardMode = 0;
			wrGuardPlatformManager = 0;
			wrGuardTemperament = 0;
			wrHegemonyEngagement = 0;
			wrHegemonyFleetManager = 0;
			wrHegemonyMaintenance = 0;
			wrHegemonyMode = 0;
			wrHegemonyPlatformManager = 0;
			wrHegemonyTemperament = 0;
			wrPhase = 0;
			wrPhenomena = 5;
			wrSectorGuard = 0;
			wrSectorHegemony= 0;
			wrSectorJump = 0;
			wrTurn = 0;
			wrTurnNumber = 0;
			
			xPoint = 0;
			yPoint = 0;
			#endregion Defaults
			// base.Initialize comes last because it initializes the components and then calls
			// LoadContent, which relies on the defaults above, such as bgmVolume.
			base.Initialize();
		}

		/// <summary>
		/// LoadContent will be called once per game and is the place to load
		/// all of your content.
		/// </summary>
		protected override void LoadContent()
		{
			// The SpriteBatch is created outside the try, so a failure here is not caught by the
			// Exit handler below.
			spriteBatch = new SpriteBatch(GraphicsDevice);
			// If any asset or the song fails to load, control jumps straight to the catch and the
			// game exits, so the later loads in the block are skipped.
			try
			{
				fontPescadero = Content.Load<SpriteFont>(@"GFX\System\Pescadero 24");
				texIcon12 = Content.Load<Texture2D>(@"GFX\System\Icon 12");
				texPlaceholder = Content.Load<Texture2D>(@"GFX\System\Placeholder");
				texScaler = Content.Load<Texture2D>(@"GFX\System\Default Scaler");
				
				bgmTheme = Content.Load<Song>(@"SFX\BGM\Theme");
				// Playback starts before the volume is set; both happen in the same call to
				// LoadContent, before any frame is drawn.
				MediaPlayer.Play(bgmTheme);
				MediaPlayer.Volume = bgmVolume;
				
				texMenuBackdrop = Content.Load<Texture2D>(@"GFX\System\Backdrops\Loading Backdrop");
			}
			catch
			{
				// Exit only asks the game loop to stop; LoadContent returns normally afterwards.
				Exit();
			}
		}

		/// <summary>
		/// UnloadContent will be called once per game and is the place to unload
		/// all content.
		/// </summary>
		protected override void UnloadContent()
		{
		}
		
		#endregion Starting Stuff
		
		
		
		/// <summary>
		/// Allows the game to run logic such as updating the world,
		/// checking for collisions, gathering input, and playing audio.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Update(GameTime gameTime)
		{
			// One try covers both the dispatch and the button refresh; any exception from either
			// calls Exit, but base.Update below still runs because it sits outside the try.
			try
			{
				// Every time our update cycle starts, we check our current ScreenState.
				// 
				// This is an amazingly easy way to both check our location in the game world...
				// and to avoid having ~100 branching structures to keep track of all of our
				// parameters...
				switch (screenState)
				{
					// Only one handler runs per frame. A screenState value with no case here runs
					// no handler, but the button flags are still refreshed. A handler that changes
					// screenState only takes effect on the next Update.
					case ScreenState.Loading:
						{
							UpdateLoading();
							break;
						}
					case ScreenState.Waiting:
						{
							UpdateWaiting();
							break;
						}
					case ScreenState.LogoFade:
						{
							UpdateLogoFade();
							break;
						}
					case ScreenState.CreditFade:
						{
							UpdateCreditFade();
							break;
						}
					case ScreenState.ContinueFade:
						{
							UpdateContinueFade();
							break;
						}
					case ScreenState.TitleFade:
						{
							UpdateTitleFade();
							break;
						}
					case ScreenState.Retire:
						{
							UpdateRetire();
							break;
						}
					case ScreenState.TitleDetect:
						{
							UpdateTitleDetect();
							break;
						}
					case ScreenState.TitleMenu:
						{
							UpdateTitleMenu();
							break;
						}
					case ScreenState.NewGameMenu:
						{
							UpdateNewGameMenu();
							break;
						}
					case ScreenState.SkirmishMenu:
						{
							UpdateSkirmishMenu();
							break;
						}
					case ScreenState.OptionsMenu:
						{
							UpdateOptionsMenu();
							break;
						}
					case ScreenState.WarRoom:
						{
							UpdateWarRoom();
							break;
						}
					case ScreenState.ShootingGallery:
						{
							UpdateShootingGallery();
							break;
						}
					case ScreenState.Database:
						{
							UpdateDatabase();
							break;
						}
					case ScreenState.QuickNGData:
						{
							UpdateQuickNGData();
							break;
						}
					case ScreenState.QuickSGData:
					{	
						UpdateQuickSGData();
						break;
					}
				}
				
				#region Checking Button Release
				// The flags are refreshed after the handlers, so during a frame they describe the
				// previous frame. For example, if A is first pressed this frame, buttonReleasedP1A
				// is still true while the handler runs, so a handler that checks both the press
				// and this flag acts once. Here the flag becomes false, so while A stays held the
				// check fails until A is let go.
				buttonReleasedP1A = (GamePad.GetState(playerOne).Buttons.A == ButtonState.Released);
				buttonReleasedP2A = (GamePad.GetState(playerTwo).Buttons.A == ButtonState.Released);
				buttonReleasedP1B = (GamePad.GetState(playerOne).Buttons.B == ButtonState.Released);
				buttonReleasedP2B = (GamePad.GetState(playerTwo).Buttons.B == ButtonState.Released);
				buttonReleasedP1Down = (GamePad.GetState(playerOne).DPad.Down == ButtonState.Released);
				buttonReleasedP2Down = (GamePad.GetState(playerTwo).DPad.Down == ButtonState.Released);
				buttonReleasedP1Left = (GamePad.GetState(playerOne).DPad.Left == ButtonState.Released);
				buttonReleasedP2Left = (GamePad.GetState(playerTwo).DPad.Left == ButtonState.Released);
				buttonReleasedP1LeftShoulder = (GamePad.GetState(playerOne).Buttons.LeftShoulder == ButtonState.Released);
				buttonReleasedP1Right = (GamePad.GetState(playerOne).DPad.Right == ButtonState.Released);
				buttonReleasedP2Right = (GamePad.GetState(playerTwo).DPad.Right == ButtonState.Released);
				buttonReleasedP1RightShoulder = (GamePad.GetState(playerOne).Buttons.RightShoulder == ButtonState.Released);
				buttonReleasedP1Start = (GamePad.GetState(playerOne).Buttons.Start == ButtonState.Released);
				buttonReleasedP1Up = (GamePad.GetState(playerOne).DPad.Up == ButtonState.Released);
				buttonReleasedP2Up = (GamePad.GetState(playerTwo).DPad.Up == ButtonState.Released);
				buttonReleasedP1X = (GamePad.GetState(playerOne).Buttons.X == ButtonState.Released);
				buttonReleasedP2X = (GamePad.GetState(playerTwo).Buttons.X == ButtonState.Released);
				buttonReleasedP1Y = (GamePad.GetState(playerOne).Buttons.Y == ButtonState.Released);
				buttonReleasedP2Y = (GamePad.GetState(playerTwo).Buttons.Y == ButtonState.Released);
				
				// Every GamePad.GetState call reads the controller again, so each flag reflects
				// the pad at the moment of its own call.
				buttonReleasedPGA = (GamePad.GetState(guardPlayer).Buttons.A == ButtonState.Released);
				buttonReleasedPHA = (GamePad.GetState(hegemonyPlayer).Buttons.A == ButtonState.Released);
				buttonReleasedPGB = (GamePad.GetState(guardPlayer).Buttons.B == ButtonState.Released);
				buttonReleasedPHB = (GamePad.GetState(hegemonyPlayer).Buttons.B == ButtonState.Released);
				buttonReleasedPGDown = (GamePad.GetState(guardPlayer).DPad.Down == ButtonState.Released);
				buttonReleasedPHDown = (GamePad.GetState(hegemonyPlayer).DPad.Down == ButtonState.Released);
				buttonReleasedPGLeft = (GamePad.GetState(guardPlayer).DPad.Left == ButtonState.Released);
				buttonReleasedPGLeftShoulder = (GamePad.GetState(guardPlayer).Buttons.LeftShoulder == ButtonState.Released);
				buttonReleasedPHLeft = (GamePad.GetState(hegemonyPlayer).DPad.Left == ButtonState.Released);
				buttonReleasedPHLeftShoulder = (GamePad.GetState(hegemonyPlayer).Buttons.LeftShoulder == ButtonState.Released);
				buttonReleasedPGRight = (GamePad.GetState(guardPlayer).DPad.Right == ButtonState.Released);
				buttonReleasedPGRightShoulder = (GamePad.GetState(guardPlayer).Buttons.RightShoulder == ButtonState.Released);
				buttonReleasedPHRight = (GamePad.GetState(hegemonyPlayer).DPad.Right == ButtonState.Released);
				buttonReleasedPHRightShoulder = (GamePad.GetState(hegemonyPlayer).Buttons.RightShoulder == ButtonState.Released);
				buttonReleasedPGUp = (GamePad.GetState(guardPlayer).DPad.Up == ButtonState.Released);
				buttonReleasedPHUp = (GamePad.GetState(hegemonyPlayer).DPad.Up == ButtonState.Released);
				
				// Start, X and Y are tracked for both sides, but Start is tracked only for player
				// one among the numbered players.
				buttonReleasedPGStart = (GamePad.GetState(guardPlayer).Buttons.Start == ButtonState.Released);
				buttonReleasedPHStart = (GamePad.GetState(hegemonyPlayer).Buttons.Start == ButtonState.Released);
				buttonReleasedPGX = (GamePad.GetState(guardPlayer).Buttons.X == ButtonState.Released);
				buttonReleasedPHX = (GamePad.GetState(hegemonyPlayer).Buttons.X == ButtonState.Released);
				buttonReleasedPGY = (GamePad.GetState(guardPlayer).Buttons.Y == ButtonState.Released);
				buttonReleasedPHY = (GamePad.GetState(hegemonyPlayer).Buttons.Y == ButtonState.Released);
				#endregion Checking Button Release
			}
			catch
			{
				Exit();
			}
            // base.Update runs every frame, even after Exit was requested in the catch, and
            // updates registered components such as the GamerServicesComponent.
            base.Update(gameTime);
		}
	}
}

/*
 * Runs the campaign map frame by frame. UpdateWarRoom animates and refreshes the map on every
 * frame, then hands control to exactly one handler chosen by commandState and the flags: the
 * detonation fade, the victory check, StartTurn, the AI, the pause, the info card, or
 * UpdateCommand for a human side. Commands change the per-side cursors, commandState and the
 * shared sectors array. A jump only marks the ship as fading; AnimateWarRoom later calls
 * ArriveOrFight, which either moves the ship or hands the fight to the Shooting Gallery through
 * StartBattle. LeaveCampaign and RollCredits both go through EndCampaign to leave the map.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_Adhara_War
{
    public partial class God
    {
        #region War Room turn loop
        /// <summary>
        /// The campaign map. wrTurn 0 is the Guard's turn and 1 the Hegemony's; each turn starts
        /// in Reinforcement, then the side in turn commands from Root until it ends the turn.
        /// </summary>
        private void UpdateWarRoom()
        {
            // This runs before every check, so fades and meters keep moving even while paused or
            // while the Guide shows. A fade-out that ends here calls ArriveOrFight, which can
            // switch screenState to the battle.
            AnimateWarRoom();
            // A jump that ended in a battle has left the map: nothing is judged until it is over.
            if (screenState != ScreenState.WarRoom) return;
            // Counts, strengths, sight and the clear flags are rebuilt before any rule is judged,
            // so they reflect whatever the animation or last frame's command changed.
            RefreshMap();
            if (commandState == CommandState.SGDetonation || commandState == CommandState.Detonating || commandState == CommandState.AIDetonating)
            {
                // Until UpdateDetonation puts commandState back to Root, input and the victory
                // check both wait. A bust that wipes out a side is therefore judged after its
                // explosion has played.
                UpdateDetonation();
                return;
            }
            // While any ship is fading, nothing below runs: no victory check, no turn start and no
            // input.
            if (JumpInProgress() || Guide.IsVisible || !IsActive) return;
            if (commandState != CommandState.Victory && (guardClear || hegemonyClear))
            {
                // The Victory state keeps this from running twice. If both sides are clear in the
                // same frame, EnterVictory gives the victory to neither.
                EnterVictory();
                return;
            }
            if (commandState == CommandState.Reinforcement)
            {
                // EndTurn and LoadWarRoom leave Reinforcement, so StartTurn runs once at the start
                // of each turn and then leaves Root or GateJumping.
                StartTurn();
                return;
            }
            if (commandState == CommandState.GateJumping)
            {
                // StartTurn left a Gate ship fading in, and JumpInProgress held this branch until
                // the fade finished. Commands start only now.
                commandState = CommandState.Root;
                return;
            }
            if (commandState == CommandState.Victory)
            {
                // Only player one's pad moves on from the victory screen, whichever side it
                // played.
                if (GamePad.GetState(playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A) RollCredits();
                return;
            }
            // When UpdateTutorial returns true, it has taken the frame and nothing below runs.
            if (tutorial && UpdateTutorial()) return;
            // In an AI-against-AI campaign, player one's pad is the only way to pause. PausePress
            // reads it because no side is human.
            if (!HumanSide(1) && !HumanSide(2) && !gamePaused && PausePress(Buttons.Start)) { gamePaused = true; sfxWindowOpen.Play(0.1f, 0, 0); return; }
            // An AI turn runs only while the game is not paused. A paused AI game falls through to
            // the pause handling below.
            if (!HumanSide(wrTurn + 1) && !gamePaused)
            {
                // In the tutorial the Hegemony only passes its turns.
                if (tutorial) EndTurn(); else UpdateAITurn();
                return;
            }
            if (gamePaused)
            {
                // A resumes and B retires through LeaveCampaign. With a human side, SidePress
                // reads the pad of the side in turn.
                if (PausePress(Buttons.A)) { gamePaused = false; sfxWindowClose.Play(0.1f, 0, 0); }
                else if (PausePress(Buttons.B)) LeaveCampaign();
                return;
            }
            if (infoState != InfoState.None)
            {
                // Y opens the card from Root and also closes it here, so Y toggles it. Every other
                // input is ignored while the card shows.
                if (SidePress(Buttons.B) || SidePress(Buttons.Y)) { infoState = InfoState.None; sfxWindowClose.Play(0.1f, 0, 0); }
                return;
            }
            // Reached only on a human side's turn, with no pause, card, jump or special state
            // pending.
            UpdateCommand();
        }

        // Income, finished platforms, fresh moves and the Gate's reinforcements for the side
        // whose turn begins.
        private void StartTurn()
        {
            // wrTurn 0 gives side 1 (Guard) and wrTurn 1 gives side 2 (Hegemony).
            byte side = (byte)(wrTurn + 1);
            // Income is counted before platforms are finished below. A refinery built last turn is
            // still platformWIP here, so it first yields at the start of the following turn.
            if (side == 1) guardResources += Income(1); else hegemonyResources += Income(2);
            // For a side the AI plays, AIStartTurn runs after income and before this side's
            // platforms are activated and its moves refilled.
            if (!HumanSide(side)) AIStartTurn(side);
            int gate = -1;
            for (int i = 0; i < sectors.Length; i++)
            {
                Sector sector = sectors[i];
                // Only this side's unfinished platforms become active, and SetPlatformArt swaps in
                // their active sprite.
                if (PlatformSide(sector) == side && sector.platformWIP)
                {
                    sector.platformWIP = false;
                    SetPlatformArt(sector);
                }
                // Moves refill only for ships of the side in turn; the other side's ships keep
                // what they had left.
                if (ShipSide(sector.ship) == side) sector.shipMoves = sector.shipTotalMoves;
                if (sector.platform == 7 && sector.ownership == side) gate = i;
            }
            // Root is set first, so a side without a Gate, or one whose Gate sends no ship, starts
            // commanding at once.
            commandState = CommandState.Root;
            if (gate < 0) return;
            // gateStrength is a single counter that grows only at the turn start of whichever side
            // holds the Gate. With a gain of 1 and a threshold of 3, the third such turn brings a
            // class-3 ship and the counter falls to 0. In Foothold the gain of 4 brings a class-4
            // ship on the first turn.
            gateStrength += ngMenuString2 == "Foothold" ? wrGateGain * 4 : wrGateGain;
            // While the Gate's sector is occupied, the strength keeps growing. At 9 the next ship
            // is class 7 and 2 is carried over.
            if (sectors[gate].ship == 0 && gateStrength >= wrGateThreshold)
            {
                int shipClass = Math.Min(7, gateStrength);
                gateStrength -= shipClass;
                // Hegemony ship numbers are the class plus 7, so class 3 becomes ship 10.
                PutShip(gate, (byte)(side == 1 ? shipClass : shipClass + 7));
                // PutShip left the ship fully opaque. Setting alpha 0 and jumping 1 makes
                // AnimateWarRoom fade it in, and JumpInProgress blocks the turn meanwhile.
                sectors[gate].shipAlpha = 0;
                sectors[gate].shipJumping = 1;
                sfxGateJump.Play(0.1f, 0, 0);
                commandState = CommandState.GateJumping;
            }
        }

        // The side in turn's commands; each B steps back to the command before.
        private void UpdateCommand()
        {
            // Each side keeps its own map cursor, so the cursor is where that side left it at the
            // end of its last turn.
            byte side = (byte)(wrTurn + 1);
            int cursor = wrTurn == 0 ? wrSectorGuard : wrSectorHegemony;
            Sector here = sectors[cursor];
            // SideDirection is read in every state, even when the state ignores it, because it
            // also counts down the stick's repeat delay.
            Point move = SideDirection();
            switch (commandState)
            {
                // A move of the cursor wins over any button pressed in the same frame. X opens
                // platform building on an owned sector with no platform, or the platform menu on
                // the side's own platform. Command runs before SetBuildCursor, so the cursor
                // written is the platform cursor, not the ship cursor.
                case CommandState.Root:
                    if (move != Point.Zero)
                    {
                        int next = MoveIndex(cursor, move);
                        if (wrTurn == 0) wrSectorGuard = (byte)next; else wrSectorHegemony = (byte)next;
                        sfxMenuCursorDown.Play(0.1f, 0, 0);
                    }
                    else if (SidePress(Buttons.A) && ShipSide(here.ship) == side) Command(CommandState.Ship);
                    else if (SidePress(Buttons.X) && here.ownership == side && here.platform == 0) { Command(CommandState.BuildPlatform); SetBuildCursor(538); }
                    else if (SidePress(Buttons.X) && PlatformSide(here) == side) Command(CommandState.Platform);
                    else if (SidePress(Buttons.Y)) ShowInfo(here);
                    else if (SidePress(Buttons.B)) Command(CommandState.End);
                    else if (SidePress(Buttons.Start)) { gamePaused = true; sfxWindowOpen.Play(0.1f, 0, 0); }
                    break;
                // Ending the turn asks for confirmation: A ends it and B returns to Root.
                case CommandState.End:
                    if (SidePress(Buttons.A)) EndTurn();
                    else if (SidePress(Buttons.B)) Back(CommandState.Root);
                    break;
                // A starts a jump only if the ship has moves left. Y detonates when the ship is
                // class 7 (the ISBT) and repairs for any other ship.
                case CommandState.Ship:
                    if (SidePress(Buttons.A) && here.shipMoves > 0)
                    {
                        // The jump cursor starts on the ship itself, and CanJump refuses a target
                        // equal to the origin.
                        wrSectorJump = cursor;
                        Command(CommandState.Jumping);
                    }
                    else if (SidePress(Buttons.X)) Command(CommandState.ScrapShip);
                    else if (SidePress(Buttons.Y)) Command(here.ship == 7 ? CommandState.Detonation : CommandState.Repair);
                    else if (SidePress(Buttons.B)) Back(CommandState.Root);
                    break;
                case CommandState.Jumping:
                    if (move != Point.Zero)
                    {
                        // The jump cursor moves anywhere on the map; range and target are checked
                        // only when A is pressed.
                        wrSectorJump = MoveIndex(wrSectorJump, move);
                        sfxMenuCursorDown.Play(0.1f, 0, 0);
                    }
                    else if (SidePress(Buttons.A) && CanJump(cursor, wrSectorJump)) Jump(cursor, wrSectorJump);
                    else if (SidePress(Buttons.B)) Back(CommandState.Ship);
                    break;
                case CommandState.Repair:
                    // Repair stays in this state until CanRepair allows it or B backs out.
                    if (SidePress(Buttons.A) && CanRepair(cursor)) Repair(cursor);
                    else if (SidePress(Buttons.B)) Back(CommandState.Ship);
                    break;
                case CommandState.ScrapShip:
                    // Scrapping removes the ship without refunding any resources. The sector's
                    // ownership is left as it was.
                    if (SidePress(Buttons.A)) { ClearShip(here); sfxCommandB.Play(0.1f, 0, 0); commandState = CommandState.Root; }
                    else if (SidePress(Buttons.B)) Back(CommandState.Ship);
                    break;
                case CommandState.Detonation:
                    // UpdateDetonation plays the bust and returns the turn to Root.
                    if (SidePress(Buttons.A)) Detonate(cursor, CommandState.Detonating);
                    else if (SidePress(Buttons.B)) Back(CommandState.Ship);
                    break;
                case CommandState.Platform:
                    // A ship can only be built at an active shipyard of the side in turn whose
                    // sector is empty. Command runs first, so SetBuildCursor resets the ship
                    // cursor to the first class.
                    if (SidePress(Buttons.A) && ShipyardReady(here) && here.ship == 0) { Command(CommandState.BuildShip); SetBuildCursor(400); }
                    else if (SidePress(Buttons.X)) Command(CommandState.ScrapPlatform);
                    else if (SidePress(Buttons.B)) Back(CommandState.Root);
                    break;
                case CommandState.ScrapPlatform:
                    if (SidePress(Buttons.A))
                    {
                        // The platform goes, but the sector's ownership stays with the side.
                        here.platform = 0;
                        here.platformWIP = false;
                        SetPlatformArt(here);
                        sfxCommandB.Play(0.1f, 0, 0);
                        commandState = CommandState.Root;
                    }
                    else if (SidePress(Buttons.B)) Back(CommandState.Platform);
                    break;
                case CommandState.BuildPlatform:
                    // The cursor stops at 538, 640 and 742, giving index 0 to 2, so the Guard
                    // builds platforms 1 to 3 and the Hegemony 4 to 6. Example: the Hegemony at
                    // 640 gets (640-538)/102 + 4 = 5, a shipyard, for the flat price of 25.
                    if (move.X != 0) MoveBuildCursor(move.X * 102, 538, 742);
                    else if (SidePress(Buttons.A) && Resources(side) >= wrPlatformPrice) BuildPlatform(cursor, (byte)((BuildCursor() - 538) / 102 + (side == 1 ? 1 : 4)));
                    else if (SidePress(Buttons.B)) Back(CommandState.Root);
                    break;
                case CommandState.BuildShip:
                    // Seven stops, from 400 to 880. Example: the Guard at 560 gets (560-400)/80 +
                    // 1 = 3 for 30, and the Hegemony at 560 gets ship 10, also for 30.
                    if (move.X != 0) MoveBuildCursor(move.X * 80, 400, 880);
                    else if (SidePress(Buttons.A) && Resources(side) >= ShipPrice(BuildCursor())) BuildShip(cursor, (byte)((BuildCursor() - 400) / 80 + (side == 1 ? 1 : 8)));
                    else if (SidePress(Buttons.B)) Back(CommandState.Platform);
                    break;
            }
        }

        /// <summary>
        /// Command and Back differ only in the sound they play.
        /// </summary>
        private void Command(CommandState next)
        {
            sfxCommandA.Play(0.1f, 0, 0);
            commandState = next;
        }

        private void Back(CommandState previous)
        {
            sfxCommandB.Play(0.1f, 0, 0);
            commandState = previous;
        }

        /// <summary>
        /// The turn number rises only when play returns to the Guard. Reinforcement makes the next
        /// frame run StartTurn.
        /// </summary>
        private void EndTurn()
        {
            sfxCommandA.Play(0.1f, 0, 0);
            wrTurn = (byte)(1 - wrTurn);
            if (wrTurn == 0) wrTurnNumber++;
            commandState = CommandState.Reinforcement;
        }

        // A fresh press of a button on the pad of the side in turn.
        private bool SidePress(Buttons button)
        {
            // The Guard's pad is guardPlayer and the Hegemony's is hegemonyPlayer. The per-side
            // released flags make a held button count only once.
            bool guard = wrTurn == 0;
            if (!GamePad.GetState(guard ? guardPlayer : hegemonyPlayer).IsButtonDown(button)) return false;
            switch (button)
            {
                case Buttons.A: return guard ? buttonReleasedPGA : buttonReleasedPHA;
                case Buttons.B: return guard ? buttonReleasedPGB : buttonReleasedPHB;
                case Buttons.X: return guard ? buttonReleasedPGX : buttonReleasedPHX;
                case Buttons.Y: return guard ? buttonReleasedPGY : buttonReleasedPHY;
                case Buttons.Start: return guard ? buttonReleasedPGStart : buttonReleasedPHStart;
                case Buttons.DPadUp: return guard ? buttonReleasedPGUp : buttonReleasedPHUp;
                case Buttons.DPadDown: return guard ? buttonReleasedPGDown : buttonReleasedPHDown;
                case Buttons.DPadLeft: return guard ? buttonReleasedPGLeft : buttonReleasedPHLeft;
                // DPadRight and any button not listed here use the right D-pad's flag.
                default: return guard ? buttonReleasedPGRight : buttonReleasedPHRight;
            }
        }

        // With no human side, as in the battle, player one's pad pauses, resumes and retires.
        private bool PausePress(Buttons button)
        {
            if (HumanSide(1) || HumanSide(2)) return SidePress(button);
            // Only A, B and Start have their own flag here; any other button is checked against
            // Start's.
            bool released = button == Buttons.A ? buttonReleasedP1A : button == Buttons.B ? buttonReleasedP1B : buttonReleasedP1Start;
            return GamePad.GetState(playerOne).IsButtonDown(button) && released;
        }

        // The step the side in turn asks for: a fresh D-pad press, or the stick every 15 frames.
        private Point SideDirection()
        {
            Vector2 stick = GamePad.GetState(wrTurn == 0 ? guardPlayer : hegemonyPlayer).ThumbSticks.Left;
            Point step = Point.Zero;
            // On each axis a D-pad press wins over the stick. Only the stick starts the 15-frame
            // delay before it can step again.
            if (SidePress(Buttons.DPadLeft)) step.X = -1;
            else if (SidePress(Buttons.DPadRight)) step.X = 1;
            else if (Math.Abs(stick.X) > 0.25f && menuJumpX == 0) { step.X = Math.Sign(stick.X); menuJumpX = 15; }
            if (SidePress(Buttons.DPadUp)) step.Y = -1;
            else if (SidePress(Buttons.DPadDown)) step.Y = 1;
            else if (Math.Abs(stick.Y) > 0.25f && menuJumpY == 0) { step.Y = -Math.Sign(stick.Y); menuJumpY = 15; }
            // These are the same menuJumpX and menuJumpY counters the title menu uses, and here
            // they count down only while SideDirection is called.
            if (menuJumpX > 0) menuJumpX--;
            if (menuJumpY > 0) menuJumpY--;
            return step;
        }

        /// <summary>
        /// Steps past an edge are clamped rather than wrapped. Example: index 47 (row 3, column 11)
        /// with step (1, 0) stays at 47.
        /// </summary>
        private static int MoveIndex(int index, Point step)
        {
            int column = MathHelper.Clamp(index % wrColumns + step.X, 0, wrColumns - 1);
            int row = MathHelper.Clamp(index / wrColumns + step.Y, 0, wrRows - 1);
            return row * wrColumns + column;
        }

        private void ShowInfo(Sector sector)
        {
            // The card of what stands in the sector: its ship, else its platform, else its
            // phenomenon.
            // A sector the viewing side has not explored shows nothing, as on the map.
            if (!Explored(sector, MapViewer())) return;
            // A ship's card is shown only if the ship is visible to the viewer; a hidden ship
            // gives way to the platform or phenomenon card. The name must equal an InfoState
            // member for Enum.Parse to succeed.
            string name = sector.ship != 0 && sector.visible ? ShipName(sector.ship) : sector.platform != 0 ? PlatformName(sector.platform) : PhenomenonName(sector.phenomenon);
            infoState = (InfoState)Enum.Parse(typeof(InfoState), name);
            sfxWindowOpen.Play(0.1f, 0, 0);
        }
        #endregion

        #region Ship and platform commands
        private int Resources(int side) { return side == 1 ? guardResources : hegemonyResources; }

        private void Spend(int side, int price)
        {
            if (side == 1) guardResources -= price; else hegemonyResources -= price;
        }

        /// <summary>
        /// Example: a cursor of 400 gives class 1 for 10, and 880 gives class 7 for 70.
        /// </summary>
        private int ShipPrice(int buildCursor) { return ((buildCursor - 400) / 80 + 1) * wrShipPrice; }

        /// <summary>
        /// The result depends on whose turn it is and on whether commandState is BuildShip. Any
        /// other state reads the platform cursor.
        /// </summary>
        private int BuildCursor() { return wrTurn == 0 ? (commandState == CommandState.BuildShip ? guardShipBuildCursor : guardPlatBuildCursor) : (commandState == CommandState.BuildShip ? hegemonyShipBuildCursor : hegemonyPlatBuildCursor); }

        private void SetBuildCursor(int value)
        {
            if (commandState == CommandState.BuildShip) { if (wrTurn == 0) guardShipBuildCursor = value; else hegemonyShipBuildCursor = value; }
            else if (wrTurn == 0) guardPlatBuildCursor = value;
            else hegemonyPlatBuildCursor = value;
        }

        private void MoveBuildCursor(int step, int first, int last)
        {
            // The value is clamped, so the cursor stops at either end, and the sound plays even
            // when it has not moved.
            SetBuildCursor(MathHelper.Clamp(BuildCursor() + step, first, last));
            sfxMenuCursorDown.Play(0.1f, 0, 0);
        }

        // A jump reaches as many sectors as the ship has moves left, into any sector that holds
        // no ship of its own side.
        private bool CanJump(int from, int to)
        {
            // Range is counted in sectors with diagonals included. Example: a ship with 2 moves at
            // 27 (row 2, column 3) can reach 51 (row 4, column 3). The target may be empty, hold
            // an enemy ship (a battle) or hold an enemy platform.
            return to != from && Distance(from, to) <= sectors[from].shipMoves && ShipSide(sectors[to].ship) != ShipSide(sectors[from].ship);
        }

        // Starts the jump: the ship fades out of its sector, then arrives or fights (ArriveOrFight).
        private void Jump(int from, int to)
        {
            // Moves are spent on launch by the distance, so a 3-move ship jumping 2 sectors keeps
            // 1.
            sectors[from].shipMoves -= (byte)Distance(from, to);
            // State 2 is the fade-out. When AnimateWarRoom sees it reach zero, it calls
            // ArriveOrFight with wrSectorJump as the target, so wrSectorJump must hold the target
            // until then. Input is blocked meanwhile by JumpInProgress.
            sectors[from].shipJumping = 2;
            sectors[from].jumpTimer = 0;
            wrSectorJump = to;
            // The cursor waits on the origin and moves to the target when the ship arrives.
            if (wrTurn == 0) wrSectorGuard = (byte)from; else wrSectorHegemony = (byte)from;
            sfxJumpDrive1.Play(0.1f, 0, 0);
            commandState = CommandState.Root;
        }

        private void ArriveOrFight(int from, int to)
        {
            Sector origin = sectors[from], target = sectors[to];
            // CanJump refused targets holding a ship of the jumper's own side, so a ship found
            // here is an enemy and means a battle.
            if (target.ship != 0)
            {
                StartBattle(from, to);
                return;
            }
            // Every ship field is copied across, including the moves already reduced at launch.
            // prevSector records where the ship came from.
            target.ship = origin.ship;
            target.shipSprite = origin.shipSprite;
            target.shipJumper = origin.shipJumper;
            target.shipLights = origin.shipLights;
            target.shipHull = origin.shipHull;
            target.shipMaxValue = origin.shipMaxValue;
            target.shipPower = origin.shipPower;
            target.shipShield = origin.shipShield;
            target.shipMoves = origin.shipMoves;
            target.shipTotalMoves = origin.shipTotalMoves;
            target.prevSector = from;
            target.shipAlpha = 0;
            target.shipJumping = 1;
            target.jumpTimer = 0;
            // ClearShip also resets shipJumping on the origin. The fade had left the origin's
            // alpha at 0, and it is set back to full here.
            ClearShip(origin);
            origin.shipAlpha = 255;
            // The last mover's class and the target's column and row are recorded. Example: a
            // target of 29 gives X 5 and Y 2.
            shipMoved = target.ship;
            shipMovedX = (byte)(to % wrColumns);
            shipMovedY = (byte)(to / wrColumns);
            if (wrTurn == 0) wrSectorGuard = (byte)to; else wrSectorHegemony = (byte)to;
            sfxJumpDrive2.Play(0.1f, 0, 0);
        }

        // Hands a map battle to the Shooting Gallery: the attacker leaves its origin, and the
        // write-back puts the winner into the target sector.
        private void StartBattle(int from, int to)
        {
            Sector origin = sectors[from], target = sectors[to];
            // The attacker is always the side in turn, so the Guard's ship is the origin on the
            // Guard's turn and the target otherwise.
            Sector guard = wrTurn == 0 ? origin : target, hegemony = wrTurn == 0 ? target : origin;
            prevScreen = "War Room";
            wrSectorJump = to;
            guardID = guard.ship;
            // Hegemony classes are counted from 1 for the battle, so ship 10 is handed over as 3.
            hegemonyID = (byte)(hegemony.ship - 7);
            guardHull = guard.shipHull;
            guardPower = guard.shipPower;
            // Only the Guard's shield is handed over; PutShip gives every Hegemony ship a shield
            // of 0.
            guardShield = guard.shipShield;
            guardMaxValue = guard.shipMaxValue;
            guardMoves = guard.shipMoves;
            hegemonyHull = hegemony.shipHull;
            hegemonyPower = hegemony.shipPower;
            hegemonyMaxValue = hegemony.shipMaxValue;
            hegemonyMoves = hegemony.shipMoves;
            // The attacker leaves its origin before the battle, while the defender stays in the
            // target sector.
            ClearShip(origin);
            origin.shipAlpha = 255;
            // Root is set before leaving, so on return the turn resumes at Root.
            // LoadShootingGallery changes the screen, and UpdateWarRoom stops early until the
            // battle is over.
            commandState = CommandState.Root;
            LoadShootingGallery();
        }

        // Repairs are made at the side's active shipyard or under its Array's support, and
        // restore half the ship's maximum to hull, power and shield.
        private bool CanRepair(int index)
        {
            Sector sector = sectors[index];
            byte side = ShipSide(sector.ship);
            // A ship counts as damaged if its hull or power is below its maximum; the shield
            // counts only for Guard ships.
            bool damaged = sector.shipHull < sector.shipMaxValue || sector.shipPower < sector.shipMaxValue || side == 1 && sector.shipShield < sector.shipMaxValue;
            // The ship must sit on an active shipyard of the side in turn, or in a sector its
            // side's active Array supports (within one sector).
            bool dock = ShipyardReady(sector) || (side == 1 ? sector.guardSupport : sector.hegemonySupport);
            return damaged && dock && Resources(side) >= wrRepairPrice;
        }

        private void Repair(int index)
        {
            Sector sector = sectors[index];
            byte side = ShipSide(sector.ship);
            Spend(side, wrRepairPrice);
            // Each value gains half the maximum, capped at the maximum. Example: with a maximum of
            // 240, a hull of 50 becomes 170 and a hull of 200 becomes 240.
            sector.shipHull = Math.Min(sector.shipMaxValue, sector.shipHull + sector.shipMaxValue / 2);
            sector.shipPower = Math.Min(sector.shipMaxValue, sector.shipPower + sector.shipMaxValue / 2);
            if (side == 1) sector.shipShield = Math.Min(sector.shipMaxValue, sector.shipShield + sector.shipMaxValue / 2);
            sfxCommandA.Play(0.1f, 0, 0);
            // Control returns to the ship's menu, so the same ship can be given further orders.
            commandState = CommandState.Ship;
        }

        private bool ShipyardReady(Sector sector)
        {
            // A shipyard's side comes from its number (2 Guard, 5 Hegemony). It must match the
            // sector's owner, the owner must be the side in turn, and the shipyard must be
            // finished.
            return !sector.platformWIP && (sector.platform == 2 || sector.platform == 5) && PlatformSide(sector) == sector.ownership && sector.ownership == wrTurn + 1;
        }

        // A new platform stands inactive until its side's next turn begins.
        private void BuildPlatform(int index, byte platform)
        {
            // The side comes from the platform number: 1 to 3 are the Guard's and 4 to 6 the
            // Hegemony's.
            byte side = (byte)(platform <= 3 ? 1 : 2);
            Spend(side, wrPlatformPrice);
            // platformWIP is set before PutPlatform, so SetPlatformArt picks the inactive sprite.
            sectors[index].platformWIP = true;
            PutPlatform(index, platform, side);
            sfxCommandA.Play(0.1f, 0, 0);
            commandState = CommandState.Root;
        }

        // A new ship appears in the shipyard's sector with its class's full stats.
        private void BuildShip(int index, byte ship)
        {
            if (sectors[index].ship != 0) return;
            // The price is charged by class: Guard ship n costs n x 10 and Hegemony ship n costs
            // (n - 7) x 10, matching what ShipPrice showed for the cursor.
            Spend(ShipSide(ship), ShipSide(ship) == 1 ? ship * wrShipPrice : (ship - 7) * wrShipPrice);
            PutShip(index, ship);
            // A newly built ship cannot move until its side's next StartTurn refills its moves.
            sectors[index].shipMoves = 0;
            sfxCommandA.Play(0.1f, 0, 0);
            commandState = CommandState.Root;
        }

        // An ISBT busts its own sector by the battle's rules: the sector goes to nobody, its
        // phenomenon changes, and its platform and ship are lost.
        private void Detonate(int index, CommandState next)
        {
            Sector sector = sectors[index];
            // One time in five, any phenomenon other than a microsingularity (3) becomes one.
            // Otherwise planets and Adhara (12 to 16), and numbers 19 and up, become an asteroid
            // field (1), and any other phenomenon, a microsingularity included, is removed.
            if (sector.phenomenon != 3 && diceRoll.Next(0, 5) == 0) sector.phenomenon = 3;
            else if (sector.phenomenon >= 12 && sector.phenomenon <= 16 || sector.phenomenon >= 19) sector.phenomenon = 1;
            else if (sector.phenomenon != 0) sector.phenomenon = 0;
            sector.phenomSprite = PhenomenonArt(sector.phenomenon);
            // With no owner, the sector no longer makes any side see it on the next RefreshMap.
            sector.ownership = sector.side = 0;
            sector.platform = 0;
            sector.platformWIP = false;
            SetPlatformArt(sector);
            ClearShip(sector);
            bustedExplosion.alive = true;
            bustedExplosion.frame = 0;
            bustedExplosion.frameTimer = 0;
            // The explosion is drawn at the sector's top-left pixel corner.
            bustedExplosion.position = new Vector2(sector.sectorX, sector.sectorY);
            sfiBusterExplosion.Play();
            // From the menu this is Detonating. The caller's state only picks the handler that
            // UpdateWarRoom runs next.
            commandState = next;
        }

        // Plays the bust's explosion on the map and fades a battle's white flash, then goes on
        // with the turn.
        private void UpdateDetonation()
        {
            // The frame advances every 4 ticks, and the explosion ends at frame 15, after about 60
            // frames.
            if (bustedExplosion.alive && ++bustedExplosion.frameTimer >= 4)
            {
                bustedExplosion.frameTimer = 0;
                if (++bustedExplosion.frame >= 15) bustedExplosion.alive = false;
            }
            // The flash fades by 5 a frame, so it takes 51 frames from full white.
            whitewashAlpha = (byte)Math.Max(0, whitewashAlpha - 5);
            // The turn waits until both the explosion and the flash have finished.
            if (bustedExplosion.alive || whitewashAlpha > 0) return;
            // Both pads stop vibrating before commands resume.
            GamePad.SetVibration(guardPlayer, 0.0f, 0.0f);
            GamePad.SetVibration(hegemonyPlayer, 0.0f, 0.0f);
            commandState = CommandState.Root;
        }
        #endregion

        #region Animation
        private bool JumpInProgress()
        {
            foreach (Sector sector in sectors) if (sector.shipJumping != 0) return true;
            return false;
        }

        // Lights blink every 30 frames, Hegemony platforms turn, and jumping ships fade out of
        // their sector and into the next.
        private void AnimateWarRoom()
        {
            // wrFrame switches between 0 and 1 every 30 frames, which drives the blinking lights.
            if (++wrFrameTimer >= 30) { wrFrameTimer = 0; wrFrame = (byte)(1 - wrFrame); }
            for (int i = 0; i < sectors.Length; i++)
            {
                Sector sector = sectors[i];
                sector.phenomRotation += 0.001f;
                // Only finished platforms numbered 4 and up turn, which includes the Gate (7).
                if (sector.platform >= 4 && !sector.platformWIP) sector.platRotation += 0.002f;
                if (sector.shipJumping == 2)
                {
                    // At 15 per frame, a fade from full takes 17 frames.
                    sector.shipAlpha = (byte)Math.Max(0, sector.shipAlpha - 15);
                    sector.jumpAlpha = (byte)(255 - sector.shipAlpha);
                    if (sector.shipAlpha == 0)
                    {
                        sector.shipJumping = 0;
                        // The target is read from wrSectorJump; JumpInProgress ensures only one
                        // jump runs at a time.
                        ArriveOrFight(i, wrSectorJump);
                    }
                }
                else if (sector.shipJumping == 1)
                {
                    sector.shipAlpha = (byte)Math.Min(255, sector.shipAlpha + 15);
                    sector.jumpAlpha = (byte)(255 - sector.shipAlpha);
                    // When the fade-in ends, JumpInProgress is released and the turn goes on.
                    if (sector.shipAlpha == 255) sector.shipJumping = 0;
                }
            }
            // The shown meters move one step per frame toward the real strengths.
            guardStrengthMeter += Math.Sign(guardStrength - guardStrengthMeter);
            hegemonyStrengthMeter += Math.Sign(hegemonyStrength - hegemonyStrengthMeter);
        }
        #endregion

        #region Leaving the campaign
        // The forfeit path's reset of the campaign, back to the menus' backdrop.
        private void EndCampaign()
        {
            // The campaign's flags and counters are cleared, commandState is set to None and both
            // selections are reset to 8.
            ResetCampaign();
            commandState = CommandState.None;
            guardSelect = hegemonySelect = 8;
            texMenuBackdrop = Content.Load<Texture2D>("GFX\\System\\Backdrops\\Default Backdrop");
        }

        // Retiring: the campaign's reset, then the New Game menu, or the title in the tutorial.
        private void LeaveCampaign()
        {
            EndCampaign();
            MediaPlayer.Play(bgmTheme);
            MediaPlayer.Volume = bgmVolume;
            string theme = opMenuString1 == "Guard" ? "1" : "2";
            if (!tutorial)
            {
                texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\New Game Menu " + theme);
                screenState = ScreenState.NewGameMenu;
            }
            else
            {
                texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\Title Menu " + theme);
                // The tutorial flag is cleared only on this exit path, and the font is reloaded
                // before returning to the title.
                tutorial = false;
                fontPescadero = Content.Load<SpriteFont>("GFX\\System\\Pescadero 24");
                screenState = ScreenState.TitleMenu;
            }
        }

        // The campaign is over when a side has no ships and no platforms left.
        private void EnterVictory()
        {
            // If both sides are clear, neither wins.
            guardVictory = hegemonyClear && !guardClear;
            hegemonyVictory = guardClear && !hegemonyClear;
            // A defeat needs exactly one human side and a victory for the other side. Example: a
            // human Guard and hegemonyVictory give a defeat.
            defeat = HumanSide(1) != HumanSide(2) && (HumanSide(1) ? hegemonyVictory : guardVictory);
            // The statistics shown are the ones of each side's own forces.
            playerOneGuardStats = playerOneHegemonyStats = true;
            sfxWindowOpen.Play(0.1f, 0, 0);
            commandState = CommandState.Victory;
        }

        // Rolls the credits, which lead on to the New Game menu, or to the title after the
        // tutorial.
        private void RollCredits()
        {
            EndCampaign();
            // The menu texture is loaded before the credits and waits behind them, with the
            // highlight reset to the first entry.
            texMenu = Content.Load<Texture2D>("GFX\\System\\Menus\\New Game Menu " + (opMenuString1 == "Guard" ? "1" : "2"));
            menuSelect = 1;
            SetMenuColors(1);
            MediaPlayer.Play(bgmCredits);
            MediaPlayer.Volume = bgmVolume;
            creditTracker = 0;
            texCredit = Content.Load<Texture2D>("GFX\\Credits\\CB Credit");
            alphaTracker = 0;
            TorF = false;
            // CreditFade starts with its trackers reset above.
            screenState = ScreenState.CreditFade;
        }
        #endregion
    }
}

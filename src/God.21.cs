using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace The_Adhara_War
{
    public partial class God
    {
        #region Campaign rules
        // The rules the rest of the code leaves open, kept in one place. The map is a grid of
        // 12 x 8 sectors of 64 px whose top-left corner is (256, 72) in the 1280 x 720 menu view;
        // a sector's index is row x 12 + column, and a jump or a range counts sectors in any
        // direction, diagonals included.
        private const int wrColumns = 12, wrRows = 8, wrCell = 64, wrMapX = 256, wrMapY = 72;
        // Prices in resources: a ship costs 10 per class number, a platform 25, a repair 10.
        private const int wrShipPrice = 10, wrPlatformPrice = 25, wrRepairPrice = 10;
        // A refinery yields 3 resources a turn; planets and Adhara yield what their cards say.
        private const int wrRefineryIncome = 3;
        // A side sees two sectors around its ships and platforms; an active Array supports the
        // sectors next to it.
        private const int wrSightRange = 2, wrArrayRange = 1;
        // Each turn the Gate's owner gains 1 gate strength (4 in Foothold); while the Gate's
        // sector is empty and the strength reaches 3, a ship of that class (at most 7) comes
        // through and its class number is spent.
        private const int wrGateGain = 1, wrGateThreshold = 3;
        // Hull per class: Guard n x 80 with the ISBT at 280; Hegemony n x 80 with the Shardstar
        // at 560. Moves per turn as the battle write-back gives them.
        private static readonly int[] wrShipHull = { 0, 80, 160, 240, 320, 400, 480, 280, 80, 160, 240, 320, 400, 480, 560 };
        private static readonly byte[] wrShipMoves = { 0, 3, 2, 3, 2, 1, 2, 3, 2, 3, 2, 2, 1, 2, 1 };
        #endregion

        #region War Room set-up
        /// <summary>
        /// Builds the campaign map for the chosen scenario and opens the War Room, or the quick
        /// guide before the first campaign.
        /// </summary>
        private void LoadWarRoom()
        {
            texHegemonyGateWR = Content.Load<Texture2D>("GFX\\WR\\Platforms\\Hegemony Gate WR");
            texTutorialMessage12 = Content.Load<Texture2D>("GFX\\WR\\Tutorial Message 12");
            ResetCampaign();
            sectors = new Sector[wrColumns * wrRows];
            for (int i = 0; i < sectors.Length; i++)
            {
                sectors[i] = new Sector(0, 0, 0, 0, 0, 0, 0, 0, texPlaceholder, texPlaceholder, texPlaceholder, texPlaceholder, texPlaceholder, texPlaceholder);
                sectors[i].sectorX = wrMapX + i % wrColumns * wrCell;
                sectors[i].sectorY = wrMapY + i / wrColumns * wrCell;
            }
            PlaceScenario();
            // Phenomena go on empty sectors, Adhara and the starting areas excepted.
            for (int placed = 0, tries = 0; placed < wrPhenomena && tries < 10000; tries++)
            {
                Sector sector = sectors[diceRoll.Next(sectors.Length)];
                if (sector.phenomenon != 0 || sector.ship != 0 || sector.platform != 0) continue;
                sector.phenomenon = (byte)diceRoll.Next(1, 19);
                if (sector.phenomenon == 16) sector.phenomenon = 12;
                sector.phenomSprite = PhenomenonArt(sector.phenomenon);
                placed++;
            }
            wrTurn = 0;
            wrTurnNumber = 1;
            commandState = CommandState.Reinforcement;
            RefreshMap();
            guardStrengthMeter = guardStrength;
            hegemonyStrengthMeter = hegemonyStrength;
            if (firstNewGame && !tutorial)
            {
                sfxWindowOpen.Play(0.1f, 0.0f, 0.0f);
                texDataback = Content.Load<Texture2D>(opMenuString1 == "Guard" ? "GFX\\Database\\Database G5" : "GFX\\Database\\Database H5");
                dataMarker = 1;
                screenState = ScreenState.QuickNGData;
            }
            else
            {
                MediaPlayer.Play(bgmWarRoom);
                MediaPlayer.Volume = bgmVolume;
                screenState = ScreenState.WarRoom;
            }
        }

        // Clears what one campaign leaves behind, as the forfeit path does, and the map's counters.
        private void ResetCampaign()
        {
            gamePaused = guardPaused = hegemonyPaused = playerOnePaused = forfeitQ = false;
            guardGuardStats = guardHegemonyStats = hegemonyGuardStats = hegemonyHegemonyStats = false;
            playerOneGuardStats = playerOneHegemonyStats = false;
            guardVictory = hegemonyVictory = defeat = guardClear = hegemonyClear = false;
            whitewashAlpha = 0;
            alphaTracker = 0;
            TorF = false;
            bustedExplosion.alive = false;
            infoState = InfoState.None;
            guardStrength = hegemonyStrength = 0;
            gateStrength = 0;
            AIDelayTimer = 0;
            wrFrame = wrFrameTimer = wrPhase = wrFirstMove = 0;
            shipMoved = shipMovedX = shipMovedY = 0;
            wrSectorGuard = wrSectorHegemony = 0;
            wrSectorJump = 0;
            guardPlatBuildCursor = hegemonyPlatBuildCursor = 538;
            guardShipBuildCursor = hegemonyShipBuildCursor = 400;
            wrGuardMode = (byte)diceRoll.Next(0, 2);
            wrHegemonyMode = (byte)diceRoll.Next(0, 2);
            wrGuardTemperament = (byte)diceRoll.Next(0, 3);
            wrHegemonyTemperament = (byte)diceRoll.Next(0, 3);
        }

        // The starting forces of each scenario. The Guard holds the west with Adhara, the
        // Hegemony the east with the Gate.
        private void PlaceScenario()
        {
            string scenario = ngMenuString2;
            int adhara = 3 * wrColumns + 1, gate = 4 * wrColumns + 10;
            PutPhenomenon(adhara, 16);
            PutPlatform(gate, 7, scenario == "Reprisal" ? (byte)1 : (byte)2);
            if (scenario == "Hemorrhage")
            {
                // Adhara has fallen: the Hegemony holds it and both fleets are scattered.
                PutPlatform(adhara, 5, 2);
                PutShip(adhara, 11);
                PutPlatform(2 * wrColumns + 0, 2, 1);
                foreach (byte ship in new byte[] { 1, 2, 3, 4 }) PutShip(RandomFreeSector(0, 6), ship);
                foreach (byte ship in new byte[] { 8, 9, 10 }) PutShip(RandomFreeSector(6, 12), ship);
            }
            else if (scenario == "Reprisal")
            {
                // The Guard has claimed the Gate and sends ships into Hegemony space.
                PutPlatform(adhara, 2, 1);
                PutShip(gate, 4);
                PutShip(gate - wrColumns, 2);
                PutShip(gate + wrColumns, 3);
                PutPlatform(2 * wrColumns + 11, 5, 2);
                PutShip(2 * wrColumns + 11, 9);
                PutShip(5 * wrColumns + 11, 10);
                PutShip(6 * wrColumns + 10, 8);
            }
            else
            {
                PutPlatform(adhara, 2, 1);
                PutPlatform(gate - wrColumns, 5, 2);
                byte[] guard, hegemony;
                int guardColumn = 2, hegemonyColumn = 9;
                switch (scenario)
                {
                    case "The Firing Line": guard = new byte[] { 1, 2, 4 }; hegemony = new byte[] { 8, 10, 11 }; guardColumn = 4; hegemonyColumn = 7; break;
                    case "Attrition": guard = new byte[] { 1, 2, 3, 4, 5 }; hegemony = new byte[] { 8, 9, 10, 11 }; break;
                    case "Valiant": guard = new byte[] { 4, 5 }; hegemony = new byte[] { 8, 9, 9, 10 }; break;
                    case "Defiant": guard = new byte[] { 1, 1, 3, 3 }; hegemony = new byte[] { 11, 12 }; break;
                    case "The Stand": guard = new byte[] { 7, 2, 3 }; hegemony = new byte[] { 14, 9 }; break;
                    default: guard = new byte[] { 1, 2, 3 }; hegemony = new byte[] { 8, 9, 10 }; break;
                }
                for (int i = 0; i < guard.Length; i++) PutShip((2 + i) * wrColumns + guardColumn - i % 2, guard[i]);
                for (int i = 0; i < hegemony.Length; i++) PutShip((2 + i) * wrColumns + hegemonyColumn + i % 2, hegemony[i]);
            }
            // Each side's cursor starts on its home.
            wrSectorGuard = (byte)adhara;
            wrSectorHegemony = (byte)gate;
            if (scenario == "Hemorrhage") wrSectorGuard = (byte)(2 * wrColumns);
            if (scenario == "Reprisal") { wrSectorGuard = (byte)gate; wrSectorHegemony = (byte)(2 * wrColumns + 11); }
        }

        private int RandomFreeSector(int fromColumn, int toColumn)
        {
            while (true)
            {
                int index = diceRoll.Next(wrRows) * wrColumns + diceRoll.Next(fromColumn, toColumn);
                if (sectors[index].ship == 0 && sectors[index].platform == 0 && sectors[index].phenomenon == 0) return index;
            }
        }

        private void PutPhenomenon(int index, byte phenomenon)
        {
            sectors[index].phenomenon = phenomenon;
            sectors[index].phenomSprite = PhenomenonArt(phenomenon);
        }

        // Puts a new ship of the class with full hull, power and shield, and its moves.
        private void PutShip(int index, byte ship)
        {
            Sector sector = sectors[index];
            Texture2D[] art = ShipArt(ship);
            sector.ship = ship;
            sector.shipSprite = art[0];
            sector.shipJumper = art[1];
            sector.shipLights = art[2];
            sector.shipHull = sector.shipMaxValue = sector.shipPower = wrShipHull[ship];
            sector.shipShield = ShipSide(ship) == 1 ? wrShipHull[ship] : 0;
            sector.shipTotalMoves = sector.shipMoves = wrShipMoves[ship];
            sector.shipAlpha = 255;
            sector.side = sector.ownership = ShipSide(ship);
        }

        private void ClearShip(Sector sector)
        {
            sector.ship = 0;
            sector.shipSprite = sector.shipJumper = sector.shipLights = texPlaceholder;
            sector.shipHull = sector.shipMaxValue = sector.shipPower = sector.shipShield = 0;
            sector.shipMoves = sector.shipTotalMoves = 0;
            sector.shipJumping = 0;
        }

        private void PutPlatform(int index, byte platform, byte owner)
        {
            sectors[index].platform = platform;
            sectors[index].ownership = sectors[index].side = owner;
            SetPlatformArt(sectors[index]);
        }

        private void SetPlatformArt(Sector sector)
        {
            bool wip = sector.platformWIP;
            switch (sector.platform)
            {
                case 1: sector.platSprite = wip ? texArrayGuardWRInactive : texArrayGuardWR; sector.platLights = texArrayGuardWRLights; break;
                case 2: sector.platSprite = wip ? texShipyardGuardWRInactive : texShipyardGuardWR; sector.platLights = texShipyardGuardWRLights; break;
                case 3: sector.platSprite = wip ? texRefineryGuardWRInactive : texRefineryGuardWR; sector.platLights = texRefineryGuardWRLights; break;
                case 4: sector.platSprite = wip ? texArrayHegemonyWRInactive : texArrayHegemonyWR; sector.platLights = texPlaceholder; break;
                case 5: sector.platSprite = wip ? texShipyardHegemonyWRInactive : texShipyardHegemonyWR; sector.platLights = texPlaceholder; break;
                case 6: sector.platSprite = wip ? texRefineryHegemonyWRInactive : texRefineryHegemonyWR; sector.platLights = texPlaceholder; break;
                case 7: sector.platSprite = texHegemonyGateWR; sector.platLights = texPlaceholder; break;
                default: sector.platSprite = sector.platLights = texPlaceholder; break;
            }
        }

        private Texture2D PhenomenonArt(byte phenomenon)
        {
            switch (phenomenon)
            {
                case 1: return texAsteroidFieldWR;
                case 2: return texMagnetarWR;
                case 3: return texMicrosingularityWR;
                case 4: return texBlueNebulaWR;
                case 5: return texGreenNebulaWR;
                case 6: return texIndigoNebulaWR;
                case 7: return texOrangeNebulaWR;
                case 8: return texRedNebulaWR;
                case 9: return texVioletNebulaWR;
                case 10: return texNeutronStarWR;
                case 11: return texNovaWR;
                case 12: return texPlanetClass1WR;
                case 13: return texPlanetClass2WR;
                case 14: return texPlanetClass3WR;
                case 15: return texPlanetClass4WR;
                case 16: return texAdharaWR;
                case 17: return texPulsarWR;
                case 18: return texSunWR;
                default: return texPlaceholder;
            }
        }

        // Sprite, jumper and lights of a ship class; Hegemony ships have no lights.
        private Texture2D[] ShipArt(byte ship)
        {
            switch (ship)
            {
                case 1: return new[] { texIntercepterWR, texIntercepterWRJumper, texIntercepterWRLights };
                case 2: return new[] { texDestroyerWR, texDestroyerWRJumper, texDestroyerWRLights };
                case 3: return new[] { texCorvetteWR, texCorvetteWRJumper, texCorvetteWRLights };
                case 4: return new[] { texPatrolCruiserWR, texPatrolCruiserWRJumper, texPatrolCruiserWRLights };
                case 5: return new[] { texStrikeCruiserWR, texStrikeCruiserWRJumper, texStrikeCruiserWRLights };
                case 6: return new[] { texDreadnoughtWR, texDreadnoughtWRJumper, texDreadnoughtWRLights };
                case 7: return new[] { texISBTWR, texISBTWRJumper, texISBTWRLights };
                case 8: return new[] { texBerserkerWR, texBerserkerWRJumper, texPlaceholder };
                case 9: return new[] { texHunterWR, texHunterWRJumper, texPlaceholder };
                case 10: return new[] { texLasherWR, texLasherWRJumper, texPlaceholder };
                case 11: return new[] { texBladeWR, texBladeWRJumper, texPlaceholder };
                case 12: return new[] { texMothershipWR, texMothershipWRJumper, texPlaceholder };
                case 13: return new[] { texBehemothWR, texBehemothWRJumper, texPlaceholder };
                default: return new[] { texShardstarWR, texShardstarWRJumper, texPlaceholder };
            }
        }
        #endregion

        #region Map rules
        // Ships 1-7 are the Guard's, 8-14 the Hegemony's.
        private static byte ShipSide(int ship) { return (byte)(ship == 0 ? 0 : ship <= 7 ? 1 : 2); }

        // Platforms 1-3 are the Guard's and 4-6 the Hegemony's; the Gate belongs to whoever
        // holds its sector.
        private static byte PlatformSide(Sector sector)
        {
            if (sector.platform == 0) return 0;
            if (sector.platform == 7) return sector.ownership;
            return (byte)(sector.platform <= 3 ? 1 : 2);
        }

        private static int Distance(int a, int b)
        {
            return Math.Max(Math.Abs(a % wrColumns - b % wrColumns), Math.Abs(a / wrColumns - b / wrColumns));
        }

        private bool HumanSide(int side) { return player1Side == side || player2Side == side; }

        // The side whose view the map shows: the side in turn when it is human; in an AI turn,
        // the human side's; with no human, 0 for everything.
        private int MapViewer() { return HumanSide(wrTurn + 1) ? wrTurn + 1 : HumanSide(1) ? 1 : HumanSide(2) ? 2 : 0; }

        // Whether the viewer (as MapViewer gives it) has explored the sector.
        private static bool Explored(Sector sector, int viewer) { return viewer == 0 || (viewer == 1 ? sector.guardExplored : sector.hegemonyExplored); }

        /// <summary>
        /// Brings the counters, strengths, support, sight and the clear flags in line with the
        /// map after whatever changed it.
        /// </summary>
        private void RefreshMap()
        {
            guardArrays = guardPlatforms = guardRefineries = guardShipyards = 0;
            hegemonyArrays = hegemonyPlatforms = hegemonyRefineries = hegemonyShipyards = 0;
            int guardShips = 0, hegemonyShips = 0;
            guardStrength = hegemonyStrength = 0;
            foreach (Sector sector in sectors)
            {
                // A ship takes the sector it stands in, and with it any platform of the other side.
                if (sector.ship != 0) sector.side = sector.ownership = ShipSide(sector.ship);
                if (sector.platform >= 1 && sector.platform <= 6 && sector.ship != 0 && PlatformSide(sector) != sector.side)
                {
                    sector.platform = (byte)(sector.side == 1 ? sector.platform - 3 : sector.platform + 3);
                    SetPlatformArt(sector);
                }
                else if (sector.platform != 0) sector.side = PlatformSide(sector);
                else sector.side = sector.ownership;
                if (ShipSide(sector.ship) == 1) { guardShips++; guardStrength += sector.ship; }
                if (ShipSide(sector.ship) == 2) { hegemonyShips++; hegemonyStrength += sector.ship - 7; }
                byte owner = PlatformSide(sector);
                if (owner == 1)
                {
                    guardPlatforms++;
                    if (sector.platform == 1) guardArrays++;
                    if (sector.platform == 2) guardShipyards++;
                    if (sector.platform == 3) guardRefineries++;
                }
                else if (owner == 2)
                {
                    hegemonyPlatforms++;
                    if (sector.platform == 4) hegemonyArrays++;
                    if (sector.platform == 5) hegemonyShipyards++;
                    if (sector.platform == 6) hegemonyRefineries++;
                }
            }
            int viewer = MapViewer();
            for (int i = 0; i < sectors.Length; i++)
            {
                Sector sector = sectors[i];
                sector.guardSupport = sector.hegemonySupport = sector.guardVisible = sector.hegemonyVisible = false;
                for (int j = 0; j < sectors.Length; j++)
                {
                    Sector other = sectors[j];
                    int distance = Distance(i, j);
                    if (!other.platformWIP && distance <= wrArrayRange)
                    {
                        if (other.platform == 1) sector.guardSupport = true;
                        if (other.platform == 4) sector.hegemonySupport = true;
                    }
                    if (distance <= wrSightRange && (other.ship != 0 || other.platform != 0))
                    {
                        if (other.side == 1) sector.guardVisible = true;
                        if (other.side == 2) sector.hegemonyVisible = true;
                    }
                }
                if (sector.ownership == 1) sector.guardVisible = true;
                if (sector.ownership == 2) sector.hegemonyVisible = true;
                sector.guardExplored |= sector.guardVisible;
                sector.hegemonyExplored |= sector.hegemonyVisible;
                sector.AIGuardExplored = sector.guardExplored;
                sector.AIHegemonyExplored = sector.hegemonyExplored;
                sector.visible = viewer == 0 || (viewer == 1 ? sector.guardVisible : sector.hegemonyVisible);
            }
            guardClear = guardShips == 0 && guardPlatforms == 0;
            hegemonyClear = hegemonyShips == 0 && hegemonyPlatforms == 0;
        }

        // Resources a side gains at the start of its turn: planets 1 to 4 and Adhara 6, and each
        // active refinery; four times that in Foothold.
        private int Income(int side)
        {
            int income = 0;
            foreach (Sector sector in sectors)
            {
                if (sector.ownership != side) continue;
                if (sector.phenomenon >= 12 && sector.phenomenon <= 15) income += sector.phenomenon - 11;
                if (sector.phenomenon == 16) income += 6;
                if (!sector.platformWIP && sector.platform == (side == 1 ? 3 : 6)) income += wrRefineryIncome;
            }
            return ngMenuString2 == "Foothold" ? income * 4 : income;
        }
        #endregion
    }
}

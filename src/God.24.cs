using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace The_Adhara_War
{
    public partial class God
    {
        #region War Room AI
        // How the map's AI plays, by difficulty 1 to 3 (Easy, Normal, Hard):
        // - Engagement: it attacks a ship when its own ship's hull + power + shield is at least
        //   this percentage of the enemy's: 60, 100 and 130, less 15 per point of Temperament
        //   (0 to 2, drawn for each campaign). Easy throws its ships at stronger ones; Hard waits
        //   for the better odds.
        // - Maintenance: the resources it keeps back for repairs and never spends on building:
        //   0, 10 and 20.
        // - Mode (drawn for each campaign): 0 goes first for planets and Adhara, 1 for the enemy.
        // - FleetManager and PlatformManager: how many ships and platforms it may still build this
        //   turn (2 and 1).
        // It plans only with what its side has explored, and enemy ships only where it sees them.
        private static readonly int[] aiEngagement = { 0, 60, 100, 130 };
        private static readonly int[] aiMaintenance = { 0, 0, 10, 20 };

        // Sets the AI's plan for the turn of the side whose turn begins.
        private void AIStartTurn(byte side)
        {
            byte difficulty = side == 1 ? guardDifficulty : hegemonyDifficulty;
            byte engagement = (byte)(aiEngagement[difficulty] - 15 * (side == 1 ? wrGuardTemperament : wrHegemonyTemperament));
            if (side == 1) { wrGuardEngagement = engagement; wrGuardMaintenance = (byte)aiMaintenance[difficulty]; wrGuardFleetManager = 2; wrGuardPlatformManager = 1; }
            else { wrHegemonyEngagement = engagement; wrHegemonyMaintenance = (byte)aiMaintenance[difficulty]; wrHegemonyFleetManager = 2; wrHegemonyPlatformManager = 1; }
        }

        /// <summary>
        /// The map's AI takes the whole turn of a side that no human plays: it repairs, builds
        /// ships and platforms, moves and attacks, one step at a time with a 60-frame wait
        /// before each so that a watching player sees the cursor on what it does, then ends the
        /// turn.
        /// </summary>
        private void UpdateAITurn()
        {
            byte side = (byte)(wrTurn + 1);
            int cursor = wrTurn == 0 ? wrSectorGuard : wrSectorHegemony;
            switch (commandState)
            {
                case CommandState.AIDelay60J:
                case CommandState.AIDelay60M:
                    if (++AIDelayTimer < 60) return;
                    AIDelayTimer = 0;
                    if (commandState == CommandState.AIDelay60J) commandState = sectors[wrSectorJump].ship != 0 ? CommandState.AIAttackJump : CommandState.AIMoveJump;
                    else commandState = wrPhase == 1 ? CommandState.AIRepair : CommandState.AIBuild;
                    return;
                case CommandState.AIAttackJump:
                case CommandState.AIMoveJump:
                    // An AI ship jumps once a turn.
                    Jump(cursor, wrSectorJump);
                    sectors[cursor].shipMoves = 0;
                    return;
                case CommandState.AIRepair:
                    if (CanRepair(cursor)) Repair(cursor);
                    commandState = CommandState.AIMove;
                    return;
                case CommandState.AIBuild:
                    if (wrPhase == 2) { BuildShip(cursor, AIShipChoice(side)); if (side == 1) wrGuardFleetManager--; else wrHegemonyFleetManager--; }
                    else { BuildPlatform(cursor, AIPlatformChoice(side)); if (side == 1) wrGuardPlatformManager = 0; else wrHegemonyPlatformManager = 0; }
                    commandState = CommandState.AIMove;
                    return;
                default:
                    if (!AIPlanRepair(side) && !AIPlanShip(side) && !AIPlanPlatform(side) && !AIPlanJump(side)) EndTurn();
                    return;
            }
        }

        private void AIFocus(int index)
        {
            if (wrTurn == 0) wrSectorGuard = (byte)index; else wrSectorHegemony = (byte)index;
            AIDelayTimer = 0;
        }

        private int Reserve(byte side) { return Resources(side) - (side == 1 ? wrGuardMaintenance : wrHegemonyMaintenance); }

        private bool AIPlanRepair(byte side)
        {
            for (int i = 0; i < sectors.Length; i++)
            {
                if (ShipSide(sectors[i].ship) != side || !CanRepair(i)) continue;
                AIFocus(i);
                wrPhase = 1;
                commandState = CommandState.AIDelay60M;
                return true;
            }
            return false;
        }

        // The strongest class it can pay for; Easy picks any it can.
        private byte AIShipChoice(byte side)
        {
            int best = Math.Min(7, Reserve(side) / wrShipPrice);
            if (best > 1 && (side == 1 ? guardDifficulty : hegemonyDifficulty) == 1) best = diceRoll.Next(1, best + 1);
            return (byte)(side == 1 ? best : best + 7);
        }

        // A Shipyard while it has none, then Refineries up to two, then Arrays.
        private byte AIPlatformChoice(byte side)
        {
            int shipyards = side == 1 ? guardShipyards : hegemonyShipyards, refineries = side == 1 ? guardRefineries : hegemonyRefineries;
            int type = shipyards == 0 ? 2 : refineries < 2 ? 3 : 1;
            return (byte)(side == 1 ? type : type + 3);
        }

        // A ship at a free active shipyard, up to two a turn.
        private bool AIPlanShip(byte side)
        {
            if ((side == 1 ? wrGuardFleetManager : wrHegemonyFleetManager) == 0 || Reserve(side) < wrShipPrice) return false;
            for (int i = 0; i < sectors.Length; i++)
            {
                if (sectors[i].ship != 0 || !ShipyardReady(sectors[i])) continue;
                AIFocus(i);
                wrPhase = 2;
                commandState = CommandState.AIDelay60M;
                return true;
            }
            return false;
        }

        // One platform a turn, on a free sector it holds.
        private bool AIPlanPlatform(byte side)
        {
            if ((side == 1 ? wrGuardPlatformManager : wrHegemonyPlatformManager) == 0 || Reserve(side) < wrPlatformPrice) return false;
            for (int i = 0; i < sectors.Length; i++)
            {
                if (sectors[i].ownership != side || sectors[i].platform != 0 || ShipSide(sectors[i].ship) == 3 - side) continue;
                AIFocus(i);
                wrPhase = 3;
                commandState = CommandState.AIDelay60M;
                return true;
            }
            return false;
        }

        // The next ship with moves left jumps to the sector it values most, if that beats
        // staying; a ship that stays spends its moves.
        private bool AIPlanJump(byte side)
        {
            for (int i = 0; i < sectors.Length; i++)
            {
                if (ShipSide(sectors[i].ship) != side || sectors[i].shipMoves == 0) continue;
                int goal = AIGoal(side, i), best = -1, bestValue = -10 * Distance(i, goal);
                for (int j = 0; j < sectors.Length; j++)
                {
                    if (!CanJump(i, j)) continue;
                    int value = AIValue(side, i, j) - 10 * Distance(j, goal);
                    if (value > bestValue) { best = j; bestValue = value; }
                }
                if (best < 0)
                {
                    sectors[i].shipMoves = 0;
                    continue;
                }
                AIFocus(i);
                wrSectorJump = best;
                commandState = CommandState.AIDelay60J;
                return true;
            }
            return false;
        }

        private bool AIKnows(byte side, Sector sector) { return side == 1 ? sector.AIGuardExplored : sector.AIHegemonyExplored; }

        private bool AISees(byte side, Sector sector) { return side == 1 ? sector.guardVisible : sector.hegemonyVisible; }

        // Where a ship heads: the nearest sector it knows the enemy holds, else the nearest it
        // has not explored, else the enemy's edge of the map in its own row.
        private int AIGoal(byte side, int from)
        {
            int goal = from / wrColumns * wrColumns + (side == 1 ? wrColumns - 1 : 0), best = int.MaxValue, unexplored = -1;
            for (int j = 0; j < sectors.Length; j++)
            {
                Sector sector = sectors[j];
                bool enemy = AISees(side, sector) && ShipSide(sector.ship) == 3 - side || AIKnows(side, sector) && sector.ownership == 3 - side;
                if (enemy && Distance(from, j) < best) { best = Distance(from, j); goal = j; }
                if (!AIKnows(side, sector) && (unexplored < 0 || Distance(from, j) < Distance(from, unexplored))) unexplored = j;
            }
            return best == int.MaxValue && unexplored >= 0 ? unexplored : goal;
        }

        // What a jump from one sector to another is worth: an attack it likes the odds of, an
        // enemy platform to take, a planet or Adhara, and ground not yet its own.
        private int AIValue(byte side, int from, int to)
        {
            Sector ship = sectors[from], target = sectors[to];
            bool attackFirst = (side == 1 ? wrGuardMode : wrHegemonyMode) == 1;
            if (target.ship != 0)
            {
                if (!AISees(side, target)) return -1000;
                int engagement = side == 1 ? wrGuardEngagement : wrHegemonyEngagement;
                bool likes = (ship.shipHull + ship.shipPower + ship.shipShield) * 100 >= (target.shipHull + target.shipPower + target.shipShield) * engagement;
                return likes ? (attackFirst ? 120 : 80) : -1000;
            }
            int value = target.ownership != side ? 10 : 0;
            if (AIKnows(side, target))
            {
                if (PlatformSide(target) == 3 - side) value += 60;
                if (target.phenomenon >= 12 && target.phenomenon <= 16 && target.ownership != side) value += attackFirst ? 20 : 40;
            }
            return value;
        }
        #endregion
    }
}

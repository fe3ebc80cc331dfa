/*
 * Draws the War Room screen: the sector map, both side panels, the turn line, the last move and
 * the prompts or build cards of the current command. DrawWarRoom walks every sector and layers the
 * ownership tint, phenomenon, planet marker, platform, ship and fog mask, then the cursors, and
 * hands off to DrawSidePanel and DrawCommandPanel. The cursor pixel fields are recomputed on every
 * draw from the sector indices wrSectorGuard, wrSectorHegemony and wrSectorJump. Integer codes
 * stored in sectors are turned into names and card textures through fixed tables.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace The_Adhara_War
{
    public partial class God
    {
        #region War Room drawing
        /// <summary>
        /// Index 0 is empty, so ship code 0 (no ship) yields an empty name. Codes 1–7 and 8–14 are
        /// the two halves that BuildShip offers to side 1 and side 2.
        /// </summary>
        private static readonly string[] wrShipNames = { "", "Intercepter", "Destroyer", "Corvette", "PatrolCruiser", "StrikeCruiser", "Dreadnought", "ISBT", "Berserker", "Hunter", "Lasher", "Blade", "Mothership", "Behemoth", "Shardstar" };
        /// <summary>
        /// Index 0 is empty. Codes 1–3 and 4–6 are the platforms that BuildPlatform offers to side
        /// 1 and side 2.
        /// </summary>
        private static readonly string[] wrPlatformNames = { "", "ArrayGuard", "ShipyardGuard", "RefineryGuard", "ArrayHegemony", "ShipyardHegemony", "RefineryHegemony", "HegemonyGate" };
        /// <summary>
        /// Codes 12–16 (the four planet classes and Adhara) are the ones that get an owner marker
        /// in DrawWarRoom.
        /// </summary>
        private static readonly string[] wrPhenomenonNames = { "OpenSpace", "AsteroidField", "Magnetar", "Microsingularity", "BlueNebula", "GreenNebula", "IndigoNebula", "OrangeNebula", "RedNebula", "VioletNebula", "NeutronStar", "Nova", "PlanetClass1", "PlanetClass2", "PlanetClass3", "PlanetClass4", "Adhara", "Pulsar", "Sun" };

        /// <summary>
        /// There is no range check, so a code above 14 or below 0 throws.
        /// </summary>
        private static string ShipName(int ship) { return wrShipNames[ship]; }

        private static string PlatformName(int platform) { return wrPlatformNames[platform]; }

        /// <summary>
        /// A code past the end of the table falls back to "Adhara": 19 gives "Adhara". A negative
        /// code still throws.
        /// </summary>
        private static string PhenomenonName(int phenomenon) { return phenomenon < wrPhenomenonNames.Length ? wrPhenomenonNames[phenomenon] : "Adhara"; }

        /// <summary>
        /// Draws the map, the HUD and the prompts of the current command into the batch that
        /// DrawBackdropLayer opened, and leaves that batch open.
        /// </summary>
        private void DrawWarRoom()
        {
            Color hud = new Color(255, 255, 255, (int)menuTrans);
            spriteBatch.Draw(texMapGrid, new Rectangle(wrMapX, wrMapY, wrColumns * wrCell, wrRows * wrCell), hud);
            int viewer = MapViewer();
            foreach (Sector sector in sectors)
            {
                // sectorX and sectorY are pixel positions. The centre uses integer halving, so a
                // 64 px wrCell puts it 32 px in.
                Rectangle cell = new Rectangle(sector.sectorX, sector.sectorY, wrCell, wrCell);
                Vector2 centre = new Vector2(sector.sectorX + wrCell / 2, sector.sectorY + wrCell / 2);
                // Explored gates only the terrain layers. Ships depend on sector.visible alone.
                bool explored = Explored(sector, viewer);
                if (explored)
                {
                    // An alpha of 48 keeps the owner tint faint under the sprites drawn after it.
                    if (sector.ownership != 0) spriteBatch.Draw(texScaler, cell, SideColor(sector.ownership, 48));
                    DrawInCell(sector.phenomSprite, centre, sector.phenomRotation, Color.White);
                    // An owned planet or Adhara gets a 12 px side-coloured marker, inset 2 px from
                    // the cell's top-left.
                    if (sector.phenomenon >= 12 && sector.phenomenon <= 16 && sector.ownership != 0)
                        spriteBatch.Draw(texPlanetSide, new Rectangle(sector.sectorX + 2, sector.sectorY + 2, 12, 12), SideColor(sector.ownership, 255));
                    DrawInCell(sector.platSprite, centre, sector.platRotation, Color.White);
                    // Lights are drawn only for platform codes 1–3 that are not under
                    // construction, and only while wrFrame is 1.
                    if (sector.platform >= 1 && sector.platform <= 3 && !sector.platformWIP && wrFrame == 1) DrawInCell(sector.platLights, centre, 0, Color.White);
                }
                // A visible ship is drawn even in an unexplored sector, and uses its own fade
                // alpha.
                if (sector.ship != 0 && sector.visible)
                {
                    Color shipColor = new Color(255, 255, 255, (int)sector.shipAlpha);
                    DrawInCell(sector.shipSprite, centre, sector.shipRotation, shipColor);
                    if (wrFrame == 1) DrawInCell(sector.shipLights, centre, sector.shipRotation, shipColor);
                    // The jump overlay uses jumpAlpha, so it fades separately from the ship.
                    if (sector.shipJumping != 0) DrawInCell(sector.shipJumper, centre, sector.shipRotation, new Color(255, 255, 255, (int)sector.jumpAlpha));
                }
                // Not-visible sectors are fogged: half-transparent if explored, opaque if never
                // explored.
                if (!sector.visible) spriteBatch.Draw(texSectorMask, cell, new Color(255, 255, 255, explored ? 128 : 255));
            }
            // The cursor of the side in turn, and the jump cursor while a jump is aimed; an AI's
            // cursors and last move only where the human side can see.
            bool shown = HumanSide(wrTurn + 1);
            // wrTurn 0 is the Guard (side 1); any other value is the Hegemony. Both side numbers
            // elsewhere are wrTurn + 1.
            int cursor = wrTurn == 0 ? wrSectorGuard : wrSectorHegemony;
            // The -1 offset sets the cursor texture one pixel up and left of the cell. Both sides'
            // positions are refreshed even though only the one in turn is drawn.
            wrCursorXGuard = sectors[wrSectorGuard].sectorX - 1;
            wrCursorYGuard = sectors[wrSectorGuard].sectorY - 1;
            wrCursorXHegemony = sectors[wrSectorHegemony].sectorX - 1;
            wrCursorYHegemony = sectors[wrSectorHegemony].sectorY - 1;
            // A human side's cursor is always drawn. An AI's cursor is drawn only when its sector
            // is visible.
            if (shown || sectors[cursor].visible) spriteBatch.Draw(texCursorB, wrTurn == 0 ? new Vector2(wrCursorXGuard, wrCursorYGuard) : new Vector2(wrCursorXHegemony, wrCursorYHegemony), SideColor(wrTurn + 1, 255));
            if ((commandState == CommandState.Jumping || commandState == CommandState.AIDelay60J) && (shown || sectors[wrSectorJump].visible))
            {
                wrCursorXJump = sectors[wrSectorJump].sectorX - 1;
                wrCursorYJump = sectors[wrSectorJump].sectorY - 1;
                // The jump cursor switches to the not-allowed texture when CanJump rejects the
                // jump from the cursor sector to the target.
                spriteBatch.Draw(CanJump(cursor, wrSectorJump) ? texCursorB : texCursorNA, new Vector2(wrCursorXJump, wrCursorYJump), Color.White);
            }
            // The Guard panel sits at x 24 and the Hegemony panel at x 1048.
            DrawSidePanel(1, 24, hud);
            DrawSidePanel(2, 1048, hud);
            spriteBatch.DrawString(fontPescadero, "Turn " + wrTurnNumber + ": " + (wrTurn == 0 ? "Guard" : "Hegemony"), new Vector2(wrMapX, 28), displayColor2);
            // shipMovedX and shipMovedY are grid coordinates, indexed row-major. The label is a
            // column letter plus a 1-based row: X 2, Y 4 reads "C5".
            if (shipMoved != 0 && sectors[shipMovedY * wrColumns + shipMovedX].visible) spriteBatch.DrawString(fontPescadero, ShipName(shipMoved) + " " + (char)('A' + shipMovedX) + (shipMovedY + 1), new Vector2(wrMapX + 420, 28), displayColor1);
            DrawCommandPanel(sectors[cursor]);
            // The whitewash fade covers everything drawn so far. Only the tutorial is drawn after
            // it.
            if (whitewashAlpha > 0) spriteBatch.Draw(texWhitewashFade, new Vector2(0, -24), new Color(255, 255, 255, (int)whitewashAlpha));
            if (tutorial) DrawTutorial();
        }

        private static Color SideColor(int side, int alpha)
        {
            // Side 1 is blue; every other value gives orange.
            return side == 1 ? new Color(32, 143, 255, alpha) : new Color(240, 120, 0, alpha);
        }

        // Draws a texture centred in a sector and scaled to it; the placeholder stands for none.
        private void DrawInCell(Texture2D texture, Vector2 centre, float rotation, Color color)
        {
            if (texture == null || texture == texPlaceholder) return;
            // The scale fits the longer edge to wrCell. A 128×64 texture in a 64 px cell gets 0.5
            // and fills 64×32. The centre origin makes rotation turn about the cell centre.
            float scale = (float)wrCell / Math.Max(texture.Width, texture.Height);
            spriteBatch.Draw(texture, centre, null, color, rotation, new Vector2(texture.Width / 2, texture.Height / 2), scale, SpriteEffects.None, 0f);
        }

        // A side's sigil, resources, strength meter and platforms.
        private void DrawSidePanel(int side, int x, Color hud)
        {
            bool guard = side == 1;
            // The side whose turn it is gets the highlight colour.
            Color text = side == wrTurn + 1 ? displayColor2 : displayColor1;
            spriteBatch.Draw(guard ? texSigilGuard : texSigilHegemony, new Rectangle(x + 40, 72, 128, 128), hud);
            spriteBatch.DrawString(fontPescadero, guard ? "GUARD" : "HEGEMONY", new Vector2(x, 210), text);
            spriteBatch.DrawString(fontPescadero, "Resources " + (guard ? guardResources : hegemonyResources), new Vector2(x, 245), text);
            spriteBatch.DrawString(fontPescadero, "Strength " + (guard ? guardStrength : hegemonyStrength), new Vector2(x, 280), text);
            // The meter is 4 px per point, capped at 208 px: a meter of 60 would give 240 and is
            // cut to 208.
            spriteBatch.Draw(texScaler, new Rectangle(x, 315, Math.Min(208, 4 * (guard ? guardStrengthMeter : hegemonyStrengthMeter)), 12), SideColor(side, menuTrans));
            spriteBatch.DrawString(fontPescadero, "Platforms " + (guard ? guardPlatforms : hegemonyPlatforms), new Vector2(x, 335), text);
        }

        // The prompts, cards and boxes of the current command.
        private void DrawCommandPanel(Sector here)
        {
            // Prompts are collected first and laid out centred at the end.
            List<Texture2D> prompts = new List<Texture2D>();
            byte side = (byte)(wrTurn + 1);
            bool human = HumanSide(side);
            string message = null;
            // The checks go in order: victory, pause, no prompts for an AI side or a running jump
            // or detonation, the info box, and only then the command switch.
            if (commandState == CommandState.Victory)
            {
                spriteBatch.Draw(texBlackwashFade, new Vector2(0, -24), new Color(255, 255, 255, 192));
                // When neither side won, no sigil is drawn and the line reads mutual destruction.
                if (guardVictory || hegemonyVictory) spriteBatch.Draw(guardVictory ? texSigilGuard : texSigilHegemony, new Rectangle(512, 96, 256, 256), Color.White);
                string line = guardVictory ? "GUARD VICTORY" : hegemonyVictory ? "HEGEMONY VICTORY" : "MUTUAL DESTRUCTION";
                spriteBatch.DrawString(victoryFont, line, new Vector2(640, 400), displayColor2, 0, victoryFont.MeasureString(line) / 2, 1f, SpriteEffects.None, 0);
                // Each side's stats line appears only when its flag is set.
                if (playerOneGuardStats) spriteBatch.DrawString(fontPescadero, "Guard: strength " + guardStrength + ", platforms " + guardPlatforms + ", resources " + guardResources, new Vector2(360, 470), displayColor1);
                if (playerOneHegemonyStats) spriteBatch.DrawString(fontPescadero, "Hegemony: strength " + hegemonyStrength + ", platforms " + hegemonyPlatforms + ", resources " + hegemonyResources, new Vector2(360, 505), displayColor1);
                spriteBatch.DrawString(fontPescadero, "Turns: " + wrTurnNumber, new Vector2(360, 540), displayColor1);
                prompts.Add(texAContinue);
            }
            else if (gamePaused) { message = "PAUSED"; prompts.Add(texAContinue); prompts.Add(texBRetire); }
            else if (!human || JumpInProgress() || commandState == CommandState.SGDetonation || commandState == CommandState.Detonating) { }
            else if (infoState != InfoState.None)
            {
                // The info box shows the InfoState enum name as its text.
                message = infoState.ToString();
                prompts.Add(texBClose);
            }
            else switch (commandState)
            {
                case CommandState.Root:
                    // The ship prompt needs a ship of the side in turn, and the platform prompt
                    // needs a sector that side owns.
                    if (ShipSide(here.ship) == side) prompts.Add(texAShip);
                    if (here.ownership == side) prompts.Add(texXPlatform);
                    // When the tutorial forbids the step, the disabled icon is shown in place of
                    // the live one.
                    prompts.Add(TutorialAllows(CommandState.End) ? texBEnd : texBEndDisabled);
                    break;
                case CommandState.End: message = "End the turn?"; prompts.Add(texAConfirm); prompts.Add(texBCancel); break;
                case CommandState.Ship:
                    // Jump is offered only while the ship has moves left.
                    if (here.shipMoves > 0) prompts.Add(texAJump);
                    prompts.Add(TutorialAllows(CommandState.ScrapShip) ? texXScrap : texXScrapDisabled);
                    // Y's repair has no icon of its own: only the ISBT's detonation is shown.
                    if (here.ship == 7) prompts.Add(texYDetonate);
                    prompts.Add(texBCancel);
                    break;
                case CommandState.Jumping: prompts.Add(texAJump); prompts.Add(texBCancel); break;
                case CommandState.Repair:
                    message = "Repair for " + wrRepairPrice + "?";
                    // Repair is tested on the cursor sector of the side in turn, which is the same
                    // sector passed in as here.
                    prompts.Add(CanRepair(wrTurn == 0 ? wrSectorGuard : wrSectorHegemony) ? texARepair : texARepairDisabled);
                    prompts.Add(texBCancel);
                    break;
                case CommandState.ScrapShip: message = "Scrap this ship?"; prompts.Add(texAConfirm); prompts.Add(texBCancel); break;
                case CommandState.ScrapPlatform: message = "Scrap this platform?"; prompts.Add(texAConfirm); prompts.Add(texBCancel); break;
                case CommandState.Detonation: message = "Detonate the ISBT?"; prompts.Add(texAConfirm); prompts.Add(texBCancel); break;
                // Build is live only when the shipyard is ready and the sector holds no ship.
                case CommandState.Platform: prompts.Add(ShipyardReady(here) && here.ship == 0 ? texABuild : texABuildDisabled); prompts.Add(TutorialAllows(CommandState.ScrapPlatform) ? texXScrap : texXScrapDisabled); prompts.Add(texBCancel); break;
                case CommandState.BuildPlatform:
                    // The three cards are centred at x 538, 640 and 742, using codes 1–3 for side
                    // 1 and 4–6 for side 2. BuildCursor returns the x of the chosen card, which is
                    // why it is compared with these positions.
                    for (int i = 0; i < 3; i++) DrawBuildCard(PlatformCard(i + (side == 1 ? 1 : 4)), 538 + i * 102, wrPlatformPrice, BuildCursor() == 538 + i * 102);
                    prompts.Add(Resources(side) >= wrPlatformPrice ? texABuild : texABuildDisabled);
                    prompts.Add(texBCancel);
                    break;
                case CommandState.BuildShip:
                    // The seven cards are centred at x 400 to 880 in 80 px steps. The price rises
                    // by wrShipPrice per slot, so the fourth card (i 3) costs 4 × wrShipPrice.
                    // Side 1 uses codes 1–7 and side 2 uses 8–14.
                    for (int i = 0; i < 7; i++) DrawBuildCard(ShipCard(i + (side == 1 ? 1 : 8)), 400 + i * 80, (i + 1) * wrShipPrice, BuildCursor() == 400 + i * 80);
                    // ShipPrice is given the cursor's x position, not a ship code.
                    prompts.Add(Resources(side) >= ShipPrice(BuildCursor()) && here.ship == 0 ? texABuild : texABuildDisabled);
                    prompts.Add(texBCancel);
                    break;
            }
            if (message != null)
            {
                spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
                spriteBatch.DrawString(fontPescadero, message, new Vector2(640, 300), displayColor2, 0, fontPescadero.MeasureString(message) / 2, 1f, SpriteEffects.None, 0);
                // In the info box, a visible ship's card takes precedence over the platform's
                // card.
                if (infoState != InfoState.None && (here.ship != 0 && here.visible || here.platform != 0))
                    spriteBatch.Draw(here.ship != 0 && here.visible ? ShipCard(here.ship) : PlatformCard(here.platform), new Rectangle(576, 340, 128, 128), Color.White);
            }
            // Prompts sit in 120 px slots centred on 640. Three prompts get left edges at 460, 580
            // and 700.
            for (int i = 0; i < prompts.Count; i++) spriteBatch.Draw(prompts[i], new Vector2(640 - prompts.Count * 60 + i * 120, 623), Color.White);
        }

        // A card of the build choice centred on x, with its price; the chosen one is framed.
        private void DrawBuildCard(Texture2D card, int x, int price, bool chosen)
        {
            // The card is a 72 px square centred on x, with its top at y 510. Its price is drawn
            // 30 px above it.
            Rectangle area = new Rectangle(x - 36, 600 - 90, 72, 72);
            // The frame is 2 px larger on each side and is drawn first, so the card covers all but
            // its border.
            if (chosen) spriteBatch.Draw(texScaler, new Rectangle(area.X - 2, area.Y - 2, area.Width + 4, area.Height + 4), displayColor2);
            spriteBatch.Draw(card, area, Color.White);
            spriteBatch.DrawString(fontPescadero, price.ToString(), new Vector2(x - 14, 600 - 120), chosen ? displayColor2 : displayColor1);
        }

        private Texture2D PlatformCard(int platform)
        {
            // Codes 1–6 map directly. Any other value, including 0 and 7, yields the gate card.
            switch (platform)
            {
                case 1: return texArrayGuardCard;
                case 2: return texShipyardGuardCard;
                case 3: return texRefineryGuardCard;
                case 4: return texArrayHegemonyCard;
                case 5: return texShipyardHegemonyCard;
                case 6: return texRefineryHegemonyCard;
                default: return texHegemonyGateCard;
            }
        }

        private Texture2D ShipCard(int ship)
        {
            Texture2D[] cards = { texIntercepterCard, texDestroyerCard, texCorvetteCard, texPatrolCruiserCard, texStrikeCruiserCard, texDreadnoughtCard, texISBTCard,
                texBerserkerCard, texHunterCard, texLasherCard, texBladeCard, texMothershipCard, texBehemothCard, texShardstarCard };
            // The array has no slot for code 0, hence ship - 1. Code 0 or a code above 14 throws.
            return cards[ship - 1];
        }
        #endregion
    }
}

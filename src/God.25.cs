using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace The_Adhara_War
{
    public partial class God
    {
        #region Tutorial
        // The tutorial is a lesson in the War Room's own commands. A step with a message shows it
        // and waits for A; a step without one waits for the player to do what the message before
        // it asked, and refuses any other command:
        //  2 move the cursor, 5 select a ship, 7 jump into an empty sector, 9 build a platform,
        //  11 end the turn, 14 build a ship at a shipyard (moving a docked ship away first), 17 jump into an enemy ship (a battle
        //  whose result leads to 18, 19 or 20), 22 look at a sector's card with Y.
        // After the last message the credits roll and the tutorial ends at the title.
        private static readonly CommandState[][] tutorialCommands =
        {
            null, null, new[] { CommandState.Root }, null, null, new[] { CommandState.Root, CommandState.Ship }, null,
            new[] { CommandState.Root, CommandState.Ship, CommandState.Jumping }, null,
            new[] { CommandState.Root, CommandState.BuildPlatform }, null,
            new[] { CommandState.Root, CommandState.End, CommandState.Reinforcement }, null, null,
            new[] { CommandState.Root, CommandState.Platform, CommandState.BuildShip, CommandState.Ship, CommandState.Jumping }, null, null,
            new[] { CommandState.Root, CommandState.Ship, CommandState.Jumping }, null, null, null, null,
            new[] { CommandState.Root }, null
        };

        private Texture2D TutorialMessage()
        {
            switch (tutorialMarker)
            {
                case 0: return texTutorialMessage0;
                case 1: return texTutorialMessage1;
                case 3: return texTutorialMessage3;
                case 4: return texTutorialMessage4;
                case 6: return texTutorialMessage6;
                case 8: return texTutorialMessage8;
                case 10: return texTutorialMessage10;
                case 12: return texTutorialMessage12;
                case 13: return texTutorialMessage13;
                case 15: return texTutorialMessage15;
                case 16: return texTutorialMessage16;
                case 18: return texTutorialMessage18;
                case 19: return texTutorialMessage19;
                case 20: return texTutorialMessage20;
                case 21: return texTutorialMessage21;
                case 23: return texTutorialMessage23;
                default: return null;
            }
        }

        /// <summary>
        /// Runs the tutorial's step in the Guard's turn; returns true when the step has taken the
        /// frame's input.
        /// </summary>
        private bool UpdateTutorial()
        {
            if (wrTurn != 0 || gamePaused || infoState != InfoState.None && tutorialMarker != 22) return false;
            if (TutorialMessage() != null)
            {
                if (GamePad.GetState(playerOne).Buttons.A == ButtonState.Pressed && buttonReleasedP1A)
                {
                    sfxWindowClose.Play(0.1f, 0, 0);
                    if (tutorialMarker == 23) RollCredits();
                    else tutorialMarker = (byte)(tutorialMarker >= 18 && tutorialMarker <= 20 ? 21 : tutorialMarker + 1);
                    if (tutorialMarker == 17) TutorialTarget();
                }
                return true;
            }
            // The step's own command, run with the others refused.
            CommandState before = commandState;
            int cursor = wrSectorGuard, platforms = guardPlatforms, strength = guardStrength;
            bool jumpBefore = JumpInProgress();
            if (commandState == CommandState.Jumping && SidePress(Buttons.A) && (sectors[wrSectorJump].ship != 0) != (tutorialMarker == 17)) return true;
            UpdateCommand();
            if (!TutorialAllows(commandState) || infoState != InfoState.None && tutorialMarker != 22)
            {
                commandState = before;
                infoState = InfoState.None;
                return true;
            }
            RefreshMap();
            bool done = tutorialMarker == 2 && wrSectorGuard != cursor
                || tutorialMarker == 5 && commandState == CommandState.Ship
                || tutorialMarker == 7 && !jumpBefore && JumpInProgress()
                || tutorialMarker == 9 && guardPlatforms > platforms
                || tutorialMarker == 11 && commandState == CommandState.Reinforcement
                || tutorialMarker == 14 && guardStrength > strength
                || tutorialMarker == 22 && infoState != InfoState.None;
            if (done) tutorialMarker++;
            return true;
        }

        // Step 17 needs an enemy ship in reach: a Berserker comes next to the first Guard ship
        // that can still jump.
        private void TutorialTarget()
        {
            for (int i = 0; i < sectors.Length; i++)
            {
                if (ShipSide(sectors[i].ship) != 1 || sectors[i].shipMoves == 0) continue;
                for (int j = 0; j < sectors.Length; j++)
                {
                    if (Distance(i, j) != 1 || sectors[j].ship != 0 || sectors[j].platform != 0) continue;
                    PutShip(j, 8);
                    wrSectorGuard = (byte)i;
                    RefreshMap();
                    return;
                }
            }
        }

        // Whether the tutorial's step lets a command through; outside the tutorial all pass.
        private bool TutorialAllows(CommandState command)
        {
            return !tutorial || tutorialCommands[tutorialMarker] != null && Array.IndexOf(tutorialCommands[tutorialMarker], command) >= 0;
        }

        // A card opened at step 22 stays readable: the next message waits until it is closed.
        private void DrawTutorial()
        {
            Texture2D message = TutorialMessage();
            if (message == null || wrTurn != 0 || infoState != InfoState.None) return;
            spriteBatch.Draw(texMessageBox, new Vector2(320, 180), Color.White);
            spriteBatch.Draw(message, new Vector2(640, 360), null, Color.White, 0f, new Vector2(message.Width / 2, message.Height / 2), 1f, SpriteEffects.None, 0f);
            spriteBatch.Draw(texAContinue, new Vector2(591, 515), Color.White);
        }
        #endregion
    }
}

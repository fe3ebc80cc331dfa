using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace The_Adhara_War
{
    public partial class God
    {
        // The tutorial's steps; returns true while a step holds the player's input.
        private bool UpdateTutorial()
        {
            return false;
        }

        private void DrawTutorial()
        {
        }
    }
}

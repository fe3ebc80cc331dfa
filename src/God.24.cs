using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace The_Adhara_War
{
    public partial class God
    {
        // The map's AI: takes the whole turn of a side that no human plays.
        private void UpdateAITurn()
        {
            EndTurn();
        }
    }
}

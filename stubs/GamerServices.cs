// Stand-in for XNA's GamerServices (the console's sign-in and marketplace services), which
// MonoGame does not have. It is not a rebuild of those services: the game stays a trial, the
// marketplace sells nothing, nobody is signed in and the Guide is never shown. Only a test's
// own call (internal, through InternalsVisibleTo) may sign a profile in or end the trial.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsTrialMode { get; internal set; } = true;
        public static bool IsVisible { get { return false; } }
        internal static int MarketplaceShown;
        internal static int SignInShown;

        public static void ShowMarketplace(PlayerIndex player) { MarketplaceShown++; }

        public static void ShowSignIn(int paneCount, bool onlineOnly) { SignInShown++; }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; internal set; }
    }

    public class SignedInGamer
    {
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index] { get { return gamers[(int)index]; } }

        internal void SignIn(PlayerIndex index, bool allowPurchaseContent)
        {
            gamers[(int)index] = new SignedInGamer();
            gamers[(int)index].Privileges.AllowPurchaseContent = allowPurchaseContent;
        }

        internal void SignOut(PlayerIndex index) { gamers[(int)index] = null; }
    }

    public static class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }
}

namespace Microsoft.Xna.Framework.Storage { }

namespace Microsoft.Xna.Framework.Net { }

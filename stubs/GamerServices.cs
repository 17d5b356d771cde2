// Stand-in for Xbox LIVE (Microsoft.Xna.Framework.GamerServices), which MonoGame does not have:
// sign-in, trial/marketplace billing and the on-screen keyboard. Only the members the game calls.
// Nobody is signed in, the game is always in trial (unpaid) and the marketplace buys nothing.
// The on-screen keyboard reads one line of standard input.
using System;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public static class Guide
    {
        // Unpaid: only a test's own call may change it.
        public static bool IsTrialMode { get; internal set; } = true;

        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description,
            string defaultText, AsyncCallback callback, object state)
        {
            Console.WriteLine(title + ": " + description);
            Task<string> input = Task.Factory.StartNew(s => Console.In.ReadLine(), state);
            input.ContinueWith(t => callback(t));
            return input;
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return ((Task<string>)result).Result;
        }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();

        public string Gamertag { get; }
    }

    public class SignedInGamer : Gamer
    {
        public GamerPrivileges Privileges { get; }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; }
    }

    public class SignedInGamerCollection
    {
        // Nobody signs in here.
        public SignedInGamer this[PlayerIndex index] => null;
    }
}

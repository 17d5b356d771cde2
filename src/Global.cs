using System;
using EasyStorage;

namespace HackThisGame
{
    class myrandom
    {
        public int getnewrandom(int min,int max)
        {
            Random newrandom = new Random();
            // Next excludes max, so (1, 6) returns 1 to 5; equal bounds return min, and min
            // greater than max throws ArgumentOutOfRangeException.
            int rand = newrandom.Next(min,max);
            return rand;
        }
    }


    /// <summary>
    /// The main class.
    /// </summary>
    /// 
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // The using block disposes the game once Run returns or throws.
            using (Game4 game = new Game4())
            {
                game.Run();
            }
        }


    }

    public class Global
    {
        #region Fields

        // asynchronous save device instance
        public static IAsyncSaveDevice SaveDevice = null;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructs a new instance of our Global class
        /// </summary>
        public Global()
        {
        }
        public static string fileName_options = "HackThisGame"; // options filename
        public static string fileName_options2 = "HackThisGame2"; // options filename
        public static string fileName_options3 = "HackThisGame3"; // options filename
        public static string fileName_options4 = "HackThisGame4"; // options filename
        public static string fileName_options5 = "HackThisGame5"; // options filename
        /// <summary>
        /// Save files are grouped under this container name, separate from the option file names
        /// above.
        /// </summary>
        public static string containerName = "HackThisGameSave";  // our save game container


        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using HackThisGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HackThisGame.Tests
{
    // Runs one Game4 as Program.Main does, a frame at a time, with the keyboard set by the test
    // and the save folder (XDG_DATA_HOME) in a directory of its own.
    public sealed class GameDriver : IDisposable
    {
        /// <summary>
        /// Private members too, since the tests read and call Game4's internals.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public readonly Game4 Game;
        public readonly string DataFolder;
        TimeSpan total;

        public GameDriver(bool paid = false, string dataFolder = null)
        {
            // Every game starts in trial mode unless asked otherwise.
            Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode = !paid;
            DataFolder = dataFolder ?? Directory.CreateTempSubdirectory("hackthisgame").FullName;
            // Set before Game4 is built, so its saves land in this folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            // A disposed game shuts the sound system down: let the next one start it again.
            FieldInfo soundState = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", All);
            soundState.SetValue(null, Enum.ToObject(soundState.FieldType, 0));
            Game = new Game4();
            Game.RunOneFrame();
        }

        public string SaveFile(string name) => Path.Combine(DataFolder, Global.containerName, name);

        /// <summary>
        /// A misspelt field name gives null from GetField and so a NullReferenceException.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(Game4).GetField(field, All).GetValue(Game);

        public void Set(string field, object value) => typeof(Game4).GetField(field, All).SetValue(Game, value);

        public object Call(string method, params object[] args) => typeof(Game4).GetMethod(method, All).Invoke(Game, args);

        // One Update and Draw with these keys held.
        public void Frame(int milliseconds = 16, params Keys[] held)
        {
            // Keyboard.GetState in the game then reports exactly these keys.
            typeof(Keyboard).GetMethod("SetKeys", All).Invoke(null, new object[] { new List<Keys>(held) });
            // Game time keeps running across frames, milliseconds at a time.
            GameTime time = new GameTime(total += TimeSpan.FromMilliseconds(milliseconds), TimeSpan.FromMilliseconds(milliseconds));
            Call("Update", time);
            Call("Draw", time);
        }

        // Pressed and let go, as the game reads a button press.
        public void Press(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                // Held for one frame and released for the next, so each key counts as one press
                // even when the same key repeats.
                Frame(200, key);
                Frame(200);
            }
        }

        public void Until(Func<bool> done, int milliseconds = 100, params Keys[] held)
        {
            // At most 2000 frames, 200 seconds of game time by default; the Assert fails the test
            // if done is still false.
            for (int i = 0; i < 2000 && !done(); i++)
                Frame(milliseconds, held);
            Assert.True(done());
        }

        // The on-screen keyboard answers on a thread of its own: wait for it in time, not in frames.
        public void UntilKeyboardAnswers()
        {
            Assert.True(SpinWait.SpinUntil(() => !Get<bool>("startpause"), 10000));
        }

        // Past the logo and the title, into the main menu.
        public void ToMainMenu()
        {
            Until(() => Get<int>("gamestate") == 0);
            // Enter for one frame only, or it would also act on the menu.
            Frame(16, Keys.Enter);
            Frame();
        }

        // From the main menu into Hack This Game n's menu.
        public void OpenGame(int n)
        {
            for (int i = 1; i < n; i++)
                Press(Keys.Down);
            Press(Keys.D1);
        }

        public string[] Screen => Get<string[]>("computerdraw");

        // Keys in the order given, as the code entry reads them: 1 = A, 2 = B, 3 = X, 4 = Y.
        public void Enter(int[] code)
        {
            foreach (int button in code)
                Press(Keys.D0 + button);
        }

        // The code the open file or side game expects (fileanswer), as its screen shows it.
        public void EnterAnswer()
        {
            // A copy, so the keys go in as the answer stood, even if the game changes the array
            // between frames.
            Enter((int[])Get<int[]>("fileanswer").Clone());
        }

        public void Dispose()
        {
            // Sound instances the game let go of are finalized while its sound system still runs:
            // a finalizer after the shutdown crashes the test host.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Game.Dispose();
            // Back to trial, the default for the next driver.
            Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode = true;
        }
    }
}

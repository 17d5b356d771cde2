/*
 * Tests for Hack This Game 1, run through GameDriver. Each test starts a fresh game with its own
 * save folder, reaches the main menu and opens game 1. It then presses keys frame by frame, reads
 * or sets the game's private fields by name, and checks the screen rows in computerdraw and the
 * save file on disk. The tests cover the login, unlocking files by code, the file tree, the tracer
 * side game and the trial gate on file 3.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HackThisGame.Tests
{
    public class Game1Tests
    {
        [Fact]
        public void LoginThenFileOneCodeUnlocksAndSavesFileTwo()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            // D1 is button A (GameDriver.Enter: 1 = A); on game 1's menu it leads to the login
            // screen.
            game.Press(Keys.D1);
            Assert.Equal("Please login", game.Screen[0]);
            // A Y B A X, the login code, given as five separate presses.
            game.Enter(new[] { 1, 4, 2, 1, 3 });
            game.Until(() => game.Get<int>("level") == 1);
            Assert.Equal("key: 5 8 19 2 1", game.Screen[1]);
            // A followed by key 0 is expected to leave the first code slot at 0 and gain no access
            // level.
            game.Press(Keys.D1, Keys.D0);
            Assert.Equal(0, game.Get<int[]>("code")[0]);
            Assert.Equal(0, game.Get<int>("maxaccess"));
            // B Y B X A is file 1's code. The wait is on lockedlevels1[2] turning true, so true in
            // these arrays means open.
            game.Enter(new[] { 2, 4, 2, 3, 1 });
            game.Until(() => game.Get<bool[]>("lockedlevels1")[2]);
            Assert.Equal(2, game.Get<int>("level"));
            string[] saved = File.ReadAllLines(game.SaveFile(Global.fileName_options));
            Assert.Equal(new[] { "True", "True", "True", "False" }, saved[1..5]);
        }

        [Fact]
        public void WrongLoginMarksEachButtonAndStaysShut()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            game.Press(Keys.D1);
            // The last two presses differ from the login A Y B A X, so the error code marks them X
            // and the first three O.
            game.Enter(new[] { 1, 4, 2, 2, 2 });
            game.Until(() => game.Get<bool>("showincorrect"));
            Assert.Equal("Error Code: O O O X X", game.Screen[3]);
            Assert.Equal(0, game.Get<int>("level"));
            Assert.False(game.Get<bool[]>("lockedlevels1")[1]);
        }

        [Fact]
        public void FileTreeOpensAnUnlockedFileWithGameOnesText()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            // File 1 is opened by setting its flag directly rather than by winning it.
            game.Get<bool[]>("lockedlevels1")[1] = true;
            // Down then A enters the file tree; row 1 lists the heads of its columns.
            game.Press(Keys.Down, Keys.D1);
            Assert.Equal(" File 1   File 9    File 18", game.Screen[1]);
            game.Press(Keys.Down, Keys.D1);
            Assert.Equal(2, game.Get<int>("gamestate"));
            Assert.Equal(1, game.Get<int>("level"));
            Assert.Equal("key: 5 8 19 2 1", game.Screen[1]);
        }

        [Fact]
        public void FileTreeRefusesALockedFile()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            // Inside the tree the second Down lands on File 2, which is still shut, so gamestate 3
            // shows the denial on row 7.
            game.Press(Keys.Down, Keys.D1, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(3, game.Get<int>("gamestate"));
            Assert.Equal("File 2 Access Denied", game.Screen[7]);
        }

        [Fact]
        public void TracerRaisesTheAccessLevelAndSavesIt()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            // Four Downs and A reach the tracer side game, gamestate 6.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(6, game.Get<int>("gamestate"));
            Assert.Equal("Enter IP to begin", game.Screen[0]);
            // The first entry of fileanswer starts the trace; the second sets tracerright.
            game.EnterAnswer();
            Assert.True(game.Get<bool>("starttrace"));
            game.EnterAnswer();
            Assert.True(game.Get<bool>("tracerright"));
            game.Until(() => game.Get<int>("accesslevel") == 1);
            // One more frame redraws the screen before row 0 is read.
            game.Frame();
            Assert.Equal("Access Level: 1", game.Screen[0]);
            Assert.Equal(1, game.Get<int>("maxaccess"));
            Assert.Equal("1", File.ReadAllLines(game.SaveFile(Global.fileName_options))[0]);
            // Every one of the 25 map locations can be picked, the last (356, 365) too.
            Assert.Contains(new Vector2(356, 365), Enumerable.Range(0, 5).SelectMany(_ => { game.Call("setupmap1"); return game.Get<Vector2[]>("mypoint"); }));
        }

        [Fact]
        public void TracerFailsWhenTheSegmentEndsWithoutTheCode()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            // Only the first code is entered, so the trace runs out and fails; maxaccess stays 0.
            game.EnterAnswer();
            game.Until(() => game.Get<bool>("failedmap"));
            Assert.Equal(0, game.Get<int>("maxaccess"));
        }

        [Fact]
        public void TrialShutsFileThreeOnly()
        {
            using GameDriver game = new GameDriver();
            // For files 2 and 3, fileanswer is copied into code, so the entry is right. Trial
            // still makes checkcode1 false for file 3 alone. The Clone keeps the two arrays apart.
            foreach (int file in new[] { 2, 3 })
            {
                game.Call("setupanswers1", file);
                game.Set("code", game.Get<int[]>("fileanswer").Clone());
                Assert.Equal(file != 3, (bool)game.Call("checkcode1", file));
            }
            // GameDriver.Dispose sets trial mode back on for the next test.
            Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode = false;
            Assert.True((bool)game.Call("checkcode1", 3));
        }
    }
}

/*
 * Tests for Hack This Game 2, 3 and 4, each driven through GameDriver from the main menu. Most
 * start paid and set a file's open flag directly, so that later files and Top Secret are reachable
 * without playing up to them. They check unlocking by code, the side games that raise the access
 * level, trial gating, the hint keys, the win box and final codes. They also check codes read from
 * standard input through the on-screen keyboard.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HackThisGame.Tests
{
    // Hack This Game 2, 3 and 4: the same frame as game 1 with their own methods and side games.
    public class LaterGamesTests
    {
        /// <summary>
        /// Rows: game number, its open-flags field, its save file, and the save line that holds
        /// file 1's flag (2 in game 2, 3 in games 3 and 4).
        /// </summary>
        [Theory]
        [InlineData(2, "lockedlevels2", "HackThisGame2", 2)]
        [InlineData(3, "lockedlevels3", "HackThisGame3", 3)]
        [InlineData(4, "lockedlevels4", "HackThisGame4", 3)]
        public void LoginCodeUnlocksAndSavesFileOne(int gameNumber, string unlocked, string saveFile, int line)
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(gameNumber);
            game.Press(Keys.D1);
            // Unlike game 1, A here goes straight to a file screen (gamestate 2), whose fileanswer
            // EnterAnswer types.
            Assert.Equal(2, game.Get<int>("gamestate"));
            game.EnterAnswer();
            game.Until(() => game.Get<bool[]>(unlocked)[1]);
            Assert.Equal(1, game.Get<int>("level"));
            Assert.Equal("True", File.ReadAllLines(game.SaveFile(saveFile))[line]);
        }

        [Fact]
        public void HoldingAKeyDownloadsFromAServer()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            game.OpenGame(2);
            // Four Downs and A open game 2's side game at gamestate 6; the next A starts the
            // trace.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(6, game.Get<int>("gamestate"));
            game.Press(Keys.D1);
            Assert.True(game.Get<bool>("starttrace"));
            game.Set("maxtimeB", 1000000);
            // Frames of 16 ms with B held until the access level reaches 1; Bserver then names
            // server 1.
            game.Until(() => game.Get<int>("accesslevel") == 1, 16, Keys.D2);
            Assert.Equal(1, game.Get<int>("Bserver"));
            game.Frame(16, Keys.D2);
            Assert.Equal(1, game.Get<int>("maxaccess"));
            Assert.Equal("1", File.ReadAllLines(game.SaveFile(Global.fileName_options2))[0]);
        }

        [Fact]
        public void TrialKeepsFileThreeShutAndYCannotBuy()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(2);
            // Y on game 2's menu with nobody signed in shows the purchase refusal on row 6.
            game.Press(Keys.D4);
            Assert.Equal("This account cannot purchase", game.Screen[6]);
            game.Get<bool[]>("lockedlevels2")[3] = true;
            // Down and A enter the tree, three Downs reach file 3, and A opens it.
            game.Press(Keys.Down, Keys.D1, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(3, game.Get<int>("level"));
            // A leaves code[0] at 0: in trial, file 3 takes no entry.
            game.Press(Keys.D1);
            Assert.Equal(0, game.Get<int[]>("code")[0]);
            // Y inside the file shows a different refusal than on the menu.
            game.Press(Keys.D4);
            Assert.Equal("Please login to an account", game.Screen[6]);
        }

        [Fact]
        public void EachDirectionKeyShowsItsOwnPieceOfTheHint()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            game.OpenGame(2);
            game.Get<bool[]>("lockedlevels2")[4] = true;
            game.Press(Keys.Down, Keys.D1, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(4, game.Get<int>("level"));
            // Keys.A is the letter key, one of W A S D, not button A; each shows its own piece of
            // row 2.
            game.Press(Keys.A);
            Assert.Equal("               X  ", game.Screen[2]);
            game.Press(Keys.D);
            Assert.Equal("       B          ", game.Screen[2]);
            game.Press(Keys.S);
            Assert.Equal("         A        ", game.Screen[2]);
            // W followed by button Y leaves two Ys in the row.
            game.Press(Keys.W, Keys.D4);
            Assert.Equal("           Y Y    ", game.Screen[2]);
        }

        [Fact]
        public void WinningFileTwentyFourShowsTheWholeHackCompleteBox()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            game.OpenGame(2);
            game.Get<bool[]>("lockedlevels2")[24] = true;
            // In the tree, two Rights and six Downs lead to file 24.
            game.Press(Keys.Down, Keys.D1, Keys.Right, Keys.Right, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(24, game.Get<int>("level"));
            game.EnterAnswer();
            game.Until(() => game.Get<int>("level") == 25);
            // Winning file 24 sets level 25; rows 0 and 1 are the top of the box.
            Assert.Equal(new[] { "  ---------------------", " |   HACK COMPLETE     |" }, game.Screen[0..2]);
        }

        // The final code is the last row of Top Secret: row 2 in game 2, row 3 in games 3 and 4;
        // a gamer tag may be shorter than the four characters the code is made from.
        [Theory]
        [InlineData(2, 1, "39788")]
        [InlineData(3, 2, "103084")]
        [InlineData(4, 2, "45836")]
        public void TopSecretShowsTheFinalCodeOnceTheLastFileIsHacked(int gameNumber, int rowsDown, string code)
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            // "Ray" has three characters, one fewer than the four the final code is built from.
            game.Set("gamer", "Ray");
            game.OpenGame(gameNumber);
            game.Get<bool[]>("lockedlevels" + gameNumber)[25] = true;
            // Five Downs and A open Top Secret at gamestate 7.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(7, game.Get<int>("gamestate"));
            // Each row above the last keeps gamestate 7. With rowsDown 1 the loop does nothing,
            // and the first Down and Enter already hit the final row.
            for (int row = 1; row < rowsDown; row++)
            {
                game.Press(Keys.Down, Keys.Enter);
                Assert.Equal(7, game.Get<int>("gamestate"));
            }
            game.Press(Keys.Down, Keys.Enter);
            Assert.Equal(8, game.Get<int>("gamestate"));
            Assert.Equal(code, game.Get<string>("finalcode"));
        }

        [Fact]
        public void SupercomputerRaisesTheAccessLevel()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            game.OpenGame(3);
            // Four Downs and A open the supercomputer; the second A starts it.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1, Keys.D1);
            Assert.True(game.Get<bool>("starttrace"));
            game.EnterAnswer();
            game.Until(() => game.Get<int>("accesslevel") == 1);
            Assert.Equal(1, game.Get<int>("maxaccess"));
            Assert.Equal("1", File.ReadAllLines(game.SaveFile(Global.fileName_options3))[1]);
        }

        [Fact]
        public void RobotReachingItsEndRaisesTheAccessLevel()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            game.OpenGame(4);
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1, Keys.D1);
            Assert.True(game.Get<bool>("starttrace"));
            // B B Y Y Y is the fixed input that brings the robot to its end.
            game.Enter(new[] { 2, 2, 4, 4, 4 });
            game.Until(() => game.Get<int>("accesslevel") == 1);
            Assert.Equal(1, game.Get<int>("maxaccess"));
            Assert.Equal("1", File.ReadAllLines(game.SaveFile(Global.fileName_options4))[1]);
        }

        [Theory]
        [InlineData(3, "140977", "HackThisGame3")]
        [InlineData(4, "366469", "HackThisGame4")]
        public void TopSecretTakesTheFinalCodeOfThePreviousGameFromTheKeyboard(int gameNumber, string code, string saveFile)
        {
            using GameDriver game = new GameDriver(paid: true);
            // Each keyboard prompt reads one line: first the wrong 12345, then the previous game's
            // final code.
            Console.SetIn(new StringReader("12345\n" + code + "\n"));
            game.ToMainMenu();
            game.OpenGame(gameNumber);
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(7, game.Get<int>("gamestate"));
            game.Press(Keys.D1);
            // The prompt answers on another thread, so the wait is on startpause clearing.
            game.UntilKeyboardAnswers();
            Assert.False(game.Get<bool>("supercomputerhints"));
            game.Press(Keys.D1);
            game.UntilKeyboardAnswers();
            Assert.True(game.Get<bool>("supercomputerhints"));
            Assert.Equal("True", File.ReadAllLines(game.SaveFile(saveFile))[0]);
        }
    }
}

/*
 * Tests of the main menu: moving the cursor, loading stats and keeping wins across runs. They also
 * cover the trial locks, codes typed through the keyboard prompt (which reads standard input
 * here), clearing all saves, and the Challenges mode. Each test starts at the main menu and checks
 * screen rows, private fields and the files in the save folder.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HackThisGame.Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void ArrowsMoveOverTheEntriesAndKeyThreeLoadsStats()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            Assert.Equal("-> Hack This Game 1", game.Screen[0]);
            // Seven Downs give menuoption 7, drawn on row 6: option n sits on row n - 1.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down);
            Assert.Equal(7, game.Get<int>("menuoption"));
            Assert.Equal("-> Purchase", game.Screen[6]);
            game.Press(Keys.Up);
            Assert.Equal("-> Locked In Trial", game.Screen[5]);
            Assert.Equal("   Purchase", game.Screen[6]);
            // X loads the stats; B then leaves the game on the main menu.
            game.Press(Keys.D3);
            Assert.True(game.Get<bool>("statsCollected"));
            game.Press(Keys.D2);
            Assert.Equal(0, game.Get<int>("gamestate"));
        }

        [Fact]
        public void WinsInEveryGameLastIntoTheNextRun()
        {
            string folder;
            using (GameDriver first = new GameDriver(paid: true))
            {
                first.ToMainMenu();
                // Wins are recorded by calling the private win methods directly.
                first.Call("runwin1", 0);
                first.Call("runwin2", 0);
                first.Call("runwin5", 1);
                folder = first.DataFolder;
            }
            using GameDriver next = new GameDriver(dataFolder: folder);
            next.ToMainMenu();
            // Totals stay 0 until X loads the stats; after that, each reads 2.
            Assert.Equal(0, next.Get<int>("total2"));
            next.Press(Keys.D3);
            Assert.Equal(new[] { 2, 2, 2 }, new[] { "total1", "total2", "totalC" }.Select(next.Get<int>));
            Assert.True(next.Get<bool[]>("lockedlevels2")[1]);
            Assert.True(next.Get<bool[]>("lockedlevelsC")[2]);
        }

        [Fact]
        public void TrialLocksChallengesAndCodesAndCannotBuy()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            // Row 4 says Locked In Trial, so A leaves GAMETYPE at 0.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal("-> Locked In Trial", game.Screen[4]);
            Assert.Equal(0, game.Get<int>("GAMETYPE"));
            // The code entry opens no keyboard prompt in trial, so startpause stays false.
            game.Press(Keys.Down, Keys.D1);
            Assert.False(game.Get<bool>("startpause"));
            game.Press(Keys.Down, Keys.D1);
            Assert.Equal("Account can't purchase", game.Screen[6]);
        }

        [Theory]
        [InlineData("140977", "lockedlevels2", "HackThisGame2")]
        [InlineData("366469", "lockedlevels3", "HackThisGame3")]
        [InlineData("162523", "lockedlevels4", "HackThisGame4")]
        [InlineData("12345", null, null)]
        public void EnterCodesUnlocksEveryFileOfTheGameTheCodeBelongsTo(string code, string unlocked, string saveFile)
        {
            using GameDriver game = new GameDriver(paid: true);
            Console.SetIn(new StringReader(code + "\n"));
            game.ToMainMenu();
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            game.UntilKeyboardAnswers();
            foreach (string levels in new[] { "lockedlevels2", "lockedlevels3", "lockedlevels4" })
                Assert.Equal(levels == unlocked, game.Get<bool[]>(levels)[..25].All(open => open));
            if (saveFile != null)
                Assert.Equal(25, File.ReadAllLines(game.SaveFile(saveFile)).Count(line => line == "True"));
        }

        [Fact]
        public void ClearAllDataAsksThenRewritesEverySave()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            game.Call("runwin1", 0);
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal("-> Sure? A: Yes B: No", game.Screen[6]);
            // B cancels the prompt and keeps the save as it was.
            game.Press(Keys.D2);
            Assert.False(game.Get<bool>("areYouSure"));
            Assert.Equal("True", File.ReadAllLines(game.SaveFile(Global.fileName_options))[2]);
            // The first A asks again and the second confirms.
            game.Press(Keys.D1, Keys.D1);
            Assert.Equal("False", File.ReadAllLines(game.SaveFile(Global.fileName_options))[2]);
            foreach (string name in new[] { Global.fileName_options2, Global.fileName_options3, Global.fileName_options4, Global.fileName_options5 })
                Assert.DoesNotContain("True", File.ReadAllLines(game.SaveFile(name)));
        }

        [Fact]
        public void ChallengesOpenFileOneAndSaveAWin()
        {
            using GameDriver game = new GameDriver(paid: true);
            game.ToMainMenu();
            // Paid, the row that trial locks opens Challenges: GAMETYPE 5 at level 1.
            game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.D1);
            Assert.Equal(5, game.Get<int>("GAMETYPE"));
            Assert.Equal(1, game.Get<int>("level"));
            game.Press(Keys.D1, Keys.D0);
            Assert.Equal(0, game.Get<int[]>("code")[0]);
            Assert.Equal(0, game.Get<int>("maxaccess"));
            game.Enter(new[] { 1, 3, 4, 2, 1 });
            game.Until(() => game.Get<bool[]>("lockedlevelsC")[2]);
            Assert.Equal("True", File.ReadAllLines(game.SaveFile(Global.fileName_options5))[3]);
        }
    }
}

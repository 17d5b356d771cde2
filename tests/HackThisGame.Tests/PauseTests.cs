/*
 * Checks that Enter opens and closes the pause box inside game 1, and that B from the open box
 * returns to game 1's menu.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HackThisGame.Tests
{
    public class PauseTests
    {
        [Fact]
        public void EnterTogglesThePauseBoxAndBLeavesForTheGameMenu()
        {
            using GameDriver game = new GameDriver();
            game.ToMainMenu();
            game.OpenGame(1);
            game.Press(Keys.D1);
            game.Press(Keys.Enter);
            Assert.True(game.Get<bool>("showstart"));
            game.Press(Keys.Enter);
            Assert.False(game.Get<bool>("showstart"));
            // Enter opens the box again and B leaves: gamestate 1 with GAMETYPE still 1.
            game.Press(Keys.Enter, Keys.D2);
            Assert.False(game.Get<bool>("showstart"));
            Assert.Equal(1, game.Get<int>("gamestate"));
            Assert.Equal(1, game.Get<int>("GAMETYPE"));
        }
    }
}

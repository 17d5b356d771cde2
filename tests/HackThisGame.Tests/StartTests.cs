/*
 * Checks that content loads and each sound cue can play, and that Enter on the title reaches the
 * main menu and sets up the save device.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HackThisGame.Tests
{
    public class StartTests
    {
        [Fact]
        public void ContentLoadsAndEveryCuePlays()
        {
            using GameDriver game = new GameDriver();
            Microsoft.Xna.Framework.Audio.SoundBank sounds = game.Get<Microsoft.Xna.Framework.Audio.SoundBank>("soundBank");
            // Each cue name is played once; an unknown name would fail the test.
            foreach (string cue in new[] { "Buzzer", "Welcome", "beep1", "buttonchime", "cllick", "onekey", "success", "computertalkwin" })
                sounds.PlayCue(cue);
            Assert.NotNull(game.Get<Microsoft.Xna.Framework.Graphics.SpriteFont>("fontblock"));
        }

        [Fact]
        public void EnterLeavesTheTitleForTheMainMenu()
        {
            using GameDriver game = new GameDriver();
            game.Until(() => game.Get<int>("gamestate") == 0);
            // Row 8 of the title holds the start prompt.
            Assert.Equal("                                 Press Start To Begin", game.Get<string[]>("computerdraw")[8]);
            game.Frame(16, Keys.Enter);
            // The frame with Enter held moves gamestate to 100.
            Assert.Equal(100, game.Get<int>("gamestate"));
            // The game registers Global.SaveDevice as its second component.
            Assert.True(EasyStorage.SaveDevice.ReferenceEquals(HackThisGame.Global.SaveDevice, game.Game.Components[1]));
            Assert.Equal("User", game.Get<string>("gamer"));
        }
    }
}

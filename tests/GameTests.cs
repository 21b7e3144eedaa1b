using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game as the start joins it: the example's scenes, its commands and the engine's frames.
public class GameTests
{
    readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        Console.SetOut(log);
        Scenes.Play();
    }

    static GameManager Game => GameManager.INSTANCE;

    static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Assert.True(Program.Run(command), command);
        }
    }

    [Fact]
    public void GameStateIsOneManagerKeptAcrossScenesThatResets()
    {
        var game = Game;
        Assert.Equal(new[] { "Level1" }, game.levelsUnlocked);
        Do("button Menu LoadScene GameOver", "button GameOver LoadScene Menu");
        Assert.Same(game, Game);
        Assert.Single(Engine.Live(), g => g.name == "GameManager");
        foreach (Action reset in new Action[] { game.startGame, game.restartGame })
        {
            game.playerHealth = 1;
            game.playerMaxHealth = 6;
            game.playerLevel = 4;
            game.playerEXP = 170;
            reset();
            Assert.Equal((3f, 3f, 1, 0), (game.playerHealth, game.playerMaxHealth, game.playerLevel, game.playerEXP));
        }
    }
}

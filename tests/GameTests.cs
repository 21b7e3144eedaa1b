using System;
using System.IO;
using System.Linq;
using UnityEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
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

    static string Scene => SceneManager.GetActiveScene().name;

    static EnemySuperclass[] Enemies => GameObject.FindGameObjectsWithTag("Enemy").Select(g => g.GetComponent<EnemySuperclass>()).ToArray();

    static GameObject Find(string name) => Engine.Live().Find(g => g.name == name);

    int Count(string line) => log.ToString().Split('\n').Count(l => l == line);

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

    [Fact]
    public void HudShowsTheLevelAndAnOrbPerMaxHealthInLevelsOnly()
    {
        Assert.Empty(GUI.draws);
        Do("button Menu LoadScene Level1");
        Game.playerHealth = 2;
        Do("frames 1");
        Assert.Equal(new[] { "label (10, 10, 300, 30) Level: 1", "texture (10, 30, 40, 40) lifeorb alpha 1", "texture (60, 30, 40, 40) lifeorb alpha 1", "texture (110, 30, 40, 40) lifeorb alpha 0.5" }, GUI.draws);
    }

    [Fact]
    public void KeysPushThePlayerWhoFacesTheMouse()
    {
        Do("button Menu LoadScene Level1", "mouse 5 0", "frames 1");
        var player = Find("Player(Clone)");
        Assert.Equal(270, player.transform.eulerAngles.z, 0.01);
        Do("frames 2 D W");
        var body = player.GetComponent<Rigidbody2D>();
        Assert.Equal(new Vector2(1, 1), body.velocity);
        Do("frames 4 A S");
        Assert.Equal(new Vector2(-1, -1), body.velocity);
        Assert.ThrowsAny<FormatException>(() => Program.Run("frames x W"));
        Assert.Empty(Input.held);
    }

    [Fact]
    public void ClickSwingsTheSwordOrAfterKey2TheShield()
    {
        Do("button Menu LoadScene Level1", "click", "frames 1 Alpha2", "click", "frames 1 Alpha1", "click");
        Assert.Equal(2, Count("Player(Clone): trigger Attack"));
        Assert.Equal(1, Count("Player(Clone): trigger Attack2"));
    }

    [Fact]
    public void SwordAndShieldHurtOnlyEnemies()
    {
        Do("button Menu LoadScene Level1", "frames 1");
        Enemies[0].health = 3;
        Do("touch Shield Enemy", "touch Sword Enemy", "touch Sword Trap");
        Assert.Equal(new[] { 1f, 2, 2, 2 }, Enemies.Select(e => e.health));
    }

    [Fact]
    public void EnemyAtOrBelowZeroGivesExpExplodesMayDropAndGoes()
    {
        Do("button Menu LoadScene Level1", "frames 1");
        Enemies[0].dropchance = 1;
        Enemies[1].dropchance = 0;
        Do("touch Shield Enemy", "touch Sword Enemy", "touch Sword Enemy", "touch Sword Enemy");
        Assert.Equal((2, 100), (Enemies.Length, Game.playerEXP));
        Assert.Single(GameObject.FindGameObjectsWithTag("Pickup"));
        Assert.Equal(2, Engine.Live().Count(g => g.name == "Explosion(Clone)"));
        Do("frames 10");
        Assert.Null(Find("Explosion(Clone)"));
    }

    [Fact]
    public void ExpPastTheStepRaisesLevelAndMaxHealthAndHealsUpToTheTopLevel()
    {
        Do("button Menu LoadScene Level1", "frames 1");
        Game.playerHealth = 2;
        Do("touch Sword Enemy", "touch Sword Enemy");
        Assert.Equal((2, 4f, 3f), (Game.playerLevel, Game.playerMaxHealth, Game.playerHealth));
        Game.playerLevel = Game.maxPlayerLevel;
        Game.giveEXP(1000);
        Assert.Equal((10, 4f), (Game.playerLevel, Game.playerMaxHealth));
    }

    [Fact]
    public void EnemiesTurnToThePlayerApproachAndAttackOnTheirTimer()
    {
        SceneManager.LoadScene("Level1");
        Do("frames 15");
        Assert.Equal(4, Count("Enemy(Clone): trigger Enemy1Attack"));
        SceneManager.LoadScene("Level2");
        Do("frames 12");
        var enemy = Find("Enemy2").transform;
        Assert.Equal(95, enemy.eulerAngles.z, 5.0);
        Assert.InRange(enemy.position.x, 2, 3.5);
        Do("frames 23");
        Assert.Equal(2, Count("Enemy2: trigger Enemy2Attack"));
        Assert.Equal(2, Count("Miniboss: trigger Enemy1Attack"));
        Assert.Equal(2, Count("Enemy 4 is out of ammo!"));
        var bullet = new GameObject("Bullet").AddComponent<Rigidbody2D>();
        bullet.gameObject.AddComponent<BulletScript>().speed = 2;
        Do("frames 1");
        Assert.Equal(new Vector2(0, 2), bullet.velocity);
        Do("frames 600");
        Assert.Contains("Boss: trigger Enemy", log.ToString());
    }

    [Fact]
    public void EnemyIsNotPushedWithinReachNorWhenItsPlayerIsGone()
    {
        SceneManager.LoadScene("Level2");
        Find("Enemy2").transform.position = new Vector3(1, 0, 0);
        Do("frames 5");
        Assert.Equal(new Vector2(), Find("Enemy2").GetComponent<Rigidbody2D>().velocity);
        GameObject.Destroy(Find("Player"));
        var boss = Find("Boss").GetComponent<Rigidbody2D>();
        var velocity = boss.velocity;
        Do("frames 5");
        Assert.Equal(velocity, boss.velocity);
    }

    [Fact]
    public void EnemyAttacksAndTrapsHurtOnlyThePlayerWhoIsThenImmuneFor1s()
    {
        SceneManager.LoadScene("Level1");
        Game.playerHealth = 20;
        Do("frames 2", "touch Attack Player", "touch Trap Player", "touch Attack Trap");
        Assert.Equal(19, Game.playerHealth);
        Assert.InRange(Enemies[0].GetComponent<Rigidbody2D>().velocity.x, 18, 21);
        Do("frames 12", "touch Trap Player", "frames 12");
        SceneManager.LoadScene("Level2");
        Do("frames 1", "touch Enemy2Attack Player", "frames 12", "touch MinibossAttack Player", "frames 12", "touch BossAttack Player", "frames 12", "touch BossAttack Enemy4");
        Assert.Equal(14, Game.playerHealth);
    }

    [Fact]
    public void PlayerAtZeroExplodesAndTheGameResetsIntoGameOver()
    {
        Do("button Menu LoadScene Level1", "frames 1");
        Array.ForEach(Enemies, e => e.dropchance = 1);
        Game.playerLevel = 3;
        Game.playerHealth = 1;
        Do("touch Trap Player");
        Assert.Null(Find("Player(Clone)"));
        Assert.NotNull(Find("Explosion(Clone)"));
        Do("frames 20");
        Assert.Equal(("GameOver", 3f, 1), (Scene, Game.playerHealth, Game.playerLevel));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy").Concat(GameObject.FindGameObjectsWithTag("Pickup")));
    }

    [Fact]
    public void ClearingALevelUnlocksTheNextButNotPastTheLastAndReturnsToLevelSelect()
    {
        foreach (var level in new[] { "Level1", "Level2" })
        {
            Do("button Menu LoadScene " + level, "frames 1");
            Array.ForEach(GameObject.FindGameObjectsWithTag("Enemy"), GameObject.Destroy);
            Do("frames 22");
            Assert.Equal("LevelSelect", Scene);
            Assert.Equal(new[] { "Level1", "Level2" }, Game.levelsUnlocked);
            Do("button LevelSelect LoadScene Menu");
        }
    }

    [Fact]
    public void LevelSelectShowsOnlyUnlockedLevels()
    {
        Do("button Menu LoadScene LevelSelect");
        Assert.NotNull(Find("Level1"));
        Assert.Null(Find("Level2"));
        Game.levelsUnlocked.Add("Level2");
        Do("button LevelSelect LoadScene LevelSelect");
        Assert.NotNull(Find("Level2"));
    }

    [Fact]
    public void PickupHealsOneNotPastMaxAndIsRemoved()
    {
        Do("button Menu LoadScene Level1", "frames 1");
        Array.ForEach(Enemies, e => e.dropchance = 1);
        Do("touch Sword Enemy", "touch Sword Enemy", "touch Sword Enemy", "touch Sword Enemy");
        Game.playerHealth = Game.playerMaxHealth - 1;
        Do("touch Pickup Player");
        Assert.Equal(Game.playerMaxHealth, Game.playerHealth);
        Assert.Single(GameObject.FindGameObjectsWithTag("Pickup"));
        Do("touch Pickup Player");
        Assert.Equal(Game.playerMaxHealth, Game.playerHealth);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Pickup"));
    }

    [Fact]
    public void MenuButtonsLoadScenesByNameOrIndexAndExitEndsPlay()
    {
        Do("button Menu LoadByIndex 5");
        Assert.Equal("Win", Scene);
        Do("button Win LoadScene Menu", "button Menu Quit");
        Assert.False(EditorApplication.isPlaying);
    }

    [Fact]
    public void SoundManagerSetsUpSourcesPlaysThemeAndWarnsOfUnknownSounds()
    {
        var source = SoundManager.instance.sounds[0].source;
        Assert.Equal(("Theme", 1f, 1f, true), (source.clip.name, source.volume, source.pitch, source.loop));
        Assert.Equal(1, Count("SoundManager: playing Theme"));
        SoundManager.instance.Play("Boom");
        Assert.Equal(1, Count("Sound: Boom not found!"));
    }

    [Fact]
    public void LevelManagerSpawnsThePlayerAndFourEnemiesThatChaseIt()
    {
        Do("button Menu LoadScene Level1");
        var player = Find("Player(Clone)").transform;
        Assert.Equal(new Vector3(), player.position);
        Assert.Equal(Enumerable.Range(2, 4).Select(i => new Vector3(i, i, 0)), Enemies.Select(e => e.transform.position));
        Assert.All(Enemies, e => Assert.Same(player, e.player));
        Do("frames 20");
        Assert.All(Enemies, e => Assert.True(e.transform.position.x < e.transform.position.y, "turned toward the player"));
        Assert.Equal("Level1", Scene);
    }
}

// The host's part of Unity: each scene and prefab built in code, as its scene file would hold it.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    static readonly List<string> levels = new List<string> { "Level1", "Level2" };
    static GameObject explosion, pickup;

    // A new play session: the engine and the scripts' statics start fresh, Menu loads and runs its first frame.
    public static void Play()
    {
        Engine.Reset();
        GameManager.INSTANCE = null;
        SoundManager.instance = null;
        Engine.scenes = new List<string> { "Menu", "LevelSelect", "Level1", "Level2", "GameOver", "Win" };
        Engine.build = Build;
        SceneManager.LoadScene("Menu");
        Engine.Frame(0.1f);
    }

    static void Build(string scene)
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        if (levels.Contains(scene))
        {
            explosion = Prefab("Explosion", "Untagged");
            explosion.AddComponent<ExplosionScript>();
            pickup = Prefab("Pickup", "Pickup");
            pickup.AddComponent<Pickup>();
            pickup.AddComponent<Collider2D>();
        }
        switch (scene)
        {
            case "Menu":
                var manager = new GameObject("GameManager").AddComponent<GameManager>();
                manager.levelList = new List<string>(levels);
                manager.firstLevel = "Level1";
                manager.winScreen = "Win";
                manager.gameOverScreen = "GameOver";
                manager.levelStartDelay = 2;
                manager.lifeorbfull = new Texture { name = "lifeorb" };
                var theme = new Sound { name = "Theme", clip = new AudioClip { name = "Theme" }, volume = 1, pitch = 1, loop = true };
                new GameObject("SoundManager").AddComponent<SoundManager>().sounds = new[] { theme };
                var menu = new GameObject("Menu");
                menu.AddComponent<LoadSceneOnClick>();
                menu.AddComponent<ExitScript>();
                break;
            case "LevelSelect":
                var select = new GameObject("LevelSelect");
                select.AddComponent<LoadSceneOnClick>();
                select.AddComponent<controllButtons>().buttons = levels.ConvertAll(level => new GameObject(level).AddComponent<Button>());
                break;
            case "Level1":
                var levelManager = new GameObject("LevelManager").AddComponent<LevelManager>();
                levelManager.player = Player(Prefab("Player", "Player"));
                var enemy = Enemy<EnemyScript>("Enemy", new Vector3(), null);
                enemy.SetActive(false);
                Child(enemy, "Attack").AddComponent<Enemy1_Attack>();
                levelManager.enemieTypes = new List<GameObject> { enemy };
                var trap = new GameObject("Trap");
                trap.AddComponent<Trap1Script>().damage = 1;
                trap.AddComponent<Collider2D>();
                trap.transform.position = new Vector3(-3, 0, 0);
                break;
            case "Level2":
                var player = Player(new GameObject("Player") { tag = "Player" }).transform;
                Child(Enemy<Enemy2Script>("Enemy2", new Vector3(4, 0, 0), player), "Enemy2Attack").AddComponent<Enemy2_Attack>();
                Enemy<Enemy4Script>("Enemy4", new Vector3(-4, 0, 0), player);
                Child(Enemy<Miniboss1Script>("Miniboss", new Vector3(0, 4, 0), player), "MinibossAttack").AddComponent<Miniboss1Attack>();
                Child(Enemy<Boss1Script>("Boss", new Vector3(0, -4, 0), player), "BossAttack").AddComponent<Boss1Attack1Script>().dmg_scale = 2;
                break;
            default:
                new GameObject(scene).AddComponent<LoadSceneOnClick>();
                break;
        }
    }

    static GameObject Prefab(string name, string tag)
    {
        var prefab = new GameObject(name) { tag = tag };
        prefab.SetActive(false);
        return prefab;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.AddComponent<Collider2D>();
        return child;
    }

    static GameObject Player(GameObject player)
    {
        var control = player.AddComponent<PlayerControl>();
        control.speed = 5;
        control.damage = 1;
        control.deathAnim = explosion;
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<Collider2D>();
        Child(player, "Sword").AddComponent<SwordScript>().dmg_scale = 1.5f;
        Child(player, "Shield").AddComponent<ShieldScript>().dmg_scale = 0.5f;
        return player;
    }

    static GameObject Enemy<T>(string name, Vector3 position, Transform player) where T : EnemySuperclass, new()
    {
        var enemy = new GameObject(name) { tag = "Enemy" };
        enemy.transform.position = position;
        var script = enemy.AddComponent<T>();
        script.player = player;
        script.health = 2;
        script.damage = 1;
        script.exp = 50;
        script.speed = 1;
        script.rotationSpeed = 5;
        script.reach = 1.5f;
        script.attackDur = 1;
        script.attackInterval = 2;
        script.deathAnim = explosion;
        script.drop = pickup;
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<Collider2D>();
        return enemy;
    }
}

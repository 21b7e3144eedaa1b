/*
 * Persistent singleton that keeps the player's health, experience and level across scenes, draws
 * the level label and health orbs, and decides when a level ends. Each frame it counts down
 * post-hit immunity. In a scene listed in levelList, it waits until no Enemy-tagged object
 * remains, then after levelStartDelay unlocks the next listed level and loads LevelSelect. Player
 * death goes through playerDeath, which after the same delay resets the stats and loads the
 * game-over scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
    
    public static GameManager INSTANCE = null;                //Static instance of GameManager which allows it to be accessed by any other script.

    public float levelStartDelay = 2f;
    private Text levelText;
    private GameObject levelImage;
    public List<string> levelList = new List<string>();

    public float playerHealth = 3;
    public float playerMaxHealth = 3;
    public int playerEXP = 0;
    public int playerLevel = 1;
    public int maxPlayerLevel = 10;
    /// <summary>
    /// This list is indexed by playerLevel and holds the EXP total needed to leave that level, so
    /// level 1 needs 50 and level 9 needs 450.
    /// </summary>
    public List<int> expPerLevel = new List<int>{0,50,100,150,200,250,300,350,400,450};
    Color newColor = new Color(1, 1, 1,0.5f);

    private int currentLevelIndex = 0;

    public string firstLevel;
    public string winScreen;
    public string gameOverScreen;

    public Texture lifeorbfull;

    public bool loading = false;
    public bool immune = false;
    public float immunetime;

    public List<string> levelsUnlocked = new List<string>();

    private Scene currentScene;



    // Use this for initialization
    void Awake () {
		//Check if instance already exists
		if (INSTANCE == null)

			//if not, set instance to this
			INSTANCE = this;

		else if (INSTANCE != this)

			//Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
			Destroy(gameObject);

		//Sets this to not be destroyed when reloading scene
		DontDestroyOnLoad(gameObject);

        // Only firstLevel starts unlocked, and controllButtons shows a level button only when its
        // name appears in this list.
        levelsUnlocked.Clear();
        levelsUnlocked.Add(firstLevel);

        loading = false;
	}

    private void OnGUI()
    {
        if (levelList.Contains(SceneManager.GetActiveScene().name))
        {
            GUI.Label(new Rect(10, 10, 300, 30), " Level: " + playerLevel.ToString());
            // One orb is drawn for each point of max health, 50 pixels apart; with 2 of 3 health,
            // orbs 1 and 2 are full and orb 3 gets the half-transparent tint.
            for (int i = 1; i <= playerMaxHealth; i++)
            {
                if (i <= playerHealth)
                {
                    GUI.DrawTexture(new Rect(((i - 1) * 50) + 10, 30, 40, 40), lifeorbfull);
                }
                else
                {
                    GUI.DrawTexture(new Rect(((i - 1) * 50) + 10, 30, 40, 40), lifeorbfull, ScaleMode.ScaleToFit, true, 0, newColor, 0, 0);
                }
            }
        }
    }

    public void healPlayer(int hp)
    {
        playerHealth += hp;
        if (playerHealth > playerMaxHealth)
        {
            playerHealth = playerMaxHealth;
        }
    }

    public void damagePlayer(float dmg)
    {
        // A hit is ignored while immune; an accepted hit starts one second of immunity, which
        // Update counts down.
        if (!immune)
        {
            playerHealth -= dmg;
            immune = true;
            immunetime = 1f;
       
        }
    }

    public void giveEXP(int exp)
    {
        playerEXP += exp;
        // The maxPlayerLevel check keeps the index at 9 or below, inside the ten-entry list, and
        // each call gains at most one level: going from 0 to 120 EXP at level 1 reaches level 2,
        // and the next award checks against 100.
        if(playerLevel < maxPlayerLevel) {
            if(playerEXP >= expPerLevel[playerLevel]) {
                LevelUp();
            }
        }
    }

    public void LevelUp() {
        if(playerLevel < maxPlayerLevel) {
            playerLevel += 1;
            // Each level raises max health by one and heals one point, with healPlayer clamping
            // the result to the new maximum.
            playerMaxHealth += 1;
            healPlayer(1);
        }
    }

    public void startGame()
    {
        playerHealth = 3;
        playerEXP = 0;
        playerLevel = 1;
        currentLevelIndex = 0;
        playerMaxHealth = 3;
        playerEXP = 0;
    }

    private void nextLevel()
    {

        currentLevelIndex += 1;
        if (currentLevelIndex == levelList.Count)
        {
            LoadScene(winScreen);

        }
        else
        {
        }
    }

    private void gameOver()
    {
        restartGame();
        LoadScene(gameOverScreen);

    }

    public void restartGame() {
        playerHealth = 3;
        playerMaxHealth = 3;
        playerEXP = 0;
        playerLevel = 1;
        currentLevelIndex = 0;
        
    }
    private void LoadScene(string level)
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (var enemy in enemies)
        {
            Destroy(enemy);
        }
        GameObject[] pickups = GameObject.FindGameObjectsWithTag("Pickup");
        foreach (var pickup in pickups)
        {
            Destroy(pickup);
        }
        SceneManager.LoadScene(level);
        currentScene = SceneManager.GetActiveScene();

    }
    void InitGame()
    {
    }

    void backToLevelSelect()
    {
        currentScene = SceneManager.GetActiveScene();
        print(levelList.IndexOf(currentScene.name));
        print(currentScene.name);
        print(levelList.Count);
        // This unlocks the entry after the current scene. For the last listed level, IndexOf plus
        // 1 equals Count, so nothing is unlocked; for an unlisted scene, IndexOf is -1, so
        // levelList[0] is unlocked.
        if (levelList.IndexOf(currentScene.name) + 1 < levelList.Count)
        {
            string level = levelList[levelList.IndexOf(currentScene.name)+1];
            print(level);
            if (!levelsUnlocked.Contains(level))
            {
                levelsUnlocked.Add(level);
            }
        }
        LoadScene("LevelSelect");
        loading = false;

    }
    void HideLevelImage()
    {
        levelImage.SetActive(false);
    }

    public void playerDeath()
    {
        
        // GameManager persists after the player destroys itself, so this delayed call still runs
        // levelStartDelay seconds later.
        Invoke("gameOver", levelStartDelay);
        
    }

    void Update()
    {
        if (immunetime <= 0)
        {
            immune = false;
        }else
        {
            immunetime -= Time.deltaTime;
        }

        // The loading flag stops the empty-level check from scheduling backToLevelSelect again on
        // every frame of the delay.
        if (!loading)
        {
            if (levelList.Contains(SceneManager.GetActiveScene().name))
            {
                if (GameObject.FindGameObjectsWithTag("Enemy").Length == 0)
                {
                    loading = true;
                    // Immunity lasts for the whole delay, so the player cannot die between
                    // clearing the level and the scene change.
                    immune = true;
                    immunetime = levelStartDelay;
                    Invoke("backToLevelSelect", levelStartDelay);
                }
            }

        }

    }


}

/// <summary>
/// Serializable container that pairs a player's health, EXP and level as integers.
/// </summary>
[System.Serializable]
internal class PlayerData
{
    public int health;
    public int exp;
    public int level;

    public PlayerData(int health, int exp, int level)
    {
        this.health = health;
        this.exp = exp;
        this.level = level;
    }
}

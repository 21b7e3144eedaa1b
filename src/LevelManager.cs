using System.Collections.Generic;
using UnityEngine;

public class LevelManager : MonoBehaviour
{

    public GameObject player;
    public List<GameObject> enemieTypes;
    // Start is called before the first frame update
    void Start()
    {
        // Player spawns at the origin.
        GameObject spawnedPlayer = Instantiate(player, new Vector3(0, 0, 0), Quaternion.identity);
        for (int i = 0; i < 4; i++)
        {
            // Four enemies of the first type are placed diagonally at (2,2) to (5,5).
            GameObject enemie = Instantiate(enemieTypes[0], new Vector3(2+i, 2+i, 0), Quaternion.identity);
            // The prefab needs EnemyScript or a subclass of it, otherwise GetComponent returns
            // null.
            enemie.GetComponent<EnemyScript>().player = spawnedPlayer.transform;
         }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

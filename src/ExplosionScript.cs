using UnityEngine;

public class ExplosionScript : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Removes the object one second after it appears.
        Invoke("Die", 1f);
    }


// Update is called once per frame
void Update()
    {
    }

    void Die()
    {
        Destroy(gameObject);
    }
}

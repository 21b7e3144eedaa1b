using UnityEngine;

public class Pickup : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // Destroy is deferred, so the heal below still runs. Healing is clamped at max health.
            Destroy(gameObject);
            GameManager.INSTANCE.healPlayer(1);
        }
    }
}

using UnityEngine;

public class TrapSuperclass : MonoBehaviour
{
    public float damage;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject != null && collision.gameObject.tag == "Player")
        {
            // Repeat hits are limited only by GameManager immunity.
            collision.GetComponent<PlayerControl>().TakeDamage(damage);
        }
    }
}

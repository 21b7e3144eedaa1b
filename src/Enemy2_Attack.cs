using UnityEngine;

public class Enemy2_Attack : MonoBehaviour
{
    private float damage;
    // Start is called before the first frame update
    void Start()
    {
        damage = transform.GetComponentInParent<EnemySuperclass>().damage;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject != null && collision.gameObject.tag == "Player")
        {
            collision.GetComponent<PlayerControl>().TakeDamage(damage);
            // Uses the direct parent only, so the hitbox must sit directly under the enemy.
            transform.parent.GetComponent<EnemySuperclass>().BounceBack();
        }
    }
}

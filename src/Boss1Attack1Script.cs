using UnityEngine;

/// <summary>
/// Hitbox for a boss attack, usually a child of the enemy. It damages the player on trigger
/// contact.
/// </summary>
public class Boss1Attack1Script : MonoBehaviour
{
    private float damage;
    public float dmg_scale;
    // Start is called before the first frame update
    void Start()
    {
        // Computed once at spawn. Parent damage 2 with dmg_scale 1.5 gives 3; later changes are
        // not picked up.
        damage = transform.GetComponentInParent<EnemySuperclass>().damage * dmg_scale;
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
        }
    }
}

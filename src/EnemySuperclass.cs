/*
 * Shared enemy behaviour. Each frame the enemy turns toward the player. Each physics step it
 * pushes forward while farther away than reach. From Start it calls the overridable EnemyAttack
 * every attackInterval seconds after an attackDur delay. Damage lowers health; at zero or below it
 * awards exp through GameManager and destroys the enemy, and that destruction may spawn a drop.
 */
using UnityEngine;

public class EnemySuperclass : MonoBehaviour
{
    public Transform player;
    public GameObject deathAnim;
    public Animator anim;

    public float reach;

    private Rigidbody2D rb;

    public float rotationSpeed;

    public float attackDur;
    public float attackInterval;
    public float dropchance = 0.2f;
    public GameObject drop;
  
  
    public float speed;
    public float health;
    public float damage;
    public int exp;

    void Start()
    {
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        // InvokeRepeating looks the method up by name, and because EnemyAttack is virtual, a
        // subclass override is the one that runs.
        InvokeRepeating("EnemyAttack", attackDur, attackInterval);
    }

    void Update()
    {
        if (player != null)
        {
            var dir = player.position - transform.position; // Player rotation
            // Atan2 measures from the x axis, so subtracting 90 turns the local up axis toward the
            // player, which is the axis FixedUpdate pushes along.
            var angle = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90f; // Player rotation
            var rot = Quaternion.AngleAxis(angle, Vector3.forward); // Player rotation
            transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * rotationSpeed); // Player rotation
        }
    }

    void OnDestroy()
    {
        if(drop != null)
        {
            float rand = Random.Range(0f, 1f);
            // With the default 0.2, a roll of 0.15 spawns the drop and a roll of 0.5 does not.
            if(rand <= dropchance)
            {
                Instantiate(drop, transform.position, drop.transform.rotation);
            }
        }
    }

    void FixedUpdate()
    {
        if (player != null)
        {
            float distance = Vector3.Distance(player.transform.position, transform.position);
            if (reach < distance)
            {
                rb.AddForce(gameObject.transform.up * speed);
            }
        }
    }

    public void Die()
    {
        if(health <= 0)
        {
            GameManager.INSTANCE.giveEXP(exp);
            Instantiate(deathAnim, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }

    public void TakeDamage(float dmg)
    {
        health -= dmg;
        Die();
    }

    public virtual void EnemyAttack() {
        print("WARNING ENEMY ATTACK NOT OVVERRIDEN!!");
    }

    public void BounceBack(){
        rb.velocity = new Vector2((transform.position.x-player.position.x)*10, 5f);
    }

}

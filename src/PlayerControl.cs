/*
 * Player avatar. Left click fires the sword or shield attack animation chosen with keys 1 and 2.
 * Each physics step it faces the mouse and applies WASD forces. Hits are passed to GameManager,
 * which holds the health; at zero health the player schedules game over, spawns a death effect and
 * destroys itself.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{

    public float speed;

    private Animator anim;
    public GameObject deathAnim;
    private int weapon;

    public float damage;
    public float exp;
    public float pl_level;

    // Start is called before the first frame update
    void Start()
    {
        // Only weapon values 1 and 2 fire an attack trigger.
        weapon = 1;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            if(weapon == 1)
            {
                anim.SetTrigger("Attack");
            }else if (weapon == 2) {
                anim.SetTrigger("Attack2");
            }
        }

        if (Input.GetKey(KeyCode.Alpha1))
        {
            weapon = 1;
            Debug.Log("sowrd equibbed!");
        }
        else if (Input.GetKey(KeyCode.Alpha2))
        {
            weapon = 2;
            Debug.Log("shield equibbed!");
        }

    }

    void FixedUpdate() {
        var mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // LookRotation uses the world z axis as up, and keeping only the z angle afterward leaves
        // a pure 2D turn.
        var lookRot = Quaternion.LookRotation(transform.position - mousePos, Vector3.forward);
        transform.rotation = lookRot;

        transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.z);
        Rigidbody2D rb = GetComponent<Rigidbody2D>();
        // Each key adds its force independently, so opposite keys cancel and a diagonal pushes
        // about 1.41 times as hard.
        if(Input.GetKey(KeyCode.A))rb.AddForce(Vector3.left * speed);
        if (Input.GetKey(KeyCode.D)) rb.AddForce(Vector3.right * speed);
        if (Input.GetKey(KeyCode.W)) rb.AddForce(Vector3.up * speed);
        if (Input.GetKey(KeyCode.S)) rb.AddForce(Vector3.down * speed);


    }

    public void TakeDamage(float dmg)
    {
        GameManager.INSTANCE.damagePlayer(dmg);
        // Die checks the shared health after every hit, including hits ignored during immunity.
        Die();
    }

    public void Die()
    {
        if(GameManager.INSTANCE.playerHealth <= 0)
        {
            GameManager.INSTANCE.playerDeath();
            Instantiate(deathAnim, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}

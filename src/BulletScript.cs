using UnityEngine;

public class BulletScript : MonoBehaviour
{

    public float speed;
    public float thrust;
    // Start is called before the first frame update
    void Start()
    {
        Rigidbody2D rb = GetComponent<Rigidbody2D>();
        // Velocity is set once along local up and never changed afterwards.
        rb.velocity = transform.up * speed;
    }

    // Update is called once per frame
    void Update()
    {
    }
}

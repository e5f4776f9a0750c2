/*
 * Holds a 2D projectile to the horizontal speed and top speed its body had at Start, reversing off
 * walls and removing itself on a receiver hit or after lifeTime.
 */
using UnityEngine;

public class ProjectileCode : MonoBehaviour
{
    [Header("Inscribed")]
    public float lifeTime = 9f;
    public GameObject lookPoint;

    [Header("Dynamic")]
    public float xSpeed = 0f;
    private Vector2 direction;

    Rigidbody2D r2d;
    public float mag;
    public float s;
    private float xVel; 

    void Awake()
    {
        r2d = GetComponent<Rigidbody2D>();
    }

    void Start()
    {

        mag = r2d.velocity.magnitude;
        xVel = r2d.velocity.x;
        
    }

    void FixedUpdate()
    {
        // Restores the stored horizontal speed after physics changes it.
        if (xVel != r2d.velocity.x)
        {
            r2d.velocity = new Vector2(xVel, r2d.velocity.y); 
        }


        // Caps total speed at the Start speed, so vertical speed cannot grow it.
        r2d.velocity = Vector2.ClampMagnitude(r2d.velocity, mag);


        Destroy(gameObject, lifeTime);
    }

    private void OnCollisionEnter2D(Collision2D colld)
    {
        if (colld.gameObject.tag == "Reciever")
        {
            Destroy(gameObject);
        }
        if (colld.gameObject.tag == "Wall")
        {
            xVel = -xVel; 
        }

    }
}

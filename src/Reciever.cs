/*
 * Marks a tower as having received a projectile and swaps its sprite to the green one when
 * something tagged Projectile collides.
 */
using UnityEngine;

public class Reciever : MonoBehaviour
{
    [Header("Inscribed")]
    public Sprite greenTower;

    [Header("Dynamic")]
    public bool hasRecieved = false;
    public static Reciever S;
    private SpriteRenderer spriteRenderer;

    void Awake()
    {
        // Exposes the most recently awakened instance as a static singleton.
        S = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>(); 
    }

    private void OnCollisionEnter2D(Collision2D colld)
    {

        if (colld.gameObject.tag == "Projectile")
        {
            hasRecieved = true;
            spriteRenderer.sprite = greenTower;


        }


    }
}

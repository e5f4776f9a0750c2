/*
 * Moves a 2D character from input each frame. The horizontal axis sets x velocity, and the jump
 * axis sets an upward velocity. Animator bools Flipped and Running follow the direction of
 * movement. Awake stores the instance in static S, and mode records whether the character is idle
 * or moving.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    private int charface;
    private Rigidbody2D r2d;
    public static Player S;
    private Animator anim;
    public enum eMode
    {
        idle,
        move
    }

    [Header("Inscribed")]
    public float speed = 6f;
    public float jumpsped = 4f;

    [Header("Dynamic")]
    public bool jumping = false;
    public eMode mode = eMode.idle;
    void Awake()
    {
        S = this;
    }
    void Start()
    {
        r2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 velo = r2d.velocity;
        float horz = Input.GetAxis("Horizontal");
        float jump = Input.GetAxis("Jump");
        // Horizontal velocity is replaced each frame rather than accumulated, e.g. horz 0.5 with
        // speed 6 gives 3.
        velo.x = horz * speed;
        if (horz > 0)
        {
            anim.SetBool("Flipped", false);
            anim.SetBool("Running", true);
        }
        else if (horz < 0)
        {
            anim.SetBool("Flipped", true);
            anim.SetBool("Running", true);
        }
        else
        {
            anim.SetBool("Running", false);
            // With no input, Flipped mirrors the SpriteRenderer's flipX.
            anim.SetBool("Flipped", GetComponent<SpriteRenderer>().flipX);
        }
        // Zero vertical velocity serves as the ground check, so a body falling at -2 cannot jump,
        // and the axis must read exactly 1.
        if (jump == 1 && velo.y == 0)
        {
            velo.y = jumpsped;
        }
        if (horz != 0 && velo.x != 0)
        { 
            mode = eMode.move;
        }
        else
        {
            mode = eMode.idle;
        }

        r2d.velocity = velo;
    }
}

/*
 * Rotates arm each frame to point at the mouse cursor. On each left-click, it spawns wavePrefab at
 * shootPt and sends it toward the cursor's world position at waveSpeed. Aiming compares positions
 * in screen space, while firing converts the mouse position into world space.
 */
using UnityEngine;

public class WaveGun : MonoBehaviour
{
    public GameObject wavePrefab;
    public GameObject baritone;
    public GameObject trumpet;
    public GameObject arm;
    public Transform shootPt;

    public float waveSpeed = 4;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Fire();
        }
        //Reference: https://docs.unity3d.com/ScriptReference/Input-mousePosition.html
        // Reference: https://answers.unity.com/questions/785634/point-2d-object-arrow-to-mouse-cursor.html#:~:text=You%20can%20rotate%20the%20object%20towards%20the%20direction,up%20in%20relation%20to%20the%20object%27s%20mouse... (says I can rotate the object to follow the mouse)
        Vector3 mousePos = Input.mousePosition;
        Vector3 objScreenPos = Camera.main.WorldToScreenPoint(arm.transform.position);
        // Screen-space offset from the arm to the cursor, normalized because only its direction is
        // used.
        Vector2 direction = (new Vector2(mousePos.x - objScreenPos.x, mousePos.y - objScreenPos.y)).normalized;
        var angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        // Subtracting 90 points the arm's up axis at the cursor: a cursor straight to the right
        // gives angle 0 and a z rotation of -90.
        arm.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, angle - 90));
    }
    void Fire()
    {
        //Reference: https://answers.unity.com/questions/764134/how-do-i-shoot-a-projectile-in-the-direction-the-s.html
        // it helped when shooting the waves

        GameObject wave = Instantiate(wavePrefab);
        wave.transform.position = shootPt.transform.position;
        Rigidbody2D rb = wave.GetComponent<Rigidbody2D>();

        Vector2 mypos = new Vector2(rb.transform.position.x, rb.transform.position.y);
        Vector2 target = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

        // Converts the cursor to world coordinates so it can be subtracted from the wave's
        // position.
        Vector2 targetWorldPos = Camera.main.ScreenToWorldPoint(target);

        Vector2 dir = targetWorldPos - mypos;
        var angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;

        // Normalizing keeps the wave's speed at waveSpeed however far away the cursor is.
        rb.velocity = dir.normalized * waveSpeed;
        wave.transform.LookAt(target);
        // This assignment overwrites the rotation set by LookAt, leaving the wave turned about z
        // by the aim angle.
        rb.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }
}

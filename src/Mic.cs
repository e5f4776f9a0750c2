using UnityEngine;

public class Mic : MonoBehaviour
{
    [Header("Inscribed")]
    public GameObject micTarget;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only objects tagged Projectile count, and it is micTarget that is removed, not this object.
    /// </summary>
    void OnCollisionEnter2D(Collision2D colld)
    {
        if(colld.gameObject.tag == "Projectile")
        {
            Destroy(micTarget);
        }
    }
}

using UnityEngine;

public class Murder : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D coll)
    {
        // Any collider with this script destroys a Player-tagged object on contact, which is how
        // hazards kill.
        if (coll.gameObject.tag == "Player") Destroy(coll.gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

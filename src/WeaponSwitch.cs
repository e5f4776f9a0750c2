using UnityEngine;

public class WeaponSwitch : MonoBehaviour
{
    public GameObject baritone;
    public GameObject trumpet;

    // Start is called before the first frame update
    void Start()
    {
        // Starting with the baritone active keeps exactly one instrument shown.
        baritone.SetActive(true);
        trumpet.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Reference: https://discussions.unity.com/t/1-key-and-2-key-how-to-switch-weapon/757710 
        // The above reference helped me with finding a way to switch weapons
        if (Input.GetKeyDown("1"))
        {
            baritone.SetActive(true);
            trumpet.SetActive(false);
        }
        // Both checks run in the same frame; if 1 and 2 are pressed together, 2 wins because it is
        // handled last.
        if (Input.GetKeyDown("2"))
        {
            baritone.SetActive(false);
            trumpet.SetActive(true);
        }
    }
}

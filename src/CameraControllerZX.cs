using UnityEngine;

public class CameraControllerZX : MonoBehaviour
{
    public float speed = 5f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Holding both keys cancels out; deltaTime makes speed units per second, independent of
        // frame rate.
        if (Input.GetKey(KeyCode.X))
        {
            transform.Translate(new Vector2(speed * Time.deltaTime, 0)); 
        }
        if (Input.GetKey(KeyCode.Z))
        {
            transform.Translate(new Vector2(-speed * Time.deltaTime, 0)); 

        }
    }
}

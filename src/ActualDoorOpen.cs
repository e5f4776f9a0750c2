/*
 * Shows the open or closed door sprite by polling Reciever.S.hasRecieved each frame, and loads the
 * next scene in build order when a Player-tagged collider enters the trigger once opened.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ActualDoorOpen : MonoBehaviour
{
    [Header("Inscribed")]
    public Sprite openDoor;
    public Sprite closeDoor;

    private SpriteRenderer doorSpriteRenderer;

    [Header("Dynamic")]
    public bool Opened = false;

    // Start is called before the first frame update
    void Start()
    {
        doorSpriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Reciever.S.hasRecieved == true)
        {
            // Opened is never reset to false, so the door stays passable even if the sprite later
            // returns to closed.
            Opened = true;
            doorSpriteRenderer.sprite = openDoor;
        } else if (Reciever.S.hasRecieved == false)
        {
            doorSpriteRenderer.sprite = closeDoor;
        }
    }

    private void OnTriggerEnter2D(Collider2D colld)
    {
        if (colld.gameObject.tag == "Player" && Opened == true)
        {
            // Adds one to the current build index, e.g. scene 3 leads to scene 4.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}

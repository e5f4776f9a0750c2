/*
 * Each frame, keeps this object at Player's position plus the Pos offset while Player exists.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Vector3 Pos;
    public Transform Player;

    public void Update()
    {
        if (Player != null) transform.position = Player.position + Pos;
    }
}

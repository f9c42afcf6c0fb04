/*
 * Gives the whirlwind's position and hides or shows its SpriteRenderer while its GameObject stays
 * active.
 */
using UnityEngine;

public class Torbellino : MonoBehaviour
{
    public Vector3 GetPosition()
    {
        // The whirlwind's position in the world.
        return transform.position;
    }

    public void DisableVisuals()
    {
        GetComponent<SpriteRenderer>().enabled = false;
    }

    public void EnableVisuals()
    {
        GetComponent<SpriteRenderer>().enabled = true;
    }
}

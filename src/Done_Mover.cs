/*
 * Gives the Rigidbody a fixed forward velocity of speed at start.
 */
using UnityEngine;

public class Done_Mover : MonoBehaviour
{
    public float speed;

    void Start()
    {
        GetComponent<Rigidbody>().velocity = transform.forward * speed;
    }
}

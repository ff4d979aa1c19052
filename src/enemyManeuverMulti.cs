/*
 * Moves an enemy ship with sideways dodges in multiplayer. Evade alternately sets and clears a
 * dodge target that points toward z = 0. While check is true, FixedUpdate eases the z velocity
 * toward that target, drives the ship along +x at speed, clamps its position to the boundary and
 * banks it by its z velocity. After 10 seconds, ExecuteAfterTime clears check, ending that
 * per-step steering, and sets the velocity once with x reversed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class enemyManeuverMulti : NetworkBehaviour
{
    /// <summary>
    /// The hooks store the synced value themselves. Evade reads these values at each wait.
    /// </summary>
    [SyncVar(hook = "NumberChanged")]
    float dodgeDelay = 1f;

    [SyncVar(hook = "NumberChanges")]
    float dodgeTime = 1.5f;

    public float dodge;
    public float smoothing;
    public float tilt;
    public Vector2 StartWait;
    public Vector2 maneuverTime;
    public Vector2 maneuverWait;
    public Boundary boundary;

    float speed = 7f;

    private float targetManeuver;
    private Rigidbody rb;
    public bool check;

    void NumberChanged(float number)
    {
        dodgeDelay = number;
    }

    void NumberChanges(float number)
    {
        dodgeTime = number;
    }

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        StartCoroutine(Evade());
        StartCoroutine(ExecuteAfterTime(10));
    }

    IEnumerator Evade()
    {
        // The first dodge waits dodgeDelay seconds, then dodges and pauses alternate, each lasting
        // dodgeTime seconds.
        yield return new WaitForSeconds(dodgeDelay);
        while (true)
        {
            // The sign of z picks a dodge toward the centre line. With dodge 5, z = 3 gives a
            // target of -5, and z = -3 gives 5.
            targetManeuver = dodge * -Mathf.Sign(transform.position.z);
            yield return new WaitForSeconds(dodgeTime);
            targetManeuver = 0;
            yield return new WaitForSeconds(dodgeTime);
        }

    }

    IEnumerator ExecuteAfterTime(float time = 10)
    {
        yield return new WaitForSeconds(time);
        check = false;
        // This runs only once, so the smoothing moves the z velocity by a single frame's step.
        float newManeuver = Mathf.MoveTowards(rb.velocity.z, targetManeuver, Time.deltaTime * smoothing);
        rb.velocity = new Vector3(-speed, 0.0f, newManeuver);
        rb.position = new Vector3(Mathf.Clamp(rb.position.x, boundary.xMin, boundary.xMax), 0.0f, Mathf.Clamp(rb.position.z, boundary.zMin, boundary.zMax));
        rb.rotation = Quaternion.Euler(90f + rb.velocity.z * tilt, 0f, -90f);
    }

    void FixedUpdate()
    {
        if (check == true)
        {
            float newManeuver = Mathf.MoveTowards(rb.velocity.z, targetManeuver, Time.deltaTime * smoothing);
            rb.velocity = new Vector3(speed, 0.0f, newManeuver);
            rb.position = new Vector3(Mathf.Clamp(rb.position.x, boundary.xMin, boundary.xMax), 0.0f, Mathf.Clamp(rb.position.z, boundary.zMin, boundary.zMax));
            rb.rotation = Quaternion.Euler(90f + rb.velocity.z * tilt, 0f, -90f);
        }
    }
}

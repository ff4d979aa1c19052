/*
 * Turns a turret part toward the nearest ship tagged "Spaceship" within radius and fires shots at
 * it on a timer. UpdateTarget picks the target twice a second, Update turns partToRotate toward it
 * each frame, and Fire spawns a shot only while a target is held, so all three depend on the
 * shared target field.
 */
using UnityEngine;
using UnityEngine.Networking;

public class bulletWave3Multi : NetworkBehaviour
{
    [Header("Bullet Settings")]
    public GameObject shot;
    public Transform shotSpawn;
    public float fireRate;
    public float delay;

    [Header("rotateAttack")]
    public Transform target;
    public float radius;
    public Transform partToRotate;

    void Start()
    {
        // The target search runs every 0.5 s rather than every frame, since it scans every tagged
        // object in the scene.
        InvokeRepeating("UpdateTarget", 0f, 0.5f);
        InvokeRepeating("Fire", delay, fireRate);
    }

    void Update()
    {
        if (target == null)
            return;

        Vector3 dir = target.position - transform.position;
        Quaternion lookRotation = Quaternion.LookRotation(dir);
        Vector3 rotation = lookRotation.eulerAngles;
        // Only the yaw of the look rotation is kept, so the part turns around the vertical axis
        // and never tilts up or down.
        partToRotate.rotation = Quaternion.Euler(0f, rotation.y, 0f);
    }

    void UpdateTarget()
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Spaceship");

        float shortestDistance = Mathf.Infinity;
        GameObject nearestEnemy = null;

        foreach (GameObject enemy in enemies)
        {
            float distanceToEnemy = Vector3.Distance(transform.position, enemy.transform.position);
            if (distanceToEnemy < shortestDistance)
            {
                shortestDistance = distanceToEnemy;
                nearestEnemy = enemy;
            }
        }

        // A nearest ship beyond radius clears the target, which also stops Fire from shooting.
        if (nearestEnemy != null && shortestDistance <= radius)
        {
            target = nearestEnemy.transform;
        }
        else
        {
            target = null;
        }

    }

    void Fire()
    {
        if (target)
        {
            Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
        }
        else
            return;
    }
}

using UnityEngine;

/// <summary>
/// Flies toward waypoints[num] and picks the next target on arrival, in order or at random.
/// </summary>
public class EnemyWaypoints : MonoBehaviour {

    public GameObject[] waypoints;
    public int num;

    public float minDist, speed;

    public bool rand;

    public Color gizmoColor = Color.red;

    public bool go = true;



    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // An empty array or an out-of-range num throws here every frame, even when go is false.
        float dist = Vector3.Distance(gameObject.transform.position, waypoints[num].transform.position);

        if (go)
        {
            //if not arrive
            if (dist > minDist)
            {
                Move();
            }
            else
            {
                // Sequential mode wraps around, e.g. with 3 waypoints the order is 0,1,2,0.
                if (!rand)
                {
                    //if num + 1 = waypoints lenght
                    if (num + 1 == waypoints.Length)
                    {
                        //set num to zero so it would loop on waypoints
                        num = 0;
                    }
                    else
                    {
                        //add num
                        num++;
                    }
                }
                else
                {
                    //else just do a random move
                    num = Random.Range(0, waypoints.Length);
                }
            }
        }
    }

    
    /// <summary>
    /// Turning to face the target each frame makes forward point at it; a minDist smaller than one
    /// step can overshoot and oscillate.
    /// </summary>
    public void Move()
    {
        gameObject.transform.LookAt(waypoints[num].transform.position);

        gameObject.transform.position += gameObject.transform.forward * speed * Time.deltaTime;
    }
}

/*
 * Moves an enemy each frame in a pattern picked by the first true flag, checked in the order
 * wave1, wave2, wave5, wave6, wave7. With no flag set, it does not move.
 */
using UnityEngine;

public class EnemyMover : MonoBehaviour
{
    //enemy movement 
    Rigidbody rb;


	[Header("Speed settings")]
	public float speed;


    [Header("Type of wave")]
    public bool wave1;

	public bool wave2;

	public bool wave5;
	public bool wave6;
	public bool wave7;

	void Update()
    {

        if (wave1 == true)
        {
            transform.Translate(Vector3.up * Time.deltaTime * speed);
        }

        else if (wave2 == true)

        {
            GetComponent<Rigidbody>().velocity = transform.forward * speed;
        }

		else if (wave5 == true)
		{
			// Down times negative speed moves along local up, the same as wave1.
			transform.Translate(Vector3.down * Time.deltaTime * -speed);
		}

		else if (wave6 == true)
		{
			transform.Translate(Vector3.up * Time.deltaTime * -speed);
		}

		else if (wave7 == true)
		{
			transform.Translate(Vector3.left * Time.deltaTime * -speed);
		}

	}
}

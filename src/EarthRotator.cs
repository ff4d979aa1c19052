using UnityEngine;

public class EarthRotator : MonoBehaviour {

    /// <summary>
    /// Whole degrees per second; a negative value spins the other way.
    /// </summary>
    public int rotationSpeed;


    // Update is called once per frame
    void Update () {
        transform.Rotate(Vector3.up, rotationSpeed * Time.deltaTime);
	}
}

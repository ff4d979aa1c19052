/*
 * While the pointer is held down, calls ShotBomb on the Controller object's PowerScript every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class bombScript : MonoBehaviour {

    public bool checkFire;

    void Update()
    {
		if (checkFire == true)
        {
            GameObject.Find("Controller").GetComponent<PowerScript>().ShotBomb();
        }
    }

    public void OnPointerDown()
    {
        checkFire = true;
    }

    public void OnPointerUp()
    {
        checkFire = false;
    }
}

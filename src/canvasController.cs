/*
 * Holds a static pause flag that any script can read or set without a reference.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class canvasController : MonoBehaviour
{
    public static bool pauseIsOn = false;
}

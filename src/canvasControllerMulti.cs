/*
 * Declares a component with no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class canvasControllerMulti : MonoBehaviour
{
}

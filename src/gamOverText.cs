/*
 * Shows the game controller's score in a text field once, when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamOverText : MonoBehaviour
{
    public Text scores;
    private void Start()
    {
        scores.text = string.Empty + GameObject.FindWithTag("GameController").GetComponent<gameControllerMulti>().score;
    }

}

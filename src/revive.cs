/*
 * Drives the revive prompt from GameController flags. Each frame the revives canvas is enabled
 * while checkToRevive and revivestory are both true. The buttons either set revive or decline and
 * switch to the game-over canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class revive : MonoBehaviour {

    public Canvas nextlevel, gameover, revives, mainCanvas;
    public bool revived;
    public void yesRevive()
    {
        GameObject.FindWithTag("GameController").GetComponent<GameController>().revive = true;
    }

    public void noRevive()
    {
        GameObject.FindWithTag("GameController").GetComponent<GameController>().checkToRevive = false;
        gameover.enabled = true;
        revives.enabled = false;
    }

  
    private void Start()
    {
        nextlevel.enabled = false;
        revives.enabled = false;

    }

    public void Update()
    {

        if (GameObject.FindWithTag("GameController").GetComponent<GameController>().checkToRevive ==
            true
            && GameObject.FindWithTag("GameController").GetComponent<GameController>().revivestory)
        {
            Debug.Log("pasok");
                revives.enabled = true;
        }
        // Checked after the enable above, so revived hides the canvas even while the controller
        // still asks for a revive.
        if (revived == true)
        {
            revives.enabled = false;
        }
    }
}

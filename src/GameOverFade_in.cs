/*
 * Fades the red game over text in, one rA step per frame, then loads scene 0 two seconds after rA
 * reaches 115.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOverFade_in : MonoBehaviour
{
    public Text gameover;
    private bool gameFinished;

    public float rA;
    // Use this for initialization
    void Start () {
        gameFinished = false;

    }

    // Update is called once per frame
    void Update()
    {   
        if (!gameFinished)
        {
            gameFinished = true;
            disablePauseIcon();
        }

        if (rA < 115)
        {
            rA = rA + 1;
        }
        else
        {
            Invoke("mm",2f);
        }

        // Alpha is rA/100, so an rA of 50 gives half opacity.
        gameover.color = new Color(1, 0, 0, rA/100);

    }

    void mm(){
        SceneManager.LoadScene(0);
    }
    void disablePauseIcon()
    {

    }
}

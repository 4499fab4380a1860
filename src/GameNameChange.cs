/*
 * Sets full screen, then on each fixed step fades the background panel from black to cyan,
 * reaching cyan after about 1.43 seconds because t hits 1 at 1/0.7. It also pulses the title's red
 * alpha as rA/100, with rA climbing by one per step to 115 and falling back below 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class GameNameChange : MonoBehaviour
{
    const float speed = 0.7f;
    float rA;
    public TextMeshProUGUI MyText;
    public GameObject pnlAgtergrond;
    private float startTime;

    private void Start()
    {
        Screen.fullScreen = true;

        startTime = Time.time;
    }

    private void FixedUpdate()
    {
        float t = (Time.time - startTime) * speed;

        pnlAgtergrond.GetComponent<Image>().color = Color.Lerp(Color.black, Color.cyan, t);

        if (rA < 115 && vergroot == true)
        {
            rA += 1;
            vergroot = true;
        }
        else
        {
            vergroot = false;
            rA -= 1;
            if (rA < 1){
                vergroot = true;
            }
        }
        MyText.color = new Color(1, 0, 0, rA / 100);
    }

    bool vergroot = true;
}

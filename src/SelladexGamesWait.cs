/*
 * Splash screen: once Time.time passes 4 seconds, each frame fades two text labels in, hides
 * EdgeOnder and turns the background panel from black toward white. When the fade value is full,
 * it loads scene 1 through a delayed Restart call.
 */
using UnityEngine;
using TMPro;

public class SelladexGamesWait : MonoBehaviour
{
    public TextMeshProUGUI Selladex;
    public TextMeshProUGUI Games;
    public GameObject EdgeOnder;
    public GameObject SelladexKlank;
    public GameObject pnlAgtergrond;
    private float ColorTransparency;
    private float StartTime;
    private const float speed = 1.2f;
    private bool klank;

    // Use this for initialization 
    void Start()
    {    
        StartTime = Time.time;
        ColorTransparency = 0;

        int music = PlayerPrefs.GetInt("Music", 0);
        if (music == 0)
        {
            klank = false;
        }
        else
        {
            klank = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Color.Lerp clamps t to 0..1, so the panel is fully white once about 0.83 s (1 / 1.2)
        // have passed since Start.
        float t = (Time.time - StartTime) * speed;

        // Time.time counts from app start, not from StartTime.
        if (Time.time > 4)
        {
            if(ColorTransparency < 115)
            {
                // Steps 0, 2, ... 114, 116 and stops at 116, so the alpha below ends at 1.16.
                ColorTransparency += 2;
            }
            else
            {
                Invoke("Restart", 1);
            }

            EdgeOnder.SetActive(false);

            if(klank == false)
            {
                klank = true;
            }

            Selladex.color = new Color(0, 1, 0, ColorTransparency/100);
            Games.color = new Color(1, 1, 1, ColorTransparency/100);
            pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.Lerp(Color.black, Color.white, t);
        }

    }

    private void Restart()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}

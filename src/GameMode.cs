/*
 * Drives the mode-select menu. It shows the stored high score for each of the three modes and
 * labels the current mode. A button press stores "Classic", "Reverse" or "Challenger" under
 * "GameMode" and then loads scene build index 2. While the menu is open, the Challenger label and
 * button flash random colours.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class GameMode : MonoBehaviour
{
    public TextMeshProUGUI txtGameMode,txtChallengerMode, txtChallengerScore, txtReverseScore, txtClassicScore;
    public Button btnChallenger, btnChallengerScore;

    private float changeChallengerTime;
    private int counter;
    Color[] kleure;

    private void Start()
    {
        changeChallengerTime = Time.time;

        kleure = new Color[9];

        kleure[0] = Color.black;
        kleure[1] = Color.blue;
        kleure[2] = Color.cyan;
        kleure[3] = Color.gray;
        kleure[4] = Color.green;
        kleure[5] = Color.magenta;
        kleure[6] = Color.red;
        kleure[7] = Color.white;
        kleure[8] = Color.yellow;

        txtClassicScore.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
        txtReverseScore.text = PlayerPrefs.GetInt("ReverseHighScore", 0).ToString();
        txtChallengerScore.text = PlayerPrefs.GetInt("ChallengerHighScore", 0).ToString();

        // An unrecognised stored mode leaves the label's text as it was.
        switch (PlayerPrefs.GetString("GameMode", "Classic"))
        {
            case "Classic":
                txtGameMode.text = "Classic";
                break;
            case "Reverse":
                txtGameMode.text = "Reverse";
                break;
            case "Challenger":
                txtGameMode.text = "Challenger";
                break;
            default:
                break;
        }
    }

    public void ClassicClick()
    {
        PlayerPrefs.SetString("GameMode", "Classic");
        SceneManager.LoadScene(2);
    }

    public void ReverseClick()
    {
        PlayerPrefs.SetString("GameMode", "Reverse");
        SceneManager.LoadScene(2);
    }

    public void ChallengerClick()
    {
        PlayerPrefs.SetString("GameMode", "Challenger");
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Returns 0 to 8, because integer Range excludes its upper bound.
    /// </summary>
    int RandomColorValue()
    {
        return UnityEngine.Random.Range(0, kleure.Length);
    }

    private void FixedUpdate()
    {
        // Elapsed time is compared instead of counting steps, so the colours change about once per
        // second whatever the fixed timestep is.
        if (Time.time - changeChallengerTime > 1)
        {
            changeChallengerTime = Time.time;

            txtChallengerMode.color = kleure[RandomColorValue()];
            btnChallenger.GetComponent<Image>().color = kleure[RandomColorValue()];
        }
    }
}

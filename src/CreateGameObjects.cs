/*
 * Spawns the three enemy shapes at random horizontal positions, ever faster, and shows the number
 * spawned so far as the score. Start reads the "GameMode" pref to set the sign of each template's
 * gravity scale, the spawn height and whether Challenger recolouring is on. Update then runs two
 * clocks: one shortens spawnInterval every five seconds, and the other spawns an enemy whenever
 * that interval has passed. Each spawn also pushes the template's gravity scale further from zero,
 * so later copies accelerate harder.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CreateGameObjects : MonoBehaviour
{
    /// <summary>
    /// These objects are the templates for Instantiate; Start and Update change their Rigidbody2D
    /// and colour directly, so each change carries into every later copy.
    /// </summary>
    public GameObject enemyReghoek;
    public GameObject enemySirkel;
    public GameObject enemyVierkant;
    public GameObject pnlAgtergrond;
    public GameObject challengerWarning;

    /// <summary>
    /// starttime opens the current five-second window, spawntime marks the last spawn, and
    /// InitiatedTime is the scene start used for the spawn curve.
    /// </summary>
    float starttime;
    float spawntime;
    float deltaTime;

    float InitiatedTime;

    public TextMeshProUGUI Score;
    /// <summary>
    /// Seconds between spawns, starting at 1.
    /// </summary>
    double spawnInterval;

    /// <summary>
    /// gravityConstant chooses whether spawns add to or subtract from gravity scale; ChallengerMode
    /// turns on random recolouring.
    /// </summary>
    bool gravityConstant, ChallengerMode;

    /// <summary>
    /// hoeveelheid counts spawns and is shown as the score; Ystartpoint is the spawn height.
    /// </summary>
    private int hoeveelheid, Ystartpoint;

    Color[] kleure;

    private void Start()
    {
        Score.text = "0";

        PlayerPrefs.SetString("HadHit", "False");

        hoeveelheid = 0;

        starttime = spawntime = Time.time;
        spawnInterval = 1;

        InitiatedTime = Time.time;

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

        challengerWarning.SetActive(true);

        // An unknown mode matches no case, which leaves Ystartpoint at 0 and both flags false, so
        // enemies spawn at height 0 and each spawn lowers their gravity scale.
        switch (PlayerPrefs.GetString("GameMode", "Classic"))
        {
            case "Classic":
                {
                    challengerWarning.GetComponent<TextMeshProUGUI>().text = "Classic";

                    // Math.Abs forces a positive scale whatever sign an earlier run left on the
                    // template; Reverse below forces it negative in the same way.
                    enemyReghoek.GetComponent<Rigidbody2D>().gravityScale = Math.Abs(enemyReghoek.GetComponent<Rigidbody2D>().gravityScale);
                    enemySirkel.GetComponent<Rigidbody2D>().gravityScale = Math.Abs(enemySirkel.GetComponent<Rigidbody2D>().gravityScale);
                    enemyVierkant.GetComponent<Rigidbody2D>().gravityScale = Math.Abs(enemyVierkant.GetComponent<Rigidbody2D>().gravityScale);

                    Ystartpoint = 7;
                    ChallengerMode = false;

                    gravityConstant = true;
                }
                break;
            case "Reverse":
                {
                    challengerWarning.GetComponent<TextMeshProUGUI>().text = "Reverse";

                    enemyReghoek.GetComponent<Rigidbody2D>().gravityScale = -Math.Abs(enemyReghoek.GetComponent<Rigidbody2D>().gravityScale);
                    enemySirkel.GetComponent<Rigidbody2D>().gravityScale = -Math.Abs(enemySirkel.GetComponent<Rigidbody2D>().gravityScale);
                    enemyVierkant.GetComponent<Rigidbody2D>().gravityScale = -Math.Abs(enemyVierkant.GetComponent<Rigidbody2D>().gravityScale);

                    Ystartpoint = -7;
                    ChallengerMode = false;

                    gravityConstant = false;
                }
                break;
            case "Challenger":
                {
                    // Puts the mode name in front of the warning's existing text, which is kept
                    // below a blank line.
                    challengerWarning.GetComponent<TextMeshProUGUI>().text = "Challenger" + Environment.NewLine + Environment.NewLine + 
                                                                               challengerWarning.GetComponent<TextMeshProUGUI>().text;

                    enemyReghoek.GetComponent<Rigidbody2D>().gravityScale = Math.Abs(enemyReghoek.GetComponent<Rigidbody2D>().gravityScale);
                    enemySirkel.GetComponent<Rigidbody2D>().gravityScale = Math.Abs(enemySirkel.GetComponent<Rigidbody2D>().gravityScale);
                    enemyVierkant.GetComponent<Rigidbody2D>().gravityScale = Math.Abs(enemyVierkant.GetComponent<Rigidbody2D>().gravityScale);

                    Ystartpoint = 7;
                    ChallengerMode = true;

                    gravityConstant = true;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Integer Range excludes its upper bound, so the result is 0 to 8, always a valid index into
    /// kleure.
    /// </summary>
    int RandomColorValue()
    {
        return UnityEngine.Random.Range(0, kleure.Length);
    }

    private void Update()
    {
        deltaTime = Time.time - starttime;

        // The mode label is hidden once the spawn count reaches 2.
        if (hoeveelheid == 2)
        {
            challengerWarning.SetActive(false);
        }

        // The interval is recomputed only when a five-second window closes, so it falls in steps:
        // 0.89 raised to the elapsed seconds over five gives about 0.89 s after 5 s, 0.79 s after
        // 10 s and 0.63 s after 20 s.
        if (deltaTime > 5)
        {
            starttime = Time.time;

            spawnInterval = Math.Pow(0.89f, (Time.time - InitiatedTime) / 5);
        }


        if (Time.time - spawntime > spawnInterval)
        {
            spawntime = Time.time;

            // x is random between -2.5 and 2.5; y is 7 or -7 depending on the mode.
            Vector3 Spawnposition = new Vector3(UnityEngine.Random.Range(-2.5f, 2.5f), Ystartpoint, 1);

            hoeveelheid++;

            Score.text = hoeveelheid.ToString("0");

            // The range is 1 to 5 with 5 excluded, so 4 falls to the default case: a rectangle.
            switch (UnityEngine.Random.Range(1, 5))
            {
                case 1:
                    // Rectangles gain 0.008 per spawn, circles and squares 0.012; in Reverse the
                    // same amounts are subtracted, so the negative scale grows in size.
                    if (gravityConstant)
                    {
                        enemyReghoek.GetComponent<Rigidbody2D>().gravityScale += 0.008f;
                        // Challenger makes two independent random picks: one recolours the
                        // template, which affects this copy and later ones, and one recolours the
                        // background panel.
                        if (ChallengerMode)
                        {
                            enemyReghoek.GetComponent<SpriteRenderer>().color = kleure[RandomColorValue()];
                            pnlAgtergrond.GetComponent<Image>().color = kleure[RandomColorValue()];
                        }
                    }
                    else
                    {
                        enemyReghoek.GetComponent<Rigidbody2D>().gravityScale -= 0.008f;
                    }
                    Instantiate(enemyReghoek, Spawnposition, Quaternion.Euler(0, 0, 0));
                    break;
                case 2:
                    if (gravityConstant)
                    {
                        enemySirkel.GetComponent<Rigidbody2D>().gravityScale += 0.012f;
                        if (ChallengerMode)
                        {
                            enemySirkel.GetComponent<SpriteRenderer>().color = kleure[RandomColorValue()];
                            pnlAgtergrond.GetComponent<Image>().color = kleure[RandomColorValue()];
                        }
                    }
                    else
                    {
                        enemySirkel.GetComponent<Rigidbody2D>().gravityScale -= 0.012f;
                    }
                    Instantiate(enemySirkel, Spawnposition, Quaternion.Euler(0, 0, 0));
                    break;
                case 3:
                    if (gravityConstant)
                    {
                        enemyVierkant.GetComponent<Rigidbody2D>().gravityScale += 0.012f;
                        if (ChallengerMode)
                        {
                            enemyVierkant.GetComponent<SpriteRenderer>().color = kleure[RandomColorValue()];
                            pnlAgtergrond.GetComponent<Image>().color = kleure[RandomColorValue()];
                        }
                    }
                    else
                    {
                        enemyVierkant.GetComponent<Rigidbody2D>().gravityScale -= 0.012f;
                    }
                    Instantiate(enemyVierkant, Spawnposition, Quaternion.Euler(0, 0, 0));
                    break;
                default:
                    if (gravityConstant)
                    {
                        enemyReghoek.GetComponent<Rigidbody2D>().gravityScale += 0.008f;
                        if (ChallengerMode)
                        {
                            enemyReghoek.GetComponent<SpriteRenderer>().color = kleure[RandomColorValue()];
                            pnlAgtergrond.GetComponent<Image>().color = kleure[RandomColorValue()];
                        }
                    }
                    else
                    {
                        enemyReghoek.GetComponent<Rigidbody2D>().gravityScale -= 0.008f;
                    }
                    Instantiate(enemyReghoek, Spawnposition, Quaternion.Euler(0, 0, 0));
                    break;
            }
        }
    }
}

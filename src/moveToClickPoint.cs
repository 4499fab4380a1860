/*
 * Drives the player piece. In Start it reads the saved "EmojiSkin" name and shows one of three
 * objects: the emoji with a chosen sprite, the ball with a chosen colour, or the egg. In Update it
 * moves this object toward the last clicked or touched point at a fixed speed. Movement and input
 * both stop while the "GameIsPaused" pref, which pauseNow sets, is not 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using System.Text;
using TMPro;
using UnityEngine.Purchasing;

public class moveToClickPoint : MonoBehaviour
{
    /// <summary>
    /// In world units per second. MoveTowards never overshoots the target, so each frame moves at
    /// most speed * deltaTime, about 1.7 units at 60 fps.
    /// </summary>
    private readonly float speed = 100;
    public GameObject emoji;
    public GameObject player;
    public GameObject egg;
    /// <summary>
    /// Start indexes this from 0 to 19 by skin name, so it needs at least 20 sprites, or the later
    /// skins throw IndexOutOfRangeException.
    /// </summary>
    public Sprite[] emojis;

    /// <summary>
    /// This is the point the object moves toward. Start sets it to the object's own position, so
    /// the object stays still until the first input.
    /// </summary>
    private Vector3 target;

    public TextMeshProUGUI score;
    /// <summary>
    /// Its _EmissionColor is set only for the Basic skin, and that changes every renderer using
    /// this material.
    /// </summary>
    public Material balletjie;

    public Sprite OMG;
    public Sprite smile;

    void Start()
    {
        target = transform.position;

        Debug.Log("MoveStart");

        // These are the defaults before the skin switch: emoji shown, ball and egg hidden. Every
        // emoji skin keeps them.
        emoji.SetActive(true);
        player.SetActive(false);
        egg.SetActive(false);

        //SWITCH COLOR
        score.color = Color.white;

        // A missing key gives Basic. An unknown name matches no case, so the defaults stay: the
        // emoji is shown with whatever sprite it already has and the score is white.
        string playerSkinBought = PlayerPrefs.GetString("EmojiSkin", "Basic");
        switch (playerSkinBought)
        {
            case "Smile":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[0];
                break;
            case "Unamused":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[1];
                break;
            case "Smirk":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[2];
                break;
            case "TongueOut":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[3];
                break;
            case "HeartEyes":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[4];
                break;
            case "Tears":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[5];
                break;
            case "Drunk":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[6];
                break;
            case "OMG":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[7];
                break;
            case "Rock":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[8];
                break;
            case "Praying":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[9];
                break;
            case "MoneyFace":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[10];
                break;
            case "Alien":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[11];
                break;
            case "Thinking":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[12];
                break;
            case "Mad":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[13];
                break;
            case "HelpingMan":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[14];
                break;
            case "HelpingWoman":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[15];
                break;
            case "OkayHand":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[16];
                break;
            case "ExplodingFace":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[17];
                break;
            case "Ghost":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[18];
                break;
            case "Poop":
                emoji.SetActive(true);
                emoji.GetComponent<SpriteRenderer>().sprite = emojis[19];
                break;



            // Basic swaps the emoji for the ball. It colours both the ball's emission and the
            // score text from the saved "Player" name, the same key SetMoney reads.
            case "Basic":
                emoji.SetActive(false);
                player.SetActive(true);
                //SWITCH COLOR
                string playerBought = PlayerPrefs.GetString("Player", "Cyan");
                // A missing key gives cyan; an unknown name gives black for both the ball and the
                // score.
                switch (playerBought)
                {
                    case "Magenta":
                        balletjie.SetColor("_EmissionColor", Color.magenta);
                        score.color = Color.magenta;
                        break;
                    case "Cyan":
                        balletjie.SetColor("_EmissionColor", Color.cyan);
                        score.color = Color.cyan;
                        break;
                    case "White":
                        balletjie.SetColor("_EmissionColor", Color.white);
                        score.color = Color.white;
                        break;
                    case "Black":
                        balletjie.SetColor("_EmissionColor", Color.black);
                        score.color = Color.black;
                        break;
                    case "Yellow":
                        balletjie.SetColor("_EmissionColor", Color.yellow);
                        score.color = Color.yellow;
                        break;
                    case "Grey":
                        balletjie.SetColor("_EmissionColor", Color.grey);
                        score.color = Color.grey;
                        break;
                    default:
                        balletjie.SetColor("_EmissionColor", Color.black);
                        score.color = Color.black;
                        break;
                }
                break;
            // Only the egg is switched on; the ball stays hidden from the defaults, and the score
            // stays white.
            case "Egg":
                emoji.SetActive(false);
                egg.SetActive(true);
                break;

        }

        
    }
    void Update()
    {
        // This is checked on top of timeScale. With timeScale 0, deltaTime is 0 and nothing moves,
        // but this check also stops taps made during the pause from setting a new target.
        if (PlayerPrefs.GetInt("GameIsPaused", 0) == 0)
        {

            // A click sets the target only on the frame the button goes down.
            if (Input.GetMouseButtonDown(0))
            { //left mouse button press
                // Only x and y are kept, because z is overwritten next so the object stays in its
                // own depth plane.
                target = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                target.z = transform.position.z;
            }
            else if (Input.touchCount > 0)
            {
                // Touch also reads Input.mousePosition, which Unity fills from the first touch by
                // default. Unlike a click, this runs every frame while a finger is down, so the
                // target follows a dragging finger.
                target = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                target.z = transform.position.z;
            }
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.tag == "Enemy")
        {  }
    }
}

/*
 * Tints the coin icon and money label once at start from the saved "Player" colour name. Each
 * frame it then shows the saved "Money" float, which LoadRewardBaseVideo raises by 20 per reward.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SetMoney : MonoBehaviour
{
    public Image CoinIcon;
    public TextMeshProUGUI Score;

    // Use this for initialization
    void Start ()
    {
        //SWITCH COLOR
        Debug.Log("Money start");
        // This is read only in Start, so a colour change shows only after the scene reloads.
        string playerBought = PlayerPrefs.GetString("Player", "Cyan");
        // A missing key gives cyan; an unknown name gives black.
        switch (playerBought)
        {
            case "Magenta":
                CoinIcon.color = Color.magenta;
                Score.color = Color.magenta;
                break;
            case "Cyan":
                CoinIcon.color = Color.cyan;
                Score.color = Color.cyan;
                break;
            case "White":
                Score.color = Color.white;
                CoinIcon.color = Color.white;
                break;
            case "Black":
                Score.color = Color.black;
                CoinIcon.color = Color.black;
                break;
            case "Yellow":
                Score.color = Color.yellow;
                CoinIcon.color = Color.yellow;
                break;
            case "Grey":
                Score.color = Color.grey;
                CoinIcon.color = Color.grey;
                break;
            default:
                Score.color = Color.black;
                CoinIcon.color = Color.black;
                break;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Format "0" rounds to a whole number with no decimals, so 20.6 shows as 21 and 20.4 as
        // 20.
        Score.text = PlayerPrefs.GetFloat("Money", 0).ToString("0");
    }
}

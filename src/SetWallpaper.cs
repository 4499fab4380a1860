/*
 * Restores the menu background from saved PlayerPrefs choices and resets per-run values. Start
 * applies the colour first, then sets MoneyPresent to 0 and GameOver to "false", then picks the
 * sprite; colour and sprite go on the same Image, so the colour tints the sprite. FixedUpdate then
 * polls GameOver on every physics step and removes the banner through MainMenuAds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetWallpaper : MonoBehaviour
{
    #region UIGameobjects
    public GameObject pnlAgtergrond;
    public GameObject MainMenuAdsObject;
    #endregion
    #region Textures
    public Sprite plain, agtergrond4, agtergrond1, agtergrond5;
    #endregion

    void Start()
    {
        SetColor();
        PlayerPrefs.SetFloat("MoneyPresent", 0);
        PlayerPrefs.SetString("GameOver", "false");
        // A missing key counts as "Plain"; any other unmatched name falls to the default branch
        // and leaves the Image's current sprite in place.
        string texture = PlayerPrefs.GetString("BackgroundTexture", "Plain");
        switch (texture)
        {
            case "Plain":
                pnlAgtergrond.GetComponent<Image>().sprite = plain;
                break;
            case "agtergrond1":
                pnlAgtergrond.GetComponent<Image>().sprite = agtergrond1;
                break;
            case "agtergrond4":
                pnlAgtergrond.GetComponent<Image>().sprite = agtergrond4;
                break;
            case "agtergrond5":
                pnlAgtergrond.GetComponent<Image>().sprite = agtergrond5;
                break;
            default:
                break;
        }
    }
    #region Set Color
    void SetColor()
    {
        // A missing key gives "Black", but a stored name outside the six cases, such as "Red",
        // turns the panel cyan through the default branch.
        switch (PlayerPrefs.GetString("Agtergrond", "Black"))
        {
            case ("Magenta"):
                pnlAgtergrond.GetComponent<Image>().color = Color.magenta;
                break;
            case ("Cyan"):
                pnlAgtergrond.GetComponent<Image>().color = Color.cyan;
                break;
            case ("White"):
                pnlAgtergrond.GetComponent<Image>().color = Color.white;
                break;
            case ("Black"):
                pnlAgtergrond.GetComponent<Image>().color = Color.black;
                break;
            case ("Yellow"):
                pnlAgtergrond.GetComponent<Image>().color = Color.yellow;
                break;
            case ("Grey"):
                pnlAgtergrond.GetComponent<Image>().color = Color.grey;
                break;

            default:
                pnlAgtergrond.GetComponent<Image>().color = Color.cyan;
                break;
        }
    }
#endregion

    private void FixedUpdate()
    {
        // The comparison is case-sensitive, so only the exact lowercase "true" matches; while it
        // holds, DestroyBanner is called again on every fixed step.
        if (PlayerPrefs.GetString("GameOver", "false") == "true")
        {
            MainMenuAdsObject.GetComponent<MainMenuAds>().DestroyBanner();
        }
    }
}

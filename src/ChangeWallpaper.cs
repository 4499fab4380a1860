/*
 * Runs a background shop where the player cycles through colours and textures for one background
 * image, previews each, and either buys it with stored money or, if it is already owned, saves it
 * as the current choice. All state lives in PlayerPrefs: the chosen colour under "Agtergrond", the
 * chosen texture under "BackgroundTexture", a flag per owned item, and "Money". SetColor and
 * SetTexture turn the saved names into the position fields Count and TextureCount. The arrow
 * handlers step those positions with wraparound and call Change or TextureChange to preview the
 * result. Buy then acts on whichever list TexturesActive says is showing, using WIndex or
 * TekstuurNommer to find the price row.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class ChangeWallpaper : MonoBehaviour
{
    public Image imgAgtergrond;

    /// <summary>
    /// Sprites for the four texture positions; plain is position 0 and needs no purchase.
    /// </summary>
    public Sprite plain, agtergrond4, agtergrond1, agtergrond5;

    public GameObject pnlBuy, btnSelect, WarningText, MainMenuAdsObject;
    public GameObject btnLeft, btnRight, btnLeftTexture, btnRightTexture, btnColor, btnTexture;
    public TextMeshProUGUI money, status, price, txtColor, txtTexture;
    public Button btnBack;

    /// <summary>
    /// True while the texture arrows are shown; Buy reads it to decide whether to charge for a
    /// texture or a colour.
    /// </summary>
    bool TexturesActive = false;

    /// <summary>
    /// Count is the colour position 0 to 5 (Black, White, Cyan, Yellow, Grey, Magenta) and
    /// TextureCount the texture position 0 to 3; TekstuurNommer is the row of textures for the
    /// previewed texture, which is TextureCount minus one.
    /// </summary>
    private int Count, TextureCount, TekstuurNommer;
    string Kleur, Tekstuur;
    /// <summary>
    /// Each row holds a colour name and its price as a string that Buy parses with int.Parse. The
    /// row index is what Change stores as WIndex, so colour position Count maps to row Count minus
    /// one; for example Yellow is position 3, WIndex 2, price 300. Black has no row, and White's
    /// row is never read because both are free.
    /// </summary>
    readonly string[,] bought = new string[,] { { "White", "0" }, { "Cyan", "200" }, { "Yellow", "300" }, { "Grey", "400" }, { "Magenta", "600" } };
    /// <summary>
    /// Rows follow texture positions 1 to 3, so agtergrond1 is row 0 at 100, agtergrond4 is row 1
    /// at 300 and agtergrond5 is row 2 at 500.
    /// </summary>
    readonly string[,] textures = new string[,] { { "agtergrond1", "100" }, { "agtergrond4", "300" }, { "agtergrond5", "500" } };

    /// <summary>
    /// Restores the saved colour and texture so that the image and both position fields match the
    /// stored choice before any arrow is pressed.
    /// </summary>
    private void Start()
    {
        SetColor();
        SetTexture();

        //ads
        if (PlayerPrefs.GetInt("Ads", 1) == 1)
        {
            // Ads are requested only when the "Ads" pref is 1, which is also the value used when
            // it was never set.
            MainMenuAdsObject.GetComponent<MainMenuAds>().RequestBanner();
            MainMenuAdsObject.GetComponent<MainMenuAds>().RequestInterstitial();
        }
    }

    /// <summary>
    /// Maps the saved texture name to its sprite and position. An unknown name changes neither the
    /// sprite nor TextureCount, so the position held before stays in use.
    /// </summary>
    private void SetTexture()
    {
        switch (PlayerPrefs.GetString("BackgroundTexture", "Plain"))
        {
            case "Plain":
                imgAgtergrond.sprite = plain;
                TextureCount = 0;
                break;
            case "agtergrond1":
                imgAgtergrond.sprite = agtergrond1;
                TextureCount = 1;
                break;
            case "agtergrond4":
                imgAgtergrond.sprite = agtergrond4;
                TextureCount = 2;
                break;
            case "agtergrond5":
                imgAgtergrond.sprite = agtergrond5;
                TextureCount = 3;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Steps forward through positions 0 to 3, wrapping from 3 back to 0, then previews the result.
    /// </summary>
    public void TextureChangeRight()
    {
        if (TextureCount < 3)
        {
            TextureCount++;
        }
        else
        {
            TextureCount = 0;
        }
        TextureChange();
    }

    /// <summary>
    /// Steps back through the same positions, wrapping from 0 to 3.
    /// </summary>
    public void TextureChangeLeft()
    {
        if (TextureCount > 0)
        {
            TextureCount--;
        }
        else
        {
            TextureCount = 3;
        }
        TextureChange();
    }

    /// <summary>
    /// Switches the shop to the texture list. Reloading the saved texture and colour first discards
    /// any unbought preview, so the image again shows what is actually selected.
    /// </summary>
    public void TextureClick()
    {
        SetTexture();
        SetColor();
        pnlBuy.SetActive(false);
        btnSelect.SetActive(true);
        // The active tab gets the darker 0.5 alpha backing and a red label; the other tab is
        // dimmed to 0.1 with a white label.
        btnColor.GetComponent<Image>().color = new Color(0, 0, 0, 0.1f);
        btnTexture.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);
        txtColor.color = Color.white;
        txtTexture.color = Color.red;
        btnLeft.SetActive(false);
        btnRight.SetActive(false);
        btnLeftTexture.SetActive(true);
        btnRightTexture.SetActive(true);
        TexturesActive = true;
    }

    /// <summary>
    /// Same as TextureClick but for the colour list: the colour arrows are shown and TexturesActive
    /// is cleared.
    /// </summary>
    public void ColorClick()
    {
        SetColor();
        SetTexture();
        pnlBuy.SetActive(false);
        btnSelect.SetActive(true);
        btnColor.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);
        btnTexture.GetComponent<Image>().color = new Color(0, 0, 0, 0.1f);
        txtTexture.color = Color.white;
        txtColor.color = Color.red;
        btnLeft.SetActive(true);
        btnRight.SetActive(true);
        btnLeftTexture.SetActive(false);
        btnRightTexture.SetActive(false);
        TexturesActive = false;
    }

    /// <summary>
    /// Previews the texture at TextureCount. An owned texture is saved as the selection at once; an
    /// unowned one is only shown, together with the buy panel and its price, and the saved
    /// selection stays unchanged. TekstuurNommer is set in each paid case so that Buy charges the
    /// right row.
    /// </summary>
    private void TextureChange()
    {
        switch (TextureCount)
        {
            case 0:
                imgAgtergrond.sprite = plain;
                // Plain is free, so it is saved without an ownership check.
                PlayerPrefs.SetString("BackgroundTexture", "Plain");
                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                break;
            case 1:
                imgAgtergrond.sprite = agtergrond1;
                TekstuurNommer = 0;
                if (PlayerPrefs.GetInt("a1bought", 0) == 1)
                {
                    PlayerPrefs.SetString("BackgroundTexture", "agtergrond1");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = textures[0, 1];
                    btnSelect.SetActive(false);
                }
                break;
            case 2:
                imgAgtergrond.sprite = agtergrond4;
                TekstuurNommer = 1;
                if (PlayerPrefs.GetInt("a4bought", 0) == 1)
                {
                    PlayerPrefs.SetString("BackgroundTexture", "agtergrond4");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = textures[1, 1];
                    btnSelect.SetActive(false);
                }
                break;
            case 3:
                imgAgtergrond.sprite = agtergrond5;
                TekstuurNommer = 2;
                if (PlayerPrefs.GetInt("a5bought", 0) == 1)
                {
                    PlayerPrefs.SetString("BackgroundTexture", "agtergrond5");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = textures[2, 1];
                    btnSelect.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Maps the saved colour name to a colour and a position; unlike SetTexture, an unknown name
    /// falls back to black at position 0.
    /// </summary>
    private void SetColor()
    {
        switch (PlayerPrefs.GetString("Agtergrond", "Black"))
        {
            case "Black":
                imgAgtergrond.color = Color.black;
                Count = 0;
                break;
            case "White":
                imgAgtergrond.color = Color.white;
                Count = 1;
                break;
            case "Cyan":
                imgAgtergrond.color = Color.cyan;
                Count = 2;
                break;
            case "Yellow":
                imgAgtergrond.color = Color.yellow;
                Count = 3;
                break;
            case "Grey":
                imgAgtergrond.color = Color.grey;
                Count = 4;
                break;
            case "Magenta":
                imgAgtergrond.color = Color.magenta;
                Count = 5;
                break;
            default:
                imgAgtergrond.color = Color.black;
                Count = 0;
                break;
        }
    }

    /// <summary>
    /// Steps forward through positions 0 to 5 with wraparound, then previews the result.
    /// </summary>
    public void ChangeRight()
    {
        if (Count < 5)
        {
            Count++;
        }
        else
        {
            Count = 0;
        }

        Change();
    }

    public void ChangeLeft()
    {
        if (Count > 0)
        {
            Count--;
        }
        else
        {
            Count = 5;
        }

        Change();
    }

    /// <summary>
    /// Previews the colour at Count. Black and White are free and saved at once. The paid colours
    /// store their price row in WIndex, then save only if their ownership flag is 1; otherwise they
    /// show the buy panel and price. In every case WarningText appears when the background matches
    /// the colour stored under "Player", which defaults to Cyan.
    /// </summary>
    private void Change()
    {
        switch (Count)
        {
            case 0:
                imgAgtergrond.color = Color.black;
                PlayerPrefs.SetString("Agtergrond", "Black");
                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                if (PlayerPrefs.GetString("Player", "Cyan") == "Black")
                {
                    WarningText.SetActive(true);
                }
                else
                {
                    WarningText.SetActive(false);
                }
                break;
            case 1:
                imgAgtergrond.color = Color.white;
                PlayerPrefs.SetString("Agtergrond", "White");
                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                if (PlayerPrefs.GetString("Player", "Cyan") == "White")
                {
                    WarningText.SetActive(true);
                }
                else
                {
                    WarningText.SetActive(false);
                }
                break;
            case 2:
                imgAgtergrond.color = Color.cyan;

                // WIndex is stored before the ownership check because Buy reads it back to find
                // this colour's price and flag name.
                PlayerPrefs.SetInt("WIndex", 1);
                if (PlayerPrefs.GetInt("CWbought",0) == 1)
                {
                    PlayerPrefs.SetString("Agtergrond", "Cyan");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = bought[1,1];
                    btnSelect.SetActive(false);
                }

                if (PlayerPrefs.GetString("Player", "Cyan") == "Cyan")
                {
                    WarningText.SetActive(true);
                }
                else
                {
                    WarningText.SetActive(false);
                }
                break;
            case 3:
                imgAgtergrond.color = Color.yellow;

                PlayerPrefs.SetInt("WIndex", 2);
                if (PlayerPrefs.GetInt("YWbought", 0) == 1)
                {
                    PlayerPrefs.SetString("Agtergrond", "Yellow");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = bought[2, 1];
                    btnSelect.SetActive(false);
                }

                if (PlayerPrefs.GetString("Player", "Cyan") == "Yellow")
                {
                    WarningText.SetActive(true);
                }
                else
                {
                    WarningText.SetActive(false);
                }
                break;
            case 4:
                imgAgtergrond.color = Color.grey;

                PlayerPrefs.SetInt("WIndex", 3);
                if (PlayerPrefs.GetInt("GWbought", 0) == 1)
                {
                    PlayerPrefs.SetString("Agtergrond", "Grey");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = bought[3, 1];
                    btnSelect.SetActive(false);
                }

                if (PlayerPrefs.GetString("Player", "Cyan") == "Grey")
                {
                    WarningText.SetActive(true);
                }
                else
                {
                    WarningText.SetActive(false);
                }
                break;
            case 5:
                imgAgtergrond.color = Color.magenta;

                PlayerPrefs.SetInt("WIndex", 4);
                if (PlayerPrefs.GetInt("MWbought", 0) == 1)
                {
                    PlayerPrefs.SetString("Agtergrond", "Magenta");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                }
                else
                {
                    pnlBuy.SetActive(true);
                    price.text = bought[4, 1];
                    btnSelect.SetActive(false);
                }

                if (PlayerPrefs.GetString("Player", "Cyan") == "Magenta")
                {
                    WarningText.SetActive(true);
                }
                else
                {
                    WarningText.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Charges for the previewed item in the active list. The balance must be strictly greater than
    /// the price: with 200 money Cyan at 200 is refused, while with 350 it is bought and leaves
    /// 150. On success the item becomes the saved selection, its ownership flag is set to 1, and
    /// the buy panel is replaced by the select button.
    /// </summary>
    public void Buy()
    {
        if(TexturesActive == true)
        {
            if (PlayerPrefs.GetFloat("Money", 0) > int.Parse(textures[TekstuurNommer, 1]))
            {
                switch (TekstuurNommer)
                {
                    case 0:
                        Tekstuur = "a1bought";
                        PlayerPrefs.SetString("BackgroundTexture", "agtergrond1");
                        break;
                    case 1:
                        Tekstuur = "a4bought";
                        PlayerPrefs.SetString("BackgroundTexture", "agtergrond4");
                        break;
                    case 2:
                        Tekstuur = "a5bought";
                        PlayerPrefs.SetString("BackgroundTexture", "agtergrond5");
                        break;
                }

                // The new balance is read back from PlayerPrefs for the label and formatted with
                // no decimals.
                PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money", 0) - int.Parse(textures[TekstuurNommer, 1]));
                money.text = PlayerPrefs.GetFloat("Money", 0).ToString("0");
                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                // TekstuurNommer only ever holds 0, 1 or 2, so the switch above has always named
                // the flag set here.
                PlayerPrefs.SetInt(Tekstuur, 1);
            }
            else
            {
                // The message stays for two seconds before Wait restores "Locked".
                status.text = "Insufficient funds";
                StartCoroutine(Wait());
            }
        }
        else
        {
            if (PlayerPrefs.GetFloat("Money", 0) > int.Parse(bought[PlayerPrefs.GetInt("WIndex"), 1]))
            {
                switch (PlayerPrefs.GetInt("WIndex"))
                {
                    case 1:
                        Kleur = "CWbought";
                        PlayerPrefs.SetString("Agtergrond", "Cyan");
                        break;
                    case 2:
                        Kleur = "YWbought";
                        PlayerPrefs.SetString("Agtergrond", "Yellow");
                        break;
                    case 3:
                        Kleur = "GWbought";
                        PlayerPrefs.SetString("Agtergrond", "Grey");
                        break;
                    case 4:
                        Kleur = "MWbought";
                        PlayerPrefs.SetString("Agtergrond", "Magenta");
                        break;
                }

                PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money", 0) - int.Parse(bought[PlayerPrefs.GetInt("WIndex"), 1]));
                money.text = PlayerPrefs.GetFloat("Money", 0).ToString("0");
                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                // Marks the colour chosen by the switch above as owned, so Change will save it
                // later without showing the buy panel.
                PlayerPrefs.SetInt(Kleur, 1);
            }
            else
            {
                status.text = "Insufficient funds";
                StartCoroutine(Wait());
            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        status.text = "Locked";
    }
}

/*
 * Runs a shop screen where the user steps through body colours or emoji faces, previews each on
 * the player image, and buys locked ones with saved money. All choices, owned flags and the money
 * balance live in PlayerPrefs. SetColor reads the stored colours back into the view, Change saves
 * a choice only when it is free or owned, and Buy takes the price and sets the owned flag. The
 * booleans emoji and color pick which list the arrow buttons move through, and ColorClick or
 * EmojiClick switches between them. Change stores the previewed colour's row under "Index" and the
 * emoji's price slot in skinNumber, and Buy reads those, so a Buy press acts on the item Change
 * last showed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class changePlayer : MonoBehaviour
{


    /// <summary>
    /// Background image. SetColor tints it from the "Agtergrond" key, and Start sets its sprite
    /// from "BackgroundTexture".
    /// </summary>
    public Image imgAgtergrond;
    /// <summary>
    /// Player preview: its color holds the body colour and its sprite holds the emoji face, and
    /// Change writes both as the user steps.
    /// </summary>
    public Image player;


    /// <summary>
    /// Shown with a price when the previewed item is not owned. Every place in this class that sets
    /// it also sets btnSelect to the opposite state.
    /// </summary>
    public GameObject pnlBuy;

    public GameObject MainMenuAdsObject;

    public GameObject btnSelect;
    
    /// <summary>
    /// Tab buttons: the active tab is darkened to alpha 0.5 and the other is faded to 0.1.
    /// </summary>
    public GameObject btnEmoji;
    public GameObject btnColor;

    /// <summary>
    /// Price label on the buy panel, filled by Change from bought or skins.
    /// </summary>
    public TextMeshProUGUI price;
    /// <summary>
    /// Balance label, which Buy rewrites from the "Money" key after each purchase.
    /// </summary>
    public TextMeshProUGUI Money;
    /// <summary>
    /// Shows "Insufficient funds", which Wait sets back to "Locked" after two seconds.
    /// </summary>
    public TextMeshProUGUI status;
    
    public TextMeshProUGUI txtEmoji;
    public TextMeshProUGUI txtColor;


    /// <summary>
    /// Position in the colour carousel, 0 to 5: 0 Cyan (free), 1 White, 2 Black, 3 Yellow, 4 Grey,
    /// 5 Magenta. Each paid position n maps to row n - 1 of bought.
    /// </summary>
    private int Count;
    /// <summary>
    /// Position in the emoji carousel, 0 to 21, used directly as the index into emojis. Position 0
    /// is the free basic face.
    /// </summary>
    private int CountSkin;
    /// <summary>
    /// Set to CountSkin - 1, this indexes skins and is the case number Buy uses. For CountSkin 0 it
    /// is -1, but Change reads no price for that position.
    /// </summary>
    private int skinNumber;

    public Button btnBack;
    public Button btnLeft;
    public Button btnRight;

    /// <summary>
    /// PlayerPrefs key of the colour being bought, chosen in Buy before the owned flag is written.
    /// </summary>
    private string Kleur;
    private string skin;
    /// <summary>
    /// Emoji prices in coins, read with int.Parse. Entry k is the price of emoji position k + 1, so
    /// "50" belongs to position 1 and "1500" to position 21. Its 21 entries cover positions 1 to
    /// 21.
    /// </summary>
    private readonly string[] skins = { "50", "100", "150", "200", "250", "300", "350", "400", "450", "500", "550", "600", "650", "700", "750", "800", "850", "900", "950", "1000", "1500" };



    /// <summary>
    /// Background sprites that Start picks by the "BackgroundTexture" key.
    /// </summary>
    public Sprite plain;
    public Sprite agtergrond4;
    public Sprite agtergrond1;
    public Sprite agtergrond5;
    public Sprite OMG;
    public Sprite smile;
    /// <summary>
    /// Face that ColorClick puts back when it leaves emoji mode.
    /// </summary>
    public Sprite basic;
    public Sprite[] emojis;


    /// <summary>
    /// Colour rows in the order stored under "Index": 0 White 50, 1 Black 100, 2 Yellow 150, 3 Grey
    /// 200, 4 Magenta 300. Column 1 is the price that Change shows and Buy parses.
    /// </summary>
    readonly string[,] bought = {{"White", "50" }, {"Black", "100" }, { "Yellow", "150" }, {"Grey", "200" }, {"Magenta", "300" }};

    /// <summary>
    /// Mode flags, set together by ColorClick, EmojiClick and Start. When both are false, the arrow
    /// handlers, Change and Buy change nothing.
    /// </summary>
    bool emoji;
    bool color;
    /// <summary>
    /// Switches to colour mode. It marks the colour tab active and drops any emoji face. SetColor
    /// then reloads the saved tints and sets Count to the saved colour, so the arrows start from
    /// it. The flags are set after the first SetColor call, which does not read them.
    /// </summary>
    public void ColorClick()
    {
        pnlBuy.SetActive(false);
        btnSelect.SetActive(true);
        // Darken the colour tab and fade the emoji tab to mark colour mode as active.
        btnColor.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.5f);
        btnEmoji.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.1f);

        txtColor.color = Color.red;
        txtEmoji.color = Color.white;

        // Leaving emoji mode restores the plain face and saves "Basic", so a paid emoji does not
        // stay on while a colour is chosen.
        player.sprite = basic;
        PlayerPrefs.SetString("EmojiSkin", "Basic");

        SetColor();


        emoji = false;
        Debug.Log("Color Click");
        color = true;
        SetColor();
    }

    /// <summary>
    /// Switches to emoji mode. SetEmoji shows the first face and resets CountSkin, so browsing
    /// starts at position 0 rather than at the stored skin.
    /// </summary>
    public void EmojiClick() {

        pnlBuy.SetActive(false);
        btnSelect.SetActive(true);


        btnColor.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.1f);
        btnEmoji.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.5f);

        txtColor.color = Color.white;
        txtEmoji.color = Color.red;

        Debug.Log("Emoji click");
        emoji = true;
        color = false;
        SetEmoji();
    }

    /// <summary>
    /// Resets the emoji view to position 0: it shows sprite emojis[0], saves "Basic", and calls
    /// SetColor to restore the saved body tint that paid faces replace with white.
    /// </summary>
    void SetEmoji() {
        player.sprite = emojis[0];
        PlayerPrefs.SetString("EmojiSkin", "Basic");
        SetColor();
        // Reset after SetColor, which only touches Count, so the emoji arrows start from position
        // 0.
        CountSkin = 0;
    }

    /// <summary>
    /// Reloads the saved colours into the view. The background uses "Agtergrond" (Black when
    /// missing). The player uses "Player" (Cyan when missing), and Count is set to that colour's
    /// carousel position. For example, a saved "Grey" gives Count 4, so the next right arrow goes
    /// to Magenta.
    /// </summary>
    void SetColor()
    {
        switch (PlayerPrefs.GetString("Agtergrond", "Black")) {
            case "Magenta":
                imgAgtergrond.color = Color.magenta;
                break;
            case "Cyan":
                imgAgtergrond.color = Color.cyan;
                break;
            case "White":
                imgAgtergrond.color = Color.white;
                break;
            case "Black":
                imgAgtergrond.color = Color.black;
                break;
            case "Yellow":
                imgAgtergrond.color = Color.yellow;
                break;
            case "Grey":
                imgAgtergrond.color = Color.grey;
                break;
            // Any unlisted value tints the background cyan.
            default:
                imgAgtergrond.color = Color.cyan;
                break;


        }
        // These Count values follow the same order as the cases in Change, so the arrows continue
        // from the colour being shown.
        switch (PlayerPrefs.GetString("Player", "Cyan"))
        {

            case "White":
                player.color = Color.white;
                Count = 1;
                break;
            case "Cyan":
                player.color = Color.cyan;
                Count = 0;
                break;
            case "Black":
                player.color = Color.black;
                Count = 2;
                break;
            case "Yellow":
                player.color = Color.yellow;
                Count = 3;
                break;
            case "Grey":
                player.color = Color.grey;
                Count = 4;
                break;
            case "Magenta":
                player.color = Color.magenta;
                Count = 5;
                break;
            // An unlisted value tints the player magenta while Count goes to 0.
            default:
                player.color = Color.magenta;
                Count = 0;
                break;
        }
    }

    /// <summary>
    /// Steps forward in the active carousel and wraps from the last position back to 0 (colours 5 →
    /// 0, emojis 21 → 0). Change then previews the new position.
    /// </summary>
    public void ChangeRight()
    {
        if (color) {
            if (Count < 5)
            {
                Count += 1;
            }
            else
            {
                Count = 0;
            }
        } 
        else if (emoji) {
            // 21 is the last emoji position: the highest index read from emojis and the last case
            // in Change.
            if (CountSkin < 21)
            {
                CountSkin += 1;
            }
            else
            {
                CountSkin = 0;
            }
        }
       

        Change();
        Debug.Log(Count);

    }
    /// <summary>
    /// Steps back and wraps from 0 to the last position (5 for colours, 21 for emojis). Change then
    /// previews it.
    /// </summary>
    public void ChangeLeft()
    {
        if (color) {
            if (Count > 0)
            {
                Count -= 1;
            }
            else
            {
                Count = 5;
            }
        } else if (emoji) {
            if (CountSkin > 0)
            {
                CountSkin -= 1;
            }
            else
            {
                CountSkin = 21;
            }
        }

        Debug.Log(CountSkin);
        Change();

    }

    /// <summary>
    /// Previews the current position and decides whether it can be equipped. A free or owned item
    /// is saved at once as the current choice, and Select is shown. A locked item only changes the
    /// preview and shows the buy panel with its price, so the saved choice keeps the last owned
    /// item until Buy runs.
    /// </summary>
    private void Change()
    {
        if (color) { 
            switch (Count)
            {
                // Cyan needs no purchase, so it is saved straight away.
                case 0:
                    player.color = Color.cyan;
                    PlayerPrefs.SetString("Player", "Cyan");
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                    break;
                case 5:
                    player.color = Color.magenta;
                    // Index is the row in bought that Buy will charge for. For every paid colour
                    // it is Count - 1, here 5 → 4.
                    PlayerPrefs.SetInt("Index", 4);

                    // Owned flags are ints where 1 means bought. A missing key reads as 0, meaning
                    // locked.
                    if (PlayerPrefs.GetInt("MagentaBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("Player", "Magenta");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = bought[4, 1];
                    }
                    break;
                case 1:
                    player.color = Color.white;
                    // White is row 0 of bought, so Index is 0.
                    PlayerPrefs.SetInt("Index", 0);


                    if (PlayerPrefs.GetInt("WhiteBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("Player", "White");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = bought[0, 1];
                    }
                    break;
                case 2:
                    player.color = Color.black;
                    PlayerPrefs.SetInt("Index", 1);


                    if (PlayerPrefs.GetInt("BlackBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("Player", "Black");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = bought[1, 1];
                    }
                    break;
                case 4:
                    player.color = Color.grey;
                    PlayerPrefs.SetInt("Index", 3);


                    if (PlayerPrefs.GetInt("GreyBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("Player", "Grey");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = bought[3, 1];
                    }
                    break;
                case 3:
                    player.color = Color.yellow;
                    PlayerPrefs.SetInt("Index", 2);


                    if (PlayerPrefs.GetInt("YellowBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("Player", "Yellow");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = bought[2, 1];
                    }
                    break;



            }
        }
        else if (emoji) {
            // The sprite index is CountSkin itself, so emojis needs at least 22 entries to cover
            // positions 0 to 21.
            player.sprite = emojis[CountSkin];
            

            // Example: CountSkin 3 gives skinNumber 2, which shows skins[2] = "150" and makes Buy
            // set "ESmirkBought".
            skinNumber = CountSkin - 1;
            Debug.Log(color);
            // Paid faces are drawn untinted, so the body colour is set to white. Position 0 gets
            // the saved tint back through SetColor.
            if (CountSkin > 0) { 
                player.color = Color.white;
            }
            switch (CountSkin) {
                case 0:
                    // Position 0 is the free basic face.
                    PlayerPrefs.SetString("EmojiSkin", "Basic");
                    SetColor();
                    pnlBuy.SetActive(false);
                    btnSelect.SetActive(true);
                    break;
                case 1:
                        if (PlayerPrefs.GetInt("ESmileBought", 0) == 1)
                        {
                            PlayerPrefs.SetString("EmojiSkin", "Smile");
                            pnlBuy.SetActive(false);
                            btnSelect.SetActive(true);
                        }
                        else
                        {
                            pnlBuy.SetActive(true);
                            btnSelect.SetActive(false);
                            // skinNumber is 0 here, so the price is skins[0], "50".
                            price.text = skins[skinNumber];
                        }
                        break;
                    
                    
                

                case 2:
                    if (PlayerPrefs.GetInt("EUnamusedBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Unamused");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 3:
                    if (PlayerPrefs.GetInt("ESmirkBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Smirk");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 4:
                    if (PlayerPrefs.GetInt("ETongueOutBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "TongueOut");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 5:
                    if (PlayerPrefs.GetInt("EHeartEyesBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "HeartEyes");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 6:
                    if (PlayerPrefs.GetInt("ETearsBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Tears");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 7:
                    if (PlayerPrefs.GetInt("EDrunkBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Drunk");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 8:
                    if (PlayerPrefs.GetInt("EOMGBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "OMG");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 9:
                    if (PlayerPrefs.GetInt("ERockBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Rock");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 10:
                    if (PlayerPrefs.GetInt("EPrayingBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Praying");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 11:
                    if (PlayerPrefs.GetInt("EMoneyFaceBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "MoneyFace");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 12:
                    if (PlayerPrefs.GetInt("EAlienBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Alien");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 13:
                    if (PlayerPrefs.GetInt("EThinkingBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Thinking");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 14:
                    if (PlayerPrefs.GetInt("EMadBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Mad");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 15:
                    if (PlayerPrefs.GetInt("EHelpingManBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "HelpingMan");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 16:
                    if (PlayerPrefs.GetInt("EHelpingWomanBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "HelpingWoman");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 17:
                    if (PlayerPrefs.GetInt("EOkayHandBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "OkayHand");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 18:
                    if (PlayerPrefs.GetInt("EExplodingFaceBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "ExplodingFace");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 19:
                    if (PlayerPrefs.GetInt("EGhostBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Ghost");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 20:
                    if (PlayerPrefs.GetInt("EPoopBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Poop");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
                case 21:
                    if (PlayerPrefs.GetInt("EEggBought", 0) == 1)
                    {
                        PlayerPrefs.SetString("EmojiSkin", "Egg");
                        pnlBuy.SetActive(false);
                        btnSelect.SetActive(true);
                    }
                    else
                    {
                        pnlBuy.SetActive(true);
                        btnSelect.SetActive(false);
                        price.text = skins[skinNumber];
                    }
                    break;
            }    
        }
        
    }

    /// <summary>
    /// Charges for the previewed item only if the saved "Money" is strictly greater than its price,
    /// so a balance equal to the price is refused: with 150 coins, Yellow at 150 fails. On success
    /// it saves the item as the current choice, subtracts the price, refreshes the Money label,
    /// swaps the buy panel for Select and sets the owned flag. On failure it shows a message that
    /// Wait later resets.
    /// </summary>
    public void Buy()
    {
        if (color) { 
            // Colour mode reads the row from the "Index" key that Change stored. If none was ever
            // stored, GetInt returns 0, which is the White row.
            if (PlayerPrefs.GetFloat("Money", 0.0f) > int.Parse(bought[PlayerPrefs.GetInt("Index"), 1]))
            {
                // Each row picks its owned-flag key and saves that colour as the player's choice
                // before the money is taken.
                switch (PlayerPrefs.GetInt("Index"))
                {
                    case 0:
                        Kleur = "WhiteBought";
                        PlayerPrefs.SetString("Player", "White");
                        break;
                    case 1:
                        Kleur = "BlackBought";
                        PlayerPrefs.SetString("Player", "Black");
                        break;
                    case 2:
                        Kleur = "YellowBought";
                        PlayerPrefs.SetString("Player", "Yellow");
                        break;
                    case 3:
                        Kleur = "GreyBought";
                        PlayerPrefs.SetString("Player", "Grey");
                        break;
                    case 4:
                        Kleur = "MagentaBought";
                        PlayerPrefs.SetString("Player", "Magenta");
                        break;


                }
                // The balance is a float, and the int price is subtracted from it. The label uses
                // format "0", so it shows a whole number.
                PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money", 0.0f) - int.Parse(bought[PlayerPrefs.GetInt("Index"), 1]));
                Money.text = PlayerPrefs.GetFloat("Money", 0.0f).ToString("0");
                
                // The item is now owned, so the buy panel gives way to Select.
                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                // The flag is written after the switch has set Kleur. The next Change on this
                // colour then finds it owned.
                PlayerPrefs.SetInt(Kleur, 1);


            }
            else
            {
                // Nothing is saved or deducted on this path.
                status.text = "Insufficient funds";
                // Each failed press starts its own two-second timer, and each timer sets the label
                // to "Locked" when it ends.
                StartCoroutine(Wait());
            }
        }
        else if (emoji) {
            // Emoji mode uses skinNumber from the last Change. Its cases 0 to 20 match Change's
            // positions 1 to 21.
            if (PlayerPrefs.GetFloat("Money", 0.0f) > int.Parse(skins[skinNumber]))
            {
                switch (skinNumber)
                {
                    // skinNumber 0 is emoji position 1. Each case here is one lower than the
                    // matching case in Change.
                    case 0:
                        skin = "ESmileBought";
                        PlayerPrefs.SetString("EmojiSkin", "Smile");
                        break;
                    case 1:
                        skin = "EUnamusedBought";
                        PlayerPrefs.SetString("EmojiSkin", "Unamused");
                        break;
                    case 2:
                        skin = "ESmirkBought";
                        PlayerPrefs.SetString("EmojiSkin", "Smirk");
                        break;
                    case 3:
                        skin = "ETongueOutBought";
                        PlayerPrefs.SetString("EmojiSkin", "TongueOut");
                        break;
                    case 4:
                        skin = "EHeartEyesBought";
                        PlayerPrefs.SetString("EmojiSkin", "HeartEyes");
                        break;
                    case 5:
                        skin = "ETearsBought";
                        PlayerPrefs.SetString("EmojiSkin", "Tears");
                        break;
                    case 6:
                        skin = "EDrunkBought";
                        PlayerPrefs.SetString("EmojiSkin", "Drunk");
                        break;
                    case 7:
                        skin = "EOMGBought";
                        PlayerPrefs.SetString("EmojiSkin", "OMG");
                        break;
                    case 8:
                        skin = "ERockBought";
                        PlayerPrefs.SetString("EmojiSkin", "Rock");
                        break;
                    case 9:
                        skin = "EPrayingBought";
                        PlayerPrefs.SetString("EmojiSkin", "Praying");
                        break;
                    case 10:
                        skin = "EMoneyFaceBought";
                        PlayerPrefs.SetString("EmojiSkin", "MoneyFace");
                        break;
                    case 11:
                        skin = "EAlienBought";
                        PlayerPrefs.SetString("EmojiSkin", "Alien");
                        break;
                    case 12:
                        skin = "EThinkingBought";
                        PlayerPrefs.SetString("EmojiSkin", "Thinking");
                        break;
                    case 13:
                        skin = "EMadBought";
                        PlayerPrefs.SetString("EmojiSkin", "Mad");
                        break;
                    case 14:
                        skin = "EHelpingManBought";
                        PlayerPrefs.SetString("EmojiSkin", "HelpingMan");
                        break;
                    case 15:
                        skin = "EHelpingWomanBought";
                        PlayerPrefs.SetString("EmojiSkin", "HelpingWoman");
                        break;
                    case 16:
                        skin = "EOkayHandBought";
                        PlayerPrefs.SetString("EmojiSkin", "OkayHand");
                        break;
                    case 17:
                        skin = "EExplodingFaceBought";
                        PlayerPrefs.SetString("EmojiSkin", "ExplodingFace");
                        break;
                    case 18:
                        skin = "EGhostBought";
                        PlayerPrefs.SetString("EmojiSkin", "Ghost");
                        break;
                    case 19:
                        skin = "EPoopBought";
                        PlayerPrefs.SetString("EmojiSkin", "Poop");
                        break;
                    case 20:
                        skin = "EEggBought";
                        PlayerPrefs.SetString("EmojiSkin", "Egg");
                        break;


                }
                // Same deduction as for colours, with the price taken from skins.
                PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money", 0.0f) - int.Parse(skins[skinNumber]));
                Money.text = PlayerPrefs.GetFloat("Money", 0.0f).ToString("0");

                pnlBuy.SetActive(false);
                btnSelect.SetActive(true);
                PlayerPrefs.SetInt(skin, 1);


            }
            else
            {
                status.text = "Insufficient funds";
                StartCoroutine(Wait());
            }
        }
            
    }

    /// <summary>
    /// Sets the status label back to "Locked" two seconds after an insufficient-funds message.
    /// </summary>
    private IEnumerator Wait()
    {

        // WaitForSeconds counts scaled time, so with a time scale of 0 the message would stay.
        yield return new WaitForSeconds(2.0f);
        status.text = "Locked";
    }
    // Use this for initialization
    void Start()
    {
        // Loads the saved colours and enters colour mode, much like ColorClick. Saving "Basic"
        // clears any equipped emoji.
        SetColor();
        color = true;
        emoji = false;
        PlayerPrefs.SetString("EmojiSkin", "Basic");

        // Applies the saved background texture. An unlisted value leaves the sprite unchanged.
        switch (PlayerPrefs.GetString("BackgroundTexture", "Plain")) {
            case "Plain":
                imgAgtergrond.GetComponent<Image>().sprite = plain;
                break;
            case "agtergrond1":
                imgAgtergrond.GetComponent<Image>().sprite = agtergrond1;
                break;
            case "agtergrond4":
                imgAgtergrond.GetComponent<Image>().sprite = agtergrond4;
                break;
            case "agtergrond5":
                imgAgtergrond.GetComponent<Image>().sprite = agtergrond5;
                break;
        }
    }
}

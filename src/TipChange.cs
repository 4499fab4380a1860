/*
 * Shows one tip from a fixed list in a TextMeshPro label, lets buttons step through the list, and
 * starts ad loading for the menu. Start shows a random tip and, when Ads is 1 (the default for a
 * missing key), asks MainMenuAds for a banner and an interstitial. ChangeRight and ChangeLeft move
 * the shared index count with wrap-around, and Change redraws the label from it.
 */
using UnityEngine;
using TMPro;

public class TipChange : MonoBehaviour
{
    public TextMeshProUGUI tip;
    readonly string[] tips = { "The longer coins are present, the more value they carry!", "Earn some coin by clicking the video icon in the scenes where you choose your wallpaper or player.", "Try to dodge everything, except those coins.", "The coins keep changing color", "Take cover behind coins to give you that little extra time, but be aware for those blue flippin demons!", "Be patient when waiting for an ad, remember quality takes time", "Like the game? Go rate it. It would be extremely kind of you :)", "Click on the ''Game Mode'' button to change the game mode", "Want the best BAlls-Up experience? Go to the store and get rid of the ads.", "The store's prices are below the buttons", "Not sure what the background textures look like; change your background color to white ;)"
    , "Have any comments about the game? Email me @ ''feedback@studio.example''.", "I bet you can't get a 200 score. If you do complete this goal please share, with your game mode, using ''#BallsUpBest'' and lets see who the real best is!", "Emoji's can't change colors :(", "Follow me on Instagram and Facebook for awesome upcoming games!", "Don't be normal, be BALLS", "Do you want to learn how to make games or apps? Just Google it! All you need is patience, determination and acces to a relative strong computer." };
    public GameObject MainMenuAdsObject;
    /// <summary>
    /// Index of the tip on screen; kept within 0 to tips.Length - 1 by every method that changes
    /// it.
    /// </summary>
    int count;
    private void Start()
    {
        // The int overload of Random.Range excludes its upper bound, so with 17 tips the index is
        // 0 to 16 and always valid.
        count = Random.Range(0, tips.Length);
         tip.text = tips[count];
        if (PlayerPrefs.GetInt("Ads",1) == 1)
        {
            MainMenuAdsObject.GetComponent<MainMenuAds>().RequestBanner();
            MainMenuAdsObject.GetComponent<MainMenuAds>().RequestInterstitial();
        }
    }
    public void ChangeRight()
    {
            // After the last tip the index wraps to the first, e.g. 16 becomes 0.
            if (count < tips.Length -1)
            {count += 1;}
            else { count = 0; }
        Change();
    }
    public void ChangeLeft()
    {
        // Before the first tip the index wraps to the last, e.g. 0 becomes 16.
        if (count > 0)
        { count -= 1; }
        else { count = tips.Length -1; }
        Change();
    }
    void Change()
    {
        tip.text = tips[count];
    }
}

/*
 * Drives the shop scene (build index 7) through Phone by clicking the arrows, tabs, Buy and Video,
 * then checks the preview, the price and status texts, the coin balance and the saved PlayerPrefs
 * keys. Each test starts from Start(7) with no coins, so every balance comes from rewarded videos
 * at 20 coins each, and prices and leftovers are checked as arithmetic on that. One test loads the
 * round scene afterwards to confirm a bought skin is drawn in play.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
    [Fact]
    public void WallpaperShopSavesFreeColoursAndSellsLockedOnes()
    {
        Phone.Start(7);
        Phone.Wait(0.1f);
        Assert.Equal(Color.black, Get<Image>("Background").color);
        // A free colour is saved as soon as the arrow reaches it, and no Buy panel opens.
        Phone.Click("Right");
        Assert.Equal("White", PlayerPrefs.GetString("Agtergrond"));
        Assert.False(Shown("Buy Panel"));
        // Cyan is locked: it shows in the preview, but the saved choice stays White until it is
        // bought.
        Phone.Click("Right");
        Assert.Equal(Color.cyan, Get<Image>("Background").color);
        Assert.Equal("200", Text("Price"));
        Assert.True(Shown("Warning"));
        Assert.Equal("White", PlayerPrefs.GetString("Agtergrond"));
        Phone.Click("Buy");
        Assert.Equal("Insufficient funds", Text("Status"));
        // The refusal text goes back to Locked after about two seconds.
        Phone.Wait(2.1f);
        Assert.Equal("Locked", Text("Status"));
        // 11 videos give 220 coins, and buying at 200 leaves the 20 checked below.
        Videos(11);
        Phone.Click("Buy");
        Assert.Equal("Cyan", PlayerPrefs.GetString("Agtergrond"));
        Assert.Equal("20", Text("Money"));
        Assert.False(Shown("Buy Panel"));

        // Textures are browsed on their own tab, and stepping onto a locked one changes only the
        // preview, so the saved texture still reads as the Plain default.
        Phone.Click("Texture");
        Phone.Click("Right");
        Assert.Equal("agtergrond1", Get<Image>("Background").sprite.name);
        Assert.Equal("100", Text("Price"));
        Assert.Equal("Plain", PlayerPrefs.GetString("BackgroundTexture", "Plain"));
    }

    [Fact]
    public void PlayerShopSellsColoursAndEmojiSkinsAndTheRoundShowsTheSkin()
    {
        Phone.Start(7);
        Phone.Wait(0.1f);
        Phone.Click("Player");
        Assert.Equal(Color.cyan, Get<Image>("Player Preview").color);
        Phone.Click("Right");
        Assert.Equal(Color.white, Get<Image>("Player Preview").color);
        Assert.Equal("50", Text("Price"));
        Phone.Click("Buy");
        Assert.Equal("Insufficient funds", Text("Status"));
        // 3 videos give 60 coins, and the 50 price leaves 10; three more videos make 70 for the
        // emoji, leaving 20.
        Videos(3);
        Phone.Click("Buy");
        Assert.Equal("White", PlayerPrefs.GetString("Player"));
        Assert.Equal("10", Text("Money"));

        Phone.Click("Emoji");
        Phone.Click("Right");
        Assert.Equal("Smile", Get<Image>("Player Preview").sprite.name);
        Assert.Equal("50", Text("Price"));
        Videos(3);
        Phone.Click("Buy");
        Assert.Equal("Smile", PlayerPrefs.GetString("EmojiSkin"));

        // Scene 1 followed by Play shows the bought emoji as the player, and the ball is not
        // shown.
        Phone.Scene(1);
        Phone.Wait(0.1f);
        Phone.Click("Play");
        Phone.Wait(0.1f);
        Assert.Equal("Smile", Get<SpriteRenderer>("Emoji").sprite.name);
        Assert.False(Shown("Ball"));
    }

    [Fact]
    public void BalanceEqualToThePriceIsRefused()
    {
        Phone.Start(7);
        Phone.Wait(0.1f);
        // With exactly 100 coins the 100-coin texture is refused, so a purchase needs more coins
        // than the price.
        Videos(5);
        Phone.Click("Texture");
        Phone.Click("Right");
        Phone.Click("Buy");
        Assert.Equal("Insufficient funds", Text("Status"));
        Assert.Equal("Plain", PlayerPrefs.GetString("BackgroundTexture", "Plain"));

        Phone.Click("Player");
        Phone.Click("Right");
        Phone.Click("Right");
        Assert.Equal("100", Text("Price"));
        Phone.Click("Buy");
        Assert.Equal(100, PlayerPrefs.GetFloat("Money"));
        // One more video makes 120, the buy goes through, and 20 are left.
        Phone.Click("Video");
        Phone.Click("Buy");
        Assert.Equal("Black", PlayerPrefs.GetString("Player"));
        Assert.Equal(20, PlayerPrefs.GetFloat("Money"));
    }

    [Fact]
    public void ShopArrowsWrapBothWays()
    {
        Phone.Start(7);
        Phone.Wait(0.1f);
        // Left from the first entry wraps to the last, and Right from there wraps back to the
        // first, which is free and so is saved.
        Phone.Click("Left");
        Assert.Equal(Color.magenta, Get<Image>("Background").color);
        Assert.Equal("600", Text("Price"));
        Phone.Click("Right");
        Assert.Equal("Black", PlayerPrefs.GetString("Agtergrond"));
        Phone.Click("Texture");
        Phone.Click("Left");
        Assert.Equal("agtergrond5", Get<Image>("Background").sprite.name);
        Phone.Click("Right");
        Assert.Equal("Plain", PlayerPrefs.GetString("BackgroundTexture"));

        Phone.Click("Player");
        // The player colour and emoji lists wrap the same way: Egg at 1500 is last and basic is
        // first.
        Phone.Click("Left");
        Assert.Equal(Color.magenta, Get<Image>("Player Preview").color);
        Assert.Equal("300", Text("Price"));
        Phone.Click("Right");
        Assert.Equal(Color.cyan, Get<Image>("Player Preview").color);
        Phone.Click("Emoji");
        Phone.Click("Left");
        Assert.Equal("Egg", Get<Image>("Player Preview").sprite.name);
        Assert.Equal("1500", Text("Price"));
        Phone.Click("Right");
        Assert.Equal("basic", Get<Image>("Player Preview").sprite.name);
    }

    [Fact]
    public void VideoPaysTwentyCoinsLoadsTheNextAndAFailedLoadShowsTheNotice()
    {
        Phone.Start(7);
        // Scene 7 is loaded again after Start(7) before any click.
        Phone.Scene(7);
        Phone.Wait(0.1f);
        Phone.Click("Video");
        Assert.Equal(20, PlayerPrefs.GetFloat("Money"));
        Assert.Equal("20", Text("Money"));
        // A video closed early pays nothing, so the next full video brings the total only to 40.
        RewardBasedVideoAd.closedEarly = true;
        Phone.Click("Video");
        RewardBasedVideoAd.closedEarly = false;
        Phone.Click("Video");
        Assert.Equal(40, PlayerPrefs.GetFloat("Money"));
        // With fill set false on Ad, this click still pays 20 and then shows the notice, which is
        // still there at 1.4 seconds and gone by 1.6.
        Ad.fill = false;
        Phone.Click("Video");
        Assert.Equal(60, PlayerPrefs.GetFloat("Money"));
        Assert.True(Shown("Failed To Load"));
        Phone.Wait(1.4f);
        Assert.True(Shown("Failed To Load"));
        Phone.Wait(0.2f);
        Assert.False(Shown("Failed To Load"));
        // With no further video loaded, this click pays nothing.
        Phone.Click("Video");
        Assert.Equal(60, PlayerPrefs.GetFloat("Money"));
    }
}

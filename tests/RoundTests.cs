/*
 * Plays rounds in the scene that the menu's Play button loads (build index 2). It covers spawning
 * and scoring, the coin, the second-chance panel with its Pay, Video and Skip choices, the end of
 * a round with its high score, and pausing by Escape or by sending the app to the background.
 * Fixed Random.InitState seeds make each run repeat the same shapes, so the waits for a hit can
 * have fixed limits. Taps are given in screen pixels. On the stub's 540 by 960 screen,
 * Camera.ScreenToWorldPoint moves the origin to the centre (270, 480) and divides by 96.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class RoundTests : SceneTest
{
    [Fact]
    public void RoundSpawnsEverFasterCountsTheShapesAndShowsTheBoughtColour()
    {
        Phone.Start(1);
        PlayerPrefs.SetString("Player", "Magenta");
        Phone.Wait(0.1f);
        Phone.Click("Play");
        List<float> spawns = new List<float>();
        // Frames are stepped one at a time, and the game time is noted each time the score text
        // moves on from the number of spawns counted so far. So spawns holds one time per point
        // scored.
        for (int i = 0; i < 400; i++)
        {
            Engine.Frame();
            if (Text("Score") != spawns.Count.ToString())
            {
                spawns.Add(Time.time);
            }
        }
        Assert.Equal(spawns.Count.ToString(), Text("Score"));
        Assert.Equal(spawns.Count, Shapes().Count);
        // The gap before the seventh spawn must be more than 0.1 seconds shorter than the first
        // gap, so spawning speeds up.
        Assert.True(spawns[6] - spawns[5] < spawns[1] - spawns[0] - 0.1f);
        Assert.Equal(Color.magenta, Get<SpriteRenderer>("Ball").sharedMaterial.GetColor("_EmissionColor"));
        Assert.Equal(Color.magenta, Get<TextMeshProUGUI>("Score").color);
        // Worked through ScreenToWorldPoint: x = (270 - 270) / 96 = 0 and y = (576 - 480) / 96 =
        // 1. This tap is world point (0, 1), where the ball is expected to go.
        Phone.Tap(270, 576);
        Phone.Wait(0.1f);
        Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("Ball").transform.position);
    }

    [Fact]
    public void CoinAppearsAfterTenSecondsAndPaysTheSecondsItStood()
    {
        Phone.Start(2);
        // A coin left on screen when the last round ended.
        PlayerPrefs.SetInt("MoneyPresent", 1);
        Phone.Scene(2);
        Random.InitState(0);
        // At 9.9 seconds there is no coin yet; by 10.1 seconds there is one.
        Phone.Wait(9.9f);
        Assert.False(Shown("Coin(Clone)"));
        Phone.Wait(0.2f);
        GameObject coin = GameObject.Find("Coin(Clone)");
        Phone.Wait(2.5f);
        // This is the inverse of ScreenToWorldPoint, so the tap lands on the coin's own position.
        Phone.Tap(coin.transform.position.x * 96 + 270, coin.transform.position.y * 96 + 480);
        Phone.Wait(0.1f);
        Assert.False(coin.activeSelf);
        // About 2.6 seconds pass between the coin appearing and the tap, so the saved money lands
        // between 2.5 and 2.7, while the text shows 3.
        Assert.InRange(PlayerPrefs.GetFloat("Money"), 2.5f, 2.7f);
        Assert.Equal("3", Text("Money"));
    }

    [Fact]
    public void FirstHitOffersSecondChanceAndVideoPlaysOn()
    {
        Phone.Start(2);
        Random.InitState(79);
        Assert.True(WaitFor(() => Shown("Second Chance"), 10));
        Assert.Equal("10", Text("Countdown"));
        // While the panel is up, the ball loses its "Player" tag and the score text is disabled.
        // Choosing Video restores both.
        Assert.Equal("Untagged", GameObject.Find("Ball").tag);
        Assert.False(Get<TextMeshProUGUI>("Score").enabled);
        Phone.Click("Pay");
        Assert.Equal("Insufficient Funds!", Text("Funds"));
        Phone.Click("Video");
        Assert.False(Shown("Second Chance"));
        Assert.Equal("Player", GameObject.Find("Ball").tag);
        Assert.True(Get<TextMeshProUGUI>("Score").enabled);
        // Well past the 10-second countdown, the round is still going and the game over panel
        // stays clear, because the second chance was taken.
        Phone.Wait(10.5f);
        Assert.Equal(2, Scene);
        Assert.Equal(0, Get<Image>("Game Over Panel").color.a);
    }

    [Fact]
    public void PayPlaysOnOnceAndTheNextHitEndsTheRoundKeepingTheHighScore()
    {
        // Scene 7 is the one the menu's Shop button loads; the round is then loaded from there.
        Phone.Start(7);
        Phone.Wait(0.1f);
        Videos(2);
        Phone.Scene(2);
        Random.InitState(5);
        Assert.True(WaitFor(() => Shown("Second Chance"), 10));
        Phone.Click("Pay");
        Assert.Equal(10, PlayerPrefs.GetFloat("Money"));
        Assert.False(Shown("Second Chance"));
        Assert.Equal("Player", GameObject.Find("Ball").tag);

        // After the paid second chance, the next hit goes straight to game over without offering
        // the panel again.
        Assert.True(WaitFor(() => Get<Image>("Game Over Panel").color.a > 0, 30));
        Assert.False(Shown("Second Chance"));
        Phone.Wait(1.2f);
        Assert.True(Get<Text>("Final Score").color.a > 1);
        // The high score shown and saved equals the final score of this round.
        Assert.Equal(Get<Text>("Final Score").text, Get<Text>("High Score").text);
        Assert.Equal(int.Parse(Get<Text>("Final Score").text), PlayerPrefs.GetInt("HighScore"));
        Phone.Wait(0.6f);
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void SkipOrTheCountdownEndsTheRoundAndTheModeKeepsItsHighScore()
    {
        Phone.Start(1);
        PlayerPrefs.SetString("GameMode", "Reverse");
        Phone.Wait(0.1f);
        Phone.Click("Play");
        Random.InitState(2);
        Assert.True(WaitFor(() => Shown("Second Chance"), 15));
        Phone.Click("Skip");
        Assert.False(Shown("Second Chance"));
        Phone.Wait(1.2f);
        Assert.True(Get<Image>("Game Over Panel").color.a > 1);
        Assert.Equal(int.Parse(Get<Text>("Final Score").text), PlayerPrefs.GetInt("ReverseHighScore"));
        // A Reverse round saves under ReverseHighScore and leaves the classic HighScore at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));
        Phone.Wait(0.6f);
        Assert.Equal(1, Scene);

        Phone.Click("Play");
        Assert.True(WaitFor(() => Shown("Second Chance"), 15));
        // Letting the 10-second countdown run out with no choice also ends the round and returns
        // to the menu.
        Phone.Wait(10.1f);
        Assert.False(Shown("Second Chance"));
        Phone.Wait(1.8f);
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void EscapeOrBackgroundPausesTapsAndTimeAndResumePlaysOn()
    {
        Phone.Start(2);
        Phone.Wait(1.5f);
        Phone.Key("Escape");
        Assert.True(Shown("Pause Menu"));
        Assert.Equal(1, PlayerPrefs.GetInt("GameIsPaused"));
        float time = Time.time;
        Vector3 shape = Shapes()[0].transform.position;
        // While paused, the tap, the game time and the shapes are all held. The ball stays at (0,
        // -3), not the tapped (0, 1).
        Phone.Tap(270, 576);
        Phone.Wait(1);
        Assert.Equal(time, Time.time);
        Assert.Equal(shape, Shapes()[0].transform.position);
        Assert.Equal(new Vector3(0, -3, 0), GameObject.Find("Ball").transform.position);
        Phone.Click("Resume");
        Assert.False(Shown("Pause Menu"));
        Assert.True(Time.time > time);

        // Sending the app to the background shows an interstitial ad, opens the pause menu and
        // sets timeScale to 0. Resume sets it back to 1.
        Assert.Contains("ad: interstitial shown", Output(Phone.Pause));
        Assert.True(Shown("Pause Menu"));
        Assert.Equal(0, Time.timeScale);
        Phone.Click("Resume");
        Assert.Equal(1, Time.timeScale);
    }
}

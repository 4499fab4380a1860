/*
 * Drives whole scenes through a simulated phone and checks what the player would see and hear. The
 * scenes are the one at build index 0, which loads 1 after its fade; the one at 1, whose Tips,
 * Shop and Play buttons load 5, 7 and 2; the one at 3, which loads 0; and the one at 5, whose
 * arrows step through tips. Each test picks a starting index with Phone.Start and sets saved
 * preferences through PlayerPrefs, which the stub keeps in memory. It then moves game time on with
 * Phone.Wait and clicks buttons by object name. Last, it compares colours, sprite names, texts and
 * the console lines that the stub ads and sounds write.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void OpeningBallBouncesQuieterThenTextsFadeInAndMenuLoads()
    {
        // Preferences are set after this start, so they count for the scene loaded next with
        // Phone.Scene.
        Phone.Start(0);
        // Music on, as the pause menu stores it.
        PlayerPrefs.SetInt("Music", 1);
        Phone.Scene(0);
        // The captured text is searched for the stub AudioSource's lines, which print the volume
        // with up to two decimals.
        string sounds = Output(() => Phone.Wait(4));
        // InRange(a, 0, b) passes only when the 0.7 line is there and comes no later than the 0.67
        // line. If the 0.67 line is missing, b is -1 and the check fails, so both bounces must
        // sound, and in that order.
        Assert.InRange(sounds.IndexOf("audio: Klank at volume 0.7"), 0, sounds.IndexOf("audio: Klank at volume 0.67"));
        Assert.Equal(0, Get<TextMeshProUGUI>("Games").color.a);
        Phone.Wait(1.5f);
        // The stub's Color does not clamp, so an alpha above 1 shows the fade carried on past
        // full.
        Assert.True(Get<TextMeshProUGUI>("Games").color.a > 1);
        Assert.True(Get<TextMeshProUGUI>("Studio").color.a > 1);
        Assert.Equal(Color.white, Get<Image>("Background").color);
        Phone.Wait(1);
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void MainMenuShowsSavedWallpaperPulsesTitleAndButtonsLoadTheirScenes()
    {
        Phone.Start(0);
        PlayerPrefs.SetString("Agtergrond", "Yellow");
        PlayerPrefs.SetString("BackgroundTexture", "agtergrond4");
        // Loading the menu scene must write the stub banner's "shown" line.
        Assert.Contains("ad: banner shown", Output(() => Phone.Scene(1)));
        Phone.Wait(1);
        Assert.Equal(Color.yellow, Get<Image>("Background").color);
        Assert.Equal("agtergrond4", Get<Image>("Background").sprite.name);
        // A green part strictly between 0.1 and 0.9 shows the panel is partway through a colour
        // change one second in. By 2.4 seconds it is cyan.
        Assert.InRange(Get<Image>("Title Panel").color.g, 0.1f, 0.9f);
        float rising = Get<TextMeshProUGUI>("Title").color.a;
        Phone.Wait(1.4f);
        Assert.Equal(Color.cyan, Get<Image>("Title Panel").color);
        float top = Get<TextMeshProUGUI>("Title").color.a;
        Phone.Wait(1);
        // The alpha one second in and the alpha 3.4 seconds in both lie at least 0.3 below the
        // value at 2.4 seconds. So the title alpha rose and then fell again, a pulse and not a
        // one-way fade.
        Assert.InRange(rising, 0.3f, top - 0.3f);
        Assert.InRange(Get<TextMeshProUGUI>("Title").color.a, 0.3f, top - 0.3f);

        // Leaving the menu by Tips or by Shop must destroy the banner.
        Assert.Contains("ad: banner destroyed", Output(() => Phone.Click("Tips")));
        Assert.Equal(5, Scene);
        Phone.Scene(1);
        // A short wait lets the reloaded menu set up its buttons before they are clicked.
        Phone.Wait(0.1f);
        Assert.Contains("ad: banner destroyed", Output(() => Phone.Click("Shop")));
        Assert.Equal(7, Scene);
        Phone.Scene(1);
        Phone.Wait(0.1f);
        Phone.Click("Play");
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void MusicButtonFlipsSettingIconAndVolumeAndPauseMenuShowsTheSavedValue()
    {
        Phone.Start(2);
        // Escape in the round opens the pause menu. Its music icon then shows the saved setting,
        // and its music control is shown only while music is on.
        Phone.Key("Escape");
        Phone.Wait(0.1f);
        Assert.Equal("MusicOn", Get<Button>("Music Icon").image.sprite.name);
        Assert.True(Shown("Pause Music"));
        Phone.Scene(1);
        Assert.Equal("MusicOn", Get<Button>("Music").image.sprite.name);
        Assert.Equal(1, AudioListener.volume);
        // Each click flips the saved "Music" value between 1 and 0, and with it the button sprite
        // and the listener volume.
        Phone.Click("Music");
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Equal("MusicOff", Get<Button>("Music").image.sprite.name);
        Assert.Equal(0, AudioListener.volume);
        Phone.Click("Music");
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal("MusicOn", Get<Button>("Music").image.sprite.name);
        Assert.Equal(1, AudioListener.volume);

        // Music is left off before the round loads, so the pause menu must show MusicOff and hide
        // its music control.
        Phone.Click("Music");
        Phone.Click("Play");
        Phone.Key("Escape");
        Phone.Wait(0.1f);
        Assert.Equal("MusicOff", Get<Button>("Music Icon").image.sprite.name);
        Assert.False(Shown("Pause Music"));
    }

    [Fact]
    public void ModePanelShowsHighScoresAndEachModeButtonStartsItsRound()
    {
        Phone.Start(0);
        PlayerPrefs.SetInt("HighScore", 12);
        PlayerPrefs.SetInt("ReverseHighScore", 7);
        PlayerPrefs.SetInt("ChallengerHighScore", 3);
        Phone.Scene(1);
        Assert.False(Shown("Mode Panel"));
        // Opening the panel shows the three saved high scores as plain numbers. It also shows the
        // current mode, which is Classic while no "GameMode" has been saved.
        Phone.Click("Game Mode");
        Assert.Equal("12", Text("Classic Score"));
        Assert.Equal("7", Text("Reverse Score"));
        Assert.Equal("3", Text("Challenger Score"));
        Assert.Equal("Classic", Text("Mode"));

        Phone.Click("Reverse");
        Assert.Equal(2, Scene);
        Assert.Equal("Reverse", PlayerPrefs.GetString("GameMode"));
        Phone.Wait(0.1f);
        Assert.Equal("Reverse", Text("Mode Banner"));
        // The Reverse round flips the shapes' gravity, so 1.5 seconds in the first shape is
        // rising.
        Assert.True(Get<Rigidbody2D>("Rectangle").gravityScale < 0);
        Phone.Wait(1.5f);
        Assert.True(Shapes()[0].transform.position.y > -7);
        Assert.True(Shapes()[0].GetComponent<Rigidbody2D>().velocity.y > 0);

        Phone.Scene(1);
        Phone.Wait(0.1f);
        Phone.Click("Game Mode");
        // The panel now shows Reverse, because the Reverse click saved it as the game mode.
        Assert.Equal("Reverse", Text("Mode"));
        Phone.Click("Challenger");
        // Seeding here fixes what Random.Range draws in the Challenger round that follows.
        Random.InitState(1);
        Phone.Wait(0.1f);
        Assert.StartsWith("Challenger", Text("Mode Banner"));
        Phone.Wait(3);
        Assert.True(Shapes()[0].transform.position.y < 7);
        // The background and at least one shape are no longer white, so the Challenger round
        // recolours them.
        Assert.NotEqual(Color.white, Get<Image>("Background").color);
        Assert.Contains(Shapes(), s => !s.GetComponent<SpriteRenderer>().color.Equals(Color.white));
    }

    [Fact]
    public void GameOverTextFadesInThenOpeningLoads()
    {
        Phone.Start(3);
        Phone.Wait(1);
        // One second in, the text is about half faded in.
        Assert.InRange(Get<Text>("Game Over").color.a, 0.4f, 0.6f);
        Phone.Wait(1.5f);
        Assert.True(Get<Text>("Game Over").color.a > 1);
        // At 2.5 seconds the scene has not changed yet; by 4.6 seconds the scene at build index 0
        // is loaded.
        Assert.Equal(3, Scene);
        Phone.Wait(2.1f);
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void TipsShowOneTipAndArrowsStepThroughAllOfThemAndWrap()
    {
        Phone.Start(5);
        Phone.Wait(0.1f);
        Assert.Equal(Color.magenta, Get<Image>("Background").color);
        string first = Text("Tip");
        HashSet<string> seen = new HashSet<string> { first };
        for (int i = 0; i < 16; i++)
        {
            Phone.Click("Right");
            seen.Add(Text("Tip"));
        }
        // Sixteen clicks to the right after the first tip give 17 different texts, so there are at
        // least 17 tips. The next click brings back the first, so there are exactly 17.
        Assert.Equal(17, seen.Count);
        Phone.Click("Right");
        Assert.Equal(first, Text("Tip"));
        for (int i = 0; i < 17; i++)
        {
            Phone.Click("Left");
            // Seventeen clicks to the left go back round to the first tip, and each tip on the way
            // is one seen going right.
            Assert.Contains(Text("Tip"), seen);
        }
        Assert.Equal(first, Text("Tip"));
    }
}

/*
 * Builds every scene in code: Register maps build indices 0, 1, 2, 3, 5 and 7 to builder methods,
 * and Engine.Load runs the chosen builder after clearing the previous scene. Each builder creates
 * objects through small helpers, sets the script fields to the objects they use, adds button
 * listeners and hides panels that start closed. Scripts get Start only after the builder returns,
 * so every field is set before any script runs. Indices 4 and 6 have no builder, so Phone.Scene
 * rejects them.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The build list: the objects and components that each scene holds, every field set as the
/// inspector would and each button wired to the method that it calls. Sprites are blank
/// placeholders named after their field.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Index 0 is the basic face; 1 to 21 are the emoji skins in the shop's order.
    /// </summary>
    static readonly string[] skins = { "basic", "Smile", "Unamused", "Smirk", "TongueOut", "HeartEyes", "Tears", "Drunk", "OMG", "Rock", "Praying", "MoneyFace", "Alien", "Thinking", "Mad", "HelpingMan", "HelpingWoman", "OkayHand", "ExplodingFace", "Ghost", "Poop", "Egg" };

    /// <summary>
    /// Phone.Start calls this before each run; calling it again only writes the same six entries
    /// once more.
    /// </summary>
    public static void Register()
    {
        SceneManager.buildList[0] = Opening;
        SceneManager.buildList[1] = MainMenu;
        SceneManager.buildList[2] = Game;
        SceneManager.buildList[3] = GameOver;
        SceneManager.buildList[5] = Tips;
        SceneManager.buildList[7] = Shop;
    }

    /// <summary>
    /// The bottom edge has a collider and no body while the ball has both, so when they first
    /// overlap Engine.Physics reverses the ball's velocity and sends OnCollisionEnter2D to the
    /// ball's collisionOpeningScene.
    /// </summary>
    static void Opening()
    {
        Image background = Panel("Background", null);
        background.color = Color.black;
        SelladexGamesWait wait = Make("SelladexGamesWait", null).AddComponent<SelladexGamesWait>();
        wait.Selladex = Label("Studio", "Studio", null);
        // Both labels start with alpha 0, so they show nothing until something raises their alpha.
        wait.Selladex.color = new Color(0, 1, 0, 0);
        wait.Games = Label("Games", "Games", null);
        wait.Games.color = new Color(1, 1, 1, 0);
        wait.EdgeOnder = Make("EdgeOnder", null);
        wait.EdgeOnder.transform.position = new Vector3(0, -4, 0);
        // Ball and edge overlap once their centres are less than (0.5 + 0.5) / 2 = 0.5 apart on y
        // and (0.5 + 6) / 2 = 3.25 apart on x.
        wait.EdgeOnder.AddComponent<Collider2D>().size = new Vector2(6, 0.5f);
        wait.SelladexKlank = Make("SelladexKlank", null);
        wait.pnlAgtergrond = background.gameObject;

        GameObject ball = Make("Ball", null);
        ball.transform.position = new Vector3(0, 3, 0);
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
        collisionOpeningScene bounce = ball.AddComponent<collisionOpeningScene>();
        bounce.BalHopKlank = ball.AddComponent<AudioSource>();
        bounce.Klank = new AudioClip { name = "Klank" };
    }

    static void MainMenu()
    {
        // One ads object is shared by SetWallpaper, StartPlay and GotoTip in this scene.
        GameObject ads = Ads();
        Image background = Panel("Background", null);
        SetWallpaper wallpaper = background.gameObject.AddComponent<SetWallpaper>();
        wallpaper.pnlAgtergrond = background.gameObject;
        wallpaper.MainMenuAdsObject = ads;
        wallpaper.plain = Blank("plain");
        wallpaper.agtergrond1 = Blank("agtergrond1");
        wallpaper.agtergrond4 = Blank("agtergrond4");
        wallpaper.agtergrond5 = Blank("agtergrond5");

        Image titlePanel = Panel("Title Panel", null);
        GameNameChange title = titlePanel.gameObject.AddComponent<GameNameChange>();
        title.pnlAgtergrond = titlePanel.gameObject;
        title.MyText = Label("Title", "Game Name", titlePanel.gameObject);

        GameObject bgMusic = Make("BgMusic", null);
        bgMusic.AddComponent<BGMusicScript>();
        // The button is made with no listener because the listener is a method of MusicOnOff,
        // which can only be added once the button exists.
        Button music = MakeButton("Music", null, null);
        MusicOnOff onOff = music.gameObject.AddComponent<MusicOnOff>();
        onOff.BgMusic = bgMusic;
        onOff.MIcon = music;
        onOff.MusicOn = Blank("MusicOn");
        onOff.MusicOff = Blank("MusicOff");
        music.onClick.AddListener(onOff.PauseMusic);

        Money();

        Button play = MakeButton("Play", null, null);
        StartPlay startPlay = play.gameObject.AddComponent<StartPlay>();
        startPlay.MainMenuAdObject = ads;
        startPlay.btnPlay = play;
        play.onClick.AddListener(startPlay.startPlay);
        GotoTip gotoTip = Make("GotoTip", null).AddComponent<GotoTip>();
        gotoTip.MainMenuAdObject = ads;
        // Tips and Shop both call the one GotoTip script, which lives on its own object outside
        // the buttons.
        MakeButton("Tips", gotoTip.LoadTipScene, null);
        MakeButton("Shop", gotoTip.GoToShop, null);

        GameObject modePanel = Make("Mode Panel", null);
        // The lambda captures modePanel, so pressing Game Mode activates the panel that is hidden
        // at the end of this method.
        MakeButton("Game Mode", () => modePanel.SetActive(true), null);
        GameMode gameMode = Make("GameMode", null).AddComponent<GameMode>();
        MakeButton("Classic", gameMode.ClassicClick, modePanel);
        MakeButton("Reverse", gameMode.ReverseClick, modePanel);
        gameMode.btnChallenger = MakeButton("Challenger", gameMode.ChallengerClick, modePanel);
        // The Challenger text is a child of the Challenger button, so it is active only while that
        // button is.
        gameMode.txtChallengerMode = Label("Challenger Text", "Challenger", gameMode.btnChallenger.gameObject);
        gameMode.txtGameMode = Label("Mode", "", modePanel);
        gameMode.txtClassicScore = Label("Classic Score", "0", modePanel);
        gameMode.txtReverseScore = Label("Reverse Score", "0", modePanel);
        gameMode.txtChallengerScore = Label("Challenger Score", "0", modePanel);
        // Hidden last, after its buttons and labels exist: while it is inactive, Phone.Click
        // cannot find Classic, Reverse or Challenger, and Show skips them. The GameMode script is
        // not under the panel, so it still starts.
        modePanel.SetActive(false);
    }

    static void Game()
    {
        GameObject ads = Ads();
        Image background = Panel("Background", null);
        TextMeshProUGUI score = Label("Score", "0", null);
        CreateGameObjects create = Make("CreateGameObjects", null).AddComponent<CreateGameObjects>();
        create.Score = score;
        create.pnlAgtergrond = background.gameObject;
        create.challengerWarning = Label("Mode Banner", "Shapes and background keep changing colour!", null).gameObject;
        // The shapes sit 5 apart at x = 100, 105 and 110, far more than their half widths of 0.5
        // and 0.3, so they do not overlap one another or the players at x = 0.
        create.enemyReghoek = Body("Rectangle", "Enemy", new Vector3(100, 0, 0), new Vector2(1, 0.4f));
        create.enemySirkel = Body("Circle", "Enemy", new Vector3(105, 0, 0), new Vector2(0.6f, 0.6f));
        create.enemyVierkant = Body("Square", "Enemy", new Vector3(110, 0, 0), new Vector2(0.6f, 0.6f));

        GameObject ball = Body("Ball", "Player", new Vector3(0, -3, 0), new Vector2(0.6f, 0.6f));
        GameObject emoji = Body("Emoji", "Player", new Vector3(0, -3, 0), new Vector2(0.6f, 0.6f));
        GameObject egg = Body("Egg", "Player", new Vector3(0, -3, 0), new Vector2(0.6f, 0.6f));
        Material balletjie = new Material { name = "balletjie" };
        // The same material object is given to every moveToClickPoint below, so a colour a script
        // sets on it shows on the ball, and Phone.Show prints its _EmissionColor as glow.
        ball.GetComponent<SpriteRenderer>().sharedMaterial = balletjie;
        Sprite[] emojis = Sprites(1, 20);
        foreach (GameObject player in new[] { ball, emoji, egg })
        {
            // With a scale of 0, Engine.Physics subtracts 9.81 * 0 * dt from the vertical speed,
            // so the players never fall.
            player.GetComponent<Rigidbody2D>().gravityScale = 0;
            // Each of the three players gets its own moveToClickPoint, but all of them point to
            // the same ball, emoji, egg, sprites and score label.
            moveToClickPoint move = player.AddComponent<moveToClickPoint>();
            move.emoji = emoji;
            move.player = ball;
            move.egg = egg;
            move.emojis = emojis;
            move.score = score;
            move.balletjie = balletjie;
            // emojis starts at skins[1], so index 7 is skins[8], "OMG", and index 0 is skins[1],
            // "Smile".
            move.OMG = emojis[7];
            move.smile = emojis[0];
        }

        GameObject coin = Make("Coin", null);
        // The coin has a collider and no body, so it can only be reported against objects that
        // have bodies, such as the players.
        coin.transform.position = new Vector3(-100, 0, 1);
        coin.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
        coin.AddComponent<CollectCoin>();
        Make("CreateCoin", null).AddComponent<CreateCoin>().Coin = coin;
        // The Game scene builds its own SetMoney, coin icon and balance label, separate from those
        // of other scenes.
        Money();

        GameObject pauseMenu = Make("Pause Menu", null);
        pauseNow pause = Make("Pause", null).AddComponent<pauseNow>();
        pause.PauseMenu = pauseMenu;
        pause.MainMenuAdsObject = ads;
        // The pause menu is left active here; only its Resume and music children are wired.
        MakeButton("Resume", pause.play, pauseMenu);
        Button icon = MakeButton("Music Icon", null, pauseMenu);
        MusicInstantiate music = icon.gameObject.AddComponent<MusicInstantiate>();
        // The music object is a bare child of the pause menu with no component of its own.
        music.BgMusic = Make("Pause Music", pauseMenu);
        music.MIcon = icon;
        music.MusicOn = Blank("MusicOn");
        music.MusicOff = Blank("MusicOff");

        GameObject secondChance = Make("Second Chance", null);
        Image gameOver = Panel("Game Over Panel", null);
        // A white panel with alpha 0, and TextLabel also gives its three texts alpha 0, so the
        // game-over group starts invisible while active.
        gameOver.color = new Color(1, 1, 1, 0);
        Text fscore = TextLabel("Final Score", "0", gameOver.gameObject);
        Text txtGameOver = TextLabel("Game Over", "Game Over", gameOver.gameObject);
        Text hscore = TextLabel("High Score", "0", gameOver.gameObject);
        TextMeshProUGUI countdown = Label("Countdown", "10", secondChance);
        TextMeshProUGUI funds = Label("Funds", "", secondChance);
        // Every enemy shape gets its own touchEnemy that holds the same score, panels and texts,
        // so hitting any of the three shapes reaches the same UI.
        foreach (GameObject enemy in new[] { create.enemyReghoek, create.enemySirkel, create.enemyVierkant })
        {
            touchEnemy touch = enemy.AddComponent<touchEnemy>();
            touch.Scoreholder = score;
            touch.SecondChanceCount = countdown;
            touch.insufficientfunds = funds;
            touch.player = ball;
            touch.emoji = emoji;
            touch.egg = egg;
            touch.pnlGameOver = gameOver.gameObject;
            touch.pnlSecondChance = secondChance;
            touch.fscore = fscore;
            touch.txtGameOver = txtGameOver;
            touch.HScore = hscore;
        }
        // The Pay, Video and Skip buttons call only the rectangle's touchEnemy, whichever shape
        // was hit.
        touchEnemy rectangle = create.enemyReghoek.GetComponent<touchEnemy>();
        MakeButton("Pay", rectangle.SecondMoneyClick, secondChance);
        MakeButton("Video", rectangle.SecondVideoClick, secondChance);
        MakeButton("Skip", rectangle.Skip, secondChance);
        // Hidden after its buttons and texts are created under it, so none of them can be clicked
        // or shown until a script activates it.
        secondChance.SetActive(false);
    }

    static void GameOver()
    {
        Text text = TextLabel("Game Over", "Game Over", null);
        // Red with alpha 0, and GameOverFade_in receives this same text.
        text.color = new Color(1, 0, 0, 0);
        text.gameObject.AddComponent<GameOverFade_in>().gameover = text;
    }

    static void Tips()
    {
        GameObject ads = Ads();
        Image background = Panel("Background", null);
        // SetMMwcolor is given the panel it sits on.
        background.gameObject.AddComponent<SetMMwcolor>().pnlAgtergrond = background.gameObject;
        TipChange tips = Make("TipChange", null).AddComponent<TipChange>();
        tips.tip = Label("Tip", "", null);
        tips.MainMenuAdsObject = ads;
        // Left and Right both call the one TipChange script.
        MakeButton("Left", tips.ChangeLeft, null);
        MakeButton("Right", tips.ChangeRight, null);
    }

    static void Shop()
    {
        GameObject ads = Ads();
        Image background = Panel("Background", null);
        TextMeshProUGUI money = Money();
        GameObject wallpaperPanel = Make("Wallpaper Panel", null);
        GameObject playerPanel = Make("Player Panel", null);
        // The two tab buttons turn one panel on and the other off; both panels begin active, and
        // the player panel is hidden below.
        MakeButton("Wallpaper", () => { wallpaperPanel.SetActive(true); playerPanel.SetActive(false); }, null);
        MakeButton("Player", () => { playerPanel.SetActive(true); wallpaperPanel.SetActive(false); }, null);

        ChangeWallpaper wallpaper = wallpaperPanel.AddComponent<ChangeWallpaper>();
        wallpaper.imgAgtergrond = background;
        wallpaper.plain = Blank("plain");
        wallpaper.agtergrond1 = Blank("agtergrond1");
        wallpaper.agtergrond4 = Blank("agtergrond4");
        wallpaper.agtergrond5 = Blank("agtergrond5");
        wallpaper.MainMenuAdsObject = ads;
        wallpaper.money = money;
        wallpaper.btnColor = MakeButton("Color", wallpaper.ColorClick, wallpaperPanel).gameObject;
        wallpaper.btnTexture = MakeButton("Texture", wallpaper.TextureClick, wallpaperPanel).gameObject;
        wallpaper.txtColor = Label("Color Text", "Color", wallpaperPanel);
        wallpaper.txtTexture = Label("Texture Text", "Texture", wallpaperPanel);
        wallpaper.btnLeft = MakeButton("Left", wallpaper.ChangeLeft, wallpaperPanel).gameObject;
        wallpaper.btnRight = MakeButton("Right", wallpaper.ChangeRight, wallpaperPanel).gameObject;
        // The texture Left and Right share names with the colour pair, and with them hidden, only
        // one active Left and one active Right exist on this panel at first.
        wallpaper.btnLeftTexture = MakeButton("Left", wallpaper.TextureChangeLeft, wallpaperPanel).gameObject;
        wallpaper.btnRightTexture = MakeButton("Right", wallpaper.TextureChangeRight, wallpaperPanel).gameObject;
        wallpaper.btnLeftTexture.SetActive(false);
        wallpaper.btnRightTexture.SetActive(false);
        // BuyPanel fills the script's price and status fields through its out parameters and
        // returns the hidden panel.
        wallpaper.pnlBuy = BuyPanel(wallpaper.Buy, wallpaperPanel, out wallpaper.price, out wallpaper.status);
        // The Select buttons are made with no listener here.
        wallpaper.btnSelect = MakeButton("Select", null, wallpaperPanel).gameObject;
        wallpaper.WarningText = Label("Warning", "Same colour as your player", wallpaperPanel).gameObject;
        wallpaper.WarningText.SetActive(false);

        changePlayer player = playerPanel.AddComponent<changePlayer>();
        player.imgAgtergrond = background;
        // Both scripts hold the same four wallpaper sprite objects, not copies.
        player.plain = wallpaper.plain;
        player.agtergrond1 = wallpaper.agtergrond1;
        player.agtergrond4 = wallpaper.agtergrond4;
        player.agtergrond5 = wallpaper.agtergrond5;
        // The full list of 22: index 0 is "basic", 1 is "Smile" and 8 is "OMG".
        player.emojis = Sprites(0, 22);
        player.basic = player.emojis[0];
        player.smile = player.emojis[1];
        player.OMG = player.emojis[8];
        // The preview is an Image under the player panel, and it starts with the basic face.
        player.player = Panel("Player Preview", playerPanel);
        player.player.sprite = player.basic;
        player.MainMenuAdsObject = ads;
        player.Money = money;
        player.btnColor = MakeButton("Color", player.ColorClick, playerPanel).gameObject;
        player.btnEmoji = MakeButton("Emoji", player.EmojiClick, playerPanel).gameObject;
        player.txtColor = Label("Color Text", "Color", playerPanel);
        player.txtEmoji = Label("Emoji Text", "Emoji", playerPanel);
        player.btnLeft = MakeButton("Left", player.ChangeLeft, playerPanel);
        player.btnRight = MakeButton("Right", player.ChangeRight, playerPanel);
        player.pnlBuy = BuyPanel(player.Buy, playerPanel, out player.price, out player.status);
        player.btnSelect = MakeButton("Select", null, playerPanel).gameObject;
        // Hidden after all its children exist, so the wallpaper tab is the one showing when the
        // scene opens.
        playerPanel.SetActive(false);

        // The video script and its button sit outside both panels, so they show on either tab; the
        // failure text starts hidden.
        LoadRewardBaseVideo video = Make("LoadRewardBaseVideo", null).AddComponent<LoadRewardBaseVideo>();
        video.txtFailedToLoad = Label("Failed To Load", "The video could not load", null).gameObject;
        video.txtFailedToLoad.SetActive(false);
        MakeButton("Video", video.ShowRewardBasedVideo, null);
    }

    /// <summary>
    /// With a null parent the object stays at the top of the hierarchy.
    /// </summary>
    static GameObject Make(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        return gameObject;
    }

    static Image Panel(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Image>();
    }

    static TextMeshProUGUI Label(string name, string text, GameObject parent)
    {
        TextMeshProUGUI label = Make(name, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    static Text TextLabel(string name, string text, GameObject parent)
    {
        // Text starts black with alpha 0, so callers set their own colour or keep it invisible.
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        label.color = new Color(0, 0, 0, 0);
        return label;
    }

    /// <summary>
    /// A null action gives a button with no listener, for callers that wire it later or leave it
    /// empty.
    /// </summary>
    static Button MakeButton(string name, UnityAction onClick, GameObject parent)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<Image>();
        Button button = gameObject.AddComponent<Button>();
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return button;
    }

    static Sprite Blank(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// first + count must stay within the 22 names, or skins throws; Sprites(1, 20) gives "Smile"
    /// up to "Poop", leaving out "basic" and "Egg".
    /// </summary>
    static Sprite[] Sprites(int first, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            sprites[i] = Blank(skins[first + i]);
        }
        return sprites;
    }

    /// <summary>
    /// Each call makes a new ads object; Engine.Load clears the old scene's objects, so each scene
    /// holds only its own.
    /// </summary>
    static GameObject Ads()
    {
        GameObject ads = Make("MainMenuAds", null);
        ads.AddComponent<MainMenuAds>();
        return ads;
    }

    /// <summary>
    /// The coin icon and balance that SetMoney keeps up to date.
    /// </summary>
    static TextMeshProUGUI Money()
    {
        // Each call makes a new SetMoney, icon and label, and the balance label is returned so the
        // Shop can hand it to its scripts.
        SetMoney setMoney = Make("SetMoney", null).AddComponent<SetMoney>();
        setMoney.CoinIcon = Panel("Coin Icon", null);
        setMoney.Score = Label("Money", "0", null);
        return setMoney.Score;
    }

    /// <summary>
    /// A shape or player: sprite, body, box collider and tag.
    /// </summary>
    static GameObject Body(string name, string tag, Vector3 position, Vector2 size)
    {
        // The tag is the one callers pass, "Player" or "Enemy", and the sprite takes the
        // lower-case name, so "Rectangle" gives "rectangle".
        GameObject body = Make(name, null);
        body.tag = tag;
        body.transform.position = position;
        body.AddComponent<SpriteRenderer>().sprite = Blank(name.ToLower());
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Collider2D>().size = size;
        return body;
    }

    /// <summary>
    /// The hidden buy panel with its price, its status and the Buy button.
    /// </summary>
    static GameObject BuyPanel(UnityAction buy, GameObject parent, out TextMeshProUGUI price, out TextMeshProUGUI status)
    {
        // The panel is hidden before it is returned, so its Buy button cannot be clicked until a
        // script shows the panel.
        GameObject panel = Make("Buy Panel", parent);
        price = Label("Price", "", panel);
        status = Label("Status", "Locked", panel);
        MakeButton("Buy", buy, panel);
        panel.SetActive(false);
        return panel;
    }
}

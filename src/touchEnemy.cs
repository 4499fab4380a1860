using GoogleMobileAds.Api;
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class touchEnemy : MonoBehaviour {

    private bool gameover;
    private float ColorTransparency, starttime;
    public TextMeshProUGUI Scoreholder, SecondChanceCount, insufficientfunds;
    public GameObject player, pnlGameOver, emoji, egg, pnlSecondChance;
    public Text fscore, txtGameOver, HScore;
    bool collided;
    Transform Playertransform;
    bool hadhit;
    RewardBasedVideoAd rewardBasedVideo;

    public void Start()
    {
        switch(PlayerPrefs.GetString("GameMode", "Classic"))
        {
            case ("Classic"):
                HScore.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
                break;
            case ("Reverse"):
                HScore.text = PlayerPrefs.GetInt("ReverseHighScore", 0).ToString();
                break;
            case ("Challenger"):
                HScore.text = PlayerPrefs.GetInt("ChallengerHighScore", 0).ToString();
                break;
        } 
    }
    IEnumerator Wait()
    {
        Debug.Log("Wag");
        yield return new WaitForSeconds(1f);
    }
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.tag == "Player")
        {
            starttime = Time.time;
            collided = true;
            
            #region SecondChance
            if (PlayerPrefs.GetString("HadHit", "False") == "False")
            {
			pnlSecondChance.SetActive(true);
            PlayerPrefs.SetString("HadHit","True");
			 rewardBasedVideo = RewardBasedVideoAd.Instance;
                   rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
                  rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
            this.RequestRewardBasedVideo();
			}else
            {
                gameover = true;
            }
            #endregion
            ColorTransparency = 0;
            fscore.text = Scoreholder.text;
            player.tag = "Untagged";
            emoji.tag = "Untagged";
            egg.tag = "Untagged";
            Scoreholder.text = fscore.text;
            Scoreholder.enabled = false;
            
            PlayerPrefs.SetString("GameOver", "True");
            switch (PlayerPrefs.GetString("GameMode", "Classic"))
            {
                case ("Classic"):
                    if (int.Parse(fscore.text) > PlayerPrefs.GetInt("HighScore", 0))
                    {
                        PlayerPrefs.SetInt("HighScore", int.Parse(fscore.text));
                    }
                    break;
                case ("Reverse"):
                    if (int.Parse(fscore.text) > PlayerPrefs.GetInt("ReverseHighScore", 0))
                    {
                        PlayerPrefs.SetInt("ReverseHighScore", int.Parse(fscore.text));
                    }
                    break;
                case ("Challenger"):
                    if (int.Parse(fscore.text) > PlayerPrefs.GetInt("ChallengerHighScore", 0))
                    {
                        PlayerPrefs.SetInt("ChallengerHighScore", int.Parse(fscore.text));
                    }
                    break;
            }
        }
    }
    public void SecondMoneyClick()
    {
        if(PlayerPrefs.GetFloat("Money",0)>30)
        {PlayerPrefs.SetFloat("Money",PlayerPrefs.GetFloat("Money")-30);
        SecondChance();
        }else
        {
            insufficientfunds.text = "Insufficient Funds!";
        }
    }
    public void SecondVideoClick()
    {
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.ShowRewardBasedVideo();
    }
    void SecondChance()
    {
		pnlSecondChance.SetActive(false);
		collided = false;
		Scoreholder.enabled = true;
		PlayerPrefs.SetString("GameOver","False");
		if (PlayerPrefs.GetString("EmojiSkin", "Basic") == "Basic")
		{
			player.transform.position = new Vector2(0,0);
			player.tag = "Player";
		} else if (PlayerPrefs.GetString("EmojiSkin", "Basic") == "Egg")
		{
			egg.transform.position = new Vector2(0,0);
			egg.tag = "Player";
		}
		else
		{
			emoji.transform.position = new Vector2(0,0);
			emoji.tag = "Player";
		}
    }
    public void FixedUpdate()
    {
        if (collided)
        {
            SecondChanceCount.text =( 10 - (Time.time - starttime)).ToString("0");
            if(Time.time - starttime >10)
            {
                if (PlayerPrefs.GetString("GameOver", "False") == "True")
                {
                    gameover = true;
                }
                collided = false;
                pnlSecondChance.SetActive(false);
                insufficientfunds.text = "";
             }
        }
        if (gameover == true)
        {
            if (ColorTransparency < 115)
            {
                ColorTransparency += 2;
            }else
            {
                Invoke("Restart", 0.5f);
            }

            pnlGameOver.GetComponent<Image>().color = new Color(1f, 1f, 1f, ColorTransparency / 100);
            fscore.color = new Color(0f, 1f, 0f, ColorTransparency / 100);
            txtGameOver.color = new Color(1f, 0f, 0f, ColorTransparency / 100);
            HScore.color = new Color(0f, 0f, 0f, ColorTransparency / 100);
        }
    }
	public void Skip()
	{
		collided = false;
		gameover = true;
		pnlSecondChance.SetActive(false);
	}
    void Restart()
    {
        SceneManager.LoadScene(1);
    }
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        RewardBasedVideoAd.Instance.OnAdOpening -= HandleRewardBasedVideoOpened;
        RewardBasedVideoAd.Instance.OnAdStarted -= HandleRewardBasedVideoStarted;
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        RewardBasedVideoAd.Instance.OnAdClosed -= HandleRewardBasedVideoClosed;
        RewardBasedVideoAd.Instance.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
    }
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }
    public void RequestRewardBasedVideo()
    {
        #if UNITY_ANDROID
            string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        #elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
    }

    public void ShowRewardBasedVideo()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
        }
    }
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        SecondChance();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoLeftApplication event received");
    }
}

/*
 * Pauses and resumes play by setting Time.timeScale and the "GameIsPaused" pref, which
 * moveToClickPoint reads, and by showing or hiding the pause menu. Escape or the app being paused
 * pauses play; play() resumes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class pauseNow : MonoBehaviour
{
    public GameObject PauseMenu;
    public GameObject MainMenuAdsObject;

    void Start()
    {
        Debug.Log("Pause start");
        // Clears any pause state left in the prefs from an earlier session.
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("GameIsPaused", 0);
        PauseMenu.SetActive(false);
    }

    private void OnApplicationPause()
    {
        Time.timeScale = 0f;
        PlayerPrefs.SetInt("GameIsPaused", 1);
        PauseMenu.SetActive(true);

        // Requests an interstitial when "Ads" is 1 or missing; MainMenuAds shows it as soon as it
        // loads.
        if(PlayerPrefs.GetInt("Ads",1) == 1)//on
        {
            MainMenuAdsObject.GetComponent<MainMenuAds>().RequestInterstitial();
        }
    }

    private void Update()
    {
        // Escape also matches the Android back button. Read in Update: a key-down lasts one
        // frame, which may have no physics step.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0f;
            PlayerPrefs.SetInt("GameIsPaused", 1);
            PauseMenu.SetActive(true);
        }
    }

    public void play()
    {
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("GameIsPaused", 0);
        PauseMenu.SetActive(false);
    }
}

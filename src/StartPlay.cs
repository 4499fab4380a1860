/*
 * Play button handler: loads the scene after the active one in build order and asks MainMenuAds to
 * destroy its banner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartPlay : MonoBehaviour
{
    public GameObject MainMenuAdObject;
    float rA = 100;
    public Button btnPlay;
    public void startPlay()
    {
        for (int i = 100; i > 0; i--)
        {
            Invoke("FadeWeg", 0.02f);
        }
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        DestroyBannerMain();
    }
    void DestroyBannerMain()
    {
        MainMenuAdObject.GetComponent<MainMenuAds>().DestroyBanner();
    }
    /// <summary>
    /// Each call lowers rA by 10, so alpha goes 1.0, 0.9, 0.8 and so on.
    /// </summary>
    public void FadeWeg()
    {
        rA -= 10;
        btnPlay.image.color = new Color(0f, 1f, 0f, rA / 100);
    }
}

/*
 * Button handlers that load a scene by build index, then remove the main menu banner through the
 * MainMenuAds component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GotoTip : MonoBehaviour
{
    public GameObject MainMenuAdObject;
    public void GoToShop()
    {

        SceneManager.LoadScene(7);
        MainMenuAdObject.GetComponent<MainMenuAds>().DestroyBanner();
    }

    public void LoadTipScene()
    {
        SceneManager.LoadScene(5);
        MainMenuAdObject.GetComponent<MainMenuAds>().DestroyBanner();
    }

}

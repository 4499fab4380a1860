/*
 * Colours the background panel's UI Image from the saved "Agtergrond" string. A missing key gives
 * magenta and an unknown name gives cyan. Update re-applies the colour every frame, so a change to
 * the saved value shows without reloading the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SetMMwcolor : MonoBehaviour
{
    public GameObject pnlAgtergrond;

    void Start()
    {
        SetColor();
    }

    void SetColor()
    {
        string BgBought = PlayerPrefs.GetString("Agtergrond", "Magenta"); //default colour is magenta
        // The match is exact and case-sensitive, so "magenta" in lower case falls to the default
        // cyan.
        switch (BgBought)
        {
            case "Magenta":
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.magenta;
                break;
            case "Cyan":
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.cyan;
                break;
            case "White":
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.white;
                break;
            case "Black":
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.black;
                break;
            case "Yellow":
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.yellow;
                break;
            case "Grey":
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.grey;
                break;
            default:
                pnlAgtergrond.GetComponent<UnityEngine.UI.Image>().color = Color.cyan;
                break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        SetColor();
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Applies the saved Music preference at start. 1 shows the on icon and enables music; 0 or any
/// other value turns it off.
/// </summary>
public class MusicInstantiate : MonoBehaviour
{
    public GameObject BgMusic;
    public Button MIcon;
    public Sprite MusicOn;
    public Sprite MusicOff;
    
    
    public void Start()
    {
        int Music = PlayerPrefs.GetInt("Music", 1);

        if(Music == 0) //0 means Music is off
        {
            MIcon.image.sprite = MusicOff;
            BgMusic.SetActive(false);
            // Written back so later reads see only 0 or 1.
            PlayerPrefs.SetInt("Music", 0);
        }
        else if(Music == 1) //1 means Music on
        {
            MIcon.image.sprite = MusicOn;
            BgMusic.SetActive(true);
            PlayerPrefs.SetInt("Music", 1);
        }
        else //weird -- if something happen and music is other than 1 and 0, then it will be set to off
        {
            MIcon.image.sprite = MusicOff;
            BgMusic.SetActive(false);
            PlayerPrefs.SetInt("Music", 0);
        }
    }

    private void Update()
    {
        
    }
}

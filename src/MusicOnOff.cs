using UnityEngine;
using UnityEngine.UI;

public class MusicOnOff : MonoBehaviour
{
    private BGMusicScript Music;
    public GameObject BgMusic;
    public Button MIcon;
    public Sprite MusicOn;
    public Sprite MusicOff;

    // Use this for initialization
    void Start()
    {
        // FindObjectOfType returns null when no BGMusicScript exists, and PauseMusic would then
        // throw.
        Music = FindObjectOfType<BGMusicScript>();
        UpdateIconAndVolume();
    }

    public void PauseMusic()
    {
        Music.ToggleMusic();
        // The icon and volume are read from PlayerPrefs after ToggleMusic returns.
        UpdateIconAndVolume();
    }

    private void UpdateIconAndVolume()
    {
        // A missing key counts as 1, on, as MusicInstantiate reads it; any other value gives the
        // off icon and volume 0.
        if (PlayerPrefs.GetInt("Music", 1) != 1)
        {
            MIcon.image.sprite = MusicOff;
            AudioListener.volume = 0f;
        }
        else
        {
            MIcon.image.sprite = MusicOn;
            AudioListener.volume = 1f;
        }
    }

}

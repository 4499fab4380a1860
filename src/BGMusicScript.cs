using UnityEngine;

/// <summary>
/// Sits on the background music object; MusicOnOff calls ToggleMusic and reads "Music" back,
/// where 1 means off.
/// </summary>
public class BGMusicScript : MonoBehaviour
{
    public void ToggleMusic()
    {
        if (PlayerPrefs.GetInt("Music", 0) == 0)
        {
            PlayerPrefs.SetInt("Music", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Music", 0);
        }
    }
}

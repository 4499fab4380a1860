using UnityEngine;

/// <summary>
/// Sits on the background music object; MusicOnOff calls ToggleMusic and reads "Music" back,
/// where 1 (or no key) means on.
/// </summary>
public class BGMusicScript : MonoBehaviour
{
    public void ToggleMusic()
    {
        if (PlayerPrefs.GetInt("Music", 1) == 1)
        {
            PlayerPrefs.SetInt("Music", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Music", 1);
        }
    }
}

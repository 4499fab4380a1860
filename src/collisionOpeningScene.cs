using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays a bounce sound on each collision, getting quieter every time.
/// </summary>
public class collisionOpeningScene : MonoBehaviour
{
    public AudioSource BalHopKlank;
    public AudioClip Klank;

    float volume;
    bool klankAan;

    void Start()
    {
        volume = 0.7f;
        // A stored "Music" value of 1, including when it is unset, means sound is on.
        if (PlayerPrefs.GetInt("Music", 1) == 1)
        {
            klankAan = true;
        }
        else
        {
            klankAan = false;
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(klankAan== true)
        {
            BalHopKlank.volume = volume;
            BalHopKlank.PlayOneShot(Klank);
            // Each hit is 0.03 quieter, so the sound reaches silence after about 23 hits.
            volume -= 0.03f;
        }
    }
}

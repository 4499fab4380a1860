using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Holds a score text and two time values; Start and Update do nothing.
/// </summary>
public class ScoreHolder : MonoBehaviour
{
    public Text score;
    public float starttime;
    public float showtime;

    void Start()
    {
           
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}

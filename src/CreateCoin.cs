using UnityEngine;

public class CreateCoin : MonoBehaviour
{
    public GameObject Coin;
    private float value;
    private float timeInitiated;
    /// <summary>
    /// Limits crediting to once per spawned coin.
    /// </summary>
    private bool objectPresentChanged = false;
    void Start()
    {
        this.timeInitiated = Time.time;
        this.value = 1f;
        // A coin left on screen when the last round ended or the game quit left the flag set.
        PlayerPrefs.SetInt("MoneyPresent", 0);
    }

    // Update is called once per frame
    void Update()
    {
        value = Time.time - timeInitiated;
        // A cleared MoneyPresent means the coin was taken; value is seconds since spawn, so
        // spawning at 20 s and taking at 23.5 s adds 3.5.
        if (PlayerPrefs.GetInt("MoneyPresent", 0) == 0 && objectPresentChanged)
        {
            PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money", 0f) + value);
            objectPresentChanged = false;
        }
        if (Time.time - timeInitiated > 10f && PlayerPrefs.GetInt("MoneyPresent", 0) == 0)
        {
            //Randomize spawning points
            Vector3 spawnPoint = new Vector3(Random.Range(-1.5f, 1.5f), Random.Range(-3f, 3f), 1f);
            //Instantiate the coin at this location with no rotation
            Instantiate(Coin, spawnPoint, Quaternion.Euler(0, 0, 0));
            timeInitiated = Time.time;
            PlayerPrefs.SetInt("MoneyPresent", 1);
            objectPresentChanged = true;
        }
    }
}

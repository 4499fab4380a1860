/*
 * On a 2D collision with an object tagged "Player", sets the "MoneyPresent" pref to 0 and
 * deactivates this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollectCoin : MonoBehaviour
{
    public bool objectPresent;
    CreateCoin ObjectCreateCoin;

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.tag == "Player")
        {
            PlayerPrefs.SetInt("MoneyPresent",0);
            this.gameObject.SetActive(false);

        }

    }
}

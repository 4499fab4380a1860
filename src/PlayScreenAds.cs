/*
 * Exposes two GameObject fields to the Inspector and has no methods.
 */
using UnityEngine;

public class PlayScreenAds : MonoBehaviour
{

    public GameObject MainMenuAdsObject;
    public GameObject testObj;
}

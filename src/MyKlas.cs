/*
 * Plain data holder with no methods: a five-row string table, an integer index and a GameObject
 * reference.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class MyKlas
{
    public string[,] bought =
{
        { "Magenta", "0", "6"}, 
        { "Black", "0", "3"}, 
        { "White", "0", "2"}, 
        { "Yellow", "0", "4"}, 
        { "Grey", "0", "5"}
    };

    public int arrIndex;
    public GameObject plekhouer;
}

using UnityEngine;

/// <summary>
/// The player's strike: har is true while mouse button 0 is held. Also keeps the kill flags
/// (1 = killed), read from PlayerPrefs on Awake and written back every frame, so died.Start can
/// destroy the animals killed before a load.
/// </summary>
public class Udar : MonoBehaviour
{
    public bool har;
    public int boar, boar2, bear, bear2, wolf, wolf2, stag, stag2;

    void Awake()
    {
        boar = PlayerPrefs.GetInt("boar");
        boar2 = PlayerPrefs.GetInt("boar2");
        bear = PlayerPrefs.GetInt("bear");
        bear2 = PlayerPrefs.GetInt("bear2");
        wolf = PlayerPrefs.GetInt("wolf");
        wolf2 = PlayerPrefs.GetInt("wolf2");
        stag = PlayerPrefs.GetInt("stag");
        stag2 = PlayerPrefs.GetInt("stag2");
    }

    void Update()
    {
        har = Input.GetMouseButton(0);
        PlayerPrefs.SetInt("boar", boar);
        PlayerPrefs.SetInt("boar2", boar2);
        PlayerPrefs.SetInt("bear", bear);
        PlayerPrefs.SetInt("bear2", bear2);
        PlayerPrefs.SetInt("wolf", wolf);
        PlayerPrefs.SetInt("wolf2", wolf2);
        PlayerPrefs.SetInt("stag", stag);
        PlayerPrefs.SetInt("stag2", stag2);
    }
}

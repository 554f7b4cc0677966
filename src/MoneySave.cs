using UnityEngine;

/// <summary>
/// Holds the money (pox) and the mission flags (mis1 to mis3, 1 = done), read from PlayerPrefs on
/// Awake and written back every frame, so they last to the next load; indpanel is true while a
/// mission runs and is not kept.
/// </summary>
public class MoneySave : MonoBehaviour
{
    public int pox;
    public int mis1, mis2, mis3;
    public bool indpanel;

    void Awake()
    {
        pox = PlayerPrefs.GetInt("pox");
        mis1 = PlayerPrefs.GetInt("mis1");
        mis2 = PlayerPrefs.GetInt("mis2");
        mis3 = PlayerPrefs.GetInt("mis3");
    }

    void Update()
    {
        PlayerPrefs.SetInt("pox", pox);
        PlayerPrefs.SetInt("mis1", mis1);
        PlayerPrefs.SetInt("mis2", mis2);
        PlayerPrefs.SetInt("mis3", mis3);
    }
}

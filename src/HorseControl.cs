/*
 * Shows the sit object only while a collider tagged Player is inside this object's trigger: it is
 * hidden at start and hidden again when that collider leaves.
 */
using UnityEngine;

public class HorseControl : MonoBehaviour
{
    public GameObject sit;
    // Start is called before the first frame update
    void Start()
    {
        sit.SetActive(false);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            sit.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            
            sit.SetActive(false);
        }
     }
}

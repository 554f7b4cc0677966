/*
 * Ends an animal's life and keeps dead animals out of the scene, using the player's Udar component
 * as shared state. On start, each animal whose flag on Udar equals 1 is destroyed. When a collider
 * tagged Udar enters this trigger while Udar's har is true, the death animation plays and the
 * cub's NavMeshTrig state is reset. The slider is hidden, the flag matching this object's tag is
 * set to 1, and cub is deactivated.
 */
using UnityEngine;
using UnityEngine.AI;

public class died : MonoBehaviour
{
    public GameObject player;


    public GameObject cub;
    public GameObject Boar, Boar2, Bear, Bear2, Wolf, Wolf2, Stag, Stag2;
    public GameObject slider;

    void Start()
    {
        // Only a flag value of exactly 1 removes the animal; any other value leaves it in place.
        if (player.GetComponent<Udar>().boar==1)
        {
            Destroy(Boar);
        }
        if (player.GetComponent<Udar>().boar2 == 1)
        {
            Destroy(Boar2);
        }
        if (player.GetComponent<Udar>().bear == 1)
        {
            Destroy(Bear);
        }
        if (player.GetComponent<Udar>().bear2 == 1)
        {
            Destroy(Bear2);
        }
        if (player.GetComponent<Udar>().wolf == 1)
        {
            Destroy(Wolf);
        }
        if (player.GetComponent<Udar>().wolf2 == 1)
        {
            Destroy(Wolf2);
        }
        if (player.GetComponent<Udar>().stag == 1)
        {
            Destroy(Stag);
        }
        if (player.GetComponent<Udar>().stag2 == 1)
        {
            Destroy(Stag2);
        }
    }




    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {

        // A trigger tagged Udar is not enough on its own; har must also be true at the moment of
        // contact.
        if (col.tag == "Udar" && player.GetComponent<Udar>().har== true)
        {
            GetComponent<Animator>().SetTrigger("died");
            cub.GetComponent<NavMeshTrig>().ind = 0;
            cub.GetComponent<NavMeshTrig>().aa = false;
            slider.SetActive(false);
            // An object whose tag matches none of these sets no flag, so Start will not remove any
            // animal for it.
            if (tag=="bear")
            player.GetComponent<Udar>().bear = 1;
            if (tag == "bear2")
                player.GetComponent<Udar>().bear2 = 1;
            if (tag == "boar")
                player.GetComponent<Udar>().boar = 1;
            if (tag == "boar2")
                player.GetComponent<Udar>().boar2 = 1;
            if (tag == "wolf")
                player.GetComponent<Udar>().wolf = 1;
            if (tag == "wolf2")
                player.GetComponent<Udar>().wolf2 = 1;
            if (tag == "stag")
                player.GetComponent<Udar>().stag = 1;
            if (tag == "stag2")
                player.GetComponent<Udar>().stag2 = 1;
            cub.SetActive(false);
        }
    }
}

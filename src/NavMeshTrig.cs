using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// An animal's chase zone: a Player-tagged collider entering it sets ind and aa, and while aa is
/// set the animal's NavMeshAgent is sent to the player every frame; died clears both.
/// </summary>
public class NavMeshTrig : MonoBehaviour
{
    public GameObject player, animal;
    public int ind;
    public bool aa;

    void Update()
    {
        if (aa)
        {
            animal.GetComponent<NavMeshAgent>().SetDestination(player.transform.position);
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            ind = 1;
            aa = true;
        }
    }
}

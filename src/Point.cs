using UnityEngine;

/// <summary>
/// Counts the checkpoints the player passes in the running mission; the mission scripts reset it
/// on payout.
/// </summary>
public class Point : MonoBehaviour
{
    public int point;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Checkpoint")
        {
            point += 1;
        }
    }
}

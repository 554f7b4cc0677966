/*
 * Spins this object by 15, 30 and 45 degrees per second about X, Y and Z.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
    }
}

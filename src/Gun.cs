/*
 * Holds the round count, which AddAmmo raises by the given amount.
 */
using UnityEngine;

public class Gun : MonoBehaviour
{
    public int ammo;

    public void AddAmmo(int count)
    {
        ammo += count;
    }
}

/*
 * Holds an array of shop items on a Unity component.
 */
using UnityEngine;

public class ShopItems : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it and the inspector can set it.
    /// </summary>
    public ShopItem[] items;

        
}

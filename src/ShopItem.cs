/*
 * Marked serializable; it declares no members.
 */
using System;

[Serializable]
public class ShopItem
{
}

/*
 * Keeps the name, price text and sprite of the building on offer.
 */
using UnityEngine;

public class BuyBuildingPopupView : StateView
{
	public string Name;
	public string Info;
	public Sprite Sprite;

	public void SetInfo(string name, string info, Sprite sprite)
	{
		Name = name;
		Info = info;
		Sprite = sprite;
	}
}

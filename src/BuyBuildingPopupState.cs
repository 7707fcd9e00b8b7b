/*
 * Shows the building held in the static BuildingToBuy when the popup is entered. On purchase it
 * closes all popups and starts building that building's prefab on the island component found under
 * the root Island object in Init.
 */
using UnityEngine;

/// <summary>
/// Popup state that is reached when touching a building from the list of buildings
/// that can be built.
/// </summary>
public class BuyBuildingPopupState : PopupBaseState
{	
	public static CIGBuilding BuildingToBuy;
	private CityIsland island;

	public override void Init()
	{
		base.Init();

		GameObject islandGO = GameObject.Find("/Island");
		if (islandGO != null)
		{
			island = islandGO.GetComponent<CityIsland>();
		}
	}

	public override void Enter(State oldState)
	{
		base.Enter(oldState);
		
		SetBuildingToBuy(BuildingToBuy);
	}


	public void SetBuildingToBuy(CIGBuilding building)
	{
		bool priceBuy = false;
		bool priceBux = false;
		string infoText = building.InfoText(out priceBuy, out priceBux);

		((BuyBuildingPopupView)View).SetInfo(building.LocalName, infoText, building.gameObject.GetComponent<SpriteRenderer>().sprite);
	}

	public void BuyBuilding()
	{
		// Saves the current queue suppression so that closing the popups and starting the building
		// both run suppressed, then clears it only if it was clear before.
		bool suppressQueue = PopupManager.Instance.SuppressQueue;

		PopupManager.Instance.SuppressQueue = true;
		PopupManager.Instance.CloseRecursive();
		island.StartBuilding(BuildingToBuy.Prefab);

		if(!suppressQueue)
			PopupManager.Instance.SuppressQueue = false;
	}
}

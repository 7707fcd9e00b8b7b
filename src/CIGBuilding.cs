/*
 * Base of the game's buildings: it keeps the level, whether construction finished and whether
 * demolition began, and calls a virtual hook after each change so subclasses can react. Activated
 * holds only between construction and demolition. Serialize fills a new dictionary through
 * OnSerialize and Deserialize hands one to OnDeserialize, so overrides call the base to keep level
 * and construction.
 */
using System.Collections.Generic;
using UnityEngine;

public class CIGBuilding : MonoBehaviour
{
	public string LocalName;
	public int cashPrice;
	public int buxPrice; // in bux, the game's gold
	public int maximumLevel;
	public GameObject Prefab;

	public int CurrentLevel { get; private set; }

	private bool constructed;
	private bool demolishing;

	public virtual bool Activated => constructed && !demolishing;

	/// <summary>
	/// With cashPrice 500 and buxPrice 0 this gives "Price: 500 cash" with only priceBuy true; " +
	/// " appears only when both prices are above zero.
	/// </summary>
	public string InfoText(out bool priceBuy, out bool priceBux)
	{
		priceBuy = cashPrice > 0;
		priceBux = buxPrice > 0;
		return "Price: " + (priceBuy ? cashPrice + " cash" : "") + (priceBuy && priceBux ? " + " : "") + (priceBux ? buxPrice + " bux" : "");
	}

	public void CompleteConstruction()
	{
		constructed = true;
		OnConstructionCompleted();
	}

	public void CompleteUpgrade(double upgradedTime)
	{
		CurrentLevel++;
		OnUpgradeCompleted(upgradedTime);
	}

	public void StartDemolish()
	{
		demolishing = true;
		OnDemolishStarted();
	}

	public Dictionary<string, object> Serialize()
	{
		var values = new Dictionary<string, object>();
		OnSerialize(values);
		return values;
	}

	public void Deserialize(Dictionary<string, object> values) => OnDeserialize(values);

	protected virtual void OnConstructionCompleted()
	{
	}

	protected virtual void OnUpgradeCompleted(double upgradedTime)
	{
	}

	protected virtual void OnDemolishStarted()
	{
	}

	protected virtual void OnSerialize(Dictionary<string, object> values)
	{
		values["level"] = CurrentLevel;
		values["constructed"] = constructed;
	}

	protected virtual void OnDeserialize(Dictionary<string, object> values)
	{
		CurrentLevel = (int)values["level"];
		constructed = (bool)values["constructed"];
	}
}

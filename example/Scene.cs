/*
 * Builds in code the scene the scripts expect: an island with the achievement manager and an
 * exchange office, a Park building that is its own prefab, a state machine object with one child
 * per state, a UI root with its camera, and the device description. Lay only builds, so a caller
 * can change the scene first; Load then sends Start to every object.
 */
using LanvoRix;
using UnityEngine;

/// <summary>Lays out the scene that the scripts expect, as the engine would load it.</summary>
public static class Scene
{
	public static void Lay()
	{
		// Empties the roots, repeated calls and clock, so laying out again replaces the scene.
		Engine.Clear();
		var island = new GameObject("Island");
		island.AddComponent<CityIsland>();
		island.AddComponent<CIGAchievementManager>().achievements = new[] { new AchievementDefinition { Title = "First house" }, new AchievementDefinition { Title = "Big city" } };
		Child(island, "Exchange office").AddComponent<CIGCurrencyExchangeOffice>().deals = new[] { new CIGCurrencyExchangeOffice.ExchangeDeal { BuxCost = 1, CashGiven = 1000 } };

		var park = new GameObject("Park").AddComponent<HappinessBuilding>();
		park.LocalName = "Park";
		park.cashPrice = 500;
		park.maximumLevel = 3;
		park.baseHappinessValue = 25;
		park.HasPower = true;
		// The Park is its own prefab and stays a root outside the island; Instantiate copies its
		// components.
		park.Prefab = park.gameObject;
		park.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "park" };

		var machine = new GameObject("StateMachine");
		machine.AddComponent<StateMachine>();
		// Shares the object with StateMachine, which it fetches by GetComponent; adding it runs
		// Awake, which sets PopupManager.Instance.
		machine.AddComponent<PopupManager>();
		AddState<HUDState, HUDView>(machine);
		AddState<HUDConfirmState, HUDConfirmView>(machine);
		AddState<BuyBuildingPopupState, BuyBuildingPopupView>(machine);
		AddState<CurrencyExchangeOfficePopupState, CurrencyExchangeOfficePopupView>(machine);
		AddState<AchievementsListPopupState, AchievementsListPopupView>(machine);
		AddState<SettingsPopupState, SettingsPopupView>(machine);
		AddState<LanguagePopupState, StateView>(machine);
		AddState<InfoSpritePopupState, InfoSpritePopupView>(machine);

		var root = new GameObject("UI Root");
		root.AddComponent<UIRoot>();
		root.AddComponent<UserInterfaceScaler>();
		var camera = Child(root, "Camera");
		camera.AddComponent<UICamera>();
		camera.AddComponent<Camera>().pixelHeight = 1920;
		var device = new GameObject("MultiplatformManager").AddComponent<MultiplatformManager>().NativeBindings;
		device.DeviceFormFactor = DeviceFormFactor.Phone;
		device.Density = 2;
	}

	/// <summary>Lays out the scene and sends Start, as the engine does before the first frame.</summary>
	public static void Load()
	{
		Lay();
		Engine.SendToAll("Start");
	}

	/// <summary>
	/// Returns the first match, searching roots in creation order and each one depth first; default
	/// when none.
	/// </summary>
	public static T Find<T>() => Object.FindObjectOfType<T>();

	private static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	private static void AddState<TState, TView>(GameObject machine) where TState : State, new() where TView : StateView, new()
	{
		// The state and its view share a child object because State.View looks on its own object.
		Child(machine, typeof(TState).Name).AddComponent<TState>().gameObject.AddComponent<TView>();
	}
}

/*
 * Exercises the game on the scene that Scene lays out, one behaviour per test. xUnit builds a
 * fresh instance for each test, so the constructor lays out and starts the scene anew. The
 * language is reset first because CIGSettings.Instance survives between tests and Init reads it
 * during Start.
 */
using System;
using System.IO;
using LanvoRix;
using UnityEngine;
using Xunit;

// The tests share the engine's static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	private readonly PopupManager popups;
	private readonly StateMachine machine;

	public GameTests()
	{
		CIGSettings.Instance.Language = CIGEnums.Language.English;
		Scene.Load();
		popups = PopupManager.Instance;
		machine = Scene.Find<StateMachine>();
	}

	[Fact]
	public void HudConfirmGoesBackToTheHudUnlessItsHandlerReturnsFalse()
	{
		var confirm = machine.SwitchState<HUDConfirmState>();
		confirm.OKEvent += () => false;
		confirm.OKClicked();
		Assert.Same(confirm, machine.CurrentState);
		confirm.CancelEvent += () => true;
		confirm.CancelClicked();
		Assert.IsType<HUDState>(machine.CurrentState);
		// The same state object is entered again; the test expects OK to reach the HUD now, so the
		// handler that returned false must no longer be attached.
		machine.SwitchState<HUDConfirmState>().OKClicked();
		Assert.IsType<HUDState>(machine.CurrentState);
	}

	[Fact]
	public void BuyingABuildingPlacesItOnceConfirmed()
	{
		BuyBuildingPopupState.BuildingToBuy = GameObject.Find("/Park").GetComponent<CIGBuilding>();
		var buy = popups.OpenPopup<BuyBuildingPopupState>();
		var view = Scene.Find<BuyBuildingPopupView>();
		Assert.Equal(("Park", "Price: 500 cash", "park"), (view.Name, view.Info, view.Sprite.name));
		// Requested while the buy popup, not a HUD state, is current, so the manager only queues
		// it.
		popups.RequestPopup<InfoSpritePopupState>();
		buy.BuyBuilding();
		var confirm = Assert.IsType<HUDConfirmState>(machine.CurrentState);
		confirm.FlipClicked();
		confirm.OKClicked();
		var island = Scene.Find<CityIsland>();
		var built = Assert.Single(island.GetComponentsInChildren<HappinessBuilding>());
		// Activated needs the construction that OK completed, power copied from the Park, and no
		// demolition; one flip mirrored the copy.
		Assert.True(built.Activated && built.GetComponent<SpriteRenderer>().flipX);
		Assert.IsType<HUDState>(machine.CurrentState);

		popups.OpenPopup<BuyBuildingPopupState>().BuyBuilding();
		Scene.Find<HUDConfirmState>().CancelClicked();
		Assert.Single(island.GetComponentsInChildren<HappinessBuilding>());
		// The popup requested over the buy popup stayed queued until now.
		popups.OpenPopup<SettingsPopupState>().ClosePopup();
		Assert.IsType<InfoSpritePopupState>(machine.CurrentState);
	}

	[Fact]
	public void HappinessGrowsWithUpgradesAndNeedsPowerAndAWorkingBuilding()
	{
		var park = GameObject.Find("/Park").GetComponent<HappinessBuilding>();
		park.CompleteConstruction();
		Assert.Equal(25, park.Happiness);
		foreach (int expected in new[] { 27, 30, 32 })
		{
			park.CompleteUpgrade(0);
			Assert.Equal(expected, park.Happiness);
		}
		var saved = park.Serialize();
		park.HasPower = false;
		Assert.Equal(0, park.Happiness);
		park.HasPower = true;
		park.StartDemolish();
		// Demolition alone gives 0, even with power restored.
		Assert.Equal(0, park.Happiness);

		var loaded = new GameObject("Loaded").AddComponent<HappinessBuilding>();
		loaded.HasPower = true;
		loaded.Deserialize(saved);
		saved.Remove("happiness");
		// The second load lacks the happiness key; the test expects it to succeed and the building
		// to report 32.
		loaded.Deserialize(saved);
		Assert.Equal(32, loaded.Happiness);

		loaded.baseHappinessValue = -10;
		loaded.maximumLevel = 4;
		loaded.CompleteConstruction();
		loaded.CompleteUpgrade(0);
		// A negative base with a higher maximum level gives -14 after one upgrade.
		Assert.Equal(-14, loaded.Happiness);
	}

	[Fact]
	public void TouchingTheExchangeOfficeShowsItsDeals()
	{
		var office = Scene.Find<CIGCurrencyExchangeOffice>();
		// Reflection reaches the protected handler, and the HUD is current, so the requested popup
		// opens at once.
		office.gameObject.BroadcastMessage("OnMouseUpAsButton");
		Assert.IsType<CurrencyExchangeOfficePopupState>(machine.CurrentState);
		Assert.Same(office.deals, Scene.Find<CurrencyExchangeOfficePopupView>().Deals);
	}

	[Fact]
	public void AchievementsListFollowsTheManagerOnlyWhileOpen()
	{
		var manager = Scene.Find<CIGAchievementManager>();
		popups.OpenPopup<AchievementsListPopupState>();
		var view = Scene.Find<AchievementsListPopupView>();
		Assert.Equal(new[] { "[ ] First house", "[ ] Big city" }, view.Rows);
		manager.SetActive(manager.achievements[1], true);
		Assert.Equal(new[] { "[x] Big city", "[ ] First house" }, view.Rows);
		popups.ClosePopup();
		manager.SetActive(manager.achievements[0], true);
		// Once closed, the view no longer follows: its rows stay stale although First house is now
		// active.
		Assert.Equal(new[] { "[x] Big city", "[ ] First house" }, view.Rows);
		popups.OpenPopup<AchievementsListPopupState>();
		// Reopening refreshes the rows; with both active, the stable sort keeps definition order.
		Assert.Equal(new[] { "[x] First house", "[x] Big city" }, view.Rows);
	}

	[Fact]
	public void SelectingALanguageSavesItAndRelabelsSettingsAndHud()
	{
		var settings = popups.OpenPopup<SettingsPopupState>();
		var view = Scene.Find<SettingsPopupView>();
		Assert.Equal("Settings", view.Text);
		popups.OpenPopup<LanguagePopupState>().SelectLanguage(CIGEnums.Language.Dutch);
		Assert.Equal(CIGEnums.Language.Dutch, CIGSettings.Instance.Language);
		// The HUD is relabelled although the settings popup, not the HUD, is current.
		Assert.Equal(("Instellingen", "Bouwen"), (view.Text, Scene.Find<HUDView>().Text));
		Assert.Same(settings, machine.CurrentState);
	}

	[Fact]
	public void InfoPopupShowsItsInfoAndRunsTheCloseActionOnce()
	{
		var info = popups.RequestPopup<InfoSpritePopupState>();
		var icon = new Sprite();
		int closed = 0;
		info.UpdateInfo("star", icon, "Welcome", "Build", () => closed++);
		var view = Scene.Find<InfoSpritePopupView>();
		Assert.Equal(("star", icon, "Welcome", "Build"), (view.SpriteName, view.Icon, view.Title, view.BodyText));
		info.CloseButton();
		// RequestPopup returns the same component, so this replaces the close action with null
		// before info is closed again.
		popups.RequestPopup<InfoSpritePopupState>().UpdateInfo(null, null, null, null, null);
		info.CloseButton();
		Assert.Equal(1, closed);
		Assert.IsType<HUDState>(machine.CurrentState);
	}

	[Fact]
	public void InterfaceScalerFitsTheRootToTheDeviceAndScreen()
	{
		var root = Scene.Find<UIRoot>();
		// A phone at density 2 with a 1920-pixel camera is expected to give Constrained at 1200.
		Assert.Equal((UIRoot.Scaling.Constrained, 1200), (root.scalingStyle, root.manualHeight));
		Scene.Find<Camera>().pixelHeight = 1080;
		Engine.Frame(0.5f);
		Assert.Equal(675, root.manualHeight);

		// Lays out without Start, so the device can change before anything reads it.
		Scene.Lay();
		Scene.Find<MultiplatformManager>().NativeBindings.DeviceFormFactor = DeviceFormFactor.Tablet;
		Engine.SendToAll("Start");
		Assert.Equal(960, Scene.Find<UIRoot>().manualHeight);

		Scene.Lay();
		// With the camera gone, Start reports that it cannot find it; the warning goes to Console,
		// captured here, and manualHeight keeps its default of 0.
		UnityEngine.Object.Destroy(Scene.Find<UICamera>().gameObject);
		var output = new StringWriter();
		Console.SetOut(output);
		Engine.SendToAll("Start");
		Assert.Contains("Could not find UICamera", output.ToString());
		Assert.Equal(0, Scene.Find<UIRoot>().manualHeight);
	}
}

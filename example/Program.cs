/*
 * Plays one session of the game on the laid-out scene: each block drives a screen through the
 * calls a touch would make, then prints what that screen's view holds. Blocks run in order and
 * share the scene, the popup manager and the process-wide language setting, so the language chosen
 * in the settings block stays chosen afterwards.
 */
using System;
using LanvoRix;
using UnityEngine;

// Starts the scene and plays a user's touches through each screen once, printing what each shows.
Scene.Load();
var popups = PopupManager.Instance;
var hud = Scene.Find<HUDView>();
Console.WriteLine("HUD: " + hud.Text);

// The buy popup reads this static; GetComponent<CIGBuilding> returns the Park's HappinessBuilding
// because the lookup matches subclasses.
BuyBuildingPopupState.BuildingToBuy = GameObject.Find("/Park").GetComponent<CIGBuilding>();
var buy = popups.OpenPopup<BuyBuildingPopupState>();
var buyView = Scene.Find<BuyBuildingPopupView>();
Console.WriteLine($"Buy: {buyView.Name}, {buyView.Info}, sprite {buyView.Sprite.name}");
buy.BuyBuilding();
Console.WriteLine("Confirm: flip button " + Scene.Find<HUDConfirmView>().FlipButtonVisible);
Scene.Find<HUDConfirmState>().FlipClicked();
Scene.Find<HUDConfirmState>().OKClicked();
// The confirmed copy sits under the island while the Park itself stays a root, so this finds the
// copy.
var park = Scene.Find<CityIsland>().GetComponentInChildren<HappinessBuilding>();
Console.WriteLine($"Island: {park.LocalName} happiness {park.Happiness}, flipped {park.GetComponent<SpriteRenderer>().flipX}");

// Acts as a tap: the message reaches the office's protected OnMouseUpAsButton through reflection.
Scene.Find<CIGCurrencyExchangeOffice>().gameObject.BroadcastMessage("OnMouseUpAsButton");
var deal = Scene.Find<CurrencyExchangeOfficePopupView>().Deals[0];
Console.WriteLine($"Exchange: {deal.BuxCost} bux for {deal.CashGiven} cash");
popups.ClosePopup();

popups.OpenPopup<AchievementsListPopupState>();
var manager = Scene.Find<CIGAchievementManager>();
manager.SetActive(manager.achievements[1], true);
Console.WriteLine("Achievements: " + string.Join(", ", Scene.Find<AchievementsListPopupView>().Rows));
popups.ClosePopup();

popups.OpenPopup<SettingsPopupState>();
popups.OpenPopup<LanguagePopupState>().SelectLanguage(CIGEnums.Language.Dutch);
Console.WriteLine($"Settings: {Scene.Find<SettingsPopupView>().Text}, HUD: {hud.Text}");
popups.ClosePopup();

var info = popups.RequestPopup<InfoSpritePopupState>();
info.UpdateInfo("star", new Sprite(), "Welcome", "Build your city.", () => Console.WriteLine("Info: closed"));
var infoView = Scene.Find<InfoSpritePopupView>();
Console.WriteLine($"Info: {infoView.SpriteName}, {infoView.Title}: {infoView.BodyText}");
info.CloseButton();

var root = Scene.Find<UIRoot>();
Console.WriteLine("UI root: " + root.manualHeight);
Scene.Find<Camera>().pixelHeight = 1080;
Engine.Frame(0.5f);
Console.WriteLine("UI root, screen turned: " + root.manualHeight);

using LanvoRix;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.CigAnalytics;

/// <summary>
/// The view is cast to AchievementsListPopupView everywhere, so this state must only be paired with
/// that view type.
/// </summary>
public class AchievementsListPopupState : PopupBaseState
{
  #region Initialization
  private CIGAchievementManager achievementManager;

  /// <summary>
  /// Find the achievement manager and populate the view.
  /// </summary>
  public override void Init()
  {
    base.Init();

    // Needs a root object named "Island" carrying a CIGAchievementManager, or Init throws before
    // populating.
    achievementManager = GameObject.Find("/Island").GetComponent<CIGAchievementManager>();
    ((AchievementsListPopupView)View).Populate(achievementManager.SortedAchievements);
  }
  #endregion

  #region Open/Close methods
  /// <summary>
  /// Update the view and add callbacks on achievement events. 
  /// </summary>
  /// <param name="oldState">Previous PopupState.</param>
  public override void Enter(State oldState)
  {
    base.Enter(oldState);

    ((AchievementsListPopupView)View).UpdateValues(achievementManager.SortedAchievements);

    // Subscribed on every Enter, so each Enter must be paired with a Leave to avoid duplicate
    // handlers firing repeated refreshes.
    achievementManager.AchievementOrderChanged += AchievementOrderChanged;
    achievementManager.AchievementsActiveChanged += AchievementsActiveChanged;
  }

  /// <summary>
  /// Remove callbacks on achievement events and call base.
  /// </summary>
  /// <param name="newState">New Popupstate</param>
  /// <param name="closeView">Should the screen close or stay open</param>
  public override void Leave(State newState, bool closeView)
  {
    // Unsubscribed before base.Leave so no event updates the view while it is closing.
    achievementManager.AchievementOrderChanged -= AchievementOrderChanged;
    achievementManager.AchievementsActiveChanged -= AchievementsActiveChanged;

    base.Leave(newState, closeView);
  }
  #endregion

  #region Achievement method
  /// <summary>
  /// Update view with new order.
  /// </summary>
  private void AchievementOrderChanged()
  {
    ((AchievementsListPopupView)View).UpdateValues(achievementManager.SortedAchievements);
  }

  /// <summary>
  /// Update view with new values.
  /// </summary>
  /// <param name="changedAchievements">Changed achievements.</param>
  private void AchievementsActiveChanged(IEnumerable<AchievementDefinition> changedAchievements)
  {
    ((AchievementsListPopupView)View).UpdateValues(achievementManager.SortedAchievements);
  }
  #endregion
}

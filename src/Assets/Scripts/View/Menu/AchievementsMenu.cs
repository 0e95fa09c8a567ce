using App.View;
using Assets.Scripts.Core.GameObjectManager;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// The achievements page of the GOG build, opened from the title: the stats GOG Galaxy keeps and
    /// a Back to the title menu.
    /// </summary>
    public class AchievementsMenu : OptionsPageMenu
    {
        public AchievementsMenu()
            : base("AchievementsMenu", "Achievements")
        {
        }

        protected override void OnShow()
        {
            new TKText(GOManager.GetChildByName(_clip, "Text")).SetText(
                Controllers.Game.AchievementController.AchievementController.Instance.gogStatsAndAchievements.GetAchievementsText());
            base.OnShow();
        }

        protected override void OnClickBack()
        {
            Hide();
            TitleScrn.ShowContinueMenu();
        }
    }
}

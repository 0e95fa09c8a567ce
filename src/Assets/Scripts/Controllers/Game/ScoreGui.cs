namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The score panel of the level screen.
    /// </summary>
    public static class ScoreGui
    {
        /// <summary>
        /// Adds NPCs to the level's total of civilians to kill and shows the new count.
        /// </summary>
        public static void IncreaseTotalNpcCountAndUpdateGui(int count)
        {
            var score = GameController.Instance.MainScreenScore;
            score.IncreaseTotalNpcCount(count);
            score.UpdateScore();
        }
    }
}

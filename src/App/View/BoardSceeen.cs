namespace App.View
{
    /// <summary>
    /// The level board; currentContent chooses the classic campaign or the add-on.
    /// </summary>
    public class BoardSceeen
    {
        public enum BoardScreenContentE
        {
            MainContent,
            DLC2
        }

        public static BoardScreenContentE currentContent;
    }
}

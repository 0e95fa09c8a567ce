namespace Assets.Scripts.Item
{
    /// <summary>
    /// An item that can be carried, spawned by objects or needed to use them.
    /// </summary>
    public class ItemTemplate
    {
        public enum ItemTidE
        {
            no,
            CopPlayerHandCuffs,
            NinjaSmokeGranade,
            WoodmanSaw,
            HellsingHolyWater
        }
    }
}

using UnityEngine;

namespace Assets.Scripts.Core.SpriteManager
{
    /// <summary>
    /// Switches tk2d sprites to sprites of the game's sprite collections, which are kept in
    /// Resources/SpriteCollections under their names.
    /// </summary>
    public static class SpriteManager
    {
        public static void SetSprite(tk2dSprite sprite, string collectionName, string spriteName)
        {
            var collection = Resources.Load<tk2dSpriteCollectionData>("SpriteCollections/" + collectionName);
            sprite.SetSprite(collection, spriteName);
        }
    }
}

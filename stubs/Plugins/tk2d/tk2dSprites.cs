// Stand-in for the 2D Toolkit sprite components: they keep their colour, size and the sprite of a collection they show, and draw nothing.
using System;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    public enum Anchor
    {
        LowerLeft
    }

    public Color color = Color.white;
    public Vector3 scale = Vector3.one;

    public tk2dSpriteCollectionData Collection { get; private set; }
    int spriteId;

    /// <summary>
    /// The sprite shown; null until a sprite of a collection is set.
    /// </summary>
    public tk2dSpriteDefinition CurrentSprite
    {
        get { return Collection == null ? null : Collection.spriteDefinitions[spriteId]; }
    }

    /// <summary>
    /// Shows the collection's sprite of that name; false, with the sprite unchanged, when the
    /// collection has none.
    /// </summary>
    public bool SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
    {
        int id = Array.FindIndex(newCollection.spriteDefinitions, e => e.name == spriteName);
        if (id < 0)
        {
            Debug.LogError("SetSprite - Sprite not found in collection: " + spriteName);
            return false;
        }
        Collection = newCollection;
        spriteId = id;
        return true;
    }
}

// A sprite of a collection; the stand-in keeps only its name.
[Serializable]
public class tk2dSpriteDefinition
{
    public string name;
}

// The sprites of a collection, by their index (spriteId).
public class tk2dSpriteCollectionData : MonoBehaviour
{
    public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dTiledSprite : tk2dBaseSprite
{
    public Vector2 dimensions = new Vector2(50, 50);
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
    public Vector2 dimensions = new Vector2(50, 50);
}

// Stand-in for the 2D Toolkit sprite components: they keep their colour, size and the sprite of a collection they show, and draw nothing.
// A sliced or tiled sprite builds the quad of its dimensions (one unit a pixel) about its anchor on its MeshFilter, so its
// renderer's bounds are its area.
using System;
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class tk2dBaseSprite : MonoBehaviour
{
    public enum Anchor
    {
        LowerLeft,
        UpperLeft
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

// The stand-in's common part of the tiled and the sliced sprite: a quad of its dimensions from its anchor.
public abstract class tk2dDimensionedSprite : tk2dBaseSprite
{
    [SerializeField] Vector2 _dimensions = new Vector2(50, 50);
    [SerializeField] Anchor _anchor = Anchor.LowerLeft;

    public Vector2 dimensions
    {
        get { return _dimensions; }
        set
        {
            _dimensions = value;
            tk2dQuad.Build(this, _dimensions, _anchor);
        }
    }

    public Anchor anchor
    {
        get { return _anchor; }
        set
        {
            _anchor = value;
            tk2dQuad.Build(this, _dimensions, _anchor);
        }
    }
}

public class tk2dTiledSprite : tk2dDimensionedSprite
{
}

public class tk2dSlicedSprite : tk2dDimensionedSprite
{
}

// The quad of a sliced or tiled sprite: a new mesh each time, as a copy of the object shares the mesh it was made with.
static class tk2dQuad
{
    public static void Build(tk2dBaseSprite sprite, Vector2 dimensions, tk2dBaseSprite.Anchor anchor)
    {
        float bottom = anchor == tk2dBaseSprite.Anchor.UpperLeft ? -dimensions.y : 0f;
        var mesh = new Mesh();
        mesh.vertices = new[]
        {
            new Vector3(0f, bottom, 0f),
            new Vector3(dimensions.x, bottom, 0f),
            new Vector3(0f, bottom + dimensions.y, 0f),
            new Vector3(dimensions.x, bottom + dimensions.y, 0f)
        };
        mesh.RecalculateBounds();
        sprite.GetComponent<MeshFilter>().mesh = mesh;
    }
}

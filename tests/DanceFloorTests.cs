/*
 * Each test runs in a level whose builder adds a UObjectsContainer with StaticZ and DynamicZ
 * children. The test creates a floor through UObjectsController.CreateUObj and waits in fixed
 * ticks. FixedTicks counts FixedUpdate calls, and Ticks keeps stepping until the count has grown
 * by the requested amount, so waits are measured in fixed updates rather than engine steps. Floor
 * and Rows turn the boxes' clip names and an animation frame's lights into the same row strings,
 * so a frame can be compared with the floor directly.
 */
using System;
using System.Linq;
using Assets.Scripts.Controllers.Objects.NeonDancefloor;
using Assets.Scripts.Controllers.Objects.VegasDancefloor;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Item;
using Assets.Scripts.SceneObjects;
using StandIn;
using UnityEngine;
using Xunit;
using Light = Assets.Scripts.Controllers.Objects.NeonDancefloor.NeonDfBox.LightEn;

/// <summary>
/// The dance floors in the first level of a new campaign, whose scene holds the level's object
/// containers; a floor is created as the level's objects are (UObjectsController.CreateUObj).
/// </summary>
public class DanceFloorTests : IDisposable
{
    private readonly GameRun _game = new GameRun();
    private readonly FixedTicks _ticks;

    /// <summary>
    /// Counts the fixed ticks, so that a test can step a number of them.
    /// </summary>
    public class FixedTicks : MonoBehaviour
    {
        public int Count;

        void FixedUpdate()
        {
            Count++;
        }
    }

    public DanceFloorTests()
    {
        _game.PlayLevel(level =>
        {
            var container = new GameObject("UObjectsContainer");
            container.transform.SetParent(level.transform, false);
            new GameObject("StaticZ").transform.SetParent(container.transform, false);
            new GameObject("DynamicZ").transform.SetParent(container.transform, false);
        });
        _ticks = new GameObject("FixedTicks").AddComponent<FixedTicks>();
    }

    public void Dispose()
    {
        // Removes the objects CreateUObj made before the game itself is disposed.
        UObjectsController.DestroyAllUObject();
        _game.Dispose();
    }

    private void Ticks(int count)
    {
        var end = _ticks.Count + count;
        while (_ticks.Count < end)
            Engine.Step();
    }

    private static void CreateFloor(string path, UObjectBase.ObjectAiTypeE type)
    {
        // Only the path and the AI type vary; the other arguments are zero, null or no item.
        UObjectsController.CreateUObj(Vector2.zero, null, path, type, ItemTemplate.ItemTidE.no, ItemTemplate.ItemTidE.no, null, false, 0f, null);
    }

    /// <summary>
    /// The clips the floor's boxes play, row by row, from the given column on.
    /// </summary>
    private static string[] Floor(int fromColumn)
    {
        var boxes = NeonDancefloor.HardwareList;
        // HardwareList is indexed [row, column]. This reads seven rows and the columns from
        // fromColumn to 6, so Floor(2) gives five clip names per row.
        return Enumerable.Range(0, 7).Select(y => string.Join(" ", Enumerable.Range(fromColumn, 7 - fromColumn)
            .Select(x => boxes[y, x].GetComponent<tk2dSpriteAnimator>().CurrentClipName))).ToArray();
    }

    private static string[] Rows(Light[,] lights)
    {
        return Enumerable.Range(0, lights.GetLength(0)).Select(y => string.Join(" ", Enumerable.Range(0, lights.GetLength(1))
            .Select(x => lights[y, x].ToString()))).ToArray();
    }

    [Fact]
    public void TheNeonFloorLightsItsBoxesFrameByFrameFromAnAnimation()
    {
        CreateFloor("NeonDancefloor", UObjectBase.ObjectAiTypeE.NeonFloor);
        var anim = NeonDfData.AllAnims()[0];

        // One tick starts the floor. Each frame then holds for Speed ticks: it is checked at once
        // and again after Speed - 1 more, and the next tick moves on.
        Ticks(1);
        foreach (var frame in anim.Frames)
        {
            Assert.Equal(Rows(frame), Floor(0));
            Ticks(anim.Speed - 1);
            Assert.Equal(Rows(frame), Floor(0));
            Ticks(1);
        }
    }

    [Fact]
    public void ATextAnimationScrollsItsLettersAcrossTheFloor()
    {
        CreateFloor("NeonDancefloor", UObjectBase.ObjectAiTypeE.NeonFloor);
        var anims = NeonDfData.AllAnims();
        var text = anims.Single(e => e.Name == "Party Hard");
        var chars = NeonDfData.AllChars();

        // The first frame of the text shows its first column on the floor's last one.
        Ticks(1 + anims.TakeWhile(e => e != text).Sum(e => e.Frames.Count * e.Speed));
        // The skip above covers the starting tick and every animation before "Party Hard", each
        // lasting its frame count times its speed. The text moves one column per frame, so four
        // frames carry P's first column from column 6 to column 2 and the letter fills columns 2
        // to 6. Five frames later A fills them, so letters sit five columns apart.
        Ticks(4 * text.Speed);
        Assert.Equal(Rows(chars['P']), Floor(2));
        Ticks(5 * text.Speed);
        Assert.Equal(Rows(chars['A']), Floor(2));
    }

    [Fact]
    public void TheVegasFloorPlaysAnotherClip50TicksAfterEachClipEnds()
    {
        CreateFloor("VegasDancefloor", UObjectBase.ObjectAiTypeE.AnimatedObject);
        new GameObject("VegasDancefloorController").AddComponent<VegasDfController>();
        var animator = GameObject.Find("AssetRoot/Level/UObjectsContainer/StaticZ/VegasDancefloor/Normal").GetComponent<tk2dSpriteAnimator>();

        // One step starts the first clip. Each round then waits for the clip to end and checks
        // that nothing plays for PausePerAnimation - 1 ticks before one of the four clips starts.
        Engine.Step();
        Assert.True(animator.Playing);
        for (var i = 0; i < 2; i++)
        {
            while (animator.Playing)
                Engine.Step();
            Ticks(VegasDfController.PausePerAnimation - 1);
            Assert.False(animator.Playing);
            Ticks(1);
            Assert.True(animator.Playing);
            Assert.Contains(animator.CurrentClipName, new[] { "Normal", "Spiral", "Sectors", "Dots" });
        }
    }
}

using System.Reflection;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using UnityEngine;
using Xunit;

public class FogOfWarTests
{
    /// <summary>
    /// A character as the level holds it: a clip on the NPC layer (9) with a character controller
    /// and a sprite child, made into an NpcBase and registered with NpcController as CreateNpc
    /// does (SetPlayer for the player, then the NPC dictionary).
    /// </summary>
    private static NpcBase AddCharacter(string name, Vector2 position, bool isPlayer, bool withSprite = true)
    {
        var template = new GameObject(name);
        template.layer = 9;
        var controller = template.AddComponent<CharacterController>();
        controller.radius = 4f;
        controller.height = 16f;
        if (withSprite)
        {
            var face = new GameObject("Face");
            face.transform.SetParent(template.transform, false);
            face.AddComponent<tk2dSprite>();
        }

        var npc = new NpcBase();
        npc.Init(template);
        Object.DestroyImmediate(template);
        npc.SetPostion(new Vector3(position.x, position.y, 90));
        if (isPlayer)
            NpcController.SetPlayer(npc);
        typeof(NpcController).GetMethod("AddToNpcTodict", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(NpcController.Instance, new object[] { npc });
        return npc;
    }

    [Fact]
    public void PlayerViewFadesOutNpcsOutsideTheViewConeAndInTheOnesInsideEveryFifthOfASecond()
    {
        using (var game = new GameRun())
        {
            game.Start();
            var player = AddCharacter("Player", Vector2.zero, true);
            var ahead = AddCharacter("NpcAhead", new Vector2(200, 0), false);
            var behind = AddCharacter("NpcBehind", new Vector2(-200, 0), false);
            var fog = new GameObject("FogOfWar").AddComponent<FogOfWarController>();
            try
            {
                fog.Init(FogOfWarController.FogType.PlayerView);
                game.Run("frames 6");
                Assert.False(behind.StatusData.IsHidenInWarFog);
                Assert.Equal(1f, behind.Face.color.a);

                // Facing right, the cone reaches 230 ahead and 130 behind the player.
                game.Run("frames 114");
                Assert.False(player.StatusData.IsHidenInWarFog);
                Assert.Equal(1f, player.Face.color.a);
                Assert.False(ahead.StatusData.IsHidenInWarFog);
                Assert.Equal(1f, ahead.Face.color.a);
                Assert.True(behind.StatusData.IsHidenInWarFog);
                Assert.True(behind.Face.color.a < 0.05f);

                player.StatusData.IsFlipped = true;
                game.Run("frames 120");
                Assert.True(ahead.StatusData.IsHidenInWarFog);
                Assert.True(ahead.Face.color.a < 0.05f);
                Assert.False(behind.StatusData.IsHidenInWarFog);
                Assert.True(behind.Face.color.a > 0.95f);
                Assert.False(player.StatusData.IsHidenInWarFog);
            }
            finally
            {
                fog.Destruct();
                NpcController.DestroyAllNpc();
            }
        }
    }

    [Fact]
    public void ACharacterWithoutSpriteDoesNotStopTheOthersFading()
    {
        using (var game = new GameRun())
        {
            game.Start();
            AddCharacter("Player", Vector2.zero, true);
            var faceless = AddCharacter("Faceless", new Vector2(0, 20), false, false);
            var behind = AddCharacter("NpcBehind", new Vector2(-200, 0), false);
            var fog = new GameObject("FogOfWar").AddComponent<FogOfWarController>();
            try
            {
                fog.Init(FogOfWarController.FogType.PlayerView);
                game.Run("frames 120");
                Assert.Null(faceless.Face);
                Assert.True(behind.StatusData.IsHidenInWarFog);
                Assert.True(behind.Face.color.a < 0.05f);
            }
            finally
            {
                fog.Destruct();
                NpcController.DestroyAllNpc();
            }
        }
    }
}

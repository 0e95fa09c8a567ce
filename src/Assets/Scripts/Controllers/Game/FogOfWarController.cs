/*
 * Hides or reveals NPC and spec characters by tweening their sprite alpha, using the rule picked
 * by FogType: a different area from the player, being outside a view polygon around the player, or
 * being in a listed hidden area the player is not in. Init takes the first player, builds the
 * polygon only for PlayerView, fills the static character cache and registers FogUpdate, which
 * calls the matching filter. The cache is a snapshot, so UpdateNpcList must be called again for
 * characters created later.
 */
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.Polygon;
using Assets.Scripts.Core;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using HOTween = Holoville.HOTween.HOTween;

namespace Assets.Scripts.Controllers.Game
{
    public class FogOfWarController : MonoBehaviour
    {
        private static List<NpcBase> _chars = null;  //Чтобы не собирать при каждом вызове
        private NpcBase _player;
        /// <summary>
        /// Static, so every instance shares it; FogUpdate and Destruct both check it.
        /// </summary>
        public static bool IsInited = false;

        public enum FogType
        {
            No,
            PlayerArea,
            PlayerView,
            HidenAreas,
        }

        public FogType WarFog = FogType.No;
        public AreaManager.Areas PlayerArea = AreaManager.Areas.Null;
        public AreaManager.Areas[] HidenAreas;

        private PolygonRuntime _polygon;
        private UObjectRayConstructor _rayContr;
        private float callDelay = 0.2f; //Каждые 200 мсек обновляем сие
        public float ViewRadius = -1; //-1 = из GlobalConstants

        public void Init(FogType type)
        {
            // Инициализация NPC
            _player = NpcController.GetAllPlayersList()[0];
            WarFog = type;
            
            // Инит полигона видимости
            if (WarFog == FogType.PlayerView)
            {
                // The polygon and ray constructor are built before IsInited is set and the update
                // is registered, because FilteredByView reads both.
                InitPolygon();
            }

            // Дёргаем всех NPC и формируем список.
            UpdateNpcList();

            IsInited = true;
            // FogUpdate is registered as a late update with the 0.2 delay and is removed again in
            // Destruct.
            Core.FrameManager.FrameCreator.AddLateUpdate(FogUpdate, callDelay, false);
        }

        public static void UpdateNpcList()
        {    //Т.к. NPC создаётся в рантайме, то список надо время от времени обновлять.
            _chars = NpcController.GetNpcList();
            _chars.AddRange(NpcController.GetSpecList());
        }

        /// <summary>
        /// Для AreaManager
        /// </summary>
        private void FogUpdate()
        {
            // The fog stops changing once the game is won or lost, so every sprite stays as it
            // was.
            if (!IsInited || GameController.Instance.IsWinGame || GameController.Instance.IsLoosedGame)
                return;

            switch (WarFog)
            {
                case FogType.PlayerArea:
                    FilteredByArea();
                    break;
                case FogType.PlayerView:
                    FilteredByView();
                    break;
                case FogType.HidenAreas:
                    FilteredByHidenAreas();
                    break;
                case FogType.No:
                    break;
            }
        }

        /// <summary>
        /// Для AreaManager
        /// </summary>
        private void FilteredByArea()
        {
            // Only an exact area match with the player keeps a character visible; every other area
            // hides it.
            PlayerArea = _player.GetArea();
            AreaManager.Areas npcArea;
            foreach (NpcBase npc in _chars)
            {
                npcArea = npc.GetArea();
                if (npcArea != PlayerArea)
                {
                    FadeInForWarFog(npc);
                    continue;
                }
                FadeOutForWarFog(npc);
            }
        }

        private void FilteredByHidenAreas()
        {
            // Without a hidden-area list nothing changes, and characters keep their current
            // visibility.
            if (HidenAreas == null || HidenAreas.Length == 0)
                return;

            PlayerArea = _player.GetArea();
            AreaManager.Areas npcArea;
            foreach (NpcBase npc in _chars)
            {
                npcArea = npc.GetArea();
                // A character is hidden only when its area is listed and differs from the
                // player's. With the player in A and hidden areas A and B, a character in B is
                // hidden, while characters in A or C stay visible.
                if (npcArea != PlayerArea && HidenAreas.Contains(npcArea))
                {
                    FadeInForWarFog(npc);
                    continue;
                }
                FadeOutForWarFog(npc);
            }
        }

        /// <summary>
        /// Для Polygon
        /// </summary>
        private void FilteredByView()
        {
            // While the player is stunned the zone is not rebuilt, so the previous view polygon
            // keeps deciding visibility.
            if (!_player.StatusData.IsStuned)
            {
                // A flipped player looks left; otherwise the player looks right.
                _rayContr.DirectionType = _player.StatusData.IsFlipped ? UObjectRayConstructor.DirectionE.Left : UObjectRayConstructor.DirectionE.Right;
                _polygon.RebuildZone(_rayContr);
            }

            List<NpcBase> npcList = _polygon.GetNpcInZone();
            foreach (var npc in _chars)
            {
                // A character without a sprite has nothing to fade and is skipped.
                if (npc.Face == null)
                    continue;
                else if (npcList.Contains(npc))
                    FadeOutForWarFog(npc);
                else
                    FadeInForWarFog(npc);
            }
        }

        private void InitPolygon()
        {
            GameObject polyObj = Instantiate(Resources.Load("Stuff/PlayerViewPoly") as GameObject) as GameObject;
            // Parenting the polygon under the player's sprite makes it move with the player.
            GOManager.SetParent(_player.Face.gameObject, polyObj, true);
            _rayContr = polyObj.GetComponent<UObjectRayConstructor>();
            _rayContr.centerPosition = _player.Face.transform;
            _polygon = polyObj.GetComponent<PolygonRuntime>();
            _polygon.Init(_rayContr);
            // An initial rebuild gives the zone a shape before the first FogUpdate runs.
            _polygon.RebuildZone(_rayContr);
        }

        public void FadeInForWarFog(NpcBase npc)    //Делаем невидимым
        {
            // The flag is set before the sprite check, so a character without a sprite still
            // counts as hidden.
            npc.StatusData.IsHidenInWarFog = true;
            if (npc.Face == null)
                return;

            Color faceColor = npc.Face.color;
            // Only alpha is tweened, over 0.5 seconds; the current RGB is kept.
            HOTween.To(npc.Face, 0.5f, new Holoville.HOTween.TweenParms().Prop("color", new Color(faceColor.r, faceColor.g, faceColor.b, 0f))); // Невидимый
        }
        public void FadeOutForWarFog(NpcBase npc)   //Делаем видимым
        {
            npc.StatusData.IsHidenInWarFog = false;
            if (npc.Face == null)
                return;

            Color faceColor = npc.Face.color;
            HOTween.To(npc.Face, 0.5f, new Holoville.HOTween.TweenParms().Prop("color", new Color(faceColor.r, faceColor.g, faceColor.b, 1f))); // Видимый
        }

        public void Destruct()
        {
            // When not initialised this does nothing, and the player reference stays in place.
            if (!IsInited)
                return;

            Core.FrameManager.FrameCreator.RemoveLateUpdate(FogUpdate);
            IsInited = false;
            _player = null;
        }
    }
}

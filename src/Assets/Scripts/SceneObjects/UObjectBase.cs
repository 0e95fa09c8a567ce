using System;
using Assets.Scripts.Controllers.Objects;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using UnityEngine;

namespace Assets.Scripts.SceneObjects
{
    /// <summary>
    /// Base of the usable objects and props of a level (traps, doors, items, ...): the clip it
    /// drives, its type, and whether the players are in range to use it.
    /// </summary>
    public abstract class UObjectBase : MonoBehaviour
    {
        public enum ObjectAiTypeE
        {
            GasTrap,
            DoorsNormal,
            TreeTrap,
            BedCover,
            Newspaper,
            PsychoTrigger,
            BookshelfTrap,
            FireExTrap,
            ElectricBoxTrap,
            Window,
            ItemSpawner,
            DroppedItem,
            Telephone,
            Refrigerator,
            Hatchway,
            HideBody,
            FireBarrelTrap,
            Blood,
            CarHorisontal,
            CarVertical,
            BombWithRemoteControll,
            Summoner,
            InflictDamageTimer,
            KillAndHideBodyAfterFall,
            DoorWithCollider,
            FireBBQ,
            AnimatedObject,
            InflictDamageInstant,
            RunRoofKonga,
            SwimmingPoolEnter,
            RoofFan,
            RoofBreach,
            RoofBungalow,
            RoofBreakRope,
            HorseTrap,
            ToiletTrap,
            LogsTrap,
            PoisonedFood,
            SawTrap,
            TowerTrap,
            DoorWithColiderLocked,
            FireTent,
            Campfire,
            Motorcycle,
            VegasLamborgini,
            VegasLamborginiBow,
            VegasWindow,
            FrightenFire,
            SmokeGranade,
            StrunningBomb,
            LawnMower,
            Wire,
            Panda,
            Bull,
            Water,
            BortBreach,
            SwimmingPoolPipeEnter,
            NeonFloor,
            Trap,
            PoisonInjection,
            SharkAttack,
            TutorialArrow,
            SpotLightLeft,
            SpotLightRight,
            OutsideVehicleLeftToRight,
            OutsideVehicleRightToLeft,
            RoomFire,
            Tornado,
            Sharknado,
            Shotgun,
            AcidSmokeTrap,
            HalloweenTorture,
            DoorBus,
            NinjaSmokeGrenade,
            WoodmanSaw,
            BillBoard,
            Fume,
            Escalator,
            Knight,
            YachtWindowsLights,
            PartyBusEnvironment,
            OutsideVehicleLeftToRightFast,
            ElectricGate,
            RobotTrap,
            GreenLight,
            Hydrant,
            UObjOutsideFlyRightToLeft,
            ZombieTrap,
            AnimatedObjectRandomTime,
            BusExplosion,
            HippyBus,
            Tentacle,
            Eye,
            YachtSmoke,
            Tank,
            DestructableBarrier,
            Hologram,
            SwampMan,
            ConstructionFloor,
            ConstructionWall,
            KnightTrap,
            SawTrap2,
            LampOil,
            Tractor,
            ToxicBarrel,
            BarrelBear,
            TV,
            TrapActive,
            BillBoardActive,
            GasActive,
            ItemRandomSpawner,
            Gate,
            Spider,
            Bat,
            GlassDoor,
            DogFoodMag,
            HidePlayer,
            StunningBottles,
            StunningBottlesMag,
            DogFoodPlate,
            SurvCamera,
            Conveyer,
            OnPlayerTrigger,
            Cinecamera,
            HighScraperSwitch,
            PowerGenerator,
            HighScrapperOutsideLift,
            BlockTable,
            HighscrapperRoofLift,
            HighScraperLight
        }

        public enum UObjTypeAnimationE
        {
            UObjTrashSign
        }

        public ObjectAiTypeE aiType { get; set; }

        public GameObject Clip { get; private set; }

        public bool IsPlayerInRange;

        /// <summary>
        /// In-range flag per player, indexed by PlayerId - 1.
        /// </summary>
        public bool[] IsPlayerInRangeId = new bool[4];

        public void Init(GameObject clip)
        {
            Clip = clip;
        }

        public float ActivationRadius
        {
            get { throw new NotImplementedException("issue 7"); }
        }

        public bool IsDoor
        {
            get { throw new NotImplementedException("issue 7"); }
        }

        public bool IsTrigger
        {
            get { throw new NotImplementedException("issue 7"); }
        }

        public string StatusBarText
        {
            get { throw new NotImplementedException("issue 7"); }
        }

        public void SetSpawnedItem(ItemTemplate.ItemTidE item, ItemTemplate itemData)
        {
            throw new NotImplementedException("issue 7");
        }

        public void SetRequiredItem(ItemTemplate.ItemTidE item)
        {
            throw new NotImplementedException("issue 7");
        }

        public void AddTag(string tag)
        {
            throw new NotImplementedException("issue 7");
        }

        public object GetUObjAdditionalParams()
        {
            throw new NotImplementedException("issue 7");
        }

        public void UpdateZCoord(bool dynamicContainer, float zCoord, ObjectLayout layout)
        {
            throw new NotImplementedException("issue 7");
        }

        public Vector3 GetRaycastPosition()
        {
            throw new NotImplementedException("issue 7");
        }

        public Vector3 GetReyCastPosition()
        {
            throw new NotImplementedException("issue 7");
        }

        public bool CanBeUsed()
        {
            throw new NotImplementedException("issue 7");
        }

        public bool RequiredItemStatus()
        {
            throw new NotImplementedException("issue 7");
        }

        public void Use(NpcBase npc)
        {
            throw new NotImplementedException("issue 7");
        }

        public Weapon GetWeapon()
        {
            throw new NotImplementedException("issue 7");
        }

        public bool GetLocked()
        {
            throw new NotImplementedException("issue 7");
        }

        public void ShowUObjTypeSign()
        {
            throw new NotImplementedException("issue 7");
        }

        public void HideUObjTypeSign()
        {
            throw new NotImplementedException("issue 7");
        }

        public void ShowForcedUObjTypeAnimation(string clipName)
        {
            throw new NotImplementedException("issue 7");
        }

        public void HideForcedUObjTypeAnimation()
        {
            throw new NotImplementedException("issue 7");
        }

        public UObjectSpawnerData GetSpawnerData()
        {
            throw new NotImplementedException("issue 7");
        }

        public void Destruct()
        {
            throw new NotImplementedException("issue 7");
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.Objects;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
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

        /// <summary>
        /// The weapon of each trap type; other objects get one that harms no one.
        /// </summary>
        private static readonly Dictionary<ObjectAiTypeE, Weapon.WeaponTypeE> TrapWeapons =
            new Dictionary<ObjectAiTypeE, Weapon.WeaponTypeE>
            {
                { ObjectAiTypeE.GasTrap, Weapon.WeaponTypeE.GasExplosion },
                { ObjectAiTypeE.GasActive, Weapon.WeaponTypeE.GasExplosion },
                { ObjectAiTypeE.TreeTrap, Weapon.WeaponTypeE.TreeFall },
                { ObjectAiTypeE.BookshelfTrap, Weapon.WeaponTypeE.Bookshelf },
                { ObjectAiTypeE.FireExTrap, Weapon.WeaponTypeE.StunWithWaterSpot },
                { ObjectAiTypeE.ElectricBoxTrap, Weapon.WeaponTypeE.KillElectricWithWaterSpot },
                { ObjectAiTypeE.Refrigerator, Weapon.WeaponTypeE.KillAndHideBody },
                { ObjectAiTypeE.HideBody, Weapon.WeaponTypeE.HideBody },
                { ObjectAiTypeE.KillAndHideBodyAfterFall, Weapon.WeaponTypeE.KillAndHideBodyAfterFallAndCarriedBody },
                { ObjectAiTypeE.FireBarrelTrap, Weapon.WeaponTypeE.FireBarrelExplosion },
                { ObjectAiTypeE.BombWithRemoteControll, Weapon.WeaponTypeE.BombExplosion },
                { ObjectAiTypeE.InflictDamageTimer, Weapon.WeaponTypeE.InflictDamage },
                { ObjectAiTypeE.InflictDamageInstant, Weapon.WeaponTypeE.InflictDamage },
                { ObjectAiTypeE.HorseTrap, Weapon.WeaponTypeE.KillingHorse },
                { ObjectAiTypeE.SawTrap, Weapon.WeaponTypeE.Saw },
                { ObjectAiTypeE.SawTrap2, Weapon.WeaponTypeE.Saw },
                { ObjectAiTypeE.WoodmanSaw, Weapon.WeaponTypeE.Saw },
                { ObjectAiTypeE.RoomFire, Weapon.WeaponTypeE.FireInRooms },
                { ObjectAiTypeE.SmokeGranade, Weapon.WeaponTypeE.BlindingSmoke },
                { ObjectAiTypeE.NinjaSmokeGrenade, Weapon.WeaponTypeE.BlindingSmoke },
                { ObjectAiTypeE.AcidSmokeTrap, Weapon.WeaponTypeE.AcidSmoke },
                { ObjectAiTypeE.StrunningBomb, Weapon.WeaponTypeE.GroupStunning },
                { ObjectAiTypeE.Shotgun, Weapon.WeaponTypeE.Shotgun },
                { ObjectAiTypeE.Tank, Weapon.WeaponTypeE.TankFire }
            };

        public ObjectAiTypeE aiType { get; set; }

        public GameObject Clip { get; private set; }

        /// <summary>
        /// The sprite the clip is drawn with (a tiled one for walls and floors).
        /// </summary>
        public tk2dBaseSprite Face
        {
            get { return Clip.GetComponentInChildren<tk2dBaseSprite>(true); }
        }

        public bool IsPlayerInRange;

        /// <summary>
        /// In-range flag per player, indexed by PlayerId - 1.
        /// </summary>
        public bool[] IsPlayerInRangeId = new bool[4];

        /// <summary>
        /// Half the larger side of the clip's box collider (GetUObjAdditionalParams).
        /// </summary>
        public float ActivationRadius { get; private set; }

        /// <summary>
        /// The player who placed the object; the object's weapon spares them.
        /// </summary>
        protected NpcBase Owner;

        private ItemTemplate.ItemTidE _requiredItem;
        private ItemTemplate.ItemTidE _spawnedItem;
        private readonly UObjectSpawnerData _spawnerData = new UObjectSpawnerData();
        private Weapon _weapon;
        private bool _used;
        private bool _forcedSign;

        public void Init(GameObject clip)
        {
            Clip = clip;
        }

        public bool IsDoor
        {
            get
            {
                return aiType == ObjectAiTypeE.DoorsNormal || aiType == ObjectAiTypeE.DoorWithCollider ||
                       aiType == ObjectAiTypeE.DoorWithColiderLocked || aiType == ObjectAiTypeE.DoorBus ||
                       aiType == ObjectAiTypeE.GlassDoor || aiType == ObjectAiTypeE.Gate;
            }
        }

        /// <summary>
        /// Triggers act when a player comes near and show no prompt.
        /// </summary>
        public bool IsTrigger
        {
            get { return aiType == ObjectAiTypeE.OnPlayerTrigger || aiType == ObjectAiTypeE.PsychoTrigger; }
        }

        public string StatusBarText
        {
            get { return Lang.Transl(aiType.ToString()); }
        }

        /// <summary>
        /// The item a player gets by using the object.
        /// </summary>
        public void SetSpawnedItem(ItemTemplate.ItemTidE item, ItemTemplate itemData)
        {
            _spawnedItem = item;
        }

        /// <summary>
        /// The item a player must hold to use the object.
        /// </summary>
        public void SetRequiredItem(ItemTemplate.ItemTidE item)
        {
            _requiredItem = item;
        }

        public void AddTag(string tag)
        {
            if (tag != string.Empty)
                Clip.tag = tag;
        }

        public void GetUObjAdditionalParams()
        {
            var box = Clip.GetComponent<BoxCollider>();
            if (box != null)
                ActivationRadius = Mathf.Max(box.size.x, box.size.y) / 2;
        }

        /// <summary>
        /// Puts the clip in the level's dynamic or static container: a layout pins it in front of
        /// its base object, a dynamic object is sorted by its y, a static one takes zCoord.
        /// </summary>
        public void UpdateZCoord(bool dynamicContainer, float zCoord, ObjectLayout layout)
        {
            GOManager.SetParent(dynamicContainer ? UObjectsController.GetDynamicContainer() : UObjectsController.GetStaticContainer(), Clip);
            if (layout != null)
            {
                var itemLayout = Clip.AddComponent<ObjectLayout>();
                itemLayout.Init(layout);
                itemLayout.FixZIndex();
            }
            else
            {
                Clip.SetZ(dynamicContainer ? Clip.transform.FixZIndex() : zCoord);
            }
        }

        /// <summary>
        /// The centre of the clip's box collider, or the clip's position without one.
        /// </summary>
        public Vector3 GetRaycastPosition()
        {
            var box = Clip.GetComponent<BoxCollider>();
            return box != null ? box.bounds.center : Clip.transform.position;
        }

        public Vector3 GetReyCastPosition()
        {
            return GetRaycastPosition();
        }

        /// <summary>
        /// An object with a used state (a "Used" child) is used once.
        /// </summary>
        public bool CanBeUsed()
        {
            return !_used;
        }

        /// <summary>
        /// True when no item is needed or a player holds the needed one.
        /// </summary>
        public bool RequiredItemStatus()
        {
            return _requiredItem == ItemTemplate.ItemTidE.no ||
                   NpcController.GetAllPlayersList().Any(e => e.GetInventory().GetCurrentItem() == _requiredItem);
        }

        /// <summary>
        /// The player uses the object: gets its item, hides the body carried into a hide-body
        /// object or sets off the trap's weapon, plays the clip's "Use" animation and, when the
        /// object has a used state, shows it and locks the nodes it blocks.
        /// </summary>
        public void Use(NpcBase npc)
        {
            npc.AddLog("Use " + aiType);
            if (_spawnedItem != ItemTemplate.ItemTidE.no)
                npc.GetInventory().AddItem(_spawnedItem);

            var weapon = GetWeapon();
            var body = npc.StatusData.CarriedBody;
            if (body != null && (weapon.WeaponType == Weapon.WeaponTypeE.HideBody ||
                                 weapon.WeaponType == Weapon.WeaponTypeE.KillAndHideBodyAfterFallAndCarriedBody))
                body.BaseAiComp.HideBody();
            else if (weapon.DamageType != Weapon.DamageTypeE.No || weapon.InstList.Count > 0)
                DamageController.PlayDamageInPosition(GetRaycastPosition(), weapon, null);

            var animator = Clip.GetComponent<tk2dSpriteAnimator>();
            if (animator != null && animator.GetClipByName("Use") != null)
                animator.Play("Use");
            if (Clip.GetChildByName("Used") != null)
            {
                _used = true;
                UObjectsController.LockBlockedNodes(this);
            }
        }

        public Weapon GetWeapon()
        {
            if (_weapon == null)
            {
                Weapon.WeaponTypeE type;
                _weapon = TrapWeapons.TryGetValue(aiType, out type)
                    ? new Weapon(type)
                    : new Weapon(Weapon.WeaponTypeE.Fist) { DamageType = Weapon.DamageTypeE.No };
                // Every player is added to the mask so a trap never damages a player.
                foreach (var player in NpcController.GetAllPlayersList())
                    _weapon.MaskId.Add(NpcController.GetNpcInstanceId(player));
                if (Owner != null)
                {
                    _weapon.PlayerOwner = true;
                    _weapon.MaskId.Add(Owner.GetinstId());
                }
            }

            return _weapon;
        }

        /// <summary>
        /// Locked while no player holds the item it needs.
        /// </summary>
        public bool GetLocked()
        {
            return !RequiredItemStatus();
        }

        /// <summary>
        /// The sign over the object (its "UObjSign" child) shows what it is.
        /// </summary>
        public void ShowUObjTypeSign()
        {
            var sign = Clip.GetChildByName("UObjSign");
            if (sign == null)
                return;
            sign.SetActive(true);
            sign.GetComponent<tk2dSpriteAnimator>().Play();
        }

        /// <summary>
        /// A sign forced on by ShowForcedUObjTypeAnimation stays until that is hidden.
        /// </summary>
        public void HideUObjTypeSign()
        {
            var sign = Clip.GetChildByName("UObjSign");
            if (sign != null && !_forcedSign)
                sign.SetActive(false);
        }

        public void ShowForcedUObjTypeAnimation(string clipName)
        {
            var sign = Clip.GetChildByName("UObjSign");
            if (sign == null)
                return;
            _forcedSign = true;
            sign.SetActive(true);
            sign.GetComponent<tk2dSpriteAnimator>().Play(clipName);
        }

        public void HideForcedUObjTypeAnimation()
        {
            var sign = Clip.GetChildByName("UObjSign");
            if (sign == null)
                return;
            _forcedSign = false;
            sign.GetComponent<tk2dSpriteAnimator>().Stop();
        }

        public UObjectSpawnerData GetSpawnerData()
        {
            return _spawnerData;
        }

        public void Destruct()
        {
            Destroy(Clip);
        }
    }
}

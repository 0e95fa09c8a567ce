/*
 * Creates, tracks and drives the level's interactive objects through one static singleton.
 * CreateUObj loads a prefab from Resources, lets GetUObjByType attach the behaviour component for
 * the requested ai type, configures it, and files it either as furniture or in the usable list.
 * That usable list is what the lookup, player-use and sign methods walk, while GetList merges both
 * lists. LockBlockedNodes marks pathfinding nodes covered by an object's "Used" colliders as
 * locked and restarts living NPCs standing on them. DestroyAllUObject destructs the listed objects
 * and empties every list, blocked nodes included, before the next level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.AchievementController;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Objects;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Weapons;
using Assets.Scripts.Workshop;
using UnityEngine;

namespace Assets.Scripts.Controllers.UObjects
{
	[ExecuteInEditMode]
	public class UObjectsController
	{
		/// <summary>
		/// Created eagerly and never replaced, so every static method below reads and writes the
		/// same fields for the life of the process; only DestroyAllUObject resets the lists.
		/// </summary>
		private static readonly UObjectsController _instance = new UObjectsController();
		private GameObject _assetRoot;
		/// <summary>
		/// Holds every created object that is neither a construction type nor AnimatedObject; use,
		/// lookup, range-reset and sign methods iterate only this list.
		/// </summary>
		private List<UObjectBase> UObjectsList = new List<UObjectBase>();
		/// <summary>
		/// Construction walls and floors plus AnimatedObject instances; reached only through
		/// GetList, DestructUObject and DestroyAllUObject.
		/// </summary>
		private List<UObjectBase> _furnitureList = new List<UObjectBase>();
		/// <summary>
		/// Filled by GetUObjByType for the HideBody type; those objects are also added to
		/// UObjectsList by CreateUObj, so they sit in both lists.
		/// </summary>
		private List<UObjectBase> HideBodyList = new List<UObjectBase>();
		/// <summary>
		/// Kept free of duplicates by AddTeleportToLockList and emptied by DestroyAllUObject.
		/// </summary>
		private List<UObjectBase> _teleportsToLockList = new List<UObjectBase>();
		private GameObject _spawnersContainer;
		private GameObject _uObjContainer;
		private GameObject _dynamicZContainer;
		private GameObject _staticZContainer;
		/// <summary>
		/// Set only by Init; CreateUObj checks it so the containers are resolved on the first
		/// creation even if Init was not called explicitly.
		/// </summary>
		private bool _isInited;

		public static UObjectsController Instance
		{
			get { return _instance; }
		}

		public UObjectsController() {}

		/// <summary>
		/// Resolves the container hierarchy by name, so the scene must hold AssetRoot &gt; Level
		/// &gt; UObjectsContainer with DynamicZ and StaticZ children; the whole container is pushed
		/// to z -10.
		/// </summary>
		public static void Init()
		{
			_instance._assetRoot = GameObject.Find("AssetRoot");
			GameObject level = _instance._assetRoot.GetChildByName("Level");
			_instance._uObjContainer = level.GetChildByName("UObjectsContainer");
			_instance._uObjContainer.SetZ(-10);
			_instance._dynamicZContainer = _instance._uObjContainer.GetChildByName("DynamicZ");
			_instance._staticZContainer = _instance._uObjContainer.GetChildByName("StaticZ");
			_instance._isInited = true;
		}

		/// <summary>
		/// Runs in a fixed order: load the prefab from "Objects/" + objPath (returning null with a
		/// log line if missing), attach the behaviour, set its type and spawned item before Init,
		/// then name, tag, required item and extra params, place and scale it, file it in a list,
		/// and finally let UpdateZCoord settle its depth from dynamicContainer, zCoord and layout.
		/// </summary>
		public static UObjectBase CreateUObj(Vector2 position, NpcBase npc, string objPath, UObjectBase.ObjectAiTypeE uObjAiType, ItemTemplate.ItemTidE requiredTid, ItemTemplate.ItemTidE spawnedItem, ItemTemplate spawnedItemData, bool dynamicContainer, float zCoord, ObjectLayout layout, string tag = "")
		{
			if (!_instance._isInited)
			{
				Init();
			}

			GameObject res = GOManager.LoadFromResources("Objects/" + objPath);

			if (res == null)
			{
				Debug.Log("Clip is null: Objects/" + objPath);

				return null;
			}

			UObjectBase uobj = GetUObjByType(res, npc, uObjAiType);
			uobj.aiType = uObjAiType;
			uobj.SetSpawnedItem(spawnedItem, spawnedItemData);
			uobj.Init(res);
			// The clip is renamed to the relative path it was loaded from, so the object's name
			// matches the path passed by the caller rather than the prefab's own name.
			uobj.Clip.name = objPath;
			uobj.AddTag(tag);
			uobj.SetRequiredItem(requiredTid);
            uobj.GetUObjAdditionalParams();

			// The z of 90 is only provisional; UpdateZCoord at the end of the method decides the
			// final depth after the object is registered.
			GOManager.SetPosition(uobj.Clip, new Vector3(position.x, position.y, 90));
			GOManager.SetScale(uobj.Clip, Vector3.one);

		    // Outside play mode the clip is gathered under a TestRoot object, created on first
		    // need, instead of being left at the scene root.
		    if (!Application.isPlaying)
		    {
                GameObject goTestRoot = GameObject.Find("TestRoot");
                if (goTestRoot == null)
                {
                    goTestRoot = new GameObject("TestRoot");
                }
                GOManager.SetParent(goTestRoot, uobj.Clip);
            }
			
			// Classification decides visibility to the rest of the class: for example a
			// ConstructionWall or AnimatedObject lands in _furnitureList and is never found by
			// GetUObjFromObject or used by UseAllInRange, while a DoorsNormal object goes to
			// UObjectsList.
			if (IsTypeStatic(uobj.aiType) || uobj.aiType == UObjectBase.ObjectAiTypeE.AnimatedObject)
			{
				_instance._furnitureList.Add(uobj);
			}
			else
			{
                _instance.UObjectsList.Add(uobj); 
			}

			uobj.UpdateZCoord(dynamicContainer, zCoord, layout);
            

			return uobj;
		}

		/// <summary>
		/// Only the two construction types count as static; AnimatedObject is not static even
		/// though CreateUObj also files it as furniture.
		/// </summary>
		public static bool IsTypeStatic(UObjectBase.ObjectAiTypeE type)
		{
		    return type == UObjectBase.ObjectAiTypeE.ConstructionWall ||
		           type == UObjectBase.ObjectAiTypeE.ConstructionFloor;
		}

		public static List<UObjectBase> GetTeleportsToLockList()
		{
			return _instance._teleportsToLockList;
		}

		/// <summary>
		/// All on an empty list yields true, so the first add succeeds; entries are compared by
		/// reference and a repeated object returns false without being added.
		/// </summary>
		public static bool AddTeleportToLockList(UObjectBase uobj)
		{
			if (_instance._teleportsToLockList.All(e => e != uobj))
			{
				_instance._teleportsToLockList.Add(uobj);

				return true;
			}

			return false;
		}

		/// <summary>
		/// In the workshop both this and GetStaticContainer return the same WorkshopController
		/// root; otherwise the containers resolved by Init are returned, so Init must have run
		/// first.
		/// </summary>
		public static GameObject GetDynamicContainer()
		{
			if(GameController.Instance.IsWorkshop)
			{
				return WorkshopController.Instance.ObjectRoot;
			}
			else
			{
				return _instance._dynamicZContainer;
			}
		}

		public static GameObject GetStaticContainer()
		{
			if (GameController.Instance.IsWorkshop)
			{
			    return WorkshopController.Instance.ObjectRoot;
			}
			else
			{
				return _instance._staticZContainer;
			}
		}

		/// <summary>
		/// Adds exactly one behaviour component to the loaded clip based on the type; several types
		/// share a class (AnimatedObject, ConstructionFloor and ConstructionWall all get
		/// UObjAnimatedObject), and a type without a case adds nothing and returns null.
		/// </summary>
		private static UObjectBase GetUObjByType(GameObject clip, NpcBase npc, UObjectBase.ObjectAiTypeE uObjAiType)
		{
			switch (uObjAiType)
			{
				case UObjectBase.ObjectAiTypeE.GasTrap:
					return clip.AddComponent<UObjGasAi>();
				case UObjectBase.ObjectAiTypeE.DoorsNormal:
					return clip.AddComponent<UObjDoorsAi>();
				case UObjectBase.ObjectAiTypeE.TreeTrap:
					return clip.AddComponent<UObjTreeAi>();
				case UObjectBase.ObjectAiTypeE.BedCover:
					return clip.AddComponent<UObjBedCoverAi>();
				case UObjectBase.ObjectAiTypeE.Newspaper:
					return clip.AddComponent<UObjNewsPaperAi>();
				case UObjectBase.ObjectAiTypeE.PsychoTrigger:
					return clip.AddComponent<UObjPsychoAi>();
				case UObjectBase.ObjectAiTypeE.BookshelfTrap:
					return clip.AddComponent<UObjBookshelfAi>();
				case UObjectBase.ObjectAiTypeE.FireExTrap:
					return clip.AddComponent<UObjFireExAi>();
				case UObjectBase.ObjectAiTypeE.ElectricBoxTrap:
					return clip.AddComponent<UObjElectricBoxAi>();
				case UObjectBase.ObjectAiTypeE.Window:
					return clip.AddComponent<UObjActiveWindowAi>();
				case UObjectBase.ObjectAiTypeE.ItemSpawner:
					return clip.AddComponent<UObjItemSpawnerAi>();
				case UObjectBase.ObjectAiTypeE.DroppedItem:
					return clip.AddComponent<UObjDroppedItem>();
				case UObjectBase.ObjectAiTypeE.Telephone:
					return clip.AddComponent<UObjTelephoneAi>();
				case UObjectBase.ObjectAiTypeE.Refrigerator:
					return clip.AddComponent<UObjKillAndHideBodyAi>();
				case UObjectBase.ObjectAiTypeE.Hatchway:
					return clip.AddComponent<UObjHatchwayAi>();
				case UObjectBase.ObjectAiTypeE.HideBody:
					// Registration in HideBodyList happens here, before CreateUObj files the same
					// object in UObjectsList, so ShowHideBodyTraps can reach it.
					UObjectBase hideBody = clip.AddComponent<UObjHideBodyAi>();
					_instance.HideBodyList.Add(hideBody);
					return hideBody;
				case UObjectBase.ObjectAiTypeE.FireBarrelTrap:
					return clip.AddComponent<UObjFireBarrelAi>();
				case UObjectBase.ObjectAiTypeE.Blood:
					return clip.AddComponent<UObjBloodAi>();
				case UObjectBase.ObjectAiTypeE.CarHorisontal:
					return clip.AddComponent<CarHorisontalAi>();
				case UObjectBase.ObjectAiTypeE.CarVertical:
					return clip.AddComponent<CarVerticalAi>();
				case UObjectBase.ObjectAiTypeE.BombWithRemoteControll:
					return clip.AddComponent<UObjBombWithRemoteControlAi>();
				case UObjectBase.ObjectAiTypeE.Summoner:
					return clip.AddComponent<UObjSummonerAi>();
				case UObjectBase.ObjectAiTypeE.InflictDamageTimer:
					return clip.AddComponent<UObjInflictDamageTimerAi>();
				case UObjectBase.ObjectAiTypeE.KillAndHideBodyAfterFall:
					return clip.AddComponent<UObjKillAndHideBodyAfterFallAi>();
				case UObjectBase.ObjectAiTypeE.DoorWithCollider:
					return clip.AddComponent<UObjDoorWithColiderAi>();
				case UObjectBase.ObjectAiTypeE.FireBBQ:
					return clip.AddComponent<UObjFireBBQAi>();
				case UObjectBase.ObjectAiTypeE.AnimatedObject:
					return clip.AddComponent<UObjAnimatedObject>();
				case UObjectBase.ObjectAiTypeE.InflictDamageInstant:
					return clip.AddComponent<UObjInflictDamageInstantAi>();
				case UObjectBase.ObjectAiTypeE.RunRoofKonga:
					return clip.AddComponent<UObjRunRoofKongaAi>();
				case UObjectBase.ObjectAiTypeE.SwimmingPoolEnter:
					return clip.AddComponent<UObjSwimmingPoolEnterAi>();
				case UObjectBase.ObjectAiTypeE.RoofFan:
					return clip.AddComponent<UObjRoofFanAi>();
				case UObjectBase.ObjectAiTypeE.RoofBreach:
					return clip.AddComponent<UObjRoofBreachAi>();
				case UObjectBase.ObjectAiTypeE.RoofBungalow:
					return clip.AddComponent<UObjRoofBungalowAi>();
				case UObjectBase.ObjectAiTypeE.RoofBreakRope:
					return clip.AddComponent<UObjRoofBreakRopeAi>();
				case UObjectBase.ObjectAiTypeE.HorseTrap:
					return clip.AddComponent<UObjHorseAi>();
				case UObjectBase.ObjectAiTypeE.ToiletTrap:
					return clip.AddComponent<UObjToiletAi>();
				case UObjectBase.ObjectAiTypeE.LogsTrap:
					return clip.AddComponent<UObjLogsAi>();
				case UObjectBase.ObjectAiTypeE.PoisonedFood:
					return clip.AddComponent<UObjPoisonedFoodAi>();
				case UObjectBase.ObjectAiTypeE.SawTrap:
					return clip.AddComponent<UObjSawAi>();
				case UObjectBase.ObjectAiTypeE.TowerTrap:
					return clip.AddComponent<UObjTowerAi>();
				case UObjectBase.ObjectAiTypeE.DoorWithColiderLocked:
					return clip.AddComponent<UObjDoorWithColiderLockedAi>();
				case UObjectBase.ObjectAiTypeE.FireTent:
					return clip.AddComponent<UObjFireTentAi>();
			    case UObjectBase.ObjectAiTypeE.Campfire:
			        return clip.AddComponent<UObjCampfireAi>();
			    case UObjectBase.ObjectAiTypeE.Motorcycle:
			        return clip.AddComponent<UObjMotorcycleAi>();
			    case UObjectBase.ObjectAiTypeE.VegasLamborgini:
			        return clip.AddComponent<UObjVegasCarAi>();
			    case UObjectBase.ObjectAiTypeE.VegasLamborginiBow:
			        return clip.AddComponent<UObjVegasCarBow>();
                case UObjectBase.ObjectAiTypeE.VegasWindow:
			        return clip.AddComponent<UObjVegasWindow>();
				case UObjectBase.ObjectAiTypeE.FrightenFire:
					return clip.AddComponent<UObjFrightenFireAi>();
				case UObjectBase.ObjectAiTypeE.SmokeGranade:
					return clip.AddComponent<UObjSmokeTrapAi>();
				case UObjectBase.ObjectAiTypeE.StrunningBomb:
					return clip.AddComponent<UObjStunningBombTimerAi>();
				case UObjectBase.ObjectAiTypeE.LawnMower:
					return clip.AddComponent<UObjLawnMowerAi>();
                case UObjectBase.ObjectAiTypeE.Wire:
                    return clip.AddComponent<UObjWireAi>();
                case UObjectBase.ObjectAiTypeE.Panda:
                    return clip.AddComponent<UObjPandaAi>();
                case UObjectBase.ObjectAiTypeE.Bull:
                    return clip.AddComponent<UObjBullAi>();
				case UObjectBase.ObjectAiTypeE.Water:
					return clip.AddComponent<UObjWaterAi>();
			    case UObjectBase.ObjectAiTypeE.BortBreach:
			        return clip.AddComponent<UObjBortBreachAi>();
			    case UObjectBase.ObjectAiTypeE.SwimmingPoolPipeEnter:
			        return clip.AddComponent<UObjSwimmingPoolPipeEnterAi>();
				case UObjectBase.ObjectAiTypeE.NeonFloor:
					return clip.AddComponent<UObjNeonFloorAi>();
				case UObjectBase.ObjectAiTypeE.Trap:
					return clip.AddComponent<UObjTrapAi>();
				case UObjectBase.ObjectAiTypeE.PoisonInjection:
					return clip.AddComponent<UObjPoisonInjectionAi>();
				case UObjectBase.ObjectAiTypeE.SharkAttack:
					return clip.AddComponent<UObjSharkAttack>();
			    case UObjectBase.ObjectAiTypeE.TutorialArrow:
			        return clip.AddComponent<UObjTutorialArrowAi>();
			    case UObjectBase.ObjectAiTypeE.SpotLightLeft:
			        return clip.AddComponent<SpotLightLeftAi>();
			    case UObjectBase.ObjectAiTypeE.SpotLightRight:
			        return clip.AddComponent<SpotLightRightAi>();
			    case UObjectBase.ObjectAiTypeE.OutsideVehicleLeftToRight:
			        return clip.AddComponent<UObjOutsideVehicleLeftToRight>();
			    case UObjectBase.ObjectAiTypeE.OutsideVehicleRightToLeft:
			        return clip.AddComponent<UObjOutsideVehicleRightToLeft>();
			    case UObjectBase.ObjectAiTypeE.RoomFire:
			        return clip.AddComponent<UObjRoomFireAi>();
			    case UObjectBase.ObjectAiTypeE.Tornado:
			        return clip.AddComponent<UObjTornadoAi>();
			    case UObjectBase.ObjectAiTypeE.Sharknado:
			        return clip.AddComponent<UObjSharknado>();
			    case UObjectBase.ObjectAiTypeE.Shotgun:
			        return clip.AddComponent<UObjShotgun>();
			    case UObjectBase.ObjectAiTypeE.AcidSmokeTrap:
			        return clip.AddComponent<UObjAcidSmokeTrapAi>();
			    case UObjectBase.ObjectAiTypeE.HalloweenTorture:
			        return clip.AddComponent<UObjTorture>();
			    case UObjectBase.ObjectAiTypeE.DoorBus:
			        return clip.AddComponent<UObjDoorBusAi>();
				case UObjectBase.ObjectAiTypeE.NinjaSmokeGrenade:
					return clip.AddComponent<UObjNinjaSmokeGrenadeAi>();
				case UObjectBase.ObjectAiTypeE.WoodmanSaw:
					var woodmanSaw = clip.AddComponent<UObjWoodmanSawAi>();
					// The component just added is fetched again to hand it the npc parameter; this
					// is the only case in the switch that uses npc.
					clip.GetComponent<UObjWoodmanSawAi>().SetPlayerNpc(npc);
					return woodmanSaw;
			    case UObjectBase.ObjectAiTypeE.BillBoard:
			        return clip.AddComponent<UObjBillboardAi>();
			    case UObjectBase.ObjectAiTypeE.Fume:
			        return clip.AddComponent<UObjFumeAi>();
			    case UObjectBase.ObjectAiTypeE.Escalator:
			        return clip.AddComponent<UObjEscalatorAi>();
			    case UObjectBase.ObjectAiTypeE.Knight:
			        return clip.AddComponent<UObjKnightAi>();
			    case UObjectBase.ObjectAiTypeE.YachtWindowsLights:
			        return clip.AddComponent<UObjYachtWindowsLights>();
			    case UObjectBase.ObjectAiTypeE.PartyBusEnvironment:
			        return clip.AddComponent<UObjPartyBusEnvironment>();
			    case UObjectBase.ObjectAiTypeE.OutsideVehicleLeftToRightFast:
			        return clip.AddComponent<UObjOutsideVehicleLeftToRightFast>();
			    case UObjectBase.ObjectAiTypeE.ElectricGate:
			        return clip.AddComponent<UObjElectricGateAi>();
            case UObjectBase.ObjectAiTypeE.RobotTrap:
                    return clip.AddComponent<UObjRobotTrapAi>();
			    case UObjectBase.ObjectAiTypeE.GreenLight:
			        return clip.AddComponent<UObjGreenLight>();
			    case UObjectBase.ObjectAiTypeE.Hydrant:
			        return clip.AddComponent<UObjHydrantAi>();
			    case UObjectBase.ObjectAiTypeE.UObjOutsideFlyRightToLeft:
			        return clip.AddComponent<UObjOutsideFlyRightToLeft>();
			    case UObjectBase.ObjectAiTypeE.ZombieTrap:
			        return clip.AddComponent<UObjTrapZombieAi>();
			    case UObjectBase.ObjectAiTypeE.AnimatedObjectRandomTime:
			        return clip.AddComponent<UObjAnimatedObjectRandomTime>();
			    case UObjectBase.ObjectAiTypeE.BusExplosion:
			        return clip.AddComponent<UObjBusExplosionAi>();
			    case UObjectBase.ObjectAiTypeE.HippyBus:
			        return clip.AddComponent<UObjHippyBusAi>();
			    case UObjectBase.ObjectAiTypeE.Tentacle:
			        return clip.AddComponent<UObjTentacleAi>();
			    case UObjectBase.ObjectAiTypeE.Eye:
			        return clip.AddComponent<UObjEyeAi>();
			    case UObjectBase.ObjectAiTypeE.YachtSmoke:
			        return clip.AddComponent<UObjYachtSmoke>();
			    case UObjectBase.ObjectAiTypeE.Tank:
			        return clip.AddComponent<UObjTankAi>();
			    case UObjectBase.ObjectAiTypeE.DestructableBarrier:
			        return clip.AddComponent<UObjDestructableBarrier>();
			    case UObjectBase.ObjectAiTypeE.Hologram:
			        return clip.AddComponent<UObjHologramAi>();
			    case UObjectBase.ObjectAiTypeE.SwampMan:
			        return clip.AddComponent<UObjSwampManAi>();
			    // Construction types reuse the animated-object behaviour; CreateUObj still files
			    // them as furniture because IsTypeStatic matches them.
			    case UObjectBase.ObjectAiTypeE.ConstructionFloor:
			        return clip.AddComponent<UObjAnimatedObject>();
			    case UObjectBase.ObjectAiTypeE.ConstructionWall:
			        return clip.AddComponent<UObjAnimatedObject>();
			    case UObjectBase.ObjectAiTypeE.KnightTrap:
			        return clip.AddComponent<UObjKnightTrapAi>();
			    case UObjectBase.ObjectAiTypeE.SawTrap2:
			        return clip.AddComponent<UObjSaw2Ai>();
			    case UObjectBase.ObjectAiTypeE.LampOil:
			        return clip.AddComponent<UObjLampOilAi>();
			    case UObjectBase.ObjectAiTypeE.Tractor:
			        return clip.AddComponent<UObjTractorAi>();
			    case UObjectBase.ObjectAiTypeE.ToxicBarrel:
			        return clip.AddComponent<UObjToxicBarrelAi>();
			    case UObjectBase.ObjectAiTypeE.BarrelBear:
			        return clip.AddComponent<UObjBarrelBearAi>();
			    case UObjectBase.ObjectAiTypeE.TV:
			        return clip.AddComponent<UObjTVAi>();
			    case UObjectBase.ObjectAiTypeE.TrapActive:
			        return clip.AddComponent<UObjTrapActiveAi>();
			    case UObjectBase.ObjectAiTypeE.BillBoardActive:
			        return clip.AddComponent<UObjBillboardActiveAi>();
			    case UObjectBase.ObjectAiTypeE.GasActive:
			        return clip.AddComponent<UObjGasActiveAi>();
			    case UObjectBase.ObjectAiTypeE.ItemRandomSpawner:
			        return clip.AddComponent<UObjItemRandomSpawnerAi>();
			    case UObjectBase.ObjectAiTypeE.Gate:
			        return clip.AddComponent<UObjGateAi>();
			    case UObjectBase.ObjectAiTypeE.Spider:
			        return clip.AddComponent<UObjSpiderAi>();
			    case UObjectBase.ObjectAiTypeE.Bat:
			        return clip.AddComponent<UObjBatAi>();
			    case UObjectBase.ObjectAiTypeE.GlassDoor:
			        return clip.AddComponent<UObjGlassDoor>();
			    case UObjectBase.ObjectAiTypeE.DogFoodMag:
			        return clip.AddComponent<UObjDogFoodMag>();
			    case UObjectBase.ObjectAiTypeE.HidePlayer:
			        return clip.AddComponent<UObjHidePlayerAi>();
			    case UObjectBase.ObjectAiTypeE.StunningBottles:
			        return clip.AddComponent<UObjStunningBottlesAi>();
			    case UObjectBase.ObjectAiTypeE.StunningBottlesMag:
			        return clip.AddComponent<UObjStunningBottlesMag>();
			    case UObjectBase.ObjectAiTypeE.DogFoodPlate:
			        return clip.AddComponent<UObjDogFoodPlate>();
			    case UObjectBase.ObjectAiTypeE.SurvCamera:
			        return clip.AddComponent<UObjSurvCam>();
			    case UObjectBase.ObjectAiTypeE.Conveyer:
			        return clip.AddComponent<UObjConveyerAi>();
			    case UObjectBase.ObjectAiTypeE.OnPlayerTrigger:
			        return clip.AddComponent<UObjOnPlayerEnterTriggerAi>();
			    case UObjectBase.ObjectAiTypeE.Cinecamera:
			        return clip.AddComponent<UObjCinecameraAi>();
			    case UObjectBase.ObjectAiTypeE.HighScraperSwitch:
			        return clip.AddComponent<UObjHighScraperSwitch>();
			    case UObjectBase.ObjectAiTypeE.PowerGenerator:
			        return clip.AddComponent<UObjPowerGenerator>();
			    case UObjectBase.ObjectAiTypeE.HighScrapperOutsideLift:
			        return clip.AddComponent<UObjHighScrapperOutsideLift>();
			    case UObjectBase.ObjectAiTypeE.BlockTable:
			        return clip.AddComponent<UobjBlockTable>();
			    case UObjectBase.ObjectAiTypeE.HighscrapperRoofLift:
			        return clip.AddComponent<UObjHighScrapperRoofLift>();
			    case UObjectBase.ObjectAiTypeE.HighScraperLight:
			        return clip.AddComponent<UObjHighScraperLight>();
			    default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Accumulates across LockBlockedNodes calls, so ChangePathIfNodeBlocked revisits nodes
		/// blocked by earlier objects as well; cleared only by DestroyAllUObject.
		/// </summary>
		private static List<TargetMono> _blockedNodes = new List<TargetMono>();

		/// <summary>
		/// Candidate nodes come from twice the activation radius, falling back to a fixed 150 when
		/// none are found; for example ActivationRadius 40 searches within 80, and an empty result
		/// retries within 150.
		/// </summary>
		public static void LockBlockedNodes(UObjectBase obj)
		{
			List<TargetMono> nodesInRange = GetNodesInRange(obj, 2 * obj.ActivationRadius);
			if (nodesInRange.Count == 0)
			{
				nodesInRange = GetNodesInRange(obj, 150);
			}
			GameObject used = GOManager.GetChildByName(obj.Clip, "Used");
			// The "Used" child is activated before its colliders are read, since Unity reports
			// empty bounds for colliders on inactive objects and no node would match.
			used.SetActive(true);
			BoxCollider[] colliders = used.GetComponents<BoxCollider>();
			// A node is locked if it lies inside any of the box colliders on "Used"; nodes outside
			// all of them stay untouched.
			foreach (var c in colliders)
			{
				foreach (var n in nodesInRange)
				{
					// A node under two overlapping colliders is listed once; DestroyAllUObject
					// empties the list with the level's objects.
					if (c.bounds.Contains(n.transform.position))
					{
						if (!_blockedNodes.Contains(n))
							_blockedNodes.Add(n);
						// Masking and locking are applied on every match, also for nodes already
						// in _blockedNodes.
						n.Masked(true);
						n.Locked = true;
					}
				}
			}
			// The pathfinding rescan is requested before NPCs are relaunched, after all matching
			// nodes have been locked.
			TargetController.NeedRescanAstar();

			//change path if npc is on path with blocked node
			ChangePathIfNodeBlocked();
		}

		/// <summary>
		/// Distance is measured in 2D from the object's raycast position, ignoring z, and uses
		/// strict less-than, so a node exactly at the radius is excluded.
		/// </summary>
		private static List<TargetMono> GetNodesInRange(UObjectBase obj, float radius)
		{
			Vector3 center = obj.GetRaycastPosition();

			return TargetController.GetAllTargets().Where(n =>
			{
				return Vector2.Distance(center, n.transform.position) < radius;
			}
			).ToList();
		}

		/// <summary>
		/// Walks the whole blocked list, not just this call's nodes; nodes with no current NPC or
		/// with a dead one are skipped, and each living occupant restarts its default behaviour.
		/// </summary>
		private static void ChangePathIfNodeBlocked()
		{
			foreach (var node in _blockedNodes)
			{
				if (node.CurrentNpc != null)
				{
					if (!node.CurrentNpc.StatusData.IsDead)
					{
						node.CurrentNpc.BaseAiComp.LaunchDefaultBeh();
					}
				}
			}
		}

		/// <summary>
		/// Matches by Unity instance ID and searches only UObjectsList, so furniture clips and a
		/// null clip both yield null.
		/// </summary>
		public static UObjectBase GetUObjFromObject(GameObject clip)
		{
			foreach (var uObj in _instance.UObjectsList)
			{
				if (clip != null && uObj.Clip != null && uObj.Clip.GetInstanceID() == clip.GetInstanceID())
				{
					return uObj;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first match in creation order, or null when no usable object has that type;
		/// furniture is not searched.
		/// </summary>
		public static UObjectBase GetUObjFromListByType(UObjectBase.ObjectAiTypeE UObjType)
		{
			foreach (var uObj in _instance.UObjectsList)
			{
				if (uObj.aiType == UObjType)
				{
					return uObj;
				}
			}
			return null;
		}

		/// <summary>
		/// Always returns a new list, empty when nothing matches, so callers may modify it freely.
		/// </summary>
		public static List<UObjectBase> GetUObjListFromListByType(UObjectBase.ObjectAiTypeE UObjType)
		{
			var uObjs = new List<UObjectBase>();
			foreach (var uObj in _instance.UObjectsList)
			{
				if (uObj.aiType == UObjType)
				{
					uObjs.Add(uObj);
				}
			}
			return uObjs;
		} 

		/// <summary>
		/// Clears the shared flag and the four per-player flags, so IsPlayerInRangeId must hold at
		/// least four entries.
		/// </summary>
		public static void ResetPlayerInRangeForAll()
		{
			foreach (var uObj in _instance.UObjectsList)
			{
				uObj.IsPlayerInRange = false;
				for (int i = 0; i < 4; i++)
				{
					uObj.IsPlayerInRangeId[i] = false;
				}
			}
		}

        /// <summary>
        /// An object is used only if it is non-null, usable, flagged in range, flagged for this
        /// player and has its required item; PlayerId is one-based, so player 1 reads slot 0. Count
        /// is re-read each pass, so objects added by a Use call are visited in the same sweep.
        /// </summary>
        public static int UseAllInRange(NpcBase npc)
        {
            int traps = 0;
            for (int i = 0; i < _instance.UObjectsList.Count; i++)
            {
                var uObj = _instance.UObjectsList[i];
                if (uObj != null && uObj.CanBeUsed() && uObj.IsPlayerInRange && uObj.IsPlayerInRangeId[npc.PlayerId-1] && uObj.RequiredItemStatus())
                {
                    uObj.Use(npc);
                    traps++;

				    // The UseTrap progress goes to the GOG or Steam achievement backend depending
				    // on the game options.
				    if(!GameOptionsController.Instance.IsGOG)
						AchievementController.Instance.ProcessAchievement(SteamStatsAndAchievements.EClientGameState.UseTrap);
				    else
						AchievementController.Instance.ProcessAchievement(GOGStatsAndAchievements.EClientGameState.UseTrap);
                    

                    // Doors, windows, pool entries and newspapers do not count as traps; any other
                    // use sends -1 to the no-traps achievement.
                    if (!uObj.IsDoor && !CompareToStatus(uObj, UObjStatus.door) &&
                        !CompareToStatus(uObj, UObjStatus.newspaper))
                    {
					    if(!GameOptionsController.Instance.IsGOG)
							AchievementController.Instance.ProcessAchievement(SteamStatsAndAchievements.EClientGameState.PassLevelWithoutTraps, -1);
					    else
							AchievementController.Instance.ProcessAchievement(GOGStatsAndAchievements.EClientGameState.PassLevelWithoutTraps, -1);
                    }
                }
            }

            return traps;
        }

		/// <summary>
		/// Builds a fresh list with usable objects first and furniture after, so changes to the
		/// result do not affect the controller.
		/// </summary>
		public static List<UObjectBase> GetList()
		{
			List<UObjectBase> list = new List<UObjectBase>(_instance.UObjectsList);
			list.AddRange(_instance._furnitureList);

			return list;
		}

		/// <summary>
		/// Consumed only by CompareToStatus; the value "no" never matches anything there.
		/// </summary>
		public enum UObjStatus
		{
			no = 0,
			door = 1,
			newspaper = 2
		}

		/// <summary>
		/// Removes the object from both main lists (Remove is a no-op where absent) before
		/// destructing it; HideBodyList and the teleport list keep it until DestroyAllUObject.
		/// </summary>
		public static void DestructUObject(UObjectBase uobj)
		{
			if (uobj == null)
			{
				return;
			}

			_instance.UObjectsList.Remove(uobj);
			_instance._furnitureList.Remove(uobj);

			uobj.Destruct();
		}

		public static void DestroyAllUObject()
		{
			// Null entries are filtered out and the result is copied with ToList, so the usable
			// list is not enumerated directly while objects destruct.
			_instance.UObjectsList.Where(e => e != null).ToList().ForEach(e => e.Destruct());
			_instance._furnitureList.ForEach(e => e.Destruct());

			// All lists, including the static blocked-node list, are emptied after the destruct
			// pass, leaving the controller ready for the next level.
			_instance.UObjectsList.Clear();
			_instance._furnitureList.Clear();
			_instance._teleportsToLockList.Clear();
			_instance.HideBodyList.Clear();
			_blockedNodes.Clear();
		}

		public static void ShowAllTypeSign()
		{
			// Locked objects get no sign when showing, while hiding is applied to every usable
			// object regardless of lock state.
			_instance.UObjectsList.ForEach(e => { if (!e.GetLocked()) {e.ShowUObjTypeSign(); }});
		}

		public static void HideAllTypeSign()
		{
			_instance.UObjectsList.ForEach(e => e.HideUObjTypeSign());
		}

		/// <summary>
		/// Acts only on HideBody objects; showing forces the trash-sign animation by its enum name,
		/// and hiding removes both the forced animation and the type sign.
		/// </summary>
		public static void ShowHideBodyTraps(bool show)
		{
			if (show)
			{
				_instance.HideBodyList.ForEach(trap =>
				{
					trap.ShowForcedUObjTypeAnimation(UObjectBase.UObjTypeAnimationE.UObjTrashSign.ToString());
				});
			}
			else
			{
				_instance.HideBodyList.ForEach(trap =>
				{
					trap.HideForcedUObjTypeAnimation();
					trap.HideUObjTypeSign();
				});
			}
		}

        /// <summary>
        /// Uses the same gating as UseAllInRange but also requires the object's weapon to be a
        /// hide-body or carried-body type; only IsDoor exempts a use from the no-traps achievement
        /// here.
        /// </summary>
        public static int UseAllKillAndHideBodyInRange(NpcBase npc)
        {
            int traps = 0;
            for (int i = 0; i < _instance.UObjectsList.Count; i++)
            {
                var uObj = _instance.UObjectsList[i];
                if (uObj != null && uObj.CanBeUsed() && uObj.IsPlayerInRange && uObj.IsPlayerInRangeId[npc.PlayerId-1] && 
					uObj.RequiredItemStatus())
                {
                    if (uObj.GetWeapon().WeaponType == Weapon.WeaponTypeE.KillAndHideBodyAfterFallAndCarriedBody ||
                        uObj.GetWeapon().WeaponType == Weapon.WeaponTypeE.HideBody)
                    {
                        uObj.Use(npc);
                        traps++;

					    if(!GameOptionsController.Instance.IsGOG)
							AchievementController.Instance.ProcessAchievement(SteamStatsAndAchievements.EClientGameState.UseTrap);
					    else
							AchievementController.Instance.ProcessAchievement(GOGStatsAndAchievements.EClientGameState.UseTrap);
                        

                        if (!uObj.IsDoor)
                        {
						    if(!GameOptionsController.Instance.IsGOG)
								AchievementController.Instance.ProcessAchievement(SteamStatsAndAchievements.EClientGameState.PassLevelWithoutTraps, -1);
						    else
								AchievementController.Instance.ProcessAchievement(GOGStatsAndAchievements.EClientGameState.PassLevelWithoutTraps, -1);
                        }
                    }
                }
            }

            return traps;
        }

        /// <summary>
        /// Compares the runtime type name as a string, so only those exact classes match, and a
        /// renamed or derived class would not; a null object or the "no" status returns false.
        /// </summary>
        public static bool CompareToStatus(UObjectBase uObj, UObjStatus status)
        {
            if (uObj == null)
                return false;
            switch (status)
            {
                case UObjStatus.door:
                    if ((uObj.GetType().Name == "UObjActiveWindowAi") ||
                        uObj.GetType().Name == "UObjSwimmingPoolEnterAi" ||
                        uObj.GetType().Name == "UObjSwimmingPoolPipeEnterAi") 
                        return true;
                    break;
                case UObjStatus.newspaper:
                    if (uObj.GetType().Name == "UObjNewsPaperAi")
                        return true;
                    break;
            }
            return false;
        }
    }
}

using System.Collections.Generic;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using UnityEngine;

namespace Assets.Scripts.Char
{
    /// <summary>
    /// The AI component of a player character: the player's input drives it. While the players
    /// have control it reads the keyboard into the player's ControllData each frame and, unless
    /// the character is out of control (stunned), moves the player, attacks with its weapon, uses
    /// the objects in range and its item, and carries a body while the pick-body key is held. A
    /// dead or arrested player takes no input, nor does any while the game is paused. It reads
    /// after every Update, its keyboard's and the pause menu's among them.
    /// </summary>
    public class CharLogic : NpcBaseAi
    {
        /// <summary>
        /// Walking pace in units a second, an NPC's on its path (AIPath: 3 units a physics tick).
        /// </summary>
        private const float WalkSpeed = 150f;

        /// <summary>
        /// The weapon each item is used with.
        /// </summary>
        private static readonly Dictionary<ItemTemplate.ItemTidE, Weapon.WeaponTypeE> ItemWeapons =
            new Dictionary<ItemTemplate.ItemTidE, Weapon.WeaponTypeE>
            {
                { ItemTemplate.ItemTidE.NinjaSmokeGranade, Weapon.WeaponTypeE.ThrowGrenadeSmokeNinja },
                { ItemTemplate.ItemTidE.HellsingHolyWater, Weapon.WeaponTypeE.HollyWaterBottle }
            };

        private KeyboardInputMapper _keyboard;

        /// <summary>
        /// With two players on one keyboard, each reads its own keys of the controls page through
        /// a mapper of its own: player 1 the main keys, player 2 the alternative ones.
        /// </summary>
        private void Start()
        {
            _keyboard = FindObjectOfType<KeyboardInputMapper>();
            if (!KeyboardInputMapperData.TwoPlayersOnKeyboard)
                return;
            _keyboard = gameObject.AddComponent<KeyboardInputMapper>();
            _keyboard.ChangeKeyboardContext(Npc.PlayerId == 1
                ? KeyboardInputMapperData.KeyboardInputKeyE.Main
                : KeyboardInputMapperData.KeyboardInputKeyE.Alt);
        }

        private void LateUpdate()
        {
            if (!GameController.Instance.PlayerCanControll || GameController.Instance.IsPaused
                || Npc.StatusData.IsDead || Npc.StatusData.IsArrested)
                return;
            var data = Npc.GetNpcControllData();
            ReadKeyboard(data);
            if (!Npc.StatusData.CanBeControlled)
                return;

            Move(data);
            if (data.Attack && GameController.Instance.PlayerCanAttack)
            {
                Npc.CurrWeapon.VictimsCount = 0;
                DamageController.PlayDamageInPosition(Npc.GetReyCastPosition(), Npc.CurrWeapon, Npc);
            }
            if (data.Use)
                UObjectsController.UseAllInRange(Npc);
            Weapon.WeaponTypeE itemWeapon;
            if (data.UseItem && ItemWeapons.TryGetValue(Npc.GetInventory().GetCurrentItem(), out itemWeapon))
                DamageController.PlayDamageInPosition(Npc.GetReyCastPosition(), new Weapon(itemWeapon), Npc);

            if (data.PickBody && Npc.StatusData.CarriedBody == null)
                PickBody();
            else if (!data.PickBody && Npc.StatusData.CarriedBody != null)
                DropBody();
            if (Npc.StatusData.CarriedBody != null)
                Npc.StatusData.CarriedBody.SetPostion(Npc.GetReyCastPosition());
        }

        private void ReadKeyboard(ControllData data)
        {
            data.PlayerId = Npc.PlayerId;
            data.Hor = _keyboard.GetAxis("Horizontal");
            data.Vert = _keyboard.GetAxis("Vertical");
            data.Walk = data.Hor != 0f || data.Vert != 0f;
            data.Attack = _keyboard.GetAction(GameEventE.Attack);
            data.Aiming = _keyboard.GetAction(GameEventE.ShowSuspect);
            data.Sprint = _keyboard.GetAction(GameEventE.Sprint);
            data.Dance = _keyboard.GetAction(GameEventE.Dance);
            data.Use = _keyboard.GetAction(GameEventE.UseEnvironment);
            data.PickBody = _keyboard.GetAction(GameEventE.PickBody);
            data.UseItem = _keyboard.GetAction(GameEventE.UseItem);
        }

        /// <summary>
        /// Walks the way the axes point, a diagonal no faster than a straight line, and faces left
        /// or right as it goes.
        /// </summary>
        private void Move(ControllData data)
        {
            if (!data.Walk)
                return;
            var direction = Vector3.ClampMagnitude(new Vector3(data.Hor, data.Vert, 0f), 1f);
            Npc.GetNpcCompsData().CharController.Move(direction * WalkSpeed * Time.deltaTime);
            Npc.ParamsData.SetLastForce(direction);
            if (data.Hor != 0f)
                Npc.StatusData.IsFlipped = data.Hor < 0f;
        }

        /// <summary>
        /// Takes the body NpcController offers this player: it stops blocking and being hit, and
        /// the hide-body traps show their signs while it is carried.
        /// </summary>
        private void PickBody()
        {
            var body = NpcController.GetBodytoPick(Npc);
            if (body == null)
                return;
            Npc.StatusData.CarriedBody = body;
            NpcController.SetCollidersActive(body, false);
            UObjectsController.ShowHideBodyTraps(true);
        }

        /// <summary>
        /// Lets go of the carried body: into a hide-body trap in range, which takes it, or else on
        /// the spot, where it blocks and can be hit again.
        /// </summary>
        private void DropBody()
        {
            var body = Npc.StatusData.CarriedBody;
            if (UObjectsController.UseAllKillAndHideBodyInRange(Npc) == 0)
                NpcController.SetCollidersActive(body, true);
            Npc.StatusData.CarriedBody = null;
            UObjectsController.ShowHideBodyTraps(false);
        }
    }
}

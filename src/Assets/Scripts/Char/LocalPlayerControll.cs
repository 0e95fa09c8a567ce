using InControl;
using UnityEngine;

namespace Assets.Scripts.Char
{
    /// <summary>
    /// Ties a local player id to an input type and an InControl device. Meta identifies the device
    /// for CheckUnique.
    /// </summary>
    public class LocalPlayerControll
    {
        /// <summary>
        /// Players Identifier Number.
        /// </summary>
        public int Id;

        /// <summary>
        /// Who will control the player(The Keyboard or the Pad).
        /// </summary>
        public PlayerControll ControllType;

        public string Meta;

        /// <summary>
        /// InControl Device Input.
        /// </summary>
        public InputDevice Device;

        /// <summary>
        /// Is Player Active (true if this player will involved in battle).
        /// </summary>
        public bool Activated;

        public bool IsReady;

        public bool CanBeUpdated;

        public LocalPlayerControll()
        {

        }

        /// <summary>
        /// Keyboard players match only the literal "Keyboard", whatever Meta holds. Other types
        /// compare their own Meta, so Meta must be non-null, which it is not after Destruct.
        /// </summary>
        public bool CheckUnique(string meta)
        {
            if (ControllType == PlayerControll.Keyboard)
            {
                return meta.Equals("Keyboard");
            }

            return Meta.Equals(meta);
        }

        /// <summary>
        /// Choise a control, Keyboard or Gamepad.
        /// </summary>
        public enum PlayerControll
        {
            Keyboard,
            Pad,
            KeyboardAlt
        }

        /// <summary>
        /// Returns the player to the unassigned state: Id -1, no device, all flags off.
        /// ControllType is left as it was.
        /// </summary>
        public void Destruct()
        {
            Id = -1;
            Device = null;
            Activated = false;
            IsReady = false;
            CanBeUpdated = false;
            Meta = null;
        }

        public override string ToString()
        {
            return "Id:" + Id + " PlayerControll:" + ControllType + " Device:" + Device;
        }
    }
}

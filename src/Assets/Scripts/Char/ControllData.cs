/*
 * Holds one player's input state for a single moment: a player id, button flags and two axis
 * values. The class is serializable, and CopyData overwrites one instance's fields with another's.
 */
using System;

namespace Assets.Scripts.Char
{

    [System.Serializable()]
    public class ControllData
    {
        public int PlayerId;
        public bool Attack;
        public bool Aiming;
        public bool Sprint;
        public bool Dance;
        public bool Use;
        public bool PickBody;
        public bool UseItem;
        public bool Walk;
        public float Hor;
        public float Vert;

        public ControllData()
        {

        }

        /// <summary>
        /// Copies every field, PlayerId included, from fromData into toData. The target object is
        /// reused rather than replaced, and either argument being null throws.
        /// </summary>
        public static void CopyData(ControllData fromData, ControllData toData)
        {
            toData.PlayerId = fromData.PlayerId;
            toData.Attack = fromData.Attack;
            toData.Aiming = fromData.Aiming;
            toData.Sprint = fromData.Sprint;
            toData.Dance = fromData.Dance;
            toData.Use = fromData.Use;
            toData.PickBody = fromData.PickBody;
            toData.UseItem = fromData.UseItem;
            toData.Walk = fromData.Walk;
            toData.Hor = fromData.Hor;
            toData.Vert = fromData.Vert;
        }
    }
}

/*
 * Runs an electrified floor trap. Create adds every player's id to the weapon's mask so the trap's
 * hits skip players, shows the electricity animation and schedules LaunchDamage after a 15 timer.
 * While the weapon has fewer than 3 victims, LaunchDamage hits around the clip position, flashes,
 * starts the sound and schedules RemoveTrap after 300. Once the weapon has 3 victims, LaunchDamage
 * removes the trap instead. RemoveTrap stops the flash, clears the timers, plays the "Hide"
 * animation and stops the electricity sound.
 */
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using UnityEngine;

namespace Assets.Scripts.Weapons
{
    public class ElectrisityFloorPool : WeaponInstBase
    {
        private tk2dSpriteAnimator electricity;
        private tk2dSpriteAnimator flashAnim;
        private float locaX, locaY;
        /// <summary>
        /// Guards LaunchAudio so the looping electricity sound starts at most once per trap.
        /// </summary>
        private bool audioStarted;

        public override void Create(NpcBase npc, WeaponInstDescriptior inst)
        {
            base.Create(npc, inst);
            foreach (var player in NpcController.GetAllPlayersList())
            {
                WeaponDamage.MaskId.Add(NpcController.GetNpcInstanceId(player));
            }
            electricity = Clip.GetComponent<tk2dSpriteAnimator>();
            flashAnim = GOManager.GetChildByName(electricity.gameObject, "Flash").GetComponent<tk2dSpriteAnimator>();
            electricity.gameObject.SetActive(true);
            GOManager.SetParent(Clip, electricity.gameObject, true);
            GOManager.SetZ(electricity.gameObject, -0.001f);
            AddTimer(15, LaunchDamage);
        }

        private void LaunchDamage()
        {
            // VictimsCount lives on WeaponDamage, so a trap whose weapon has reached 3 victims
            // removes itself on this call.
            if (WeaponDamage.VictimsCount < 3)
            {
                // There is no attacker npc, so the melee reach test uses the trap position alone.
                DamageController.PlayDamageInPosition(Clip.transform.position, WeaponDamage, null);
            }
            else
            {
                RemoveTrap();
                return;
            }
            flashAnim.gameObject.SetActive(true);
            flashAnim.Play();
            AddTimer(300, RemoveTrap, true);
            LaunchAudio();
        }

        public override void CollisionImpulse(Collision collision)
        {
        }

        private void LaunchAudio()
        {
            if (audioStarted)
            {
                return;
            }
            audioStarted = true;         
            var npc = NpcController.GetPlayer(GetUserId());
            // The sound starts only if the owning player exists, has a clip and is within 100
            // units of the trap. Otherwise it never plays for this trap, because audioStarted is
            // already set.
            if (npc != null && npc.GetNpcCompsData().Clip != null &&
                Vector3.Distance(npc.GetNpcCompsData().Clip.transform.position, Clip.transform.position) <
                100f)
            {               
                AudioController.Instance.PlayAudio(AudioController.Instance.S_ELECTRICITY, AudioController.ChannelTypeE.Effects,true);
                AudioController.Instance.SetSoundProps(AudioController.Instance.S_ELECTRICITY, Clip.transform.position,
                    150f, 50f,
                    null);
            }
        }

        private void RemoveTrap()
        {
            flashAnim.gameObject.SetActive(false);
            flashAnim.Stop();
            DeleteTimers();
            electricity.Play("Hide");
            AudioController.Instance.StopAudio(AudioController.Instance.S_ELECTRICITY);
        }
    }
}

/*
 * Base for objects a weapon leaves in the world. Create loads the prefab named by the descriptor's
 * Path, attaches a WeaponInstCollisionListener, builds the damage Weapon from the descriptor's
 * DamageType and registers UpdateClipObject with the fixed-frame loop. On each fixed tick, every
 * timer added through AddTimer is advanced and the clip's Z is corrected. Destruct unregisters the
 * update, destroys the clip and sets the flag that stops the timer loop partway through.
 * Subclasses call base.Create first and must check Clip and UserNpc themselves.
 */
using System.Collections.Generic;
using Assets.Scripts.Core;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using GameObjectManager = Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using System;
using UnityEngine;

namespace Assets.Scripts.Weapons
{
  public abstract class WeaponInstBase
  {
    private List<TimerCustom> _timerList = new List<TimerCustom>();
    protected WeaponInstCollisionListener CollisionListenerComp;
    protected TaskExecutor TaskManager = new TaskExecutor();
    public GameObject Clip;
    public abstract void CollisionImpulse(Collision coll);
    protected WeaponInstDescriptior instData;

    private bool _isDestructed = false;

    protected NpcBase UserNpc;
    /// <summary>
    /// Holds a Fist weapon until Create replaces it with the descriptor's weapon type.
    /// </summary>
    protected Weapon WeaponDamage = new Weapon(Weapon.WeaponTypeE.Fist);
    private bool _updateZindex = true;

    public virtual void Create(NpcBase npc, WeaponInstDescriptior instDescriptor)
    {
      instData = instDescriptor;
      UserNpc = npc;
      Clip = GameObjectManager.GOManager.LoadFromResources("Weapons/" + instDescriptor.Path);
      // When loading fails, the update is never registered and CollisionListenerComp stays null.
      if (Clip == null)
      {
        Debug.Log("Clip is null: " + "Weapons/" + instDescriptor.Path);
        return;
      }
      CollisionListenerComp = Clip.AddComponent<WeaponInstCollisionListener>();
      WeaponDamage = new Weapon(instData.DamageType);
      FrameCreator.AddFixed(UpdateClipObject);
    }

    public int GetUserId()
    {
      if (UserNpc != null)
      {
        return UserNpc.PlayerId;
      }
      // Returns 0 when the instance has no owner.
      return 0;
    }

    public virtual void AddMaskToWeapon(List<int> maskList)
    {
      // Appends masks without removing duplicates.
      WeaponDamage.MaskId.AddRange(maskList);
    }

    private void UpdateClipObject()
    {
      for (int i = 0; i < _timerList.Count; i++)
      {
        _timerList[i].ProcessTimer();
        // A timer callback may call Destruct, which nulls Clip. Stopping here avoids running
        // further timers and the Z update on a destroyed clip.
        if (_isDestructed)
        {
          break;
        }
      }
      if (_isDestructed)
        return;

      if (_updateZindex)
      {
        float zIndex = GameObjectManager.GOManager.FixZIndex(Clip.transform);
        GameObjectManager.GOManager.SetZ(Clip, zIndex, false);
      }
    }

    /// <summary>
    /// ticks are fixed-update ticks, not seconds.
    /// </summary>
    public void AddTimer(int ticks, Action onComplete, bool nullAfterComplete = true)
    {
      var timer = new TimerCustom();
      timer.InitTimer(ticks, onComplete, nullAfterComplete);
      _timerList.Add(timer);
    }

    /// <summary>
    /// Callable from inside a timer callback; the running loop then continues over whatever the
    /// list holds afterwards.
    /// </summary>
    public void DeleteTimers()
    {
      _timerList.Clear();
    }

    public virtual void Destruct()
    {
      FrameCreator.RemoveFixed(UpdateClipObject);
      DeleteTimers();
      TaskManager.Clean();
      TaskManager.Destruct();
      UnityEngine.Object.Destroy(Clip);
      // The flag is set after Destroy, so UpdateClipObject, if it is still running in this tick,
      // stops before it touches Clip.
      _isDestructed = true;
      Clip = null;
    }
  }
}

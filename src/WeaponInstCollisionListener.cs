/*
 * Forwards Unity's OnCollisionEnter to the WeaponInstBase linked by Init; any collision before
 * Init is dropped.
 */
using Assets.Scripts.Weapons;
using UnityEngine;

public class WeaponInstCollisionListener: MonoBehaviour
{
	private WeaponInstBase _baseInstComp;
	public void Init(WeaponInstBase baseInstComp)
	{
		_baseInstComp = baseInstComp;
	}	

	private void OnCollisionEnter(Collision c)
	{
		if (_baseInstComp != null)
		{
			_baseInstComp.CollisionImpulse(c);
		}
	}
}

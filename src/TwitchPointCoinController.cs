/*
 * Tracks point coins placed in the world by id. AddPointCoin moves the position away from existing
 * coins until it is more than 30 units from all of them, creates the coin hidden and sends its
 * random id to the server with ServerRequest.GeneratePointCoin. UpdatePointCoin shows the coin
 * with a code, and RemovePointCoin destroys it; both find the coin by id.
 */
using System;
using System.Collections.Generic;
using App.Server;
using App.View;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

public class TwitchPointCoinController 
{
	private List<TwitchPointCoin> list = new List<TwitchPointCoin>();

	public TwitchPointCoinController ()
	{
	
	}

	public void AddPointCoin (Vector3 position)
	{
		Debug.Log ("attaempt to create point");
		PickSuitablePositionAndCreate (position);
	}
	
	public void UpdatePointCoin (int id, string code)
	{
		Debug.Log ("UpdatePointCoin "+id);
		foreach (TwitchPointCoin item in list) {
			if(item.CompareIdTo(id)){
				item.UpdatePointCoin(code);
			}
		}
	}

	/// <summary>
	/// If several coins share the id, only the last one in the list is removed.
	/// </summary>
	public void RemovePointCoin (int id)
	{
		Debug.Log ("RemovePointCoin = "+id);
		TwitchPointCoin found = null;
		foreach (TwitchPointCoin item in list) {
			if(item.CompareIdTo(id)){
				found = item;
			}
		}
		if(found == null){
			return;
		}
		
		list.Remove(found);
		found.Destruct();
	}

	public void Destruct ()
	{
		foreach (TwitchPointCoin item in list) {
			item.Destruct();
		}
		list.Clear ();
	}

	/// <summary>
	/// If any coin lies within 30 units, it retries at pos plus (5, 15, 0); count reaches 0 only
	/// when every coin passed. With one coin at the origin, (0,0,0) fails, (5,15,0) is about 15.8
	/// away and fails, and (10,30,0) is about 31.6 away and is accepted.
	/// </summary>
	private void PickSuitablePositionAndCreate (Vector3 pos)
	{

		int total = list.Count;
		int count = total;
		for (int i = 0; i < total; i++) {
			TwitchPointCoin item = list [i];
			if(!item.IsNewPositionSuitable(pos)){
				PickSuitablePositionAndCreate(pos+new Vector3(5, 15, 0));
				return;
			}else{
				count --;
			}
		}
			
		if (count == 0) {
			TwitchPointCoin coin = new TwitchPointCoin();
			// The id ranges from 100 to 9999, since the upper bound is excluded.
			int id = UnityEngine.Random.Range(100, 10000);
			coin.Init(id, pos);
			this.list.Add (coin);
			ServerRequest.GeneratePointCoin(id);
		}
	}


	public class TwitchPointCoin
	{
		private int id;
		private GameObject clip;
		private TKText label;
		private string code;
		private Vector3 position;

		public TwitchPointCoin ()
		{
		
		}

		public void Init (int anId, Vector3 aPosition)
		{
			// The coin stays hidden until UpdatePointCoin gives it a code.
			clip = GameObject.Instantiate(NpcCompsFarm.Instance.tsPointCoin) as GameObject;
			label = new TKText(clip.GetChildByName("Label"));
			clip.SetActive(false);
			id = anId;
			position = aPosition;
			GOManager.SetPosition(clip, position);
		}

		public void UpdatePointCoin (string aCode)
		{
			code = aCode;
			label.SetText(code.ToUpper());
			clip.SetActive(true);
		}

		public void Destruct ()
		{
			label = null;
			// The object is destroyed after a delay of 1 second.
			GameObject.Destroy(this.clip, 1.0f);
		}

		public bool CompareIdTo (int anId)
		{
			return id == anId;
		}

		public bool IsNewPositionSuitable (Vector3 pos)
		{
			return Vector3.Distance(pos, position) > 30;
		}
	}
}

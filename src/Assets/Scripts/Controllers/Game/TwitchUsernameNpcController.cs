/*
 * Shows a chat username on a label above an NPC and, while a name is set, asks the server every
 * requestPeriod seconds (15) to add points for that user, showing "+10pt" in the NPC's dialog.
 * Init must run first: it stores the NPC and hides the label. SetName shows the label and
 * registers AddPoints with the frame scheduler; DisableName and Destruct unregister it.
 */
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using UnityEngine;
using System;
using App.Server;
using App.View;

namespace Assets.Scripts.Controllers.Game
{
	public class TwitchUsernameNpcController : MonoBehaviour
	{
		private NpcBase npc;
		private float timer;
		private GameObject _clip;
		private TKText _message;
		private string userName = string.Empty;
		private bool hasName;
		private float requestPeriod = 15;

		public TwitchUsernameNpcController ()
		{
		
		}

		public void Init (NpcBase aNpc)
		{
			npc = aNpc;
			_clip = gameObject;
			_clip.SetActive (false);
			_message = new TKText(this._clip.GetChildByName("Message"));
			_message.SetText(string.Empty);
		}

		public void Destruct ()
		{
			_message = null;
			FrameCreator.RemoveNormal(AddPoints);
			GOManager.Destroy(_clip);
		}

		public void SetName (string text)
		{
			userName = text;
			_message.SetText(text.ToUpper());
			_clip.SetActive(true);
			hasName = true;
			FrameCreator.AddNormal(AddPoints);
		}

		public void DisableName ()
		{
			_message.SetText(string.Empty);
			_clip.SetActive(false);
			hasName = false;
			userName = string.Empty;
			FrameCreator.RemoveNormal(AddPoints);
		}

		public bool HasName ()
		{
			return hasName;
		}

		/// <summary>
		/// timer adds up frame deltas and is reset to 0 after each request, so any overshoot past
		/// 15 seconds is dropped; DisableName does not reset it, so a later name may get its first
		/// points sooner.
		/// </summary>
		private void AddPoints ()
		{
			timer += Time.deltaTime;
			if(timer >= requestPeriod){
				timer = 0;
				ServerRequest.AddPointsToExistedUser(userName);
				npc.GetDialogController().ShowDialogTextAndRemoveOnTimer("+10pt", 150);
			}
		}

		public string GetTwitchUserName ()
		{
			return userName;
		}
	}
}

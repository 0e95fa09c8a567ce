/*
 * Throttles session refreshes: UpdateUserList sends ServerRequest.UpdateTwitchSession at most once
 * every refreshRate (2) seconds of real time.
 */
using App.Server;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
	public class UpdateUserListController : MonoBehaviour
	{
		private long lastRequest;
		private long refreshRate = 2;

		public UpdateUserListController ()
		{
		
		}

		public void Init ()
		{
			lastRequest = (long) Time.realtimeSinceStartup;
		}

		public void Destruct ()
		{
		
		}

		public void UpdateUserList ()
		{
			// lastRequest is truncated to whole seconds: a request at 10.7 s stores 10, so the
			// next one is sent once time passes 12.
			if(lastRequest + refreshRate < Time.realtimeSinceStartup){
				lastRequest = (long) Time.realtimeSinceStartup;
				ServerRequest.UpdateTwitchSession();
			}
		}
	}
}

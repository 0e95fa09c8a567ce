/*
 * Runs chat-vote rounds: three randomly drawn trigger actions are offered, votes from chat (or one
 * random vote in offline mode) are counted, and the winner is fired through the trigger
 * controller. Init reads the options, places the panel and starts the first round. StartNewRound
 * fills activeList from templateList and registers CheckRoundController with the frame scheduler;
 * after roundDuration frames that calls CheckResults. CheckResults fires the winner, adds it to
 * usedList so it is not offered again, and registers NewRoundController, which starts the next
 * round after pauseDuration frames. currentState gates both AddCommand and StartNewRound, and the
 * connection checks stop the round timers when the socket drops and restart a round once it comes
 * back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game.TriggerController;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Npc;
using Assets.Scripts.View.Interface;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.Twitch
{
	public class TwitchInteractionController : MonoBehaviour
	{
		private static TwitchInteractionController instance = new TwitchInteractionController();
		
		public TwitchInteractionPanel twitchInteractionPanel;
		
		/// <summary>
		/// These defaults apply only until Init replaces them from the options.
		/// </summary>
		private int roundDuration = 3*60*60;
		/// <summary>
		/// Both durations are compared against differences of Time.frameCount, so they are frame
		/// counts; Init sets them to the option value times 60, e.g. an option value of 30 gives
		/// 1800 frames.
		/// </summary>
		private int pauseDuration = 3*60*60;
		/// <summary>
		/// The three actions on offer this round, in slot order 0 to 2, matching the vote commands
		/// "1", "2", "3" and the panel indices.
		/// </summary>
		private List<TwitchAction> activeList = new List<TwitchAction> ();
		/// <summary>
		/// Candidates for the next draw, rebuilt by PickUpSuitableActions; StartNewRound removes
		/// each drawn action, so no action fills two slots in one round.
		/// </summary>
		public List<TwitchAction> templateList = new List<TwitchAction> ();
		/// <summary>
		/// Winners already played; they are kept out of templateList until too few candidates
		/// remain, and then the list is cleared.
		/// </summary>
		private List<TwitchAction> usedList = new List<TwitchAction> ();
		/// <summary>
		/// Sum of counted votes over all three slots this round; it is the denominator for the
		/// panel's progress bars.
		/// </summary>
		private int totalVotes;

		/// <summary>
		/// Nicks whose vote was counted this round, stored as both key and value; cleared in
		/// StartNewRound.
		/// </summary>
		private Hashtable votedInCurrentRound = new Hashtable ();

		private bool IsInit;
		public TwitchInteractionStateE currentState;
		
		//time
		private int newRoundTime;
		/// <summary>
		/// Frame at which the pause after results began; NewRoundController measures pauseDuration
		/// from here.
		/// </summary>
		private int newActionTime;
		/// <summary>
		/// Frame of the last check in CheckConnectionFrame, used to run that check at most once per
		/// 300 frames.
		/// </summary>
		private int lastConnectionCheck;

		public enum TwitchInteractionStateE
		{
			no = 0,
			newRound = 1,
			checkResults = 2,
			playResults = 3,
		}

		private List<TimerCustom> timerList = new List<TimerCustom> ();
		/// <summary>
		/// Set false by a failed CheckConnection and true by CheckReconection, so a round is
		/// restarted only on the change from disconnected to connected.
		/// </summary>
		private bool connected;
		/// <summary>
		/// In offline mode CheckTwitchConnect always succeeds, each round gets one random vote, and
		/// the one-vote-per-nick rule is skipped.
		/// </summary>
		private bool offlineMode;
		
		public static TwitchInteractionController Instance
		{
			get { return TwitchInteractionController.instance; }
		}
		
		private Assets.Scripts.Core.TaskManager.TaskExecutor taskManager = new Assets.Scripts.Core.TaskManager.TaskExecutor();
		
		/// <summary>
		/// Must run before the other members, since it resolves twitchInteractionPanel, which
		/// StartNewRound, CheckResults and AddCommand use without a null check.
		/// </summary>
		public void Init()
		{
			twitchInteractionPanel = GameController.Instance.GuiContainer.GetChildByName("TwitchInteractionPanel").GetComponent<TwitchInteractionPanel>();

			// On this level the panel is hidden and the method returns before IsInit is set, so
			// Disable later does nothing.
			if (GameController.Instance.currentLevelNum == 21)
			{
				twitchInteractionPanel.gameObject.SetActive(false);
				return;
			}

			Assets.Scripts.Core.AlignManager.Aligner aligner = twitchInteractionPanel.GetComponent<Assets.Scripts.Core.AlignManager.Aligner>();
			aligner.Vertical = Assets.Scripts.Core.AlignManager.Aligner.VerticalPosition.Bottom;
			aligner.OffsetY = -10;
			if (GameOptionsController.Instance.IsTwitchPositionTopEnable())
			{
				aligner.Vertical = Assets.Scripts.Core.AlignManager.Aligner.VerticalPosition.Top;
				aligner.OffsetY = -30;
			}
			
			offlineMode = GameOptionsController.Instance.IsTwitchOfflineEnable();
			// Either online Twitch or offline mode turns the feature on; otherwise the panel is
			// hidden and no frame callbacks are registered.
			if (GameOptionsController.Instance.IsTwitchEnable () || offlineMode) {
				twitchInteractionPanel.Init();
				twitchInteractionPanel.Clip.SetActive(true);
				
				IsInit = true;
				// State is reset to no before StartNewRound, whose guard returns early while a
				// round or its result is running.
				currentState = TwitchInteractionStateE.no;

				roundDuration = GameOptionsController.Instance.GetTwitchVoteDurationInt()*60;
				pauseDuration = GameOptionsController.Instance.GetTwitchPauseDurationInt()*60;
				StartNewRound ();

				if(GameOptionsController.Instance.IsTwitchChatEnable()){
					GameController.Instance.twitchIRC.SendMessage ("NEW EVENT, VOTE NOW!");
					GameController.Instance.twitchIRC.SendMessage ("Place your votes in the chat! Use 1, 2, or 3 to vote");
				}

				// Connection polling is registered only online; offline the connection check
				// always passes.
				if(!offlineMode){
					FrameCreator.AddNormal (CheckReconection, 0.5f, false);
					FrameCreator.AddNormal (CheckConnectionFrame, 0.5f, false);
				}
			} else {
				twitchInteractionPanel.gameObject.SetActive(false);
			}
		}
		
		/// <summary>
		/// Returns early when disconnected, also unregistering both round timers so nothing
		/// advances until CheckReconection calls here again, or when a round or result is already
		/// running. Otherwise it clears the last round, draws three distinct actions into slots 1
		/// to 3 and starts the round timer.
		/// </summary>
		public void StartNewRound()
		{			
			if (!CheckConnection ()) {
				FrameCreator.RemoveNormal (NewRoundController);
				FrameCreator.RemoveNormal (CheckRoundController);
				return;
			}
			
			if (currentState.Equals (TwitchInteractionStateE.newRound) || currentState.Equals(TwitchInteractionStateE.playResults)) {
				return;
			}

			votedInCurrentRound.Clear ();
			activeList.Clear ();
			// Tasks queued on the old executor are cleaned before a fresh executor replaces it.
			taskManager.Clean();
			taskManager = null;
			taskManager = new Assets.Scripts.Core.TaskManager.TaskExecutor();

			InitTwitchActions ();
			currentState = TwitchInteractionStateE.newRound;
			
			twitchInteractionPanel.ShowVoteActionLogo();
			twitchInteractionPanel.UpdateTwitchInfo(TwitchInteractionPanel.TWITCH_INFO_VOTE);

			totalVotes = 0;

			// Three slots cannot be filled even after InitTwitchActions forgot the used actions,
			// so the whole controller is torn down.
			if (templateList.Count < 3) {
				Destruct ();
				return;
			}

			// The pause timer is removed and the round timer registered; CheckRoundController
			// measures roundDuration from newRoundTime.
			newRoundTime = Time.frameCount;
			FrameCreator.RemoveNormal (NewRoundController);
			FrameCreator.AddNormal (CheckRoundController, 0.2f, false);
			
			twitchInteractionPanel.DisableActiveBg();
			twitchInteractionPanel.RestoreProgressBar();
			twitchInteractionPanel.AnimateProgressBar(roundDuration);

			// Each draw takes a random index and removes that action: with 5 candidates the draws
			// pick from indices 0 to 4, then 0 to 3, then 0 to 2, giving three different actions.
			TwitchAction tempAction = templateList[UnityEngine.Random.Range(0, templateList.Count)];
			tempAction.SetAltCommand("1");
			activeList.Add(tempAction);
			templateList.Remove(tempAction);
			twitchInteractionPanel.SetActionTitle(0, tempAction.GetName(), tempAction.GetAltCommand());
			twitchInteractionPanel.UpdateProgress(0, 0,0);

			tempAction = templateList[UnityEngine.Random.Range(0, templateList.Count)];
			tempAction.SetAltCommand("2");
			activeList.Add(tempAction);
			templateList.Remove(tempAction);
			twitchInteractionPanel.SetActionTitle(1, tempAction.GetName(), tempAction.GetAltCommand());
			twitchInteractionPanel.UpdateProgress(1, 0,0);
			
			tempAction = templateList[UnityEngine.Random.Range(0, templateList.Count)];
			tempAction.SetAltCommand("3");
			activeList.Add(tempAction);
			templateList.Remove(tempAction);
			twitchInteractionPanel.SetActionTitle(2, tempAction.GetName(), tempAction.GetAltCommand());
			twitchInteractionPanel.UpdateProgress(2, 0,0);		

			// Random.Range with int bounds excludes the upper bound, so the offline vote goes to
			// option 1, 2 or 3.
			if(offlineMode){
				int vote = UnityEngine.Random.Range(1,4);
				// The state is already newRound here, so AddCommand accepts this vote.
				AddCommand("default", vote.ToString ());
			}
		}
		
		/// <summary>
		/// Calls CheckResults once roundDuration frames have passed, e.g. a round started at frame
		/// 1000 with roundDuration 1800 ends at the first poll where frameCount is at least 2800.
		/// </summary>
		private void CheckRoundController()
		{
			if (Time.frameCount - newRoundTime >= roundDuration) {
				newRoundTime = Time.frameCount;
				newActionTime = Time.frameCount;
				CheckResults ();
			}
		}
		
		/// <summary>
		/// Setting the state to no lets StartNewRound pass its guard against playResults.
		/// </summary>
		private void NewRoundController()
		{
			if (Time.frameCount - newActionTime >= pauseDuration) {
				newRoundTime = Time.frameCount;
				newActionTime = Time.frameCount;

				currentState = TwitchInteractionStateE.no;
				StartNewRound();
			}
		}
		
		/// <summary>
		/// Right after Init, connected is still false, so the first successful poll calls
		/// StartNewRound, which returns because the state is already newRound.
		/// </summary>
		private void CheckReconection()
		{
			if (CheckTwitchConnect () && !connected) {
				connected = true;
				StartNewRound ();
			}
		}

		private void PickActiveList ()
		{

		}

		public void FinishRound()
		{

		}

		public void Update()
		{
			timerList.ForEach(e => e.ProcessTimer());
		}

		/// <summary>
		/// A slot wins only with strictly more votes than the slots before it, so ties go to the
		/// lowest slot and zero votes gives no winner: with votes 2, 5, 5 the winner is index 1.
		/// </summary>
		public void CheckResults()
		{
			Debug.Log ("CheckResults");
			FrameCreator.RemoveNormal (CheckRoundController);
			currentState = TwitchInteractionStateE.checkResults;
			
			int winnerCount = 0;
			TwitchAction winnerAction = null;
			int winnerIndex = 0;
			// Reads exactly three slots, as filled by StartNewRound.
			for (int i = 0; i < 3; i++) {
				Debug.Log ("CheckResults="+i+" "+activeList [i].GetVoteCount ());
				if (winnerCount < activeList [i].GetVoteCount ()) {
					winnerCount = activeList [i].GetVoteCount ();
					winnerAction = activeList [i];
					winnerIndex = i;
					Debug.Log ("winner index = "+winnerIndex+" count="+winnerCount);
				}
			}

			if (winnerAction != null) {

				usedList.Add (winnerAction);
				// The winner's trigger type and value are passed to the trigger controller with 1
				// as the last argument.
				TriggerController.TriggerController.Instance.ProcessTriggerListener (winnerAction.GetTriggerType (), winnerAction.GetTriggerValue (), 1);

				currentState = TwitchInteractionStateE.playResults;

				twitchInteractionPanel.AnimateProgressBar(pauseDuration);

				Debug.Log ("winner index second check = "+winnerIndex);
				
				twitchInteractionPanel.ChangeTwitchActionTo(winnerIndex);
				twitchInteractionPanel.ShowPlayActionLogo();
				twitchInteractionPanel.UpdateTwitchInfo(TwitchInteractionPanel.TWITCH_INFO_ACTIVATED);

				if(Assets.Scripts.Controllers.Engine.GameOptionsController.Instance.IsTwitchChatEnable()){
					GameController.Instance.twitchIRC.SendMessage ("EVENT ACTIVATED! "+winnerAction.GetName ());
				}
			}

			// With no winner, StartNewRound runs at once: the state checkResults passes its guard,
			// the next round starts without a pause, and StartNewRound unregisters
			// NewRoundController again.
			newActionTime = Time.frameCount;
			FrameCreator.AddNormal (NewRoundController, 0.2f, false);
			if (winnerAction == null) {
				StartNewRound();
			}
		}
		
		/// <summary>
		/// If fewer than three unused actions remain, both the used-action history and the trigger
		/// controller's completed types are cleared and the candidates are rebuilt once.
		/// </summary>
		public void InitTwitchActions ()
		{

			PickUpSuitableActions ();

			if (templateList.Count < 3) {
				usedList.Clear ();
				TriggerController.TriggerController.Instance.ClearCompletedActionType();
				PickUpSuitableActions();
			}
		}

		private void PickUpSuitableActions ()
		{ 
			// index counts only the actions that are added, so their ids run 1, 2, 3 and so on
			// without gaps.
			int index = 1;
			templateList.Clear ();
			List<TriggerListener> list = TriggerController.TriggerController.Instance.GetTriggerListenerListAvailableForTwitch ();
			foreach (TriggerListener item in list) {
				if (!IsUsedAction (item.GetName (), item.GetTriggerType(), item.GetTriggerValue())) {
					templateList.Add (new TwitchAction (index, item.GetName (), item.GetTriggerType(), item.GetTriggerValue()));
					index ++;
				}
			}
		}
		
		/// <summary>
		/// An action counts as used only when name, trigger type and trigger value all match.
		/// </summary>
		private bool IsUsedAction (string name, string triggerType, string triggerValue)
		{
			foreach (TwitchAction usedAction in usedList) {
				if (usedAction.GetName().Equals(name) && usedAction.GetTriggerType().Equals(triggerType) && usedAction.GetTriggerValue().Equals (triggerValue)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Votes are accepted only during newRound. Online, each nick gets one counted vote per
		/// round; offline there is no such limit. All three progress bars are refreshed after every
		/// call, even when the command matched no slot.
		/// </summary>
		public void AddCommand (string nick, string command)
		{
			if (currentState != TwitchInteractionStateE.newRound) {
				return;
			}

			if(!offlineMode && votedInCurrentRound.Contains(nick)){
				return;
			}
			
			foreach (TwitchAction item in activeList) {
				// A vote matches either the slot number or the action's full name; only a line that
				// matches uses up the nick's vote.
				if (item.GetAltCommand().Equals(command) || item.GetName().Equals (command)) {
					totalVotes ++;
					item.AddVote();
					votedInCurrentRound[nick] = nick;
				}
			}

			int index = 0;
			foreach (TwitchAction item in activeList) {
				twitchInteractionPanel.UpdateProgress(index, item.GetVoteCount(), totalVotes);
				index ++;
			}			
		}

		/// <summary>
		/// Removes all four frame callbacks and destroys the panel, leaving it null;
		/// CheckConnection tolerates the null panel afterwards.
		/// </summary>
		public void Destruct ()
		{
			taskManager.Clean ();
			if (twitchInteractionPanel != null) {
				twitchInteractionPanel.Destroy ();
			}
			twitchInteractionPanel = null;
			FrameCreator.RemoveNormal (CheckReconection);
			FrameCreator.RemoveNormal(CheckConnectionFrame);
			FrameCreator.RemoveNormal (NewRoundController);
			FrameCreator.RemoveNormal(CheckRoundController);
		}
		
		/// <summary>
		/// On failure it marks the panel disconnected and clears connected, so CheckReconection
		/// restarts a round once the socket is back.
		/// </summary>
		public bool CheckConnection()
		{
			bool result = true;
			if(!CheckTwitchConnect()){
				if(twitchInteractionPanel != null){
					twitchInteractionPanel.SetDisconectedState();
				}
				connected = false;
				result = false;
			}
			
			return result;
		}
		
		public void CheckConnectionFrame()
		{
			// Throttles the check to once per 300 frames; on failure the IRC client is initialised
			// again.
			if(Time.frameCount - lastConnectionCheck >= 300){
				lastConnectionCheck = Time.frameCount;
				if(!CheckConnection()){
					GameController.Instance.twitchIRC.Init();
				}
			}
		}
		
		/// <summary>
		/// Offline always true; online it reads the socket's Connected flag, and a null socket or
		/// any exception gives false.
		/// </summary>
		public bool CheckTwitchConnect()
		{
			if(offlineMode){
				return true;
			}
			
			try{
				if(TwitchIRC.sock != null){
					return TwitchIRC.sock.Connected;
				}
			}catch(Exception){
				
			}
			
			return false;
		}
		
		public void HidePanel()
		{
			twitchInteractionPanel.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// Does nothing before Init enabled the feature; unlike Destruct it keeps the panel and
		/// shows it in the disabled state.
		/// </summary>
		public void Disable()
		{
			if (!IsInit) {
				return;
			}

			FrameCreator.RemoveNormal (CheckReconection);
			FrameCreator.RemoveNormal(CheckConnectionFrame);
			FrameCreator.RemoveNormal (NewRoundController);
			FrameCreator.RemoveNormal(CheckRoundController);

			if (twitchInteractionPanel != null) {
				twitchInteractionPanel.SetDisabledState ();
			}
		}
	}
}

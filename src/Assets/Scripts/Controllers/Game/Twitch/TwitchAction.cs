namespace Assets.Scripts.Controllers.Game.Twitch
{
    /// <summary>
    /// A level event offered in a vote round: its name and the trigger that starts it, the chat
    /// command that votes for it ("1", "2" or "3") and the votes it has.
    /// </summary>
    public class TwitchAction
    {
        private readonly int _id;
        private readonly string _name;
        private readonly string _triggerType;
        private readonly string _triggerValue;
        private string _altCommand;
        private int _voteCount;

        public TwitchAction(int id, string name, string triggerType, string triggerValue)
        {
            _id = id;
            _name = name;
            _triggerType = triggerType;
            _triggerValue = triggerValue;
        }

        public string GetName()
        {
            return _name;
        }

        public string GetTriggerType()
        {
            return _triggerType;
        }

        public string GetTriggerValue()
        {
            return _triggerValue;
        }

        public void SetAltCommand(string altCommand)
        {
            _altCommand = altCommand;
        }

        public string GetAltCommand()
        {
            return _altCommand;
        }

        public int GetVoteCount()
        {
            return _voteCount;
        }

        public void AddVote()
        {
            _voteCount++;
        }
    }
}

using System;
using System.Collections.Generic;
using MiniJSON;

namespace App.Server
{
    /// <summary>
    /// One named request to the application server with its data, and the callback that gets
    /// the reply text.
    /// </summary>
    public class Request
    {
        private readonly string _action;
        private readonly Action<object> _onResponse;
        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();
        private int _qid;
        private string _uid = string.Empty;

        public Request(string action, Action<object> onResponse)
        {
            _action = action;
            _onResponse = onResponse;
        }

        public int Qid
        {
            set { _qid = value; }
        }

        public string Uid
        {
            set { _uid = value; }
        }

        /// <summary>
        /// A later value for the same key replaces the earlier one.
        /// </summary>
        public void AddData(string key, object value)
        {
            _data[key] = value;
        }

        /// <summary>
        /// The form TurnRequest posts: action, qid, uid and the data as one JSON object.
        /// </summary>
        public string GetPostData()
        {
            return "action=" + Uri.EscapeDataString(_action)
                + "&qid=" + _qid
                + "&uid=" + Uri.EscapeDataString(_uid)
                + "&data=" + Uri.EscapeDataString(Json.Serialize(_data));
        }

        /// <summary>
        /// Hands the reply text to the callback.
        /// </summary>
        public void OnResponse(string text)
        {
            _onResponse(text);
        }
    }
}

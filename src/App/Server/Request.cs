using System;

namespace App.Server
{
    /// <summary>
    /// One named request to the application server with its data, and the callback that gets
    /// the reply text.
    /// </summary>
    public class Request
    {
        public Request(string action, Action<object> onResponse)
        {
            throw new NotImplementedException("issue 11");
        }

        public int Qid
        {
            set { throw new NotImplementedException("issue 11"); }
        }

        public string Uid
        {
            set { throw new NotImplementedException("issue 11"); }
        }

        public void AddData(string key, object value)
        {
            throw new NotImplementedException("issue 11");
        }
    }
}

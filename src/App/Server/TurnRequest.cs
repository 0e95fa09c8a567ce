using System;

namespace App.Server
{
    /// <summary>
    /// Sends queued requests to the server in order and hands each reply to its request.
    /// </summary>
    public class TurnRequest
    {
        public TurnRequest(string serverUrl)
        {
            throw new NotImplementedException("issue 11");
        }

        public void SetErrorResponse(Action<object> onError)
        {
            throw new NotImplementedException("issue 11");
        }

        public void Add(Request request)
        {
            throw new NotImplementedException("issue 11");
        }
    }
}

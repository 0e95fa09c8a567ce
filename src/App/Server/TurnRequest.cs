using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

namespace App.Server
{
    /// <summary>
    /// Sends queued requests to the server in order and hands each reply to its request. Requests
    /// are POSTed one at a time; a reply's callback runs in the frame loop, on a host object that
    /// outlives scene loads. A transport error goes to the error callback and the next request
    /// is sent.
    /// </summary>
    public class TurnRequest
    {
        private static TurnRequestHost _host;
        private readonly string _serverUrl;
        private readonly Queue<Request> _queue = new Queue<Request>();
        private Action<object> _onError;
        private bool _isSending;

        public TurnRequest(string serverUrl)
        {
            _serverUrl = serverUrl;
        }

        public void SetErrorResponse(Action<object> onError)
        {
            _onError = onError;
        }

        public void Add(Request request)
        {
            _queue.Enqueue(request);
            if (!_isSending)
            {
                SendNext();
            }
        }

        private void SendNext()
        {
            _isSending = _queue.Count > 0;
            if (!_isSending)
            {
                return;
            }
            if (_host == null)
            {
                _host = new GameObject("TurnRequest").AddComponent<TurnRequestHost>();
                UnityEngine.Object.DontDestroyOnLoad(_host.gameObject);
            }
            _host.StartCoroutine(Send(_queue.Dequeue()));
        }

        /// <summary>
        /// The next request goes out before this reply is handled, so a callback that throws does
        /// not stop the queue.
        /// </summary>
        private IEnumerator Send(Request request)
        {
            var post = Task.Run(() => Post(request.GetPostData()));
            while (!post.IsCompleted)
            {
                yield return null;
            }
            SendNext();
            if (post.IsFaulted)
            {
                var error = post.Exception.GetBaseException().Message;
                Debug.LogWarning("TurnRequest: " + error);
                if (_onError != null)
                {
                    _onError(error);
                }
                yield break;
            }
            request.OnResponse(post.Result);
        }

        private string Post(string form)
        {
            var web = (HttpWebRequest) WebRequest.Create(_serverUrl);
            web.Method = "POST";
            web.ContentType = "application/x-www-form-urlencoded";
            var body = Encoding.UTF8.GetBytes(form);
            web.ContentLength = body.Length;
            using (var stream = web.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (var response = web.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Runs the sending coroutines.
        /// </summary>
        public class TurnRequestHost : MonoBehaviour
        {
        }
    }
}

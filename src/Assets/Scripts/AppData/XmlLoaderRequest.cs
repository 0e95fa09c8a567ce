/*
 * Downloads a URL's text on a thread-pool task while a coroutine polls it once per frame, so the
 * callbacks run on Unity's main thread; success passes the text to onSuccess, failure logs and
 * calls onError.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

namespace Assets.Scripts.AppData
{
    /// <summary>
    /// GETs a URL over HTTP; the text it answers, or the failure, goes to the callbacks in the frame
    /// loop.
    /// </summary>
    public class XmlLoaderRequest : MonoBehaviour
    {
        public void Load(string url, Action<string> onSuccess, Action onError)
        {
            StartCoroutine(Get(url, onSuccess, onError));
        }

        private IEnumerator Get(string url, Action<string> onSuccess, Action onError)
        {
            // DownloadString blocks, so it runs inside Task.Run.
            var get = Task.Run(() =>
            {
                using (var web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    return web.DownloadString(url);
                }
            });
            while (!get.IsCompleted)
            {
                yield return null;
            }
            // A faulted task holds an AggregateException; GetBaseException reaches the underlying
            // error's message for the log.
            if (get.IsFaulted)
            {
                Debug.Log("XmlLoaderRequest: " + url + " " + get.Exception.GetBaseException().Message);
                onError();
            }
            else
            {
                onSuccess(get.Result);
            }
        }
    }
}

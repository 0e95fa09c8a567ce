/*
 * Finds the first settings XML that loads and parses among a queue of versioned candidate URLs.
 * SelectSettingsXml replaces the loader object, StartLoad builds the queue from
 * Config.BundleVersion, and LoadNext requests its head. A success stores the path in
 * Config.SettingsPath and sets the flag that CompleteSelectSettingsXml reports. Errors or bad XML
 * move on to the next candidate. If the queue runs out, ShowReloadMessage runs, which does
 * nothing, so the flag stays false.
 */
using System.Collections.Generic;
using System.Xml;
using Assets.Scripts.AppData;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;
using System;

namespace Assets.Scripts.Config
{
    public class SettingsXmlSelector
    {
        /// <summary>
        /// Start Select Settings Xml or Show Message Problem With Load.
        /// </summary>
        public static void SelectSettingsXml()
        {
            // Clears the flag so that a retry reads as incomplete until a new candidate succeeds.
            _selectSettingsXml = false;
            GOManager.Destroy(_loaderObject);
            _loaderObject = new GameObject("XmlReader");
            // A new loader object is made on every call, in place of the previous one, and
            // parented under the object named EnterPoint.
            GOManager.SetParent(GameObject.Find("EnterPoint"), _loaderObject, true);
            _xmlLoaderRequest = _loaderObject.AddComponent<XmlLoaderRequest>();
            StartLoad();
        }

        private static void StartLoad()
        {
            // Missing or non-numeric parts stay 0, since TryParse writes 0 on failure. "2.5" gives
            // 2, 5, 0, and "1" gives 1, 0, 0.
            var majorVersion = 0;
            var minorVersion = 0;
            var buildVersion = 0;
            var bundleVersionItems = Config.BundleVersion.Split('.');
            if (bundleVersionItems.Length > 0)
            {
                int.TryParse(bundleVersionItems[0], out majorVersion);
            }
            if (bundleVersionItems.Length > 1)
            {
                int.TryParse(bundleVersionItems[1], out minorVersion);
            }
            if (bundleVersionItems.Length > 2)
            {
                int.TryParse(bundleVersionItems[2], out buildVersion);
            }
            _listPaths = new List<string>();
            // FuseBox candidates are added first, so they are requested before any
            // SettingsPathAllowed entry.
            if (!string.IsNullOrEmpty(Config.FuseBoxSettingsPath))
            {
                _listPaths.AddRange(GetPaths(Config.FuseBoxSettingsPath, majorVersion, minorVersion, buildVersion));
            }
            foreach (var path in Config.SettingsPathAllowed)
            {
                if (!string.IsNullOrEmpty(path))
                {
                    _listPaths.AddRange(GetPaths(path, majorVersion, minorVersion, buildVersion));
                }
            }
            LoadNext();
        }

        /// <summary>
        /// With 1.2.3, ".../settings.xml" becomes ".../settings_v1.2.3.xml" and then
        /// ".../settings_v1.2.xml". Replace removes every ".xml" in the path, not only the suffix.
        /// The unversioned name itself is never queued.
        /// </summary>
        private static List<string> GetPaths(string path, int majorVersion, int minorVersion, int buildVersion)
        {
            var pathsOut = new List<string>();
            path = path.Replace(".xml", string.Empty);
            pathsOut.Add(path + "_v" + majorVersion + "." + minorVersion + "." + buildVersion + ".xml");
            pathsOut.Add(path + "_v" + majorVersion + "." + minorVersion + ".xml");
            return pathsOut;
        }

        /// <summary>
        /// The queue is consumed from the front, and Remove drops the first equal entry, which is
        /// index 0.
        /// </summary>
        private static void LoadNext()
        {
            if (_listPaths.Count == 0)
            {
                ShowReloadMessage();
                return;
            }
            _currentPath = _listPaths[0];
            _listPaths.Remove(_currentPath);
            // Appends a fresh random value to the URL, such as "?q=0.42", so each request URL
            // differs. The stored _currentPath keeps the URL without the query.
            _xmlLoaderRequest.Load(_currentPath + "?q=" + UnityEngine.Random.value, OnSuccess, OnError);
        }

        private static void ShowReloadMessage()
        {
        }

        private static void OnSuccess(String text)
        {
            try
            {
                var document = new XmlDocument();
                // With no resolver, external resources referenced by the text are not fetched
                // while parsing.
                document.XmlResolver = null;
                document.LoadXml(text);
                var root = document.DocumentElement;
                // Text that parses but has no root element counts as a failure and moves on to the
                // next candidate.
                if (root == null)
                {
                    LoadNext();
                    return;
                }
                Config.SettingsPath = _currentPath;
                _selectSettingsXml = true;
            }
            catch
            {
                // Any exception, malformed XML included, moves on to the next candidate.
                LoadNext();
            }
        }

        /// <summary>
        /// A failed request is handled the same way as a bad file: the next candidate is tried.
        /// </summary>
        private static void OnError()
        {
            LoadNext();
        }

        /// <summary>
        /// Just Say True if Settings Xml Exist or After Click Try Again.
        /// </summary>
        /// <returns>Result of the Loading Settings Xml.</returns>
        public static bool CompleteSelectSettingsXml()
        {
            return _selectSettingsXml;
        }

        /// <summary>
        /// This state is shared by every call and is reset only by SelectSettingsXml and StartLoad.
        /// </summary>
        private static bool _selectSettingsXml = false;
        private static GameObject _loaderObject = null;
        private static XmlLoaderRequest _xmlLoaderRequest = null;
        private static List<string> _listPaths = new List<string>();
        private static string _currentPath = string.Empty;
    }
}

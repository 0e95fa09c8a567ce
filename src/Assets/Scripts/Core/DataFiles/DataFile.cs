using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

namespace Assets.Scripts.Core.DataFiles
{
    /// <summary>
    /// Keeps an object with BinaryFormatter in a file under persistentDataPath.
    /// </summary>
    public static class DataFile
    {
        /// <summary>
        /// The saved object, or null when there is no file or it cannot be read.
        /// </summary>
        public static T Load<T>(string fileName) where T : class
        {
            var path = Application.persistentDataPath + fileName;
            if (!File.Exists(path))
                return null;
            try
            {
                using (var file = File.Open(path, FileMode.Open))
                {
                    return (T) new BinaryFormatter().Deserialize(file);
                }
            }
            catch (Exception ex)
            {
                Debug.Log("load " + fileName + " exception " + ex);
                return null;
            }
        }

        public static void Save(string fileName, object data)
        {
            using (var file = File.Create(Application.persistentDataPath + fileName))
            {
                new BinaryFormatter().Serialize(file, data);
            }
        }
    }
}

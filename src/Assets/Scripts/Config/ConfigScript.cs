/*
 * On Start, copies inspector-set build numbers into Config. BundleVersion fills both
 * Config.Version and Config.BundleVersion, and SettingsXmlSelector parses the latter.
 */
using UnityEngine;

namespace Assets.Scripts.Config
{
    public class ConfigScript : MonoBehaviour
    {
        public int AssemblyVersion = 1;
        public string BundleVersion = string.Empty;

        void Start()
        {
            Config.AssemblyVersion = AssemblyVersion;
            Config.Version = BundleVersion;
            Config.BundleVersion = BundleVersion;
        }

        public void SetDefault()
        {
            
        }
    }
}

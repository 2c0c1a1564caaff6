using UnityEngine;

namespace TORVILOR
{
    /// <remarks>
    /// The global settings, read from Resources/SettingAsset.
    /// </remarks>
    public class SettingAsset : ScriptableObject
    {
        public bool IsNeedHotFix;                   // packs are unpacked to Common.PATH and read from there
        public bool isLoadFromAssetBundle;          // the editor loads through the bundles too
        public SystemLanguage Language;
        public bool isUseProductionServerInDebug;   // a debug build asks the production server too
    }
}

/*
 * Names the two setting assets for the generic reader base class, one for sub-games and one for
 * the main app; other code reads settings through SettingReader.ScriptableObject.
 */
using UnityEngine;

namespace TORVILOR
{
    /// <remarks>
    /// 全局设置数据
    /// </remarks>
    public class SettingReader : IScriptableObjectReader<SettingReader, SettingAsset>
    {
        protected override string SubGameScriptableObjectAssetNameInResources()
        {
            return "SubGameSettingAsset";
        }

        protected override string ScriptableObjectAssetNameInResources()
        {
            return "SettingAsset";
        }
    }
}

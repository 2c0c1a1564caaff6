using UnityEngine;

namespace TORVILOR
{
    /// <remarks>
    /// A ScriptableObject read from Resources by the name the reader gives for the main app, or, where
    /// that is absent, by the name it gives for a sub-game. Resources hands out
    /// the same asset each time, so a change made to it holds for every later reader.
    /// </remarks>
    public abstract class IScriptableObjectReader<TReader, TAsset>
        where TReader : IScriptableObjectReader<TReader, TAsset>, new()
        where TAsset : UnityEngine.ScriptableObject
    {
        public static TAsset ScriptableObject
        {
            get
            {
                TReader reader = new TReader();
                TAsset asset = Resources.Load<TAsset>(reader.ScriptableObjectAssetNameInResources());
                return asset != null ? asset : Resources.Load<TAsset>(reader.SubGameScriptableObjectAssetNameInResources());
            }
        }

        protected abstract string ScriptableObjectAssetNameInResources();

        protected abstract string SubGameScriptableObjectAssetNameInResources();
    }
}

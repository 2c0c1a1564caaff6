using UnityEngine;

namespace TORVILOR
{
    /// <remarks>
    /// A ScriptableObject read from Resources by the name the reader gives. Resources hands out
    /// the same asset each time, so a change made to it holds for every later reader.
    /// </remarks>
    public abstract class IScriptableObjectReader<TReader, TAsset>
        where TReader : IScriptableObjectReader<TReader, TAsset>, new()
        where TAsset : UnityEngine.ScriptableObject
    {
        public static TAsset ScriptableObject
        {
            get { return Resources.Load<TAsset>(new TReader().ScriptableObjectAssetNameInResources()); }
        }

        protected abstract string ScriptableObjectAssetNameInResources();

        protected abstract string SubGameScriptableObjectAssetNameInResources();
    }
}

using UnityEngine;

/// <summary>
/// Object类型的扩展
/// </summary>
public static class UnityEngineObjectExtention
{
    /// <summary>
    /// Object是否为null
    /// </summary>
    /// <param name="o">Object</param>
    /// <returns>是否为null</returns>
    public static bool IsNull(this Object o)
    {
        // This uses Unity's overloaded ==, so destroyed objects also count as null.
        return o == null;
    }
}

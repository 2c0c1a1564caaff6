using UnityEngine;

/// <summary>
/// The scene's instance, or else one made on a new GameObject named after T and kept across
/// scene loads. It needs no Awake of its own, so subclasses may declare theirs.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType<T>();
            }
            if (sInstance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                sInstance = go.AddComponent<T>();
            }
            return sInstance;
        }
    }
}

/*
 * Caches a scene-placed T found by search on first access; logs an error while none exists.
 */
using UnityEngine;

public class PrefabSingleton<T> : MonoBehaviour where T : PrefabSingleton<T>{
	private static T sInstance;

	public static T Instance{
		get{
			if (sInstance == null) {
				sInstance = FindObjectOfType<T>();
			}
			if (sInstance == null) {
				Debug.LogError("No Instance");
			} 
			return sInstance;
		}
	}
}

/*
 * Lazily creates a new GameObject named after T with T added, caching it for later access.
 */
using System;
using UnityEngine;

public class ActivatorSingleton<T> : MonoBehaviour where T : ActivatorSingleton<T>
{
	private static T sInstance;
	
	public static T Instance{
		get{
			if (sInstance == null) {
				sInstance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return sInstance;
		}
	}
}

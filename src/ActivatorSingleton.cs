using System;
using UnityEngine;

public class ActivatorSingleton<T> : MonoBehaviour where T : ActivatorSingleton<T>
{
	private static T sInstance;
	
	public static T Instance{
		get{
			if (sInstance == null) {
				sInstance = Activator.CreateInstance<T>();
			}
			return sInstance;
		}
	}
}

/*
 * Lets callers, Lua through XLua among them, wait on a Unity yield instruction or an IEnumerator
 * and then run a callback. CoroutineConfig lists further types tagged for Lua access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;



/// <summary>
/// 在unity里头开启协程
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class Coroutine_Runner : MonoBehaviour
{//挂在场景上的一个对象。来让Lua可以执行协程的方法。

    public void YieldAndCallback(object to_yield, Action callback)
    {
        StartCoroutine(CoBody(to_yield, callback));
    }

    IEnumerator CoBody(object to_yield, Action callback)
    {
        // An IEnumerator is run as a nested coroutine and waited on to its end; anything else,
        // such as null or a WaitForSeconds, is handed to Unity as it is.
        if (to_yield is IEnumerator)
        {
            yield return StartCoroutine((IEnumerator)to_yield);
        }
        else //yield return null这种
        {
            yield return to_yield;
        }

        callback();
    }
}

/// <summary>
/// 协程Runner配置
/// </summary>
public static class CoroutineConfig
{
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> LuaCallCSharp
    {
        get
        {
            return new List<Type>()
            {
                typeof(UnityEngine.WaitForSeconds),
                typeof(UnityEngine.WWW),
            };
        }
    }
}

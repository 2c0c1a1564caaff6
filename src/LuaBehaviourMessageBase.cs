/*
 * Forwards Unity physics messages to the Lua instance table of a LuaBehaviour. Each subclass is a
 * separate component covering one group of messages. Stay messages have their own classes apart
 * from Enter/Exit, so a GameObject gets per-step stay calls only when that component is added.
 * Setup must be called after the LuaBehaviour's returnScriptEnv exists. It stores the behaviour
 * and fetches the matching Lua functions. Each Unity callback then calls its function with the
 * instance table and the collision or collider. Functions the script doesn't define stay null, and
 * their messages are ignored.
 */
using UnityEngine;
using XLua;
using System;


//Note:以下脚本控制
public class LuaBehaviourMessageBase : MonoBehaviour
{
    /// <summary>
    /// Assigned through Setup rather than the Inspector, so it is hidden there.
    /// </summary>
    [HideInInspector]
    public LuaBehaviour mLuaBehaviour;
    /// <summary>
    /// Overrides call this first because they read returnScriptEnv through mLuaBehaviour.
    /// </summary>
    public virtual void Setup(LuaBehaviour luaBehaviour)
    {
        mLuaBehaviour = luaBehaviour;
    }
}

class LuaCollisionStayBehaviour : LuaBehaviourMessageBase
{

    private Action<LuaTable, Collision> luaOnCollisionStay = null;

    public override void Setup(LuaBehaviour luaBehaviour)
    {
        base.Setup(luaBehaviour);
        // Precondition: returnScriptEnv must already be set, since the handler is read from it
        // directly.
        mLuaBehaviour.returnScriptEnv.Get("OnCollisionStay", out luaOnCollisionStay);
    }

    /// <summary>
    /// Unity calls this on each physics step while the contact lasts, so the Lua handler runs that
    /// often too.
    /// </summary>
    private void OnCollisionStay(Collision col)
    {
        if (luaOnCollisionStay != null)
        {
            // The instance table is passed first so the Lua function receives it as `self`.
            luaOnCollisionStay(mLuaBehaviour.returnScriptEnv, col);
        }
    }
}

class LuaCollisionStayBehaviour2D : LuaBehaviourMessageBase
{

    private Action<LuaTable, Collision2D> luaOnCollisionStay2D = null;

    public override void Setup(LuaBehaviour luaBehaviour)
    {
        base.Setup(luaBehaviour);
        // Same lookup as the 3D version, but with the 2D message name and Collision2D argument.
        mLuaBehaviour.returnScriptEnv.Get("OnCollisionStay2D", out luaOnCollisionStay2D);
    }

    private void OnCollisionStay2D(Collision2D col)
    {
        if (luaOnCollisionStay2D != null)
        {
            luaOnCollisionStay2D(mLuaBehaviour.returnScriptEnv, col);
        }
    }
}


class LuaCollisionBehaviour : LuaBehaviourMessageBase
{

    private Action<LuaTable, Collision> luaOnCollisionEnter = null;
    private Action<LuaTable, Collision> luaOnCollisionExit = null;

    public override void Setup(LuaBehaviour luaBehaviour)
    {
        base.Setup(luaBehaviour);
        // Enter and Exit are fetched together; either may be missing independently.
        mLuaBehaviour.returnScriptEnv.Get("OnCollisionEnter", out luaOnCollisionEnter);
        mLuaBehaviour.returnScriptEnv.Get("OnCollisionExit", out luaOnCollisionExit);
    }

    private void OnCollisionEnter(Collision col)
    {
        if (luaOnCollisionEnter != null)
        {
            luaOnCollisionEnter(mLuaBehaviour.returnScriptEnv, col);
        }
    }

    private void OnCollisionExit(Collision col)
    {
        if (luaOnCollisionExit != null)
        {
            luaOnCollisionExit(mLuaBehaviour.returnScriptEnv, col);
        }
    }
}


class LuaCollisionBehaviour2D : LuaBehaviourMessageBase
{
    private Action<LuaTable, Collision2D> luaOnCollisionEnter2D = null;
    private Action<LuaTable, Collision2D> luaOnCollisionExit2D = null;

    public override void Setup(LuaBehaviour luaBehaviour)
    {
        base.Setup(luaBehaviour);
        mLuaBehaviour.returnScriptEnv.Get("OnCollisionEnter2D", out luaOnCollisionEnter2D);
        mLuaBehaviour.returnScriptEnv.Get("OnCollisionExit2D", out luaOnCollisionExit2D);
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        if (luaOnCollisionEnter2D != null)
        {
            luaOnCollisionEnter2D(mLuaBehaviour.returnScriptEnv, col);
        }
    }

    private void OnCollisionExit2D(Collision2D col)
    {
        if (luaOnCollisionExit2D != null)
        {
            luaOnCollisionExit2D(mLuaBehaviour.returnScriptEnv, col);
        }
    }
}


class LuaTriggerBehaviour : LuaBehaviourMessageBase
{
    private Action<LuaTable, Collider> luaOnTriggerEnter = null;
    private Action<LuaTable, Collider> luaOnTriggerExit = null;

    public override void Setup(LuaBehaviour luaBehaviour)
    {
        base.Setup(luaBehaviour);
        // Trigger messages carry the other Collider rather than a Collision.
        mLuaBehaviour.returnScriptEnv.Get("OnTriggerEnter", out luaOnTriggerEnter);
        mLuaBehaviour.returnScriptEnv.Get("OnTriggerExit", out luaOnTriggerExit);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (luaOnTriggerEnter != null)
        {
            luaOnTriggerEnter(mLuaBehaviour.returnScriptEnv, col);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (luaOnTriggerExit != null)
        {
            luaOnTriggerExit(mLuaBehaviour.returnScriptEnv, col);
        }
    }
}


class LuaTriggerBehaviour2D : LuaBehaviourMessageBase
{
    private Action<LuaTable, Collider2D> luaOnTriggerEnter2D = null;
    private Action<LuaTable, Collider2D> luaOnTriggerExit2D = null;

    public override void Setup(LuaBehaviour luaBehaviour)
    {
        base.Setup(luaBehaviour);
        // 2D trigger handlers receive the other Collider2D.
        mLuaBehaviour.returnScriptEnv.Get("OnTriggerEnter2D", out luaOnTriggerEnter2D);
        mLuaBehaviour.returnScriptEnv.Get("OnTriggerExit2D", out luaOnTriggerExit2D);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (luaOnTriggerEnter2D != null)
        {
            luaOnTriggerEnter2D(mLuaBehaviour.returnScriptEnv, col);
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (luaOnTriggerExit2D != null)
        {
            luaOnTriggerExit2D(mLuaBehaviour.returnScriptEnv, col);
        }
    }
}

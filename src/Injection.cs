/*
 * Serializable named value slot with fields of several types; LuaBehaviourMain binds each one into
 * its Lua tables under `name`.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Injection
{
    public string name;
    public UnityEngine.Object objValue;
    public List<UnityEngine.Object> listObjValue;
    public string strValue;
    public int intValue;
    public float floatValue;
    public Vector2 vec2Value;
    public Vector3 vec3Value;
    public List<string> listStrValue;
    public UIAtlas atlasValue;
}

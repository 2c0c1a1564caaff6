using System.Collections.Generic;
using System.IO;
using UnityEngine;

public partial class WJUtils
{
    #region Units and camera queries
    static float Dpi()
    {
        return Screen.dpi > 0f ? Screen.dpi : 160f;
    }

    public static float Dp2Pixel(float dp)
    {
        return dp * Dpi() / 160f;
    }

    public static float Pixel2Dp(float pixel)
    {
        return pixel * 160f / Dpi();
    }

    // The first camera that renders the object's layer.
    public static Camera QueryCamera(GameObject go)
    {
        if (!go)
        {
            return null;
        }
        foreach (Camera camera in Camera.allCameras)
        {
            if ((camera.cullingMask & (1 << go.layer)) != 0)
            {
                return camera;
            }
        }
        return null;
    }

    public static Vector3 QueryPositionInScreen(GameObject go, Camera camera = null)
    {
        if (!camera)
        {
            camera = QueryCamera(go);
        }
        return camera ? camera.WorldToScreenPoint(go.transform.position) : Vector3.zero;
    }

    public static float QueryDistanceInScreen(GameObject a, GameObject b)
    {
        return ((Vector2)(QueryPositionInScreen(a) - QueryPositionInScreen(b))).magnitude;
    }

    #endregion

    #region Hit tests
    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, out RaycastHit hit, bool withoutUI = false)
    {
        return IsScreenPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsScreenPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, out RaycastHit hit, bool withoutUI = false)
    {
        return IsWorldPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsWorldPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }
    #endregion

    #region Prefabs and renderers
    public static GameObject InstantiatePrefab(string resourcesPath)
    {
        GameObject prefab = Resources.Load<GameObject>(resourcesPath);
        if (!prefab)
        {
            return null;
        }
        GameObject go = (GameObject)Instantiate(prefab);
        go.name = prefab.name;
        return go;
    }

    public static GameObject InstantiatePrefab(string resourcesPath, GameObject parent)
    {
        GameObject go = InstantiatePrefab(resourcesPath);
        return go ? AddChild(parent, go) : null;
    }

    public static GameObject InstantiatePrefab(string resourcesPath, Vector3 position, Quaternion quaternion, GameObject parent)
    {
        GameObject go = InstantiatePrefab(resourcesPath, parent);
        if (go)
        {
            go.transform.localPosition = position;
            go.transform.localRotation = quaternion;
        }
        return go;
    }
    #endregion
}

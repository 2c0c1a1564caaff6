using System.Collections.Generic;
using System.IO;
using UnityEngine;

public partial class WJUtils
{
    Texture2D m_lastScreenshot;
    readonly List<GameObject> m_watermarks = new List<GameObject>();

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
    // Whether the ray through the screen point hits the object's collider: the nearest hit must be it,
    // or, withoutUI, any hit along the ray (what lies in front, such as UI, does not block).
    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, out RaycastHit hit, bool withoutUI = false)
    {
        hit = new RaycastHit();
        if (!gameObject || !camera)
        {
            return false;
        }
        Ray ray = camera.ScreenPointToRay(point);
        if (!withoutUI)
        {
            return Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject;
        }
        foreach (RaycastHit h in Physics.RaycastAll(ray))
        {
            if (h.collider.gameObject == gameObject)
            {
                hit = h;
                return true;
            }
        }
        return false;
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsScreenPointHitGameObject(point, gameObject, camera, out hit, withoutUI);
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, out RaycastHit hit, bool withoutUI = false)
    {
        return IsScreenPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsScreenPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, out RaycastHit hit, bool withoutUI = false)
    {
        hit = new RaycastHit();
        return camera && IsScreenPointHitGameObject(camera.WorldToScreenPoint(point), gameObject, camera, out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsWorldPointHitGameObject(point, gameObject, camera, out hit, withoutUI);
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

    public static void SetAllRenderersLayer(GameObject go, int layer)
    {
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
        {
            renderer.gameObject.layer = layer;
        }
    }

    public static void SetShader(GameObject go, string shaderName)
    {
        Shader shader = Shader.Find(shaderName);
        if (!shader)
        {
            return;
        }
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
        {
            renderer.material.shader = shader;
        }
    }

    #endregion

    #region Screenshots and textures
    // Hidden until CaptureScreenWithWaterMark3D shows it in the capture.
    public static void AppendWatermarkTemplate(GameObject template)
    {
        template.SetActive(false);
        Shared.m_watermarks.Add(template);
    }

    public static Texture2D CaptureScreenWithWaterMark3D()
    {
        List<GameObject> watermarks = Shared.m_watermarks;
        watermarks.RemoveAll(w => !w);
        watermarks.ForEach(w => w.SetActive(true));
        Texture2D texture = CaptureScreen();
        watermarks.ForEach(w => w.SetActive(false));
        return texture;
    }

    // The screen's pixels as the last screenshot.
    public static Texture2D CaptureScreen()
    {
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGBA32, false);
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        texture.Apply();
        return SetLastScreenshot(texture);
    }

    // A PNG file as the last screenshot; null when the file is missing.
    public static Texture2D CaptureScreenFromFile(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        Texture2D texture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
        texture.LoadImage(File.ReadAllBytes(path));
        return SetLastScreenshot(texture);
    }

    // Cuts the rect (in pixels, from the bottom left) out of the last screenshot, which it replaces.
    public static Texture2D ClipCaptureScreenTexture(Rect rect)
    {
        Texture2D source = Shared.m_lastScreenshot;
        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGBA32, false);
        for (int y = 0; y < texture.height; y++)
        {
            for (int x = 0; x < texture.width; x++)
            {
                texture.SetPixel(x, y, source.GetPixel((int)rect.x + x, (int)rect.y + y));
            }
        }
        texture.Apply();
        return SetLastScreenshot(texture);
    }

    static Texture2D SetLastScreenshot(Texture2D texture)
    {
        ReleaseLastScreenshot();
        Shared.m_lastScreenshot = texture;
        return texture;
    }

    public static Texture2D GetLastScreenshotTexture2D()
    {
        return Shared.m_lastScreenshot;
    }

    public static void ReleaseLastScreenshot()
    {
        if (Shared.m_lastScreenshot)
        {
            Destroy(Shared.m_lastScreenshot);
        }
        Shared.m_lastScreenshot = null;
    }

    public static void SaveLastScreenshot(string path)
    {
        SaveTextureToDisk(Shared.m_lastScreenshot, path);
    }

    // PNG, creating the folder.
    public static void SaveTextureToDisk(Texture2D texture, string path)
    {
        string folder = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }
        File.WriteAllBytes(path, texture.EncodeToPNG());
    }

    public static string SaveTextureToTemporaryFolderPath(Texture2D texture, string fileName)
    {
        string path = Path.Combine(GetTemporaryFolderPath(), fileName);
        SaveTextureToDisk(texture, path);
        return path;
    }

    // iOS takes the photo from a temporary file; elsewhere it is written into the album folder,
    // which is then rescanned. Returns the file written.
    public static string SaveTextureToSystemAlbum(Texture2D texture)
    {
        string fileName = CreateFileName(".png");
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            string temporary = SaveTextureToTemporaryFolderPath(texture, fileName);
            CallAction_Void(ACTION_IOS_SAVEPHOTO_TO_ALBUM, ToJson("path", temporary));
            return temporary;
        }
        string path = Path.Combine(CallAction_Retstr(ACTION_RETSTR_GET_ALBUM_PATH), fileName);
        SaveTextureToDisk(texture, path);
        CallAction_Void(ACTION_VOID_RESCAN_MEDIA_FILE, ToJson("path", path));
        return path;
    }

    public static string SaveLastScreenshotToSystemAlbum()
    {
        return SaveTextureToSystemAlbum(Shared.m_lastScreenshot);
    }
    #endregion
}

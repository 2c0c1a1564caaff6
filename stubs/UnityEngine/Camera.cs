// Stands in for UnityEngine.Camera: viewport rect, clear settings, Camera.main/allCameras and the
// projection between screen, viewport and world for orthographic and perspective cameras (the
// camera looks along its transform's forward; its scale plays no part). Nothing is rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Projection maps between screen pixels, 0..1 viewport coordinates and world space from the
    /// transform's position and rotation, a vertical fieldOfView or orthographicSize, and an aspect
    /// taken from pixelRect over the Screen's size, with z as the distance along the camera's
    /// forward.
    /// </summary>
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public sealed class Camera : Behaviour
    {
        public Rect rect { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Color backgroundColor { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; }
        public float fieldOfView { get; set; }
        public float nearClipPlane { get; set; }
        public float farClipPlane { get; set; }
        public int cullingMask { get; set; }

        public Camera()
        {
            rect = new Rect(0f, 0f, 1f, 1f);
            clearFlags = CameraClearFlags.Skybox;
            backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
            orthographicSize = 5f;
            fieldOfView = 60f;
            nearClipPlane = 0.3f;
            farClipPlane = 1000f;
            cullingMask = -1;
        }

        public Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
        }

        /// <summary>
        /// The aspect here is always pixelRect's width over its height and cannot be set, unlike
        /// Unity's Camera.aspect, which also has a setter; a rect of zero height gives infinity or
        /// NaN.
        /// </summary>
        public float aspect { get { Rect r = pixelRect; return r.width / r.height; } }

        public static Camera main
        {
            get
            {
                foreach (Camera c in Enabled())
                    if (c.m_GameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        public static Camera[] allCameras { get { return Enabled().ToArray(); } }

        static List<Camera> Enabled()
        {
            List<Camera> list = new List<Camera>();
            foreach (GameObject go in GameObject.s_All)
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                    if (c is Camera && ((Camera)c).m_Enabled && !c.m_Destroyed) list.Add((Camera)c);
            }
            return list;
        }

        // Half the view's height at a distance in front of the camera.
        float HalfHeight(float distance)
        {
            return orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z), w = h * aspect;
            Vector3 local = new Vector3((position.x * 2f - 1f) * w, (position.y * 2f - 1f) * h, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(local.z), w = h * aspect;
            return new Vector3((local.x / w + 1f) * 0.5f, (local.y / h + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect r = pixelRect;
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }

        // The ray starts on the near plane; an orthographic ray runs along forward.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = ScreenToViewportPoint(position);
            Vector3 origin = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            return new Ray(origin, orthographic ? transform.forward : origin - transform.position);
        }
    }
}

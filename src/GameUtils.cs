/*
 * Static helpers for NGUI-based Unity scenes: wrappers over WJUtils for purchases, the ads flag
 * and rewarded videos, path-based child lookup, component toggling, conversion between world space
 * and a parent's local space, off-screen placement, raycast picking, widget sizing, depth and
 * alpha, texture file input and output, digit and separator string parsing, randomness and day
 * arithmetic. The only shared mutable state is the ads flag and the reward-video callback and
 * flag, which PlayGetFreeRewardVideo sets up and CloseVideoCallback tears down. Failures come back
 * as null, false, ErrVector3 (-9999 on every axis) or a z of -1 on widget sizes, so callers test
 * those values.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Spine.Unity;
/// <summary>
/// 游戏工具集，支持在lua中引用
/// </summary>
public class GameUtils : MonoBehaviour
{
	/// <summary>
	/// Selects one vector component by position: x is 0, y 1, z 2, w 3. OnlySetVectorOne switches
	/// on it, and OnlySetOneTransform refuses w because a position has only three components.
	/// </summary>
	public enum PointType
	{ 
		x = 0,
		y,
		z,
		w,
	}

    /// <summary>
    /// Chooses how FindGameObjectStartWith matches the last path segment against child names: by
    /// prefix or by substring.
    /// </summary>
    public enum StringSearchType
    {
        StartWith=0,
        Contains,
    }

	/// <summary>
	/// Default half-extent of the sample grid in UtilRaycastHitBest2D, used whenever a non-positive
	/// width or height is passed; the layer-mask overload of RayCastHit2D uses ten times this,
	/// 1000, as its default ray length.
	/// </summary>
	public const float s_raycastDiffusionLength 	= 100.0f; //raycast扩散的长度

	/// <summary>
	/// Failure value returned by the transform helpers when the object is missing or the request is
	/// invalid; callers compare results against it through ErrVector3.
	/// </summary>
	protected static Vector3 	s_errVector3 		= new Vector3( -9999, -9999, -9999 );
	/// <summary>
	/// Fully transparent black, all four channels zero.
	/// </summary>
	public static readonly Color s_defaultColor 	= new Color(0,0,0,0);

    public static bool IsIapDisabled()
    { return WJUtils.IsIapDisabled(); }

    public static void SetIapDisabled(bool disabled)
    { WJUtils.SetIapDisabled(disabled); }
    
    /// <summary>
    /// Local copy of the ads-removed flag. IsAdsRemoved reads only this field, so it starts false
    /// and reflects values set through SetAdsRemoved in this process, not state held inside
    /// WJUtils.
    /// </summary>
    private static bool s_IsAdsRemoved = false;
    public static bool IsAdsRemoved()
    { return s_IsAdsRemoved; }
    public static void  SetAdsRemoved(bool value)
    {
        s_IsAdsRemoved = value;
        WJUtils.SetAdsRemoved(value);
    }
    public static bool IsGetFreeRewardVideoReady()
    { return WJUtils.IsGetFreeRewardVideoReady(true, string.Empty); }

    /// <summary>
    /// Completion action for the video now playing; set by PlayGetFreeRewardVideo and cleared on
    /// close. isReward records whether the reward event fired between start and close.
    /// </summary>
    public static ED_Void s_GetFreeRewardVideoCallback = null;
    public static bool isReward = false;
    
    /// <summary>
    /// Stores the action, resets the reward flag and subscribes both handlers to the WJUtils static
    /// events before playback starts, so the events raised by this play are caught. The handlers
    /// stay attached until CloseVideoCallback removes them.
    /// </summary>
    public static void PlayGetFreeRewardVideo(string getFreeLockKey , ED_Void callBack)
    {
        s_GetFreeRewardVideoCallback = callBack;
        isReward = false;
        WJUtils.OnGetFreeRewardVideoCallback += RewardVideoCallback;
        WJUtils.OnGetFreeRewardVideoClose += CloseVideoCallback;
        WJUtils.PlayGetFreeRewardVideo(getFreeLockKey ,true);
    }

    /// <summary>
    /// Only marks the reward as earned; the stored action is deferred to CloseVideoCallback.
    /// </summary>
    public static void RewardVideoCallback(string getFreeLockKey, int rewarded)
    {
        isReward = true;
    }

    /// <summary>
    /// Runs the stored action only if the reward event arrived before the close, so closing early
    /// gives nothing. It then clears the action and flag and unsubscribes both handlers, restoring
    /// the events to how they were before PlayGetFreeRewardVideo.
    /// </summary>
    public static void CloseVideoCallback(string getFreeLockKey, int rewarded)
    {
        if (s_GetFreeRewardVideoCallback!=null && isReward)
        {
            s_GetFreeRewardVideoCallback();
        }
        s_GetFreeRewardVideoCallback = null;
        isReward = false;
        WJUtils.OnGetFreeRewardVideoCallback -= RewardVideoCallback;
        WJUtils.OnGetFreeRewardVideoClose -= CloseVideoCallback;
    }

    #region Base

    /// <summary>
    /// A null object is ignored, so the result of a failed lookup can be passed straight in.
    /// </summary>
    public static void ActiveGameObject(GameObject obj,bool active)
    {
        if (obj)
        {
            obj.SetActive(active);
        }
    }

    public static void ActiveGameObject(GameObject parent, string objName, bool active)
    {
        // An empty name is rejected up front; objName must not be null, since its Length is read.
        if( !parent || objName.Length == 0 )
        {
            return;
        }

        GameObject obj = WJUtils.FindGameObjectByName( parent,objName );
        ActiveGameObject(obj, active);
    }

    /// <summary>
    /// Wrapper around Object.Destroy; the object is removed at the end of the current frame, not
    /// immediately.
    /// </summary>
    public static void LuaDestroy(UnityEngine.Object go)
    {
        UnityEngine.Object.Destroy(go);
    }

    // 找不到物体时返回NULL
    public static GameObject FindGameObjectByName( GameObject parent, string path ,string separator="/")
    {
        if( !parent )
        {
            return null;
        }

        // Each character of separator splits the path, so "A/B/C" becomes three segments resolved
        // one level at a time.
        string[] sArray = path.Split(separator.ToCharArray());
        if( sArray.Length <= 0 )
        {
            return parent;
        }

        int i = 0;
		// Descends one segment per pass through WJUtils.FindGameObjectByName on the current
		// object; the loop ends with null as soon as a step finds nothing, and returns the object
		// reached by the last segment.
		while( parent )
		{
			parent = WJUtils.FindGameObjectByName( parent, sArray[ i++ ] );
            if( i == sArray.Length )
            {
                return parent;
            }
		}

		return null;
    }

    /// <summary>
    /// Resolves every segment except the last by exact lookup, then scans only the direct children
    /// of the object reached and returns the first, in sibling order, whose name starts with or
    /// contains the last segment. With path "Panel/Btn" and StartWith, a child "Btn_Ok" under Panel
    /// matches. A one-segment path scans parent's own children at once; no match gives null.
    /// </summary>
    public static GameObject FindGameObjectStartWith(GameObject parent, string path, StringSearchType searchType = StringSearchType.StartWith,string separator = "/")
    {
        if (!parent)
        {
            return null;
        }

        string[] sArray = path.Split(separator.ToCharArray());
        if (sArray.Length <= 0)
        {
            return parent;
        }

        int i = 0;
        while (parent)
        {
            // The last segment is reached: switch from exact lookup to pattern matching over the
            // children.
            if (sArray.Length - 1 == i)
            {
                Transform tf = parent.transform;
                foreach (Transform child in tf)
                {
                    if (searchType == StringSearchType.StartWith)
                    {
                        if (child.name.StartsWith(sArray[i]))
                        {
                            return child.gameObject;
                        }
                    }
                    else if (searchType == StringSearchType.Contains)
                    {
                        if (child.name .Contains(sArray[i]))
                        {
                            return child.gameObject;
                        }
                    }
                    
                }
                return null;
            }

            parent = WJUtils.FindGameObjectByName(parent, sArray[i++]);
            if (i == sArray.Length)
            {
                return parent;
            }
        }

        return null;
    }

    // 找不到组件或物体时返回NULL
    public static T GetComponent<T>( GameObject parent, string path,string separator="/" )
    {
        // T is unconstrained here, so it may be an interface; a missing object yields default(T),
        // which is null for reference types.
        GameObject obj = FindGameObjectByName( parent, path,separator );
        if( obj )
        {
            return obj.GetComponent<T>();
        }

        return default(T);
    }

    /// <summary>
    /// Same as GetComponent&lt;T&gt;, but the object is located with FindGameObjectStartWith, so
    /// the last segment is matched by prefix or substring.
    /// </summary>
    public static T GetComponentStartWith<T>(GameObject parent, string path, StringSearchType searchType = StringSearchType.StartWith, string separator = "/") where T : Component
    {
        GameObject obj = FindGameObjectStartWith(parent, path, searchType,separator);
        if (obj)
        {
            return obj.GetComponent<T>();
        }

        return null;
    }

    // 找不到组件时返回NULL
    public static T FindComponent<T>(GameObject obj, bool child) where T : Component
    {
        // Depth-first search: obj itself is checked, then each child subtree in sibling order,
        // returning the first T found, so a T on the first child's grandchild wins over one on the
        // second child. With child false only obj is checked.
        if (!obj)
        {
            return null;
        }
        
        T t = obj.GetComponent<T>();
        
        if( t == null && child )
        {
            for( int i = 0; i < obj.transform.childCount; i++ )
            {
                t = FindComponent<T>( obj.transform.GetChild(i).gameObject, child );
                if( t )
                {
                    return t;
                }
            }
        }

        if( t )
        {
            return t;
        }

        return null;
    }

    //使组件失效
    public static bool EnableBehaviour<T>( GameObject obj, bool b ) where T : Component
    {
        if( !obj )
        {
            return false;
        }

        // Only components deriving from Behaviour, or a BoxCollider, are switched; any other T,
        // such as a Renderer or a SphereCollider, leaves the object untouched and returns false.
        T t = obj.GetComponent<T>();
        if( null != t )
        {
            Behaviour component = t as Behaviour;
            if (component)
            {
                component.enabled = b;
                return true;
            }

            BoxCollider collider = t as BoxCollider;
            if (collider)
            {
                collider.enabled = b;
                return true;
            }
        }

        return false;
    }

    //判断组件是否可用
    public static bool IsBehaviourEnabled<T>(GameObject obj) where T : Component
    {
        if (!obj)
        {
            return false;
        }

        // Mirrors EnableBehaviour: false covers a disabled component, a missing one and an
        // unsupported kind alike.
        T t = obj.GetComponent<T>();
        if (null != t)
        {
            Behaviour component = t as Behaviour;
            if (component)
            {
                return component.enabled;
            }

            BoxCollider collider = t as BoxCollider;
            if (collider)
            {
                return collider.enabled ;
            }
        }

        return false;
    }

    //有则直接返回,无则添加并返回
    public static T AddBehaviour<T>( GameObject go ) where T : Component
    {
        if( !go )
        {
            return null;
        }

        // An existing T is returned instead of adding a second one, so repeated calls leave one T
        // on the object.
        T t =  go.GetComponent<T>();

        if (null != t)
        {
            return t;
        }

        return go.AddComponent< T >();
    }

    public static void DestroyBehaviour<T>(GameObject go) where T : Component
    {
        if (go)
        {
            // GetComponent returns the first T, so only that one is removed, at the end of the
            // frame; other T instances on go stay.
            T t = go.GetComponent<T>();

            if (t)
            {
                UnityEngine.Object.Destroy(t);
            }
        }
    }

    //获取组件尺寸
    public static Vector3 GetBoxColliderSize(GameObject go, bool mulScale = false, bool is2D = false)
    {
        if (!go)
        {
            return Vector3.zero;
        }

        Vector3 v = Vector3.zero;

        // The chosen collider must be present on go, BoxCollider2D when is2D and BoxCollider
        // otherwise, because its size is read without a check. mulScale multiplies only by go's
        // own localScale, not by parent scales: a 2D size of (2,3) at scale (0.5,2,1) gives
        // (1,6,0).
        if (is2D)
        {
            BoxCollider2D bc2d = go.GetComponent<BoxCollider2D>();

            v = bc2d.size;

            if (mulScale)
            {
                v = VectorMulVector1st(v, go.transform.localScale);
            }
        }
        else
        {
            BoxCollider box = go.GetComponent<BoxCollider>();

            v = box.size;

            if (mulScale)
            {
                v = VectorMulVector1st(v, go.transform.localScale);
            }
        }

        return v;
    }

    /// <summary>
    /// Read-only access to the failure value; compare returned vectors against it.
    /// </summary>
    public static Vector3 ErrVector3
    {
        get { return s_errVector3; }
    }

    // 返回从屏幕中心到NGUI世界坐标指定方向单位长度的距离
    public static Vector3 GetNGUIScreenPoint( Vector3 direction )
    {
        // Half the screen width in pixels, converted by WJUtils.Pixel2Ngui and scaled along
        // direction; the width is used for every axis, so direction (0,1,0) also yields half the
        // width.
        return WJUtils.Pixel2Ngui(Screen.width) * 0.5f * direction;
    }

#endregion

    #region Transform

    //参考点坐标
    public static Vector3 World2Location(GameObject obj, Vector3 world, bool self = false)
	{
		if( !obj )
		{
			return world;
		}
        
        return World2Location(obj.transform, world, self);
	}

    public static Vector3 World2Location(Transform tf, Vector3 world, bool self = false)
    {
        if (!tf)
        {
            return world;
        }

        // With self true, world is expressed in tf's own local space; otherwise in the parent's
        // space, which is the value to assign to tf.localPosition to put tf at that world point. A
        // root transform has no parent, so world space is already its local space.
        if (self == true)
        {
            return tf.worldToLocalMatrix.MultiplyPoint(world);
        }

        if (tf.parent)
        {
            return tf.parent.worldToLocalMatrix.MultiplyPoint(world);
        }
        else
        {
            return world;
        }
    }

    //---------------------------

    public static Vector3 Location2World(GameObject obj)
    {
        if (!obj)
        {
            return s_errVector3;
        }
		
        return Location2World(obj.transform);
    }

	
    //直接获取当前世界坐标
    public static Vector3 Location2World(Transform tf)
    {
        if (!tf)
        {
            return s_errVector3;
        }

        // Rebuilds the world position from localPosition through the parent's matrix, matching
        // tf.position; ErrVector3 marks a missing transform.
        if (tf.parent)
        {
            return tf.parent.localToWorldMatrix.MultiplyPoint(tf.localPosition);
        }
        else
        {
            return tf.position;
        }
    }

    //集合Vector3的含义
    //1.function World2Location   设置为提供的坐标
    //2.function Location2World   在世界中的坐标

    //转化到Ngui的世界坐标 直接作为UI位置 self 若为true 参考物是自己  false参考物是父亲
    public static Vector3 Location2World(GameObject obj, Vector3 locationPosition, bool self = false)
	{
        if (obj)
        {
            return Location2World(obj.transform, locationPosition, self);
        }

        return locationPosition;
    }

    public static Vector3 Location2World(Transform tf, Vector3 locationPostion, bool self = false)
    {
        if (tf)
        {
            // Inverse of World2Location with the same meaning of self: true treats the input as a
            // point in tf's own space, false as a point in its parent's space. A null transform,
            // or a root one with self false, returns the input unchanged.
            if (self==true)
            {
                return tf.localToWorldMatrix.MultiplyPoint( locationPostion );  
            }

            if (tf.parent)
            {
                return tf.parent.localToWorldMatrix.MultiplyPoint(locationPostion);
            }
        }

        return locationPostion;
    }

    //---------------------

    public static void CopyTransform( GameObject to, GameObject from, bool local = true )
	{
		if( !to || !from )
		{
			return;
		}

		// local copies position and rotation relative to each object's own parent; otherwise the
		// world pose is copied. Scale is copied as localScale in both modes.
		if( local )
		{
			to.transform.localPosition = from.transform.localPosition;
			to.transform.localRotation = from.transform.localRotation;
		}
		else
		{
			to.transform.position = from.transform.position;
			to.transform.rotation = from.transform.rotation;
		}

		to.transform.localScale = from.transform.localScale;
	}
	
	//--------------------

	//修改某个单一值
	public static Vector3 OnlySetOneTransform( GameObject go, float f, PointType t = PointType.x)
	{
		// Returns a modified copy of localPosition without assigning it. w is refused with
		// ErrVector3 because a position has no fourth component.
		if( !go || t == PointType.w ) // w无效
		{
			return s_errVector3;
		}

		Vector3 local = go.transform.localPosition;
		return OnlySetVectorOne( f, local, t );
	}

    /// <summary>
    /// Keeps the current z and replaces x and y; the result is returned, not assigned.
    /// </summary>
    public static Vector3 OnlySetXYTransform(float x, float y, GameObject obj)
    {
        if (!obj)
        {
            return s_errVector3;
        }

        Vector3 local = obj.transform.localPosition;
        return OnlySetVectorXY(x, y, local);
    }

    /// <summary>
    /// Adds (x,y,0) to the current local position and returns the sum; nothing is assigned.
    /// </summary>
    public static Vector3 OnlyAddXYTransform(float x, float y, GameObject obj)
    {
        if (!obj)
        {
            return s_errVector3;
        }

        Vector3 local = obj.transform.localPosition;
        Vector3 xy = new Vector3(x, y);
        return local + xy;
    }

    /// <summary>
    /// Multiplies go's localScale by each ancestor's localScale per axis, walking upward and
    /// stopping after including parent's own scale: go (2,2,1) under parent (0.5,0.5,1) gives
    /// (1,1,1). With parent null the walk runs to the root; with a non-null parent that is not an
    /// ancestor, only go's own localScale is returned.
    /// </summary>
    public static Vector3 GetParentTreeScale(UnityEngine.GameObject go,UnityEngine.GameObject parent)
    {
        if (!go)
        {
            return Vector3.one;
        }

        var ret = go.transform.localScale;
        var cur = go.transform.localScale;

        while(go.transform.parent)
        {
            ret = VectorMulVector1st(ret, go.transform.parent.localScale);

            if(go.transform.parent.gameObject == parent)
            {
                return ret;
            }

            go = go.transform.parent.gameObject;

        }

        if (!parent)
        {
            return ret;
        }
        
        return cur;
    }

    /// <summary>
    /// Same walk as GetParentTreeScale but adds local Euler angles per axis: 30 and 45 degrees
    /// about z give 75, and sums are not wrapped, so 200 plus 200 gives 400.
    /// </summary>
    public static Vector3 GetParentTreeEulerAngles(UnityEngine.GameObject go, UnityEngine.GameObject parent)
    {
        if (!go)
        {
            return Vector3.zero;
        }

        var ret = go.transform.localEulerAngles;
        var cur = go.transform.localEulerAngles;

        while (go.transform.parent)
        {
            ret += go.transform.parent.localEulerAngles;

            if (go.transform.parent.gameObject == parent)
            {
                return ret;
            }

            go = go.transform.parent.gameObject;

        }

        if (!parent)
        {
            return ret;
        }

        return cur;
    }

    //---------------------

    //获取2d物体屏幕左下角坐标 返回世界坐标
    public static Vector3 GetBottomLeft( GameObject obj = null, bool is2D = true )
    {
        // Screen pixel (0,0) at depth 0 through NGUI's UICamera.mainCamera when is2D, otherwise
        // through Camera.main; the chosen camera must exist. With obj, the corner is converted
        // into obj's parent space so it can be assigned straight to obj.localPosition.
        Vector3 dLeft;
        if ( is2D )
        {
            dLeft = UICamera.mainCamera.ScreenToWorldPoint(Vector3.zero);
        } else
        {
            dLeft = Camera.main.ScreenToWorldPoint(Vector3.zero);
        }
        

        if (obj)
        {
            return World2Location(obj, dLeft, false);
        }

        return dLeft;
    }

    public static Vector3 GetTopRight( GameObject obj = null, bool is2D = true )
    {
        // Same as GetBottomLeft for the top-right screen corner (Screen.width, Screen.height).
        Vector3 dRight;
        if ( is2D )
        {
            dRight = UICamera.mainCamera.ScreenToWorldPoint(new Vector3( Screen.width, Screen.height, 0 ));
        }else{
            dRight = Camera.main.ScreenToWorldPoint(new Vector3( Screen.width, Screen.height,0 ));
        }

        if (obj)
        {
            return World2Location(obj, dRight, false);
        }

        return dRight;
    }

    //x,y 表示分别取的坐标的百分比
    public static Vector2 GetScreenPoint2D(float x = 0.5f, float y = 0.5f)
    {
        // Interpolates between the UI camera's world-space screen corners: (0,0) is bottom-left,
        // (1,1) top-right and the default (0.5,0.5) the centre; values outside 0..1 land past the
        // edges.
        Vector3 d1 = GetBottomLeft(null, true);
        Vector3 d2 = GetTopRight(null, true);

        float dx = d2.x - d1.x;
        float dy = d2.y - d1.y;

        return new Vector2( d1.x + x * dx , d1.y + y * dy );
    }

    //为了满足物件刚好离开屏幕压出的Transform----2d
    public static Vector3 SetTransformOutScreen2D(GameObject obj , float width , float height , AnchorType anchor, Vector3 offset = default(Vector3), bool set = true )
    {
        // obj is dereferenced without a check, so it must not be null.
        return SetTransformOutScreen2D(obj.transform, width, height, anchor, offset, set);
    }

    //为了满足物件刚好离开屏幕压出的Transform----2d
    public static Vector3 SetTransformOutScreen2D( Transform tf , float width, float height, AnchorType anchor, Vector3 offset = default(Vector3), bool set = true )
    {
        // Center cannot be pushed off-screen, and the UI camera is needed for the corners, so both
        // cases return ErrVector3 and nothing moves.
        if (anchor == AnchorType.Center || !UICamera.mainCamera)
        {
            return s_errVector3;
        }

        // The box diagonal is the margin, so the object clears the edge whatever its pivot or
        // rotation: width 3 and height 4 give 5.
        float dLength = Mathf.Sqrt(width * width + height * height);

        //初始坐标
        Vector3 vBottomLeft = GetBottomLeft(tf.gameObject, true);
        Vector3 vTopRight = GetTopRight(tf.gameObject, true);

        // Each switch sets one side in tf's parent space; corner anchors fall into two switches
        // and get both x and y, while an edge anchor leaves the other axis at 0: Bottom gives (0,
        // bottomEdge - 5, 0) before offset.
        Vector3 ret = Vector3.zero;

        switch (anchor)
        {
            case AnchorType.Bottom:
            case AnchorType.BottomLeft:
            case AnchorType.BottomRight:
                ret.y = vBottomLeft.y - dLength;
                break;
        }

        switch (anchor)
        {
            case AnchorType.Left:
            case AnchorType.TopLeft:
            case AnchorType.BottomLeft:
                ret.x = vBottomLeft.x - dLength;
                break;
        }

        switch (anchor)
        {
            case AnchorType.Top:
            case AnchorType.TopLeft:
            case AnchorType.TopRight:
                ret.y = vTopRight.y + dLength;
                break;
        }

        switch (anchor)
        {
            case AnchorType.Right:
            case AnchorType.TopRight:
            case AnchorType.BottomRight:
                ret.x = vTopRight.x + dLength;
                break;
        }

        ret += offset;

        // With set false nothing moves; the computed local position is only returned.
        if (set)
        {
            tf.localPosition = ret;
        }
        
        return ret;
    }

    //计算父亲对象刚好位于屏幕外边 width height宽高 offset为偏移--2d
    public static void SetTransformOutScreenByParent2D(GameObject obj, GameObject parent, float width, float height, AnchorType anchorScreen, Vector3 offset = default(Vector3))
    {
        SetTransformOutScreenByParent2D(obj.transform, parent, width, height, anchorScreen, offset);
    }

    public static void SetTransformOutScreenByParent2D(Transform tf, GameObject parent, float width, float height, AnchorType anchorScreen, Vector3 offset = default(Vector3))
    {
        SetTransformOutScreenByParent2D(tf, parent.transform, width, height, anchorScreen, offset);
    }

    public static void SetTransformOutScreenByParent2D(GameObject obj, Transform parent, float width, float height, AnchorType anchorScreen, Vector3 offset = default(Vector3))
    {
        SetTransformOutScreenByParent2D(obj.transform, parent, width, height, anchorScreen, offset);
    }

    public static void SetTransformOutScreenByParent2D(Transform tf, Transform parent, float width, float height, AnchorType anchorScreen, Vector3 offset = default(Vector3))
    {
        // Computes the same off-screen target for tf as SetTransformOutScreen2D, but moves parent
        // instead of tf.
        if (!tf || !parent)
        {
            return;
        }

        if (anchorScreen == AnchorType.Center)
        {
            return;
        }

        float dLength = Mathf.Sqrt(width * width + height * height);

        //初始坐标
        Vector3 vBottomLeft = GetBottomLeft(tf.gameObject, true);
        Vector3 vTopRight = GetTopRight(tf.gameObject, true);

        Vector3 ret = Vector3.zero;

        switch (anchorScreen)
        {
            case AnchorType.Bottom:
            case AnchorType.BottomLeft:
            case AnchorType.BottomRight:
                ret.y = vBottomLeft.y - dLength;
                break;
        }

        switch (anchorScreen)
        {
            case AnchorType.Left:
            case AnchorType.TopLeft:
            case AnchorType.BottomLeft:
                ret.x = vBottomLeft.x - dLength;
                break;
        }

        switch (anchorScreen)
        {
            case AnchorType.Top:
            case AnchorType.TopLeft:
            case AnchorType.TopRight:
                ret.y = vTopRight.y + dLength;
                break;
        }

        switch (anchorScreen)
        {
            case AnchorType.Right:
            case AnchorType.TopRight:
            case AnchorType.BottomRight:
                ret.x = vTopRight.x + dLength;
                break;
        }

        // The delta from tf.localPosition to the target, computed in tf's parent space, is added
        // to parent.localPosition; tf's own localPosition stays unchanged.
        ret += offset;

        //需要使参考点离开 所以用加
        parent.localPosition = parent.localPosition + ret - tf.localPosition;
    }

    //获取中心点和周围共九个点
    public static void Get9Position2D(Vector3 center, float length, float height, ref List<Vector3> list)
    {
        Get9Position2D(center, new Vector3(length, height), ref list);
    }

    //获取中心点和周围共九个点
    public static void Get9Position2D(Vector3 center, Vector3 distance, ref List<Vector3> list)
    {
        // The order is fixed: centre, left, right, up, down, then the four diagonals. A zero x or
        // y drops the points on that axis and all diagonals, so (5,0) yields three points and
        // (0,0) only the centre. The list is cleared first and must not be null.
        list.Clear();

        list.Add(center);

        if (distance.x != 0)
        {
            list.Add(center + new Vector3(-distance.x, 0));
            list.Add(center + new Vector3(distance.x, 0));
        }

        if (distance.y != 0)
        {
            list.Add(center + new Vector3(0, distance.y));
            list.Add(center + new Vector3(0, -distance.y));
        }

        if (distance.x != 0 && distance.y != 0)
        {
            list.Add(center + new Vector3(-distance.x, distance.y));
            list.Add(center + new Vector3(distance.x, distance.y));
            list.Add(center + new Vector3(distance.x, -distance.y));
            list.Add(center + new Vector3(-distance.x, -distance.y));
        }
    }

    #endregion

    #region Math

    //两个Vector3对于位置求积
    public static Vector3 LuaVector3MulVector3( Vector3 v1 , Vector3 v2 )
    {
        // Component-wise product over x, y and z.
        return new Vector3(v1.x * v2.x, v1.y * v2.y, v1.z * v2.z);
    }

    public static Vector4 VectorMulVector1st( Vector4 v1, Vector4 v2)
    {
        // Component-wise product; Vector2 and Vector3 arguments widen with zeros in missing
        // components, and narrowing the result back to Vector3 drops w.
        return new Vector4(v1.x * v2.x, v1.y * v2.y, v1.z * v2.z, v1.w * v2.w);
    }

    public static Vector4 VectorDivVector1st(Vector4 v1, Vector4 v2)
    {
        // A zero divisor is replaced by 1 per component, so that component passes through
        // undivided: (4,6,0,0) divided by (2,0,0,0) gives (2,6,0,0).
        if( v2.x == 0 )
        {
            v2.x = 1;
        }

		if( v2.y == 0 )
		{
			v2.y = 1;
		}

		if( v2.z == 0 )
		{
			v2.z = 1;
		}
		
		if( v2.w == 0 )
		{
			v2.w = 1;
		}
		
		return new Vector4(v1.x / v2.x, v1.y / v2.y, v1.z / v2.z, v1.w / v2.w);
    }

    //修改向量的一个单值
    public static Vector4 OnlySetVectorOne(float f, Vector4 old , PointType t = PointType.x)
    {
        // old is a struct passed by value, so only the returned copy changes.
        switch (t)
        {
            case PointType.x:   { old.x = f;    break; }
            case PointType.y:   { old.y = f;    break; }
            case PointType.z:   { old.z = f;    break; }
            case PointType.w:   { old.w = f;    break; }
        }

        return old;
    }

    //修改向量的x和y
    public static Vector4 OnlySetVectorXY(float x, float y, Vector4 old)
    {
        old.x = x;
        old.y = y;

        return old;
    }

    //向量化简 选中分量之和截取为 1
    public static Vector4 VectorTrim1(Vector4 old, bool x = true, bool y = true, bool z = false, bool w = false)
    {
        // Sums only the selected components but divides all four by that sum: (1,3,5,0) with x and
        // y selected gives sum 4 and (0.25,0.75,1.25,0). A zero sum returns the input unchanged; a
        // negative sum flips every sign.
        float dSum = 0;

        if (x)
        {
            dSum += old.x;
        }

        if (y)
        {
            dSum += old.y;
        }

        if (z)
        {
            dSum += old.z;
        }

        if (w)
        {
            dSum += old.w;
        }

        if (dSum == 0)
        {
            return old;
        }

        return old / dSum;
    }

    //向量化简 最低位截取为 1 保留剩余小数
    public static Vector4 VectorTrim2(Vector4 old, bool x = true, bool y = true, bool z = false, bool w = false)
    {
        if (!x && !y && !z && !w)
        {
            return old;
        }

        // The closure tracks the smallest absolute value among selected components, mark telling
        // whether the first selected value has seeded min. Every component is then divided by it,
        // signs kept: (2,-4,8,0) with x and y gives min 2 and (1,-2,4,0). A smallest value of 0
        // returns the input unchanged.
        bool mark = false;
        float min = 0;
        System.Func<bool, float, float> del = (bool b, float n) =>
        {
            if (!b)
            {
                return min;
            }

            if (!mark)
            {
                min = Mathf.Abs(n);
                mark = true;
            }

            if (Mathf.Abs(n) < min)
            {
                min = Mathf.Abs(n);
            }

            return min;
        };


        del(x, old.x);
        del(y, old.y);
        del(z, old.z);
        del(w, old.w);

        if (min == 0)
        {
            return old;
        }

        return old / min;
    }

    //向量化简 最高位截取为 1 保留剩余小数
    public static Vector4 VectorTrim3(Vector4 old, bool x = true, bool y = true, bool z = false, bool w = false)
    {
        if (!x && !y && !z && !w)
        {
            return old;
        }

        // Same scheme with the largest absolute value, so the biggest selected component becomes 1
        // or -1: (2,-4,8,0) with x and y gives max 4 and (0.5,-1,2,0), the unselected z being
        // divided as well.
        bool mark = false;
        float max = 0;
        System.Func<bool, float, float> del = (bool b, float n) =>
        {
            if (!b)
            {
                return max;
            }

            if (!mark)
            {
                max = Mathf.Abs(n);
                mark = true;
            }

            if (Mathf.Abs(n) > max)
            {
                max = Mathf.Abs(n);
            }

            return max;
        };


        del(x, old.x);
        del(y, old.y);
        del(z, old.z);
        del(w, old.w);

        if (max == 0)
        {
            return old;
        }

        return old / max;
    }

    #endregion

    #region DragObject

    /// <summary>
    /// Ends any press in progress on the DragObject, optionally restoring its saved transform
    /// through RestoreSavedTransform with fixed arguments, then, when bBoxCollider is true, turns
    /// off both the 3D and the 2D box collider. They stay off; SetDragEnable with true re-enables
    /// only the 3D BoxCollider.
    /// </summary>
    public static void SetPressFalse(GameObject obj,bool restoreSaveTransform = false , bool bBoxCollider =true)
    {
        if (!obj)
        {
            return;
        }

        DragObject drag = obj.GetComponent<DragObject>();
        if (drag)
        {
            drag.SetPressFalse();
            if (restoreSaveTransform == true)
            {
                drag.RestoreSavedTransform(0, true, true, null);
            }
        }

        //取其用途是预防 MouseUp 事件不会再发送一递

        if (bBoxCollider)
        {
            BoxCollider componentFlag = obj.GetComponent<BoxCollider>();
            if (componentFlag)
            {
                componentFlag.enabled = false;
            }

            BoxCollider2D component2d = obj.GetComponent<BoxCollider2D>();
            if (component2d)
            {
                component2d.enabled = false;
            }
        }
        
    }

    //禁用和启用DragObject脚本

    public static void SetDragEnable(GameObject obj,bool b,bool restoreSaveTransform=false)
    {
        if (!obj)
        {
            return;
        }

        // Toggles the DragObject and the 3D BoxCollider together; a BoxCollider2D is not touched.
        // Disabling also calls RemoveEventFocus on the DragObject.
        DragObject drag = obj.GetComponent<DragObject>();
        if (drag)
        {
            drag.enabled = b;
            if(b == false)
            {
                drag.RemoveEventFocus();
            }

            if (restoreSaveTransform == true)
            {
                drag.RestoreSavedTransform(0, true, true, null);
            }
        }

        //保留碰撞体的控制
        BoxCollider bCollider = obj.GetComponent<BoxCollider>();
        if (bCollider)
        {
            bCollider.enabled = b;
        }
    }

    public static void SetChildDragEnable(GameObject obj, bool b,bool restoreSaveTransform = false, bool toChild = false)
    {
        if (!obj)
        {
            return;
        }

        // obj itself is not changed. With toChild true, the recursive call passes false, so the
        // effect reaches direct children and their children and stops there.
        for ( int i = 0; i < obj.transform.childCount; i++ ) 
        {
            Transform child = obj.transform.GetChild(i); 

            SetDragEnable(child.gameObject, b, restoreSaveTransform );

            if (toChild == true)
            {
                SetChildDragEnable(child.gameObject, b, restoreSaveTransform, false);
            }
        }
    }

    #endregion

    #region Texture

    public static Texture2D Texture2Texture2D(Texture texture)
    {
        // Plain cast: null when texture is another Texture type, such as a RenderTexture.
        Texture2D tx = texture as Texture2D;

        return tx;
    }

    //Texture Save And Read Api
    public static bool SaveTexture(Texture2D texture, string toFileNameFullPath)
    {
        if (texture != null)
        {
            // Overwrites any existing file with the PNG encoding; EncodeToPNG needs a readable
            // texture.
            File.WriteAllBytes(toFileNameFullPath, texture.EncodeToPNG());
            return true;
        }
        return false;
    }

    // 获取一个新对象，请销毁旧的
    public static Texture2D GetTexture(string toFileNameFullPath)
    {
        if (File.Exists(toFileNameFullPath))
        {
            byte[] bytes = File.ReadAllBytes(toFileNameFullPath);
            // The 2x2 size is a placeholder; LoadImage replaces it with the decoded image's size.
            // Each call allocates a new Texture2D owned by the caller.
            Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            texture.LoadImage(bytes);
            return texture;
        }
        return null;
    }

    public static bool	RemoveTexture(string toFileNameFullPath)
    {
        // false means no file was there; true means it was deleted.
        if (File.Exists(toFileNameFullPath))
        {
            File.Delete(toFileNameFullPath);
            return true;
        }
        return false;
    }

    public static Sprite GetSprite(string name)
    {
        Texture2D tex = GetTextureFrom(name);

        if (!tex)
        {
            return null;
        }
        
        // Sprite covers the whole texture with a centred pivot; each call creates a new texture
        // and sprite.
        Sprite sprite = Sprite.Create(tex,new Rect(0,0, tex.width, tex.height),new Vector2(0.5f,0.5f));

        return sprite;
    }

    public static bool	SaveTextureToPersistent(Texture2D texture, string name)
    {
        // The persistent helpers share one path form: persistentDataPath, a slash, name and
        // ".png".
        return SaveTexture(texture, Application.persistentDataPath + "/" + name + ".png");
    }
    
	public static Texture2D GetTextureFrom(string name)
    {
        //头像等数据
	    Debug.Log("GetTextureFrom   =========== " + (Application.persistentDataPath + "/" + name + ".png"));
        return GetTexture(Application.persistentDataPath + "/" + name + ".png");
    }

    public static bool RemoveTextureToPersistent(string name)
    {
        return RemoveTexture(Application.persistentDataPath + "/" + name + ".png");
    }


    //设置ui图片

    public static bool SetTexture2UITexture(GameObject parent , string objPath, string filePath)
    {
    	// A path that resolves to nothing returns false before any load.
    	GameObject go = FindGameObjectByName( parent, objPath, "/" );
    	if( null == go )
    	{
    		return false;
    	}

        return SetTexture2UITexture(go, filePath);
    }

    public static bool SetTexture2UITexture(GameObject obj,string filePath)
	{
		if( !obj )
		{
			return false;
		}

		UITexture ut = obj.GetComponent<UITexture>();
        return SetTexture2UITexture(ut, filePath);
    }

    public static bool SetTexture2UITexture(Transform tf, string filePath)
    {
        if (!tf)
        {
            return false;
        }

        UITexture ut = tf.GetComponent<UITexture>();
        return SetTexture2UITexture(ut, filePath);
    }

    public static bool SetTexture2UITexture(UITexture ut , string filePath)
    {
        if (!ut)
        {
            return false;
        }

        // filePath is tried first as a Resources path, relative to a Resources folder and without
        // extension, then as a file system path, so a Resources asset wins over a file at the same
        // path. A file load creates a new Texture2D on each call; the previous mainTexture is not
        // destroyed here.
        Texture2D tex = Resources.Load<Texture2D>(filePath);

        // 优先使用资源
        if( tex )
        {
            ut.mainTexture = tex;
            return true;
        }

        tex = GetTexture(filePath);
        if (!tex)
        {
            return false;
        }

        ut.mainTexture = tex;
        return true;
    }

    #endregion

    #region RayCast

    /// <summary>
    /// Projects toRay's world position to a screen point and casts a 3D physics ray from the camera
    /// through it; true only if a hit collider sits on traget itself, not on a child. Camera
    /// defaults to NGUI's UICamera.mainCamera. Physics.RaycastAll does not see 2D-physics
    /// colliders.
    /// </summary>
    public static bool		RayCastHit2D(GameObject traget, GameObject toRay , Camera camera = null)
    {
        if (!toRay || !traget)
        {
            return false;
        }

        if (!camera)
        {
            camera = UICamera.mainCamera;
            if (!camera)
            {
                return false;
            }
        }

        Ray r = camera.ScreenPointToRay(camera.WorldToScreenPoint(toRay.transform.position));
        RaycastHit[] hits = Physics.RaycastAll(r);

        foreach (RaycastHit hit in hits)
        {
            if (hit.collider.gameObject == traget)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same test starting from a world position instead of an object.
    /// </summary>
    public static bool		RayCastHit2D(GameObject traget, Vector3 toRayWroldPostion, Camera camera = null)
    {
        if (!traget)
        {
            return false;
        }

        if (!camera)
        {
            camera = UICamera.mainCamera;
            if (!camera)
            {
                return false;
            }
        }

        Ray r = camera.ScreenPointToRay(camera.WorldToScreenPoint(toRayWroldPostion));
        RaycastHit[] hits = Physics.RaycastAll(r);

        foreach (RaycastHit hit in hits)
        {
            if (hit.collider.gameObject == traget)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Restricts the ray to distance, 1000 by default, and to the single layer whose name is mask,
    /// turned into a one-bit mask through LayerMask.NameToLayer.
    /// </summary>
    public static bool		RayCastHit2D(GameObject traget, GameObject toRay, string mask, float distance = s_raycastDiffusionLength * 10, Camera camera = null )
    {
        if (!toRay || !traget)
        {
            return false;
        }

        if (!camera)
        {
            camera = UICamera.mainCamera;
            if (!camera)
            {
                return false;
            }
        }

        Ray r = camera.ScreenPointToRay( camera.WorldToScreenPoint( toRay.transform.position ) );
        RaycastHit[] hits = Physics.RaycastAll(r, distance, 1 << LayerMask.NameToLayer(mask));

        foreach (RaycastHit hit in hits)
        {
            if (hit.collider.gameObject == traget)
            {
                return true;
            }
        }

        return false;
    }

	//射线检测更加优秀的返回物件
	public class RaycastHitInfo
	{
		/// <summary>
		/// Holds the best candidate seen so far: more ray hits win, equal hits go to the smaller
		/// distance from the viewer, and exact distance ties collect in m_equalToList for a random
		/// pick.
		/// </summary>
		protected GameObject 	m_object 		= null;
		protected int 			m_hitNumber 	= 0 ;
		protected float 		m_centerDistance  = 0;

		protected List<GameObject> 	m_equalToList = new List<GameObject>();

		public GameObject Object
		{
			get { return m_object; } set { m_object = value; }
		}
		public int HitNumber
		{
			get { return m_hitNumber; } set { m_hitNumber = value; }
		}
		public float CenterDistance
		{
			get { return m_centerDistance; } set { m_centerDistance = value; }
		}
		
		public void SetNew( GameObject obj, int hitNumber, float centerDistance )
		{
			// Candidates with no object or no hits are ignored. A new leader clears the tie list,
			// so ties with a previous leader are dropped. Example: A with 5 hits at distance 3,
			// then B with 5 at 2 replaces A, and C with 5 at 2 joins the tie list.
			if( !obj || hitNumber <= 0 )
			{
				return;
			}

            System.Func<bool> del = () => {
                m_object = obj;
                m_hitNumber = hitNumber;
                m_centerDistance = centerDistance;
                m_equalToList.Clear();
                return true;
            };

            //为空直接覆盖
            if (!m_object)
            {
                del();
            }else
            {
                if (hitNumber > m_hitNumber)        //射线检测数量最高直接覆盖
                {
                    del();
                }
                else if (hitNumber == m_hitNumber)  //射线检测数量相等 比较重心
                {
                    if (centerDistance < m_centerDistance) //小的直接覆盖
                    {
                        del();
                    }else if (centerDistance == m_centerDistance )//相等加入list
                    {
                        m_equalToList.Add(obj);
                    }
                }
            }
		}

		public GameObject GetRaycastHitBest()
		{
            if (m_object)
            {
                // The leader joins its tie list and a uniformly random member is returned, so with
                // one tie each of the two has half the chance; null when nothing qualified.
                m_equalToList.Add(m_object);
                if (m_equalToList.Count > 0)
                {
                    return  m_equalToList[UnityEngine.Random.Range(0, m_equalToList.Count)];
                }
            }

			return null;
		}
	}

    /// <summary>
    /// Picks the object in list that sits most under viewTo. Nine sample points around viewTo,
    /// offset by width and height in viewTo's own local space, are converted to world and
    /// ray-tested against each candidate through the UI camera; most hit points wins, ties go to
    /// the shortest centre distance, then to chance. viewTo is skipped unless ignoreToRay is false.
    /// Null when list is empty or nothing is hit.
    /// </summary>
    public static GameObject UtilRaycastHitBest2D( ref List< GameObject > list , GameObject viewTo, float width = s_raycastDiffusionLength, float height = s_raycastDiffusionLength, bool ignoreToRay = true )
	{
		if( !viewTo || list == null || list.Count <= 0 )
		{
			return null;
		}

		// Non-positive extents fall back to 100; a zero extent would make Get9Position2D drop
		// points from the grid.
		width = ( width <= 0 ? s_raycastDiffusionLength : width );
		height = ( height <= 0 ? s_raycastDiffusionLength : height );
		
        List< Vector3 > vList = new List<Vector3>();
        Get9Position2D(Vector3.zero, new Vector3(width, height), ref vList);
		for( int i = 0; i < vList.Count; i++ )
		{
            vList[i] = Location2World(viewTo, vList[i], true);
		}

		RaycastHitInfo info = new RaycastHitInfo();

		foreach( GameObject obj in list )
		{
			if( ignoreToRay == true && obj == viewTo )
			{
				continue;
			}

			int hitCount = 0;
			float centerDistance = Vector3.Distance( viewTo.transform.position, obj.transform.position );
            foreach ( Vector3 objPos in vList )
			{
				hitCount += RayCastHit2D( obj, objPos ) == true ? 1 : 0 ;
			}

			info.SetNew( obj, hitCount, centerDistance );
		}
		
		return info.GetRaycastHitBest();
    }

    #endregion

    #region Widget

    public static Vector3 GetWidgetSize2D(GameObject go, bool mulScale = false)
    {
        return GetWidgetPerSize2D(go, 1.0f, 1.0f, mulScale);
    }

    public static Vector3 GetWidgetHalfSize2D(GameObject go, bool mulScale = false)
    {
        return GetWidgetPerSize2D(go, 0.5f, 0.5f, mulScale);
    }

    //参数x，y表示比
    public static Vector3 GetWidgetPerSize2D(GameObject go, float x = 0.5f, float y = 0.5f, bool mulScale = false)
    {
        // z is a success flag: -1 when go has no UIWidget, 1 otherwise; x and y are the widget's
        // width and height times the fractions, so 200x100 with 0.5 gives (100,50,1). go must not
        // be null. mulScale multiplies the whole vector, z included, by localScale, so z then
        // equals localScale.z.
        Vector3 v = new Vector3(0,0,-1);

        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget)
        {
            v.x = widget.width * x;
            v.y = widget.height * y;
            v.z = 1;

            if (mulScale)
            {
                Vector3 scale = go.transform.localScale;

                v = VectorMulVector1st(v, scale);
            }
        }

        return v;
    }

    //第一个，参考为第二个得出缩放
    public static Vector3 Widget2Scale(GameObject obj1, GameObject obj2)
    {
        // Ratio of obj1's displayed size to obj2's per axis, (scale1 × width1) / (scale2 ×
        // width2): obj1 200 wide at scale 1 against obj2 100 wide at scale 2 gives 1. Zero scale
        // components count as 1, z of the result stays 1, and (0,0,-1) reports a missing object or
        // widget.
        if (!obj1 || !obj2)
        {
            return new Vector3(0, 0, -1);
        }

        Vector3 size1 = GetWidgetSize2D(obj1);
        Vector3 size2 = GetWidgetSize2D(obj2);
        
        if (size1.z == -1 || size2.z == -1)
        {
            return new Vector3(0, 0, -1);
        }

        System.Func<Vector3, Vector3> fc = (Vector3 v) =>
        {
            if (v.x == 0)
            { v.x = 1; }
            if (v.y == 0)
            { v.y = 1; }
            if (v.z == 0)
            { v.z = 1; }

            return v;
        };

        Vector3 scale1 = obj1.transform.localScale;
        Vector3 scale2 = obj2.transform.localScale;

        scale1 = fc(scale1);
        scale2 = fc(scale2);

        Vector3 ret = Vector3.one;

        ret.x = scale1.x * size1.x / scale2.x / size2.x;
        ret.y = scale1.y * size1.y / scale2.y / size2.y;

        return ret;
    }

    public static Vector4 Widget2Scale(GameObject obj1, Vector3 size)
    {
        if (!obj1)
        {
            return new Vector3(0, 0, -1);
        }

        Vector3 size1 = GetWidgetSize2D(obj1);

        if (size1.z == -1)
        {
            return new Vector3(0, 0, -1);
        }

        // Same ratio against an explicit size; the result widens from Vector3, so w is 0 and z is
        // 1 on success.
        Vector3 scale1 = obj1.transform.localScale;
        Vector3 ret = Vector3.one;

        ret.x = scale1.x * size1.x / size.x;
        ret.y = scale1.y * size1.y / size.y;

        return ret;
    }

    //-------------------

    public static UIWidget ChangeUIPanel(GameObject widget, GameObject panel , bool child = true)
    {
        if (!widget || !panel)
        {
            return null;
        }

        UIWidget w = widget.GetComponent<UIWidget>();
        UIPanel p = panel.GetComponent<UIPanel>();

        return ChangeUIPanel(w,p,child);
    }

    public static UIWidget ChangeUIPanel(GameObject widget, UIPanel panel, bool child = true)
	{
		if( !widget || !panel )
		{
			return null;
		}

        UIWidget w = widget.GetComponent<UIWidget>();

        return ChangeUIPanel(w, panel, child);
    }

    public static UIWidget ChangeUIPanel(UIWidget widget, GameObject panel, bool child = true)
    {
        if (!widget || !panel)
        {
            return null;
        }

        UIPanel p = panel.GetComponent<UIPanel>();

        return ChangeUIPanel(widget, p, child);
    }

    public static UIWidget ChangeUIPanel(UIWidget widget, UIPanel panel, bool child = true)
    {
        if (!widget || !panel)
        {
            return null;
        }

        // The widget is removed from its current panel before being added to the new one. With
        // child true each child goes through the GameObject overload; a child without a UIWidget
        // returns null there, which ends the descent on that branch, so widgets below it keep
        // their panel.
        if ( widget.panel )
		{
			widget.panel.RemoveWidget( widget );
		}

		widget.panel = panel;
		widget.panel.AddWidget( widget );

		if( child == true )
		{
			for( int i = 0 ; i < widget.transform.childCount ; i++ )
			{
				ChangeUIPanel( widget.transform.GetChild( i ).gameObject, panel, child );
			}
		}

        return widget;
    }

    //---------

    public static bool SetDepth(GameObject obj , int depth)
    {
        // obj must not be null. The depth is set as given; AddDepth adds a signed offset instead,
        // so depth 5 with -2 gives 3.
        UIWidget widget = obj.GetComponent<UIWidget>();
        if (widget)
        {
            widget.depth = depth;
            return true;
        }

        return false;
    }

    public static bool AddDepth(GameObject go, int depth)
    {
        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget)
        {
            widget.depth += depth;
            return true;
        }

        return false;
    }

    //--------------

    public static bool SetAlpha( GameObject obj, float alpha )
    {
        if( !obj )
        {
            return false;
        }

        // Only UITexture and then UISprite are handled, the first match winning; other widgets,
        // such as labels, return false.
        UITexture t = obj.GetComponent<UITexture>();
        if( t )
        {
            t.alpha = alpha;
            return true;
        }

        UISprite sp = obj.GetComponent<UISprite>();
        if( sp )
        {
            sp.alpha = alpha;
            return true;
        }

        return false;
    }

    //直接tween动画 从当前颜色到 alpha指定的值
    public static void		DoAplha(GameObject go, float alpha, float time)
    {
        if (!go)
        {
            return;
        }

        // Tweens alpha from its current value with DOTween's default ease. A call with exactly
        // three arguments binds to this overload, since C# prefers a candidate that needs no
        // default parameters; the four-argument overload covers any UIWidget.
        UITexture tex = go.GetComponent<UITexture>();

        if (tex)
        {
            DOTween.To(
                () =>
                {
                    return tex.alpha;
                },
                (x) =>
                {
                    tex.alpha = x;
                }, alpha, time);

            return;
        }


        UISprite sp = go.GetComponent<UISprite>();
        if (sp)
        {
            DOTween.To(
                () =>
                {
                    return sp.alpha;
                },
                (x) =>
                {
                    sp.alpha = x;
                }, alpha, time);

            return;
        }
    }

    //支持动画的类型
    public static void     DoAplha(GameObject go, float alpha, float time,Ease ease = Ease.InOutSine)
    {
        if (!go)
        {
            return;
        }

        UIWidget uw = go.GetComponent<UIWidget>();
        if ( uw )
        {

            // Tweens only the alpha channel of the widget's colour, so any UIWidget subclass
            // works, including those SetAlpha does not handle.
            DOTween.ToAlpha(
                () =>
                {
                    return uw.color;
                },
                (x) =>
                {
                    uw.color = x;
                }, alpha, time).SetEase(ease);
        }
    }

    public static bool SetSprite(GameObject obj , string name)
    {
        if (!obj)
        {
            return false;
        }

        if (string.IsNullOrEmpty(name))
        {
            return false;
        }

        UISprite sp = obj.GetComponent<UISprite>();
        if (!sp)
        {
            return false;
        }

        // The name is checked against the sprite's current atlas before assignment, so an unknown
        // name leaves the sprite unchanged; sp.atlas must be set.
        if (null == sp.atlas.GetSprite(name))
        {
            return false;
        }

        sp.spriteName = name;

        return true;
    }

    public static bool SetSprite(GameObject obj, string atlas ,string name)
    {
        if (!obj)
        {
            return false;
        }

        if (string.IsNullOrEmpty(atlas) || string.IsNullOrEmpty(name))
        {
            return false;
        }

        UISprite sp = obj.GetComponent<UISprite>();
        if (!sp)
        {
            return false;
        }

        // atlas is a Resources path loaded as a UIAtlas; both it and the sprite name are checked
        // before either is assigned, so a failure leaves the UISprite as it was.
        UIAtlas atlasObj = Resources.Load(atlas, typeof(UIAtlas)) as UIAtlas;
        if (null == atlasObj)
        {
            return false;
        }

        if (null == atlasObj.GetSprite(name))
        {
            return false;
        }

        sp.atlas = atlasObj;
        sp.spriteName = name;

        return true;
    }

    //go1 将会根据go2 的size进行计算 两个参数都需要 UIWidget
    public static bool ConfineWidget(GameObject go1, GameObject go2, Vector2 scale)
    {
        if (!go1 || !go1.GetComponent<UIWidget>() || !go2 || !go2.GetComponent<UIWidget>())
        {
            return false;
        }

        UIWidget widget1 = go1.GetComponent<UIWidget>();
        UIWidget widget2 = go2.GetComponent<UIWidget>();

        // MakePixelPerfect resets widget1 to its native size first, so repeated calls start from
        // the same base. The ratio maps widget1's longer side onto widget2's shorter side, then
        // scale stretches each axis: native 200x100 into 80x120 gives ratio 0.4 and 80x40 at scale
        // (1,1). Results are truncated to int.
        widget1.MakePixelPerfect();

        int maxLen1 = widget1.width;
        if (widget1.height > maxLen1)
        {
            maxLen1 = widget1.height;
        }

        int minLen2 = widget2.width;
        if (widget2.height < minLen2)
        {
            minLen2 = widget2.height;
        }

        float ratio = 1;
        if (maxLen1 != minLen2)
        {
            ratio = (float)(minLen2) / (float)(maxLen1);
        }

        widget1.width = (int)(widget1.width * ratio * scale.x);
        widget1.height = (int)(widget1.height * ratio * scale.y);

        return true;
    }

    #endregion

    //--------------------------
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        if (!go)
        {
            return null;
        }

        // An existing BoxCollider is returned as is; otherwise NGUITools.AddWidgetCollider runs
        // and the collider is read back, null if no BoxCollider ends up on go.
        BoxCollider collider = go.GetComponent<BoxCollider>();
        if (collider)
        {
            return collider;
        }

        NGUITools.AddWidgetCollider(go);

        collider = go.GetComponent<BoxCollider>();
        return collider;
    }

    #region LuaApi

    //获取字符串中最后一个数值
    public static string GetStringLastNumber(string str)
    {
        List<string> list = new List<string>();
        // Numbers are the digit runs found by GetStringNumber: "lv12_3" gives "3" here and "12"
        // from GetStringFristNumber; a string without digits gives an empty string.
        GetStringNumber(str, ref list);

        if (list.Count > 0)
        {
            return list[list.Count - 1];
        }

        return string.Empty;
    }
    
    //获取字符串中第一个数值
    public static string GetStringFristNumber(string str)
    {
        List<string> list = new List<string>();
        GetStringNumber(str, ref list);

        if (list.Count > 0)
        {
            return list[0];
        }

        return string.Empty;
    }

    public static string GetStringNumber(string str,int index,bool positive = true)
    {
        List<string> list = new List<string>();
        GetStringNumber(str, ref list);


        // With positive false, index counts from the end, 0 being the last number: for
        // "a1b22c333", index 0 gives "333" and index 2 gives "1". Out-of-range indices give an
        // empty string.
        if (false == positive)
        {
            index = list.Count  - 1 - index;
        }

        if (index >= 0 && index < list.Count)
        {
            return list[index];
        }

        return string.Empty;
    }

    public static void GetStringNumber(string str,ref List<string> list)
    {
        // Collects every maximal run of Char.IsDigit characters, in order, after clearing list.
        // Signs and decimal points end a run, so "-1.5" yields "1" and "5"; Char.IsDigit also
        // accepts non-ASCII decimal digits.
        list.Clear();

        int start = 0;

        int i = 0;
        while (i < str.Length)
        {
            if (Char.IsDigit(str[i]))
            {
                string tempStr = string.Empty;
                tempStr += str[i];

                // Scans forward from the next character; when the run stops at a non-digit, i
                // jumps past it, since it cannot start a number. Trace "ab12c3": the run "12"
                // stops at 'c', i moves to '3', which is the last character and is added as "3".
                start = i + 1;

                if (start < str.Length)
                {
                    while (start < str.Length)
                    {
                        if (Char.IsDigit(str[start]))
                        {
                            tempStr += str[start];
                            start ++;

                            if (start >= str.Length)
                            {
                                list.Add(tempStr);
                                i = start + 1;
                                start = 0;
                                break;
                            }

                            continue;
                        }

                        list.Add(tempStr);
                        i = start + 1;
                        start = 0;
                        break;
                    }
                    
                }else
                {
                    // A digit in the last position is a one-character number and ends the scan.
                    list.Add(tempStr);
                    i = start;
                    start = 0;
                    break;
                }

                continue;
            }

            ++i;
        }
    }

    //lua 字符串分解逻辑
    public static void DisassembleString(string str, ref List<string> list, string separator = ",")
    {
        // Splits str on a one-character separator and appends the parts to list without clearing
        // it; a longer separator never equals one character, so the whole string becomes one part.
        // Inner empty fields are kept, while leading and trailing separators add nothing: "a,,b"
        // gives "a", "", "b", and ",a," gives only "a".
        if (string.IsNullOrEmpty(str)  || null == list || string.IsNullOrEmpty(separator))
        {
            return;
        }
        
        int current = 0;
        int next = 1;
        while (current < str.Length)
        {
            string strTemp = string.Empty; 
            // A non-separator at current starts a field that runs to the next separator or to the
            // end of the string.
            if (str[current].ToString() != separator)
            {
                strTemp += str[current];
                next = current + 1;
                if (next >= str.Length)
                {
                    list.Add(strTemp);
                    return;
                }

                bool exist = false;
                for( ; next < str.Length; next++)
                {
                    if (str[next].ToString() != separator)
                    {
                        strTemp += str[next];
                        exist = true;
                    }
                    else
                    {
                        list.Add(strTemp);
                        current = next;
                        break;
                    }
                }

                if (next >= str.Length && exist)
                {
                    list.Add(strTemp);
                    current = next;
                }
            }
            else
            {
                // current sits on a separator: two in a row give an empty field; otherwise the
                // field after it is read as above.
                if (current + 1 >= str.Length)
                {
                    return;
                }

                if (str[current + 1].ToString() == separator)
                {
                    list.Add(strTemp);
                    current = current + 1;
                }
                else
                {
                    next = current + 1;
                    bool exist = false;
                    for( ; next < str.Length; next++)
                    {
                        if (str[next].ToString() != separator)
                        {
                            strTemp += str[next];
                            exist = true;
                        }
                        else
                        {
                            list.Add(strTemp);
                            current = next;
                            break;
                        }
                    }
                    if (next >= str.Length && exist)
                    {
                        list.Add(strTemp);
                        current = next;
                    }
                }
            }

        }
        return;
    }

    public static Vector3 String2Vector3(string vector3Str)
    {
        // Strips ASCII and full-width parentheses, splits on commas and parses with the invariant
        // culture, so the decimal mark is a dot: "(1.5, 2, -3)" gives (1.5,2,-3), the leading
        // spaces being accepted by float.Parse. Fewer than three parts throw
        // IndexOutOfRangeException, unparsable text throws FormatException, and extra parts are
        // ignored.
        vector3Str = vector3Str.Replace("(", string.Empty);
        vector3Str = vector3Str.Replace(")", string.Empty);
        vector3Str = vector3Str.Replace("（", string.Empty);
        vector3Str = vector3Str.Replace("）", string.Empty);

        string[] vectorArray = vector3Str.Split(',');

        return new Vector3(float.Parse(vectorArray[0], CultureInfo.InvariantCulture), float.Parse(vectorArray[1], CultureInfo.InvariantCulture), float.Parse(vectorArray[2], CultureInfo.InvariantCulture));
    }

    public static Vector2 String2Vector2(string vector2Str)
    {
        // Same parsing for two components; a third part, if present, is ignored.
        vector2Str = vector2Str.Replace("(", string.Empty);
        vector2Str = vector2Str.Replace(")", string.Empty);
        vector2Str = vector2Str.Replace("（", string.Empty);
        vector2Str = vector2Str.Replace("）", string.Empty);

        string[] vectorArray = vector2Str.Split(',');

        return new Vector2(float.Parse(vectorArray[0], CultureInfo.InvariantCulture), float.Parse(vectorArray[1], CultureInfo.InvariantCulture));
    }

    #endregion

    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }

    //强制转换颜色
    public static void ColorTrim(ref Color color)
    {
        // Channels may come on a 0-1 or a 0-255 scale: values above 255 are capped at 255, then
        // any value above 1 is divided by 255, so 128 becomes about 0.502 and 300 becomes 1. A
        // value such as 1.5 is also taken as 0-255 and becomes about 0.006; values up to 1,
        // negatives included, are left alone.
        float maxNumber = 255;
        if (color.r > maxNumber)
        {
            color.r = maxNumber;
        }

        if (color.r > 1)
        {
            color.r = color.r / maxNumber;
        }

        if (color.g > maxNumber)
        {
            color.g = maxNumber;
        }

        if (color.g > 1)
        {
            color.g = color.g / maxNumber;
        }

        if (color.b > maxNumber)
        {
            color.b = maxNumber;
        }

        if (color.b > 1)
        {
            color.b = color.b / maxNumber;
        }

        if (color.a > maxNumber)
        {
            color.a = maxNumber;
        }

        if (color.a > 1)
        {
            color.a = color.a / maxNumber;
        }
    }

    //添加滚动引导
    public static SpringPanel SpringPanelBegin(GameObject go, Vector3 pos, float strength, bool DestroyOld = true )
    {
        // Destroy takes effect at the end of the frame, so a replaced SpringPanel exists alongside
        // the new one until then; the new one is configured and returned. onFinished is cleared so
        // a callback set earlier does not fire for this scroll. go must not be null.
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp && DestroyOld)
        {
            GameObject.Destroy(sp);
            sp = null;
        }

        if (sp == null)
        {
            sp = go.AddComponent<SpringPanel>();
        }

        sp.target = pos;
        sp.strength = strength;

        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    //得到相对缩放
    public static Vector2 GetDrawScaleMatch(Vector2 tarVec, Vector2 nowVec, Vector2 vecBase)
    {
        Vector2 vec;

        // Only the x ratio is used and applied to both axes of vecBase, keeping its aspect: target
        // x 200, current x 100 and base (3,4) give (6,8). The y values of tarVec and nowVec are
        // ignored.
        float scale = tarVec.x / nowVec.x;
        vec.x = scale * vecBase.x;
        vec.y = scale * vecBase.y;

        return vec;
    }

    //x 轴比较  是否返回大于
    public static bool CompareAbs(float num,float reference)
    {
        //reference 大于0 则 num 必须大于 reference
        //reference 小于0 则 num 必须小于 reference
        //reference 接近0 则 都返回true

        bool result = false;

        // The near-zero test uses FloatEquals, whose tolerance is 0.01 at the usual 0.02 fixed
        // step, so reference 0.005 returns true for any num, while reference 0.5 needs num above
        // 0.5.
        if (reference > 0.0f && num > reference)
        {
            result = true;
        }
        else if (reference < 0.0f && num < reference)
        {
            result = true;
        }
        else if (GameUtils.FloatEquals(reference, 0.0f))
        {
            result = true;
        }

        return result;
    }

    //两个浮点数之差绝对值是否接近0 满足是 返回true即两个数相等
    public static bool FloatEquals(float a,float b)
    {
        // The tolerance is half the physics step and follows Time.fixedDeltaTime: at 0.02 it is
        // 0.01, so 1.000 and 1.009 compare equal. Changing the fixed timestep at runtime changes
        // every comparison made through here.
        float accuracy = Time.fixedDeltaTime / 2.0f;

        float temp = Mathf.Abs(a - b);
        if (temp <= accuracy)
        {
            return true;
        }
        return false;
    }

    //获取随机数 0_1.0f
    public static float Random0_1()
    {
        // A fresh System.Random is seeded from four bytes of a cryptographic generator on each
        // call and draws an integer from 0 to 100, so the result is one of 101 steps from 0.00 to
        // 1.00, both ends included.
        byte[] bytes = new byte[4];
        // 注意此处 参数
        System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        rng.GetBytes(bytes);
        int seed = BitConverter.ToInt32(bytes, 0);
        System.Random rand = new System.Random(seed);
        return rand.Next(101) / 100.0f;
    }

    public static int RandomInt(int number)
    {
        // Same seeding; the result runs from 0 to number - 1, and is 0 when number is 0. A
        // negative number makes Random.Next throw ArgumentOutOfRangeException.
        byte[] bytes = new byte[4];
        // 注意此处 参数
        System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        rng.GetBytes(bytes);
        int seed = BitConverter.ToInt32(bytes, 0);
        System.Random rand = new System.Random(seed);
        return rand.Next(number);
    }

    //数值范围
    public class NumberRange
    {
        /// <summary>
        /// Public bounds; writing them directly bypasses the constructor's clamping, and Get still
        /// puts them in order.
        /// </summary>
        public float m_min = 0;
        public float m_max = 0;

        public NumberRange(){}
        public NumberRange(float min,float max){
            m_min = min;
            m_max = max;

            // Negative bounds are clamped to 0 and a reversed pair is swapped, so (5,-3) becomes
            // min 0 and max 5.
            if (m_min < 0)
            {
                m_min = 0;
            }

            if (m_max < 0)
            {
                m_max = 0;
            }

            FixMaxAndMin();
        }

        private static int GetRandomSeed()
        {
            byte[] bytes = new byte[4];
            // 注意此处 参数
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            return BitConverter.ToInt32(bytes, 0);
        }

        public void FixMaxAndMin()
        {
            if (m_max < m_min)
            {
                float temp = m_max;
                m_max = m_min;
                m_min = temp;
            }
        }

        public float Get()
        {
            // Orders the bounds, then adds to min the span times a step of 0 to 100 hundredths, so
            // (2,4) yields 2.00, 2.02, and so on up to 4.00, both ends included; an unset range
            // returns 0.
            FixMaxAndMin();

            System.Random rand = new System.Random(GetRandomSeed());
            float v = m_max - m_min;

            return m_min + v * rand.Next(101) / 100.0f;
        }
    }

    //获取指向方向，单位向量
    public static Vector2 GetRad2D(GameObject go1, GameObject go2)
    {
        if (!go1 || !go2)
        {
            return Vector2.zero;
        }

        // Expresses go1's world position in go2's parent space and subtracts go2's localPosition,
        // giving the vector from go2 to go1. Vector2.Angle is unsigned, so the cross product's z,
        // which equals minus the vector's y, restores the sign: go1 straight below gives angle 90,
        // positive z and (0,-1). The result is a unit direction; coincident objects give (1,0).
        Vector3 v = World2Location(go2, go1.transform.position);
        Vector3 temp = go2.transform.localPosition;

        Vector2 v2 = v - temp;

        float angle = Vector2.Angle(v2, Vector2.right);
        Vector3 cross = Vector3.Cross(v2, Vector2.right);

        float rad = angle * Mathf.Deg2Rad;
        float xx = Mathf.Cos(rad);
        float yy = Mathf.Sin(rad);

        if (cross.z > 0)
        {
            yy = -yy;
        }

        return new Vector2(xx, yy);
    }

    //选择可见与否
    public static void VisibleParticleSystem(GameObject go, bool b)
    {
        if (!go)
        {
            return;
        }

        ParticleSystem ps = go.GetComponent<ParticleSystem>();

        if (!ps)
        {
            return;
        }

        // Plays only when stopped or paused and stops only when playing, so repeating the same
        // value does nothing. Stop uses its default behaviour, which ends emission while particles
        // already alive finish their lifetime.
        if (b)
        {
            if (ps.isStopped || ps.isPaused)
            {
                ps.Play();
            }
        }
        else
        {
            if (ps.isPlaying)
            {
                ps.Stop();
            }
        }
    }

    public static void VisibleParticleSystem(GameObject parent,string path, bool b)
    {
        // Path lookup with "/" as separator; a missing object is ignored.
        GameObject go = FindGameObjectByName(parent, path, "/");

        if (go)
        {
            VisibleParticleSystem(go, b);
        }
    }
    
    //------------------spine control

    public static void PlayAnimation(GameObject obj, string name , bool loop = false , int trackIndex = 0 , bool stop = true )
    {
        // obj must not be null. Nothing happens when the name already equals AnimationName, so
        // calling this every frame does not restart the animation. With stop true the skeleton
        // returns to its setup pose and every track is cleared first, so animations on other
        // tracks end as well.
        SkeletonAnimation skeleton_anim = obj.GetComponent<SkeletonAnimation>();
        if (skeleton_anim)
        {
            if (skeleton_anim.AnimationName != name)
            {
                if (stop)
                {
                    skeleton_anim.Skeleton.SetToSetupPose();
                    skeleton_anim.state.ClearTracks();
                }

                skeleton_anim.state.SetAnimation(trackIndex, name, loop);
            }
        }
    }
    //------------------------
    
    //抽取滚动可见的
    public static ScrollItem GetVisibleItem(GameObject scroll , ref List<ScrollItem> itemList , bool rand = false)
    {
        if (!scroll)
        {
            return null;
        }

        // Appends each direct child whose ScrollItem reports InVisibleRange; itemList is not
        // cleared, so entries from earlier calls are candidates too. The first entry is returned,
        // or one picked by WJUtils.RandomInt over the list size when rand is true; null when the
        // list stays empty.
        for(int i =0 ; i < scroll.transform.childCount ; i++)
        {
            Transform tf = scroll.transform.GetChild(i);
            if (tf)
            {
                ScrollItem item = tf.GetComponent<ScrollItem>();
                if (item)
                {
                    if (item.InVisibleRange())
                    {
                        itemList.Add(item);
                    }
                }
            }
        }

        if (itemList.Count > 0)
        {
            int id = 0;
            if (rand)
            {
                id = WJUtils.RandomInt(itemList.Count);
            }
 
            return itemList[id];
        }

        return null;
    }

    public static string LuaGetCurDate()
    {
        // Local time as year, month, day, hour, minute and second joined by commas, in the form
        // DisassembleString can split.
        System.DateTime dt = DateTime.Now;

        return DateTime2String(dt);
    }

    //取差值天数 当前与 last之差
    public static int LuaGetDateSubtract(int curYear,int curMonth,int curday , int lastYear, int lastMonth, int lastDay)
    {
        // Whole days between two calendar dates, negative when the current date comes first; an
        // impossible date, such as day 31 in a 30-day month, makes DateTime throw
        // ArgumentOutOfRangeException.
        System.DateTime last = new System.DateTime(lastYear , lastMonth , lastDay);
        System.DateTime nowTime = new System.DateTime(curYear, curMonth, curday);

        System.TimeSpan value = nowTime.Subtract(last);

        return value.Days;
    }
    
    //取差值天数 当前与 last之差
    public static int LuaGetNowDateSubtract( int year, int month, int day)
    {
        System.DateTime last = new System.DateTime(year, month, day);

        Debug.Log("TS------->" + DateTime.Now);

        // Unlike LuaGetDateSubtract, this measures from the current time of day, and TimeSpan.Days
        // truncates toward zero: at 10:00, yesterday's date is 34 hours back and gives 1, while
        // tomorrow's is 14 hours ahead and gives 0.
        System.TimeSpan value = System.DateTime.Now.Subtract(last);

        return value.Days;
    }
    
    public static string DateTime2String(System.DateTime dt)
    {
        // Fields are written without padding, so 9 minutes prints as 9, not 09.
        return dt.Year.ToString() + "," + dt.Month.ToString() + "," + dt.Day.ToString() + "," + dt.Hour.ToString() + "," + dt.Minute.ToString() + "," + dt.Second.ToString();
    }
    
    //速度旋转
    public static void UpdateRigidbody2DRotation(GameObject go)
    {
        if (!go)
        {
            return;
        }

        Rigidbody2D rb = go.GetComponent<Rigidbody2D>();
        if (!rb)
        {
            return;
        }

        // Only dynamic bodies turn. Both velocity components get the same factor, so its size
        // cancels inside Atan2 and only its sign matters: a mirrored object, with negative x
        // scale, gets the angle turned by 180 degrees. Velocity (1,1) gives 45 degrees, or -135
        // when mirrored, and zero velocity gives 0.
        if (rb.bodyType == RigidbodyType2D.Dynamic)
        {
            var magicRotateFactor = Time.fixedDeltaTime * 0.5f * ( go.transform.localScale.x > 0 ? 1 : -1 );
            var v = rb.velocity;

            rb.MoveRotation( Mathf.Atan2( v.y * magicRotateFactor, v.x * magicRotateFactor ) * Mathf.Rad2Deg );
        }
    }
}

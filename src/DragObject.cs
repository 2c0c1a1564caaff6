/*
 * Lets an object be pressed and dragged through NGUI's touch messages, then tweens it back to the
 * transform it had when it was picked up. OnPress claims the object for one touch ID and saves its
 * local transform. OnDragStart, OnDrag and OnDragEnd act only for that same touch ID and hand off
 * to the overridable OnNotify methods, which raise the events. Objects under a UIRoot follow the
 * touch point directly. Other objects are moved by raycasting onto DragObjectCollider surfaces.
 * While a return tween runs, mIsGobackEnd is false and dragging is refused.
 */
using Holoville.HOTween;

using UnityEngine;

public class DragObject : TransformUtil
{
    /// <summary>
    /// Handlers return bool. For OnTouchBegin, OnTouchEnd and OnMoving, a true result skips the
    /// built-in touch effect, return tween or movement. The results of the other events are
    /// ignored.
    /// </summary>
    public delegate bool EventMoveBegin(DragObject sender);
    public delegate bool EventMoveEnd(DragObject sender);
    public delegate bool EventMoving(DragObject sender, Vector2 delta);
    public delegate bool EventTouchBegin(DragObject sender);
    public delegate bool EventTouchEnd(DragObject sender);

    public delegate bool EventClick(DragObject sender);
    public delegate bool EventGoBack(DragObject sender);

    /// <summary>
    /// When true, DoTouchToolEffect is not run on press.
    /// </summary>
    public bool NoTouchEffect = false;

    public EaseType TouchEffectEaseType;

    /// <summary>
    /// These three are relative offsets tweened by DoTouchToolEffect. The position offset is
    /// applied only while the object sits within 0.1 of its saved start position.
    /// </summary>
    public Vector3 TouchEffectPositionBy = new Vector3(0, 20, 0);
    public Vector3 TouchEffectScaleBy = new Vector3(0.05f, 0.05f, 0);
    public Vector3 TouchEffectRotationBy = new Vector3(0, 0, 0);

    public float EffectDuration = 0.3f;

    /// <summary>
    /// Added to the depth of every UIWidget on the object and its descendants on press, and
    /// subtracted again when the return tween completes; 0 disables it.
    /// </summary>
    public int TouchIncreaseZorder = 1;

    public int Tag;

    public bool CanDragMove = true;

    /// <summary>
    /// When an OnTouchEnd handler returns true and an OnTouchBegin handler exists, rotation and
    /// scale are still restored (without position) while this is true.
    /// </summary>
    public bool NotGoBackRecoverScaleWithAngle = true;

    /// <summary>
    /// In smooth mode each drag step restarts a 0.15 s tween toward mRealPosition instead of
    /// setting the position, and release kills rather than completes the running tween.
    /// </summary>
    public bool IsSmoothMove = false;

    public GameObject TagGo;

    public bool NotGoBack = false;

    public bool TimeScaleIndependentUpdate;

    /// <summary>
    /// GoBack switches to time-scale-independent updates if either this or
    /// TimeScaleIndependentUpdate is set.
    /// </summary>
    public bool GoBackTimeScaleIndependentUpdate = true;

    /// <summary>
    /// While a return tween is running, presses and drag starts just release the NGUI touch.
    /// </summary>
    public bool PreventTouchWhenGoBack = false;

    /// <summary>
    /// World offset from the object to the touch point at press. Direct 2D drags subtract it so the
    /// object keeps its grip point instead of jumping under the finger.
    /// </summary>
    public Vector3 TouchDis = Vector3.zero;

    public event EventTouchBegin OnTouchBegin;

    public event EventTouchEnd OnTouchEnd;

    public event EventMoveBegin OnMoveBegin;

    public event EventMoveEnd OnMoveEnd;

    public event EventMoving OnMoving;

    public event EventGoBack OnGoBack;

    public event EventClick OnClick;

    protected Vector3 mStartPos;
    protected Quaternion mStartRotation;
    protected Vector3 mStartScale;

    /// <summary>
    /// int.MinValue means no touch owns the object.
    /// </summary>
    protected int mTouchID;

    /// <summary>
    /// False from GoBack until the return tween's completion callback OnToolGoback.
    /// </summary>
    protected bool mIsGobackEnd;
    /// <summary>
    /// Target accumulated in smooth mode: local position for UI objects, world position for the
    /// raycast path.
    /// </summary>
    protected Vector3 mRealPosition = Vector3.zero;

    /// <summary>
    /// Last touch point on a DragObjectCollider surface; raycast drags move by the change from this
    /// point.
    /// </summary>
    protected Vector3 mDrag3DObjectLastPosInWorld;

    protected float mScaleFactor;

    /// <summary>
    /// Per-axis factor handed with the delta to GameUtils on the 2D path; its setter keeps both
    /// components nonzero.
    /// </summary>
    protected Vector2 m_onDragDeltaScale2D = Vector2.one;

    protected bool mIsClicked;

    public Vector3 StartPos
    {
        get
        {
            return mStartPos;
        }
        set
        {
            mStartPos = value;
        }
    }

    public Quaternion StartRotation
    {
        get
        {
            return mStartRotation;
        }
        set
        {
            mStartRotation = value;
        }
    }

    public Vector3 StartScale
    {
        get
        {
            return mStartScale;
        }
        set
        {
            mStartScale = value;
        }
    }

    public int TouchID
    {
        get
        {
            return mTouchID;
        }
    }

    public bool IsTouched
    {
        get
        {
            return mTouchID != int.MinValue;
        }
    }

    public bool IsClicked
    {
        get
        {
            return mIsClicked;
        }
        set
        {
            mIsClicked = value;
        }
    }

    public Vector2 OnDragDeltaScale2D
    {
        get
        {
            return m_onDragDeltaScale2D;
        }
        set
        {
            m_onDragDeltaScale2D = value;
            // A zero x or y is replaced by 0.0000001, so neither component is ever stored as zero.
            if (m_onDragDeltaScale2D.x == 0)
            {
                m_onDragDeltaScale2D.x = 0.0000001f;
            }

            if (m_onDragDeltaScale2D.y == 0)
            {
                m_onDragDeltaScale2D.y = 0.0000001f;
            }
        }
    }

    /// <summary>
    /// Resets to the no-touch, not-returning state and makes sure the object has a collider for
    /// NGUI's raycasts.
    /// </summary>
    protected override void SuperAwake()
    {
        base.SuperAwake();
        mIsGobackEnd = true;
        mTouchID = int.MinValue;
        mStartPos = new Vector3(0, 0, 0);
        mStartRotation = new Quaternion(0, 0, 0, 0);
        mStartScale = new Vector3(1f, 1f, 1f);

        // A UIRoot ancestor marks an NGUI widget: it gets a widget collider if it has none.
        // Otherwise a trigger MeshCollider is added.
        if (NGUITools.FindInParents<UIRoot>(transform.parent) != null)
        {
            if (gameObject.GetComponent<Collider>() == null
                && gameObject.GetComponent<BoxCollider>() == null
                && gameObject.GetComponent<BoxCollider2D>() == null)
            {
                NGUITools.AddWidgetCollider(gameObject);
            }

            BoxCollider collider = gameObject.GetComponent<BoxCollider>();
            if (collider)
            {
                collider.enabled = true;
            }
        }
        else
        {
            if (gameObject.GetComponent<Collider>() == null)
            {
                MeshCollider collider = gameObject.AddComponent<MeshCollider>();
                collider.isTrigger = true;
            }
        }
    }

    /// <summary>
    /// Completion callback of the GoBack tween. It undoes the depth raise from the press, clears
    /// the returning state and raises OnGoBack.
    /// </summary>
    protected void OnToolGoback()
    {
        IncreaseZorder(gameObject, false);
        mIsGobackEnd = true;
        OnNotifyGoBack();
    }

    void OnPress(bool isPressed)
    {
        if (enabled == false)
        {
            RemoveEventFocus();
            return;
        }

        if (PreventTouchWhenGoBack && mIsGobackEnd == false)
        {
            RemoveEventFocus();
            return;
        }

        // First press while unowned: the object is claimed by this touch.
        if (mTouchID == int.MinValue && isPressed)
        {
            IsClicked = true;
            Vector3 posisiton = transform.position;
            mTouchID = UICamera.currentTouchID;
            // Completing a running tween (such as a return) snaps the transform to its end, which
            // SaveCurrentTransform records as the start. The position read beforehand is then
            // restored so the object stays where the finger found it.
            HOTween.Complete(gameObject.transform);
            HOTween.Kill(gameObject.transform);
            SaveCurrentTransform();
            transform.position = posisiton;

            Vector3 lcTouchWorldPosition = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
            TouchDis = lcTouchWorldPosition - posisiton;
            IncreaseZorder(gameObject, true);


            OnNotityPress(isPressed);
        }
        else if (mTouchID == UICamera.currentTouchID && !isPressed)
        {
            OnNotityPress(isPressed);
            OnNotifyClick();
            mTouchID = int.MinValue;
        }
        else if (!isPressed)
        {
            OnNotityPress(isPressed);
            mTouchID = int.MinValue;
        }
    }

    void OnDragStart()
    {
        // Drag messages from touches other than the owner are ignored.
        if (mTouchID != UICamera.currentTouchID)
        {
            return;
        }

        if (enabled == false)
        {
            RemoveEventFocus();
            return;
        }

        if (PreventTouchWhenGoBack && mIsGobackEnd == false)
        {
            RemoveEventFocus();
            return;
        }

        // The drag start is notified only when no return tween is running.
        if (mIsGobackEnd)
        {
            HOTween.Complete(gameObject.transform);
            HOTween.Kill(gameObject.transform);
            OnNotifyDragStart();
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (mTouchID != UICamera.currentTouchID)
        {
            return;
        }

        if (enabled == false || mIsGobackEnd == false)
        {
            RemoveEventFocus();
            return;
        }
        
        // pixelSizeAdjustment converts the screen-pixel delta into UI units for widgets.
        UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(transform.parent);
        if (uiRoot != null)
        {
            OnNotifyDrag(delta * uiRoot.pixelSizeAdjustment);
        }
        else
        {
            uiRoot = NGUITools.FindInParents<UIRoot>(UICamera.mainCamera.gameObject);
            // Passing false selects the raycast path in OnNotifyDrag, which does not use the
            // delta.
            OnNotifyDrag(delta * uiRoot.pixelSizeAdjustment, false);
        }
    }

    void OnDragEnd()
    {
        if (mTouchID != UICamera.currentTouchID)
        {
            return;
        }

        if (enabled == false || mIsGobackEnd == false)
        {
            RemoveEventFocus();
            return;
        }

        OnNotifyDragEnd();
    }

    protected virtual void OnNotityPress(bool isPressed)
    {
        if (isPressed)
        {
            // For non-UI objects the scale factor is computed at press, which also seeds
            // mDrag3DObjectLastPosInWorld for the first drag step.
            if (CanDragMove && NGUITools.FindInParents<UIRoot>(transform.parent) == null)
            {
                mScaleFactor = CalcGameObjectScaleFactorIn3D();
            }

            if (OnTouchBegin == null || OnTouchBegin(this) == false)
            {
                if (NoTouchEffect == false)
                {
                    DoTouchToolEffect();
                }
            }
        }
        else
        {
            // When OnTouchEnd is absent or returns false, running tweens are stopped and a full
            // return (position, rotation and scale) starts unless NotGoBack is set.
            if (OnTouchEnd == null || OnTouchEnd(this) == false)
            {
                // In smooth mode the move tween is killed rather than completed, so the object
                // stops where it visibly is.
                if (IsSmoothMove == false)
                {
                    HOTween.Complete(gameObject.transform);
                }

                HOTween.Kill(gameObject.transform);

                if (NotGoBack == false)
                {
                    GoBack();
                }
            }
            else if (OnTouchBegin != null
            && NotGoBackRecoverScaleWithAngle == true)
            {
                if (IsSmoothMove == false)
                {
                    HOTween.Complete(gameObject.transform);
                }

                HOTween.Kill(gameObject.transform);

                if (NotGoBack == false)
                {
                    GoBack(true, true);
                }
            }
        }
    }

    protected virtual void OnNotifyDragStart()
    {
        // is2D here is true when there is no UIRoot ancestor. In that case the scale factor and
        // last surface point are reseeded, and mRealPosition starts from the world position;
        // otherwise it starts from the local position.
        bool is2D = (NGUITools.FindInParents<UIRoot>(transform.parent) == null);
        if (is2D && CanDragMove)
        {
            mScaleFactor = CalcGameObjectScaleFactorIn3D();
        }

        if (OnMoveBegin != null)
        {
            OnMoveBegin(this);
        }

        if (IsSmoothMove)
        {
            mRealPosition = is2D ? gameObject.transform.position : gameObject.transform.localPosition;
        }
    }

    protected virtual void OnNotifyDrag(Vector2 delta, bool is2D = true)
    {
        if (OnMoving == null || OnMoving(this, delta) == false)
        {
            if (!CanDragMove)
            {
                return;
            }

            if (is2D)
            {
                delta = GameUtils.VectorDivVector1st(delta, m_onDragDeltaScale2D);
                // A delta that is zero after scaling leaves the object in place.
                if (Vector2.zero != delta)
                {
                    if (IsSmoothMove)
                    {
                        // Two drag steps of (10, 0) move the target +20 on x. Each step restarts
                        // the 0.15 s tween, so the object trails the finger.
                        mRealPosition += new Vector3(delta.x, delta.y, 0);
                        HOTween.Kill(transform);
                        HOTween.To(transform, 0.15f, "localPosition", mRealPosition);
                    }
                    else
                    {
                        // The delta only gates movement here. If the touch is pressed at (5,3) on
                        // an object at (4,3), TouchDis is (1,0,0), and a later touch at (8,3)
                        // places the object at (7,3).
                        Vector3 lcTouchWorldPosition = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
                        transform.position = lcTouchWorldPosition - TouchDis;
                    }
                }
            }
            else
            {
                bool isHit;
                // Without a DragObjectCollider hit the object does not move on this step.
                Vector3 pointInWorld = CalculateTouchPointInWorld(out isHit);
                if (isHit)
                {
                    if (IsSmoothMove)
                    {
                        // The surface displacement is scaled by mScaleFactor: a 2-unit move with
                        // factor 0.5 moves the object 1 unit.
                        mRealPosition += ((pointInWorld - mDrag3DObjectLastPosInWorld) * mScaleFactor);
                        mDrag3DObjectLastPosInWorld = pointInWorld;
                        HOTween.Kill(transform);
                        HOTween.To(transform, 0.15f, "position", mRealPosition);
                    }
                    else
                    {
                        transform.position += ((pointInWorld - mDrag3DObjectLastPosInWorld) * mScaleFactor);
                        mDrag3DObjectLastPosInWorld = pointInWorld;
                    }
                }
            }
        }
    }

    protected virtual void OnNotifyDragEnd()
    {
        if (OnMoveEnd != null)
        {
            OnMoveEnd(this);
        }
    }

    /// <summary>
    /// A click fires only if the release point still hits the object, using the UI camera for
    /// widgets and Camera.main otherwise, and IsClicked (set on press) is still true.
    /// </summary>
    protected virtual void OnNotifyClick()
    {
        UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(transform.parent);
        if (uiRoot != null)
        {
            if (!WJUtils.IsScreenPointHitGameObject(UICamera.currentTouch.pos, gameObject, UICamera.mainCamera, true))
            {
                return;
            }
        }
        else if (!WJUtils.IsScreenPointHitGameObject(UICamera.currentTouch.pos, gameObject, Camera.main, true))
        {
            return;
        }

        if (OnClick != null && IsClicked)
        {
            OnClick(this);
        }
    }

    protected virtual void OnNotifyGoBack()
    {
        if (OnGoBack != null)
        {
            OnGoBack(this);
        }
    }

    /// <summary>
    /// Overrides the smooth-mode target, for example after moving the object from outside.
    /// </summary>
    public void SetRealPos(Vector3 pos)
    {
        mRealPosition = pos;
    }

    public void GoBack(bool isRemoveEf = true, bool withOutPostion = false)
    {
        GoBack(EffectDuration, 0.0f, isRemoveEf, withOutPostion);
    }

    /// <summary>
    /// Tweens local rotation, scale and, unless withOutPostion, local position back to the saved
    /// start values after delay. It marks the object as returning until OnToolGoback. isRemoveEf
    /// also releases the NGUI touch.
    /// </summary>
    public void GoBack(float duration, float delay, bool isRemoveEf = true, bool withOutPostion = false)
    {
        TweenParms parms = new TweenParms();
        if (withOutPostion == false)
            parms.Prop("localPosition", mStartPos);
        parms.Prop("localRotation", mStartRotation);
        parms.Prop("localScale", mStartScale);
        parms.OnComplete(new Holoville.HOTween.Core.TweenDelegate.TweenCallback(OnToolGoback));
        parms.Delay(delay);
        if (TimeScaleIndependentUpdate || GoBackTimeScaleIndependentUpdate)
            parms.UpdateType(UpdateType.TimeScaleIndependentUpdate);
        // Any running tween is finished and killed first, so the return tween is the only one on
        // the transform.
        HOTween.Complete(gameObject.transform);
        HOTween.Kill(gameObject.transform);
        HOTween.To(gameObject.transform, duration, parms);
        mIsGobackEnd = false;
        if (isRemoveEf)
            RemoveEventFocus();
    }

    /// <summary>
    /// Disables the component, which makes the press and drag handlers release focus. The object
    /// then slides by offset, its children fade, and it is destroyed after EffectDuration.
    /// </summary>
    public void RemoveSelf(Vector3 offset)
    {
        RemoveEventFocus();
        enabled = false;

        TweenParms parms = new TweenParms();
        parms.Prop("localPosition", gameObject.transform.localPosition + offset);
        parms.Ease(EaseType.Linear);

        if (TimeScaleIndependentUpdate)
            parms.UpdateType(UpdateType.TimeScaleIndependentUpdate);
        HOTween.To(gameObject.transform, EffectDuration, parms);

        WJNGUITools.FadeOutChildren(gameObject, EffectDuration, false, true);
        Destroy(gameObject, EffectDuration);
    }

    public void RemoveSelf()
    {
        RemoveSelf(Vector3.zero);
    }

    /// <summary>
    /// Simulates a press on this object for the current touch, then rewires the NGUI touch to
    /// target it with zeroed deltas, so following drags start fresh here.
    /// </summary>
    public void OccupyEventFocus()
    {
        if (UICamera.currentTouch != null)
        {
            OnPress(true);
            UICamera.currentTouch.totalDelta = new Vector2(0, 0);
            UICamera.currentTouch.delta = new Vector2(0, 0);
            UICamera.currentTouch.dragStarted = false;
            UICamera.currentTouch.touchBegan = false;
            UICamera.currentTouch.pressStarted = true;
            UICamera.currentTouch.pressed = gameObject;
            UICamera.currentTouch.dragged = gameObject;
            UICamera.currentTouch.current = gameObject;
            UICamera.currentTouch.last = gameObject;
        }
    }

    public void OccupyEventFocus(int touchID)
    {
        // currentTouchID is set first because OnPress records it as the owner.
        UICamera.currentTouchID = touchID;
        UICamera.MouseOrTouch guiTouch = UICamera.GetTouch(touchID, true);
        if (guiTouch != null)
        {
            OnPress(true);
            guiTouch.totalDelta = new Vector2(0, 0);
            guiTouch.delta = new Vector2(0, 0);
            guiTouch.dragStarted = false;
            guiTouch.touchBegan = false;
            guiTouch.pressStarted = true;
            guiTouch.pressed = gameObject;
            guiTouch.dragged = gameObject;
            guiTouch.current = gameObject;
            guiTouch.last = gameObject;
        }
    }

    public void SetPressFalse()
    {
        OnPress(false);
    }

    public void DelayPressFlase()
    {
        Debug.Log("SetPressFalse");
        // The refusal is evaluated before OnPress. A refused OnPress returns without notifying, so
        // OnTouchEnd is raised here directly instead.
        bool refused = enabled == false || (PreventTouchWhenGoBack && mIsGobackEnd == false);
        OnPress(false);
        if (OnTouchEnd != null && refused)
            OnTouchEnd(this);
    }

    /// <summary>
    /// Clears the NGUI touch's pressed, dragged and current targets and frees the object. It
    /// returns the previous owner ID, or int.MinValue if there was none. When there is no current
    /// touch, it looks the touch up by the stored ID.
    /// </summary>
    public int RemoveEventFocus()
    {
        UICamera.MouseOrTouch guiCurrentTouch = UICamera.currentTouch;
        if (guiCurrentTouch == null && mTouchID != int.MinValue)
        {
            guiCurrentTouch = UICamera.GetTouch(mTouchID, true);
        }

        if (guiCurrentTouch != null)
        {
            guiCurrentTouch.dragStarted = false;
            guiCurrentTouch.pressed = null;
            guiCurrentTouch.dragged = null;
            guiCurrentTouch.current = null;
        }
        int touchId = mTouchID;
        mTouchID = int.MinValue;
        return touchId;
    }

    public void SaveCurrentTransform()
    {
        mStartPos = gameObject.transform.localPosition;
        mStartRotation = gameObject.transform.localRotation;
        mStartScale = gameObject.transform.localScale;
    }

    /// <summary>
    /// Recursive over all descendants. With TouchIncreaseZorder 1, a widget at depth 5 goes to 6 on
    /// press and back to 5 after the return.
    /// </summary>
    public void IncreaseZorder(GameObject go, bool isPositive)
    {
        if (TouchIncreaseZorder == 0)
        {
            return;
        }

        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.depth += isPositive ? TouchIncreaseZorder : -TouchIncreaseZorder;
        }

        for (int i = 0; i < go.transform.childCount; i++)
        {
            IncreaseZorder(go.transform.GetChild(i).gameObject, isPositive);
        }
    }

    public bool IsGoback()
    {
        return mIsGobackEnd;
    }

    /// <summary>
    /// Returns the first collider hit under the current touch, using Camera.main for non-UI objects
    /// and the UI camera otherwise, or Vector3.zero when nothing is hit.
    /// </summary>
    public Vector3 CalcHitPosInWorld()
    {
        Vector3 hitPoint = Vector3.zero;
        Camera cameraTemp = null;
        if (NGUITools.FindInParents<UIRoot>(transform.parent) == null)
        {
            cameraTemp = Camera.main;
        }
        else
        {
            cameraTemp = UICamera.mainCamera;
        }
        Ray r = cameraTemp.ScreenPointToRay(UICamera.currentTouch.pos);
        RaycastHit rayHit;
        if (Physics.Raycast(r, out rayHit))
        {
            hitPoint = rayHit.point;
        }
        return hitPoint;
    }

    /// <summary>
    /// The factor is camera-to-object distance over camera-to-surface distance, capped at 1, and 0
    /// when nothing is hit. An object 5 units away over a surface point 10 units away gives 0.5, so
    /// it tracks the touch ray.
    /// </summary>
    protected float CalcGameObjectScaleFactorIn3D()
    {
        bool isHit;
        mDrag3DObjectLastPosInWorld = CalculateTouchPointInWorld(out isHit);
        float scale = 0.0f;
        if (isHit)
        {
            Vector3 camPos = Camera.main.gameObject.transform.position;
            scale = (gameObject.transform.position - camPos).magnitude / (camPos - mDrag3DObjectLastPosInWorld).magnitude;
            scale = Mathf.Min(1.0f, scale);
        }

        return scale;
    }

    protected void DoTouchToolEffect()
    {
        TweenParms parms = new TweenParms();
        // The lift is applied only when the object sits within 0.1 of its start position; scale
        // and rotation offsets are always tweened, over half of EffectDuration.
        if (Vector3.Distance(transform.localPosition, mStartPos) <= 0.1f)
        {
            parms.Prop("localPosition", TouchEffectPositionBy, true);
        }
        parms.Prop("localRotation", TouchEffectRotationBy, true);
        parms.Prop("localScale", TouchEffectScaleBy, true);
        parms.Ease(TouchEffectEaseType);
        if (TimeScaleIndependentUpdate)
            parms.UpdateType(UpdateType.TimeScaleIndependentUpdate);
        HOTween.To(gameObject.transform, EffectDuration / 2.0f, parms);
    }

    /// <summary>
    /// Of all hits other than this object on objects named or layered DragObjectCollider, keeps the
    /// one nearest Camera.main. isHit stays false and the result is Vector3.zero when none qualify.
    /// </summary>
    protected Vector3 CalculateTouchPointInWorld(out bool isHit)
    {
        Vector3 pointInWorld = Vector3.zero;

        Ray ray = Camera.main.ScreenPointToRay(UICamera.currentTouch.pos);
        RaycastHit[] hits = Physics.RaycastAll(ray);
        isHit = false;
        for (int i = 0; i < hits.Length; ++i)
        {
            RaycastHit hit = hits[i];
            if (hit.transform.gameObject != gameObject)
            {
                if (hit.transform.gameObject.name == "DragObjectCollider" || hit.transform.gameObject.layer == LayerMask.NameToLayer("DragObjectCollider"))
                {
                    Debug.DrawLine(ray.origin, hit.point, Color.blue, 1);
                    if (isHit)
                    {
                        if ((Camera.main.transform.position - hit.point).magnitude < (Camera.main.transform.position - pointInWorld).magnitude)
                        {
                            pointInWorld = hit.point;
                        }
                    }
                    else
                    {
                        pointInWorld = hit.point;
                    }

                    isHit = true;
                }
            }
        }
        Debug.DrawLine(ray.origin, pointInWorld, Color.red, 1);
        return pointInWorld;
    }
}

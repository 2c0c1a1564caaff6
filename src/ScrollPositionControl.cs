/*
 * Drives a scroll view through its scroll bar. On Start it measures the clip region and content
 * size to derive a spring range and a full content range, restores a saved position from
 * PlayerPrefs, and hooks drag callbacks from the view and touch callbacks from two optional
 * buttons. Every programmatic move goes through m_scrollBar.value: per-frame button speed in
 * Update, DOTween tweens, or positions converted by Pos2BarValue. After drags and stops,
 * SpringBack uses a spring panel to pull spring markers back onto the side markers, and StopMoving
 * saves the resting position. StopScroll is the common reset that cancels button speed, tweens and
 * springs before new motion starts.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class ScrollPositionControl : MonoBehaviour {
    #region 委托
    /// <summary>
    /// Each handler returns true to take over and suppress the default reaction; with several
    /// subscribers only the last one's return value counts, as for any multicast delegate.
    /// </summary>
    public delegate bool EventDragStarted(ScrollPositionControl sender);
    public event EventDragStarted OnDragStarted;
    public delegate bool EventDragFinished(ScrollPositionControl sender);
    public event EventDragFinished OnDragFinished;
    public delegate bool EventScrollStopedMoving(ScrollPositionControl sender);
    public event EventScrollStopedMoving OnScrollStopMoving;
    /// <summary>
    /// Raised on button touch begin and end while button control is active; the return value is
    /// ignored.
    /// </summary>
    public delegate bool EventButtonTouch(ScrollPositionControl sender,DragObject obj);
    public event EventButtonTouch OnButtonTouchBegin;
    public event EventButtonTouch OnButtonTouchEnd;
    #endregion

    #region 变量定义
    #region 界面
    [Header("Scroll & Type")]
    public UIScrollView m_scrollView ;
	public UIScrollBar m_scrollBar;
    public UIPanel m_scrollPanel;
	public BoxCollider m_boxCollider;

    #region 按钮控制
    /// <summary>
    /// Normal accelerates the bar while a button is held, ActionToEnd tweens it to the end for the
    /// pressed button, ActionDistance tweens it by a fixed content length per press.
    /// </summary>
    public enum ButtonControlType{
        Normal = 0,
        ActionToEnd = 1,
        ActionDistance = 2,
    }
    public ButtonControlType m_btnContrltype = ButtonControlType.Normal;
    #endregion

    #region 回弹
    /// <summary>
    /// Chooses what FristRoll does and whether InitPostionAttribute restores a saved position;
    /// LastPosOffet and the spring types only take effect for horizontal movement.
    /// </summary>
    public enum StartedRollType{
        None = 0,
        Normal = 1,
        LastPosOffet = 2,
        SpringMin2Max = 3,
        SpringMax2Min = 4,
    }
    public StartedRollType m_startedRollType = StartedRollType.None;
    #endregion

    #region 视口范围
    /// <summary>
    /// FullScreen makes InitPostionAttribute replace the panel's clip region with one sized from
    /// the screen plus the region fix vectors; SelfDefine keeps the panel's own region.
    /// </summary>
    public enum PanelType{
        SelfDefine = 0,
        FullScreen = 1,
    }
    public PanelType   m_panelType = PanelType.SelfDefine;
    #endregion

    #region 边界回弹
    /// <summary>
    /// WithSpringObject enables SpringBack and InSpringBackArea, which then need m_spring1,
    /// m_spring2, m_panelSide1 and m_panelSide2 assigned.
    /// </summary>
    public enum SpringType{
        None = 0,
        WithSpringObject = 1,
    }
    public SpringType   m_springType    = SpringType.None;
    /// <summary>
    /// Copied from the scroll view in Awake, so a later change to the view's movement is not seen
    /// here.
    /// </summary>
    protected UIScrollView.Movement m_movement;//回弹的方向
    #endregion

    #region 按钮
    public GameObject m_btn1;
	public GameObject m_btn2;
    /// <summary>
    /// While non-null, Update runs Normal-mode acceleration; cleared on touch end and by
    /// StopScroll.
    /// </summary>
    protected GameObject m_btnPress;//当前按下的按钮
    #endregion
    #endregion

    #region 速度及控制
    protected bool m_firstLoad = false;
    /// <summary>
    /// m_speed is the bar-value velocity per second in Normal mode; its sign gives the direction,
    /// negative moving the bar toward 0.
    /// </summary>
    [Header("Speed & Control")]
    public float m_speed = 0f;
    public float m_firstShowTime = 0.5f;

    /// <summary>
    /// Gates Normal-mode updates and the OnButtonTouch events, but ActionToEnd and ActionDistance
    /// presses still start their tweens.
    /// </summary>
    [Header("ButtonControlType")]
    public bool m_btnControlActive = true;

    //普通
    [Header("ButtonControlType.Normal")]
    public float m_beginSpeed = 0.2f;
    public const float m_defaultBeginSpeed = 0.2f;
    public float m_increase = 0.8f;
    public const float m_defaultIncrease = 0.8f;
    public float m_reduce   = 1.0f;
    public const float m_defaultReduce = 1.0f;
    /// <summary>
    /// Time for an ActionToEnd tween across the whole bar; shorter trips get a proportional share.
    /// </summary>
    public float m_toEndTime = 0.5f;

    //指定距离
    [Header("ButtonControlType.ActionDistance")]
    public float m_actionDistanceLength = 1000;
    /// <summary>
    /// m_actionDistanceLength is in content units and is divided by m_scrollSize.x to get a bar
    /// fraction; the ease below is shared by ActionToEnd and ActionDistance tweens.
    /// </summary>
    public float m_actionDistanceTime = 0.5f;
    public DG.Tweening.Ease m_actionDistanceEase = Ease.OutSine;
    #endregion

    /// <summary>
    /// PlayerPrefs key for the saved resting position; empty disables saving, and it must be set
    /// before Start for InitPostionAttribute to read it.
    /// </summary>
    protected string m_lastPosKey = string.Empty;
    public string LastPosKey { get { return m_lastPosKey; } set { m_lastPosKey = value; } }

    /// <summary>
    /// Must be set before Start; on first load the saved position is replaced by a range edge or
    /// zero.
    /// </summary>
    public bool FristLoad { get  { return m_firstLoad; } set{ m_firstLoad = value; }}

    [Header("Spring & Side")]
	public GameObject m_panelSide1;//显示边界1
	public GameObject m_panelSide2;//显示边界2
	public GameObject m_spring1;//回弹中心1
	public GameObject m_spring2;//回弹中心2

    /// <summary>
    /// Taken at Start from the box collider if assigned, otherwise from the view bounds.
    /// </summary>
    public Vector3 m_scrollSize = Vector3.zero;
    /// <summary>
    /// Spring panel strength for FristRoll; the next field is the strength SpringBack uses.
    /// </summary>
    public float m_scrollStartRollStrength = 1f;
    public float m_scrollSpringBackStrength = 10f;
    /// <summary>
    /// Added to the restored position only when not on first load.
    /// </summary>
    public float m_startedOffset = 0f;

    protected float m_scrollLastPos = 0f;//最后位置
    protected float m_scrollStartedPos = 0f;//缓存的位置
    /// <summary>
    /// Max and Min are the range allowed by the spring markers and clamp saved positions; the Limit
    /// pair is the full content range, which SetScrollPos uses by default.
    /// </summary>
    protected float m_scrollPosMax;//最大限制
    protected float m_scrollPosMin;//最小限制

    protected float m_scrollPosMaxLimit;//最大限制
    protected float m_scrollPosMinLimit;//最小限制

    #region 局部修正
    /// <summary>
    /// m_regionFix is added to the fixed-size FullScreen clip region and m_regionFixWide to the
    /// screen-proportional one.
    /// </summary>
    [Header("Region Fix")]
    public Vector2 m_regionFix;
    public Vector2 m_regionFixWide;
    #endregion
    #endregion

    #region 开始运行
    //开始前
	void Awake(){
        SuperAwake();
    }
    /// <summary>
    /// Needs a UIScrollView on this object if none is assigned, since m_movement is read from it
    /// right away.
    /// </summary>
    protected virtual void SuperAwake(){
        if(!m_scrollView){ m_scrollView = gameObject.GetComponent<UIScrollView> (); }
        if(!m_scrollBar){  m_scrollBar  = GameUtils.FindComponent<UIScrollBar>(gameObject, true); }
        m_movement = m_scrollView.movement;
    }
    void Start(){
        SuperStart();
    }
    /// <summary>
    /// Ranges and the restored position are set first; then the view callbacks are hooked and each
    /// assigned button gets a DragObject whose touch callbacks drive the button modes, with touch
    /// effects off.
    /// </summary>
    protected virtual void SuperStart(){
        InitPostionAttribute ();
        m_scrollView.onDragStarted += DragStarted;
        m_scrollView.onDragFinished += DragFinished;
        m_scrollView.onStoppedMoving += StopMoving;

        System.Func<GameObject, bool> addButtonDrag = (GameObject obj)=>{
            if(obj){
                DragObject tempDrag = GameUtils.AddBehaviour<DragObject>(obj);
                tempDrag.OnTouchBegin += OnBtnTouchAble;
                tempDrag.OnMoving += OnBtnMoving;
                tempDrag.OnTouchEnd += OnBtnTouchEnd;
                tempDrag.TouchEffectPositionBy = Vector3.zero;
                tempDrag.TouchEffectScaleBy = Vector3.zero;
                tempDrag.NoTouchEffect = true;
            }
            return true;
        };
        addButtonDrag (m_btn1);
        addButtonDrag (m_btn2);
        return;
    }
    /// <summary>
    /// Reads m_lastPosKey and m_firstLoad, so both must be set before Start.
    /// </summary>
    protected virtual void InitPostionAttribute(){
        if(!m_scrollPanel){ m_scrollPanel = m_scrollView.panel; }
        float screenW2H = (float)Screen.width / (float)Screen.height; //获取当前的宽高比
        if(m_panelType == PanelType.FullScreen){
            float tempFix = AndroidAdapter.GetScreenWidthFit();
            // Fixed-size region when the fit value is at least 1; otherwise the width scales with
            // the screen aspect at height 768, e.g. a 2400x1080 screen gives 2400 * 768 / 1080 ≈
            // 1706.7 plus the fix.
            if(tempFix >= 1f){
                m_scrollPanel.baseClipRegion = new Vector4(0f, 0f, 1363f + m_regionFix.x, 768f + m_regionFix.y);
            }else{
                m_scrollPanel.baseClipRegion = new Vector4(0f, 0f, (float)Screen.width * 768f / (float)Screen.height + m_regionFixWide.x, 768f + m_regionFixWide.y);
            }
        }
        Vector4 tempClipRegion = m_scrollPanel.baseClipRegion;
        Debug.Log("DL ----------------------------- >");
        Debug.Log(tempClipRegion);
        // Below the aspect threshold, side 1 moves by +tempX and side 2 by -tempX, where tempX is
        // half the gap to the fixed width; a clip width of 1200 gives (1363 - 1200) / 2 = 81.5.
        if (m_movement == UIScrollView.Movement.Horizontal && screenW2H < 1.7747396f){
            float tempX = (1363f - tempClipRegion.z) / 2;
            if (m_panelSide1){
                m_panelSide1.transform.localPosition = m_panelSide1.transform.localPosition + new Vector3(tempX,0f);
            }
            if (m_panelSide2){
                m_panelSide2.transform.localPosition = m_panelSide2.transform.localPosition - new Vector3(tempX,0f);
            }
        }

        if (m_boxCollider) {
            m_scrollSize = m_boxCollider.size;
        } else {
            m_scrollSize = m_scrollView.bounds.size;
        }
            
        // Example: clip width 1000 and content width 1600 give halves 500 and 800; m_spring1 at x
        // = -650 raises the spring half to 650, so m_scrollPosMax = 150 and m_scrollPosMaxLimit =
        // 300. A marker inside the clip edge gives a max of 0, and content narrower than the clip
        // sets both to 0.
        if (m_movement == UIScrollView.Movement.Horizontal){
            float tempHalfW = tempClipRegion.z / 2f;
            float tempSizeHalfW = m_scrollSize.x / 2f;
            float tempSpringHalfW = tempHalfW;
            if(m_spring1){
                Vector3 tempPos = m_spring1.transform.localPosition;
                if(tempPos.x < 0f && Mathf.Abs(tempPos.x) > tempSpringHalfW){
                    tempSpringHalfW = Mathf.Abs(tempPos.x);
                }
            }
            if(tempSpringHalfW > tempSizeHalfW){ tempSpringHalfW = tempSizeHalfW; }
            if(tempSpringHalfW < tempHalfW){
                m_scrollPosMax       = 0;
                m_scrollPosMaxLimit  = 0;
            }else{
                m_scrollPosMax       = tempSpringHalfW - tempHalfW;
                m_scrollPosMaxLimit  = tempSizeHalfW - tempHalfW;
            }

            // Mirror of the step above for the minimum side, using m_spring2 at positive x and
            // producing negative values.
            tempSpringHalfW = tempHalfW;
            if(m_spring2){
                Vector3 tempPos = m_spring2.transform.localPosition;
                if(tempPos.x > 0f && tempPos.x > tempSpringHalfW){
                    tempSpringHalfW = tempPos.x;
                }
            }
            if(tempSpringHalfW > tempSizeHalfW){ tempSpringHalfW = tempSizeHalfW; }
            if(tempSpringHalfW < tempHalfW){
                m_scrollPosMin       = 0;
                m_scrollPosMinLimit  = 0;
            }else{
                m_scrollPosMin       = -(tempSpringHalfW - tempHalfW);
                m_scrollPosMinLimit  = -(tempSizeHalfW - tempHalfW);
            }   
        }else {
        }

        // On first load the view snaps to the spring-range edge on the saved side (max if the
        // stored value is at least 0); otherwise the stored value plus m_startedOffset is applied
        // within the full content range. FristRoll animates on from here.
        if (m_startedRollType == StartedRollType.LastPosOffet){
            if (m_movement == UIScrollView.Movement.Horizontal){
                m_scrollStartedPos = PlayerPrefs.GetFloat(m_lastPosKey,0f);
                if(m_firstLoad){
                    if(m_scrollStartedPos >= 0){
                        this.SetScrollPos(m_scrollPosMax,false);
                    }else{
                        this.SetScrollPos(m_scrollPosMin,false);
                    }
                }else{
                    this.SetScrollPos(m_scrollStartedPos + m_startedOffset);
                }

            }else if (m_movement == UIScrollView.Movement.Vertical){
                
            }
        }
    }
    /// <summary>
    /// Moves the view by setting the bar; limit picks the content range over the spring range.
    /// </summary>
    protected void SetScrollPos(float pos,bool limit = true){
        m_scrollBar.value = this.Pos2BarValue(pos,limit);
    }
    /// <summary>
    /// After clamping to the chosen range, maps positive positions to [0, 0.5), zero to 0.5 and
    /// negative ones to (0.5, 1]. Example with max 200 and min -300: 100 gives |(100 - 200) / 200 /
    /// 2| = 0.25, 200 gives 0, -150 gives 0.5 + 0.25 = 0.75, and -300 gives 1.
    /// </summary>
    protected float Pos2BarValue(float pos, bool limit = true){
        float tempPosMax = m_scrollPosMax;
        float tempPosMin = m_scrollPosMin;
        if (limit){
            tempPosMax = m_scrollPosMaxLimit;
            tempPosMin = m_scrollPosMinLimit;
        }
        // Swap so the clamps below still work on a reversed range.
        if(tempPosMax < tempPosMin){
            float tempT = tempPosMax;
            tempPosMax = tempPosMin;
            tempPosMin = tempT;
        }
        //修正范围
        if (pos < tempPosMin) pos = tempPosMin;
        if (pos > tempPosMax) pos = tempPosMax;
        // Because of the clamps, pos cannot be positive when max is 0 nor negative when min is 0,
        // so neither branch divides by zero.
        if(pos < 0){
            return 0.5f + Mathf.Abs(pos / tempPosMin / 2f);
        }else if(pos == 0){
            return 0.5f;
        }else{
            return Mathf.Abs((pos - tempPosMax) / tempPosMax / 2f);
        }
    }
    #endregion

    #region 控件自带操作
    //滚动开始
	protected virtual void DragStarted(){
        // Unless a handler takes over, button speed, tweens and springs stop so the drag has sole
        // control.
        if(OnDragStarted != null && OnDragStarted(this)){ return; }
        this.StopScroll ();
    }

    //滚动结束
    protected virtual void DragFinished(){
        // A handler returning true skips the spring back.
        if(OnDragFinished != null && OnDragFinished(this)){ return; }
        this.SpringBack ();
    }
    /// <summary>
    /// Same test as SpringBack without moving anything: true when m_spring1 is right of
    /// m_panelSide1 or m_spring2 is left of m_panelSide2 in world x.
    /// </summary>
    protected bool InSpringBackArea(){
        if(m_springType == SpringType.WithSpringObject){
            Vector3 tempPos = m_scrollView.transform.localPosition;
            Vector3 tempBack = tempPos;
            if (m_movement == UIScrollView.Movement.Horizontal){
                if (m_spring1.transform.position.x > m_panelSide1.transform.position.x){
                    return true;
                }else if (m_spring2.transform.position.x < m_panelSide2.transform.position.x){
                    return true;
                }
            }else if (m_movement == UIScrollView.Movement.Vertical){
            }
        }
        return false;
    }
    //判断是否需要回弹
    protected virtual void SpringBack(){
        // Computes the shift that puts the offending spring marker exactly on its side marker: the
        // side's world position is taken into the marker's local frame with
        // GameUtils.World2Location, and the x difference is added to the view's local x. Only one
        // side is corrected per call, m_spring1 first. When a shift is needed, StopScroll runs
        // first so nothing fights the spring panel.
        if(m_springType == SpringType.WithSpringObject){
            Vector3 tempPos = m_scrollView.transform.localPosition;
            Vector3 tempBack = tempPos;
            if (m_movement == UIScrollView.Movement.Horizontal){
                if (m_spring1.transform.position.x > m_panelSide1.transform.position.x){
                    Vector3 tempS1 = GameUtils.World2Location(m_spring1, m_panelSide1.transform.position,false);
                    float tempSX = tempS1.x - m_spring1.transform.localPosition.x;
                    tempBack.x += tempSX;
                }else if (m_spring2.transform.position.x < m_panelSide2.transform.position.x){
                    Vector3 tempS1 = GameUtils.World2Location(m_spring2, m_panelSide2.transform.position,false);
                    float tempSX = tempS1.x - m_spring2.transform.localPosition.x;
                    tempBack.x += tempSX;
                }
                if (tempPos != tempBack){
                    this.StopScroll();
                    GameUtils.SpringPanelBegin(m_scrollView.gameObject,GameUtils.OnlySetVectorOne(tempBack.x,m_scrollView.transform.localPosition),m_scrollSpringBackStrength,true);
                }
            }else if (m_movement == UIScrollView.Movement.Vertical){
                
            }
        }
    }
    //添加 停止移动事件
    protected virtual void StopMoving(){
        // A handler returning true skips both the spring back and the save.
        if(OnScrollStopMoving != null && OnScrollStopMoving(this)){ return; }
        this.SpringBack ();
        SaveScrollLastPos();
    }
    /// <summary>
    /// Stores the view's local x, or y when vertical, clamped to the spring range;
    /// InitPostionAttribute reads it back under the same key.
    /// </summary>
    protected virtual void SaveScrollLastPos(){
        if(m_lastPosKey == null || string.Empty == m_lastPosKey){ return; }
        if (m_movement == UIScrollView.Movement.Horizontal || m_movement == UIScrollView.Movement.Vertical){
            if(m_movement == UIScrollView.Movement.Horizontal){
                m_scrollLastPos = m_scrollView.transform.localPosition.x;
            }else{
                m_scrollLastPos = m_scrollView.transform.localPosition.y;
            }
            if (m_scrollLastPos < m_scrollPosMin){ m_scrollLastPos = m_scrollPosMin; }
            if (m_scrollLastPos > m_scrollPosMax){ m_scrollLastPos = m_scrollPosMax; }
            PlayerPrefs.SetFloat(m_lastPosKey,  m_scrollLastPos);
        }
    }
    #endregion

    #region 按钮点击操作
    void Update () {
        SuperUpdate();
    }
    /// <summary>
    /// Held button accelerates the bar; with no button held, the remaining speed decays.
    /// </summary>
    protected virtual void SuperUpdate(){
        if(!HaveViewAndBar()){ return; }
        if (m_btnContrltype == ButtonControlType.Normal && m_btnControlActive){
            if (m_btnPress){
                UpdatePosWithTouch();
            }else{
                UpdatePosWithOutTouch();
            }
        }
    }
    //触摸中
    protected virtual void UpdatePosWithTouch(){
        // Example: m_speed 0.2, m_increase 0.8 and deltaTime 0.1 give speed 0.28 and a bar step of
        // 0.028, clamped to [0, 1]; speed grows as long as the button is held.
        if(!HaveViewAndBar()){ return; }
        float tempValue = m_scrollBar.value;
        float tempTime = Time.deltaTime;
        m_speed += m_increase * tempTime;
        tempValue += m_speed * tempTime;
        tempValue = tempValue > 1 ? 1 : tempValue < 0 ? 0 : tempValue;
        m_scrollBar.value = tempValue;
    }
    //离开触摸
    protected virtual void UpdatePosWithOutTouch(){
        // Speed decays toward 0 at |m_reduce| per second in the direction given by m_beginSpeed's
        // sign, e.g. 0.5 becomes 0.4 with m_reduce 1 and deltaTime 0.1. Speed of the other sign,
        // or a zero m_beginSpeed, resets to 0. If SpringBack starts a spring, its StopScroll
        // zeroes m_speed, so this frame adds no more motion.
        if(!HaveViewAndBar()){ return; }
        float tempValue = m_scrollBar.value;
        float tempTime = Time.deltaTime;
        if(m_beginSpeed > 0){ //初始速度为正 右方
            if(m_speed > 0){
                m_speed -= Mathf.Abs(m_reduce) * tempTime;
                m_speed = m_speed < 0 ? 0 : m_speed;
                this.SpringBack();
            }else{
                m_speed = 0;
            }
        }else if (m_beginSpeed < 0){ //初始速度为负 左方
            if(m_speed < 0){
                m_speed += Mathf.Abs(m_reduce) * tempTime;
                m_speed = m_speed > 0 ? 0 : m_speed;
                this.SpringBack();
            }else{
                m_speed = 0;
            }
        }else{
            m_speed = 0;
        }
        tempValue += m_speed * tempTime;
        tempValue = tempValue > 1 ? 1 : tempValue < 0 ? 0 : tempValue;
        m_scrollBar.value = tempValue;
    }

    public void ActiveBtnControl(bool b){
        m_btnControlActive = b;
    }
    /// <summary>
    /// The listener's result is ignored and the mode decides the reaction; without view and bar any
    /// held button is cleared.
    /// </summary>
    protected bool OnBtnTouchAble(DragObject sender){
        if(m_btnControlActive && OnButtonTouchBegin != null){  OnButtonTouchBegin(this, sender);  }
        if (!HaveViewAndBar()){
            m_btnPress = null;
        }else if (m_btnContrltype == ButtonControlType.Normal){
            this.BeginForNormal(sender);
        }else if (m_btnContrltype == ButtonControlType.ActionToEnd){
            this.BeginForActionToEnd(sender);
        }else if (m_btnContrltype == ButtonControlType.ActionDistance){
            this.BeginForActionDistance(sender);
        }
        return false;
    }

    /// <summary>
    /// m_btn1 forces negative begin speed and acceleration (toward bar value 0), any other sender
    /// positive; the signs stay in the fields until SetDefaultSpeed.
    /// </summary>
    protected virtual void BeginForNormal(DragObject sender){
        if (!sender){ return; }
        if (sender.gameObject == m_btn1){
            m_beginSpeed = -Mathf.Abs(m_beginSpeed);
            m_increase = -Mathf.Abs(m_increase);
        } else{
            m_beginSpeed = +Mathf.Abs(m_beginSpeed);
            m_increase = +Mathf.Abs(m_increase);
        }
        m_speed = m_beginSpeed;
        m_btnPress = sender.gameObject;
    }
    /// <summary>
    /// Duration is proportional to the distance left: bar value 0.3 with m_toEndTime 0.5 gives 0.15
    /// s to 0 for m_btn1, or 0.35 s to 1 for m_btn2. Targeting m_scrollBar lets StopScroll kill the
    /// tween, which springs back on completion if a spring type is set.
    /// </summary>
    protected virtual void BeginForActionToEnd(DragObject sender){
        if (!HaveViewAndBar() || !sender){ return; }
        float tempValue = m_scrollBar.value;
        float tempToEnd = 0f;
        float tempTime = 0f;
        if (sender.gameObject == m_btn1){
            tempTime = tempValue * m_toEndTime;
            tempToEnd = 0f;
        } else if (sender.gameObject == m_btn2) {
            tempTime = (1f - tempValue) * m_toEndTime;
            tempToEnd = 1f;
        }
        StopScroll();
        DG.Tweening.DOTween.To (
            () => m_scrollBar.value,
            x => m_scrollBar.value = x,
            tempToEnd, tempTime
        ).SetEase(m_actionDistanceEase).SetTarget(m_scrollBar).OnComplete (delegate{
            if(m_springType != SpringType.None){
                SpringBack();
            }
        });
    }
    /// <summary>
    /// Converts the length to a fraction of content width: 1000 / 4000 = 0.25, so from 0.6 m_btn1
    /// aims at 0.35 and m_btn2 at 0.85, clamped to [0, 1].
    /// </summary>
    protected virtual void BeginForActionDistance(DragObject sender){
        if (!HaveViewAndBar() || !sender){ return; }
        float tempLenBat = m_actionDistanceLength / m_scrollSize.x;
        float tempValue = m_scrollBar.value;
        float tempToEnd = tempValue;
        if (sender.gameObject == m_btn1){
            tempToEnd = tempValue - tempLenBat;
        }else if (sender.gameObject == m_btn2){
            tempToEnd = tempValue + tempLenBat;
        }
        tempToEnd = tempToEnd < 0 ? 0 : tempToEnd > 1 ? 1 : tempToEnd;
        StopScroll();
        DG.Tweening.DOTween.To (
            () => m_scrollBar.value,
            x => m_scrollBar.value = x,
            tempToEnd, m_actionDistanceTime
        ).SetEase(m_actionDistanceEase).SetTarget(m_scrollBar).OnComplete (delegate{
            if(m_springType != SpringType.None){
                SpringBack();
            }
        });
    }
    protected bool OnBtnMoving(DragObject sender, Vector2 delta) {
        return true;
    }
    /// <summary>
    /// In ActionDistance mode a release inside the spring area springs back at once; every release
    /// clears the held button, ending Normal-mode acceleration.
    /// </summary>
    protected bool OnBtnTouchEnd(DragObject sender){
        if(m_btnControlActive && OnButtonTouchEnd != null){  OnButtonTouchEnd(this, sender);  }
        if (m_btnContrltype == ButtonControlType.ActionDistance && InSpringBackArea()){
            this.SpringBack();
        }
        m_btnPress = null;
        return false;
    }
    #endregion
    //判断条件
    protected virtual bool HaveViewAndBar(){
        return m_scrollView && m_scrollBar;
    }
    /// <summary>
    /// Clamps to [0, 1]; returns false when no bar is assigned.
    /// </summary>
    public bool SetBarValue(float value){
        if(m_scrollBar){
            m_scrollBar.value = value > 1 ? 1 : value < 0 ? 0 : value;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Restores the positive defaults, undoing sign changes made by BeginForNormal.
    /// </summary>
    public void SetDefaultSpeed(){
        m_beginSpeed = m_defaultBeginSpeed;
        m_increase = m_defaultIncrease;
        m_reduce   = m_defaultReduce;
    }
    /// <summary>
    /// Plays the opening motion for m_startedRollType after StopScroll, returning true only when a
    /// first-load tween or a spring was started. Normal tweens the bar to 0, on first load only.
    /// LastPosOffet clamps the saved position to the spring range, then springs to x 0 on first
    /// load, or to the saved position if the view is elsewhere.
    /// </summary>
    public bool FristRoll(){
        if(!HaveViewAndBar()){ return false; }
        this.StopScroll();
        if(m_startedRollType == StartedRollType.Normal){
            if (m_firstLoad){
                DG.Tweening.DOTween.To (
                    () => m_scrollBar.value,
                    x => m_scrollBar.value = x,
                    0, m_firstShowTime
                ).SetEase(Ease.OutSine).SetTarget(m_scrollBar);
                return true;
            }
        }else if(m_startedRollType == StartedRollType.LastPosOffet){
            if (m_movement == UIScrollView.Movement.Horizontal) {
                float tempX = m_scrollView.transform.localPosition.x;
                if (m_scrollStartedPos < m_scrollPosMin) m_scrollStartedPos = m_scrollPosMin;
                if (m_scrollStartedPos > m_scrollPosMax) m_scrollStartedPos = m_scrollPosMax;
                if (m_firstLoad) {
                    GameUtils.SpringPanelBegin(m_scrollView.gameObject,GameUtils.OnlySetVectorOne(0f,m_scrollView.transform.localPosition),m_scrollStartRollStrength,true);
                    return true;
                }else
                if (tempX != m_scrollStartedPos) {
                    GameUtils.SpringPanelBegin(m_scrollView.gameObject,GameUtils.OnlySetVectorOne(m_scrollStartedPos,m_scrollView.transform.localPosition),m_scrollStartRollStrength,true);
                    return true;
                }
            } else if (m_movement == UIScrollView.Movement.Vertical) {

            }
        }else if(m_startedRollType == StartedRollType.SpringMin2Max || m_startedRollType == StartedRollType.SpringMax2Min){
            // Jumps to one spring-range edge and tweens the bar to the other over m_firstShowTime;
            // this path returns false even though a tween runs.
            if (m_movement == UIScrollView.Movement.Horizontal) {
                m_scrollStartedPos = (m_startedRollType == StartedRollType.SpringMin2Max) ? m_scrollPosMin : m_scrollPosMax;
                float tempToEnd = (m_startedRollType == StartedRollType.SpringMin2Max) ? m_scrollPosMax : m_scrollPosMin;
                this.SetScrollPos(m_scrollStartedPos);
                float tempEnd = this.Pos2BarValue(tempToEnd);
                DG.Tweening.DOTween.To (
                    () => m_scrollBar.value,
                    x => m_scrollBar.value = x,
                    tempEnd, m_firstShowTime
                ).SetEase(Ease.OutSine).SetTarget(m_scrollBar);
            }
        }
        return false;
    }
    //停止滚动
    public void StopScroll(){
        // Kills tweens targeted at m_scrollBar, which all button and first-roll tweens use, and
        // any on the view transform, then disables the view's SpringPanel so a running spring
        // halts.
        m_btnPress = null;
        m_speed = 0;
        if(m_scrollBar){
            DG.Tweening.DOTween.Kill(m_scrollBar);
            DG.Tweening.DOTween.Kill(m_scrollBar.value);
            DG.Tweening.DOTween.Kill(m_scrollView.transform);
        }
        SpringPanel tempSP = m_scrollView.GetComponent<SpringPanel>();
        if(tempSP){ tempSP.enabled = false; }
    }
}

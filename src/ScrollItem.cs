/*
 * Shows one entry of an NGUI scroll list as a texture or an atlas sprite, and lets the user tap it
 * or drag it out of the list. Each step is reported through C# events that outside code subscribes
 * to. Generate or a prefab creates the object. Awake finds the child widgets and hooks their
 * DragObject callbacks, and Start, which needs Template, loads the picture, sizes and places it,
 * and sets up the StoreAdapter. During a touch, the TouchBegin, Moving and TouchEnd handlers
 * decide between a click, a list scroll and a drag-out; they may clone the widget so a copy stays
 * in the list while the original, renamed DragItem, follows the finger. GoBack callbacks return a
 * widget to the list panel, and the effect methods pulse the item and fade its frame back from
 * saved defaults.
 */
using DG.Tweening;
using System;
using UnityEngine;

public class ScrollItem : MonoBehaviour
{

    public string ResourceFilePath = string.Empty;
    public ScrollItemTemplateData Template;
    public string TextureSuffix = ".png";

    // Item的状态
    public enum State
    {
        Normal,
        Selected,
        New,
        LevelLimit,
        Locked,
        GetFree,
        Costed,
    }
    /// <summary>
    /// Backing field for CurState; it is protected, so subclasses can write it directly and bypass
    /// the lock check in the setter.
    /// </summary>
    protected State mCurState = State.Normal;

    public State CurState
    {
        get
        {
            return mCurState;
        }
        set
        {
            // Writes are ignored while isLockState is true, so a locked item keeps the state it
            // had when the lock was set.
            if (mCurState != value && !isLockState)
            {
                mCurState = value;
            }
        }
    }

    // 事件
    public delegate void EventNormal(ScrollItem item, DragObject sender);
    /// <summary>
    /// Every event here is null until something subscribes, and each raise site below checks for
    /// null first.
    /// </summary>
    public event EventNormal OnTouchBegin;
    public event EventNormal OnTouchEnd;
    public event EventNormal OnDragOut;
    public event EventNormal OnClick;

    // 移动回调
    public delegate void EventMoving(ScrollItem item, Vector3 collisionPos, DragObject sender);
    public event EventMoving OnMoving;

    // 移动结束回调，收否移动成功
    public delegate bool EventCollision(ScrollItem item, Vector3 collisionPos, DragObject sender);
    /// <summary>
    /// The bool result tells the touch-end handlers whether the drop succeeded; with several
    /// subscribers only the last one's return value reaches the caller, as with any multicast
    /// delegate.
    /// </summary>
    public event EventCollision OnMoveEnd;

    // 弹回回调
    public event EventNormal OnReturnBack;

    // 获得了回调
    public delegate void EventGet(ScrollItem sender);
    public event EventGet OnGet;

    public delegate bool LuaEventGoldCost(ScrollItem sender, string key);
    /// <summary>
    /// The gold-cost events and OnLuaIapLocked answer queries from StoreAdapter and from the drag
    /// code; with no subscriber each query counts as false.
    /// </summary>
    public event LuaEventGoldCost OnLuaIsGoldCost;
    public event LuaEventGoldCost OnLuaGoldCost;
    public event LuaEventGoldCost OnLuaGoldCanCost;

    public delegate bool LuaEventIap(ScrollItem sender, string key);
    public event LuaEventIap OnLuaIapLocked;

    /// <summary>
    /// Grandparent of this item, set in SuperAwake; widgets dragged out without a copy are moved
    /// into its panel and its local coordinate space.
    /// </summary>
    protected Transform mBoxsRoot;
    protected UISprite mLock;
    protected UISprite mGetFree;
    protected UISprite mPrice;

    /// <summary>
    /// CloneIcon reassigns this field to the copy left in the list, so after a clone-based drag it
    /// no longer refers to the widget being dragged.
    /// </summary>
    public UITexture mIcon;
    public UISprite mSprite;
    public UIWidget mFrame;
    public UILabel mNumLab;
    public UIWidget mLimit;

    /// <summary>
    /// Only used when mUseFrameTouchColor is true: Start then gives the frame mFrameTouchColor if
    /// this is true, or mFrameOldColor if it is false.
    /// </summary>
    public bool mFristTouchColor = false;
    public bool mUseFrameTouchColor = false;
    public Color mFrameOldColor = Color.white;
    /// <summary>
    /// Each channel is 225/255, about 0.88, which gives a light grey; it applies only when
    /// mUseFrameTouchColor is true.
    /// </summary>
    public Color mFrameTouchColor = new Color(225f / 255f, 225f / 255f, 225f / 255f);

    public GameObject mSideTop;
    public GameObject mSideBottom;
    public GameObject mSideLeft;
    public GameObject mSideRight;

    /// <summary>
    /// These markers and mMovement are read only by InVisibleRange, which reports true if either
    /// marker is unset.
    /// </summary>
    public GameObject mVisibleLB;
    public GameObject mVisibleRT;
    public UIScrollView.Movement mMovement;

    /// <summary>
    /// Read by CurState and IsIapLockedType. It must be set before Awake to control whether a
    /// StoreAdapter is added; Start checks it again and may remove the adapter.
    /// </summary>
    public bool isLockState = false;

    /// <summary>
    /// Set at touch begin. Move offsets are measured from this point, not from the previous frame,
    /// so they add up over the whole touch.
    /// </summary>
    protected Vector2 mLastTouchPos = Vector2.zero;
    /// <summary>
    /// If x is non-zero, the horizontal axis is the pull axis and x is the threshold; otherwise the
    /// vertical axis and y are used. Example: (40, 0) compares the horizontal offset against 40.
    /// </summary>
    protected Vector2 mDragValue = Vector2.zero;
    /// <summary>
    /// Set by any Moving callback, so touch end treats the touch as a click only when no move event
    /// happened at all.
    /// </summary>
    protected bool mIsMoved = false;
    /// <summary>
    /// Keeps the tap branch for non-draggable items from raising OnClick more than once in a single
    /// touch.
    /// </summary>
    protected bool mIsClick = false;

    /// <summary>
    /// Length of each half of the item pulse, in seconds; the frame fade uses half of it, 0.125 s.
    /// </summary>
    public static readonly float sTouchEffectTime = 0.25f;
    /// <summary>
    /// Largest sideways offset, in units returned by WJUtils.Pixel2Ngui, that still counts as a
    /// straight pull. The drag-out branch allows 5 more, so the default gives 25 for taps and 30
    /// for drag-outs.
    /// </summary>
    public float moveMinDistance = 25;

    public bool canMultipleChoice = false;

    /// <summary>
    /// Name that CloneIcon and CloneSprite give the original widget. MoveDragItemToBoxRoot and
    /// InstantiateUIWidget search under this item for a child with this name.
    /// </summary>
    public static string DragItemName
    {
        get
        {
            return "DragItem";
        }
    }

    #region Init
    /// <summary>
    /// InstantiateUIWidget writes this value as text into the drag-out copy's GameObjectAdapter.
    /// </summary>
    public int index = -1;
    public int parentIndex = -1;
    /// <summary>
    /// Generate sets this to the dress key, but the store callbacks compare against Template.key,
    /// not this field.
    /// </summary>
    public string key = string.Empty;
    public string getfreekey = string.Empty;

    // 是否始终克隆原始图片
    protected bool mAlwaysClone = true;

    protected string mMainTextureFile = string.Empty;
    /// <summary>
    /// If set before Start, SuperStart first tries this path through GameUtils.GetTexture and falls
    /// back to the template path when that fails. If left empty, the template path is used
    /// directly.
    /// </summary>
    public string MainTextureFile
    {
        get { return mMainTextureFile; }
        set
        {
            mMainTextureFile = value;
        }
    }

    protected string mMainAtlasFile = string.Empty;
    public string MainAtlasFile
    {
        get { return mMainAtlasFile; }
        set
        {
            mMainAtlasFile = value;
        }
    }
    protected string mMainSpriteFile = string.Empty;
    /// <summary>
    /// SuperStart overwrites both the atlas field and this sprite field from Template, so values
    /// set here earlier do not survive Start.
    /// </summary>
    public string MainSpriteFile
    {
        get { return mMainSpriteFile; }
        set
        {
            mMainSpriteFile = value;
        }
    }

    /// <summary>
    /// The Lua-prefixed properties are rebuilt from Template on every read and never touch the
    /// backing fields. OnIconGoback uses this one as a prefix test on mMainTextureFile.
    /// </summary>
    public string LuaMainTextureFile
    {
        get { return Template.filePath + "/" + Template.Icon; }
    }
    public string LuaMainAtlasFile
    {
        get { return Template.filePath + "/" + Template.filePath; }
    }
    public string LuaMainSpriteFile
    {
        get { return Template.Icon; }
    }
    #endregion

    /// <summary>
    /// 始终克隆原始图片。另外，由于Dresskey为唯一的，所以可以直接和原始图片Name做判断。
    /// </summary>
    public bool AlwaysClone
    {
        get
        {
            return mAlwaysClone;
        }
        set
        {
            mAlwaysClone = value;
        }
    }

    protected bool mAfterOnMoveEndDoNothing = false;
    /// <summary>
    /// When true, the touch-end handlers still return OnMoveEnd's result but leave the dragged
    /// widget's parent, tweens and collider as the subscriber left them.
    /// </summary>
    public bool AfterOnMoveEndDoNothing
    {
        get
        {
            return mAfterOnMoveEndDoNothing;
        }
        set
        {
            mAfterOnMoveEndDoNothing = value;
        }
    }

    protected bool mIsSprite = false;
    /// <summary>
    /// Chooses whether Start fills and shows mIcon or mSprite, and which one StoreAdapter treats as
    /// its main object; it must be set before Start.
    /// </summary>
    public bool IsSprite
    {
        get
        {
            return mIsSprite;
        }
        set
        {
            mIsSprite = value;
        }
    }

    /// <summary>
    /// Scale pulses only the item. The two ScaleWithAlpha values also fade the frame, and the
    /// Restore variant additionally resets the frames of sibling items.
    /// </summary>
    public enum TouchEffect
    {
        None, // 无特效
        Scale,
        ScaleWithAlpha1,
        ScaleWithAlphaAndRestoreOldSelectAlpha1,
    }
    /// <summary>
    /// The effect methods check both fields together, so setting either one turns the effect on for
    /// clicks and drag-outs alike.
    /// </summary>
    protected TouchEffect mClickedEffect = TouchEffect.None;
    protected TouchEffect mDragOutEffect = TouchEffect.None;

    public TouchEffect DragOutEffect
    {
        get
        {
            return mDragOutEffect;
        }
        set
        {
            mDragOutEffect = value;
        }
    }
    public TouchEffect ClickedEndEffect
    {
        get
        {
            return mClickedEffect;
        }
        set
        {
            mClickedEffect = value;
        }
    }

    /// <summary>
    /// Opt-in switch for MoveDragItemToBoxRoot, which returns at once while this is false.
    /// </summary>
    protected bool m_autoMoveDragItem2BoxRoot = false;

    // 拖拽的位移影响比率（电脑n倍手指的距离）
    protected Vector2 m_onDragDeltaScale = Vector2.one;
    /// <summary>
    /// Copied into the active widget's DragObject during Start and into each clone's DragObject, so
    /// a change after Start only affects clones made later.
    /// </summary>
    public Vector2 OnDragDeltaScale
    {
        get
        {
            return m_onDragDeltaScale;
        }
        set
        {
            m_onDragDeltaScale = value;
        }
    }
    // 是否item拖出后的残影自动移动到box root
    public bool AutoMoveDragItem2BoxRoot
    {
        get
        {
            return m_autoMoveDragItem2BoxRoot;
        }
        set
        {
            m_autoMoveDragItem2BoxRoot = value;
        }
    }

    public string GetFreeKey
    {
        get
        {
            return getfreekey;
        }
    }

    public bool ItemIsMoved
    {
        get
        {
            return mIsMoved;
        }
    }

    /// <summary>
    /// Loads a prefab by relative path, instantiates it under parent and attaches a new ScrollItem;
    /// returns null if loading or instantiation fails. On an active object, AddComponent runs Awake
    /// immediately, before Template, key and mDragValue are assigned below. That is why Awake reads
    /// none of them and all Template-dependent setup waits for Start.
    /// </summary>
    public static ScrollItem Generate(string prefabPath, string dressKey, Transform parent, string resourcePath, Vector3 localPos, Vector2 dragValue)
    {
        GameObject item = null;
        UnityEngine.Object prefab = AssetBundleBrowser.AssetBundlePacker.ResourcesManager.LoadByRelativePath(prefabPath);
        if (!prefab)
        {
            return null;
        }

        item = UnityEngine.Object.Instantiate(prefab, parent) as GameObject;
        if (!item)
        {
            return null;
        }

        item.transform.localPosition = localPos;

        ScrollItem scrollItem = item.AddComponent<ScrollItem>();
        scrollItem.ResourceFilePath = resourcePath;
        scrollItem.Template = new ScrollItemTemplateData(dressKey);
        scrollItem.mDragValue = dragValue;
        scrollItem.key = dressKey;
        return scrollItem;
    }

    /// <summary>
    /// Awake and Start only forward to the protected SuperAwake and SuperStart, which subclasses
    /// can call from their own Unity messages.
    /// </summary>
    void Awake()
    {
        SuperAwake();
    }

    /// <summary>
    /// Needs this item to sit two levels below the box root and a child named Side. An Icon or
    /// Sprite child that exists must carry a DragObject, or the hookup below throws.
    /// </summary>
    protected void SuperAwake()
    {
        // 关键组件获取
        mBoxsRoot = transform.parent.parent;
        mLock = WJUtils.FindComponent<UISprite>(gameObject, "Lock");
        mGetFree = WJUtils.FindComponent<UISprite>(gameObject, "GetFree");
        mIcon = WJUtils.FindComponent<UITexture>(gameObject, "Icon");
        mSprite = WJUtils.FindComponent<UISprite>(gameObject, "Sprite");
        mFrame = WJUtils.FindComponent<UIWidget>(gameObject, "Frame");
        mPrice = WJUtils.FindComponent<UISprite>(gameObject, "Price");
        mNumLab = WJUtils.FindComponent<UILabel>(gameObject, "Num");
        mLimit = WJUtils.FindComponent<UIWidget>(gameObject, "limit");
        GameObject sideRoot = WJUtils.FindGameObjectByName(gameObject, "Side");
        mSideTop = WJUtils.FindGameObjectByName(sideRoot, "Top");
        mSideBottom = WJUtils.FindGameObjectByName(sideRoot, "Bottom");
        mSideLeft = WJUtils.FindGameObjectByName(sideRoot, "Left");
        mSideRight = WJUtils.FindGameObjectByName(sideRoot, "Right");

        // ICON事件
        if (mIcon)
        {
            // Auto resize is turned off so the collider keeps its size when Start later resizes
            // the widget.
            mIcon.autoResizeBoxCollider = false;

            DragObject obj = mIcon.GetComponent<DragObject>();
            // DragObject's own touch effects are zeroed and it does not raise the z-order; visible
            // feedback comes from this class's effect methods instead.
            obj.TouchEffectScaleBy = Vector3.zero;
            obj.TouchEffectPositionBy = Vector3.zero;
            obj.IsSmoothMove = true;
            obj.OnTouchBegin += OnIconTouchBegin;
            obj.OnMoving += OnIconMoving;
            obj.OnTouchEnd += OnIconTouchEnd;
            obj.OnGoBack += OnIconGoback;
            obj.TouchIncreaseZorder = 0;

            // If both Icon and Sprite exist, the sprite's depth overwrites this value; clones
            // later receive originDepth.
            originDepth = mIcon.depth;

            // Both widgets start hidden, and Start shows the one selected by IsSprite.
            mIcon.gameObject.SetActive(false);
        }

        if (mSprite)
        {
            mSprite.autoResizeBoxCollider = false;

            DragObject obj = mSprite.GetComponent<DragObject>();
            obj.TouchEffectScaleBy = Vector3.zero;
            obj.TouchEffectPositionBy = Vector3.zero;
            obj.IsSmoothMove = true;
            obj.OnTouchBegin += OnSpriteTouchBegin;
            obj.OnMoving += OnSpriteMoving;
            obj.OnTouchEnd += OnSpriteTouchEnd;
            obj.OnGoBack += OnSpriteGoBack;
            obj.TouchIncreaseZorder = 0;

            originDepth = mSprite.depth;

            mSprite.gameObject.SetActive(false);
        }

        StoreAdapter adapter = this.gameObject.GetComponent<StoreAdapter>();
        // Locked items get no StoreAdapter. Unlocked items get the gold callbacks hooked up only
        // when this method adds the adapter; an adapter already on the prefab is left as it is.
        if (IsIapLockedType())
        {
            if (adapter)
            {
                Destroy(adapter);
            }
        }
        else if (!adapter)
        {
            adapter = this.gameObject.AddComponent<StoreAdapter>();
            adapter.m_startRefresh = false;
            adapter.OnCanGameCost += OnCanGoldCost;
            adapter.OnGameCost += OnGoldCost;
            adapter.OnIsGameCost += OnIsGoldCost;
            adapter.OnGet += OnGoldGet;
        }
    }

    void Start()
    {
        SuperStart();
    }

    /// <summary>
    /// Runs after Generate has assigned Template, so every Template read happens here. Template
    /// must be non-null, mIcon or mSprite must exist depending on IsSprite, and mLimit must exist
    /// when no IconScale is configured.
    /// </summary>
    protected void SuperStart()
    {
        // 习惯性 会用变量取代参数，所以会有镜像；会把涉及到需要调试的参数写到模版配置文件里
        StoreAdapter adapter = this.gameObject.GetComponent<StoreAdapter>();
        // The lock is checked again because isLockState may have changed between Awake and Start.
        if (IsIapLockedType())
        {
            if (adapter)
            {
                Destroy(adapter);
            }
        }
        else
        {
            if (!adapter)
            {
                adapter = this.gameObject.AddComponent<StoreAdapter>();
            }

            if (adapter)
            {
                // The adapter is keyed by Template.key, the same key the gold callbacks compare
                // incoming messages against.
                adapter.m_Key = Template.key;
                adapter.TemplateData = Template;

                // 方便Lua使用所以这个Key名字变了
                adapter.m_goldPriceGameObjectName = "Price";

                // 主对象
                if (IsSprite)
                {
                    adapter.m_mainObject = mSprite.gameObject;
                }
                else
                {
                    adapter.m_mainObject = mIcon.gameObject;
                }

                // 刷新主变灰和锁状态
                adapter.RefershLock();
            }
        }

        // 如果这个元素位置有限制
        Vector2 iconPos = Vector2.zero;
        Vector2 iconScale = Vector2.zero;
        if (!string.IsNullOrEmpty(Template.IconPosition))
        {
            iconPos = GameUtils.String2Vector2(Template.IconPosition);
        }
        if (!string.IsNullOrEmpty(Template.IconScale))
        {
            iconScale = GameUtils.String2Vector2(Template.IconScale);
        }

        if (!IsSprite)
        {
            // 图标贴图设置
            mIcon.gameObject.SetActive(true);
            Texture texture = null;
            // Example: filePath "items/hat" and Icon "hat_01" give "items/hat/hat_01" plus
            // TextureSuffix. A name that already contains ".png" anywhere is used unchanged.
            if (string.IsNullOrEmpty(mMainTextureFile))
            {
                mMainTextureFile = Template.filePath + "/" + Template.Icon;
                if (!mMainTextureFile.Contains(".png"))
                {
                    mMainTextureFile += this.TextureSuffix;
                }

                texture = (Texture)AssetBundleBrowser.AssetBundlePacker.ResourcesManager.LoadByRelativePath(mMainTextureFile);
            }
            else
            {
                // The custom path is tried first; on failure the template path is rebuilt and
                // overwrites mMainTextureFile.
                texture = GameUtils.GetTexture(mMainTextureFile);
                if (!texture)
                {

                    mMainTextureFile = Template.filePath + "/" + Template.Icon;
                    if (!mMainTextureFile.Contains(".png"))
                    {
                        mMainTextureFile += TextureSuffix;
                    }
                    texture = (Texture)AssetBundleBrowser.AssetBundlePacker.ResourcesManager.LoadByRelativePath(mMainTextureFile);
                }
            }

            mIcon.mainTexture = texture;
            // MakePixelPerfect runs first, so the width and height read below are the texture's
            // native size, which IconScale then multiplies.
            mIcon.MakePixelPerfect();

            float width = mIcon.width;
            float height = mIcon.height;

            // 调整大小
            if (Vector2.zero == iconScale)
            {
                GameUtils.ConfineWidget(mIcon.gameObject, mLimit.gameObject, Vector2.one);
            }
            else
            {
                // Example: a 200x120 texture with IconScale 0.5,0.5 becomes 100x60; the int cast
                // truncates fractional sizes.
                mIcon.width = (int)(iconScale.x * width);
                mIcon.height = (int)(iconScale.y * height);
            }

            mIcon.GetComponent<DragObject>().OnDragDeltaScale2D = m_onDragDeltaScale;

            // 重设位置
            mIcon.transform.localPosition = GameUtils.OnlySetVectorXY(iconPos.x, iconPos.y, mIcon.transform.localPosition);
        }
        else
        {
            // 图标贴图设置
            mSprite.gameObject.SetActive(true);
            // The atlas path comes from Template.filePath, with ".prefab" added when missing, for
            // example "ui/atlas" becomes "ui/atlas.prefab"; the sprite name comes from
            // Template.Icon.
            mMainAtlasFile = Template.filePath;
            mMainSpriteFile = Template.Icon;
            if (!mMainAtlasFile.Contains(".prefab"))
            {
                mMainAtlasFile += ".prefab";
            }

            GameObject atlasObject = (GameObject)AssetBundleBrowser.AssetBundlePacker.ResourcesManager.LoadByRelativePath(typeof(GameObject), mMainAtlasFile);
            mSprite.atlas = atlasObject.GetComponent<UIAtlas>();
            mSprite.spriteName = mMainSpriteFile;
            mSprite.MakePixelPerfect();

            float width = mSprite.width;
            float height = mSprite.height;

            if (Vector2.zero == iconScale)
            {
                GameUtils.ConfineWidget(mSprite.gameObject, mLimit.gameObject, Vector2.one);
            }
            else
            {
                mSprite.width = (int)(iconScale.x * width);
                mSprite.height = (int)(iconScale.y * height);
            }

            mSprite.GetComponent<DragObject>().OnDragDeltaScale2D = m_onDragDeltaScale;

            mSprite.transform.localPosition = GameUtils.OnlySetVectorXY(iconPos.x, iconPos.y, mSprite.transform.localPosition);
        }

        // Frame特效
        if (mFrame)
        {
            // With touch colour on, the saved DefaultColorGroup is the prefab's frame colour
            // captured before the start colour is applied. Otherwise the FrameAlpha override is
            // applied first, so the saved default includes it.
            if (mUseFrameTouchColor)
            {
                mFrame.gameObject.AddComponent<GameObjectAdapter>().SaveColorGroup("DefaultColorGroup");
                if (mFristTouchColor)
                {
                    mFrame.color = mFrameTouchColor;
                }
                else
                {
                    mFrame.color = mFrameOldColor;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Template.FrameAlpha))
                {
                    Color color = mFrame.color;
                    // float.Parse uses the current culture and throws on text it cannot parse.
                    color.a = float.Parse(Template.FrameAlpha);
                    mFrame.color = color;
                }
                mFrame.gameObject.AddComponent<GameObjectAdapter>().SaveColorGroup("DefaultColorGroup"); // 保存FRAME颜色信息
            }
        }

        // PlayUtilItemEffect restores this saved transform before each pulse, so repeated taps
        // always start from the same scale.
        gameObject.AddComponent<GameObjectAdapter>().SaveCurrentTransform("DefaultTransform"); // 保存自身的坐标信息

        canMultipleChoice = Template.CanMultipleChoice;
    }

    /// <summary>
    /// Asks the OnLuaIapLocked subscriber and returns false when there is none. IsIapLockedType, by
    /// contrast, only reads isLockState.
    /// </summary>
    protected bool IsIapLocked()
    {
        if (OnLuaIapLocked != null)
        {
            return OnLuaIapLocked(this, Template.key);
        }
        return false;
    }

    protected bool IsIapLockedType()
    {
        return isLockState;
    }

    /// <summary>
    /// Each gold callback answers false for messages about other keys and forwards matching ones to
    /// its event, again answering false when nothing subscribes.
    /// </summary>
    protected bool OnCanGoldCost(Cs2LuaMessage sender, string key)
    {
        if (key != Template.key)
        {
            return false;
        }
        if (OnLuaGoldCanCost != null)
        {
            return OnLuaGoldCanCost(this, key);
        }
        return false;
    }

    protected bool OnGoldCost(Cs2LuaMessage sender, string key)
    {
        if (key != Template.key)
        {
            return false;
        }
        if (OnLuaGoldCost != null)
        {
            return OnLuaGoldCost(this, key);
        }
        return false;
    }

    protected bool OnIsGoldCost(Cs2LuaMessage sender, string key)
    {
        if (key != Template.key)
        {
            return false;
        }
        if (OnLuaIsGoldCost != null)
        {
            return OnLuaIsGoldCost(this, key);
        }
        return false;
    }

    /// <summary>
    /// Relays StoreAdapter's OnGet as this item's OnGet event.
    /// </summary>
    protected void OnGoldGet(StoreAdapter adapter)
    {
        if (OnGet != null)
        {
            OnGet(this);
        }
    }

    /// <summary>
    /// Fades alpha to 1 over 0.3 s. The tween uses the element as its id, so the Kill first stops
    /// any running fade; an element already at full alpha just stays where the Kill left it.
    /// </summary>
    protected void ShowElement(UISprite element)
    {
        DOTween.Kill(element);
        if (element.alpha != 1)
        {
            DOTween.To(() => element.alpha, (alpha) => element.alpha = alpha, 1, 0.3f).SetId(element);
        }
    }

    /// <summary>
    /// Mirror of ShowElement, fading to 0 over 0.3 s.
    /// </summary>
    protected void HideElement(UISprite element)
    {
        DOTween.Kill(element);
        if (element.alpha != 0)
        {
            DOTween.To(() => element.alpha, (alpha) => element.alpha = alpha, 0, 0.3f).SetId(element);
        }
    }

    /// <summary>
    /// Always zero, so the drag code places the widget at the touch point itself.
    /// </summary>
    protected UnityEngine.Vector3 GetOffsetPos()
    {
        return Vector3.zero;
    }

    /// <summary>
    /// World position of whatever mIcon currently refers to; it is passed to OnMoving and
    /// OnMoveEnd.
    /// </summary>
    protected Vector3 GetCollisionPos()
    {
        return mIcon.gameObject.transform.position;
    }

    #region Icon的拖拽
    /// <summary>
    /// Clears the per-touch flags, records the start point and keeps dragging off until
    /// OnIconMoving decides the gesture is a drag-out.
    /// </summary>
    protected bool OnIconTouchBegin(DragObject sender)
    {
        mIsMoved = false;
        mIsClick = false;
        mLastTouchPos = UICamera.currentTouch.pos;
        sender.CanDragMove = false; // 是否可移动

        if (OnTouchBegin != null)
        {
            OnTouchBegin(this, sender);
        }

        return false;
    }

    /// <summary>
    /// Handles three cases on each move: a pull on a non-draggable item acts as a tap, a first
    /// qualifying pull on a draggable item either taps (if locked) or starts a drag-out, and an
    /// active drag reports its position through OnMoving.
    /// </summary>
    protected bool OnIconMoving(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;

        float curMovedPixel = 0;
        float movedPixel = 0;
        float holdPixel = 0;
        // The pull axis is chosen by mDragValue. curMovedPixel is the signed offset along that
        // axis, and holdPixel is the absolute offset across it.
        if (mDragValue.x != 0)
        {
            curMovedPixel = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.x - mLastTouchPos.x);
            movedPixel = mDragValue.x;
            holdPixel = Mathf.Abs(WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.y - mLastTouchPos.y));
        }
        else
        {
            curMovedPixel = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.y - mLastTouchPos.y);
            movedPixel = mDragValue.y;
            holdPixel = Mathf.Abs(WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.x - mLastTouchPos.x));
        }

        // Non-draggable items: a pull straight enough across the axis, which CompareAbs accepts
        // against the threshold, is treated as a tap instead of a drag.
        if (!Template.CanDrag)
        {
            // 拉拉条
            if (holdPixel < moveMinDistance && GameUtils.CompareAbs(curMovedPixel, movedPixel))
            {
                sender.RemoveEventFocus(); // 释放互斥点击事件
            
                sender.gameObject.transform.localScale = sender.StartScale; // 恢复大小

                // OnClick fires at most once per touch through mIsClick, but PlayClickedEffect
                // runs on every qualifying move event.
                if (!mIsClick && OnClick != null)
                {
                    OnClick(this, sender);
                }

                mIsClick = true;

                PlayClickedEffect();
            }
        }
        else if (!sender.CanDragMove && holdPixel < moveMinDistance + 5 && GameUtils.CompareAbs(curMovedPixel, movedPixel))
        {
            // This branch is reached only before a drag has started. The lock check comes first,
            // so IAP-locked or gold-locked items get a tap and stay in the list.
            StoreAdapter adapter = this.gameObject.GetComponent<StoreAdapter>();
            if (IsIapLocked() || (adapter && adapter.IsGoldLock()))
            {
                sender.RemoveEventFocus(); // 释放互斥点击事件
                
                sender.gameObject.transform.localScale = sender.StartScale; // 恢复大小

                if (OnClick != null)
                {
                    OnClick(this, sender);
                }

                PlayClickedEffect();

                return true;
            }
            else
            {
                Vector3 offsetPos = GetOffsetPos();

                // 条件触发
                sender.CanDragMove = true;

                // 去掉原始图标的滚动功能
                sender.GetComponent<UIDragScrollView>().enabled = false;
                // Press(false) releases the scroll view's hold so the list stops following this
                // touch while the widget is dragged.
                sender.GetComponent<UIDragScrollView>().scrollView.Press(false);

                UITexture ut = null;

                // A copy is made only when IconDrag is set and either differs from the current
                // texture name or mAlwaysClone is true. The copy then stays in the list as the new
                // mIcon, and sender, renamed DragItem, is what moves.
                if (Template.IconDrag != string.Empty)
                {
                    if (Template.IconDrag != mIcon.mainTexture.name || mAlwaysClone)
                    {
                        ut = CloneIcon(true);
                    }
                }

                // 移动图片
                if (!ut)
                {
                    // Without a copy the widget itself leaves the list: it is placed at the touch
                    // point converted into mBoxsRoot local space with z at 0, and re-registered
                    // from the list panel to the box root panel.
                    Vector3 touchPos = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
                    touchPos += offsetPos;
                    touchPos.z = 0;
                    touchPos = mBoxsRoot.worldToLocalMatrix.MultiplyPoint(touchPos);
                    sender.SetRealPos(touchPos);

                    mIcon.panel.RemoveWidget(mIcon);
                    mIcon.panel = mBoxsRoot.GetComponent<UIPanel>();
                    mIcon.panel.AddWidget(mIcon);
                }

                // MoveIt only does work in the copy case, placing sender at the touch point in its
                // current parent's space. It runs after OnDragOut and MoveDragItemToBoxRoot, so by
                // then that parent may already be the box root.
                Func<bool> MoveIt = () =>
                {
                    if (ut)
                    {
                        Vector3 touchPos = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
                        touchPos += offsetPos;
                        touchPos.z = 0;
                        touchPos = sender.transform.parent.worldToLocalMatrix.MultiplyPoint(touchPos);
                        sender.SetRealPos(touchPos);
                    }
                    return true;
                };

                // The drag-out effect and the box-root move happen only when OnDragOut has a
                // subscriber.
                if (OnDragOut != null)
                {
                    PlayDragOutEffect();
                    OnDragOut(this, sender);
                    MoveDragItemToBoxRoot();
                    MoveIt();
                }
                else
                {
                    MoveIt();
                }
                return true;
            }
        }
        else if (sender.CanDragMove
            && Template.CanDrag)
        {
            // While a drag is active, every move event reports the collision position to OnMoving.
            if (OnMoving != null)
            {
                OnMoving(this, GetCollisionPos(), sender);
            }
        }

        return false;
    }

    /// <summary>
    /// Ends a touch: a touch with no move events counts as a click, and an active drag is resolved
    /// through OnMoveEnd; a touch that moved without starting a drag does nothing else.
    /// </summary>
    protected bool OnIconTouchEnd(DragObject sender)
    {
        if (OnTouchEnd != null)
        {
            OnTouchEnd(this, sender);
        }

        if (!mIsMoved)
        {
            if (OnClick != null)
            {
                OnClick(this, sender);
            }

            PlayClickedEffect();
        }
        else if (sender.CanDragMove)
        {
            // 尽早停止碰撞
            EnableCollider(sender.gameObject, false);

            // The collider is switched off first so the dropped widget takes no further touches
            // while the drop is being resolved; OnIconGoback switches it back on.
            sender.CanDragMove = false;
            if (sender.GetComponent<UIDragScrollView>() != null)
            {
                sender.GetComponent<UIDragScrollView>().enabled = true;
            }

            if (OnMoveEnd != null)
            {
                // Without an OnMoveEnd subscriber the method returns false and leaves the widget
                // where it was dropped.
                bool moved = OnMoveEnd(this, GetCollisionPos(), sender);
                if (!mAfterOnMoveEndDoNothing)
                {
                    // On failure the widget is put back under this item. On success its tweens are
                    // settled, its collider stays off, it scales back to 1 and its rotation to
                    // zero over 0.3 s, and then OnReturnBack is raised.
                    if (!moved)
                    {
                        // 变回自身的物体
                        sender.transform.parent = transform;
                    }
                    else
                    {
                        // Without smooth movement, running transform tweens are completed first so
                        // the widget reaches their end values before the Kill; smooth moves are
                        // simply stopped.
                        if (!sender.IsSmoothMove)
                        {
                            DOTween.Complete(sender.gameObject.transform);
                        }
                        DOTween.Kill(sender.gameObject.transform);

                        EnableCollider(sender.gameObject, false);

                        // 状态恢复
                        sender.transform.DOScale(1, 0.3f);
                        sender.transform.DORotateQuaternion(Quaternion.Euler(Vector3.zero), 0.3f);

                        if (OnReturnBack != null)
                        {
                            OnReturnBack(this, sender);
                        }
                    }
                }

                return moved;
            }
        }

        return false;
    }

    /// <summary>
    /// Called when DragObject returns a widget. It re-enables the collider and re-registers mIcon
    /// with the panel of this item's parent, which must carry a UIPanel.
    /// </summary>
    protected bool OnIconGoback(DragObject sender)
    {
        // 状态复原
        EnableCollider(sender.gameObject, true);

        // 挪回原片
        if (mIcon.panel != null)
        {
            mIcon.panel.RemoveWidget(mIcon);
        }
        mIcon.panel = transform.parent.GetComponent<UIPanel>();
        mIcon.panel.AddWidget(mIcon);

        // The texture is reloaded only for draggable items whose shown texture name differs from
        // Template.Icon and whose path starts with the template path; the load path puts
        // ResourceFilePath in front.
        if (Template.CanDrag && Template.Icon != mIcon.mainTexture.name)
        {
            if (mMainTextureFile.StartsWith(LuaMainTextureFile))
            {
                mIcon.mainTexture = AssetBundleBrowser.AssetBundlePacker.ResourcesManager.Load<Texture>(ResourceFilePath + Template.filePath + "/" + Template.Icon);
                if (!mMainTextureFile.Contains(".png"))
                {
                    mMainTextureFile += TextureSuffix;
                }

                mIcon.MakePixelPerfect();
            }
        }
        return false;
    }

    protected int originDepth = 0;
    /// <summary>
    /// Makes a copy of mIcon under this item at originDepth and renames the original DragItem. With
    /// createEvent, the copy takes over the UIDragScrollView, whose original component is
    /// destroyed, gets its own DragObject wired to the icon handlers, is registered with the
    /// parent's panel and becomes mIcon.
    /// </summary>
    public UITexture CloneIcon(bool createEvent = false)
    {
        UITexture clone = CloneTexture(mIcon, gameObject);
        mIcon.name = DragItemName;
        clone.depth = originDepth;

        if (createEvent)
        {
            UIDragScrollView sC = clone.gameObject.AddComponent<UIDragScrollView>();
            sC.scrollView = mIcon.GetComponent<UIDragScrollView>().scrollView;
            if ((sC = mIcon.GetComponent<UIDragScrollView>()))
            {
                Destroy(sC);
            }

            DragObject dC = clone.gameObject.AddComponent<DragObject>();
            dC.IsSmoothMove = true;
            dC.TouchEffectRotationBy = Vector3.zero;
            dC.TouchEffectPositionBy = Vector3.zero;
            dC.TouchEffectScaleBy = Vector3.zero;
            dC.OnTouchBegin += OnIconTouchBegin;
            dC.OnMoving += OnIconMoving;
            dC.OnTouchEnd += OnIconTouchEnd;
            dC.OnGoBack += OnIconGoback;
            dC.TouchIncreaseZorder = 0;
            dC.CanDragMove = false;
            dC.OnDragDeltaScale2D = m_onDragDeltaScale;

            clone.panel = transform.parent.GetComponent<UIPanel>();
            clone.panel.AddWidget(clone);

            mIcon = clone;
        }

        return clone;
    }

    /// <summary>
    /// With no parent, the copy goes next to the source with the same transform and panel;
    /// otherwise it is added under the given parent. Texture, name, depth, enabled flag and size
    /// are then copied, and "(Clone)" is appended only when useSameName is false.
    /// </summary>
    protected UITexture CloneTexture(UITexture source, GameObject parent, bool cloneCollider = true, bool useSameName = true)
    {
        UITexture clone = null;
        if (!parent)
        {
            parent = source.parent.gameObject;
            clone = NGUITools.AddChild<UITexture>(parent);
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            if (source.panel)
            {
                clone.panel = source.panel;
                clone.panel.AddWidget(clone);
            }
        }
        else
        {
            clone = NGUITools.AddChild<UITexture>(parent);
            AddChildToAnotherParent(clone.gameObject, parent, true, source.depth);
        }
        clone.mainTexture = source.mainTexture;

        clone.name = source.name;
        clone.depth = source.depth;
        clone.enabled = source.enabled;
        clone.SetDimensions(source.width, source.height);
        clone.width = source.width;
        clone.height = source.height;
        if (!useSameName)
        {
            clone.name += "(Clone)";
        }

        // Colliders are added only to active copies. A 3D box copies the center and the size with
        // z flattened to 0; a 2D box copies offset and size and adds a Rigidbody2D with gravity 0
        // so the copy does not fall; with neither shape on the source, the collider resizes to the
        // widget.
        if (cloneCollider && NGUITools.GetActive(clone))
        {
            NGUITools.AddWidgetCollider(clone.gameObject);
            BoxCollider tmpBox = clone.GetComponent<BoxCollider>();
            BoxCollider2D tmpBox2D = clone.GetComponent<BoxCollider2D>();
            BoxCollider sBox = source.GetComponent<BoxCollider>();
            BoxCollider2D sBox2D = source.GetComponent<BoxCollider2D>();
            if (sBox && tmpBox)
            {
                clone.autoResizeBoxCollider = source.autoResizeBoxCollider;
                tmpBox.center = sBox.center;
                tmpBox.size = new Vector3(sBox.size.x, sBox.size.y, 0);
            }
            else if (sBox2D && tmpBox2D)
            {
                clone.autoResizeBoxCollider = source.autoResizeBoxCollider;
                tmpBox2D.offset = sBox2D.offset;
                tmpBox2D.size = sBox2D.size;
                Rigidbody2D rigidbody2D = clone.gameObject.AddComponent<Rigidbody2D>();
                rigidbody2D.gravityScale = 0;
            }
            else
            {
                clone.autoResizeBoxCollider = true;
                if (tmpBox != null) NGUITools.UpdateWidgetCollider(tmpBox, true);
            }
        }

        return clone;
    }

    /// <summary>
    /// Does nothing when node is already a child of parent. For a UISprite it moves the
    /// registration to the panel of parent's UIWidget, which must exist, and sets the depth; world
    /// position is kept by default.
    /// </summary>
    protected void AddChildToAnotherParent(GameObject node, GameObject parent, bool worldPosStay = true, int depth = 0)
    {
        if (node.transform.parent != parent.transform)
        {
            UIPanel panel = null;
            UISprite sprite = node.GetComponent<UISprite>();
            if (sprite)
            {
                panel = parent.transform.GetComponent<UIWidget>().panel;
                if (panel)
                {
                    if (sprite.panel)
                    {
                        sprite.panel.RemoveWidget(sprite);
                    }
                    sprite.GetComponent<UIWidget>().panel = panel;
                    sprite.panel.AddWidget(sprite);
                }
                sprite.depth = depth;
            }
            node.transform.SetParent(parent.transform, worldPosStay);
        }
    }

    #endregion

    #region Sprite的拖拽

    /// <summary>
    /// The sprite handlers repeat the icon handlers step for step, acting on mSprite and calling
    /// CloneSprite.
    /// </summary>
    protected bool OnSpriteTouchBegin(DragObject sender)
    {
        mIsMoved = false;
        mIsClick = false;
        mLastTouchPos = UICamera.currentTouch.pos;
        sender.CanDragMove = false; // 是否可移动

        if (OnTouchBegin != null)
        {
            OnTouchBegin(this, sender);
        }

        return false;
    }

    protected bool OnSpriteMoving(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;

        float curMovedPixel = 0;
        float movedPixel = 0;
        float holdPixel = 0;
        if (mDragValue.x != 0)
        {
            curMovedPixel = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.x - mLastTouchPos.x);
            movedPixel = mDragValue.x;
            holdPixel = Mathf.Abs(WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.y - mLastTouchPos.y));
        }
        else
        {
            curMovedPixel = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.y - mLastTouchPos.y);
            movedPixel = mDragValue.y;
            holdPixel = Mathf.Abs(WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.x - mLastTouchPos.x));
        }

        if (!Template.CanDrag)
        {
            // 拉拉条
            if (holdPixel < moveMinDistance && GameUtils.CompareAbs(curMovedPixel, movedPixel))
            {
                sender.RemoveEventFocus(); // 释放互斥点击事件
                sender.gameObject.transform.localScale = sender.StartScale; // 恢复大小

                if (!mIsClick && OnClick != null)
                {
                    OnClick(this, sender);
                }

                mIsClick = true;

                PlayClickedEffect();
            }
        }
        else if (!sender.CanDragMove && holdPixel < moveMinDistance + 5 && GameUtils.CompareAbs(curMovedPixel, movedPixel))
        {
            StoreAdapter adapter = this.gameObject.GetComponent<StoreAdapter>();
            if (IsIapLocked() || (adapter && adapter.IsGoldLock()))
            {
                sender.RemoveEventFocus(); // 释放互斥点击事件
                sender.gameObject.transform.localScale = sender.StartScale; // 恢复大小

                if (OnClick != null)
                {
                    OnClick(this, sender);
                }

                PlayClickedEffect();

                return true;
            }
            else
            {
                Vector3 offsetPos = GetOffsetPos();

                // 条件触发
                sender.CanDragMove = true;

                // 去掉原始图标的滚动功能
                sender.GetComponent<UIDragScrollView>().enabled = false;
                sender.GetComponent<UIDragScrollView>().scrollView.Press(false);

                UISprite us = null;

                if (Template.IconDrag != string.Empty)
                {
                    // For a sprite, mainTexture is the atlas texture, so IconDrag is compared with
                    // the atlas texture's name.
                    if (Template.IconDrag != mSprite.mainTexture.name || mAlwaysClone)
                    {
                        us = CloneSprite(true);
                    }
                }

                // 移动图片
                if (!us)
                {
                    Vector3 touchPos = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
                    touchPos += offsetPos;
                    touchPos.z = 0;
                    touchPos = mBoxsRoot.worldToLocalMatrix.MultiplyPoint(touchPos);
                    sender.SetRealPos(touchPos);

                    mSprite.panel.RemoveWidget(mSprite);
                    mSprite.panel = mBoxsRoot.GetComponent<UIPanel>();
                    mSprite.panel.AddWidget(mSprite);
                }

                Func<bool> MoveIt = () =>
                {
                    if (us)
                    {
                        Vector3 touchPos = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
                        touchPos += offsetPos;
                        touchPos.z = 0;
                        touchPos = sender.transform.parent.worldToLocalMatrix.MultiplyPoint(touchPos);
                        sender.SetRealPos(touchPos);
                    }
                    return true;
                };

                if (OnDragOut != null)
                {
                    PlayDragOutEffect();
                    OnDragOut(this, sender);
                    MoveDragItemToBoxRoot();
                    MoveIt();
                }
                else
                {
                    MoveIt();
                }
                return true;
            }
        }
        else if (sender.CanDragMove
            && Template.CanDrag)
        {
            if (OnMoving != null)
            {
                OnMoving(this, GetCollisionPos(), sender);
            }
        }

        return false;
    }

    protected bool OnSpriteTouchEnd(DragObject sender)
    {
        if (OnTouchEnd != null)
        {
            OnTouchEnd(this, sender);
        }

        if (!mIsMoved)
        {
            if (OnClick != null)
            {
                OnClick(this, sender);
            }

            PlayClickedEffect();
        }
        else if (sender.CanDragMove)
        {
            // 尽早停止碰撞
            EnableCollider(sender.gameObject, false);

            sender.CanDragMove = false;
            if (sender.GetComponent<UIDragScrollView>() != null)
            {
                sender.GetComponent<UIDragScrollView>().enabled = true;
            }

            if (OnMoveEnd != null)
            {
                bool moved = OnMoveEnd(this, GetCollisionPos(), sender);
                if (!mAfterOnMoveEndDoNothing)
                {
                    if (!moved)
                    {
                        // 变回自身的物体
                        sender.transform.parent = transform;
                    }
                    else
                    {
                        if (!sender.IsSmoothMove)
                        {
                            DOTween.Complete(sender.gameObject.transform);
                        }
                        DOTween.Kill(sender.gameObject.transform);

                        EnableCollider(sender.gameObject, false);

                        // 状态恢复
                        sender.transform.DOScale(1, 0.3f);
                        sender.transform.DORotateQuaternion(Quaternion.Euler(Vector3.zero), 0.3f);

                        if (OnReturnBack != null)
                        {
                            OnReturnBack(this, sender);
                        }
                    }
                }
                return moved;
            }
        }

        return false;
    }

    /// <summary>
    /// Same as OnIconGoback for mSprite; the sprite name is reset only when Template.Icon equals
    /// mMainSpriteFile.
    /// </summary>
    protected bool OnSpriteGoBack(DragObject sender)
    {
        // 状态复原
        EnableCollider(sender.gameObject, true);

        // 挪回原片
        if (mSprite.panel != null)
        {
            mSprite.panel.RemoveWidget(mSprite);
        }
        mSprite.panel = transform.parent.GetComponent<UIPanel>();
        mSprite.panel.AddWidget(mSprite);

        if (Template.CanDrag && Template.Icon != mSprite.spriteName)
        {
            if (Template.Icon == mMainSpriteFile)
            {
                mSprite.spriteName = mMainSpriteFile;
                mSprite.MakePixelPerfect();
            }
        }
        return false;
    }

    /// <summary>
    /// Same as CloneIcon for mSprite, hooking the copy to the sprite handlers.
    /// </summary>
    protected UISprite CloneSprite(bool createEvent = false)
    {
        UISprite clone = CloneUISprite(mSprite, gameObject, true, true);
        mSprite.name = DragItemName;
        clone.depth = originDepth;

        if (createEvent)
        {
            UIDragScrollView sC = clone.gameObject.AddComponent<UIDragScrollView>();
            sC.scrollView = mSprite.GetComponent<UIDragScrollView>().scrollView;
            if ((sC = mSprite.GetComponent<UIDragScrollView>()))
            {
                Destroy(sC);
            }

            DragObject dC = clone.gameObject.AddComponent<DragObject>();
            dC.IsSmoothMove = true;
            dC.TouchEffectRotationBy = Vector3.zero;
            dC.TouchEffectPositionBy = Vector3.zero;
            dC.TouchEffectScaleBy = Vector3.zero;
            dC.OnTouchBegin += OnSpriteTouchBegin;
            dC.OnMoving += OnSpriteMoving;
            dC.OnTouchEnd += OnSpriteTouchEnd;
            dC.OnGoBack += OnSpriteGoBack;
            dC.TouchIncreaseZorder = 0;
            dC.CanDragMove = false;
            dC.OnDragDeltaScale2D = m_onDragDeltaScale;

            clone.panel = transform.parent.GetComponent<UIPanel>();
            clone.panel.AddWidget(clone);

            mSprite = clone;
        }

        return clone;
    }

    /// <summary>
    /// Same as CloneTexture, but copies atlas, sprite name and sprite type instead of a texture.
    /// </summary>
    protected UISprite CloneUISprite(UISprite source, GameObject parent, bool cloneCollider = true, bool useSameName = true)
    {
        UISprite clone = null;
        if (!parent)
        {
            parent = source.parent.gameObject;
            clone = NGUITools.AddChild<UISprite>(parent);
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            if (source.panel)
            {
                clone.panel = source.panel;
                clone.panel.AddWidget(clone);
            }
        }
        else
        {
            clone = NGUITools.AddChild<UISprite>(parent);
            AddChildToAnotherParent(clone.gameObject, parent, true, source.depth);
        }
        clone.atlas = source.atlas;
        clone.spriteName = source.spriteName;
        clone.type = source.type;

        clone.name = source.name;
        clone.depth = source.depth;
        clone.enabled = source.enabled;
        clone.SetDimensions(source.width, source.height);
        clone.width = source.width;
        clone.height = source.height;
        if (!useSameName)
        {
            clone.name += "(Clone)";
        }

        if (cloneCollider && NGUITools.GetActive(clone))
        {
            NGUITools.AddWidgetCollider(clone.gameObject);
            BoxCollider tmpBox = clone.GetComponent<BoxCollider>();
            BoxCollider2D tmpBox2D = clone.GetComponent<BoxCollider2D>();
            BoxCollider sBox = source.GetComponent<BoxCollider>();
            BoxCollider2D sBox2D = source.GetComponent<BoxCollider2D>();
            if (sBox && tmpBox)
            {
                clone.autoResizeBoxCollider = source.autoResizeBoxCollider;
                tmpBox.center = sBox.center;
                tmpBox.size = new Vector3(sBox.size.x, sBox.size.y, 0);
            }
            else if (sBox2D && tmpBox2D)
            {
                clone.autoResizeBoxCollider = source.autoResizeBoxCollider;
                tmpBox2D.offset = sBox2D.offset;
                tmpBox2D.size = sBox2D.size;
                Rigidbody2D rigidbody2D = clone.gameObject.AddComponent<Rigidbody2D>();
                rigidbody2D.gravityScale = 0;
            }
            else
            {
                clone.autoResizeBoxCollider = true;
                if (tmpBox != null) NGUITools.UpdateWidgetCollider(tmpBox, true);
            }
        }

        return clone;
    }
    #endregion

    #region Create UIWidget

    /// <summary>
    /// Adds to go a new widget showing the current picture, with a collider that follows its size.
    /// Returns null when go is missing or the widget chosen by IsSprite is inactive.
    /// </summary>
    public GameObject CreateUIWidget(GameObject go, string widgetName = "GameObject")
    {
        if (!go) return null;

        UIWidget widget = null;

        if (!IsSprite && mIcon.gameObject.activeSelf)
        {
            UITexture tt = NGUITools.AddChild<UITexture>(go.gameObject);
            tt.mainTexture = mIcon.mainTexture;
            tt.name = widgetName;
            tt.MakePixelPerfect();
            tt.autoResizeBoxCollider = true;
            string lastNumber = GameUtils.GetStringLastNumber(tt.mainTexture.name);
            if (!string.IsNullOrEmpty(lastNumber))
            {
                // The depth comes from the trailing number in the texture name, so a texture named
                // "hat_12" that yields "12" gets depth 12. int.Parse throws for numbers beyond int
                // range.
                tt.depth = int.Parse(lastNumber);
            }
            widget = tt.GetComponent<UIWidget>();
        }
        else if (IsSprite && mSprite.gameObject.activeSelf)
        {
            UISprite sprite = mSprite;
            UISprite tt = NGUITools.AddChild<UISprite>(go.gameObject);
            tt.atlas = sprite.atlas;
            tt.spriteName = sprite.spriteName;
            tt.name = widgetName;
            tt.MakePixelPerfect();
            tt.autoResizeBoxCollider = true;
            string lastNumber = GameUtils.GetStringLastNumber(tt.mainTexture.name);
            if (!string.IsNullOrEmpty(lastNumber))
            {
                tt.depth = int.Parse(lastNumber);
            }
            widget = tt.GetComponent<UIWidget>();
        }

        return widget ? widget.gameObject : null;
    }

    #endregion

    #region Create GameObject
    /// <summary>
    /// Instantiates from under parent and renames it. Returns null when either argument is missing.
    /// </summary>
    public GameObject InstantiateUIWidget(GameObject parent, GameObject from, string widgetName = "GameObject", bool isDragOut = false, bool visibleDragOut = false)
    {
        if (!parent || !from)
        {
            return null;
        }

        GameObject go = GameObject.Instantiate(from, parent.transform);
        if (!go)
        {
            return null;
        }

        go.name = widgetName;

        // 拖出去后的图片保持和原图片几个状态一致
        if (isDragOut)
        {
            // For drag-outs, the copy and the child named DragItem point at each other through
            // GameObjectAdapter. That child must exist, or the AddComponent call throws.
            GameObjectAdapter goAdapter = go.AddComponent<GameObjectAdapter>();
            goAdapter.DefaultUserObjectInfo = index.ToString();
            GameObject userObject = WJUtils.FindGameObjectByName(gameObject, DragItemName);
            goAdapter.DefaultUserObject = userObject;
            goAdapter.SetFollowDefaultKey();
            goAdapter.m_followUserObject = true;
            GameObjectAdapter userObjectAdapter = userObject.AddComponent<GameObjectAdapter>();
            userObjectAdapter.DefaultUserObject = go;
            // GameUtils.SetAlpha takes a 0 to 255 scale: 255 keeps the original visible and 0
            // hides it while the copy is shown.
            GameUtils.SetAlpha(userObject, visibleDragOut ? 255 : 0);

            go.transform.localPosition = GameUtils.World2Location(go, userObject.transform.position);
        }

        return go;
    }
    #endregion

    #region 特效
    /// <summary>
    /// 将拖拽物移动到box root上
    /// </summary>
    public void MoveDragItemToBoxRoot()
    {
        if (!m_autoMoveDragItem2BoxRoot)
        {
            return;
        }
        GameObject dragItem = WJUtils.FindGameObjectByName(gameObject, DragItemName);
        if (!dragItem)
        {
            return;
        }
        // The panel is changed before reparenting so the widget draws under the box root's panel
        // once it moves there.
        GameUtils.ChangeUIPanel(dragItem,mBoxsRoot.gameObject);
        dragItem.transform.parent = mBoxsRoot;
    }

    /// <summary>
    /// PlayDragOutEffect and PlayClickedEffect run the same two steps; which effect plays depends
    /// on both effect fields, not on which method was called.
    /// </summary>
    public void PlayDragOutEffect()
    {
        PlayUtilItemEffect();

        PlayUtilFrameEffect();
    }

    public void PlayClickedEffect()
    {
        PlayUtilItemEffect();

        PlayUtilFrameEffect();
    }

    /// <summary>
    /// Needs the GameObjectAdapter added in Start; without it nothing plays.
    /// </summary>
    public void PlayUtilItemEffect()
    {
        GameObjectAdapter adapter = GetComponent<GameObjectAdapter>();
        if (mDragOutEffect == TouchEffect.ScaleWithAlpha1 ||
            mClickedEffect == TouchEffect.ScaleWithAlpha1 ||
            mDragOutEffect == TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1 ||
            mClickedEffect == TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1 ||
            mDragOutEffect == TouchEffect.Scale ||
            mClickedEffect == TouchEffect.Scale)
        {
            if (!adapter)
            {
                return;
            }
            DOTween.Kill(gameObject.transform);

            adapter.RestoreSaveTransform(null, "DefaultTransform");
            // The item shrinks to 90% over 0.25 s and yoyos back over another 0.25 s. Example: a
            // local scale of 1 goes to 0.9 and returns to 1 after 0.5 s.
            transform.DOScale(transform.localScale * 0.9f, sTouchEffectTime).SetLoops(2, LoopType.Yoyo);

            if (mDragOutEffect == TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1 ||
            mClickedEffect == TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1)
            {
                RestoreSaveParentFrame(); // 恢复兄弟节点Frame
            }
        }
    }

    /// <summary>
    /// Plain Scale leaves the frame alone; only the two alpha variants fade it.
    /// </summary>
    public void PlayUtilFrameEffect()
    {
        if (!mFrame)
        {
            return;
        }

        GameObjectAdapter adapter = mFrame.GetComponent<GameObjectAdapter>();
        if (mDragOutEffect == TouchEffect.ScaleWithAlpha1 ||
            mClickedEffect == TouchEffect.ScaleWithAlpha1 ||
            mDragOutEffect == TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1 ||
            mClickedEffect == TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1)
        {
            if (!adapter)
            {
                return;
            }
            DOTween.Kill(mFrame);
            if (mUseFrameTouchColor)
            {
                DOTween
                    .To(() => mFrame.color,
                    (x) => mFrame.color  = x, mFrameTouchColor, sTouchEffectTime / 2).SetTarget(mFrame);
            }
            else
            {
                mFrame.color = adapter.DefaultColorGroup;
                // The frame is reset to its saved colour and then faded to half its alpha in 0.125
                // s. Example: a default alpha of 0.8 fades to 0.4.
                float toAlpha = mFrame.color.a * 0.5f;

                DOTween
                    .ToAlpha(() => mFrame.color,
                    (x) => mFrame.color = x,
                    toAlpha,
                    sTouchEffectTime / 2).SetTarget(mFrame);
            }
        }
    }

    /// <summary>
    /// Sets the frame straight to its touched look with no tween; isTouch false changes nothing.
    /// </summary>
    public void SetFrameColor(bool isTouch = true)
    {
        if (mUseFrameTouchColor)
        {
            if (isTouch)
            {
                mFrame.color = mFrameTouchColor;
            }
        }
        else
        {
            if (isTouch)
            {
                GameObjectAdapter adapter = mFrame.GetComponent<GameObjectAdapter>();
                Color color = adapter.DefaultColorGroup;
                color.a = color.a * 0.5f;
                mFrame.color = color;
            }
        }
    }

    /// <summary>
    /// Stops any frame tween and puts back the colour saved during Start; it needs the frame's
    /// GameObjectAdapter.
    /// </summary>
    public void RestoreFrame()
    {
        if (!mFrame)
        {
            return;
        }

        GameObjectAdapter adapter = mFrame.GetComponent<GameObjectAdapter>();
        DOTween.Kill(mFrame);
        mFrame.color = adapter.DefaultColorGroup;
    }

    /// <summary>
    /// Resets the frame of every ScrollItem under it's parent except this one. It only acts when
    /// that parent carries a UIScrollView.
    /// </summary>
    public void RestoreSaveParentFrame(ScrollItem it = null)
    {
        if (!it)
        {
            it = this;
        }

        Transform parent = it.transform.parent;
        if (!parent.GetComponent<UIScrollView>())
        {
            return;
        }

        foreach (Transform t in parent)
        {
            ScrollItem sibling = t.GetComponent<ScrollItem>();
            if (sibling && sibling != this)
            {
                sibling.RestoreFrame();
            }
        }
    }

    #endregion

    /// <summary>
    /// Horizontal lists return false when the LB marker is right of the left side or the RT marker
    /// is left of the right side, for example LB x -1 against left side x -2. Vertical lists check
    /// y against bottom and top the same way.
    /// </summary>
    public bool InVisibleRange()
    {
        if (!mVisibleLB || !mVisibleRT)
        {
            return true;
        }
        if (mMovement == UIScrollView.Movement.Horizontal)
        {
            if (mVisibleLB.transform.position.x > mSideLeft.transform.position.x)
            {
                return false;
            }
            else if (mVisibleRT.transform.position.x < mSideRight.transform.position.x)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else if (mMovement == UIScrollView.Movement.Vertical)
        {
            if (mVisibleLB.transform.position.y > mSideBottom.transform.position.y)
            {
                return false;
            }
            else if (mVisibleRT.transform.position.y < mSideTop.transform.position.y)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        return true;
    }

    /// <summary>
    /// Turns the 3D and 2D box colliders on go on or off, whichever exist; a null go is ignored.
    /// </summary>
    protected void EnableCollider(GameObject go, bool b)
    {
        if (go)
        {
            BoxCollider tmpBox = go.GetComponent<BoxCollider>();
            if (tmpBox)
            {
                tmpBox.enabled = b;
            }
            BoxCollider2D tmpBox2d = go.GetComponent<BoxCollider2D>();
            if (tmpBox2d)
            {
                tmpBox2d.enabled = b;
            }
        }
    }
}

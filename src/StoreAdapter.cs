/*
 * Works out how a store item is locked from its scroll template entry and keeps its gold price tag
 * in step. RefershLock reads the template for m_Key through SuperGetScrollItemTemplate and picks a
 * LockType. It then either removes the price tag or, for an unbought gold item, shows it with the
 * cost. GoldBuy spends through SuperGameCost and raises OnGet when that succeeds. The check
 * methods answer unlock questions from the chosen LockType and the cached purchase flag.
 */
using UnityEngine;
public class StoreAdapter : Cs2LuaMessage
{
    #region 属性
    [Header("对应的图片或者精灵")]
    public GameObject m_mainObject;

    [Header("ScrollTemplete里面对应的Key")]
    public string m_Key = string.Empty;

    [Header("StartRefresh,有时候需要选择手动刷新点,这里就设置成false,外部手动调用RefershLock()")]
    public bool m_startRefresh = true;

    public GameObject m_goldPriceTag;

    [Header("解锁时候需要移出的PriceTag, 不手动设置的话,会自动根据m_goldPriceGameObjectName去搜索")]
    public string m_goldPriceGameObjectName = "Price";
    public const string s_key = "Gold";
    /// <summary>
    /// Cached after first load. RefershLock only asks for it while it is null, and TemplateData can
    /// set it directly.
    /// </summary>
    public ScrollItemTemplateData m_template;

    [Header("LockType, 会更具配置表选 不需要改")]
    public LockType m_lockType = LockType.None;


    /// <summary>
    /// Purchase state and cost cached by RefershLock; GoldBuy sets m_goldBuy after a successful
    /// spend.
    /// </summary>
    protected bool m_goldBuy = false;
    protected int m_goldCost = 0;

    #endregion

    #region 成员函数
    #region BaseScrollListItem
    private void Awake()
    {
        SuperAwake();
    }
    protected virtual void SuperAwake()
    {

    }
    private void Start()
    {
        SuperStart();
    }
    /// <summary>
    /// With m_startRefresh false, the caller must invoke RefershLock itself once its data is ready.
    /// </summary>
    protected virtual void SuperStart()
    {
        if (m_startRefresh)
            RefershLock();
    }
    #endregion

    #region 核心:RefershLock
    public void RefershLock()
    {
        // Searches all children for the tag by name only when no reference is set, then destroys
        // it. Used for every outcome where no gold price is shown.
        System.Func<bool> removePriceTag =
        () =>
        {
            if (!m_goldPriceTag)
                m_goldPriceTag = WJUtils.FindGameObjectByNameInAllChildren(gameObject, m_goldPriceGameObjectName);
            if (m_goldPriceTag)
                Destroy(m_goldPriceTag);
            return true;
        };
        if (string.IsNullOrEmpty(m_Key))
        {
            removePriceTag.Invoke();
            m_lockType = LockType.None;
            return;
        }

        if (m_template == null)
        {
            string b = SuperGetScrollItemTemplate(m_Key);
            if (!string.IsNullOrEmpty(b))
                m_template = new ScrollItemTemplateData(b);
        }

        //配置表里没有这个key,认为是I空的
        if (m_template == null)
        {
            removePriceTag.Invoke();
            m_lockType = LockType.None;
            return;
        }

        // A template that is locked or can be got free takes an IAP or GetFree type and hides the
        // gold price, whatever its gold cost.
        if (m_template.IsLocked && m_template.CanGetFree)
        {
            removePriceTag.Invoke();
            m_lockType = LockType.IAPAndGetFree;
            return;
        }
        else if (m_template.IsLocked && !m_template.CanGetFree)
        {
            removePriceTag.Invoke();
            m_lockType = LockType.IAP;
            return;
        }
        else if (!m_template.IsLocked && m_template.CanGetFree)
        {
            removePriceTag.Invoke();
            m_lockType = LockType.GetFree;
            return;
        }
        else
        {

            // When GoldCosted is zero or less the lock type is left as it was, which from the
            // start is None, so the tag is removed at the end.
            m_goldCost = m_template.GoldCosted;
            if (m_goldCost > 0)
            {
                m_goldBuy = GetGoldBuy();
                m_lockType = LockType.Gold;
            }
        }

        if (m_lockType == LockType.Gold)
        {
            if (!m_goldPriceTag)
                m_goldPriceTag = WJUtils.FindGameObjectByNameInAllChildren(gameObject, m_goldPriceGameObjectName);

            // If already bought, the tag is removed. Otherwise it is shown with the cost written
            // into its Num child's UILabel, so a cost of 50 shows "50".
            if (IsGoldBuy)
            {
                if (m_goldPriceTag)
                    Destroy(m_goldPriceTag);
            }
            else
            {
                if (m_goldPriceTag != null)
                {
                    m_goldPriceTag.SetActive(true);
                    GameObject _num = WJUtils.FindGameObjectByNameInAllChildren(m_goldPriceTag, "Num");
                    if (_num)
                    {
                        UILabel _name = _num.GetComponent<UILabel>();
                        if (_name)
                            _name.text = m_goldCost.ToString();
                    }
                }
            }
        }
        if (m_lockType == LockType.None)
            removePriceTag.Invoke();
    }
    #endregion

    #region 事件
    public delegate void EventGet(StoreAdapter sender);
    public event EventGet OnGet;
    #endregion

    #region 检查函数
    /// <summary>
    /// Only Gold can be locked; every other type, None included, counts as unlocked.
    /// </summary>
    public bool IsUnlock()
    {
        if (m_lockType == LockType.IAPAndGetFree)
            return true;
        else if (m_lockType == LockType.IAP)
            return true;
        else if (m_lockType == LockType.GetFree)
            return true;
        else if (m_lockType == LockType.Gold)
            return IsGoldBuy;
        return true;
    }

    /// <summary>
    /// Unlike IsGoldLock, this ignores m_lockType and asks SuperIsGameCost afresh, so it reflects a
    /// purchase made elsewhere. It returns false when no template has been loaded yet.
    /// </summary>
    public bool IsTemplateGoldLock()
    {
        if (string.IsNullOrEmpty(m_Key))
            return false;
        if (m_template != null)
        {
            if (m_template.GoldCosted > 0)
                return !GetGoldBuy();
        }
        return false;
    }

    public bool IsGoldLock()
    {
        return (m_lockType == LockType.Gold && !IsGoldBuy);
    }

    public enum LockType
    {
        IAP,
        GetFree,
        IAPAndGetFree,
        Gold,
        None
    }
    #endregion

    #region Gold函数
    public bool IsGoldBuy
    {
        get
        {
            return m_goldBuy;
        }
    }

    public int GoldCost
    {
        get
        {
            return m_goldCost;
        }
    }

    public bool GetGoldBuy()
    {
        return SuperIsGameCost(m_Key);
    }

    public bool CanGoldBuy()
    {

        return SuperCanGameCost(m_Key);
    }

    /// <summary>
    /// Only a successful spend destroys the tag, sets the flag and raises OnGet; a failed spend
    /// changes nothing.
    /// </summary>
    public void GoldBuy()
    {
        if (SuperGameCost(m_Key))
        {
            if (m_goldPriceTag)
                Destroy(m_goldPriceTag);
            m_goldBuy = true;
            if (OnGet != null)
                OnGet(this);
        }
    }
    #endregion
    #endregion
    public ScrollItemTemplateData TemplateData
    {
        get
        {
            return m_template;
        }
        set
        {
            m_template = value;
        }
    }
}

/*
 * Keeps a list of data entries laid out on a grid of MaxColumn columns, and uses a reusable pool
 * of child objects so that only cells overlapping the parent NGUI scroll view's panel have an
 * object. Add, ClearData and the size setters only mark the swapper dirty; the next Update
 * releases every pooled object, recomputes cell positions and the drag bound, then assigns visible
 * data. Each frame, SwapperUpdate frees objects that have left the view and gives the nearest free
 * object to each newly visible entry, sending it OnDataEnter and OnDataChanged. Removal fades out
 * deleted objects and slides the rest to their new cells with DOTween while an input mask blocks
 * touches, then fades in newly visible objects. DataInfo.Buffer and BufferInfo.DataRef point at
 * each other, and both sides must be cleared together.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// ScrollView 滚动视图中项目对象的交换器
/// </summary>
public class ScrollViewSwapper : MonoBehaviour
{
    /// <summary>
    /// Called with no arguments in GetBuffer whenever no free pooled object exists, and its
    /// GameObject is reparented under this object; if still null at the first dirty pass it is
    /// replaced by a fallback that logs a warning.
    /// </summary>
    public ED_0Param_Return<GameObject> OnCreateSubItem;

    /// <summary>
    /// One entry per data item; its index in mDatas alone decides its grid cell, and Buffer is
    /// non-null only while a pooled object displays it.
    /// </summary>
    protected class DataInfo
    {
        public Vector2 Position = Vector2.zero;     // 坐标
        /// <summary>
        /// Incremented each time the entry gets an object and passed with OnDataEnter, so the first
        /// appearance sends 1.
        /// </summary>
        public int ShowTimes;                       // 显示次数
        public BufferInfo Buffer;                   // 关联的缓冲对象
        public object ItemData;                     // 项目数据

        public DataInfo(Vector2 pos, object data)
        {
            Position = pos;
            ItemData = data;
            Buffer = null;
        }
    }

    /// <summary>
    /// One pooled display object; a null DataRef marks it free for GetBuffer to reuse.
    /// </summary>
    protected class BufferInfo
    {
        public Transform Trans;                     // 项目对象
        public DataInfo DataRef;                    // 数据引用

        public BufferInfo(Transform trans, DataInfo dataRef)
        {
            Trans = trans;
            DataRef = dataRef;
        }
    }

    private UIScrollView mScrollView;               // UI滚动视图
    private UIWidget mBoundWidget;                  // 拖动边界指示对象
    /// <summary>
    /// Grows only through GetBuffer, and shrinks when RemoveList fades out removed objects or
    /// ClearAll destroys them.
    /// </summary>
    private List<BufferInfo> mItemBuffer = new List<BufferInfo>();  // 显示对象缓冲器
    private List<DataInfo> mDatas = new List<DataInfo>();           // 数据列表

    [SerializeField]
    protected int mMaxColumn = 512;     // 最大列数
    [SerializeField]
    protected float mCellWidth = 128f;  // 单元项宽度
    [SerializeField]
    protected float mCellHeight = 128f; // 单元项高度

    /// <summary>
    /// The setters clamp to at least 1, which keeps the divisions in SwapperUpdate and the modulo
    /// in ResetCellRegion defined, and mark the swapper dirty so the layout is rebuilt on the next
    /// Update.
    /// </summary>
    public int MaxColumn { get { return mMaxColumn; } set { mMaxColumn = Mathf.Max(value, 1); IsDirty = true; } }
    public float CellWidth { get { return mCellWidth; } set { mCellWidth = Mathf.Max(value, 1f); IsDirty = true; } }
    public float CellHeight { get { return mCellHeight; } set { mCellHeight = Mathf.Max(value, 1f); IsDirty = true; } }

    /// <summary>
    /// Setting this to true makes the next Update release every object and rebuild the whole
    /// layout.
    /// </summary>
    public bool IsDirty = true; // 是否数据脏了
    /// <summary>
    /// Skipped during a removal so that no object is reassigned while its move or fade tween is
    /// still running.
    /// </summary>
    private void Update()
    {
        if (!mIsRemoving)
        {
            // 进行脏测试
            DirtyTest();

            // 交换器更新
            SwapperUpdate();
        }
    }

    private void Awake()
    {
        // Every later method uses mScrollView without a null check, so this component has to sit
        // under a UIScrollView.
        mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
    }

    private void OnDestroy()
    {
        // 销毁事件遮罩
        if (mEventMask)
            Destroy(mEventMask.gameObject);
    }

    /// <summary>
    /// 脏测试
    /// </summary>
    protected void DirtyTest()
    {
        // The order matters: release every object, recompute positions while clearing data links,
        // assign the visible data, then park whatever stayed unused.
        if (IsDirty)
        {
            if (OnCreateSubItem == null)
                OnCreateSubItem = VirtualCreateTempGameObject;

            // 重置缓冲对象
            ResetBufferToCanUse();

            // 重置单元格区域
            ResetCellRegion(true, true);

            // 显示可见的数据, 并将没用上的缓冲移出显示区域
            SwapperUpdate();
            // Objects that SwapperUpdate did not reuse still sit at their old cells, so they are
            // moved far off-screen.
            MoveInvalidItemBufferToOutSide();

            // 重置完成,结束脏状态
            IsDirty = false;
        }
    }

    /// <summary>
    /// 交换器更新
    /// </summary>
    protected void SwapperUpdate(List<BufferInfo> newBuffer = null)
    {
        // 视口左上角坐标
        Vector2 leftTopLocalPos = (Vector2)transform.worldToLocalMatrix.MultiplyPoint(mScrollView.panel.worldCorners[1]);
        // 视口右下角坐标
        Vector2 rightBottomLocalPos = (Vector2)transform.worldToLocalMatrix.MultiplyPoint(mScrollView.panel.worldCorners[3]);

        // 视口可视左上角坐标
        Vector2 visual_lt = leftTopLocalPos + new Vector2(-CellWidth * 0.5f, CellHeight * 0.5f);
        // 视口可视右下角坐标
        Vector2 visual_rb = rightBottomLocalPos + new Vector2(CellWidth * 0.5f, -CellHeight * 0.5f);

        // 如果坐标在位置区域外, 那么就表示缓冲对象可以用了
        Vector3 pos_local;
        // worldCorners[1] and [3] are the panel's top-left and bottom-right corners, converted
        // into this object's local space; the visible rectangle is widened by half a cell, and any
        // object whose centre lies outside it is released on both sides of the link.
        foreach (BufferInfo bInfo in mItemBuffer)
        {
            pos_local = bInfo.Trans.localPosition;
            if (bInfo.DataRef != null)
            {
                // Example: CellWidth 128 with the view's left edge at x 0 gives visual_lt.x -64,
                // so an object at -64 is kept and one at -65 is freed.
                if (pos_local.x < visual_lt.x || pos_local.x > visual_rb.x || pos_local.y < visual_rb.y || pos_local.y > visual_lt.y)
                {
                    bInfo.DataRef.Buffer = null;
                    bInfo.DataRef = null;
                }
            }
        }

        // 视口区域与指定的单元格的相交测试,返回可以显示的数据
        int dataTotal = mDatas.Count;

        // Column c is centred at c*CellWidth and spans half a cell either side, so floor(0.5 +
        // x/CellWidth) picks the column containing x; a left edge at 100 with width 128 gives
        // floor(1.28) = 1.
        int c_start = Mathf.FloorToInt(0.5f + leftTopLocalPos.x / CellWidth);
        int c_end = Mathf.FloorToInt(0.5f + rightBottomLocalPos.x / CellWidth);

        // Rows grow downward, with row r centred at y = -r*CellHeight; a top edge at y -100 with
        // height 128 gives ceil(0.28) = 1, and y 0 gives row 0.
        int r_start = Mathf.CeilToInt(-0.5f - leftTopLocalPos.y / CellHeight);
        int r_end = Mathf.CeilToInt(-0.5f - rightBottomLocalPos.y / CellHeight);

        int row_beginIndex = 0;
        int idx = 0;
        for (int r = r_start; r <= r_end; ++r)
        {
            // Rows and columns outside the grid are skipped, and the index check below lets a
            // partly filled last row work.
            if (r < 0) continue;
            row_beginIndex = MaxColumn * r;

            for (int c = c_start; c <= c_end; ++c)
            {
                if (c < 0 || c >= MaxColumn) continue;

                // Inverse of the layout in ResetCellRegion: with MaxColumn 4, row 2, column 1 maps
                // to index 9.
                idx = row_beginIndex + c;
                if (idx < 0 || idx >= dataTotal) continue;

                DataInfo data = mDatas[idx];
                // Only entries without an object get one, so visible entries are not sent messages
                // again every frame.
                if (data.Buffer == null)
                {
                    data.Buffer = GetBuffer(data, data.Position);
                    // OnDataEnter tolerates a missing receiver, while OnDataChanged uses Unity's
                    // default options, which require one.
                    data.Buffer.Trans.SendMessage("OnDataEnter", ++data.ShowTimes, SendMessageOptions.DontRequireReceiver);
                    data.Buffer.Trans.SendMessage("OnDataChanged", data.ItemData);

                    // Lets OnMovingCompleted find and fade in objects that became visible after
                    // the layout shrank.
                    if (newBuffer != null) newBuffer.Add(data.Buffer);
                }
            }
        }
    }

    /// <summary>
    /// 获得缓冲对象
    /// </summary>
    /// <param name="dataRef">显示项的数据</param>
    /// <param name="localPos">数据的坐标</param>
    protected BufferInfo GetBuffer(DataInfo dataRef, Vector2 localPos)
    {
        // Picks the free object nearest to the target cell by squared distance, so reuse moves
        // objects as little as possible.
        float closeDistance = float.MaxValue;
        BufferInfo bufferInfo = null;
        foreach (BufferInfo bInfo in mItemBuffer)
        {
            if (bInfo.DataRef == null)
            {
                Vector2 cur = bInfo.Trans.localPosition;
                float sqrMag = Vector2.SqrMagnitude(cur - localPos);
                if (sqrMag < closeDistance)
                {
                    closeDistance = sqrMag;
                    bufferInfo = bInfo;
                }
            }
        }

        // With no free object, a new one comes from OnCreateSubItem and is activated if it was
        // inactive.
        if (bufferInfo == null)
        {
            // 请求创建外部子项
            GameObject item = OnCreateSubItem();

            if (!item.activeSelf)
                item.SetActive(true);

            // 子项对象已经创建了,需要进行关联生成
            Transform trans = item.transform;
            // Rotation and scale are reset so the new object matches the grid cell size.
            trans.parent = gameObject.transform;
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;
            trans.localPosition = localPos;

            // The new buffer is linked to dataRef here; the caller sets dataRef.Buffer from the
            // return value.
            bufferInfo = new BufferInfo(trans, dataRef);
            mItemBuffer.Add(bufferInfo);
        }
        else
        {
            bufferInfo.DataRef = dataRef;
            bufferInfo.Trans.localPosition = localPos;
        }

        return bufferInfo;
    }

    /// <summary>
    /// 重置缓冲对象使之可用
    /// </summary>
    protected void ResetBufferToCanUse()
    {
        // Only frees the object side; DataInfo.Buffer is cleared by ResetCellRegion when
        // clearDataBuffer is true.
        for (int i = 0; i < mItemBuffer.Count; i++)
            mItemBuffer[i].DataRef = null;
    }

    /// <summary>
    /// 重置单元格区域
    /// </summary>
    protected void ResetCellRegion(bool resetScrollViewPosition, bool clearDataBuffer)
    {
        // Entry i goes to column i % MaxColumn at x = CellWidth*column and row i / MaxColumn at y
        // = -CellHeight*row; with 3 columns and 128-unit cells, entry 5 lands at (256, -128).
        if (mDatas.Count > 0)
        {
            // 注意这里默认了实体坐标在第四象限内的
            Vector2 lt_pos = new Vector2(-CellWidth * 0.5f, CellHeight * 0.5f);
            // lt_pos is the top-left corner of cell 0; rb_pos tracks the farthest cell centre and
            // is then pushed out by half a cell, so 5 entries in 3 columns of 128 give (-64, 64)
            // to (320, -192).
            Vector2 rb_pos = lt_pos;

            for (int i = 0; i < mDatas.Count; i++)
            {
                mDatas[i].Position = new Vector2(CellWidth * (i % MaxColumn), -CellHeight * (i / MaxColumn));
                if (clearDataBuffer) mDatas[i].Buffer = null;

                rb_pos.x = Mathf.Max(rb_pos.x, mDatas[i].Position.x);
                rb_pos.y = Mathf.Min(rb_pos.y, mDatas[i].Position.y);
            }

            rb_pos += new Vector2(CellWidth * 0.5f, -CellHeight * 0.5f);

            // Content shorter or narrower than the panel along a movable axis is stretched to the
            // panel size; a content height of 256 in a 400-high panel lowers rb_pos.y by 144.
            if (mScrollView.canMoveVertically && lt_pos.y - rb_pos.y < mScrollView.panel.height)
                rb_pos.y -= mScrollView.panel.height - (lt_pos.y - rb_pos.y);
            if (mScrollView.canMoveHorizontally && rb_pos.x - lt_pos.x < mScrollView.panel.width)
                rb_pos.x += mScrollView.panel.width - (rb_pos.x - lt_pos.x);

            // 计算中心点的坐标
            Vector2 boundCenter = (rb_pos + lt_pos) * 0.5f;

            // Created once, behind the items at depth -1, with a collider and UIDragScrollView so
            // dragging in empty space between items still scrolls the view.
            if (!mBoundWidget)
            {
                // 创建拖动边界指示器
                GameObject obj = new GameObject("_BoundWidget");
                obj.transform.parent = transform;
                obj.layer = gameObject.layer;
                mBoundWidget = obj.AddComponent<UIWidget>();

                mBoundWidget.transform.localRotation = Quaternion.identity;
                mBoundWidget.transform.localScale = Vector3.one;
                mBoundWidget.depth = -1;
                mBoundWidget.gameObject.AddComponent<BoxCollider>();
                mBoundWidget.gameObject.AddComponent<UIDragScrollView>();
            }

            // 重新匹配拖动器外框大小与位置
            mBoundWidget.width = (int)(rb_pos.x - lt_pos.x);
            // Sizes are truncated to whole units.
            mBoundWidget.height = (int)(lt_pos.y - rb_pos.y);
            mBoundWidget.transform.localPosition = boundCenter;

            // 改变对象的碰撞盒尺寸
            mBoundWidget.GetComponent<BoxCollider>().size = new Vector2(mBoundWidget.width, mBoundWidget.height);

            // ScrollView位置复位
            if (resetScrollViewPosition)
                mScrollView.ResetPosition();
        }
        else if (mBoundWidget)
        {
            // With no data the bound widget is destroyed, and the scroll position is left as it
            // was.
            Destroy(mBoundWidget.gameObject);
            mBoundWidget = null;
        }
    }

    /// <summary>
    /// 淡出
    /// </summary>
    protected void FadeoutItem(Transform trans, float duration)
    {
        // The alpha tween is tagged with the widget so DOTween.Kill(widget) can stop an earlier
        // fade; when the shrink finishes the object is destroyed, so the caller has to drop it
        // from mItemBuffer first.
        UIWidget widget = trans.GetComponent<UIWidget>();
        if (widget != null)
        {
            DOTween.Kill(widget, false);
            DOTween.To(() => { return widget.alpha; },
                       (float a) => { widget.alpha = a; }, 0, duration).SetEase(Ease.Linear).SetId(widget);
        }

        trans.DOKill(false);
        trans.DOScale(0.15f, duration).SetEase(Ease.InOutSine).OnComplete(
            () =>
            {
                Destroy(trans.gameObject);
            });
    }

    /// <summary>
    /// 出现
    /// </summary>
    protected void FadeinItem(Transform trans, float duration)
    {
        // Starts from alpha 0 and scale 0.15 and tweens up to full size and opacity over the given
        // duration.
        UIWidget widget = trans.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.alpha = 0;
            DOTween.Kill(widget, false);
            DOTween.To(() => { return widget.alpha; },
                       (float a) => { widget.alpha = a; }, 1, duration).SetEase(Ease.Linear).SetId(widget);
        }

        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one * 0.15f;
        trans.DOKill(false);
        trans.DOScale(Vector3.one, duration).SetEase(Ease.InOutSine);
    }

    /// <summary>
    /// 开启/禁止事件
    /// </summary>
    protected void EnableEvent(bool b)
    {
        // Built once as a depth-999 panel under the object named "UI Root", with a 9999-unit
        // collider; it is active while events are disabled, so it swallows every touch.
        if (mEventMask == null)
        {
            mEventMask = NGUITools.AddChild<UIPanel>(GameObject.Find("UI Root"));
            mEventMask.name = "ScrollView-Swapper-Event-Mask";
            mEventMask.depth = 999;

            UIWidget box = NGUITools.AddChild<UIWidget>(mEventMask.gameObject);
            BoxCollider collider = box.gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector3(9999, 9999);
        }
        mEventMask.gameObject.SetActive(!b);
    }

    /// <summary>
    /// 事件遮罩
    /// </summary>
    private UIPanel mEventMask;

    /// <summary>
    /// Matches items with == on object, and each match is removed from datas, so every listed item
    /// removes at most one entry; the public overloads pass copies so the caller's list is left
    /// untouched.
    /// </summary>
    protected void RemoveList(List<object> datas)
    {
        // 删除数据
        List<DataInfo> removeObject = new List<DataInfo>();

        // [筛选出有效数据]
        foreach (DataInfo info in mDatas)
            foreach (object obj in datas)
                if (info.ItemData == obj)
                {
                    datas.Remove(obj);
                    removeObject.Add(info);
                    break;
                }

        // [回收缓冲]
        float max_delayTime = 0;
        // Removed entries leave the pool at once and are destroyed when their 0.15-second fade
        // ends.
        foreach (DataInfo r in removeObject)
        {
            mDatas.Remove(r);
            if (r.Buffer != null)
            {
                mItemBuffer.Remove(r.Buffer);
                FadeoutItem(r.Buffer.Trans, 0.15f);
                max_delayTime = 0.15f;
            }
        }

        // 重置单元项区域
        ResetCellRegion(false, false);

        // 删除成功后,已经存在的项需要移动到指定位置
        foreach (DataInfo data in mDatas)
        {
            // Objects whose cell changed glide over 0.3 seconds, which also covers the 0.15-second
            // fades.
            if (data.Buffer != null)
            {
                Vector2 current_pos = data.Buffer.Trans.localPosition;
                if (current_pos != data.Position)
                {
                    data.Buffer.Trans.DOLocalMove(data.Position, .3f).SetEase(Ease.InOutSine);
                    max_delayTime = 0.3f;
                }
            }
        }

        // While animating, Update is paused and input is blocked; CancelInvoke drops a pending
        // completion from an earlier removal so this chain finishes both, with a 0.05-second
        // margin after the longest tween.
        if (max_delayTime > 0)
        {
            mIsRemoving = true;         // 标记删除状态中
            EnableEvent(false);         // 禁止触摸

            // 需要最大延迟时间,确保所有对象动画都执行完毕(前一次删除的完成由这次接替)
            CancelInvoke();
            Invoke("OnMovingCompleted", max_delayTime + 0.05f);
        }
        else
        {
            // Nothing animates, so free objects are simply parked.
            MoveInvalidItemBufferToOutSide();
        }
    }

    /// <summary>
    /// Runs after the tweens; objects newly assigned by SwapperUpdate fade in before removal mode
    /// ends.
    /// </summary>
    private void OnMovingCompleted()
    {
        // 重排序完成了, 刷新并取得新显示的缓冲对象
        List<BufferInfo> newBuffer = new List<BufferInfo>();
        SwapperUpdate(newBuffer);
        if (newBuffer.Count > 0)
        {
            foreach(BufferInfo info in newBuffer)
            {
                FadeinItem(info.Trans, 0.15f);
            }

            Invoke("OnRemovingCompleted", 0.15f);
        }
        else
        {
            OnRemovingCompleted();
        }        
    }

    private bool mIsRemoving = false;           // 是否删除操作中

    /// <summary>
    /// Parks free objects, lets Update resume, releases the scroll view's press state and removes
    /// the input mask.
    /// </summary>
    private void OnRemovingCompleted()
    {
        MoveInvalidItemBufferToOutSide();

        mIsRemoving = false;            // 不在删除状态中
        mScrollView.Press(false);       // 消费touch事件
        EnableEvent(true);              // 允许touch
    }

    /// <summary>
    /// 将无效的显示缓冲移动到屏幕显示区域以外
    /// </summary>
    private void MoveInvalidItemBufferToOutSide()
    {
        // Free objects are moved 99999 units along the axis the view does not scroll, well outside
        // the viewport.
        Vector3 outsidePos = ((mScrollView.movement == UIScrollView.Movement.Horizontal) ? Vector3.up : Vector3.right) * 99999;
        foreach (BufferInfo bInfo in mItemBuffer)
        {
            // 隐藏被删除的项
            if (bInfo.DataRef == null)
            {
                bInfo.Trans.localPosition = outsidePos;
            }
        }
    }

    /// <summary>
    /// 立即执行,如果用户不调用,则交换器会自动每帧执行
    /// </summary>
    public void ExecuteImmediate()
    {
        // Forces a pending relayout this frame instead of the next; it does nothing during a
        // removal.
        Update();
    }

    /// <summary>
    /// 添加一个
    /// </summary>
    public void Add(object data)
    {
        // The zero position is a placeholder until the dirty pass assigns the real cell.
        mDatas.Add(new DataInfo(Vector2.zero, data));
        IsDirty = true;
    }

    /// <summary>
    /// 删除一个
    /// </summary>
    public void Remove(object data)
    {
        // Wrapped in a new list because RemoveList removes the entries it matches.
        List<object> removeObj = new List<object>();
        removeObj.Add(data);
        RemoveList(removeObj);
    }

    /// <summary>
    /// 移除一批
    /// </summary>
    public void RemoveList<T>(List<T> datas)
    {
        // Copies and boxes each element into a fresh list, so the caller's list is not modified.
        List<object> removeObj = new List<object>();
        for (int i = 0, max = datas.Count; i < max; i++)
            removeObj.Add(datas[i]);

        RemoveList(removeObj);
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearData()
    {
        // Keeps the pooled objects; the next dirty pass releases and parks them all and destroys
        // the bound widget.
        mDatas.Clear();
        IsDirty = true;
    }

    /// <summary>
    /// 清空数据与动态生成的项
    /// </summary>
    public void ClearAll()
    {
        // Destroys every pooled object as well, so later entries must be created anew through
        // OnCreateSubItem.
        foreach (BufferInfo bufferInfo in mItemBuffer)
        {
            Destroy(bufferInfo.Trans.gameObject);
        }
        mItemBuffer.Clear();
        mDatas.Clear();
        IsDirty = true;
    }

    /// <summary>
    /// 查询出符合条件的项
    /// </summary>
    public List<T> Query<T>(ED_1Param_Return<bool, T> queryCallback)
    {
        List<T> results = new List<T>();
        for (int i = 0; i < mDatas.Count; i++)
        {
            // The cast throws if an item is not a T, and null items are skipped.
            T outData = (T)(mDatas[i].ItemData);
            if (outData != null)
            {
                if (queryCallback(outData))
                    results.Add(outData);
            }
        }
        return results;
    }

    /// <summary>
    /// 获得数据集合
    /// </summary>
    public List<T> GetDataList<T>()
    {
        // Returns every non-null item cast to T, in data order.
        return this.Query<T>((T sender) => { return true; });
    }

    /// <summary>
    /// Returns an empty placeholder so layout still proceeds when no creator was supplied.
    /// </summary>
    private GameObject VirtualCreateTempGameObject()
    {
        Debug.LogWarning("需要在事件回调OnCreateSubItem中加入创建子项对象的实现!!!!");
        return new GameObject("SubItem-Invalid");
    }
}

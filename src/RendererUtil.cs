/*
 * Puts brush strokes onto a CanvasUtil on the same GameObject and measures how much has been
 * painted or erased. SuperAwake caches the canvas materials and allocates a saved texture, and
 * SuperStart reads the brush size and builds a per-pixel fill grid from the texture chosen by
 * m_settlement. During a drag, OnBegin, OnMoving and OnEnd are called in that order, and OnGoBack
 * is called when the drag is abandoned. Each of them first offers the event to the handler for the
 * current DrawType; when that handler returns false, the shared path runs instead. That path draws
 * at a "collision" child, erases grid cells through PixelSettle and saves the canvas into
 * m_savedTexture at the end. GetDrawPercentage turns the grid, or the canvas's own measure, into
 * progress.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// 绘制基础类
/// </summary>
public class RendererUtil : MonoBehaviour {

    /// <summary>
    /// Only DrawColor1 and DrawColor2 have their own handlers in the
    /// OnBegin/OnMoving/OnEnd/OnGoBack switches, so CleanEffect1 always takes the shared
    /// collision-and-save path.
    /// </summary>
    public enum DrawType
    {
        /// <summary>
        /// 清理效果
        /// </summary>
        CleanEffect1 = 0,
        /// <summary>
        /// 通过pixel颜色绘制
        /// </summary>
        DrawColor1 = 1,
        /// <summary>
        /// 通过Alpha绘制
        /// </summary>
        DrawColor2 = 2,
    }

    /// <summary>
    /// 绘制类别
    /// </summary>
    public DrawType m_drawType = DrawType.CleanEffect1;

    /// <summary>
    /// 绘制类别，设置为绘制颜色时会重置清理颜色和保存shader
    /// </summary>
    public DrawType Type
    {
        // Reading the type has no side effects; only assigning it does.
        get { return m_drawType; }
        set
        {
            // The field is stored before the check, so assigning CleanEffect1 only records the
            // value and leaves the canvas as it is.
            m_drawType = value;
            if (m_drawType == DrawType.DrawColor1 || m_drawType == DrawType.DrawColor2)
            {
                // A draw type starts from a white clear colour, which is pushed to the canvas so
                // that clearing the brush render shows white.
                m_clearColor = Color.white;
                Canvas.ClearColor = m_clearColor;
                // ClearRender(false) clears only earlier brush strokes and keeps MainTex.
                ClearRender(false);
                Canvas.SaveTextureShader = CanvasUtil.mCanvasDrawColorShader;
            }
        }
    }

    /// <summary>
    /// 绘制时机
    /// </summary>
    public DrawMomentType m_drawMoment = DrawMomentType.Moving;
    /// <summary>
    /// 绘制时机
    /// </summary>
    public DrawMomentType DrawMoment
    {
        // IsNeedDraw is the only code shown that reads this value.
        get { return m_drawMoment; }
        set { m_drawMoment = value; }
    }
    /// <summary>
    /// IsNeedDraw checks phases as -1 for begin, 0 for moving and 1 for end, and All matches every
    /// phase.
    /// </summary>
    public enum DrawMomentType
    {
        /// <summary>
        /// 仅开始时绘制
        /// </summary>
        Begin,
        /// <summary>
        /// 仅移动时绘制
        /// </summary>
        Moving,
        /// <summary>
        /// 仅结束时绘制
        /// </summary>
        End,
        /// <summary>
        /// 开始和移动时绘制
        /// </summary>
        BeginAndMoving,
        /// <summary>
        /// 开始和结束时绘制
        /// </summary>
        BeginAndEnd,
        /// <summary>
        /// 移动和结束时绘制
        /// </summary>
        MovingAndEnd,
        /// <summary>
        /// 开始、移动和结束时绘制
        /// </summary>
        All
    }

    /// <summary>
    /// 结算类别
    /// </summary>
    public SettlementType m_settlement = SettlementType.Canvas;
    /// <summary>
    /// Only MainTextureColor and TargetTextureColor build the local fill grid; DrawTextureColor and
    /// Canvas leave GetDrawPercentage to the canvas.
    /// </summary>
    public enum SettlementType
    {
        /// <summary>
        /// 以Main颜色为主
        /// </summary>
        MainTextureColor,
        /// <summary>
        /// 以Tragedy颜色为主
        /// </summary>
        TargetTextureColor,
        /// <summary>
        /// 以Draw颜色为主
        /// </summary>
        DrawTextureColor,
        /// <summary>
        /// 以Canvas为主(不做任何颜色效果)
        /// </summary>
        Canvas
    }

    /// <summary>
    /// 模拟触摸的委托回调函数（不带参数）
    /// </summary>
    public delegate void TouchNormalCall();

    /// <summary>
    /// 基础类初始化的委托回调函数
    /// </summary>
    /// <param name="sender">当前组件</param>
    public delegate bool EventInitFinish(RendererUtil sender);

    /// <summary>
    /// Awake的时候，调用的委托事件句柄（子类会暗中挂载这个事件）
    /// </summary>
    public event EventInitFinish OnAwakeFinish = null;
    /// <summary>
    /// Start的时候，调用的委托事件句柄（子类会暗中挂载这个事件）
    /// </summary>
    public event EventInitFinish OnStartFinish = null;

    /// <summary>
    /// 主颜色贴图名称
    /// </summary>
    protected string m_strMainTex = "_MainTex";
    /// <summary>
    /// 目标贴图名称
    /// </summary>
    protected string m_strTragetTex = "_TargetTex";
    /// <summary>
    /// 绘制染色贴图名称
    /// </summary>
    protected string m_strDrawTex = "_DrawTex";
    /// <summary>
    /// 笔刷贴图
    /// </summary>
    protected string m_brushFile = "UI/SceneTexture/Brush";
    /// <summary>
    /// Clean贴图
    /// </summary>
    protected string m_cleanFile = "UI/SceneTexture/Clean";

    /// <summary>
    /// 当前主颜色贴图名称
    /// </summary>
    protected string m_mainFile = string.Empty;
    /// <summary>
    /// 当前目标贴图名称
    /// </summary>
    protected string m_targetFile = string.Empty;

    /// <summary>
    /// 绘制颜色
    /// </summary>
    protected Color m_drawColor = Color.red;
    /// <summary>
    /// 清理颜色
    /// </summary>
    protected Color m_clearColor = new Color(0, 0, 0, 0);
    /// <summary>
    /// 绘制大小
    /// </summary>
    protected Vector2 m_drawScale = Vector2.one * 2;

    /// <summary>
    /// 在绘制结束后，是否可以继续绘制
    /// </summary>
    protected bool m_whenDrawFinishCanContinueDraw = true;

    /// <summary>
    /// 当前绘制对象
    /// </summary>
    public CanvasUtil Canvas
    {
        get { return m_canvas; }
        set { m_canvas = value; }
    }
    /// <summary>
    /// This is filled in SuperAwake from the same GameObject, and nearly every method uses it
    /// without a null check, so a CanvasUtil must be present.
    /// </summary>
    protected CanvasUtil m_canvas = null;
    /// <summary>
    /// Canvas上的贴图
    /// </summary>
    public Texture2D SavedTexture
    {
        get { return m_savedTexture; }
        set { m_savedTexture = value; }
    }
    /// <summary>
    /// This is a runtime Texture2D that this component creates itself; OnDestroy and
    /// SetMainTextureFile destroy it before dropping it.
    /// </summary>
    protected Texture2D m_savedTexture = null;
    /// <summary>
    /// CanvasMaterial
    /// </summary>
    public Material CanvasMaterial
    {
        get { return m_canvasMaterial; }
    }
    /// <summary>
    /// This is cached once in SuperAwake, so a canvas material swapped later is not seen here
    /// unless SuperAwake runs again.
    /// </summary>
    protected Material m_canvasMaterial = null;
    /// <summary>
    /// 获得绘制材质
    /// </summary>
    public Material PaintMaterial
    {
        get { return m_paintMaterial; }
    }
    protected Material m_paintMaterial = null;

    /// <summary>
    /// 主颜色贴图名称
    /// </summary>
    public string MainTextureFile { get { return m_mainFile; } }
    /// <summary>
    /// 目标贴图名称
    /// </summary>
    public string TargetTextureFile { get { return m_targetFile; } }

    /// <summary>
    /// 是否打上了画笔效果
    /// </summary>
    public bool Saved { get { return m_saved; } set { m_saved = value; } }
    /// <summary>
    /// OnEnd sets this after a drag that touched the canvas; OnBegin then copies m_savedTexture
    /// back into MainTex when drawing under CleanEffect1.
    /// </summary>
    protected bool m_saved = false;
    /// <summary>
    /// 绘制是否结束
    /// </summary>
    protected bool m_drawFinish = false;
    /// <summary>
    /// 是否正在执行材质透明度动画
    /// </summary>
    protected bool m_isDoMaterialAlpha = false;

    /// <summary>
    /// 画笔相对长宽
    /// </summary>
    public Vector2 DrawScale { get { return m_drawScale; } set { m_drawScale = value; } }
    /// <summary>
    /// 绘制颜色
    /// </summary>
    public Color DrawColor { get { return m_drawColor; } set { m_drawColor = value; } }
    /// <summary>
    /// 判定是否绘制完成
    /// </summary>
    public bool DrawFinish { get { return m_drawFinish; } set { m_drawFinish = value; if (m_drawFinish) { } } }
    /// <summary>
    /// 主颜色贴图坐标点都占用 将数据保存到了该数组中
    /// </summary>
    protected char[,] m_fillArray = null;
    /// <summary>
    /// 主颜色贴图开始的占用比
    /// </summary>
    protected float m_fillStartPercentage = 0;
    /// <summary>
    /// 主颜色贴图最后的占用比
    /// </summary>
    protected float m_fillLastPercentage = 0;
    /// <summary>
    /// 初始化的渲染序列
    /// </summary>
    public int CanvasMaterialInitRenderQueue { get { return m_canvasMaterialInitRenderQueue; } }
    /// <summary>
    /// SetCanvasMaterialRenderQueue2Init restores this value.
    /// </summary>
    protected int m_canvasMaterialInitRenderQueue = 0;
    /// <summary>
    /// 是否包含与界面碰撞的单位
    /// </summary>
    private bool m_contact = false;
    /// <summary>
    /// 是否是初次使用
    /// </summary>
    protected bool m_firstUse = true;
    /// <summary>
    /// 是否是初次使用
    /// </summary>
    public bool FristUse { get { return m_firstUse; } set { m_firstUse = value; } }
    /// <summary>
    /// 涂抹计算的笔刷计算范围大小修正
    /// </summary>
    [Header("涂抹计算的笔刷计算范围大小修正")]
    public Vector2 m_pixelDrawFix = Vector2.one;
    /// <summary>
    /// 画刷数据
    /// </summary>
    protected Vector2 m_paintBrushSize = Vector2.zero;

    /// <summary>
    /// Awake and Start only forward to the Super methods, so the setup can be run again from other
    /// code.
    /// </summary>
    private void Awake()
    {
        SuperAwake();
    }

    /// <summary>
    /// Awake
    /// </summary>
    protected void SuperAwake()
    {
        //获得当前绘制对象
        m_canvas = gameObject.GetComponent<CanvasUtil>();
        //设置默认材质
        m_canvas.SetDefaultCanvasMaterial();
        //拷贝Savedtexture
        Texture mainTexture = m_canvas.CanvasMaterial.GetTexture(m_strMainTex);
        // When the material has no main texture, m_savedTexture stays null; OnEnd and
        // IESaveTexture2File then have nothing to write into.
        if (mainTexture)
        {
            // The saved texture matches the main texture in size, as ARGB32 with no mipmaps and
            // linear set to false.
            m_savedTexture = new Texture2D(mainTexture.width, mainTexture.height, TextureFormat.ARGB32, false, false);
        }
        //先获得材质
        m_canvasMaterial = m_canvas.CanvasMaterial;
        // SetDefaultCanvasMaterial runs first, so these are the default materials and the render
        // queue saved next belongs to them.
        m_paintMaterial = m_canvas.PaintMaterial;
        //保存初始渲染序列
        m_canvasMaterialInitRenderQueue = m_canvasMaterial.renderQueue;
        //调用回调
        if (null != this.OnAwakeFinish)
        {
            // Any bool a subscriber returns is ignored.
            this.OnAwakeFinish(this);
        }
    }

    private void Start()
    {        
        // The brush size is loaded before the fill grid; PixelSettle later needs both to size its
        // erase area.
        SuperStart();
    }

    /// <summary>
    /// Start
    /// </summary>
    protected void SuperStart()
    {
        //初始化画刷像素信息
        LoadPaintBrushSize();
        //初始化主颜色像素信息
        LoadTexturePixelColor();
        //调用回调
        if (null != this.OnStartFinish)
        {
            // This runs after the fill grid exists, so handlers can already read
            // GetDrawPercentage.
            this.OnStartFinish(this);
        }        
    }

    private void OnDestroy()
    {
        if (m_savedTexture)
        {
            // Only the texture this class allocated is destroyed; the materials are owned by the
            // canvas.
            Destroy(m_savedTexture);
        }
        SuperDestroy();
    }

    /// <summary>
    /// This is the hook for derived classes, called after m_savedTexture has been released.
    /// </summary>
    protected virtual void SuperDestroy()
    {
    }

    /// <summary>
    /// 加载主颜色贴图像素颜色
    /// </summary>
    public void LoadTexturePixelColor()
    {
        // Under DrawTextureColor or Canvas settlement, tempTexFile stays empty and the grid is
        // left as it was.
        if (null != m_canvasMaterial)
        {
            string tempTexFile = string.Empty;
            if (m_settlement == SettlementType.MainTextureColor)
            {
                tempTexFile = m_strMainTex;
            }
            else if (m_settlement == SettlementType.TargetTextureColor)
            {
                tempTexFile = m_strTragetTex;
            }
            if (!string.IsNullOrEmpty(tempTexFile))
            {
                Texture tempTex = m_canvasMaterial.GetTexture(tempTexFile);
                if (null != tempTex)
                {
                    // GameUtils.Texture2Texture2D supplies a Texture2D whose pixels are read; a
                    // null result leaves the old grid in place.
                    Texture2D tempT2d = GameUtils.Texture2Texture2D(tempTex);
                    if (null != tempT2d)
                    {                        
                        LoadTexture2DPixelArray(tempT2d);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 加载Texture2D占用信息
    /// </summary>
    /// <param name="t2d"></param>
    public void LoadTexture2DPixelArray(Texture2D t2d)
    {
        // A null texture keeps the previous grid and percentages.
        if (!t2d)
        {
            return;
        }
        //获得纹理贴图的数据
        int width = t2d.width;
        // The grid is indexed [x, y] with x across the width, which matches the order that
        // PixelSettle uses.
        int height = t2d.height;
        //创建矩阵数组
        m_fillArray = new char[width, height];
        //充值计算值
        int nFill = 0;
        //初始化存储数据矩阵 保存每一个坐标点占用情况
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                //获得当前点的alpha值
                float a = t2d.GetPixel(i, j).a;
                //大于0.1f说明点被占用
                if (a > 0.1f)
                {
                    // A pixel counts as filled only when its alpha is above 0.1; an alpha of
                    // exactly 0.1 is stored as '0'.
                    m_fillArray[i, j] = '1';
                    // nFill is counted but not used; the percentage is computed again by
                    // GetFillPercentage below.
                    nFill++;
                }
                else
                {
                    m_fillArray[i, j] = '0';
                }
            }
        }
        //获得初始的占用比
        m_fillStartPercentage = GetFillPercentage();
        // Start and last are set equal, so GetDrawPercentage returns 0 right after a reload.
        m_fillLastPercentage = m_fillStartPercentage;
    }
    //计算涂抹值
    public float GetFillPercentage()
    {
        if (null == m_fillArray)
        {
            // With no grid, the result is 0, so GetDrawPercentage treats a missing grid as nothing
            // to erase.
            return 0f;
        }
        //统计占用数量
        int nFill = 0;
        // Each call scans the whole grid, width times height cells.
        for (int i = 0; i < m_fillArray.GetLength(0); i++)
        {
            for (int j = 0; j < m_fillArray.GetLength(1); j++)
            {
                if (m_fillArray[i, j] == '1')
                {
                    // Only '1' cells are counted; cleared cells hold '0'.
                    nFill++;
                }
            }
        }
        //占用数量除以面积
        return (float)nFill / (m_fillArray.GetLength(0) * m_fillArray.GetLength(1));        
    }

    /// <summary>
    /// 画刷长宽
    /// </summary>
    /// <returns></returns>
    public Vector2 LoadPaintBrushSize()
    {
        // Without a canvas or brush texture, the previous size is kept; it starts at zero.
        if (m_canvas && m_canvas.PaintBrush)
        {
            Texture2D tempT2d = GameUtils.Texture2Texture2D(m_canvas.PaintBrush);
            // The brush is measured in texels, and PixelSettle scales it by m_drawScale and
            // m_pixelDrawFix.
            m_paintBrushSize = new Vector2(tempT2d.width, tempT2d.height);
        }
        return m_paintBrushSize;
    }

    /// <summary>
    /// 添加占用比
    /// </summary>
    /// <param name="world"></param>
    /// <returns></returns>
    public float PixelSettle(Vector3 world)
    {        
        // Without a grid, nothing is erased and 0 is returned, not the last percentage.
        if (null == m_fillArray)
        {
            return 0f;
        }
        //将物理世界坐标转换为3D世界坐标，然后根据3D世界坐标计算2D坐标
        Vector3 tempLoc = GameUtils.World2Location(gameObject, world, true);
        // The local position is treated as centred on the object, so adding 0.5 moves -0.5..0.5
        // into 0..1. For example, on a 200x100 grid the local point (0.1, -0.25) becomes (0.6,
        // 0.25) and then the cell (120, 25).
        tempLoc.x = tempLoc.x + 0.5f;
        tempLoc.y = tempLoc.y + 0.5f;
        //得到像素点
        tempLoc.x = tempLoc.x * m_fillArray.GetLength(0);
        tempLoc.y = tempLoc.y * m_fillArray.GetLength(1);
        //获得笔刷数据
        float tempDrawWidth = m_paintBrushSize.x * m_drawScale.x * m_pixelDrawFix.x;
        float tempDrawHeight = m_paintBrushSize.y * m_drawScale.y * m_pixelDrawFix.y;
        //获得绘制范围
        int tempDrawXMin = (int)(tempLoc.x - (tempDrawWidth / 2)) >= 0 ? (int)(tempLoc.x - (tempDrawWidth / 2)) : 0;
        int tempDrawXMax = (int)(tempLoc.x + (tempDrawWidth / 2)) < m_fillArray.GetLength(0) ? (int)(tempLoc.x + (tempDrawWidth / 2)) : m_fillArray.GetLength(0) - 1;
        int tempDrawYMin = (int)(tempLoc.y - (tempDrawHeight / 2)) >= 0 ? (int)(tempLoc.y - (tempDrawHeight / 2)) : 0;
        int tempDrawYMax = (int)(tempLoc.y + (tempDrawHeight / 2)) < m_fillArray.GetLength(1) ? (int)(tempLoc.y + (tempDrawHeight / 2)) : m_fillArray.GetLength(1) - 1;
        //添加出现绘制情况
        bool contactSign = false;
        //根据笔刷的大小来找出像素点
        for (int i = tempDrawXMin; i <= tempDrawXMax; i++)
        {
            // Both bounds are inclusive.
            for (int j = tempDrawYMin; j <= tempDrawYMax; j++)
            {
                // Only filled cells are cleared, and contactSign records whether any of them
                // changed.
                if (m_fillArray[i, j] == '1')
                {
                    m_fillArray[i, j] = '0';
                    contactSign = true;
                }
            }
        }
        //判断是否接触了
        if (!contactSign)
        {
            // When no cell changed, the cached value is returned and the full rescan in
            // GetFillPercentage is skipped.
            return m_fillLastPercentage;
        }
        m_fillLastPercentage = GetFillPercentage();
        return m_fillLastPercentage;
    }

    /// <summary>
    /// The progress value depends on the settlement. A finished drawing always reports 1. Main and
    /// Target settlement report the fraction of the starting fill that has been erased, and other
    /// settlements ask the canvas.
    /// </summary>
    public float GetDrawPercentage(bool isAll = false)
    {
        if (m_drawFinish)
        {
            return 1f;
        }
        if (m_settlement == SettlementType.MainTextureColor || m_settlement == SettlementType.TargetTextureColor)
        {
            if (isAll)
            {
                // isAll returns the fill still remaining, not the share erased.
                return m_fillLastPercentage;
            }
            // A texture with no filled pixels has nothing to erase, which also avoids dividing by
            // zero below.
            if (m_fillStartPercentage <= 0)
            {
                return 0f;
            }
            // For example, a start of 0.8 and a last of 0.2 give (0.8 - 0.2) / 0.8 = 0.75. A
            // negative difference counts as 0.
            float percentage = ((m_fillStartPercentage - m_fillLastPercentage < 0) ? 0 : (m_fillStartPercentage - m_fillLastPercentage)) / m_fillStartPercentage;
            if (percentage > 1f)
            {
                percentage = 1f;
            }
            if (percentage < 0)
            {
                percentage = 0;
            }
            return percentage;
        }
        // For DrawTextureColor and Canvas settlement the canvas has the final say.
        return m_canvas.GetDrawPercentage();
    }

    /// <summary>
    /// 判断是否需要绘制
    /// </summary>
    /// <param name="i">-1,绘制开始;0,绘制移动;1,绘制结束;</param>
    /// <returns></returns>
    public bool IsNeedDraw(int i = -1)
    {
        // All returns true for any argument, including values other than -1, 0 and 1.
        if (m_drawMoment == DrawMomentType.All)
        {
            return true;
        }
        if (i == -1)
        {
            // For example, BeginAndEnd is true for -1 and 1 but false for 0.
            if (m_drawMoment == DrawMomentType.Begin || m_drawMoment == DrawMomentType.BeginAndMoving || DrawMomentType.BeginAndEnd == m_drawMoment)
            {
                return true;
            }
        }
        else if (i == 0)
        {
            if (m_drawMoment == DrawMomentType.Moving || m_drawMoment == DrawMomentType.BeginAndMoving || DrawMomentType.MovingAndEnd == m_drawMoment)
            {
                return true;
            }
        }
        else if (i == 1)
        {
            if (m_drawMoment == DrawMomentType.End || m_drawMoment == DrawMomentType.BeginAndEnd  || DrawMomentType.MovingAndEnd == m_drawMoment)
            {
                return true;
            }
        }
        // Any other argument, or a phase the moment does not include, means no drawing.
        return false;
    }

    /// <summary>
    /// 清屏
    /// </summary>
    /// <param name="sign">是否清除MainTex(主贴图之前的Render也会一起消失)，false清理之前的笔刷</param>
    public virtual void ClearRender(bool sign = false)
    {
        // sign true calls Clear, which per the parameter note also removes MainTex and the renders
        // drawn before it. false calls ClearDrawRender, which removes only the brush strokes.
        if (sign)
        {
            m_canvas.Clear();
        }
        else
        {
            m_canvas.ClearDrawRender();
        }
    }

    /// <summary>
    /// 开始绘制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="useSaved"></param>
    /// <param name="call"></param>
    public void OnBegin(DragObject sender, bool useSaved = true, TouchNormalCall call = null)
    {
        // A finished drawing blocks new input only when continuing after finish is turned off.
        if (m_drawFinish && !m_whenDrawFinishCanContinueDraw)
        {
            return;
        }

        // The contact flag is reset for the new drag; OnMoving sets it and OnEnd reads it.
        m_contact = false;

        bool result = false;
        switch (m_drawType)
        {
            case DrawType.DrawColor1:
                // The DrawColor1 begin handler always returns true, so its drags never restore the
                // saved texture.
                result = OnBeginDrawColor1(sender, useSaved, call); break;
            case DrawType.DrawColor2:
                // DrawColor2 draws at the touch point when the moment includes Begin, then returns
                // true.
                result = OnBeginDrawColor2(sender, useSaved, call); break;
        }

        if (!result)
        {
            // Under CleanEffect1, the texture saved at the last OnEnd becomes MainTex again and
            // the old brush strokes are cleared, so the next drag starts from that result.
            if (m_saved && useSaved)
            {
                m_canvasMaterial.SetTexture(m_strMainTex, m_savedTexture);
                ClearRender(false);
            }
        }

        if (null != call)
        {
            // The callback runs on every OnBegin that passes the finish check, whatever the type
            // handler returned.
            call();
        }
    }
    /// <summary>
    /// 移动开始绘制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="call"></param>
    /// <param name="collisionPos">碰撞位置</param>
    public void OnMoving(DragObject sender, TouchNormalCall call = null, GameObject collisionPos = null)
    {
        // A null sender is ignored here, although OnBegin and OnEnd accept one.
        if ((m_drawFinish && !m_whenDrawFinishCanContinueDraw) || null == sender)
        {
            return;
        }
        // DrawColor2 handles the move itself and returns true; DrawColor1 and CleanEffect1 go on
        // to the collision path below.
        bool result = false;
        switch (m_drawType)
        {
            case DrawType.DrawColor1:
                result = OnMovingDrawColor1(sender, call); break;
            case DrawType.DrawColor2:
                result = OnMovingDrawColor2(sender, call); break;
        }
        if (!result)
        {
            if (null == collisionPos)
            {
                // When no collision object is passed, the sender is searched for a descendant
                // whose name starts with "collision", and that object must exist for the lines
                // below.
                collisionPos = GameUtils.FindGameObjectStartWith(sender.gameObject, "collision", GameUtils.StringSearchType.StartWith, "/");
            }
            //在此处添加碰撞物体的判定
            Ray tempRay = UICamera.mainCamera.ScreenPointToRay(UICamera.mainCamera.WorldToScreenPoint(collisionPos.transform.position));
            bool ret = m_canvas.DrawPoint(tempRay, m_drawColor, m_drawScale);
            if (ret)
            {
                m_contact = true;
                // Grid cells are erased only when the canvas reports a hit, at the same world
                // position used for the ray.
                PixelSettle(collisionPos.transform.position);
                if (null != call)
                {
                    call();                    
                }
                if (m_firstUse)
                {
                    // FristUse turns false on the first successful hit and is not set back here.
                    m_firstUse = false;
                }
            }
        }
    }
    /// <summary>
    /// 结束绘制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="call"></param>
    /// <param name="saveTexture">保存SavedTexture的来源（当触摸结束的时候执行，每帧不要执行这个）</param>
    public void OnEnd(DragObject sender, CanvasUtil.SaveMaterialUseTexture saveTexture = CanvasUtil.SaveMaterialUseTexture.ALL, TouchNormalCall call = null)
    {
        if (m_drawFinish && !m_whenDrawFinishCanContinueDraw)
        {
            return;
        }
        bool result = false;
        switch (m_drawType)
        {
            case DrawType.DrawColor1:
                // All handlers shown for OnEnd return false, so every type goes on to mark the
                // drag and save the canvas.
                result = OnEndDrawColor1(sender, call); break;
            case DrawType.DrawColor2:
                result = OnEndDrawColor2(sender, call); break;
        }

        if (!result)
        {
            //如果接触了，就设置为已发生x状态
            if (m_contact && !m_saved)
            {
                // m_saved is set only once a drag has touched the canvas, and it is not cleared
                // here.
                m_saved = true;
            }
            // The canvas result is written into m_savedTexture by reference, and OnBegin restores
            // it later.
            m_canvas.Save2Texture(ref m_savedTexture, saveTexture);
            if (null != call)
            {
                call();
            }
        }
        // Contact is cleared even when a type handler consumed the end.
        m_contact = false;
    }
    /// <summary>
    /// 放弃绘制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="call"></param>
    public void OnGoBack(DragObject sender, TouchNormalCall call = null)
    {
        // Unlike the other phases, a finished drawing ignores going back whatever
        // m_whenDrawFinishCanContinueDraw says.
        if (m_drawFinish)
        {
            return;
        }
        bool result = false;
        switch (m_drawType)
        {
            case DrawType.DrawColor1:
                result = OnGoBackDrawColor1(sender, call); break;
            case DrawType.DrawColor2:
                result = OnGoBackDrawColor2(sender, call); break;
        }

        // Both OnGoBack handlers return false, so in practice this only invokes the callback.
        if (!result)
        {
            if (null != call)
            {
                call();
            }
        }
    }
    /// <summary>
    /// 设置主颜色贴图
    /// </summary>
    /// <param name="file"></param>
    /// <param name="loadPixel"></param>
    public void SetMainTextureFile(string file, bool loadPixel = false)
    {
        m_mainFile = file;
        // The canvas loads the file; the texture size is then read back from the material to
        // resize the saved texture.
        m_canvas.SetMainTexture(m_mainFile);        
        Texture mainTexture = m_canvas.CanvasMaterial.GetTexture(m_strMainTex);
        if (mainTexture)
        {
            if (m_savedTexture)
            {
                // The old saved texture is destroyed before it is replaced, so each main-texture
                // change leaves only one runtime copy.
                Destroy(m_savedTexture);
                m_savedTexture = null;
            }
            m_savedTexture = new Texture2D(mainTexture.width, mainTexture.height, TextureFormat.ARGB32, false, false);
        }
        //如果以MainTexture为主的话，则开始加载像素信息
        if (m_settlement == SettlementType.MainTextureColor && loadPixel)
        {
            // The grid is rebuilt only when asked and only under MainTextureColor; otherwise
            // percentages still come from the old texture.
            LoadTexturePixelColor();
        }
    }
    /// <summary>
    /// 设置目标颜色贴图
    /// </summary>
    /// <param name="file"></param>
    /// <param name="loadPixel"></param>
    public void SetTargetTextureFile(string file, bool loadPixel = false)
    {
        m_targetFile = file;
        // The saved texture is left as it is; only a main-texture change resizes it.
        m_canvas.SetTargetTexture(m_targetFile);
        //如果以TragetTexture为主的话，则开始加载像素信息
        if (m_settlement == SettlementType.TargetTextureColor && loadPixel)
        {
            // As with the main texture, the fill grid is reloaded only on request and under
            // TargetTextureColor.
            LoadTexturePixelColor();
        }
    }
    /// <summary>
    /// 获得目标颜色贴图
    /// </summary>
    /// <returns></returns>
    public string GetTargetTextureFile()
    {
        if(null!=m_canvas)
        {
            // The name of the texture on the material is returned, not the stored m_targetFile
            // string.
            Texture t = m_canvas.CanvasMaterial.GetTexture(m_strTragetTex);
            if(null!=t)
            {
                return t.name;
            }            
        }
        // An empty string means there is no canvas or no target texture is set.
        return string.Empty;
    }
    /// <summary>
    /// 切换到清理贴图上
    /// </summary>
    public void SetTragetTexture2Clean()
    {
        // loadPixel keeps its default of false, so the fill grid is not reloaded for the clean
        // texture.
        SetTargetTextureFile(m_cleanFile);
    }
    /// <summary>
    /// 设置Canvas材质的shader和渲染队列
    /// </summary>
    /// <param name="shader"></param>
    public void SetCanvasMaterialShader(string shader, int rq = 3040)
    {
        if(null!=m_canvasMaterial)
        {
            // Shader.Find returns null for a name it does not know, and that null is assigned as
            // it is.
            m_canvasMaterial.shader = Shader.Find(shader);
            m_canvasMaterial.renderQueue = rq;
        }
    }
    /// <summary>
    /// 设置Unlit材质的渲染队列
    /// </summary>
    /// <param name="rq"></param>
    /// <returns></returns>
    public int SetCanvasMaterialRenderQueue(int rq)
    {
        int ret = 0;
        if (null != m_canvasMaterial)
        {
            // The previous queue is returned so a caller can restore it; 0 means there was no
            // material.
            ret = m_canvasMaterial.renderQueue;
            m_canvasMaterial.renderQueue = rq;
        }
        return ret;
    }
    /// <summary>
    /// 重置Canvas材质的渲染队列为初始值
    /// </summary>
    public void SetCanvasMaterialRenderQueue2Init()
    {
        if (null != m_canvasMaterial)
        {
            // This restores the queue saved in SuperAwake, not the value returned by
            // SetCanvasMaterialRenderQueue.
            m_canvasMaterial.renderQueue = CanvasMaterialInitRenderQueue;
        }
    }
    /// <summary>
    /// 设置笔刷材质的贴图和shader
    /// </summary>
    /// <param name="texture"></param>
    /// <param name="shader"></param>
    public void SetPainBrush(string texture, string shader)
    {
        // The brush is loaded from Resources by path, and the new size feeds PixelSettle straight
        // away.
        Canvas.PaintBrush = Resources.Load(texture) as Texture;
        LoadPaintBrushSize();
        if (m_paintMaterial != null)
        {
            // The shader is applied only when a paint material was cached in SuperAwake.
            Canvas.PaintShader = shader;
            Canvas.SetPaintBrushShader(shader);
        }
    }
    /// <summary>
    /// 设置清理颜色
    /// </summary>
    /// <param name="color"></param>
    public void SetClearColor(Color color)
    {
        m_clearColor = color;
        // This stores the colour here and pushes it to the canvas.
        m_canvas.ClearColor = color;
    }

    /// <summary>
    /// 设置画笔缩放大小
    /// </summary>
    /// <param name="scale">画笔缩放值</param>
    /// <param name="considerScale">true时,根据当前组件中的gameObject进行缩放;false时,则直接使用外部传过来的scale</param>
    /// <param name="baseOnX">true横坐标为基准, [y = y * (x/y)];false则坐标为基准, [x = x / (x/y)]</param>
    public void SetDrawScale(Vector2 scale, bool considerScale = true, bool baseOnX = true)
    {
        if (considerScale)
        {
            float tempX = this.gameObject.transform.localScale.x;
            float tempY = this.gameObject.transform.localScale.y;
            // The ratio of the object's x and y scale keeps the brush from stretching. For
            // example, a localScale of (2, 1) gives 2, so scale (1, 1) becomes (1, 2) with baseOnX
            // and (0.5, 1) without it.
            float multiple = tempX / tempY;
            multiple = Mathf.Abs(multiple);
            if (baseOnX)
            {
                m_drawScale.x = scale.x;
                m_drawScale.y = scale.y * multiple;
            }
            else
            {
                m_drawScale.x = scale.x / multiple;
                m_drawScale.y = scale.y;
            }
        }
        else
        {
            // Without considerScale, the value is used as given.
            m_drawScale = scale;
        }
    }
    /// <summary>
    /// 将图片保存在磁盘上
    /// </summary>
    /// <param name="path"></param>
    /// <param name="saveTexture"></param>
    /// <param name="saveResultOnce"></param>
    public void SaveTexture2File(string path, CanvasUtil.SaveMaterialUseTexture saveTexture = CanvasUtil.SaveMaterialUseTexture.TragetAndDraw, bool saveResultOnce = true)
    {
        // The save runs as a coroutine so that it can wait for the end of the frame.
        StartCoroutine(IESaveTexture2File(path, saveTexture, saveResultOnce));
    }
    public IEnumerator IESaveTexture2File(string path, CanvasUtil.SaveMaterialUseTexture saveTexture = CanvasUtil.SaveMaterialUseTexture.TragetAndDraw, bool saveResultOnce = true)
    {
        // Waiting until the end of the frame lets the canvas finish rendering before it is read.
        yield return new WaitForEndOfFrame();
        if (m_savedTexture)
        {
            // With saveResultOnce false, the texture is written as it was last saved, for example
            // by OnEnd.
            if (saveResultOnce)
            {
                m_canvas.Save2Texture(ref m_savedTexture, saveTexture);
            }            
            WJUtils.SaveTextureToDisk(m_savedTexture, path);
        }
    }

    /// <summary>
    /// 设置材质的透明度
    /// </summary>
    /// <param name="t">时间</param>
    /// <param name="end">最终数值</param>
    /// <param name="ease">动画类型，默认为OutSine。其他类型去dotween里寻找</param>
    /// <param name="onlyNotDo">是否只有在没有执行时才执行该次操作</param>
    public void DoMaterialAlpha(float t, float end, Ease ease = Ease.OutSine, bool onlyNotDo = true)
    {
        // With onlyNotDo, a call made while a fade is running is ignored; otherwise the running
        // fade is replaced.
        if (onlyNotDo && m_isDoMaterialAlpha)
        {
            return;
        }
        if (!CanvasMaterial)
        {
            return;
        }
        m_isDoMaterialAlpha = true;
        // Every tween targeted at this material is killed first, so only one fade drives its
        // colour.
        DOTween.Kill(CanvasMaterial);
        DOTween.ToAlpha(() => { return CanvasMaterial.color; }, x => { CanvasMaterial.color = x; }, end, t)
            .SetTarget(CanvasMaterial)
            .SetEase(ease)
            .OnComplete(() =>
            {
                // The flag clears only when a tween completes.
                m_isDoMaterialAlpha = false;
            });
    }

    /// <summary>
    /// 获取材质的透明度
    /// </summary>
    /// <returns></returns>
    public float GetMaterialAlpha()
    {
        if (!CanvasMaterial)
        {
            return 0f;
        }
        // Without a material, the alpha reads as 0.
        return CanvasMaterial.color.a;
    }
    /// <summary>
    /// 设置材质的透明度
    /// </summary>
    /// <param name="a">材质的透明度</param>
    /// <returns></returns>
    public bool SetMaterialAlpha(float a)
    {
        if (!CanvasMaterial)
        {
            return false;
        }
        // Only alpha changes; rgb is copied from the current colour.
        CanvasMaterial.color = new Color(CanvasMaterial.color.r, CanvasMaterial.color.g, CanvasMaterial.color.b, a);
        return true;
    }
    
    #region 绘制方法
    protected bool OnBeginDrawColor1(DragObject sender, bool useSaved = true, TouchNormalCall call = null)
    { 
        // Returning true tells OnBegin not to restore the saved texture.
        return true;
    }
    protected bool OnMovingDrawColor1(DragObject sender, TouchNormalCall call = null)
    {
        // Returning false sends DrawColor1 moves through the collision-based path in OnMoving.
        return false;
    }
    protected bool OnEndDrawColor1(DragObject sender, TouchNormalCall call = null)
    {
        return false;
    }
    protected bool OnGoBackDrawColor1(DragObject sneder, TouchNormalCall call = null)
    {
        return false;
    }

    protected bool OnBeginDrawColor2(DragObject sender, bool useSaved = true, TouchNormalCall call = null)
    {
        // IsNeedDraw is called with no argument, so the begin phase (-1) is checked.
        if (IsNeedDraw())
        {
            OnMovingDrawColor2(sender, call);
        }
        return true;
    }
    protected bool OnMovingDrawColor2(DragObject sender, TouchNormalCall call = null)
    {
        //将触控的坐标进行转换，转换为世界坐标，然后转换为屏幕坐标，最后计算出射线
        if (sender.TouchID == UICamera.currentTouchID)
        {
            // The touch is used only if it belongs to this sender, compared through
            // UICamera.currentTouchID.
            Vector3 tempV = UICamera.currentTouch.pos;
            //处理当前屏幕的触控坐标
            tempV = UICamera.mainCamera.ScreenToWorldPoint(tempV);
            // The touch point goes from screen to world and back to screen before the ray is
            // built.
            Ray tempRay = UICamera.mainCamera.ScreenPointToRay(UICamera.mainCamera.WorldToScreenPoint(tempV));
            bool ret = m_canvas.DrawPoint(tempRay, m_drawColor, m_drawScale);
            if (ret)
            {
                if (null != call)
                {
                    call();
                }
                // m_contact is set so that OnEnd marks the drawing as saved; no grid cells are
                // erased on this path.
                m_contact = true;
            }
        }
        // The result is true even without a hit, so the collision path never runs for DrawColor2.
        return true;
    }
    protected bool OnEndDrawColor2(DragObject sender, TouchNormalCall call = null)
    {
        return false;
    }
    protected bool OnGoBackDrawColor2(DragObject sneder, TouchNormalCall call = null)
    {
        return false;
    }

    #endregion
}

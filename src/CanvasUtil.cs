/*
 * Paints a brush texture onto a render texture wherever a ray hits this object's mesh, and tracks
 * how much of the surface has been painted. Awake loads the blank and brush textures, creates the
 * render texture and a tile grid of coverage flags, and builds the brush material; Start then
 * clears the board. DrawPoint raycasts, stamps the brush at the hit's texture coordinate and marks
 * the tile it falls in, while IsFinishDraw and GetDrawPercentage compare the marked tile count
 * with the grid size. The canvas material reads the board as _DrawTex, and the save methods
 * flatten its textures into a Texture2D through a temporary render texture.
 */
using UnityEngine;
using AssetBundleBrowser.AssetBundlePacker;

[RequireComponent(typeof(MeshCollider))]
public class CanvasUtil : MonoBehaviour {
    /// <summary>
    /// Chooses which of the canvas material's textures Save2Texture copies onto the save material:
    /// _TargetTex, _DrawTex, both, _MainTex with _DrawTex, or all three.
    /// </summary>
    public enum SaveMaterialUseTexture
    {
        Traget,
        Draw,
        TragetAndDraw,
        MainAndDraw,
        ALL,
    }

    //这个事件被触发是会将顶点或者面的染色功能去掉
    //用于凃鸦时当到达某一个部位，就算当前刷子颜色再进行凃鸦也不会在染色
    //但是刷子宝箱功能不会被移除
    //如若没有这个需求字眼销毁这个事件的实现
    public delegate bool EventOnDrawRendererBefore(CanvasUtil sender);

    /// <summary>
    /// Raised for each matching ray hit in DrawPoint before painting; a true result skips both the
    /// stamp and the tile marking for that hit. With several subscribers, only the last one's
    /// return value is seen.
    /// </summary>
    public event EventOnDrawRendererBefore OnDrawRendererBefore;

    /// <summary>
    /// The paint board, created in CreateBoard at TextureWith by TextureHeigth with a 16-bit depth
    /// buffer, and released and destroyed in OnDestroy.
    /// </summary>
    public RenderTexture mRenderTexture;
    protected Texture mNoneTexture;
    protected Material mPaintMat;

    /// <summary>
    /// Coverage grid: mFillSign holds one flag per tile, indexed v * mFillNumU + u, and
    /// mCurFillCount counts the flags that are set, so it never exceeds mFillSign.Length.
    /// </summary>
    protected int mFillNumU;
    protected int mFillNumV;
    protected bool[] mFillSign;
    protected int mCurFillCount;

    /// <summary>
    /// Board size in pixels; DrawPoint scales brush positions into this space.
    /// </summary>
    public int TextureWith = 256;
    public int TextureHeigth = 256;
    /// <summary>
    /// Tile edge in pixels, used only to count tiles. With 256 and 50, integer division gives 5
    /// tiles per axis, 25 in all; tiles are then sized as a fifth of UV space each, so each one
    /// actually spans 51.2 pixels.
    /// </summary>
    public int FillTileSpace = 50;
    /// <summary>
    /// Share of tiles, from 0 to 1, that IsFinishDraw() needs marked; a value of 1 requires every
    /// tile.
    /// </summary>
    public float FillRate = 1f;

    protected Material mCanvasMaterial;

    /// <summary>
    /// Size of one tile in UV units, 1/mFillNumU by 1/mFillNumV; this is 0.2 by 0.2 for a 5 by 5
    /// grid.
    /// </summary>
    protected Vector2 mTileLocationSize = new Vector2(0, 0);

    /// <summary>
    /// Shader name both save methods pass to GetMaterial; Save2Texture sets _BeginDraw only while
    /// it still equals the clean-effect save shader.
    /// </summary>
    protected string mSaveTextureShader = mCanvasCleanEffectSaveShader;

    public const string mCanvasCleanEffectSaveShader = "Custom/CanvasCleanEffectSave";

    public const string mCanvasDrawColorShader = "Custom/CanvasDrawColorEffect";
    public string PaintShader = "LBShader/Draw Texture";
    /// <summary>
    /// Colour that Clear and ClearDrawRender fill the board with; fully transparent by default.
    /// </summary>
    public Color ClearColor = new Color(0, 0, 0, 0);

    Renderer renderer;
    public Texture PaintBrush;
    /// <summary>
    /// Setting this binds the board as _DrawTex and sets _BeginDraw to 1 on the new material.
    /// Assigning it before Awake also works, because CreateBoard rebinds _DrawTex once the board
    /// exists.
    /// </summary>
    public Material CanvasMaterial
    {
        get
        {

            return mCanvasMaterial;
        }
        set
        {
            mCanvasMaterial = value;
            mCanvasMaterial.SetTexture("_DrawTex", mRenderTexture);
            mCanvasMaterial.SetFloat("_BeginDraw", 1f);
        }
    }
    public Material PaintMaterial
    {
        get
        {
            return mPaintMat;
        }
    }
    /// <summary>
    /// Looks up the MeshRenderer on every read and stores it in the renderer field as a side
    /// effect.
    /// </summary>
    public Renderer Renderer
    {
        get
        {
            return renderer = gameObject.GetComponent<MeshRenderer>();
        }
    }
    public int FillCount
    {
        get
        {
            return mCurFillCount;
        }
    }

    public string SaveTextureShader
    {
        get
        {
            return mSaveTextureShader;
        }
        set
        {
            mSaveTextureShader = value;
        }
    }

    private Color mSaveTextureCoverDestColor = new Color(0,0,0,0);
    public Color SaveTextureCoverDestColor
    {
        get
        {
            return mSaveTextureCoverDestColor;
        }
        set
        {
            mSaveTextureCoverDestColor = value;
        }
    }
    /// <summary>
    /// Order matters here: CreateNoneTexture supplies the blank texture that ClearTexture draws
    /// with, and CreateBoard must create the board before Start calls Clear.
    /// </summary>
    private void Awake()
    {
        CreateNoneTexture();
        CreateBoard();
        CreateFilledSign();

        //增加设置刷子shader的设置
        SetPaintBrushShader(PaintShader);
    }

    private void Start()
    {
        Clear();
    }

    private void OnDestroy()
    {
        // Release frees the board's GPU memory before Destroy removes the object itself.
        mRenderTexture.Release();
        Destroy(mRenderTexture);
        Destroy(mPaintMat);

        mNoneTexture = null;
        mRenderTexture = null;
    }

    protected void CreateFilledSign()
    {
        mFillNumU = TextureWith / FillTileSpace;
        mFillNumV = TextureHeigth / FillTileSpace;
        mFillSign = new bool[mFillNumU * mFillNumV];
        for (var i = 0; i < mFillSign.Length; ++i)
        {
            mFillSign[i] = false;
        }
        // The casts force float division; without them, 1 / mFillNumU would be integer division
        // and yield zero.
        mTileLocationSize = new Vector2(1/(float)mFillNumU,1/(float)mFillNumV);
    }

    protected void CreateNoneTexture()  
    {
        mNoneTexture = ResourcesManager.LoadByRelativePath( "Textures/none_texture.png") as Texture;
        // The brush is loaded from resources only when none was assigned in the inspector.
        if (PaintBrush == null)
        {
            PaintBrush = ResourcesManager.LoadByRelativePath("UI/Paint/Brush.png") as Texture;
        }
    }

    protected void CreateBoard()
    {
        mRenderTexture = new RenderTexture(TextureWith, TextureHeigth, 16, RenderTextureFormat.Default);
        mRenderTexture.Create();
        if (mCanvasMaterial != null)
        {
            mCanvasMaterial.SetTexture("_DrawTex", mRenderTexture);
        }
    }

    /// <summary>
    /// Fills rtt by drawing the blank texture across it with a CoverDest material tinted to color.
    /// The previously active render texture is restored afterwards, and the material made here is
    /// destroyed after use.
    /// </summary>
    protected void ClearTexture(RenderTexture rtt, Color color)
    {
        var backupActive = RenderTexture.active;
        RenderTexture.active = rtt;
        GL.PushMatrix();
        // Sets a top-left pixel origin: bottom is rtt.height and top is 0, so y grows downward and
        // the rect covers the whole texture.
        GL.LoadPixelMatrix(0, rtt.width, rtt.height, 0);
        var mat = GetMaterial("LBShader/CoverDest");
        mat.color = color;
        Graphics.DrawTexture(new Rect(0, 0, rtt.width, rtt.height), mNoneTexture, mat);
        GL.PopMatrix();
        RenderTexture.active = backupActive;
        Destroy(mat);
    }

    /// <summary>
    /// Stamps src centred on posInPixel, sized to src's pixel size times scale, using mPaintMat
    /// tinted by color. For a 64 by 64 brush with scale (0.5, 0.5) at position (128, 192), the rect
    /// is (112, 176, 32, 32).
    /// </summary>
    protected void RenderToTexture(RenderTexture dest, Texture src, Vector2 posInPixel, Color color, Vector2 scale)
    {
        if (!dest)
        {
            Debug.Log("DL--------> no dest");
        }
        if (!src)
        {
            Debug.Log("DL--------> no src");
        }
        if (!mPaintMat)
        {
            Debug.Log("DL--------> no mPaintMat");
        }
        var drawScale = new Vector2();
        drawScale.x = scale.x * src.width;
        drawScale.y = scale.y * src.height;

        var backupActive = RenderTexture.active;

        mPaintMat.color = color;

        RenderTexture.active = dest;
        GL.PushMatrix();
        // Uses the same top-left pixel space as ClearTexture, which matches the flipped v
        // coordinate DrawPoint passes in.
        GL.LoadPixelMatrix(0, dest.width, dest.height, 0);

        Graphics.DrawTexture(new Rect(posInPixel.x - drawScale.x/2, posInPixel.y - drawScale.y/2, drawScale.x, drawScale.y), src, mPaintMat);
        
        GL.PopMatrix();
        RenderTexture.active = backupActive;
    }

    public void SetDefaultCanvasMaterial()
    {
        CanvasMaterial = this.gameObject.GetComponent<Renderer>().material;
    }

    public void SetPaintBrushShader(string name)
    {
        mPaintMat = GetMaterial(name);
    }

    /// <summary>
    /// Builds a ray from the main camera's position toward worldPos and defers to the Ray overload,
    /// so Camera.main must exist.
    /// </summary>
    public bool DrawPoint(Vector3 worldPos, Color color, Vector2 scale)
    {
        var ray = new Ray(Camera.main.transform.position, (worldPos - Camera.main.transform.position).normalized);
        return DrawPoint(ray, color, scale);
    }

    /// <summary>
    /// Every hit on this object's own non-convex MeshCollider is painted, since a hit's texture
    /// coordinates are only available for such colliders; hits on other objects are ignored.
    /// Returns true if at least one hit was painted.
    /// </summary>
    public bool DrawPoint(Ray ray, Color color, Vector2 scale)
    {
        RaycastHit[] retHits;
        var isCovered = false;
        retHits = Physics.RaycastAll(ray);
        for (var i = 0; i < retHits.Length; ++i)
        {
            var meshCollider = retHits[i].collider as MeshCollider;
            if ((meshCollider != null) && (meshCollider.gameObject == gameObject && !(meshCollider.convex)))
            {
                if (OnDrawRendererBefore == null || !OnDrawRendererBefore(this))
                {
                    isCovered = true;
                    var textureCoord = retHits[i].textureCoord;
                    // Texture coordinates start at the bottom left while the board is drawn from
                    // the top left, so v is flipped: coordinate (0.5, 0.25) on a 256 board lands
                    // at pixel (128, 192).
                    RenderToTexture(mRenderTexture, PaintBrush, new Vector2(textureCoord.x * TextureWith, (1 - textureCoord.y) * TextureHeigth), color, scale);

                    // The tile uses the unflipped coordinate; for (0.5, 0.25) with 0.2 tiles, that
                    // gives u 2, v 1 and index 7. The clamp keeps a coordinate of exactly 1 inside
                    // the last tile.
                    var u = Mathf.Clamp((int)(textureCoord.x / mTileLocationSize.x), 0, mFillNumU - 1);
                    var v = Mathf.Clamp((int)(textureCoord.y / mTileLocationSize.y), 0, mFillNumV - 1);
                    var idx = v * mFillNumU + u;
                    // Each tile is counted once, however many times it is painted.
                    if (!mFillSign[idx])
                    {
                        mFillSign[idx] = true;
                        ++mCurFillCount;
                    }
                    Debug.DrawLine(ray.origin, retHits[i].point, Color.red, 1);
                }
            }
        }
        return isCovered;
    }

    /// <summary>
    /// Compares the share of marked tiles, from 0 to 1, with FillRate; for example, 20 of 25 tiles
    /// gives 0.8. The other overload takes the threshold as an argument instead.
    /// </summary>
    public bool IsFinishDraw()
    {
        Debug.Log("Draw Rate:" + (float)mCurFillCount / mFillSign.Length);
        return (float)mCurFillCount / mFillSign.Length >= FillRate;
    }

    public bool IsFinishDraw(float passingRate)
    {
        Debug.Log("Draw Rate:" + (float)mCurFillCount / mFillSign.Length);
        return (float)mCurFillCount / mFillSign.Length >= passingRate;
    }

    public float GetDrawPercentage() {
        return (float)mCurFillCount / mFillSign.Length;
    }

    /// <summary>
    /// Only sets _IsBlendToTarget on the canvas material, and does nothing if no canvas material is
    /// set.
    /// </summary>
    public void BlendToTarget()
    {
        if(mCanvasMaterial != null)
        {
            mCanvasMaterial.SetFloat("_IsBlendToTarget", 1f);
        }
    }

    /// <summary>
    /// Wipes the board and resets coverage so the rate starts again at zero; each part is skipped
    /// if it has not been created yet.
    /// </summary>
    public void Clear()
    {
        if (mRenderTexture)
        {
            ClearTexture(mRenderTexture, ClearColor);
        }
        if (mFillSign != null)
        {
            for (var i = 0; i < mFillSign.Length; ++i)
            {
                mFillSign[i] = false;
            }
        }
        mCurFillCount = 0;
    }

    /// <summary>
    /// Wipes only the painted pixels and leaves the tile flags and count intact, so the fill rate
    /// keeps its value.
    /// </summary>
    public void ClearDrawRender()
    {
        if (mRenderTexture)
        {
            ClearTexture(mRenderTexture, ClearColor);
        }
    }

    /// <summary>
    /// Does nothing when no canvas material is set or the texture fails to load; SetMainTexture
    /// behaves the same way for _MainTex.
    /// </summary>
    public void SetTargetTexture(string path)
    {
        if (mCanvasMaterial != null)
        {
           var obj = ResourcesManager.LoadByRelativePath(typeof(Texture),path);
            if (obj)
            {
                mCanvasMaterial.SetTexture("_TargetTex", obj as Texture);
            }
        }
    }

    public void SetMainTexture(string path)
    {
        if (mCanvasMaterial != null)
        {
            var obj = ResourcesManager.LoadByRelativePath(typeof(Texture), path);
            if (obj)
            {
                mCanvasMaterial.SetTexture("_MainTex", obj as Texture);
            }
        }
    }

    /// <summary>
    /// Renders the canvas's look into savedTexture at the size of _MainTex: first the CoverDest
    /// fill in mSaveTextureCoverDestColor, then _MainTex drawn through the save material, which is
    /// given all three canvas textures. Requires a canvas material with _MainTex set.
    /// </summary>
    public void SaveResultToTexture(ref Texture2D savedTexture)
    {
        var saveMat = GetMaterial(mSaveTextureShader);
        saveMat.SetTexture("_MainTex", mCanvasMaterial.GetTexture("_MainTex"));
        saveMat.SetTexture("_TargetTex", mCanvasMaterial.GetTexture("_TargetTex"));
        saveMat.SetTexture("_DrawTex", mCanvasMaterial.GetTexture("_DrawTex"));
        saveMat.SetFloat("_BeginDraw", 1f);

        var origTexture = mCanvasMaterial.GetTexture("_MainTex");
        var retActiveTexture = RenderTexture.active;
        var tempRenderTexture = new RenderTexture(origTexture.width, origTexture.height, 16, RenderTextureFormat.Default);
        tempRenderTexture.Create();
        RenderTexture.active = tempRenderTexture;
        GL.PushMatrix();
        GL.LoadPixelMatrix(0, tempRenderTexture.width, tempRenderTexture.height, 0);
        var coverMat = GetMaterial("LBShader/CoverDest");
        coverMat.color = mSaveTextureCoverDestColor;
        Graphics.DrawTexture(new Rect(0, 0, origTexture.width, origTexture.height), mNoneTexture, coverMat);
        Graphics.DrawTexture(new Rect(0, 0, origTexture.width, origTexture.height), origTexture, saveMat);
        GL.PopMatrix();
        // ReadPixels copies from the active render texture, so it must run before active is
        // restored; Apply then uploads the pixels.
        savedTexture.ReadPixels(new Rect(0, 0, tempRenderTexture.width, tempRenderTexture.height), 0, 0);
        savedTexture.Apply();
        RenderTexture.active = retActiveTexture;
        tempRenderTexture.Release();
        Destroy(tempRenderTexture);
        Destroy(saveMat);
        Destroy(coverMat);
    }

    /// <summary>
    /// Uses the same pipeline as SaveResultToTexture, but useTexture decides which textures reach
    /// the save material, and a missing _TargetTex or _DrawTex is simply not set. The default,
    /// TragetAndDraw, does not copy _MainTex itself, but _MainTex is still the texture drawn and it
    /// sets the output size.
    /// </summary>
    public void  Save2Texture(ref Texture2D savedTexture, SaveMaterialUseTexture useTexture= SaveMaterialUseTexture.TragetAndDraw)
    {
        var saveMat = GetMaterial(mSaveTextureShader);
        if (useTexture == SaveMaterialUseTexture.ALL
            || useTexture == SaveMaterialUseTexture.MainAndDraw)
        {
            saveMat.SetTexture("_MainTex", mCanvasMaterial.GetTexture("_MainTex"));
        }
        if (useTexture == SaveMaterialUseTexture.Traget
            || useTexture == SaveMaterialUseTexture.TragetAndDraw
            || useTexture == SaveMaterialUseTexture.ALL)
        {
            var origTexture = mCanvasMaterial.GetTexture("_TargetTex");
            if(origTexture)
            {
                saveMat.SetTexture("_TargetTex", origTexture);
            } 
        }
        if (useTexture == SaveMaterialUseTexture.Draw
            ||useTexture == SaveMaterialUseTexture.TragetAndDraw
            ||useTexture == SaveMaterialUseTexture.MainAndDraw
            || useTexture == SaveMaterialUseTexture.ALL)
        {
            var origTexture = mCanvasMaterial.GetTexture("_DrawTex");
            if (origTexture)
            {
                saveMat.SetTexture("_DrawTex", origTexture);
            }
        }

        if (mSaveTextureShader == mCanvasCleanEffectSaveShader)
        {
            saveMat.SetFloat("_BeginDraw", 1f);
        }

        var origMainTexture = mCanvasMaterial.GetTexture("_MainTex");
        var retActiveTexture = RenderTexture.active;
        var tempRenderTexture = new RenderTexture(origMainTexture.width, origMainTexture.height, 16, RenderTextureFormat.Default);
        tempRenderTexture.Create();
        RenderTexture.active = tempRenderTexture;

        //清理TempRendTexture,如果不清理会出现残留
        GL.Clear(false, true, Color.clear);

        GL.PushMatrix();
        GL.LoadPixelMatrix(0, tempRenderTexture.width, tempRenderTexture.height, 0);
        var coverMat = GetMaterial("LBShader/CoverDest");
        coverMat.color = mSaveTextureCoverDestColor;

        Graphics.DrawTexture(new Rect(0, 0, origMainTexture.width, origMainTexture.height), mNoneTexture, coverMat);
        Graphics.DrawTexture(new Rect(0, 0, origMainTexture.width, origMainTexture.height), origMainTexture, saveMat);

        GL.PopMatrix();
        savedTexture.ReadPixels(new Rect(0, 0, tempRenderTexture.width, tempRenderTexture.height), 0, 0);
        savedTexture.Apply();

        RenderTexture.active = retActiveTexture;

        tempRenderTexture.Release();
        Destroy(tempRenderTexture);
        Destroy(saveMat);
        Destroy(coverMat);
    }

    /// <summary>
    /// Resolves a shader name to a material. For the listed names, the shader loaded through
    /// ResourcesManager replaces whatever Shader.Find returned, even when that load yields null,
    /// and any non-null shader produces a new Material.
    /// </summary>
    public Material GetMaterial(string shaderName)
    {
     
            var shader = Shader.Find(shaderName);
            switch (shaderName)
            {
                case "LBShader/CoverDest":
                    shader = ResourcesManager.LoadByRelativePath("Shader/LBCoverDest.shader") as Shader;
                    break;
                case "LBShader/Draw Color":
                    shader = ResourcesManager.LoadByRelativePath("Shader/DrawColor.shader") as Shader;
                    break;
                case "LBShader/Draw Texture":
                    shader = ResourcesManager.LoadByRelativePath("Shader/WJDrawTexture.shader") as Shader;
                    break;
                case CanvasUtil.mCanvasCleanEffectSaveShader:
                    shader = ResourcesManager.LoadByRelativePath("Shader/CanvasCleanEffectSave.shader") as Shader;
                    break;
                case "Custom/CanvasCleanEffect":
                    shader = ResourcesManager.LoadByRelativePath("Shader/CanvasCleanEffect.shader") as Shader;
                    break;
                case CanvasUtil.mCanvasDrawColorShader:
                    shader = ResourcesManager.LoadByRelativePath("Shader/CanvasDrawColorEffect.shader") as Shader;
                    break;
                case "Custom/CanvasDrawColorEffectInBlack":
                    shader = ResourcesManager.LoadByRelativePath("Shader/CanvasDrawColorEffectInBlack.shader") as Shader;
                    break;
                case "Custom/CanvasDrawColorEffectInEyelash":
                    shader = ResourcesManager.LoadByRelativePath("Shader/CanvasDrawColorEffectInEyelash.shader") as Shader;
                    break;
            }
            if (null != shader)
            {
                return new Material(shader);
            }

        // Reached only when no shader was found or loaded; it falls back to the matching material
        // asset, or null. LBShader/Draw Color has no material here, so it yields null in this
        // case.
        switch (shaderName)
        {
            case "LBShader/CoverDest":
                return ResourcesManager.LoadByRelativePath("Material/CoverDest.mat") as Material;
            case "LBShader/Draw Texture":
                return ResourcesManager.LoadByRelativePath("Material/DrawTexture.mat") as Material;
            case CanvasUtil.mCanvasCleanEffectSaveShader:
                return ResourcesManager.LoadByRelativePath("Material/CanvasCleanEffectSave.mat") as Material;
            case "Custom/CanvasCleanEffect":
                return ResourcesManager.LoadByRelativePath("Material/CanvasCleanEffect.mat") as Material;
            case CanvasUtil.mCanvasDrawColorShader:
                return ResourcesManager.LoadByRelativePath("Material/CanvasDrawColorEffect.mat") as Material;
            case "Custom/CanvasDrawColorEffectInBlack":
                return ResourcesManager.LoadByRelativePath("Material/CanvasDrawColorEffectInBlack.mat") as Material;
            case "Custom/CanvasDrawColorEffectInEyelash":
                return ResourcesManager.LoadByRelativePath("Material/CanvasDrawColorEffectInEyelash.mat") as Material;
        }
        return null;
    }
}

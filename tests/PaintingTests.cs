using System.Collections.Generic;
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using Xunit;

// Drawing boards, paint canvases and their settlement, and re-skinned Spine slots (J60-J66).
// Painting is measured where the code measures it: coverage tiles from the raycast's texture
// coordinate and pixels of Texture2Ds; what a render texture shows is not rebuilt.
public class PaintingTests : StandInTest
{
    // A perspective main camera at z = -10 looking at the origin.
    static Camera MainCamera()
    {
        GameObject camGo = new GameObject("Main Camera");
        camGo.tag = "MainCamera";
        camGo.transform.position = new Vector3(0, 0, -10);
        return camGo.AddComponent<Camera>();
    }

    // An 8x8 drawing board (a quad) at the origin; its fallback brush is Resources/Textures/none_texture.
    static LBDrawingboard Board(out Camera cam)
    {
        string textures = Application.dataPath + "/Resources/Textures";
        Directory.CreateDirectory(textures);
        File.WriteAllBytes(textures + "/none_texture.png", new Texture2D(8, 8).EncodeToPNG());
        cam = MainCamera();
        GameObject go = new GameObject("Board");
        go.transform.localScale = new Vector3(8, 8, 1);
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material((Shader)null);
        go.AddComponent<MeshCollider>();
        LBDrawingboard board = go.AddComponent<LBDrawingboard>();
        Player.Frame();
        return board;
    }

    static Vector3 TileCenterOnScreen(Camera cam, int x, int y)
    {
        return cam.WorldToScreenPoint(new Vector3(-4 + 8 * (x + 0.5f) / 10, -4 + 8 * (y + 0.5f) / 10, 0));
    }

    [Fact]
    public void J60_Painted_tiles_count_once_and_IsFinishDraw_holds_at_the_rate()
    {
        Camera cam;
        LBDrawingboard board = Board(out cam);
        for (int i = 0; i < 59; i++)
            Assert.True(board.DrawPoint(TileCenterOnScreen(cam, i % 10, i / 10), Color.red, Vector2.one));
        Assert.True(board.DrawPoint(TileCenterOnScreen(cam, 0, 0), Color.red, Vector2.one));
        Assert.False(board.IsFinishDraw(0.6f));

        Assert.True(board.DrawPoint(TileCenterOnScreen(cam, 9, 5), Color.red, Vector2.one));
        Assert.True(board.IsFinishDraw(0.6f));
        Assert.False(board.DrawPoint(cam.WorldToScreenPoint(new Vector3(6, 0, 0)), Color.red, Vector2.one));

        board.Clear();
        Assert.False(board.IsFinishDraw(0.01f));
    }

    // Linegap 9 stamps ten points from the start to the end: one in each tile of the bottom row.
    [Fact]
    public void LBDrawingboard_DrawLine_stamps_from_its_start_to_its_end()
    {
        Camera cam;
        LBDrawingboard board = Board(out cam);
        board.Linegap = 9;

        board.DrawLine(TileCenterOnScreen(cam, 0, 0), TileCenterOnScreen(cam, 9, 0), Color.red, Vector2.one);

        Assert.True(board.IsFinishDraw(0.1f));
        Assert.False(board.IsFinishDraw(0.11f));
    }

    // A hit in the corner tile (9, 9) is moved into the centred LimitRange square (0.26-0.74)
    // or onto the circle of CircleLimitRadius round the centre, so it counts as tile (7, 7) or
    // (6, 6): painting that tile afterwards adds nothing.
    [Theory]
    [InlineData(false, 7)]
    [InlineData(true, 6)]
    public void LBDrawingboard_moves_a_hit_outside_its_limit_onto_the_limit(bool circle, int tile)
    {
        Camera cam;
        LBDrawingboard board = Board(out cam);
        board.LimitRange = new Vector2(0.5f, 0.5f);
        board.IsCircleLimit = circle;
        board.CircleLimitRadius = 0.2f;

        Assert.True(board.DrawPoint(TileCenterOnScreen(cam, 9, 9), Color.red, Vector2.one));
        Assert.True(board.DrawPoint(TileCenterOnScreen(cam, tile, tile), Color.red, Vector2.one));

        Assert.True(board.IsFinishDraw(0.01f));
        Assert.False(board.IsFinishDraw(0.02f));
    }

    // ---- Paint canvases (CanvasUtil, RendererUtil) ----

    static void Png(string file, int width, int height, Color color)
    {
        Texture2D t = new Texture2D(width, height);
        Color[] pixels = new Color[width * height];
        for (int i = 0; i < pixels.Length; i++) pixels[i] = color;
        t.SetPixels(pixels);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllBytes(file, t.EncodeToPNG());
    }

    // The game pack "Paint" in the editor's Resources, read through ResourcesManager: the shaders
    // CanvasUtil maps its names to, the none texture, a 4x4 brush, the 20x20 main texture (opaque)
    // and the target and clean textures.
    static void PaintPack(bool brush = true)
    {
        ResourcesManager.LoadPattern = new DefaultLoadPattern();
        ResourcesManager.SetGameFolderName("Paint");
        string pack = Application.dataPath + "/Resources/Paint/";
        Directory.CreateDirectory(pack + "Shader");
        string[] shaders = { "LBCoverDest", "LBShader/CoverDest", "WJDrawTexture", "LBShader/Draw Texture",
                             "CanvasCleanEffect", "Custom/CanvasCleanEffect", "CanvasCleanEffectSave", CanvasUtil.mCanvasCleanEffectSaveShader,
                             "CanvasDrawColorEffect", CanvasUtil.mCanvasDrawColorShader, "SpineClothRender", "Spine/ClothRender" };
        for (int i = 0; i < shaders.Length; i += 2)
            File.WriteAllText(pack + "Shader/" + shaders[i] + ".shader", "Shader \"" + shaders[i + 1] + "\" { }");
        Png(pack + "Textures/none_texture.png", 8, 8, Color.white);
        if (brush) Png(pack + "UI/Paint/Brush.png", 4, 4, Color.white);
        Png(pack + "UI/SceneTexture/Main.png", 20, 20, Color.red);
        Png(pack + "UI/SceneTexture/Target.png", 20, 20, Color.blue);
        Png(pack + "UI/SceneTexture/Clean.png", 20, 20, Color.white);
    }

    // A canvas (Unity's Quad, size x size, a 5x5 grid of coverage tiles) whose material has the
    // canvas shader and no textures yet.
    static CanvasUtil Canvas(Transform parent, Vector3 localPos, float size)
    {
        GameObject go = new GameObject("Canvas");
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPos;
        go.transform.localScale = new Vector3(size, size, 1);
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material((Shader)ResourcesManager.LoadByRelativePath("Shader/CanvasCleanEffect.shader"));
        return go.AddComponent<CanvasUtil>();
    }

    // A 5x5 canvas at pos in front of the main camera, started.
    static CanvasUtil Canvas(Vector3 pos, bool brush = true)
    {
        PaintPack(brush);
        if (Camera.main == null) MainCamera();
        CanvasUtil canvas = Canvas(null, pos, 5);
        Player.Frame();
        return canvas;
    }

    // The centre of the canvas's tile i (rows of five from the bottom left).
    static Vector3 Tile(CanvasUtil canvas, int i)
    {
        return canvas.transform.position + new Vector3(i % 5 - 2, i / 5 - 2, 0);
    }

    static void Paint(CanvasUtil canvas, int tiles)
    {
        for (int i = 0; i < tiles; i++) Assert.True(canvas.DrawPoint(Tile(canvas, i), Color.red, Vector2.one));
    }

    [Fact]
    public void J61_CanvasUtil_stamps_where_the_ray_hits_and_reports_its_tile_coverage()
    {
        CanvasUtil canvas = Canvas(Vector3.zero);

        Paint(canvas, 5);
        Assert.True(canvas.DrawPoint(Tile(canvas, 0), Color.red, Vector2.one));
        Assert.False(canvas.DrawPoint(new Vector3(3, 0, 0), Color.red, Vector2.one));

        Assert.Equal(5, canvas.FillCount);
        Assert.Equal(0.2f, canvas.GetDrawPercentage());
        Assert.True(canvas.IsFinishDraw(0.2f));
        Assert.False(canvas.IsFinishDraw());
        Assert.Contains("Log: Draw Rate:0.2", Logs);
        canvas.ClearDrawRender();
        Assert.Equal(5, canvas.FillCount);
        canvas.Clear();
        Assert.Equal(0, canvas.FillCount);
    }

    // A hit on the canvas's top right corner (texture coordinate 1, 1) counts in the corner tile.
    [Fact]
    public void CanvasUtil_counts_a_hit_on_the_texture_edge_in_the_edge_tile()
    {
        CanvasUtil canvas = Canvas(Vector3.zero);

        Assert.True(canvas.DrawPoint(new Ray(new Vector3(2.5f, 2.5f, -10), Vector3.forward), Color.red, Vector2.one));
        Assert.True(canvas.DrawPoint(Tile(canvas, 24), Color.red, Vector2.one));

        Assert.Equal(1, canvas.FillCount);
    }

    // A listener of OnDrawRendererBefore answering true keeps the hit from being stamped.
    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void CanvasUtil_skips_the_stamp_when_OnDrawRendererBefore_says_so(bool skip, int filled)
    {
        CanvasUtil canvas = Canvas(Vector3.zero);
        CanvasUtil asked = null;
        canvas.OnDrawRendererBefore += sender => { asked = sender; return skip; };

        Assert.Equal(!skip, canvas.DrawPoint(Tile(canvas, 0), Color.red, Vector2.one));

        Assert.Same(canvas, asked);
        Assert.Equal(filled, canvas.FillCount);
    }

    // Without a brush (none in the pack) or a paint material (an unknown shader) the stamp is
    // logged as missing and fails before the tile is counted.
    [Theory]
    [InlineData(false, "Log: DL--------> no src")]
    [InlineData(true, "Log: DL--------> no mPaintMat")]
    public void CanvasUtil_logs_a_missing_brush_or_paint_material(bool brush, string logged)
    {
        CanvasUtil canvas = Canvas(Vector3.zero, brush);
        if (brush) canvas.SetPaintBrushShader("Custom/Unknown");

        Assert.Throws<System.NullReferenceException>(() => canvas.DrawPoint(Tile(canvas, 0), Color.red, Vector2.one));

        Assert.Contains(logged, Logs);
        Assert.Equal(0, canvas.FillCount);
    }

    [Fact]
    public void J62_CanvasUtil_takes_its_layers_from_the_pack_and_reads_the_composed_result_back()
    {
        CanvasUtil canvas = Canvas(Vector3.zero);
        canvas.SetDefaultCanvasMaterial();
        canvas.SetMainTexture("UI/SceneTexture/Main.png");
        canvas.SetTargetTexture("UI/SceneTexture/Target.png");
        canvas.SetTargetTexture("UI/SceneTexture/None.png");

        Material m = canvas.CanvasMaterial;
        Assert.Same(canvas.Renderer.material, m);
        Assert.Equal("Main", m.GetTexture("_MainTex").name);
        Assert.Equal("Target", m.GetTexture("_TargetTex").name);
        Assert.Same(canvas.mRenderTexture, m.GetTexture("_DrawTex"));
        Assert.Equal(1f, m.GetFloat("_BeginDraw"));

        // The result is read back over the main texture's 20x20 pixels of a larger texture.
        Texture2D result = new Texture2D(24, 24);
        result.SetPixel(19, 19, Color.red);
        result.SetPixel(20, 20, Color.red);
        canvas.Save2Texture(ref result, CanvasUtil.SaveMaterialUseTexture.ALL);
        Assert.Equal(Color.clear, result.GetPixel(19, 19));
        Assert.Equal(Color.red, result.GetPixel(20, 20));
    }

    // A known name is the pack's .shader in a new material, else the pack's .mat; an unknown
    // name has no material.
    [Theory]
    [InlineData("LBShader/Draw Texture", "Material/DrawTexture.mat", "LBShader/Draw Texture")]
    [InlineData("Custom/CanvasDrawColorEffectInBlack", "Material/CanvasDrawColorEffectInBlack.mat", "Custom/InBlack")]
    [InlineData("Custom/Unknown", "Material/Unknown.mat", null)]
    public void CanvasUtil_GetMaterial_maps_its_shader_names_to_the_packs_shaders_or_materials(string shaderName, string mat, string shader)
    {
        CanvasUtil canvas = Canvas(Vector3.zero);
        string file = Application.dataPath + "/Resources/Paint/" + mat;
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "{\"shader\": \"Custom/InBlack\"}");

        Material material = canvas.GetMaterial(shaderName);

        Assert.Equal(shader, material == null ? null : material.shader.name);
    }

    // ---- RendererUtil ----

    // A 5x5 canvas in front of the main camera with a RendererUtil settling by the main texture's
    // pixels, started.
    static RendererUtil Renderer(Vector3 pos, RendererUtil.SettlementType settlement = RendererUtil.SettlementType.MainTextureColor)
    {
        PaintPack();
        if (Camera.main == null) MainCamera();
        RendererUtil r = Canvas(null, pos, 5).gameObject.AddComponent<RendererUtil>();
        r.m_settlement = settlement;
        Player.Frame();
        return r;
    }

    // A 200x200 canvas at the centre of the UI showing the pack's main texture, and a 100x100
    // sprite tool at (-400, 0) with a child "collision" at collisionAt; the tool's drag events
    // drive the canvas's RendererUtil as a game script wires them.
    static RendererUtil UiCanvas(Vector3 collisionAt)
    {
        PaintPack();
        GameObject root = UiRoot();
        RendererUtil r = Canvas(root.transform, Vector3.zero, 200).gameObject.AddComponent<RendererUtil>();
        r.m_settlement = RendererUtil.SettlementType.MainTextureColor;
        r.SetMainTextureFile("UI/SceneTexture/Main.png", true);
        UISprite body = NGUITools.AddChild<UISprite>(root);
        body.width = body.height = 100;
        body.transform.localPosition = new Vector3(-400, 0, 0);
        GameObject hit = new GameObject("collision");
        hit.transform.SetParent(body.transform, false);
        hit.transform.localPosition = collisionAt;
        DragObject tool = body.gameObject.AddComponent<DragObject>();
        tool.OnMoveBegin += s => { r.OnBegin(s); return false; };
        tool.OnMoving += (s, d) => { r.OnMoving(s); return false; };
        tool.OnMoveEnd += s => { r.OnEnd(s); return false; };
        Player.Frame();
        return r;
    }

    // Press the tool, drag it to the centre and on by a pixel (a drag event sees the tool where
    // the previous one left it).
    static void DragToCentre()
    {
        Player.BeginTouch(0, UiPoint(-400, 0));
        Player.Frames(10);
        Player.MoveTouch(0, UiPoint(0, 0));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(1, 0));
        Player.Frame();
    }

    [Fact]
    public void J63_A_tool_dragged_over_the_canvas_erases_the_pixels_under_its_brush_and_saves_the_stroke()
    {
        RendererUtil r = UiCanvas(Vector3.zero);

        DragToCentre();
        Player.EndTouch(0);
        Player.Frame();

        // The 4x4 brush at scale 2 clears 9x9 of the main texture's 20x20 pixels.
        Assert.Equal(81f / 400f, r.GetDrawPercentage(), 5);
        Assert.Equal(1, r.Canvas.FillCount);
        Assert.True(r.Saved);

        Player.Frames(30);
        DragToCentre();
        Assert.Same(r.SavedTexture, r.CanvasMaterial.GetTexture("_MainTex"));
    }

    // With the tool's collision child far above it, CleanEffect1 (stamping under that child)
    // misses the canvas; DrawColor2 stamps under the touch and settles no pixels.
    [Theory]
    [InlineData(RendererUtil.DrawType.CleanEffect1, 0)]
    [InlineData(RendererUtil.DrawType.DrawColor2, 1)]
    public void RendererUtil_stamps_under_the_collision_child_or_under_the_touch_by_its_type(RendererUtil.DrawType type, int filled)
    {
        RendererUtil r = UiCanvas(new Vector3(0, 300, 0));
        r.Type = type;

        DragToCentre();

        Assert.Equal(filled, r.Canvas.FillCount);
        Assert.Equal(0f, r.GetDrawPercentage());
    }

    // Pixels above alpha 0.1 count: the share cleared is of those there at the start, or with
    // isAll what is left of the whole texture; no pixel array settles nothing, a null sender
    // paints nothing, and a finished canvas reports 1.
    [Fact]
    public void RendererUtil_settles_the_opaque_pixels_under_its_brush()
    {
        RendererUtil r = Renderer(Vector3.zero);
        Vector3 leftMiddle = r.transform.TransformPoint(new Vector3(-0.25f, 0, 0));
        Assert.Equal(0f, r.PixelSettle(leftMiddle));
        r.OnMoving(null);
        Texture2D half = new Texture2D(20, 20);
        for (int x = 0; x < 20; x++)
            for (int y = 0; y < 20; y++)
                half.SetPixel(x, y, new Color(1, 1, 1, x < 10 ? 1f : 0.05f));

        r.LoadTexture2DPixelArray(half);
        Assert.Equal(0.5f, r.GetFillPercentage());
        r.PixelSettle(leftMiddle);

        Assert.Equal(81f / 200f, r.GetDrawPercentage(), 5);
        Assert.Equal(119f / 400f, r.GetDrawPercentage(true), 5);
        r.DrawFinish = true;
        Assert.Equal(1f, r.GetDrawPercentage());
    }

    // DrawMoment by i: -1 the begin, 0 the move, 1 the end.
    [Theory]
    [InlineData(RendererUtil.DrawMomentType.Begin, "100")]
    [InlineData(RendererUtil.DrawMomentType.Moving, "010")]
    [InlineData(RendererUtil.DrawMomentType.BeginAndEnd, "101")]
    [InlineData(RendererUtil.DrawMomentType.MovingAndEnd, "011")]
    [InlineData(RendererUtil.DrawMomentType.All, "111")]
    public void RendererUtil_IsNeedDraw_follows_the_DrawMoment(RendererUtil.DrawMomentType moment, string needs)
    {
        RendererUtil r = Renderer(Vector3.zero);
        r.DrawMoment = moment;

        Assert.Equal(needs, (r.IsNeedDraw(-1) ? "1" : "0") + (r.IsNeedDraw(0) ? "1" : "0") + (r.IsNeedDraw(1) ? "1" : "0"));
    }

    [Fact]
    public void J64_RendererUtil_sets_its_canvas_textures_and_writes_the_result_as_a_PNG_after_the_frame()
    {
        RendererUtil r = Renderer(Vector3.zero);
        Assert.Equal("", r.GetTargetTextureFile());

        r.SetMainTextureFile("UI/SceneTexture/Main.png");
        r.SetTargetTextureFile("UI/SceneTexture/Target.png");
        Assert.Equal("Main", r.CanvasMaterial.GetTexture("_MainTex").name);
        Assert.Equal("Target", r.GetTargetTextureFile());
        r.SetTragetTexture2Clean();
        Assert.Equal("Clean", r.GetTargetTextureFile());

        string file = Application.persistentDataPath + "/Paint/result.png";
        r.SaveTexture2File(file);
        Assert.False(File.Exists(file));
        Player.Frame();
        Texture2D png = new Texture2D(2, 2);
        Assert.True(png.LoadImage(File.ReadAllBytes(file)));
        Assert.Equal(20, png.width);
        Assert.Equal(20, png.height);
    }

    [Fact]
    public void RendererUtil_changes_its_canvas_material_brush_and_type()
    {
        RendererUtil r = Renderer(Vector3.zero);
        Png(Application.dataPath + "/Resources/Brushes/Big.png", 8, 8, Color.white);

        r.SetCanvasMaterialShader("LBShader/Draw Texture");
        Assert.Equal("LBShader/Draw Texture", r.CanvasMaterial.shader.name);
        Assert.Equal(3040, r.SetCanvasMaterialRenderQueue(3100));
        Assert.Equal(3100, r.CanvasMaterial.renderQueue);
        r.SetCanvasMaterialRenderQueue2Init();
        Assert.Equal(2000, r.CanvasMaterial.renderQueue);

        r.SetPainBrush("Brushes/Big", CanvasUtil.mCanvasDrawColorShader);
        Assert.Equal(new Vector2(8, 8), r.LoadPaintBrushSize());
        Assert.Equal(CanvasUtil.mCanvasDrawColorShader, r.Canvas.PaintMaterial.shader.name);

        r.Type = RendererUtil.DrawType.DrawColor1;
        Assert.Equal(Color.white, r.Canvas.ClearColor);
        Assert.Equal(CanvasUtil.mCanvasDrawColorShader, r.Canvas.SaveTextureShader);
    }

    // On an object scaled 4x2: keeping the x or the y of the scale and stretching the other by
    // the object's aspect, or taking the scale as given.
    [Theory]
    [InlineData(true, true, 1f, 2f)]
    [InlineData(true, false, 0.5f, 1f)]
    [InlineData(false, true, 1f, 1f)]
    public void RendererUtil_SetDrawScale_follows_the_objects_aspect(bool considerScale, bool baseOnX, float x, float y)
    {
        RendererUtil r = Renderer(Vector3.zero);
        r.transform.localScale = new Vector3(4, 2, 1);

        r.SetDrawScale(Vector2.one, considerScale, baseOnX);

        Assert.Equal(new Vector2(x, y), r.DrawScale);
    }

    // A fade asked for while one runs is skipped; after it a new one runs.
    [Fact]
    public void RendererUtil_fades_its_material_one_fade_at_a_time()
    {
        RendererUtil r = Renderer(Vector3.zero);

        r.DoMaterialAlpha(1f, 0f, Ease.Linear);
        Player.Frames(30);
        r.DoMaterialAlpha(0.1f, 1f);
        Assert.InRange(r.GetMaterialAlpha(), 0.45f, 0.55f);
        Player.Frames(40);
        Assert.Equal(0f, r.GetMaterialAlpha());

        r.DoMaterialAlpha(0.1f, 1f);
        Player.Frames(10);
        Assert.Equal(1f, r.GetMaterialAlpha());
        Assert.True(r.SetMaterialAlpha(0.25f));
        Assert.Equal(0.25f, r.GetMaterialAlpha());
    }

    // ---- GameShared.UtilPaintFinish ----

    static List<RendererUtil> TwoCanvases()
    {
        new GameObject("Scheduler").AddComponent<Scheduler>();
        return new List<RendererUtil>
        {
            Renderer(new Vector3(-3, 0, 0), RendererUtil.SettlementType.Canvas),
            Renderer(new Vector3(3, 0, 0), RendererUtil.SettlementType.Canvas)
        };
    }

    static GameObject Tool()
    {
        GameObject tool = new GameObject("Tool");
        tool.AddComponent<BoxCollider>();
        return tool;
    }

    [Fact]
    public void J65_UtilPaintFinish_marks_each_finished_canvas_and_releases_the_tool_3_s_after_the_last()
    {
        List<RendererUtil> list = TwoCanvases();
        GameObject tool = Tool();
        List<RendererUtil> finished = new List<RendererUtil>();
        GameShared.OnRendererDrawFinishCall one = (r, type) => finished.Add(r);

        Paint(list[0].Canvas, 25);
        GameShared.UtilPaintFinish(ref list, new PaintFinishSettle(), tool, true, one);
        Assert.True(list[0].DrawFinish);
        Assert.False(list[1].DrawFinish);
        Assert.Null(tool.GetComponent<Schedule>());

        Paint(list[1].Canvas, 25);
        GameShared.UtilPaintFinish(ref list, new PaintFinishSettle(), tool, true, one);
        GameShared.UtilPaintFinish(ref list, new PaintFinishSettle(), tool, true, one);
        Assert.Equal(list, finished);
        Assert.Single(tool.GetComponents<Schedule>());

        Player.Frames(170);
        Assert.True(tool.GetComponent<BoxCollider>().enabled);
        Player.Frames(20);
        Assert.False(tool.GetComponent<BoxCollider>().enabled);
    }

    // 22 of 25 tiles pass the end rate (0.8) but not the moving one (0.9); when all are finished
    // at the end, the tool's collider goes off at once and its schedules stop.
    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void UtilPaintFinish_settles_by_the_moving_or_the_end_rate(bool isMoving, bool finishes)
    {
        List<RendererUtil> list = TwoCanvases();
        GameObject tool = Tool();
        Schedule.schedule(tool, dt => { });
        Paint(list[0].Canvas, 25);
        Paint(list[1].Canvas, 22);

        GameShared.UtilPaintFinish(ref list, new PaintFinishSettle(), tool, isMoving);
        Player.Frame();

        Assert.Equal(finishes, list[1].DrawFinish);
        Assert.Equal(finishes, !tool.GetComponent<BoxCollider>().enabled);
        Assert.Equal(finishes, tool.GetComponent<Schedule>() == null);
    }

    [Fact]
    public void UtilPaintFinish_does_nothing_without_canvases_or_a_settle()
    {
        List<RendererUtil> list = TwoCanvases();
        Paint(list[0].Canvas, 25);
        List<RendererUtil> none = new List<RendererUtil>();

        GameShared.UtilPaintFinish(ref none, new PaintFinishSettle(), Tool(), false);
        GameShared.UtilPaintFinish(ref list, null, Tool(), false);

        Assert.False(list[0].DrawFinish);
    }

    // ---- SpineClothRender ----

    [Fact]
    public void J66_SpineClothRender_copies_the_atlas_pages_into_render_textures_and_covers_a_slots_region()
    {
        PaintPack();
        Material page0 = new Material((Shader)null) { name = "page0", mainTexture = new Texture2D(64, 32) };
        Material page1 = new Material((Shader)null) { name = "page1", mainTexture = new Texture2D(32, 32) };
        AtlasPage p1 = new AtlasPage { name = "page1", rendererObject = page1 };
        AtlasRegion shirt = new AtlasRegion { name = "shirt", page = p1, u = 0, v = 0.5f, u2 = 0.5f, v2 = 1, rotate = true };
        AtlasAsset atlas = ScriptableObject.CreateInstance<AtlasAsset>();
        atlas.materials = new[] { page0, page1 };
        atlas.atlas = new Atlas(new List<AtlasPage> { new AtlasPage { name = "page0", rendererObject = page0 }, p1 }, new List<AtlasRegion> { shirt });
        File.WriteAllText(Application.dataPath + "/Resources/Paint/Girl.asset", "{\"slots\": [{\"name\": \"body\", \"attachment\": \"shirt\"}]}");
        SkeletonDataAsset data = Resources.Load<SkeletonDataAsset>("Paint/Girl");
        data.atlasAssets = new[] { atlas };
        GameObject go = new GameObject("Girl");
        go.SetActive(false);
        SkeletonAnimation skeleton = go.AddComponent<SkeletonAnimation>();
        skeleton.skeletonDataAsset = data;
        go.SetActive(true);

        go.AddComponent<SpineClothRender>().ChangeTexture("body", new Texture2D(16, 16));
        Player.Frames(5);

        RenderTexture rt = (RenderTexture)skeleton.CustomMaterialOverride[page1].mainTexture;
        Assert.Equal(32, rt.width);
        Assert.Equal(64, skeleton.CustomMaterialOverride[page0].mainTexture.width);
        Assert.IsType<Texture2D>(page1.mainTexture);
        Assert.DoesNotContain(Logs, l => l.StartsWith("Exception"));
    }
}

/*
 * Tests how AndroidAdapter fits cameras to the screen, what GameShared reports about screen
 * widths, and how the singletons and the IsNull helper behave. Screen tests set a resolution, then
 * compare viewports with ratios worked from a 1363 by 768 design size. Singleton tests inspect
 * Scheduler.Instance, a nested ActivatorSingleton and a destroyed object across a frame.
 */
using UnityEngine;
using Xunit;

public class ScreenAndSingletonTests : StandInTest
{
    /// <summary>
    /// Reading Instance builds a GameObject named after the class; later reads return the same
    /// instance.
    /// </summary>
    public class Settings : ActivatorSingleton<Settings> { }

    static Camera AddCamera(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go.AddComponent<Camera>();
    }

    // The adapter's prefab: a root holding AndroidAdapter over a child camera, woken when it goes active.
    static Camera AdaptedCamera()
    {
        GameObject root = new GameObject("AndroidAdapter");
        // Kept inactive until the camera child exists, so the adapter wakes with the camera
        // already beneath it.
        root.SetActive(false);
        Camera cam = AddCamera("Camera", root.transform);
        root.AddComponent<AndroidAdapter>();
        root.SetActive(true);
        return cam;
    }

    [Fact]
    public void J06_AndroidAdapter_letterboxes_its_child_camera_on_a_wide_screen()
    {
        Screen.SetResolution(2436, 1125);
        Camera cam = AdaptedCamera();

        // Scaled to 768 high the screen is about 1663 wide against 1363, fit ≈ 1.22, giving a
        // viewport about 0.82 wide at x ≈ 0.09.
        float fit = 2436f * 768f / 1125f / 1363f;
        Assert.Equal(new Rect((1 - 1 / fit) / 2, 0f, 1 / fit, 1f), cam.rect);
        Assert.Equal(Color.black, cam.backgroundColor);
    }

    [Fact]
    public void J06_AndroidAdapter_keeps_the_full_viewport_on_a_4_3_screen()
    {
        Screen.SetResolution(1024, 768);
        Camera cam = AdaptedCamera();

        Assert.Equal(new Rect(0f, 0f, 1f, 1f), cam.rect);
        Assert.Equal(Color.black, cam.backgroundColor);
    }

    [Fact]
    public void J06_SetCameraRect_pins_cameras_to_16_9_but_only_clears_CameraBg_and_skips_ScreenShot()
    {
        Screen.SetResolution(2436, 1125);
        Camera main = AddCamera("Main");
        Camera bg = AddCamera("CameraBg");
        Camera shot = AddCamera("ScreenShot");

        AndroidAdapter.SetCameraRect();

        // 16/9 × 1125 truncates to 2000, so width = 2000/2436 ≈ 0.821; CameraBg keeps the full
        // rect, cleared to black, and ScreenShot keeps a new camera's Skybox clear.
        float width = (float)(int)(16f / 9f * 1125) / 2436;
        Assert.Equal(new Rect((1 - width) / 2, 0f, width, 1f), main.rect);
        Assert.Equal(CameraClearFlags.SolidColor, main.clearFlags);
        Assert.Equal(new Rect(0f, 0f, 1f, 1f), bg.rect);
        Assert.Equal(CameraClearFlags.SolidColor, bg.clearFlags);
        Assert.Equal(Color.black, bg.backgroundColor);
        Assert.Equal(new Rect(0f, 0f, 1f, 1f), shot.rect);
        Assert.Equal(CameraClearFlags.Skybox, shot.clearFlags);
    }

    /// <summary>
    /// Fit is width × 768 / height / 1363: 1 at 1363×768, 0.7513 at 1024×768, 1.2200 at 2436×1125;
    /// only the last is full screen and narrows the main camera.
    /// </summary>
    [Theory]
    [InlineData(1363, 768, false, 1f)]
    [InlineData(1024, 768, false, 0.7513)]
    [InlineData(2436, 1125, true, 1.2200)]
    public void J06_IsFullScreen_and_GetScreenWidthFit_follow_the_screen(int w, int h, bool wide, double fit)
    {
        Screen.SetResolution(w, h);
        Camera main = AddCamera("Main");
        main.tag = "MainCamera";

        AndroidAdapter.SetCameraRect();
        AndroidAdapter.ResetMainCameraRect();

        Assert.Equal(wide, AndroidAdapter.IsFullScreen());
        Assert.Equal(fit, AndroidAdapter.GetScreenWidthFit(), 3);
        Assert.Equal(wide, main.rect.width < 1f);
    }

    [Theory]
    [InlineData(1363, 169.5f)]
    [InlineData(2436, 169.5f)]
    [InlineData(1362, 0f)]
    [InlineData(1024, 0f)]
    public void J88_GameShared_gives_the_design_screens_and_shifts_side_widgets_on_a_wide_screen(int width, float offset)
    {
        // The offset is (1363 − 1024) / 2 = 169.5 from 1363 wide up, 0 below; both screen rects
        // stay fixed.
        Screen.SetResolution(width, 768);

        Assert.Equal(new Vector4(0f, 0f, 1363f, 768f), GameShared.GetScreenRect());
        Assert.Equal(new Vector4(0f, 0f, 1024f, 768f), GameShared.GetScreenRect(false));
        Assert.Equal(-offset, GameShared.GetStandardWidgetOffset(true));
        Assert.Equal(offset, GameShared.GetStandardWidgetOffset(false));
    }

    [Fact]
    public void J88_PrefabSingleton_finds_the_scene_instance_and_logs_No_Instance_without_one()
    {
        Assert.Null(Scheduler.Instance);
        Assert.Contains("Error: No Instance", Logs);

        Scheduler placed = new GameObject("Scheduler").AddComponent<Scheduler>();
        Assert.Same(placed, Scheduler.Instance);

        Object.Destroy(placed.gameObject);
        // The destroyed Scheduler is still returned until a frame has passed.
        Player.Frame();
        Assert.True(Scheduler.Instance.IsNull());
    }

    [Fact]
    public void J88_ActivatorSingleton_builds_one_instance_on_its_own_object()
    {
        Settings settings = Settings.Instance;

        Assert.NotNull(settings);
        Assert.Same(settings, Settings.Instance);
        Assert.Equal("Settings", settings.gameObject.name);
    }

    [Fact]
    public void J88_IsNull_is_true_once_a_destroyed_object_is_gone_at_the_end_of_the_frame()
    {
        GameObject go = new GameObject("thing");
        Assert.False(go.IsNull());

        Object.Destroy(go);
        // Destroy takes effect at the end of the frame, so IsNull stays false until Player.Frame;
        // it also accepts a null reference.
        Assert.False(go.IsNull());
        Player.Frame();

        Assert.True(go.IsNull());
        Assert.True(((Object)null).IsNull());
    }
}

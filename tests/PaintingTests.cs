using System.IO;
using UnityEngine;
using Xunit;

public class PaintingTests : StandInTest
{
    // A perspective main camera at z = -10 looking at an 8x8 drawing board (a quad) at the origin;
    // the board's fallback brush is Resources/Textures/none_texture.
    static LBDrawingboard Board(out Camera cam)
    {
        string textures = Application.dataPath + "/Resources/Textures";
        Directory.CreateDirectory(textures);
        File.WriteAllBytes(textures + "/none_texture.png", new Texture2D(8, 8).EncodeToPNG());
        GameObject camGo = new GameObject("Main Camera");
        camGo.tag = "MainCamera";
        cam = camGo.AddComponent<Camera>();
        camGo.transform.position = new Vector3(0, 0, -10);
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
}

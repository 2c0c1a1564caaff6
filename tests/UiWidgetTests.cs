using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The coin box, the on-device console log window and the health notice (J67-J69).
public class UiWidgetTests : StandInTest
{
    /// <summary>
    /// Compares by distance within 1e-3 because tweened positions only land near their targets.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }

    // ---- UI_CoinBox ----

    static T Child<T>(GameObject parent, string name, Vector3 localPos) where T : Component
    {
        T c = NGUITools.AddChild<T>(parent);
        c.name = name;
        c.transform.localPosition = localPos;
        return c;
    }

    // A coin box with its children: frame, coin, num (showing 0), add at (100, 0), reduce at (0, -40).
    static UI_CoinBox CoinBox(bool coin = true)
    {
        GameObject box = new GameObject("CoinBox");
        Child<UISprite>(box, "frame", Vector3.zero);
        if (coin) Child<UISprite>(box, "coin", new Vector3(-60, 0, 0));
        Child<UILabel>(box, "num", Vector3.zero).text = "0";
        Child<UILabel>(box, "add", new Vector3(100, 0, 0));
        Child<UILabel>(box, "reduce", new Vector3(0, -40, 0));
        // Added after the children, so they already exist when the component's Awake runs on this
        // active object.
        return box.AddComponent<UI_CoinBox>();
    }

    static UILabel Clone(UILabel template)
    {
        // The floating number is a copy of the template, found beside it by the "(Clone)" suffix
        // that Instantiate appends.
        return GameUtils.GetComponent<UILabel>(template.transform.parent.gameObject, template.name + "(Clone)");
    }

    [Fact]
    public void J67_UI_CoinBox_shows_the_total_and_floats_a_gain_to_the_coin_with_a_pulse_while_paused()
    {
        UI_CoinBox box = CoinBox();
        int coins = 1250, added = 0;
        box.OnGetCoinNumber += () => coins;
        box.OnCoinAdd += () => ++added;
        // With time stopped, the float and the pulse can only finish if the box animates on
        // unscaled time.
        Time.timeScale = 0f;
        Player.Frame();
        Assert.Equal("1,250", box.m_num.text);

        coins = 1300;
        Player.Frame();
        Assert.Equal("1,300", box.m_num.text);
        Assert.Equal(1, added);
        // 1300 - 1250 gives the gain of 50, shown on a green copy while the "add" template itself
        // stays hidden.
        UILabel gain = Clone(box.m_add);
        Assert.Equal("50", gain.text);
        Assert.Equal(Color.green, gain.color);
        Assert.True(gain.gameObject.activeSelf);
        Assert.False(box.m_add.gameObject.activeSelf);

        float peak = 0f;
        for (int i = 0; i < 30; i++)
        {
            Player.Frame();
            peak = Mathf.Max(peak, box.m_coin.transform.localScale.x);
        }
        Assert.Equal(1.1f, peak, 2);
        Near(new Vector3(100, 0, 0), gain.transform.localPosition);
        Assert.InRange(gain.color.a, 0.1f, 0.9f);
        Player.Frames(15);
        // Unity's overloaded == reports a destroyed object as null, which Assert.Null would not
        // see.
        Assert.True(gain == null);
        Near(Vector3.one, box.m_coin.transform.localScale);
        // Still 1: OnCoinAdd fires once for the increase, not on every frame of the float.
        Assert.Equal(1, added);
    }

    [Fact]
    public void UI_CoinBox_floats_a_loss_away_in_red_without_a_pulse()
    {
        UI_CoinBox box = CoinBox();
        int coins = 1300, added = 0;
        box.OnGetCoinNumber += () => coins;
        box.OnCoinAdd += () => ++added;
        Player.Frame();

        // 1300 to 1270 gives -30 in red; over 30 frames it sinks 50, from the reduce marker at y
        // -40 to y -90.
        coins = 1270;
        Player.Frame();
        UILabel loss = Clone(box.m_reduce);
        Assert.Equal("-30", loss.text);
        Assert.Equal(Color.red, loss.color);
        Player.Frames(30);
        Near(new Vector3(0, -90, 0), loss.transform.localPosition);
        Assert.Equal(Vector3.one, box.m_coin.transform.localScale);
        Player.Frames(15);

        Assert.True(loss == null);
        Assert.Equal("1,270", box.m_num.text);
        // A loss never calls OnCoinAdd and leaves the coin's scale at one.
        Assert.Equal(0, added);
    }

    [Fact]
    public void UI_CoinBox_reads_back_a_total_grouped_with_dots()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // A culture with "." grouping thousands and "," as the decimal point, so "1.250" must read
        // back as 1250, not 1.25.
        CultureInfo dots = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        dots.NumberFormat.NumberGroupSeparator = ".";
        dots.NumberFormat.NumberDecimalSeparator = ",";
        CultureInfo.CurrentCulture = dots;
        try
        {
            UI_CoinBox box = CoinBox();
            int coins = 1250;
            box.OnGetCoinNumber += () => coins;
            // Two frames let the first total appear before it changes.
            Player.Frames(2);
            coins = 1300;
            Player.Frame();

            Assert.Equal("1.300", box.m_num.text);
            Assert.Equal("50", Clone(box.m_add).text);
            // A misread total would log an error; nothing logged means the 50 gain came from a
            // correct read.
            Assert.Empty(Logs);
        }
        finally
        {
            // Restored so later tests see the default comma grouping.
            CultureInfo.CurrentCulture = culture;
        }
    }

    // No listener: the label keeps its text and nothing floats. No coin sprite: no coin position.
    [Fact]
    public void UI_CoinBox_without_a_listener_stays_put_and_without_a_coin_has_no_position()
    {
        UI_CoinBox box = CoinBox();
        Player.Frames(3);
        Assert.Equal("0", box.m_num.text);
        // Still five children: with no listener no floating copy was made.
        Assert.Equal(5, box.transform.childCount);
        Assert.Equal(box.m_coin.transform.position, box.CoinPosition);

        // Without a coin sprite the box reports the GameUtils error vector.
        Assert.Equal(GameUtils.ErrVector3, CoinBox(false).CoinPosition);
    }

    // ---- ConsoleLogWindow ----

    // The UI (its camera the one the window turns off while shown) and the window: a hidden panel
    // holding the content, and the clear and close buttons; the text block prefab is the shipped one.
    static ConsoleLogWindow LogWindow(out UICamera uiCamera)
    {
        // The shipped assets supply the text block prefab the window instantiates.
        ShippedAssets();
        UiRoot();
        uiCamera = UICamera.first;
        GameObject go = new GameObject("ConsoleLogWindow");
        // Kept inactive while the fields are set, so the component's startup on SetActive(true)
        // sees the panel, content and buttons.
        go.SetActive(false);
        ConsoleLogWindow w = go.AddComponent<ConsoleLogWindow>();
        w.panelGo = new GameObject("Panel");
        w.panelGo.transform.SetParent(go.transform);
        w.contentGo = new GameObject("Content");
        w.contentGo.transform.SetParent(w.panelGo.transform);
        w.clearBtn = new GameObject("Clear").AddComponent<Button>();
        w.closeBtn = new GameObject("Close").AddComponent<Button>();
        go.SetActive(true);
        // These lists are static and would carry one test's logs into the next.
        ConsoleLogWindow.m_logEntries.Clear();
        ConsoleLogWindow.m_logTypeEntries.Clear();
        Player.Frame();
        return w;
    }

    static string Block(ConsoleLogWindow w, int i) { return w.contentGo.transform.GetChild(i).GetComponent<Text>().text; }

    [Fact]
    public void J68_ConsoleLogWindow_opens_on_an_error_and_lists_the_logs_newest_first_until_closed()
    {
        UICamera uiCamera;
        ConsoleLogWindow w = LogWindow(out uiCamera);

        Debug.Log("ready");
        Debug.LogWarning("careful");
        Debug.LogError("boom");
        // The error alone opens the window and turns off the UI camera, so NGUI ignores touches
        // while it is shown.
        Player.Frames(3);

        Assert.True(w.m_IsVisible);
        Assert.True(w.panelGo.activeSelf);
        Assert.False(uiCamera.enabled);
        string text = string.Concat(Enumerable.Range(0, w.contentGo.transform.childCount).Select(i => Block(w, i)));
        // Each entry is a newline, a colour for its log type, the bold message and the stack trace
        // in size 20.
        MatchCollection entries = Regex.Matches(text, "\n<color=(\\w+)><b>(\\w+)</b>\n<size=20>.*?</size></color>", RegexOptions.Singleline);
        Assert.Equal(new[] { "red boom", "yellow careful", "white ready" }, entries.Select(m => m.Groups[1].Value + " " + m.Groups[2].Value));
        // The matched lengths add up to the whole text, so nothing else was written between
        // entries.
        Assert.Equal(text.Length, entries.Sum(m => m.Length));
        // The pending queue empties once its entries are shown.
        Assert.Empty(ConsoleLogWindow.m_logEntries);

        // Closing destroys the blocks, hides the panel and gives the UI camera back.
        w.closeBtn.onClick.Invoke();
        Player.Frame();
        Assert.Equal(0, w.contentGo.transform.childCount);
        Assert.False(w.m_IsVisible);
        Assert.False(w.panelGo.activeSelf);
        Assert.True(uiCamera.enabled);
    }

    // In the editor an error is only queued; showing it twice or hiding it while hidden does
    // nothing more.
    [Fact]
    public void ConsoleLogWindow_in_the_editor_queues_an_error_and_shows_only_when_asked()
    {
        UICamera uiCamera;
        ConsoleLogWindow w = LogWindow(out uiCamera);
        // In editor mode an error is queued but does not open the window.
        Player.SetEditor(true);

        Debug.LogError("boom");
        // Hiding while already hidden does nothing.
        w.SetVisible(false);
        Player.Frames(3);
        Assert.False(w.panelGo.activeSelf);
        Assert.Single(ConsoleLogWindow.m_logEntries);
        Assert.Equal(LogType.Error, ConsoleLogWindow.m_logTypeEntries[0]);

        w.SetVisible(true);
        // A second show must not add a second block for the same queued entry.
        w.SetVisible(true);
        Player.Frames(3);
        Assert.True(w.panelGo.activeSelf);
        Assert.Equal(1, w.contentGo.transform.childCount);
    }

    // A block takes entries until it passes 10 000 characters; a fourth block recycles the
    // oldest (bottom) one to the top, emptied. Clear empties the window, which stays open, and the
    // next entry starts a fresh block.
    [Fact]
    public void ConsoleLogWindow_keeps_three_text_blocks_recycling_the_oldest_and_clears_them()
    {
        UICamera uiCamera;
        ConsoleLogWindow w = LogWindow(out uiCamera);
        string big = new string('x', 6000);
        w.SetVisible(true);
        Player.Frames(3);

        // Each entry is about 6000 characters: entries 1 and 2 fill the first block (about 12000,
        // past 10000), 3 and 4 the second, 5 and 6 the third; entry 7 recycles the first block to
        // the top, emptied, so it holds only entry 7.
        for (int i = 1; i <= 7; i++)
        {
            Debug.LogException(new System.Exception(i + big));
            Player.Frame();
        }
        Assert.Equal(3, w.contentGo.transform.childCount);
        // An exception logged here has an empty stack trace, so the size tags enclose nothing.
        Assert.Equal("\n<color=red><b>Exception: 7" + big + "</b>\n<size=20></size></color>", Block(w, 0));
        // Within a block the newest entry comes first, so the block holding 5 and 6 starts with 6.
        Assert.StartsWith("\n<color=red><b>Exception: 6x", Block(w, 1));

        w.clearBtn.onClick.Invoke();
        Player.Frame();
        Assert.Equal(0, w.contentGo.transform.childCount);
        Debug.Log("after");
        Player.Frame();
        // Clear keeps the window open; the next entry makes one fresh block.
        Assert.True(w.panelGo.activeSelf);
        Assert.Equal(1, w.contentGo.transform.childCount);
        Assert.StartsWith("\n<color=white><b>after</b>", Block(w, 0));
    }

    // ---- HealthNoticeControl ----

    static HealthNoticeControl Notice(string language, bool show, bool codes)
    {
        Packs.Settings(false, language);
        GameObject go = new GameObject("HealthNotice");
        // Inactive until the labels and codes are assigned, for the same reason as the log window.
        go.SetActive(false);
        HealthNoticeControl notice = go.AddComponent<HealthNoticeControl>();
        notice.showHealthNotice = show;
        notice.showTorvilorGameCode = codes;
        notice.copyright1Lbl = NGUITools.AddChild<UILabel>(go);
        notice.copyright2Lbl = NGUITools.AddChild<UILabel>(go);
        notice.copyright3Lbl = NGUITools.AddChild<UILabel>(go);
        notice.code1 = "c1";
        notice.code2 = "c2";
        notice.code3 = "c3";
        notice.code4 = "c4";
        notice.code5 = "c5";
        notice.code6 = "c6";
        go.SetActive(true);
        return notice;
    }

    [Fact]
    public void J69_HealthNoticeControl_shows_the_codes_in_Chinese()
    {
        HealthNoticeControl notice = Notice("Chinese", true, true);

        Assert.True(notice.gameObject.activeSelf);
        // The six codes are shown in pairs joined by a space, one pair per label.
        Assert.Equal("c1 c2", notice.copyright1Lbl.text);
        Assert.Equal("c3 c4", notice.copyright2Lbl.text);
        Assert.Equal("c5 c6", notice.copyright3Lbl.text);
    }

    // Only the language "Chinese" with the notice enabled shows it; without codes the labels hide.
    [Theory]
    [InlineData("ChineseSimplified", true, true, false)]
    [InlineData("English", true, true, false)]
    [InlineData("Chinese", false, true, false)]
    [InlineData("Chinese", true, false, true)]
    public void HealthNoticeControl_hides_outside_Chinese_and_hides_the_labels_without_codes(string language, bool show, bool codes, bool shown)
    {
        // Only the exact language "Chinese" with the notice enabled keeps the object active;
        // "ChineseSimplified" does not.
        HealthNoticeControl notice = Notice(language, show, codes);

        Assert.Equal(shown, notice.gameObject.activeSelf);
        // The labels follow the codes flag alone, whatever the language.
        Assert.Equal(codes, notice.copyright1Lbl.gameObject.activeSelf);
        Assert.Equal(codes, notice.copyright3Lbl.gameObject.activeSelf);
    }
}

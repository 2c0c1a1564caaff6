using Xunit;

// Scroll items and the template strings that describe them.
public class ScrollItemTests : StandInTest
{
    [Fact]
    public void J55_ScrollItemTemplateData_parses_a_template_string_into_typed_fields()
    {
        ScrollItemTemplateData t = new ScrollItemTemplateData(
            "hat01|Hat|1|false|Dress/Hat|hat01_icon||true|Iap|0|TRUE|30|0.8,0.8|0,12|0.5|1,1|0,0|point");

        Assert.Equal(new object[] { "hat01", "Hat", true, false, "Dress/Hat", "hat01_icon", "", true, "Iap", false, true, 30 },
            new object[] { t.key, t.Type, t.CanDrag, t.IsPaintbrush, t.filePath, t.Icon, t.IconDrag, t.CanMultipleChoice, t.LockType, t.IsLocked, t.CanGetFree, t.GoldCosted });
        Assert.Equal(new[] { "0.8,0.8", "0,12", "0.5", "1,1", "0,0", "point" },
            new[] { t.IconScale, t.IconPosition, t.FrameAlpha, t.TipsIconScale, t.TipsIconPosition, t.PointName });
    }

    [Fact]
    public void J55_empty_unparsable_and_missing_fields_keep_their_defaults()
    {
        // CanDrag "yes", IsLocked "2" and GoldCosted "many" don't parse; IsPaintbrush is empty;
        // the template ends after GoldCosted.
        ScrollItemTemplateData t = new ScrollItemTemplateData("k|T|yes||p|||||2||many");

        Assert.Equal(new object[] { "k", "T", false, false, "p", false, 0, "" },
            new object[] { t.key, t.Type, t.CanDrag, t.IsPaintbrush, t.filePath, t.IsLocked, t.GoldCosted, t.IconScale });
        Assert.Equal("", new ScrollItemTemplateData("").key);
    }
}

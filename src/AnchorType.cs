/// <summary>
/// The nine places on the screen; Center means no place off the screen.
/// </summary>
public enum AnchorType
{
    BottomLeft,
    Left,
    TopLeft,
    Top,
    TopRight,
    Right,
    BottomRight,
    Bottom,
    Center,
}

/// <summary>
/// Settles whether a canvas is painted: one pass rate while the tool moves, one when it stops.
/// </summary>
public class PaintFinishSettle
{
    public static readonly int s_notFinish = 0;
    public static readonly int s_beforeFinish = 1;
    public static readonly int s_finish = 2;

    public float m_movingPassRate = 0.9f;
    public float m_endPassRate = 0.8f;

    public int GetFinishUtil(RendererUtil r, bool isMoving)
    {
        if (r.DrawFinish)
        {
            return s_beforeFinish;
        }
        float passRate = isMoving ? m_movingPassRate : m_endPassRate;
        return r.GetDrawPercentage() >= passRate ? s_finish : s_notFinish;
    }
}

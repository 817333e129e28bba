/// <summary>
/// The points of a point-list parameter, as the engine calls take them.
/// </summary>
public class XnikDblPointList
{
    public XnikDblPoint[] points;
}

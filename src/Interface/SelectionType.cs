/*
 * Selection tool kinds indexed from 0 to 6; None = -1 means no tool.
 */
namespace pelvavio.Interface
{
    public enum SelectionType
    {
        None = -1,
        BrushSelectionTool = 0,
        LazzoSelection = 1,
        RectangleMarqueeSelection = 2,
        OvalMarqueeSelection = 3,
        GradientSelectionTool = 4,
        FillSelectionTool = 5,
        ControlPointSelectionTool = 6
    }
}

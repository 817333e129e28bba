/*
 * Bit flags for which selection and tool kinds to copy.
 */
namespace pelvavio.Interface
{
    public enum SelectionCopyType
    {
        None = 0,
        Selections = 1,
        BrushTools = 2,
        GradientTools = 4,
        FillTools = 8,
        ControlPointTools = 0x10,
        /// <summary>
        /// 0xff sets every bit of the low byte, so it covers each flag above.
        /// </summary>
        All = 0xff
    }
}

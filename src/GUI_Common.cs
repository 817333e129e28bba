namespace GUI_Common
{
    /// <summary>
    /// Native control type of the GUI library; its values are those of pelvavio.Base.ControlTypes.
    /// </summary>
    public enum DOMControlType
    {
    }

    /// <summary>
    /// Opaque native EXIF merger.
    /// </summary>
    public struct ExifMerger
    {
    }
}

/*
 * Wraps an unmanaged pointer to a native ExifMerger, so it needs unsafe code.
 */
namespace pelvavio.Base
{
    using GUI_Common;
    using System.Runtime.CompilerServices;

    public class ExifMergerWrapper
    {
        private unsafe GUI_Common.ExifMerger* _exifMerger;
    }
}

/*
 * Indexes the crop rectangle's handles clockwise from TOP_LEFT = 0 to MIDDLE_LEFT = 7, and uses 8
 * for the whole rectangle.
 */
namespace pelvavio.Base
{
    public enum GrabPoint
    {
        /// <summary>
        /// NUM_GRABBERS and NO_GRABBER share the value 9, so the two cannot be told apart at run
        /// time.
        /// </summary>
        CROPTOOL_NUM_GRABBERS = 9,
        CROPTOOL_NO_GRABBER = 9,
        CROPTOOL_WHOLE_RECT = 8,
        CROPTOOL_MIDDLE_LEFT = 7,
        CROPTOOL_BOTTOM_LEFT = 6,
        CROPTOOL_BOTTOM_MIDDLE = 5,
        CROPTOOL_BOTTOM_RIGHT = 4,
        CROPTOOL_MIDDLE_RIGHT = 3,
        CROPTOOL_TOP_RIGHT = 2,
        CROPTOOL_TOP_MIDDLE = 1,
        CROPTOOL_TOP_LEFT = 0,
        CROPTOOL_FIRST = 0
    }
}

/*
 * Cursor indexes for two tablet devices, each with a puck, a stylus and an inverted stylus,
 * numbered 0–2 and 3–5.
 */
namespace pelvavio.Base
{
    public enum PKCursors
    {
        /// <summary>
        /// Equals the highest index, so there are six cursor slots.
        /// </summary>
        MAX_EWINTAB_CURSOR_INDEX = 5,
        EWINTAB_CURSOR_INDEX_STYLUS_INVERTED_1 = 5,
        EWINTAB_CURSOR_INDEX_STYLUS_1 = 4,
        EWINTAB_CURSOR_INDEX_PUCK_1 = 3,
        EWINTAB_CURSOR_INDEX_STYLUS_INVERTED_0 = 2,
        EWINTAB_CURSOR_INDEX_STYLUS_0 = 1,
        EWINTAB_CURSOR_INDEX_PUCK_0 = 0
    }
}

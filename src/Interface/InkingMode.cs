/*
 * Inking display: off, shown as a mask, or shown as an overlay.
 */
namespace pelvavio.Interface
{
    public enum InkingMode
    {
        OFF,
        MASK,
        OVERLAY
    }
}

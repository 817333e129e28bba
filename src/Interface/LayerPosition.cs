/*
 * Whether a layer is placed before or after its filter.
 */
namespace pelvavio.Interface
{
    public enum LayerPosition
    {
        BEFORE_FILTER,
        AFTER_FILTER
    }
}

/*
 * Aggregate selection state; Unknown = -1 sits below NothingSelected = 0.
 */
namespace pelvavio.Interface
{
    public enum CompositeSelectionType
    {
        Unknown = -1,
        NothingSelected = 0,
        PartiallySelected = 1,
        AllSelected = 2
    }
}

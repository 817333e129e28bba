/*
 * A callback that takes no arguments and returns nothing.
 */
namespace pelvavio.Printing
{

    public delegate void InitDefaultValuesHandler();
}

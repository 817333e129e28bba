/*
 * An empty value type with no fields or members.
 */
namespace pelvavio.Interface.Types
{
    public struct PelvavioPoint
    {
    }
}

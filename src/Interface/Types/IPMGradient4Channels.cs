/*
 * Holds an array of gradients; the type does not fix its length.
 */
namespace pelvavio.Interface.Types
{
    public struct IPMGradient4Channels
    {
        public IPMGradient[] gradient;
    }
}

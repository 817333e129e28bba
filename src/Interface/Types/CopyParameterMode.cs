/*
 * Modes for copying parameters, numbered 0 to 3 in declaration order.
 */
namespace pelvavio.Interface.Types
{
    public enum CopyParameterMode
    {
        useOriginal,
        skipNotChanged,
        removeNotChanged,
        overwriteAll
    }
}

/*
 * Color channel bit flags; RGB = 7 is RED | GREEN | BLUE.
 */
namespace pelvavio.Interface
{
    public enum colorChannels
    {
        RED = 1,
        GREEN = 2,
        BLUE = 4,
        RGB = 7
    }
}

/*
 * Color-management rendering intents, numbered 0 to 3 in declaration order.
 */
namespace pelvavio.Interface
{
    public enum CM_RenderingIntent
    {
        Perceptual,
        Saturation,
        RelativeColorimetric,
        AbsoluteColorimetric
    }
}

/*
 * Two crop modes: free cropping is zero, and fixed ratio is one.
 */
namespace pelvavio.Base
{
    public enum CropToolMode
    {
        CROPTOOL_FREE_CROP,
        CROPTOOL_FIXED_RATIO
    }
}

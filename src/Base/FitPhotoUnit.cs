/*
 * Units for fitting a photo, declared out of numeric order; INCH is zero.
 */
namespace pelvavio.Base
{
    public enum FitPhotoUnit
    {
        FITPHOTO_PIXEL = 3,
        FITPHOTO_CM = 2,
        FITPHOTO_INCH = 0,
        FITPHOTO_MM = 1
    }
}

/*
 * Resolution units for a resize: dots per inch or dots per centimetre.
 */
namespace pelvavio.Base
{
    public enum ResizeUnitResolution
    {
        DPI,
        DPCM
    }
}

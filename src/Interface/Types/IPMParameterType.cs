/*
 * Parameter kinds numbered 0 to 18 without gaps. Several names match ParameterType, but their
 * values differ; for example, DOUBLE is 3 here and 2 there.
 */
namespace pelvavio.Interface.Types
{
    public enum IPMParameterType
    {
        NONE = 0,
        BOOL = 1,
        INT = 2,
        DOUBLE = 3,
        POINT = 4,
        RGB = 5,
        STRING = 6,
        STRINGARRAY = 7,
        EVENT = 8,
        TRISTATE = 9,
        HISTOGRAM = 10,
        DBLPOINTLIST = 11,
        INTPOINTLIST = 12,
        NIKNEWTONWHANDLE = 13,
        LUT = 14,
        CURVE = 15,
        GROUP = 16,
        POINT_3D = 17,
        PICTURE = 18
    }
}

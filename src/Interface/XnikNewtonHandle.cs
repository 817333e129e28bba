/*
 * Plain mutable fields with no logic. point refers to an XnikPoint object, so a new handle holds
 * null there until one is assigned, and two handles given the same instance share it.
 */
namespace pelvavio.Interface
{
    /// <summary>
    /// Managed copy of a native control-point handle.
    /// </summary>
    public class XnikNewtonHandle
    {
        public UPointHandleType type;
        public bool active;
        public XnikPoint point;
        public float size;
        public float hue;
        public float saturation;
        public float brightness;
        public float warmth;
        public float contrast;
        public float red;
        public float green;
        public float blue;
        public bool constrain;
        public bool inking;
    }
}

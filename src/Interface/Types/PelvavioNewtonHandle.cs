namespace pelvavio.Interface.Types
{
    /// <summary>
    /// A value struct with one handle's state: an integer type code, flags, a position, a size, and
    /// float color adjustments.
    /// </summary>
    public struct PelvavioNewtonHandle
    {
        public int type;
        public bool active;
        public PelvavioPoint point;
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

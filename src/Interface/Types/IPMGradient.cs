/*
 * Describes a gradient with an input range and gamma, an output range, and a list of points.
 */
namespace pelvavio.Interface.Types
{
    using System;

    public struct IPMGradient
    {
        public double inputMin;
        public double inputMax;
        public double inputGamma;
        public double outputMin;
        public double outputMax;
        public int ptCount;
        /// <summary>
        /// These are stored as ValueType, so each element is boxed and its real type is known only
        /// at run time.
        /// </summary>
        public ValueType[] points;
    }
}

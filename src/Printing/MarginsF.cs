/*
 * Margins held as doubles behind get-only properties, convertible to and from
 * System.Drawing.Printing.Margins, which stores whole ints.
 */
namespace pelvavio.Printing
{
    public class MarginsF
    {
        private double _left;
        private double _right;
        private double _top;
        private double _bottom;
        public MarginsF(double left, double right, double top, double bottom)
        {
            {
                _left = left;
                _right = right;
                _top = top;
                _bottom = bottom;
            }
        }
        public double Left
        {
            get
            {
                return _left;
            }
        }
        public double Right
        {
            get
            {
                return _right;
            }
        }
        public double Top
        {
            get
            {
                return _top;
            }
        }
        public double Bottom
        {
            get
            {
                return _bottom;
            }
        }
        /// <summary>
        /// Each side is clamped at 0 and then rounded with Math.Round's default round-half-to-even
        /// rule: -2.4 gives 0, 10.5 gives 10 and 11.5 gives 12. A null argument throws.
        /// </summary>
        public static explicit operator System.Drawing.Printing.Margins(MarginsF mf)
        {
            double left;
            double right;
            double top;
            double bottom;
            bottom = mf._bottom;
            top = mf._top;
            right = mf._right;
            left = mf._left;
            return new System.Drawing.Printing.Margins((int)(System.Math.Round(System.Math.Max(0.0, left))), (int)(System.Math.Round(System.Math.Max(0.0, right))), (int)(System.Math.Round(System.Math.Max(0.0, top))), (int)(System.Math.Round(System.Math.Max(0.0, bottom))));
        }
        /// <summary>
        /// Implicit because each int widens to a double with no loss.
        /// </summary>
        public static implicit operator MarginsF(System.Drawing.Printing.Margins mf)
        {
            return new MarginsF(mf.Left, mf.Right, mf.Top, mf.Bottom);
        }
        /// <summary>
        /// Prints the sides in the order Left, Top, Right, Bottom, not in the constructor's left,
        /// right, top, bottom order; the doubled braces print literal braces.
        /// </summary>
        public override string ToString()
        {
            return System.String.Format(@"{{Left={0}, Top={1}, Right={2}, Bottom={3}}}", _left, _top, _right, _bottom);
        }
    }
}

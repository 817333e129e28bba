namespace pelvavio.Interface.Types
{
    /// <summary>
    /// The value of an IPMParameter; only the field of its type is used.
    /// </summary>
    public struct IPMValue
    {
        public bool aBool;
        public int aInt;
        public double aDouble;
        public System.Drawing.Point aPoint;
        public IPMRgb aRgb;
        public string aString;
        public System.Array aArray;
        public int[] aHistogram;
        public XnikDblPoint[] aPointList;
        public pelvavioLut aLut;

        /// <summary>
        /// aPointList as the list that the engine calls take.
        /// </summary>
        public XnikDblPointList _aPointList
        {
            get
            {
                XnikDblPointList list = new XnikDblPointList();
                list.points = aPointList;
                return list;
            }
            set
            {
                aPointList = value.points;
            }
        }
    }
}

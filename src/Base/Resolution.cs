namespace pelvavio.Base
{
    /// <summary>
    /// Horizontal and vertical resolution of a picture; Empty is 0 x 0.
    /// </summary>
    public struct Resolution
    {
        public static readonly Resolution Empty = new Resolution(0, 0);

        private int _width;
        private int _height;

        public Resolution(int width, int height)
        {
            _width = width;
            _height = height;
        }
    }
}

/*
 * Arguments for the DoingPrint event. They carry the Graphics to draw on and the paper and
 * printable-area rectangles, all fixed at construction. HasMorePages is the only writable member
 * and starts false.
 */
namespace pelvavio.Printing
{
    public class DoPrintingArgs
    {
        private System.Drawing.Graphics _g;
        private System.Drawing.RectangleF _paperSize;
        private System.Drawing.RectangleF _printableArea;
        private bool _hasMorePages;
        public DoPrintingArgs(System.Drawing.Graphics g, System.Drawing.RectangleF paperSize, System.Drawing.RectangleF printableArea) 
        {
            {
                _g = g;
                _paperSize = paperSize;
                _printableArea = printableArea;
            }
        }
        public System.Drawing.Graphics Graphics
        {
            get
            {
                return _g;
            }
        }
        public System.Drawing.RectangleF PaperSize
        {
            get
            {
                return _paperSize;
            }
        }
        public System.Drawing.RectangleF PrintableArea
        {
            get
            {
                return _printableArea;
            }
        }
        public bool HasMorePages
        {
            get
            {
                return _hasMorePages;
            }
            set
            {
                _hasMorePages = value;
            }
        }
    }
}

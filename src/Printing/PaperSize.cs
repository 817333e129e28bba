/*
 * Immutable paper description with a display name, a size and an internal numeric id;
 * PrintJob.PaperSizeFromMode matches the id against a field of a native device mode.
 */
namespace pelvavio.Printing
{
    public class PaperSize
    {
        private string _name;
        private int _id;
        private System.Drawing.Size _size;
        public PaperSize(string name, int id, System.Drawing.Size size)
        {
            {
                _name = name;
                _id = id;
                _size = size;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }
        public System.Drawing.Size Size
        {
            get
            {
                return _size;
            }
        }
        /// <summary>
        /// Internal, so only this assembly, such as PrintJob, can match on the id.
        /// </summary>
        internal int Id
        {
            get
            {
                return _id;
            }
        }
    }
}

/*
 * Exposes a fixed maximum slider width of 100 as a static property.
 */
namespace pelvavio.Editlist
{
    public class UPointDefsWrapper
    {
        public static int MaxSliderWidth
        {
            get
            {
                return 100;
            }
        }

    }

}

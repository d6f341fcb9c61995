/*
 * Four static integers x1, y1, x2 and y2, shared process-wide and starting at zero.
 */
using static PrileRex.shareOCX;

namespace VedioCtrlNameSpace
{
    class ImgCut
    {
        public static int x1;
        public static int y1;
        public static int x2;
        public static int y2;
    }
}

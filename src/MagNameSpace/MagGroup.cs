/*
 * Holds static shared values for two parallel setups, with the second's fields suffixed 1: grid
 * sizes, counts, header bytes and inductor sensor grids.
 */
using inductorSensorNameSpace;

namespace MagNameSpace
{
    class MagGroup
    {
        public static int line = 4, line1 = 4;
        public static int column = 4, column1 = 4;
        public static int magNum = 4,magNum1 = 5;
        /// <summary>
        /// Static initializers run in textual order, so this reads magNum as 4, giving 4*2+2+1 =
        /// 11; later changes to magNum do not update it.
        /// </summary>
        public static int magTotalNum = magNum * 2 + 2 + 1;
        public static int magTotalNum1 = magNum1 * 2 + 2 + 1;
        public static byte head1 = 250, head2 = 55;
        public static byte head11 = 251, head22 = 56;
        public static inductorSensorNameSpace.inductorSensor[,] inductors;       
        public static inductorSensorNameSpace.inductorSensor[,] inductors1; 
    }
}

/*
 * Four integer constants, one each for top, bottom, left and right.
 */
namespace waveShowNameSpace{
    class axisConst{
        public const int d2Top = 10;
        public const int d2Bottom = 25;          
        public const int d2Left = 40;
        public const int d2Right = 200;
    }
}

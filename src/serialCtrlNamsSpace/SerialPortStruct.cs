/*
 * Holds static buffers shared by the serial receiver and the display controls; the class does no
 * locking of its own. The channel arrays have 102 slots, the smallest multiple of three above 99,
 * so rows of three fill evenly.
 */
namespace serialCtrlNamsSpace
{
    /// <summary>
    /// 串口接收缓存与各控件共用的数据区
    /// </summary>
    class SerialPortStruct
    {
        //接收缓存
        public static byte[] receiveBuffer = new byte[10000];
        public static int receiveCount = 0;
        //通道数据，最多99个通道，每行3个
        public static int[] ChanelBuffer = new int[(99 / 3 + 1) * 3];
        public static string[] ChanelName = new string[(99 / 3 + 1) * 3];
        public static bool[] ChanelShow = new bool[(99 / 3 + 1) * 3];
        //示波器显示的11个通道
        public static string[] ChanelNameForTransfer = new string[11];
        /// <summary>
        /// One million samples of 11 channels take about 44 MB, allocated when the class is first
        /// used.
        /// </summary>
        public static int[,] valueBuffer = new int[1000000, 11];
        public static int valueCount = 0;
        public static int[] valueMax = new int[11];
        public static int[] valueMin = new int[11];
        //CCD数据，最多8个CCD，每行128个点加校验
        public static byte[,] ccdData = new byte[8, 129];
        public static bool[] ccdShowWave = new bool[8];
        //电磁数据
        public static short[] MagData = new short[50];
        public static short[] MagData1 = new short[50];
        //每秒收到的示波器帧数
        public static int frenquency = 0;
    }
}

/*
 * Holds the program's shared settings as public static fields, read and written directly from
 * anywhere without an instance. Version and user fields sit at the top, followed by numeric group
 * IDs. Nested static classes under mainForm carry window and tab sizes, each page's father
 * constant, and UART frame settings. Nearly every value is a mutable static field initialised once
 * when the type is first used. Later writes are seen process-wide, but derived fields are not
 * recomputed.
 */
using System;

namespace ConfigNameSpace
{
    class softConfig
    {

//软件版本
        public static string name = "PrileRex";        //软件名称
        public static string version = "2.1";          //软件版本号
        public static bool IsMeMain = true;            //是否为主版本
        /// <summary>
        /// Copies version once when the type is initialised, so reassigning version later does not
        /// change NewVersion.
        /// </summary>
        public static string NewVersion = version;     //最新版本
        public static string NewVersionUrl = "";       //最新版本下载地址
        public static string author = "Zhang San";     //作者
        public static string company = "PrileRex电子科技"; //公司
        public static string date = "2015-3-17";        //编译时间  用法：String.Format("{0}",DateAndTime.Now);

  //用户信息
        public static string groupsType = "摄像头";  //可以取“摄像头”“电磁”“激光”
        /// <summary>
        /// The four group IDs are 1 to 4, and groupID holds one of them.
        /// </summary>
        public const byte ID_Camera = 1;        //摄像头组
        public const byte ID_Competiton = 2;    //光电组
        public const byte ID_CCD = 3;           //CCD
        public const byte ID_Mag = 4;           //电磁组
        /// <summary>
        /// Starts at 1, which equals ID_Camera.
        /// </summary>
        public static byte groupID = 1;         //默认为摄像头组

        public static string webSite = "http://shop.example/"; //默认网站
        public static string user = "";              //用户名
        public static string password = "";          //通用密码
        public static string password1 = "";         //留用密码
        public static string userRealName = "";      //真实姓名
        public static string userArea = "";          //所在地区
        public static string userSchool = "";        //所在学校
        public static bool IsRegistered = false;    //是否为注册用户

//主窗口参数
        public static bool PrileRexMainFormStarted = false;//“prilerex主窗口已启动”
        public static bool IsMag_ThreeBlueToothMode = true;
        public static class mainForm
        {
            public static bool IsXmlLoadOk = false;
            public static int width;
            public static int height;
            public static int widthPro = 65;
            /// <summary>
            /// Both product arrays have a fixed capacity of 50 entries; myWeb fills them in pairs
            /// from index 0 and stores the filled count in productsNum.
            /// </summary>
            public static string[] productsTileString = new string[50];
            public static string[] productsUrlString = new string[50];
            /// <summary>
            /// The popup title, URL and body arrays share a fixed capacity of 10, with popupNum as
            /// their filled count.
            /// </summary>
            public static string[] popupTileString = new string[10];
            public static string[] popupUrlString = new string[10];
            public static string[] popupBodyString = new string[10];
            public static int productsNum = 0;
            public static int popupNum = 0;
            public static int productsCount = 0;//记录产品被点击的次数
          //主标签
            public static class tabControl_main
            {
                public static int width;
                public static int height;
                /// <summary>
                /// Starts at 0, the first tab.
                /// </summary>
                public static int selectIndex = 0;
                //波形显示
                public static class waveShow
                {
                    public static bool pause = false;
                    /// <summary>
                    /// The father constants under tabControl_main are 0, 1, 4 and 3 in declaration
                    /// order, so the declaration order does not match their values.
                    /// </summary>
                    public const byte father = 0;
                    /// <summary>
                    /// waveShow uses 11 for chanels, while uartTxBox below uses 9.
                    /// </summary>
                    public const short chanels = 11;
                }
                //uart助手
                public static class serialDebugHelper
                {
                    public const byte father = 1;
                }
                //升级
                public static class softUpdate
                {
                    public const byte father = 4;
                }
                //web浏览器
                public static class webBrowser
                {
                    public const byte father = 3;
                }
            }

          //子标签
            public static class tabControl_sub
            {
                public static int width;
                public static int height;
                //uart数据
                public static class serialCtrl
                {
                    public const byte father = 0;
                    /// <summary>
                    /// Static initialisers run in textual order, so UartDataNum is already 17 when
                    /// the two fields below are computed.
                    /// </summary>
                    public static int UartDataNum = 17;
                    /// <summary>
                    /// With UartDataNum = 17 this gives 3 + 34 + 1 = 38. It is computed only once,
                    /// so changing UartDataNum at runtime leaves this value and UartDataByte
                    /// unchanged.
                    /// </summary>
                    public static int totalOneSeriesData = 3+UartDataNum*2+1;
                    /// <summary>
                    /// 17 * 2 = 34.
                    /// </summary>
                    public static int UartDataByte = UartDataNum*2;
                    /// <summary>
                    /// The three check bytes are mutable statics, not constants, so they can be
                    /// changed at runtime.
                    /// </summary>
                    public static byte check1 = 0xfb;
                    public static byte check2 = 0x6d;
                    public static byte check3 = 0x25;
                    public static string mode = "串口图像模式";
                    public static bool createTXTFile = false;//true时每次存储串口数据时自动存储TXT文本文档，开机系统为false
                    /// <summary>
                    /// The per-group TXT flags and both save flags also start false, like
                    /// createTXTFile.
                    /// </summary>
                    public static bool createTXTFileForCam = false;
                    public static bool createTXTFileForCCD = false;
                    public static bool createTXTFileForMAG = false;
                    public static bool saveSerialData = false;
                    public static bool createExcelFile = false;//true时每次存储串口数据时自动存储Excel文档，开机系统为false
                    public static bool saveSerialDataAsExcel = false;
                }
                //数据来源
                public static class dataSource
                {
                    public const byte father = 2;
                }
                //图像数据
                public static class datasViewUsingGridView
                {
                    public const byte father = 0;
                }
                //串口助手数据
                public static class uartTxBox
                {
                    public const byte father = 1;
                    public const short chanels = 9;
                }
            }
        }
    }
}

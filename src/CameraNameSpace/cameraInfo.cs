/*
 * Holds static settings and buffers for receiving a camera image or road data over a serial link:
 * frame header bytes, image size and fill counters, the threshold and the mode selector, while
 * imgNameInfo pairs an id with a name.
 */
using System.Drawing;
using serialCtrlNamsSpace;
using fileManageNameSpace;

namespace CameraNameSpace
{
	/// <summary>
	/// 用于管理图像名称的结构体
	/// </summary>
	public class imgNameInfo
	{
		public int id = 0;
		public string name;
	}

	/// <summary>
	/// 图像数据  串口数据 及显示 前期处理类
	/// </summary>
	public class cameraInfo
	{
		public const byte Mode_Road = 1;
		public const byte Mode_Img = 2;
		public const byte Mode_Local = 3;
		//内部变量 图像数据
		public static Bitmap uartImg = null;    //原始图像
		public static Bitmap binaryImg = null;  //处理后的图像
		public static byte[] uartImgBuffer = null;  //原始图像数据的缓存区，避免重复开辟缓存区
		public static int imgLength;
		public static byte[] uartRoadBuffer = null; //原始道路数据缓存区，避免重复开辟缓存区
		public static byte cameraMode = cameraInfo.Mode_Road;

		public static int uartImgWidth = 240;   //原始图像宽度
		public static int uartImgWpointer = 0;  //原始图像宽度计数器

		public static int uartImgHeight = 200;   //原始图像高度
		public static int uartImgHpointer = 0;  //原始图像高度计数器

		public static byte threshold = 128;     //阈值
		public static bool IsUartImgRefreshOk = false;
		public static bool IsSingleLine = false;

		//串口数据内容区
		public static int roadTotalDataNumber = 0;  //道路数据帧总长度
		public static byte roadHead1 = 0xfc;    //道路数据头
		public static byte roadHead2 = 0x08;
		public static byte roadHead3 = 0xcf;

		public static byte imgHead1 = 0xff;     //图像帧头1
		public static byte imgHead2 = 0xfe;     //图像帧头2
		public static byte imgHead3 = 0xff;     //图像帧头3
		public static byte imgHead4 = 0xfe;     //图像帧头4
		public static byte imgRowEnd1 = 0xfe;     //图像每行帧尾1
		public static byte imgRowEnd2 = 0xfe;     //图像每行帧尾2
		/// <summary>
		/// Static initializers run in text order, so this is 240 + 4 + 2 = 246 when the class
		/// loads; it is computed once and does not follow later changes to uartImgWidth.
		/// </summary>
		public static int uartImgFirstLineTotalBytes = uartImgWidth + 4 + 2;

		public static bool IsUartImgStarted = false;
	}
}

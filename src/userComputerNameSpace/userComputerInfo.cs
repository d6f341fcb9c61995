/*
 * Reads machine identifiers through WMI and turns strings into digit strings. GetCPUID and
 * GetDiskID query the Win32_Processor and Win32_LogicalDisk classes. password and password1 each
 * map every letter or digit of an input to a number with their own arithmetic and concatenate the
 * decimal results.
 */
using System;
using System.Management; //需要添加对System.Management.dll的引用
//---------------------------------------------【命名空间】----------------------------------------------
//	描述：包含本机特殊信息的命名空间 
//--------------------------------------------------------------------------------------------------------
namespace userComputerNameSpace
{
    //---------------------------------------------【类】----------------------------------------------------
    //	描述：包含本机特殊信息的类 
    //--------------------------------------------------------------------------------------------------------
    class userComputerInfo
    {
        /// <summary>
        /// 获取CPU ID
        /// </summary>
        /// <returns></returns>
        public static string GetCPUID()
        {
            // Joins the ProcessorId of every processor instance with no separator, so a machine
            // reporting two processors yields two IDs back to back; with no instances the result
            // is empty.
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            String strID = "";
            foreach (ManagementObject mo in moc)
            {
                strID += mo.Properties["ProcessorId"].Value.ToString();
            }
            return strID;
        }
        /// <summary>
        /// 获取硬盘卷标号
        /// </summary>
        /// <returns></returns>
        public static string GetDiskID()
        {
            // Scans logical disks for DeviceID "C:" and returns its VolumeSerialNumber, stopping
            // at the first match; if no C: drive is listed, the empty string is returned.
            ManagementClass mc = new ManagementClass("Win32_LogicalDisk");
            ManagementObjectCollection moc = mc.GetInstances();
            string strid = "";
            foreach (ManagementObject mo in moc)
            {
                if (mo["DeviceID"].ToString() == "C:")
                {
                    strid = mo["VolumeSerialNumber"].ToString();
                    break;
                }
            }
            return strid;
        }
        /// <summary>
        /// 要加密的字符串转换成数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string password(string str)
        {
            string s = "";
            str = str.ToUpper();
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                int x = 0;
                // The input is upper-cased first, so a-z map like A-Z. Only A-Z and 0-9 are
                // mapped, A to 0 and '0' to 0; every other character stays 0.
                if ((ch >= 65) && (ch <= 90))
                    x = ch - 65;
                else if ((ch >= 48) && (ch <= 57))
                    x = ch - 48;
                // Convert.ToInt32 rounds to the nearest integer rather than truncating. Example
                // for C: x = 2, 2 * 1.7 = 3.4 rounds to 3, cubed is 27, and its square root 5.196
                // rounds to 5, so C adds "5"; A, 0 and any other symbol add "0".
                x = System.Convert.ToInt32(x * 1.7);
                x = x * x * x;
                x = System.Convert.ToInt32(Math.Sqrt(x));
                // Pieces are appended with no separator and vary in length, for example one digit
                // for C but three for the larger letters.
                s += x.ToString().Trim();
            }
            return s;
        }
        public static string password1(string str)
        {
            string s = "";
            str = str.ToUpper();
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                int x = 0;
                // The same mapping as password on the upper-cased input: A-Z and 0-9 become 0-25
                // or 0-9, and anything else becomes 0.
                if ((ch >= 65) && (ch <= 90))
                    x = ch - 65;
                else if ((ch >= 48) && (ch <= 57))
                    x = ch - 48;
                // Example for C: x = 2, doubled to 4, raised to the fourth power gives 256, and
                // dividing by 4 gives 64, so C adds "64". The largest value, 25 for Z, gives 50^4
                // / 4 = 1562500, well inside int.
                x = (int)(x * 2);
                x = x * x * x * x;
                x = (int)(x / 4);
                s += x.ToString().Trim();
            }
            return s;
        }

    }
}

/*
 * Pulls a web page on a background thread and cuts marker-delimited sections out of it. It stores
 * them in static strings. The products section is parsed into the softConfig product arrays. Keys
 * from the command section are written into config section 0. getWebInfo starts the worker,
 * loadHtml runs on it, and getAllString downloads and splits the page. Separately, testWebConnect
 * pings a host and records the result in webConnected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using PrileRex.Properties;
using ConfigNameSpace;
using System.Net.NetworkInformation;
using static PrileRex.shareOCX;

namespace webManageNameSpace
{
    class myWeb
    {
        public static bool webConnected = false;
        public static bool webPreConnected = false;
        public static bool htmlLoadOk = false;
        public static bool gettingInfo = false;
        public static uint tryTimes = 0;

        public static Thread t;
        public static string cmdString = "";
        public static string msgString = "";
        public static string versionString = "";
        public static string productsString = "";

        /// <summary>
        /// Returns the text from the first strStart through the first strEnd, with both markers
        /// kept, &lt;...&gt; tags removed and &amp;nbsp; turned into spaces. For example,
        /// "xxAB&lt;b&gt;q&lt;/b&gt;CDyy" with markers "AB" and "CD" yields "ABqCD". It returns ""
        /// when either marker is missing.
        /// </summary>
        public static string searchString(string strStart, string strEnd, string str)
        {
            int start = 0;
            int end = 0;
            string otString;
            start = str.IndexOf(strStart, 0);
            // The end marker is also searched from index 0, so if one occurs before strStart the
            // result is "".
            end = str.IndexOf(strEnd, 0);
            int header=0;
            int tail=0;
            if (start != -1 && end != -1 && start<end)
            {
                otString = str.Substring(start, (end - start) + strEnd.Length);
                // Each pass removes one <...> tag. The loop ends once no '<', or no '>' after it, is left.
                while (header != -1 && tail != -1)
                {
                    header = otString.IndexOf("<", 0);
                    tail = otString.IndexOf(">", header + 1);
                    if (tail > header && header != -1 && tail != -1)
                        otString = otString.Remove(header, tail - header + 1);
                }
                otString = otString.Replace("&nbsp;", " ");
                return otString;
            }
            else
                return "";
        }
        public static bool testWebConnect()
        {
            //配置文件第0节的PingHost=可以指定测试的地址
            string host = fileManange1.getObject(0, "PingHost=", ";");
            PingReply reply = null;
            using (Ping pingClient = new Ping())
            {
                // When the config lookup returns "__Error", a fixed fallback address is pinged
                // instead. A PingException leaves reply null, and the method then reports false.
                try { reply = pingClient.Send(host == "__Error" ? "61.135.169.125" : host); }
                catch (PingException) { }
            }
            if (reply != null && reply.Status == IPStatus.Success)
            {
                webConnected = true;
                return true;
            }
            else
            {
                webConnected = false;
                return false;
            }

        }
        /// <summary>
        /// Any download or decode exception returns false before the section strings are touched,
        /// so they keep the values from the previous successful call.
        /// </summary>
        public static bool getAllString(string url)
        {
            //方法一：使用URL
            string str="";
            try
            {
                byte[] htmlBytes;
                using (WebClient client = new WebClient()) htmlBytes = client.DownloadData(url);

                str = Encoding.GetEncoding("utf-8").GetString(htmlBytes);   //transform to string
            }
            catch
            {
                return false;
            }
            //search see head
            for (int i = 0; i < 1; i++)
            {
                cmdString = searchString("CommandStart", "CommandEnd", str);
                msgString = searchString("MessageStart", "MessageEnd", str);
                versionString = searchString("SoftVersionStart", "SoftVersionEnd", str);
                productsString = searchString("ProductsStart", "ProductsEnd", str);
                // Stripping "amp;" turns "&amp;" in product links back into "&".
                productsString = productsString.Replace("amp;", "");
                getProductsInfo(productsString);
            }
            //seach complete
            return true;
        }

        static void getProductsInfo(string pStr)
        {
            int i = 1;
            string otString = "";
            string urlString = "";
            int start = 0;
            while (true)
            {
                try
                {
                    // Expects consecutive entries of the form name1=A;url1=B;name2=C;... After
                    // each match, everything up to and including the first ';' is cut from pStr.
                    // Entries must therefore appear in order, with each value ending at the next
                    // ';'.
                    otString = searchString("name" + i.ToString() + "=", ";", pStr);
                    if (otString == "")
                        break;
                    otString = otString.Replace("name" + i.ToString() + "=", "");
                    otString = otString.Replace(";", "");
                    start = pStr.IndexOf(";");
                    pStr = pStr.Substring(start, pStr.Length - start);
                    pStr = pStr.Remove(0, 1);

                    urlString = searchString("url" + i.ToString() + "=", ";", pStr);
                    if (urlString == "")
                        break;
                    urlString = urlString.Replace("url" + i.ToString() + "=", "");
                    urlString = urlString.Replace(";", "");
                    start = pStr.IndexOf(";");
                    pStr = pStr.Substring(start, pStr.Length - start);
                    pStr = pStr.Remove(0, 1);
                    // The name and URL are stored together only after both are found, so a missing
                    // url leaves that entry's name unstored.
                    softConfig.mainForm.productsTileString[i - 1] = otString;
                    softConfig.mainForm.productsUrlString[i - 1] = urlString;
                }
                catch { }
                i++;
            }
            // i is one past the last entry, so two complete entries give i = 3 and productsNum =
            // 2.
            softConfig.mainForm.productsNum = i - 1;
        }
        public static void refreshCMD()
        {
            // Copies the value of each of seven keys from the trimmed command section into config
            // section 0, in the same key=value; form.
            fileManange1.refreshObject(0, "PrileRexKey_1.3=", ";", fileManange1.findTextBetween("PrileRexKey_1.3=", ";", cmdString.Trim()));
            fileManange1.refreshObject(0, "LockTALRONORUsers=", ";", fileManange1.findTextBetween("LockTALRONORUsers=", ";", cmdString.Trim()));
            fileManange1.refreshObject(0, "LockNotTALRONORUsers=", ";", fileManange1.findTextBetween("LockNotTALRONORUsers=", ";", cmdString.Trim()));
            fileManange1.refreshObject(0, "lockMag=", ";", fileManange1.findTextBetween("lockMag=", ";", cmdString.Trim()));
            fileManange1.refreshObject(0, "lockCamera=", ";", fileManange1.findTextBetween("lockCamera=", ";", cmdString.Trim()));
            fileManange1.refreshObject(0, "lockCCD=", ";", fileManange1.findTextBetween("lockCCD=", ";", cmdString.Trim()));
            fileManange1.refreshObject(0, "lockEle=", ";", fileManange1.findTextBetween("lockEle=", ";", cmdString.Trim()));
        }

        public static void loadHtml()
        {
            getAllString("http://www.vendor-news.example/"); //from web
            // A section found by searchString keeps both markers, so it is at least 30 characters
            // (16 + 14); this check therefore passes whenever the version section was found.
            if (versionString.Length > 10)                       //接受成功
            {
                htmlLoadOk = true;
                refreshCMD();
                if (!t.IsAlive)
                {
                    t.Abort();
                    t.Join();
                }
            }
            // Cleared whether or not the load succeeded, so getWebInfo can start a new attempt.
            gettingInfo = false;
        }
        public static void getWebInfo()
        {
            // Allows only one loader thread at a time, until loadHtml resets the flag.
            if (gettingInfo == false)
            {
                gettingInfo = true;
                t = new Thread(new ThreadStart(loadHtml));    //从网上获取版本信
                t.Name = "gadw";
                t.Priority = ThreadPriority.BelowNormal;
                t.Start();
            }
        }
        public static bool varifyWHUTID(HtmlDocument doc, string strId, string strPassword)
        {
            return false;
        }
    }
}
